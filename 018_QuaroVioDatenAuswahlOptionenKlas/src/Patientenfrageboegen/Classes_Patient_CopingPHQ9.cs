/*
 * Answer options of the PHQ9 questionnaire, read from Patientenfrageboegen.PHQ9, each carrying the
 * calculation value inherited from CopingBasis. ladeListe and holeOption load all options or one
 * by stored value. holeFarbe turns a total score string into a traffic light colour. The class
 * also declares three graded level constants, and the list type converts implicitly to
 * AuswahlListe.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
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
    public class CopingPHQ9 : CopingBasis
    {
        /// <summary>
        /// The colour band bounds, which holeFarbe repeats as the literals 7 and 20. The yellow
        /// band is wider than in GAD7.
        /// </summary>
        public const int SCHWELLENWERTLEICHT = 7;
        public const int SCHWELLENWERTSCHWER = 20;

        public const int SUIZIDALITAETKEINE = 0;
        public const int SUIZIDALITAETLEICHT = 1;
        public const int SUIZIDALITAETSCHWER = 2;

        public static new CopingPHQ9Liste ladeListe()
        {
            DatenbehaelterXml<CopingPHQ9Liste, CopingPHQ9> daten = new DatenbehaelterXml<CopingPHQ9Liste, CopingPHQ9>()
            {
                xmlDatei = "Patientenfrageboegen.PHQ9"
            };

            return daten.ladeListe();
        }

        public static new CopingPHQ9 holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<CopingPHQ9Liste, CopingPHQ9> daten = new DatenbehaelterXml<CopingPHQ9Liste, CopingPHQ9>()
            {
                xmlDatei = "Patientenfrageboegen.PHQ9",
                predictorElement = x => x.speicherWert == wertSpeicherung
            };

            return daten.ladeDatensatz();
        }

        /// <summary>
        /// An unparsable or null string becomes 0 and gives gruen. For example, "6" gives gruen,
        /// "7" and "19" give gelb, and "20" or more gives rot.
        /// </summary>
        public static Ampelfarben holeFarbe(string strPHQ9)
        {
            int lngPunkte;
            int.TryParse(strPHQ9, out lngPunkte);

            if (lngPunkte < 7)
            {
                return Ampelfarben.gruen;
            }
            else if (lngPunkte < 20)
            {
                return Ampelfarben.gelb;
            }
            else
            {
                return Ampelfarben.rot;
            }
        }
    }

    [CollectionDataContract(Name = "optionenCoping", Namespace = "")]
    public class CopingPHQ9Liste : List<CopingPHQ9>
    {
        // -------------------------------------------------------------------------------
        // *** Regeln zu Namenskonventionen für Klassen und Variablen siehe Dokumentation ***
        // Auswahl\Namenskonvention
        // -------------------------------------------------------------------------------

        public static implicit operator AuswahlListe(CopingPHQ9Liste liste)
        {
            // Copies the elements into a new AuswahlListe, and a null argument makes ToList throw.
            AuswahlListe neueListe = new AuswahlListe();
            neueListe.AddRange(liste.ToList());

            return neueListe;
        }

    }
}
