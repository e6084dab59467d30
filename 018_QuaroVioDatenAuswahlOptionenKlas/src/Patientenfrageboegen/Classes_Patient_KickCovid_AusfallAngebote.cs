/*
 * Options listing cancelled offers in the KickCovid questionnaire, read from
 * Patientenfrageboegen.KickCovidAusfallAngebote. ladeListe returns every entry in the file, and
 * holeOption returns the one whose stored value equals its argument. Each entry carries the
 * calculation value inherited from CopingBasis.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen
{
    // -------------------------------------------------------------------------------------------------------------------
    // *** Regeln zu Namenskonventionen für Klassen und Variablen siehe Dokumentation ***
    // Auswahl\Namenskonvention
    // -------------------------------------------------------------------------------------------------------------------

    /// <summary>
    /// nicht Bestandteil der Datenbank, Ergebnis der Serialisierung der XML-Datei
    /// </summary>
    [DataContract(Name = "optionCoping", Namespace = "")]
    public class KickCovidAusfallAngebote : CopingBasis
    {
        /// <summary>
        /// Loads the whole file with no predicate; nothing is filtered or sorted in this method.
        /// </summary>
        public static KickCovidAusfallAngeboteListe ladeListe()
        {
            DatenbehaelterXml<KickCovidAusfallAngeboteListe, KickCovidAusfallAngebote> kickCovidAusfallAngebote = new DatenbehaelterXml<KickCovidAusfallAngeboteListe, KickCovidAusfallAngebote>()
            {
                xmlDatei = "Patientenfrageboegen.KickCovidAusfallAngebote"
            };

            return kickCovidAusfallAngebote.ladeListe();
        }

        /// <summary>
        /// The predicate compares speicherWert with wertSpeicherung by ordinal string equality.
        /// </summary>
        public static KickCovidAusfallAngebote holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<KickCovidAusfallAngeboteListe, KickCovidAusfallAngebote> ergebnis = new DatenbehaelterXml<KickCovidAusfallAngeboteListe, KickCovidAusfallAngebote>()
            {
                xmlDatei = "Patientenfrageboegen.KickCovidAusfallAngebote",
                predictorElement = x => x.speicherWert == wertSpeicherung
            };

            return ergebnis.ladeDatensatz();
        }
    }
    /// <summary>
    /// A plain list with no conversion to AuswahlListe.
    /// </summary>
    [CollectionDataContract(Name = "optionenCoping", Namespace = "")]
    public class KickCovidAusfallAngeboteListe : List<KickCovidAusfallAngebote>
    {
        // -------------------------------------------------------------------------------
        // *** Regeln zu Namenskonventionen für Klassen und Variablen siehe Dokumentation ***
        // Auswahl\Namenskonvention
        // -------------------------------------------------------------------------------
    }
}
