/*
 * Represents a skin-problem sensor choice as an option loaded from the
 * "Verlauf.HautproblemeSensor" XML resource. ladeListe returns the list for that resource.
 * holeOption looks up one entry by speicherWert through a predicate. holeBezeichnungKurz reuses
 * holeOption to get a short label.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System;
using System.Runtime.Serialization;
namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Verlaufsdaten
{
    /// <summary>
    /// Entries of this class are read and written under the plain contract name "option" with an
    /// empty namespace.
    /// </summary>
    [DataContractAttribute(Name = "option", Namespace = "")]
    public class HautproblemeSensor: AuswahlOption
    {
        #region statische Methoden
        /// <summary>
        /// Erstellung der Hautprobleme-Sensor
        /// </summary>
        /// <returns></returns>
        public static HautproblemeSensorListe ladeListe()
        {
            DatenbehaelterXml<HautproblemeSensorListe, HautproblemeSensor> behaelter = new DatenbehaelterXml<HautproblemeSensorListe, HautproblemeSensor>();
            behaelter.xmlDatei = "Verlauf.HautproblemeSensor";
            return (behaelter.ladeListe());
        }
        /// <summary>
        /// gibt das eine Element für den Speicherwert
        /// </summary>
        /// <returns></returns>
        public static HautproblemeSensor holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<HautproblemeSensorListe, HautproblemeSensor> behaelter = new DatenbehaelterXml<HautproblemeSensorListe, HautproblemeSensor>();
            behaelter.xmlDatei = "Verlauf.HautproblemeSensor";
            // The captured argument is compared by exact, case-sensitive equality with each
            // entry's speicherWert.
            behaelter.predictorElement = (x => x.speicherWert == wertSpeicherung);
            return (behaelter.ladeDatensatz());
        }
        #endregion
        #region statische Methoden

        /// <summary>
        /// gibt den KurzBezeichner 
        /// </summary>
        /// <returns>String</returns>
        public static string holeBezeichnungKurz(string speicherWert)
        {
            // Passes holeOption as a method group, so the base helper looks up the entry in this
            // class's resource. The result for an unknown value is decided by that helper.
            return holeAuswahlOptionBezeichnungKurz(speicherWert, holeOption);
        }
        #endregion
    }
}
