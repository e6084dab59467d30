using System;

namespace QuaroVio.Allgemein.AttributKlassen.Impfungen
{
    /// <summary>
    /// Kennzeichnet eine Eigenschaft der Impfdokumentation als Impfung.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class IstImpfungAttribute : Attribute
    {
    }
}
