/*
 * Holds one meal of a recommended ICT insulin plan: the meal name and its short form, the meal
 * insulin units and kind, nutrition, a correction factor, the delayed insulin units and kind, and
 * gKH.
 */
namespace QuaroVio.Daten.Allgemein.Strukturen
{
    /// <summary>
    /// Eine Mahlzeit der empfohlenen ICT-Therapie (Übersicht und Arztbrief)
    /// </summary>
    public struct struktICTTherapie
    {
        /// <summary>
        /// Six of the nine parameters are double, and gKH comes last, so swapped arguments compile
        /// without any error. The call to this() zero-fills the fields before the property setters
        /// run.
        /// </summary>
        public struktICTTherapie(string mahlzeit, string mahlzeitKurz, double mahlzeiteninsulinEinheiten,
            string mahlzeiteninsulinArt, double ernaehrung, double korrekturfaktor,
            double verzoegerungsinsulinEinheiten, string verzoegerungsinsulinArt, double gKH)
            : this()
        {
            this.mahlzeit = mahlzeit;
            this.mahlzeitKurz = mahlzeitKurz;
            this.mahlzeiteninsulinEinheiten = mahlzeiteninsulinEinheiten;
            this.mahlzeiteninsulinArt = mahlzeiteninsulinArt;
            this.ernaehrung = ernaehrung;
            this.korrekturfaktor = korrekturfaktor;
            this.verzoegerungsinsulinEinheiten = verzoegerungsinsulinEinheiten;
            this.verzoegerungsinsulinArt = verzoegerungsinsulinArt;
            this.gKH = gKH;
        }

        public string mahlzeit { get; set; }

        public string mahlzeitKurz { get; set; }

        public double mahlzeiteninsulinEinheiten { get; set; }

        public string mahlzeiteninsulinArt { get; set; }

        public double ernaehrung { get; set; }

        public double korrekturfaktor { get; set; }

        public double verzoegerungsinsulinEinheiten { get; set; }

        public string verzoegerungsinsulinArt { get; set; }

        public double gKH { get; set; }
    }
}
