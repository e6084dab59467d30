/*
 * Consultation options of the KickCovid questionnaire, read from
 * Patientenfrageboegen.KickCovidSprechstunde. ladeListe returns every entry in the file, and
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
    public class KickCovidSprechstunde : CopingBasis
    {
        /// <summary>
        /// Loads the whole file with no predicate; nothing is filtered or sorted here.
        /// </summary>
        public static KickCovidSprechstundeListe ladeListe()
        {
            DatenbehaelterXml<KickCovidSprechstundeListe, KickCovidSprechstunde> kickCovidSprechstunde = new DatenbehaelterXml<KickCovidSprechstundeListe, KickCovidSprechstunde>()
            {
                xmlDatei = "Patientenfrageboegen.KickCovidSprechstunde"
            };

            return kickCovidSprechstunde.ladeListe();
        }

        /// <summary>
        /// The predicate compares speicherWert with wertSpeicherung by ordinal string equality.
        /// </summary>
        public static KickCovidSprechstunde holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<KickCovidSprechstundeListe, KickCovidSprechstunde> ergebnis = new DatenbehaelterXml<KickCovidSprechstundeListe, KickCovidSprechstunde>()
            {
                xmlDatei = "Patientenfrageboegen.KickCovidSprechstunde",
                predictorElement = x => x.speicherWert == wertSpeicherung
            };

            return ergebnis.ladeDatensatz();
        }
    }
    /// <summary>
    /// A plain list with no conversion to AuswahlListe.
    /// </summary>
    [CollectionDataContract(Name = "optionenCoping", Namespace = "")]
    public class KickCovidSprechstundeListe : List<KickCovidSprechstunde>
    {
        // -------------------------------------------------------------------------------
        // *** Regeln zu Namenskonventionen für Klassen und Variablen siehe Dokumentation ***
        // Auswahl\Namenskonvention
        // -------------------------------------------------------------------------------
    }
}
