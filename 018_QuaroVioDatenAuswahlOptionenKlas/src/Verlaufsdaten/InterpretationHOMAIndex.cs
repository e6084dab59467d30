/*
 * Supplies HOMA index interpretation ranges from the "Verlauf.InterpretationHOMAIndex" XML
 * resource. ladeListe builds a DatenbehaelterXml for that resource and returns the entries, which
 * inherit their bounds and range label from InterpretationBasis.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Verlaufsdaten
{
    [DataContractAttribute(Name = "optionInterpretation", Namespace = "")]
    
    #region Klasse InterpretationHOMAIndex
    public class InterpretationHOMAIndex : InterpretationBasis
    {
        #region statische Methoden
        /// <summary>
        /// Erstellung der Interpretation-HOMA-IndexListe
        /// </summary>
        /// <returns></returns>
        public static InterpretationHOMAIndexListe ladeListe()
        {
            // A new container is created for each call. Unlike the FIB4 class, there is only one
            // resource here and no age split.
            DatenbehaelterXml<InterpretationHOMAIndexListe, InterpretationHOMAIndex> behaelter = new DatenbehaelterXml<InterpretationHOMAIndexListe, InterpretationHOMAIndex>();
            behaelter.xmlDatei = "Verlauf.InterpretationHOMAIndex";
            return (behaelter.ladeListe());
        }
        #endregion
    }
    #endregion
}
