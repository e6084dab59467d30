/*
 * Time options of the KickCovid questionnaire for young people, read from
 * Patientenfrageboegen.KickCovidJugendlicheZeit. ladeListe returns every entry in the file, and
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
    public class KickCovidJugendlicheZeit : CopingBasis
    {
        /// <summary>
        /// Loads the whole file with no predicate; nothing is filtered or sorted in this method.
        /// </summary>
        public static KickCovidJugendlicheZeitListe ladeListe()
        {
            DatenbehaelterXml<KickCovidJugendlicheZeitListe, KickCovidJugendlicheZeit> kickCovidJugendlicheZeit = new DatenbehaelterXml<KickCovidJugendlicheZeitListe, KickCovidJugendlicheZeit>()
            {
                xmlDatei = "Patientenfrageboegen.KickCovidJugendlicheZeit"
            };

            return kickCovidJugendlicheZeit.ladeListe();
        }

        /// <summary>
        /// The predicate compares speicherWert with wertSpeicherung by ordinal string equality.
        /// </summary>
        public static KickCovidJugendlicheZeit holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<KickCovidJugendlicheZeitListe, KickCovidJugendlicheZeit> ergebnis = new DatenbehaelterXml<KickCovidJugendlicheZeitListe, KickCovidJugendlicheZeit>()
            {
                xmlDatei = "Patientenfrageboegen.KickCovidJugendlicheZeit",
                predictorElement = x => x.speicherWert == wertSpeicherung
            };

            return ergebnis.ladeDatensatz();
        }
    }
    /// <summary>
    /// A plain list with no conversion to AuswahlListe.
    /// </summary>
    [CollectionDataContract(Name = "optionenCoping", Namespace = "")]
    public class KickCovidJugendlicheZeitListe : List<KickCovidJugendlicheZeit>
    {
        // -------------------------------------------------------------------------------
        // *** Regeln zu Namenskonventionen für Klassen und Variablen siehe Dokumentation ***
        // Auswahl\Namenskonvention
        // -------------------------------------------------------------------------------
    }
}
