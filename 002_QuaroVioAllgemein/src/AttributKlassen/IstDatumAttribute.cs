using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
    /// <summary>
    /// für die Übertragung in Datenbank nötig, dass ein Datum verwendet wird
    /// </summary>
    [AttributeUsage (AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class IstDatumAttribute : Attribute
    {
        public IstDatumAttribute()
        {
        }
    }
}
