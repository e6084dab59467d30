/*
 * Parent options of the KickCovid questionnaire, read from
 * Patientenfrageboegen.KickCovidElternteil. ladeListe returns every entry, and holeOption returns
 * the one with a matching stored value. The data contract names here are "option" and "optionen"
 * rather than "optionCoping", so this file's XML must use those element names.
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
    [DataContract(Name = "option", Namespace = "")]
    public class KickCovidElternteil : CopingBasis
    {
        /// <summary>
        /// Loads the whole file with no predicate.
        /// </summary>
        public static KickCovidElternteilListe ladeListe()
        {
            DatenbehaelterXml<KickCovidElternteilListe, KickCovidElternteil> kickCovidElternteil = new DatenbehaelterXml<KickCovidElternteilListe, KickCovidElternteil>()
            {
                xmlDatei = "Patientenfrageboegen.KickCovidElternteil"
            };

            return kickCovidElternteil.ladeListe();
        }

        /// <summary>
        /// The predicate compares speicherWert with wertSpeicherung by ordinal string equality.
        /// </summary>
        public static KickCovidElternteil holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<KickCovidElternteilListe, KickCovidElternteil> ergebnis = new DatenbehaelterXml<KickCovidElternteilListe, KickCovidElternteil>()
            {
                xmlDatei = "Patientenfrageboegen.KickCovidElternteil",
                predictorElement = x => x.speicherWert == wertSpeicherung
            };

            return ergebnis.ladeDatensatz();
        }
    }
    /// <summary>
    /// The contract name "optionen" must match the root element of its XML file for the list to
    /// load.
    /// </summary>
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class KickCovidElternteilListe : List<KickCovidElternteil>
    {
        // -------------------------------------------------------------------------------
        // *** Regeln zu Namenskonventionen für Klassen und Variablen siehe Dokumentation ***
        // Auswahl\Namenskonvention
        // -------------------------------------------------------------------------------
    }
}
