/*
 * Describes one kind of doctor's letter as a selectable option read from the
 * "Arztbrief.ArztbriefArt" XML resource, and adds a tab number and an output flag to the base
 * option. Each static loader builds a fresh DatenbehaelterXml and points it at that resource.
 * Where needed it also sets a predicate, then asks for the whole list, the matching records or a
 * single record. IstArtWord and IstArtAuswahl classify an option only by comparing its
 * speicherWert with the constants below.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Arztbrief
{
    /// <summary>
    /// The contract name and the empty namespace fix the XML element name under which this class is
    /// read and written.
    /// </summary>
    [DataContractAttribute(Name = "optionArztbriefArt", Namespace = "")]
    public class ArztbriefArt : AuswahlOption
    {
        #region Klassenvariable
        private int _tab;
        private bool _istAusgabeArt;
        #endregion
        #region Konstanten
        // Speicherwert integrierter Brief
        public const string SPEICHERWERTINTEGRIERT = "int";                      
        // Speicherwert Word
        public const string SPEICHERWERTWORD = "wrd";
        // Speichverwert Text Auswahl
        public const string SPEICHERWERTAUSWAHL = "all";
        #endregion
        #region Job/Get-Eigenschaften
        /// <summary>
        /// Serialized as "tab" in first position. The setter stores the value and then raises the
        /// base class change notice for this property.
        /// </summary>
        [DataMember(Name = "tab", Order = 1)]
        public int tab
        {
            get { return _tab; }
            set
            {
                _tab = value;
                HinweisEigenschaftGeaendert(nameof(tab));
            }
        }

        /// <summary>
        /// Serialized second as "istausgabeart". This flag is what LadeListeIstAusgabeArt filters
        /// on.
        /// </summary>
        [DataMember(Name = "istausgabeart", Order = 2)]
        public bool IstAusgabeArt
        {
            get { return _istAusgabeArt; }
            set
            {
                _istAusgabeArt = value;
                HinweisEigenschaftGeaendert(nameof(IstAusgabeArt));
            }
        }
        #endregion
        #region statische Methoden
        /// <summary>
        /// Erstellung der ArztbriefArt-Liste
        /// </summary>
        /// <returns></returns>
        public static ArztbriefArtListe ladeListe()
        {
            DatenbehaelterXml<ArztbriefArtListe, ArztbriefArt> behaelter = new DatenbehaelterXml<ArztbriefArtListe, ArztbriefArt>();
            behaelter.xmlDatei = "Arztbrief.ArztbriefArt";
            return (behaelter.ladeListe());
        }

        /// <summary>
        /// Erstellung der Liste mit IstAusgabe-Eigenschaft
        /// </summary>
        /// <returns></returns>
        public static ArztbriefArtListe LadeListeIstAusgabeArt()
        {
            DatenbehaelterXml<ArztbriefArtListe, ArztbriefArt> behaelter = new DatenbehaelterXml<ArztbriefArtListe, ArztbriefArt>();
            behaelter.xmlDatei = "Arztbrief.ArztbriefArt";
            // The predicate keeps only entries whose IstAusgabeArt is true. This method calls
            // ladeDatensaetze with it, while the unfiltered loader above calls ladeListe.
            behaelter.predictorElement = (x => x.IstAusgabeArt);
            return (behaelter.ladeDatensaetze());
        }

        /// <summary>
        /// gibt das eine Element für den Speicherwert
        /// </summary>
        /// <returns></returns>
        public static ArztbriefArt holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<ArztbriefArtListe, ArztbriefArt> behaelter = new DatenbehaelterXml<ArztbriefArtListe, ArztbriefArt>();
            behaelter.xmlDatei = "Arztbrief.ArztbriefArt";
            // The lambda captures wertSpeicherung. C# string == is ordinal and case-sensitive, so
            // only an exact match of speicherWert qualifies.
            behaelter.predictorElement = (x => x.speicherWert == wertSpeicherung);
            return (behaelter.ladeDatensatz());
        }

        /// <summary>
        /// gibt true, wenn Parameter-Option == Art Word
        /// </summary>
        /// <returns></returns>
        public static bool IstArtWord(ArztbriefArt arztbriefArt)
        {
            // A null option yields false instead of throwing. For example, an option stored as
            // "wrd" yields true and one stored as "int" yields false.
            return (arztbriefArt != null && arztbriefArt.speicherWert == ArztbriefArt.SPEICHERWERTWORD);
        }

        /// <summary>
        /// gibt true, wenn Parameter-Option == Art Textbausteine
        /// </summary>
        /// <returns></returns>
        public static bool IstArtAuswahl(ArztbriefArt arztbriefArt)
        {
            // Same rule as IstArtWord, but against SPEICHERWERTAUSWAHL: null or any other stored
            // value gives false.
            return (arztbriefArt != null && arztbriefArt.speicherWert == ArztbriefArt.SPEICHERWERTAUSWAHL);
        }

        #endregion
    }
}
