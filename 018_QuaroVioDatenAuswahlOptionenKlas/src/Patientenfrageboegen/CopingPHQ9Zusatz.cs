/*
 * Additional answer options for the PHQ9 questionnaire, read from Patientenfrageboegen.PHQ9Zusatz.
 * Each option carries the calculation value inherited from CopingBasis. ladeListe returns all
 * options and holeOption returns one by stored value.
 */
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
    public class CopingPHQ9Zusatz : CopingBasis
    {

        /// <summary>
        /// Loads the whole file with no predicate and returns it as a CopingPHQ9ZusatzListe.
        /// </summary>
        public static new CopingPHQ9ZusatzListe ladeListe()
        {
            DatenbehaelterXml<CopingPHQ9ZusatzListe, CopingPHQ9Zusatz> daten = new DatenbehaelterXml<CopingPHQ9ZusatzListe, CopingPHQ9Zusatz>()
            {
                xmlDatei = "Patientenfrageboegen.PHQ9Zusatz"
            };

            return daten.ladeListe();
        }

        /// <summary>
        /// The predicate compares speicherWert with wertSpeicherung by ordinal string equality.
        /// </summary>
        public static new CopingPHQ9Zusatz holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<CopingPHQ9ZusatzListe, CopingPHQ9Zusatz> daten = new DatenbehaelterXml<CopingPHQ9ZusatzListe, CopingPHQ9Zusatz>()
            {
                xmlDatei = "Patientenfrageboegen.PHQ9Zusatz",
                predictorElement = x => x.speicherWert == wertSpeicherung
            };

            return daten.ladeDatensatz();
        }
    }
}
