/*
 * General answer options of the KickCovid questionnaire, read from
 * Patientenfrageboegen.KickCovidAllgemein. ladeListe returns every option in the file, and
 * holeOption returns the one whose stored value matches. holeOptionLeer is a shorthand for that
 * lookup with an empty key.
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
    public class KickCovidAllgemein : CopingBasis
    {
        /// <summary>
        /// Loads the whole file with no predicate. The method is not declared new, unlike the
        /// questionnaire option loaders in the Coping classes.
        /// </summary>
        public static KickCovidAllgemeinListe ladeListe()
        {
            DatenbehaelterXml<KickCovidAllgemeinListe, KickCovidAllgemein> kickCovidAllgemein = new DatenbehaelterXml<KickCovidAllgemeinListe, KickCovidAllgemein>()
            {
                xmlDatei = "Patientenfrageboegen.KickCovidAllgemein"
            };

            return kickCovidAllgemein.ladeListe();
        }

        /// <summary>
        /// The predicate compares speicherWert with wertSpeicherung by ordinal string equality.
        /// </summary>
        public static KickCovidAllgemein holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<KickCovidAllgemeinListe, KickCovidAllgemein> ergebnis = new DatenbehaelterXml<KickCovidAllgemeinListe, KickCovidAllgemein>()
            {
                xmlDatei = "Patientenfrageboegen.KickCovidAllgemein",
                predictorElement = x => x.speicherWert == wertSpeicherung
            };

            return ergebnis.ladeDatensatz();
        }

        /// <summary>
        /// Passes string.Empty as the key, so it returns exactly what holeOption returns for that
        /// key and adds no logic of its own.
        /// </summary>
        public static KickCovidAllgemein holeOptionLeer()
            => holeOption(string.Empty);
    }
    /// <summary>
    /// Unlike the GAD7, PAID and PHQ9 lists, this list defines no conversion to AuswahlListe.
    /// </summary>
    [CollectionDataContract(Name = "optionenCoping", Namespace = "")]
    public class KickCovidAllgemeinListe : List<KickCovidAllgemein>
    {
        // -------------------------------------------------------------------------------
        // *** Regeln zu Namenskonventionen für Klassen und Variablen siehe Dokumentation ***
        // Auswahl\Namenskonvention
        // -------------------------------------------------------------------------------
    }
}
