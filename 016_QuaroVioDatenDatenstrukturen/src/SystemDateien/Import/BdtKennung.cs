/*
 * Holds the BDT import mapping records and the xDT umlaut settings, and moves both between memory
 * and storage. A BdtKennung row pairs a kennung with a parameter, a unit, a separator and a
 * BdtKennungArt option. BdtKennungenListe is the collection that datenLaden fills and
 * speichereDaten writes back, through a DBF data container bound to one table and one XML alias.
 * BdtUmlaute loads the Umlaute entries of kind xDT and copies each one onto the property whose
 * DataMember name matches; saving walks the same properties in reverse. Every property setter in
 * both classes passes its own property name to HinweisEigenschaftGeaendert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.BasisDatenzugriff.Datenzugriff;
using QuaroVio.Daten.BasisDatenzugriff;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Proxy;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Import;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenstrukturen;
using System.ComponentModel.DataAnnotations;
using QuaroVio.Allgemein.AttributKlassen;
using System.Reflection;



namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Import
{
    #region BdtKennung
    /// <summary>
    /// XMLALIAS names both this data contract and the xmlDatenVertrag set in the load and save
    /// methods below, so the serialized element name and the container setting are always the same
    /// string.
    /// </summary>
    [DataContract(Name = XMLALIAS, Namespace = "")]
    public class BdtKennung : BasisEingabe
    {

        #region Felder

        #region Datenxml
        private String _kennung;
        private String _parameter;
        private String _einheit;
        private BdtKennungArt _dpvBezeichnung;
        private String _trennzeichen;

        private const String XMLALIAS = "vfpbdtkenn";      
        private const String TABELLE = "system/import_bdtverl";

        /// <summary>
        /// The setter stores the value before it calls HinweisEigenschaftGeaendert with the
        /// property name, so anything that reads the property during that call already gets the new
        /// value.
        /// </summary>
        [DataMember(Name = "kennung")]
        [Required()]
        [Woerterbucheintrag("wbBDTKennung")]
        public String kennung
        {
            get { return _kennung; }
            set { _kennung = value; HinweisEigenschaftGeaendert("kennung"); }
        }
        [DataMember(Name = "parameter")]
        [Woerterbucheintrag("wbBDTParameter")]
        [Required()]
        [ZeichenkettenKonvertierung()]
        public String parameter
        {
            get { return _parameter; }
            set { _parameter = value; HinweisEigenschaftGeaendert("parameter"); }
        }
        [DataMember(Name = "einheit")]
        [Woerterbucheintrag("wbEinheit")]
        [Required()]
        [ZeichenkettenKonvertierung()]
        public String einheit
        {
            get { return _einheit; }
            set { _einheit = value; HinweisEigenschaftGeaendert("einheit"); }
        }
        /// <summary>
        /// Derived, never stored: the getter computes the value from dpvBezeichnung through
        /// BdtKennungArt.holeSpeicherwertFeld. The empty setter discards whatever a deserializer
        /// supplies, so dpvident is written out but has no effect when it is read back.
        /// </summary>
        [DataMember(Name = "dpvident")]
        public String dpvIdent
        {
            get { return BdtKennungArt.holeSpeicherwertFeld(dpvBezeichnung); }
            set { }
        }

        /// <summary>
        /// dpvBezeichnung has no DataMember of its own, so this string property is how the option
        /// is persisted. Writing dpvbez converts the string to a BdtKennungArt with holeOption and
        /// goes through the dpvBezeichnung setter, so the change is reported under the name
        /// dpvBezeichnung.
        /// </summary>
        [DataMember(Name = "dpvbez")]
        public String dpvBezeichnungSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(dpvBezeichnung); } set { dpvBezeichnung = BdtKennungArt.holeOption(value); } }

        [Woerterbucheintrag("wbDPVParameter")]
        [Required()]
        public BdtKennungArt dpvBezeichnung { get { return _dpvBezeichnung; } set { _dpvBezeichnung = value; HinweisEigenschaftGeaendert("dpvBezeichnung"); } }
        [DataMember(Name = "trenner")]
        public String trennzeichen { get { return _trennzeichen; } set { _trennzeichen = value; HinweisEigenschaftGeaendert("trennzeichen"); } }

        #endregion

        #endregion

        #region Funktionen
        #region Validierung
        /// <summary>
        /// Runs only the mandatory-field check: ausgabeMeldung is handed to
        /// validierungPflichtfelder unchanged, and that call's result is returned.
        /// </summary>
        public Boolean validierung(Boolean ausgabeMeldung)
        {
            if (!this.validierungPflichtfelder(ausgabeMeldung)) return false;
            return true;
        }

        #endregion
        #region Datenzugriff

        /// <summary>
        /// Builds a DBF container for TABELLE with the contract XMLALIAS and the VFP function name
        /// datenzugriff, then returns whatever ladeListe yields. The empty list created first is
        /// replaced by that result.
        /// </summary>
        public static BdtKennungenListe datenLaden()
        {
            BdtKennungenListe listeKennungen = new BdtKennungenListe();
            DatenbehaelterDBF<BdtKennungenListe, BdtKennung> datenbehaelterDbf = new DatenbehaelterDBF<BdtKennungenListe, BdtKennung>();
            datenbehaelterDbf.vfpFunktion = "datenzugriff";
            datenbehaelterDbf.xmlDatenVertrag = XMLALIAS;
            datenbehaelterDbf.tabelle = TABELLE;
            listeKennungen = datenbehaelterDbf.ladeListe();
            return listeKennungen;
        }

        /// <summary>
        /// Saving uses the same table and alias as datenLaden but the function name
        /// speicherebdtkennungen, and hands the whole list to speichereDatensatz in a single call.
        /// </summary>
        public static void speichereDaten(BdtKennungenListe listeKennungen)
        {
            DatenbehaelterDBF<BdtKennungenListe, BdtKennung> datenbehaelterDbf = new DatenbehaelterDBF<BdtKennungenListe, BdtKennung>();
            datenbehaelterDbf.vfpFunktion = "speicherebdtkennungen";
            datenbehaelterDbf.xmlDatenVertrag = XMLALIAS;
            datenbehaelterDbf.tabelle = TABELLE;

            datenbehaelterDbf.speichereDatensatz(listeKennungen);
        }

 

        #endregion



        #endregion
    }
    #endregion

    #region BdtKennungenListe
    /// <summary>
    /// The list serializes under the root name VFPData with an empty namespace, and its items use
    /// the vfpbdtkenn contract of BdtKennung.
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class BdtKennungenListe : List<BdtKennung>
    {
        #region Konstruktoren
        public BdtKennungenListe() : base() { }
        #endregion
    }
    #endregion

    #region BdtUmlaute

    /// <summary>
    /// Holds one Umlaute entry per character slot. The DataMember names on the properties are the
    /// keys that ladeBdtUmlaute uses to look the entries up.
    /// </summary>
    public class BdtUmlaute : QuaroVio.Daten.Allgemein.BasisKlassen.BasisDaten
    {
        #region Eigenschaften
        private Umlaute _umlautA;
        private Umlaute _umlautAGross;
        private Umlaute _umlautO;
        private Umlaute _umlautOGross;
        private Umlaute _umlautU;
        private Umlaute _umlautUGross;
        private Umlaute _umlautSzlig;
        private Umlaute _umlautMikro;

        [DataMember(Name = "uml_ae")]
        public Umlaute umlautA
        {
            get
            {
                return _umlautA;

            }
            set
            {
                this._umlautA = value;
                this.HinweisEigenschaftGeaendert("umlautA");
            }

        }
        [DataMember(Name = "uml_aeg")]
        public Umlaute umlautAGross
        {
            get
            {
                return _umlautAGross;

            }
            set
            {
                this._umlautAGross = value;
                this.HinweisEigenschaftGeaendert("umlautAGross");
            }

        }
        [DataMember(Name = "uml_oe")]
        public Umlaute umlautO
        {
            get
            {
                return _umlautO;

            }
            set
            {
                this._umlautO = value;
                this.HinweisEigenschaftGeaendert("umlautO");
            }

        }
        [DataMember(Name = "uml_oeg")]
        public Umlaute umlautOGross
        {
            get
            {
                return _umlautOGross;

            }
            set
            {
                this._umlautOGross = value;
                this.HinweisEigenschaftGeaendert("umlautOGross");
            }

        }
        [DataMember(Name = "uml_ue")]
        public Umlaute umlautU
        {
            get
            {
                return _umlautU;

            }
            set
            {
                this._umlautU = value;
                this.HinweisEigenschaftGeaendert("umlautU");
            }

        }
        [DataMember(Name = "uml_ueg")]
        public Umlaute umlautUGross
        {
            get
            {
                return _umlautUGross;

            }
            set
            {
                this._umlautUGross = value;
                this.HinweisEigenschaftGeaendert("umlautUGross");
            }

        }
        [DataMember(Name = "uml_sz")]
        public Umlaute umlautSzlig
        {
            get
            {
                return _umlautSzlig;

            }
            set
            {
                this._umlautSzlig = value;
                this.HinweisEigenschaftGeaendert("umlautSzlig");
            }

        }
        [DataMember(Name = "uml_my")]
        public Umlaute umlautMikro
        {
            get
            {
                return _umlautMikro;

            }
            set
            {
                this._umlautMikro = value;
                this.HinweisEigenschaftGeaendert("umlautMikro");
            }

        }
        #endregion

        #region Priva

        /// <summary>
        /// This kind filter is shared by loading and saving, so only umlaut entries of this kind
        /// are read, and the save is issued for this kind.
        /// </summary>
        private const String ARTUMLAUTXDT = "xDT";
        #endregion

        #region Konstruktor

        /// <summary>
        /// The constructor is private, so instances come only from ladeBdtUmlaute.
        /// </summary>
        private BdtUmlaute()
        {

        }

        #endregion
        #region Funkionen

        /// <summary>
        /// Picks the public properties, inherited ones included, that carry DataMember. Load and
        /// save both iterate this set, so a new umlaut slot only needs a property with its own
        /// DataMember name.
        /// </summary>
        private IEnumerable<PropertyInfo> ladeListeEigenschaften()
        {
            return this.GetType().GetProperties().Where(eig => eig.IsDefined(typeof(DataMemberAttribute)));
        }

        private Boolean pruefeObVerschluesselt(PropertyInfo eigenschaft)
        {
            IstVerschluesseltAttribute istVerschluesseltAttribut = eigenschaft.GetCustomAttribute<IstVerschluesseltAttribute>();
            if (istVerschluesseltAttribut != null) return true;
            return false;
        }

        /// <summary>
        /// If ladeUmlaute returns null, the object comes back with every slot null. Otherwise the
        /// list is narrowed to kind xDT, and each DataMember property receives HoleWert of its
        /// DataMember name; for example, umlautA is filled with the entry found under uml_ae.
        /// </summary>
        public static BdtUmlaute ladeBdtUmlaute()
        {
            BdtUmlaute bdtUmlaute = new BdtUmlaute();
            UmlauteListe umlauteListe = Umlaute.ladeUmlaute();
            if (umlauteListe != null)
            {
                // The filter is applied before the lookups, so an entry of another kind under the
                // same name is not picked.
                umlauteListe = umlauteListe.FiltereArt(ARTUMLAUTXDT);
                IEnumerable<PropertyInfo> ListeEigenschaftenBdtUmlaute = bdtUmlaute.ladeListeEigenschaften();
                foreach (PropertyInfo eigenschaft in ListeEigenschaftenBdtUmlaute)
                {
                    DataMemberAttribute dataMemberAttribut = eigenschaft.GetCustomAttribute<DataMemberAttribute>();
                    if (dataMemberAttribut != null)
                    {
                        Umlaute umlaut = umlauteListe.HoleWert(dataMemberAttribut.Name);
                        eigenschaft.SetValue(bdtUmlaute, umlaut);
                    }
                }
            }
            return bdtUmlaute;
        }

        /// <summary>
        /// Collects the non-null slots in the order reflection returns the properties, which is not
        /// guaranteed to be declaration order, and passes them with kind xDT to speichereUmlaute.
        /// Null slots are left out of the list rather than sent as empty entries.
        /// </summary>
        public static void speichereDaten(BdtUmlaute bdtUmlaute)
        {
            UmlauteListe umlauteListe = new UmlauteListe();
            IEnumerable<PropertyInfo> ListeEigenschaftenBdtUmlaute = bdtUmlaute.ladeListeEigenschaften();
            foreach (PropertyInfo eigenschaft in ListeEigenschaftenBdtUmlaute)
            {
                if (eigenschaft.GetCustomAttribute<DataMemberAttribute>() != null)
                {
                    Umlaute umlaut = eigenschaft.GetValue(bdtUmlaute) as Umlaute;
                    if (umlaut != null)
                    {
                        umlauteListe.Add(umlaut);
                    }
                }
            }
            Umlaute.speichereUmlaute(umlauteListe, ARTUMLAUTXDT);

        }


        #endregion
    }
    #endregion
}
