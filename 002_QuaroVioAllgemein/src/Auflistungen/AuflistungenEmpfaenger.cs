namespace QuaroVio.Allgemein.Auflistungen
{
    using QuaroVio.Allgemein.AttributKlassen;


    /// <summary>
    /// Sammlung von Auflistungen für die Empfänger.
    /// </summary>
    public class AuflistungenEmpfaenger
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public AuflistungenEmpfaenger()
        {

        }

        /// <summary>
        /// Auflistung für einen Arztbriefempfänger
        /// </summary>
        public enum anredeEmpfaenger
        {
            /// <summary>
            /// Frau
            /// </summary>
            [Woerterbucheintrag("wbAnredeFrau", "wbArztbriefempfaengerAnredeW", "e")]
            Frau = 0,

            /// <summary>
            /// Herr
            /// </summary>
            [Woerterbucheintrag("wbAnredeHerr", "wbArztbriefempfaengerAnredeM", "er")]
            Herr,

            /// <summary>
            /// Divers
            /// </summary>
            [Woerterbucheintrag("", "wbArztbriefempfaengerAnredeDivers", "e*r")]
            Divers,

            /// <summary>
            /// Keine Besonderheit bekannt
            /// </summary>
            [Woerterbucheintrag("", "wbArztbriefempfaengerAnredeUnbekannt", "e/r")]
            unbekannt = 99,
        }

        /// <summary>
        /// Auflistung für Art der Arztbriefempfänger
        /// </summary>
        public enum artArztbriefempfaenger
        {
            /// <summary>
            /// Arzt
            /// </summary>
            [Woerterbucheintrag("wbArzt", "A")]
            Arzt = 0,

            /// <summary>
            /// Patient
            /// </summary>
            [Woerterbucheintrag("wbPatient", "P")]
            Patient,

            /// <summary>
            /// Institut
            /// </summary>
            [Woerterbucheintrag("wbInstitution", "I")]
            Institut,
        }
    }
}
