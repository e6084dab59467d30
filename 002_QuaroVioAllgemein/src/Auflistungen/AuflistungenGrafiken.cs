namespace QuaroVio.Allgemein.Auflistungen
{
    using QuaroVio.Allgemein.AttributKlassen;
    using System.Runtime.Serialization;


    /// <summary>
    /// Sammlung von Auflistungen für Grafiken.
    /// </summary>
    public class AuflistungenGrafiken
    {
        /// <summary>
        /// Legt fest, welche kategorie von Grafiken ausgelesen werden soll.
        /// </summary>
        [DataContract]
        public enum GrafikParameterKategorie
        {
            /// <summary>
            /// Laborparameter
            /// </summary>
            [EnumMember(Value = "labor")]
            [Woerterbucheintrag("wbLaborwerte")]
            Laborwerte,

            /// <summary>
            /// Körpermaße
            /// </summary>
            [EnumMember(Value = "mess")]
            [Woerterbucheintrag("wbKoerpermasse")]
            Koerpermasse,

            /// <summary>
            /// Themen in Therapie neu
            /// </summary>
            [EnumMember(Value = "therapie")]
            [Woerterbucheintrag("wbInsulintherapie")]
            Insulintherapie,
        }

        /// <summary>
        /// Auflistung der Grafik-Ereignistypen
        /// </summary>
        public enum GrafikEreignisTyp
        {
            /// <summary>
            /// Anzahl der täglichen Injektionen.
            /// </summary>
            AnzahlInjektionen,

            /// <summary>
            /// Art des genutzten Insulins.
            /// </summary>
            ArtInsulin,

            /// <summary>
            /// Anzeige von Schulungszeitpunkten.
            /// </summary>
            Schulung,

            /// <summary>
            /// Anzeige der Schwangerschaften
            /// </summary>
            Schwangerschaft,

            /// <summary>
            /// Anzeige von Mitbetreuungs-Zeitpunkten.
            /// </summary>
            Mitbetreuung,
        }

        /// <summary>
        /// Legt fest, welcher Art das Diagramm angelegt werden soll.
        /// </summary>
        [DataContract]
        public enum GrafikTyp
        {
            /// <summary>
            /// Typ für normale Diagramme.
            /// </summary>
            [EnumMember(Value = "1")]
            Verlaufsgrafik,

            /// <summary>
            /// Typ für Diagramme, die in non-grafisch PDF verfügbar sein sollen.
            /// </summary>
            [EnumMember(Value = "2")]
            Finanzgrafik,
        }

        /// <summary>
        /// Auflistung der möglichen Grafikformate.
        /// </summary>
        [DataContract]
        public enum GrafikFormat
        {
            /// <summary>
            /// Exportiert eine Grafik.
            /// </summary>
            [EnumMember(Value = "1")]
            eineGrafik = 1,

            /// <summary>
            /// Exportiert zwei Grafiken
            /// </summary>
            [EnumMember(Value = "2")]
            zweiGrafik = 2,

            /// <summary>
            /// Exportiert vier Grafiken
            /// </summary>
            [EnumMember(Value = "4")]
            vierGrafik = 4,

            /// <summary>
            /// Exportiert sechs Grafiken
            /// </summary>
            [EnumMember(Value = "6")]
            sechsGrafik = 6,
        }

        /// <summary>
        /// Auflistung der möglichen Ausrichtungen der Grafiken im Dokument.
        /// </summary>
        [DataContract]
        public enum GrafikFormatAusrichtung
        {
            /// <summary>
            /// Grafiken sollen im Querformat angelegt werden.
            /// </summary>
            [EnumMember(Value = "horizontal")]
            [Woerterbucheintrag("wbQuerformat")]
            horizontal,

            /// <summary>
            /// Grafiken sollen im Hochformat angelegt werden.
            /// </summary>
            [EnumMember(Value = "vertikal")]
            [Woerterbucheintrag("wbHochformat")]
            vertikal,
        }
    }
}
