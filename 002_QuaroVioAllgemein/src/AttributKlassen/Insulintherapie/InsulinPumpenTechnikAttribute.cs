using System;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;

namespace QuaroVio.Allgemein.AttributKlassen.Insulintherapie
{
    /// <summary>
    /// Ordnet eine Eigenschaft der Pumpentherapie einer Pumpentechnik zu (SuP, LGS, PLGS, …);
    /// die Übernahme und die Ausgabe der Insulintherapien finden die Felder darüber.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class InsulinPumpenTechnikAttribute : Attribute
    {
        public artTechnikPumpe technikPumpenArt { get; }

        public InsulinPumpenTechnikAttribute(artTechnikPumpe technik)
        {
            technikPumpenArt = technik;
        }
    }
}
