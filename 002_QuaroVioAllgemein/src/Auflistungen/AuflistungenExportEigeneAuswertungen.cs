namespace QuaroVio.Allgemein.Auflistungen
{
    using QuaroVio.Allgemein.AttributKlassen;


    /// <summary>
    /// Sammlung von Auflistungen für den Export der eigenen Auswertungen.
    /// </summary>
    public class AuflistungenExportEigeneAuswertungen
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public AuflistungenExportEigeneAuswertungen()
        {

        }

        /// <summary>
        /// Auflistung der möglichen Exporttypen für eigene Auswertungen.
        /// </summary>
        public enum exportEigeneAuswertungenArt
        {
            /// <summary>
            /// Exporttyp für eine pseudonymisierte Sicht.
            /// </summary>
            [Woerterbucheintrag("wbExportEigeneAuswertungenPseudonymisiert")]
            exportAnonym = 0,

            /// <summary>
            /// Exporttyp für eine nicht pseudonymisierte Sicht.
            /// </summary>
            [Woerterbucheintrag("wbExportEigeneAuswertungenNichtPseudonymisiert")]
            exportNichtAnonym = 1,

            /// <summary>
            /// Exporttyp für die Übersicht der Arztbriefempfänger.
            /// </summary>
            ARZTBRIEFEMPFAENGERUEBERSICHT = 2,
        }
    }
}
