/*
 * Describes a layout choice for a doctor's letter as a selectable option read from the
 * "Arztbrief.ArztbriefLayout" XML resource. Each static loader builds a new DatenbehaelterXml for
 * that resource, optionally with a predicate on speicherWert. IstLayoutFortlaufend tests an option
 * against one fixed stored value.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Arztbrief
{
    [DataContractAttribute(Name = "optionArztbriefLayout", Namespace = "")]
    public class ArztbriefLayout : AuswahlOption
    {
        #region Konstante
        // Speicherwert fortlaufend
        private const string SPEICHERWERTFORTLAUFEND = "F";
        #endregion
        #region statische Methoden

        /// <summary>
        /// Erstellung der ArztbriefLayout-Liste
        /// </summary>
        /// <returns></returns>
        public static ArztbriefLayoutListe ladeListe()
        {
            DatenbehaelterXml<ArztbriefLayoutListe, ArztbriefLayout> behaelter = new DatenbehaelterXml<ArztbriefLayoutListe, ArztbriefLayout>();
            behaelter.xmlDatei = "Arztbrief.ArztbriefLayout";
            return (behaelter.ladeListe());
        }

        /// <summary>
        /// gibt das eine Element für den Speicherwert
        /// </summary>
        /// <returns></returns>
        public static ArztbriefLayout holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<ArztbriefLayoutListe, ArztbriefLayout> behaelter = new DatenbehaelterXml<ArztbriefLayoutListe, ArztbriefLayout>();
            behaelter.xmlDatei = "Arztbrief.ArztbriefLayout";
            // Matches on speicherWert by exact, case-sensitive string equality with the captured
            // argument.
            behaelter.predictorElement = (x => x.speicherWert == wertSpeicherung);
            return (behaelter.ladeDatensatz());
        }

        /// <summary>
        /// gibt true, wenn Parameter-Option == Layout fortlaufend
        /// </summary>
        /// <returns></returns>
        public static bool IstLayoutFortlaufend(ArztbriefLayout arztbriefLayout)
        {
            // Returns false for null. Only an option whose speicherWert is exactly "F" counts as
            // this layout.
            return (arztbriefLayout != null && arztbriefLayout.speicherWert == ArztbriefLayout.SPEICHERWERTFORTLAUFEND);
        }

        #endregion
    }
}
