/*
 * Supplies FIB4 score interpretation ranges, with separate XML resources for under and over 65.
 * Both public loaders pass their resource name to one private loader, which builds a
 * DatenbehaelterXml and returns the list.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Verlaufsdaten
{
    [DataContractAttribute(Name = "optionInterpretation", Namespace = "")]
    
    #region Klasse InterpretationFIB4Score
    public class InterpretationFIB4Score : InterpretationBasis
    {
        #region statische Methoden
        /// <summary>
        /// Erstellung der Interpretation-FIB4-ScoreListe unter 65 Jahren
        /// </summary>
        /// <returns></returns>
        public static InterpretationFIB4ScoreListe ladeListeUnter65()
        {
            // Selects the under-65 resource. The loading itself is shared with ladeListeUeber65.
            return (ladeListe("Verlauf.InterpretationFIB4ScoreUnter65"));
        }
        /// <summary>
        /// Erstellung der Interpretation-FIB4-ScoreListe über 65 Jahren
        /// </summary>
        /// <returns></returns>
        public static InterpretationFIB4ScoreListe ladeListeUeber65()
        {
            return (ladeListe("Verlauf.InterpretationFIB4ScoreUeber65"));
        }
        /// <summary>
        /// Erstellung der Interpretation-FIB4-ScoreListe
        /// </summary>
        /// <returns></returns>
        private static InterpretationFIB4ScoreListe ladeListe(string xmlDatei)
        {
            DatenbehaelterXml<InterpretationFIB4ScoreListe, InterpretationFIB4Score> behaelter = new DatenbehaelterXml<InterpretationFIB4ScoreListe, InterpretationFIB4Score>();
            behaelter.xmlDatei = xmlDatei;
            return (behaelter.ladeListe());
        }
        #endregion
    }
    #endregion
}
