using static QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;

namespace QuaroVio.Daten.Allgemein.Strukturen
{
    /// <summary>
    /// Aufruf der Auswahl eines Insulinpräparats: bisherige oder empfohlene Therapie und die Art der
    /// Insulintherapie.
    /// </summary>
    public struct struktAufrufInsulinpraeparat
    {
        public bisherEmpfohlen bishEmpf { get; set; }

        public artInsulinTherapie artInsulin { get; set; }

        public struktAufrufInsulinpraeparat(bisherEmpfohlen bishEmpf, artInsulinTherapie artInsulin)
        {
            this.bishEmpf = bishEmpf;
            this.artInsulin = artInsulin;
        }
    }
}
