/*
 * Holds one entry of a free insulin scheme. The entry is tied to a DateTime rather than a named
 * meal and carries meal insulin units and kind, a nutrition amount, a meal dose, a correction
 * factor, and the delayed insulin dose and kind.
 */
using System;

namespace QuaroVio.Daten.Allgemein.Strukturen
{
    /// <summary>
    /// Ein Eintrag des empfohlenen freien Schemas (Übersicht und Arztbrief)
    /// </summary>
    public struct struktFreiesSchemaTherapie
    {
        /// <summary>
        /// Several neighbouring parameters are double, so arguments passed in the wrong order still
        /// compile. The call to this() zero-fills the fields so that the setters can be used.
        /// </summary>
        public struktFreiesSchemaTherapie(DateTime zeitpunkt, double mahlzeiteninsulinEinheiten, double ernaehrung,
            string mahlzeiteninsulinArt, double mahlzeitendosis, double korrekturfaktor,
            double verzoegerungsinsulinDosis, string verzoegerungsinsulinArt)
            : this()
        {
            this.zeitpunkt = zeitpunkt;
            this.mahlzeiteninsulinEinheiten = mahlzeiteninsulinEinheiten;
            this.ernaehrung = ernaehrung;
            this.mahlzeiteninsulinArt = mahlzeiteninsulinArt;
            this.mahlzeitendosis = mahlzeitendosis;
            this.korrekturfaktor = korrekturfaktor;
            this.verzoegerungsinsulinDosis = verzoegerungsinsulinDosis;
            this.verzoegerungsinsulinArt = verzoegerungsinsulinArt;
        }

        /// <summary>
        /// When the struct is created with default or a parameterless new, this value is
        /// DateTime.MinValue.
        /// </summary>
        public DateTime zeitpunkt { get; set; }

        public double mahlzeiteninsulinEinheiten { get; set; }

        public double ernaehrung { get; set; }

        public string mahlzeiteninsulinArt { get; set; }

        public double mahlzeitendosis { get; set; }

        public double korrekturfaktor { get; set; }

        public double verzoegerungsinsulinDosis { get; set; }

        public string verzoegerungsinsulinArt { get; set; }
    }
}
