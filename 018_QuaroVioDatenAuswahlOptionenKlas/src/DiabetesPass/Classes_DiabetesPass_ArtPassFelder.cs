/*
 * Defines, for each diabetes pass type, which fields the pass shows and how they are laid out,
 * read from the XML option file DiabetesPass.ArtPassFelder. Each ArtPassFelder holds a pass type
 * number, a period kind, a top spacing string and a display flag, plus a linked PassFelder. That
 * PassFelder is loaded from a second XML file whenever the serialized key passfeld is set, and it
 * reads several of its values back through the link. ladeListe returns the entries of one pass
 * type sorted by reihenfolge, and holeOption finds one entry by its stored value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

// Anwendung je nach Artikel Auswahl_Namenskonventionen
using static QuaroVio.Allgemein.Auflistungen.AuflistungenDiabetespass;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.DiabetesPass
{
    // -------------------------------------------------------------------------------------------------------------------
    // *** Regeln zu Namenskonventionen für Klassen und Variablen siehe Dokumentation ***
    // Auswahl\Namenskonvention
    // -------------------------------------------------------------------------------------------------------------------

    [DataContract(Name = "optionArtPassFelder", Namespace = "")]
    public class ArtPassFelder : Daten.AuswahlOptionen.BasisKlassen.AuswahlOption
    {
        #region Properties

        private int _artDiabetesPass;
        private PassFelder _passFeld;
        private artZeitraum _zeitraumArt;
        private string _abstandOben;
        private bool _anzeigeZeitraum;


        [DataMember(Name = "artpass", Order = 1)]
        public int artDiabetesPass
        {
            get { return _artDiabetesPass; }
            set { _artDiabetesPass = value; }
        }

        /// <summary>
        /// Only the PassFelder key is serialized. Setting it loads the matching PassFelder and
        /// links it back to this object, so the linked field sees the zeitraum, abstandoben and
        /// anzeigezeitraum values set afterwards. Reading it requires passFeld to be set. It shares
        /// Order 2 with zeitraum; within one order the DataContractSerializer sorts by name, so
        /// passfeld is read first.
        /// </summary>
        [DataMember(Name = "passfeld", Order = 2)]
        public int passFeldSrl
        {
            get { return passFeld.schluessel; }
            set { passFeld = PassFelder.holeOption(value, this); }
        }

        public PassFelder passFeld
        {
            get { return _passFeld; }
            set { _passFeld = value; }
        }

        [DataMember(Name = "zeitraum", Order = 2)]
        public artZeitraum zeitraumArt
        {
            get { return _zeitraumArt; }
            set { _zeitraumArt = value; }
        }

        [DataMember(Name = "abstandoben", Order = 3)]
        public string abstandOben
        {
            get { return _abstandOben; }
            set { _abstandOben = value; }
        }

        [DataMember(Name = "anzeigezeitraum", Order = 4)]
        public bool anzeigeZeitraum
        {
            get { return _anzeigeZeitraum; }
            set { _anzeigeZeitraum = value; }
        }


        #endregion

        /// <summary>
        /// The whole file is loaded without a predicate and then filtered in memory. Only entries
        /// whose artDiabetesPass equals artPass are kept, sorted ascending by reihenfolge and
        /// copied into a new list; no match gives an empty list.
        /// </summary>
        public static ArtPassFelderListe ladeListe(int artPass)
        {
            DatenbehaelterXml<ArtPassFelderListe, ArtPassFelder> daten = new DatenbehaelterXml<ArtPassFelderListe, ArtPassFelder>()
            {
                xmlDatei = "DiabetesPass.ArtPassFelder",

            };

            ArtPassFelderListe ergebnis = new ArtPassFelderListe();
            ergebnis.AddRange(daten.ladeListe().
                Where(x => x.artDiabetesPass == artPass).
                OrderBy(x => x.reihenfolge).
                ToList());

            return ergebnis;
        }

        /// <summary>
        /// Looks up a single entry: the predicate matches speicherWert against wertSpeicherung with
        /// ordinal string equality.
        /// </summary>
        public static ArtPassFelder holeOption(string wertSpeicherung)
        { 
            DatenbehaelterXml<ArtPassFelderListe, ArtPassFelder> daten = new DatenbehaelterXml<ArtPassFelderListe, ArtPassFelder>()
            {
                xmlDatei = "DiabetesPass.ArtPassFelder",
                predictorElement = x => x.speicherWert == wertSpeicherung,
            };

            return daten.ladeDatensatz();
        }
    }

    [CollectionDataContract(Name = "optionenArtPassFelder", Namespace = "")]
    public class ArtPassFelderListe : List<ArtPassFelder>
    {
        // -------------------------------------------------------------------------------
        // *** Regeln zu Namenskonventionen für Klassen und Variablen siehe Dokumentation ***
        // Auswahl\Namenskonvention
        // -------------------------------------------------------------------------------
    }
}
