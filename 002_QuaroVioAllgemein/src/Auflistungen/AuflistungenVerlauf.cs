using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenVerlauf
    {
        #region Enum

        /// <summary>
        /// Enum für die ART der Untersuchung
        /// </summary>
        [DataContract]
        public enum artUntersuchung
        {
            /// <summary>
            /// Stored as single-letter codes, e.g. "A" for ambulant; the letters, not the integers,
            /// must stay fixed.
            /// </summary>
            [EnumMember(Value = "A"), Woerterbucheintrag("wbVerlaufskontrolleAmbulant")]
            ambulant,
            [EnumMember(Value = "S"), Woerterbucheintrag("wbBehandlungStationaer")]
            stationaer,
            [EnumMember(Value = "T"), Woerterbucheintrag("wbTelemedizinKontakt")]
            telemedizin,
            [EnumMember(Value = "W")]
            untermaske,
            [EnumMember(Value = "M"), Woerterbucheintrag("wbMedikationBisher")]
            medikamente,
            [EnumMember(Value = "L"), Woerterbucheintrag("wbStationaereWeitereLaborwerte")]
            labor,
            [EnumMember(Value = "I"), Woerterbucheintrag("wbManifestation")]
            manifestation,
            /// <summary>
            /// allgemeine Hinweise (ohne eigenes Datum)
            /// </summary>
            ges_Hinweise = 7,
            /// <summary>
            /// verwandte has no EnumMember and explicit value 8 while the earlier members take 0 to
            /// 6 implicitly.
            /// </summary>
            [Woerterbucheintrag("wbVerwandteVerlaufsdaten")]
            verwandte = 8,
            betreuung,
            /// <summary>
            /// keine bestimmte Untersuchungsart (Zeitstrahl des Patienten)
            /// </summary>
            Undefiniert,
            Anmeldung,
            Entlassung,
            sensordatenAuswerten,
            /// <summary>
            /// alle Untersuchungsarten (Untermasken zu einem Datum)
            /// </summary>
            alle,
            ambulanteOperation
        }


        /// <summary>
        /// Enum für die Formeln zur GFR-Berechnung
        /// </summary>
        public enum formelGFR
        {
            CockcroftGault = 1,
            MDRD = 2,
            Schmechel = 3,
            Schwartz1987 = 4,
            Schwartz2009 = 5,
            CKDEPISilveiro = 6,
            CKDEPIInker = 7,
            /// <summary>
            /// Vorgabe von LaborUntersuchung, wenn in den Einstellungen keine Formel gewählt ist.
            /// </summary>
            cKiDKedamR = 8
        }

        /// <summary>
        /// Enums für die Überprüfung eines Labor-Wertes auf Normalbereich
        /// </summary>
        public enum ueberpruefungNormalbereich
        {
            keine = 0,      //keine
            beide = 1,      //obergrenze/untergrenze ist nicht null
            obergrenze = 2, //obergrenze ist null
            untergrenze = 3 //untergrenze ist null
        }

        #endregion
    }
}
