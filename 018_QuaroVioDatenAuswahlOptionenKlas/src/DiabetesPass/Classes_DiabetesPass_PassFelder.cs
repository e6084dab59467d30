/*
 * Holds one diabetes pass field definition read from DiabetesPass.PassFelder: two groups of field,
 * table, criterion and date field names, a unit label and definition, a default value and a lab
 * field string. Four more serialized members, zeitraum, reihpass, abstandoben and anzzeitr, are
 * not stored here. They are read from the ArtPassFelder the object is linked to. Only holeOption
 * sets that link, and ArtPassFelder calls it whenever its passfeld key is set, so these four
 * members can only be read on instances obtained through holeOption.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

// Anwendung je nach Artikel Auswahl_Namenskonventionen
using static QuaroVio.Allgemein.Auflistungen.AuflistungenDiabetespass;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.DiabetesPass
{
    /// <summary>
    /// Liste aus XML-Datei zu Auswahloption Pass-Felder/ ergänzt
    /// </summary>
    // -------------------------------------------------------------------------------------------------------------------
    // *** Regeln zu Namenskonventionen für Klassen und Variablen siehe Dokumentation ***
    // Auswahl\Namenskonvention
    // -------------------------------------------------------------------------------------------------------------------

    [DataContract(Name = "optionPassFelder", Namespace = "")]
    [System.Diagnostics.DebuggerDisplay("WoerterbuchEinheit {einheitBezeichnung} - WoerterbuchDefinition {einheitDefinition}")]
    public class PassFelder : Daten.AuswahlOptionen.BasisKlassen.AuswahlOption
    {
        /// <summary>
        /// The owning ArtPassFelder. It is assigned only in holeOption and read by the four
        /// delegating members below.
        /// </summary>
        private ArtPassFelder _zugehoerigesPassFeld;

        private string _feld1;

        private string _tabelle1;

        private string _kriterium1;

        private string _datumsFeld1;

        private string _feld2;

        private string _tabelle2;

        private string _kriterium2;

        private string _datumsFeld2;

        private string _einheitBezeichnung;

        private string _einheitDefinition;

        private string _defaultWert;

        private string _laborfelder;


        /// <summary>
        /// feld1 to datumsFeld1 and feld2 to datumsFeld2 form two parallel groups of four strings,
        /// serialized as Order 1 to 4 and 5 to 8.
        /// </summary>
        [DataMember(Name = "feld1", Order = 1)]
        public string feld1
        {
            get { return _feld1; }
            set { _feld1 = value; }
        }

        [DataMember(Name = "tabelle1", Order = 2)]
        public string tabelle1
        {
            get { return _tabelle1; }
            set { _tabelle1 = value; }
        }

        [DataMember(Name = "kriterium1", Order = 3)]
        public string kriterium1
        {
            get { return _kriterium1; }
            set { _kriterium1 = value; }
        }

        [DataMember(Name = "datfeld1", Order = 4)]
        public string datumsFeld1
        {
            get { return _datumsFeld1; }
            set { _datumsFeld1 = value; }
        }

        [DataMember(Name = "feld2", Order = 5)]
        public string feld2
        {
            get { return _feld2; }
            set { _feld2 = value; }
        }

        [DataMember(Name = "tabelle2", Order = 6)]
        public string tabelle2
        {
            get { return _tabelle2; }
            set { _tabelle2 = value; }
        }

        [DataMember(Name = "kriterium2", Order = 7)]
        public string kriterium2
        {
            get { return _kriterium2; }
            set { _kriterium2 = value; }
        }

        [DataMember(Name = "datfeld2", Order = 8)]
        public string datumsFeld2
        {
            get { return _datumsFeld2; }
            set { _datumsFeld2 = value; }
        }

        [DataMember(Name = "einheitbez", Order = 9)]
        public string einheitBezeichnung
        {
            get { return _einheitBezeichnung; }
            set { _einheitBezeichnung = value; }
        }

        [DataMember(Name = "einheit", Order = 10)]
        public string einheitDefinition
        {
            get { return _einheitDefinition; }
            set { _einheitDefinition = value; }
        }

        [DataMember(Name = "default", Order = 11)]
        public string defaultWert
        {
            get { return _defaultWert; }
            set { _defaultWert = value; }
        }

        /// <summary>
        /// The getter returns the linked entry's period kind, and the private setter discards its
        /// value. A zeitraum element read from this class's own XML therefore has no effect, and
        /// the linked ArtPassFelder's value always wins; the next three members work the same way.
        /// </summary>
        [DataMember(Name = "zeitraum", Order = 12)]
        public artZeitraum zeitraumArt
        {
            get { return this._zugehoerigesPassFeld.zeitraumArt; }
            private set { }
        }

        /// <summary>
        /// Returns the linked entry's reihenfolge, which is the same key ArtPassFelder.ladeListe
        /// sorts by.
        /// </summary>
        [DataMember(Name = "reihpass", Order = 13)]
        public int reihenfolgePass
        {
            get { return this._zugehoerigesPassFeld.reihenfolge; }
            private set { }
        }


        [DataMember(Name = "abstandoben", Order = 14)]
        public string abstandOben
        {
            get { return this._zugehoerigesPassFeld.abstandOben; }
            private set { }
        }

        [DataMember(Name = "anzzeitr", Order = 15)]
        public bool anzeigeZeitraum
        {
            get { return this._zugehoerigesPassFeld.anzeigeZeitraum; }
            private set { }
        }

        /// <summary>
        /// Kept as one string; its inner format is not parsed in this class.
        /// </summary>
        [DataMember(Name = "labfelder", Order = 16)]
        public string LaborFelder
        {
            get { return _laborfelder; }
            set { _laborfelder = value; }
        }


    
        /// <summary>
        /// Loads the record whose integer schluessel equals the argument, then links it to
        /// zugeordnet.
        /// </summary>
        public static new PassFelder holeOption(int schluessel, ArtPassFelder zugeordnet)
        {
            DatenbehaelterXml<PassFelderListe, PassFelder> daten = new DatenbehaelterXml<PassFelderListe, PassFelder>()
            {
                xmlDatei = "DiabetesPass.PassFelder",
                predictorElement = x => x.schluessel == schluessel,
            };

            PassFelder ergebnis = daten.ladeDatensatz();
            // This must happen before zeitraumArt, reihenfolgePass, abstandOben or anzeigeZeitraum
            // are read, because those getters go through this field.
            ergebnis._zugehoerigesPassFeld = zugeordnet;

            return ergebnis;
        }
    }

    [CollectionDataContract(Name = "optionenPassFelder", Namespace = "")]
    public class PassFelderListe : List<PassFelder>
    {
        // -------------------------------------------------------------------------------
        // *** Regeln zu Namenskonventionen für Klassen und Variablen siehe Dokumentation ***
        // Auswahl\Namenskonvention
        // -------------------------------------------------------------------------------
    }

}
