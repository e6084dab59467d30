/*
 * School situation options of the KickCovid questionnaire for young people, read from
 * Patientenfrageboegen.KickCovidJugendlicheSchulsituation. ladeListe returns every entry and
 * holeOption returns one by stored value. IstPraesenzunterricht checks a selected entry's stored
 * value against a fixed key.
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
    public class KickCovidJugendlicheSchulsituation : CopingBasis
    {
        /// <summary>
        /// The stored value IstPraesenzunterricht compares against. It must match the speicherWert
        /// of the corresponding entry in the XML file.
        /// </summary>
        private const string SPEICHERWERTPRAESENZUNTERRICHT = "1";

        public static KickCovidJugendlicheSchulsituationListe ladeListe()
        {
            DatenbehaelterXml<KickCovidJugendlicheSchulsituationListe, KickCovidJugendlicheSchulsituation> kickCovidJugendlicheSchulsituation = new DatenbehaelterXml<KickCovidJugendlicheSchulsituationListe, KickCovidJugendlicheSchulsituation>()
            {
                xmlDatei = "Patientenfrageboegen.KickCovidJugendlicheSchulsituation"
            };

            return kickCovidJugendlicheSchulsituation.ladeListe();
        }

        /// <summary>
        /// The predicate compares speicherWert with wertSpeicherung by ordinal string equality.
        /// </summary>
        public static KickCovidJugendlicheSchulsituation holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<KickCovidJugendlicheSchulsituationListe, KickCovidJugendlicheSchulsituation> ergebnis = new DatenbehaelterXml<KickCovidJugendlicheSchulsituationListe, KickCovidJugendlicheSchulsituation>()
            {
                xmlDatei = "Patientenfrageboegen.KickCovidJugendlicheSchulsituation",
                predictorElement = x => x.speicherWert == wertSpeicherung
            };

            return ergebnis.ladeDatensatz();
        }

        /// <summary>
        /// Returns true only when the stored value read through holeAuswahlSpeicherWert is exactly
        /// "1". The comparison is ordinal string equality, so values such as " 1" or "01" do not
        /// count.
        /// </summary>
        public static bool IstPraesenzunterricht(KickCovidJugendlicheSchulsituation schulsituation)
            => holeAuswahlSpeicherWert(schulsituation) == SPEICHERWERTPRAESENZUNTERRICHT;
    }
    [CollectionDataContract(Name = "optionenCoping", Namespace = "")]
    public class KickCovidJugendlicheSchulsituationListe : List<KickCovidJugendlicheSchulsituation>
    {
        // -------------------------------------------------------------------------------
        // *** Regeln zu Namenskonventionen für Klassen und Variablen siehe Dokumentation ***
        // Auswahl\Namenskonvention
        // -------------------------------------------------------------------------------
    }
}
