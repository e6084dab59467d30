/*
 * Collects the enumerations for search screens: the search mask, further mask modes, how the
 * overview is opened and a choice for converting appointments. Only suchmaske has explicit
 * numbers, 0 to 15 without gaps. The other enums count from 0 in declaration order.
 */
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Allgemein.Auflistungen
{
    /// <summary>
    /// Enumeration für die Art der Suche
    /// </summary>
    public class AuflistungenSuche
    {
        #region Enums

        public enum suchmaske
        {
            patient = 0,
            zuordnungPatient = 1,
            /// <summary>
            /// Only druckPatient and druckTermin carry SucheFuerDruck; druckArztbrief, druckFuss
            /// and druckFotodokumentation do not.
            /// </summary>
            [SucheFuerDruck]
            druckPatient = 2,
            [SucheFuerDruck]
            druckTermin = 3,
            druckArztbrief = 4,
            loeschPatient = 5,
            dmp = 6,
            zuordnungVerwandte = 7,
            zuordnungPatientenDoppelt = 8,
            verwaltungTermin = 9,
            diabetesPass = 10,
            transfer = 11,
            serienbriefe = 12,
            druckFuss = 13,
            druckFotodokumentation = 14,
            Kuratoren = 15
        }

        public enum suchmaskeWeitere
        {
            uebersicht,
            uebersichtFuerZuordnung,
            demPatientenZugeordnet,
            zuordnungDoppelt,
            auswahlSuche
        }

        /// <summary>
        /// uebersicht = 0 and uebersichtFuerZuordnung = 1 also appear in suchmaskeWeitere with the
        /// same numbers. The two are still distinct types, so moving a value between them needs an
        /// explicit cast.
        /// </summary>
        public enum artAufrufUebersicht
        {
            uebersicht,
            uebersichtFuerZuordnung,
            /// <summary>
            /// Serienbriefverwaltung mit der Patientenliste eines Patientengruppen-Ergebnisses
            /// </summary>
            Serienbriefliste,
            MedOpAufruf
        }

        /// <summary>
        /// Umwandlung Terminart
        /// </summary>
        public enum Terminumwandlung
        {
            Terminart,
            Extern
        }

        #endregion
    }
}
