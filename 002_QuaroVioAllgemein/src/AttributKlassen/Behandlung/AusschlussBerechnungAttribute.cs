using System;

namespace QuaroVio.Allgemein.AttributKlassen.Behandlung
{
    /// <summary>
    /// Die Eigenschaft zählt nicht zur Berechnung (Summe und Vollständigkeit) ihres Fragebogens.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class AusschlussBerechnungAttribute : Attribute
    {
    }
}
