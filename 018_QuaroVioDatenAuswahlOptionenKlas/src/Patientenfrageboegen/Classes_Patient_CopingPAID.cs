/*
 * Answer options of the PAID questionnaire, read from Patientenfrageboegen.PAID. They follow the
 * same load and lookup pattern as the other CopingBasis types: ladeListe loads the whole file and
 * holeOption loads one entry by its stored value. The list type converts implicitly to
 * AuswahlListe.
 */
using System.Collections.Generic;
using System.Linq;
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
    public class CopingPAID : CopingBasis
    {
        /// <summary>
        /// A single score bound. Unlike GAD7 and PHQ9, this class defines no colour mapping.
        /// </summary>
        public const int SCHWELLENWERT = 39;
        public static new CopingPAIDListe ladeListe()
        {
            DatenbehaelterXml<CopingPAIDListe, CopingPAID> daten = new DatenbehaelterXml<CopingPAIDListe, CopingPAID>()
            {
                xmlDatei = "Patientenfrageboegen.PAID"
            };

            return daten.ladeListe();
        }

        /// <summary>
        /// The predicate matches entries whose speicherWert equals wertSpeicherung, using ordinal
        /// string equality.
        /// </summary>
        public static new CopingPAID holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<CopingPAIDListe, CopingPAID> daten = new DatenbehaelterXml<CopingPAIDListe, CopingPAID>()
            {
                xmlDatei = "Patientenfrageboegen.PAID",
                predictorElement = x => x.speicherWert == wertSpeicherung
            };

            return daten.ladeDatensatz();
        }
    }
    
    /// <summary>
    /// nicht Bestandteil der Datenbank, Ergebnis der Serialisierung der XML-Datei
    /// </summary>
    [CollectionDataContract(Name = "optionenCoping", Namespace = "")]
    public class CopingPAIDListe : List<CopingPAID>
    {
        // -------------------------------------------------------------------------------
        // *** Regeln zu Namenskonventionen für Klassen und Variablen siehe Dokumentation ***
        // Auswahl\Namenskonvention
        // -------------------------------------------------------------------------------


        public static implicit operator AuswahlListe(CopingPAIDListe liste)
        {
            // The new list holds the same elements, and changes to its membership do not reach the
            // source list.
            AuswahlListe neueListe = new AuswahlListe();
            neueListe.AddRange(liste.ToList());

            return neueListe;
        }

    }
}
