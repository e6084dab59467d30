using System;

namespace QuaroVio.Allgemein.AttributKlassen.Insulintherapie
{
    /// <summary>
    /// Kennzeichnet die Eigenschaft mit dem täglichen Anteil der Wocheninsulin-Dosis; die
    /// Tagesdosis der Insulintherapie zählt die so gekennzeichneten Eigenschaften mit.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class InsulintherapieInsulineinheitenWochenTagesDosisAttribute : Attribute
    {
    }
}
