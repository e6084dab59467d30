/*
 * Answer options of the GAD7 questionnaire, read from Patientenfrageboegen.GAD7, each carrying the
 * calculation value inherited from CopingBasis. ladeListe loads all options and holeOption loads
 * one by its stored value. holeFarbe maps a total score, given as a string, to a traffic light
 * colour, and the list type converts implicitly to AuswahlListe.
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
    public class CopingGAD7 : CopingBasis
    {
        /// <summary>
        /// These are the score bounds of the colour bands. holeFarbe repeats them as the literals 7
        /// and 15, so changing these constants alone does not move the bands.
        /// </summary>
        public const int SCHWELLENWERTLEICHT = 7;
        public const int SCHWELLENWERTSCHWER = 15;

        public static new CopingGAD7Liste ladeListe()
        {
            DatenbehaelterXml<CopingGAD7Liste, CopingGAD7> daten = new DatenbehaelterXml<CopingGAD7Liste, CopingGAD7>()
            {
                xmlDatei = "Patientenfrageboegen.GAD7"
            };

            return daten.ladeListe();
        }

        public static new CopingGAD7 holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<CopingGAD7Liste, CopingGAD7> daten = new DatenbehaelterXml<CopingGAD7Liste, CopingGAD7>()
            {
                xmlDatei = "Patientenfrageboegen.GAD7",
                predictorElement = x => x.speicherWert == wertSpeicherung
            };

            return daten.ladeDatensatz();
        }

        /// <summary>
        /// A string that does not parse, including null, leaves lngPunkte at 0 and so gives gruen.
        /// For example, "6" gives gruen, "7" and "14" give gelb, and "15" or more gives rot;
        /// negative numbers give gruen.
        /// </summary>
        public static Ampelfarben holeFarbe(string strGAD7)
        {
            int lngPunkte;
            int.TryParse(strGAD7, out lngPunkte);

            if (lngPunkte < 7)
            {
                return Ampelfarben.gruen;
            }
            else if (lngPunkte < 15)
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
    public class CopingGAD7Liste : List<CopingGAD7>
    {
        // -------------------------------------------------------------------------------
        // *** Regeln zu Namenskonventionen für Klassen und Variablen siehe Dokumentation ***
        // Auswahl\Namenskonvention
        // -------------------------------------------------------------------------------

        public static implicit operator AuswahlListe(CopingGAD7Liste liste)
        {
            // Builds a new AuswahlListe holding the same elements, so adding to or removing from
            // one list leaves the other unchanged. A null argument makes ToList throw.
            AuswahlListe neueListe = new AuswahlListe();
            neueListe.AddRange(liste.ToList());

            return neueListe;
        }

    }
}
