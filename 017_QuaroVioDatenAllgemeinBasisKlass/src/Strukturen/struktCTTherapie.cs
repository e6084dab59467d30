/*
 * Holds one time of day of a recommended CT insulin plan: a time label, the regular insulin dose
 * and kind, a correction factor, and the delayed insulin dose and kind.
 */
namespace QuaroVio.Daten.Allgemein.Strukturen
{
    /// <summary>
    /// Eine Tageszeit der empfohlenen CT-Therapie (Übersicht und Arztbrief)
    /// </summary>
    public struct struktCTTherapie
    {
        /// <summary>
        /// The call to this() zero-fills every backing field first, so the struct may use its
        /// property setters inside the constructor.
        /// </summary>
        public struktCTTherapie(string tageszeit, double altinsulinEinheiten, string altinsulinArt,
            double korrekturfaktor, double verzoegerungsinsulinEinheiten, string verzoegerungsinsulinArt)
            : this()
        {
            this.tageszeit = tageszeit;
            this.altinsulinEinheiten = altinsulinEinheiten;
            this.altinsulinArt = altinsulinArt;
            this.korrekturfaktor = korrekturfaktor;
            this.verzoegerungsinsulinEinheiten = verzoegerungsinsulinEinheiten;
            this.verzoegerungsinsulinArt = verzoegerungsinsulinArt;
        }

        public string tageszeit { get; set; }

        public double altinsulinEinheiten { get; set; }

        public string altinsulinArt { get; set; }

        public double korrekturfaktor { get; set; }

        public double verzoegerungsinsulinEinheiten { get; set; }

        public string verzoegerungsinsulinArt { get; set; }
    }
}
