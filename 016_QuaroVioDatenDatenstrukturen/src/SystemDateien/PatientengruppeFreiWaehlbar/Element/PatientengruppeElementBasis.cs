/*
 * Abstract base for one configurable filter field of a free patient-group search. Its settings are
 * stored as DataContract XML and read back through ladeListe. ladeListe filters the stored
 * elements with a predicate and hands them to the element list. The list then calls
 * bearbeiteElementNachLaden per element, which attaches the owning page and lets the subclass
 * finish loading. At search time, erstelleSuchParameter joins the base query with the subclass
 * criterion, an optional date-range condition and expanded §DATE markers. The page's date range is
 * shared through seite.seitenListe. elementAktiviert and inhaltOkay notify
 * PatientengruppeElementGewaehlt subscribers, and a subscriber can veto activation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Markup;

using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Daten.AuswahlOptionen.Klassen.PatientengruppeFreiWaehlbar;
using QuaroVio.Allgemein.Funktionen.Ausgaben;
using QuaroVio.Daten.Funktionen.Kopierer;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element
{
    /// <summary>
    /// DataContractSerializer can only read the derived types listed as KnownType, so every
    /// concrete subclass that may appear in the stored XML has to be listed here.
    /// </summary>
    [DataContract(Namespace = "")]
    [KnownType(typeof(PatientengruppeElementAuswahl))]
    [KnownType(typeof(PatientengruppeElementAuswahlBereich))]
    [KnownType(typeof(PatientengruppeElementBereich))]
    [KnownType(typeof(PatientengruppeElementCheckBox))]
    [KnownType(typeof(PatientengruppeElementDatumInt))]
    [KnownType(typeof(PatientengruppeElementGruppierung))]
    [KnownType(typeof(PatientengruppeElementOrt))]
    [KnownType(typeof(PatientengruppeElementText))]
    [KnownType(typeof(PatientengruppeElementICDDiagnosen))]
    [KnownType(typeof(PatientengruppeElementWeiteresFeld))]
    [KnownType(typeof(PatientengruppeElementZeitraum))]
    public abstract class PatientengruppeElementBasis: AuswahlOption, IPatientengruppeElement
    {
        #region Properties

        /// <summary>
        /// Key of the owning page; ladeListe(PatientengruppeSeite) selects the stored elements
        /// whose value equals seite.schluessel.
        /// </summary>
        private int _idSeite;

        /// <summary>
        /// The DataMember names and orders define the XML element names and their sequence in the
        /// stored file, so changing them stops existing files from mapping onto these properties.
        /// </summary>
        [DataMember(Name = "idseite", Order = 1)]
        public int idSeite
        {
            get { return _idSeite; }
            set { _idSeite = value; }

        }

        private int _gruppeOptionen;

        [DataMember(Name = "gruppeoptionen", Order = 2)]
        public int gruppeOptionen
        {
            get { return _gruppeOptionen; }
            // The setter only loads an option while none is chosen, so the first assignment picks
            // ladeOption(value, 1) and later assignments leave an existing choice untouched.
            set
            {
                _gruppeOptionen = value;
                if (gewaehlteOption == null)
                {
                    gewaehlteOption = PatientengruppeAuswahlOption.ladeOption(value, 1);
                }
            }
        }

        /// <summary>
        /// Returned unchanged by the default erstelleSqlAbfrageSuche and placed before the
        /// criterion in the search text.
        /// </summary>
        private string _abfrage;

        [DataMember(Name = "abfrage", Order = 3)]
        public string abfrage
        {
            get { return _abfrage; }
            set { _abfrage = value; }
        }

        private string _abfrageFeld;

        [DataMember(Name = "abfragefeld", Order = 4)]
        public string abfrageFeld
        {
            get { return _abfrageFeld; }
            set { _abfrageFeld = value; }
        }

        private string _gruppeAuswahl;

        [DataMember(Name = "gruppeauswahl", Order = 5)]
        public string gruppeAuswahl
        {
            get { return _gruppeAuswahl; }
            set { _gruppeAuswahl = value; }
        }

        private string _abfrageBedingung;

        [DataMember(Name = "bedingungabfrage", Order = 6)]
        public string abfrageBedingung
        {
            get { return _abfrageBedingung; }
            set { _abfrageBedingung = value; }
        }

        private string _abfrageFeld2;

        [DataMember(Name = "abfragefeld2", Order = 7)]
        public string abfrageFeld2
        {
            get { return _abfrageFeld2; }
            set { _abfrageFeld2 = value; }
        }

        private string _abfrageBedingung2;

        [DataMember(Name = "bedingungabfrage2", Order = 8)]
        public string abfrageBedingung2
        {
            get { return _abfrageBedingung2; }
            set { _abfrageBedingung2 = value; }
        }

        private QuaroVio.Allgemein.Auflistungen.AuflistungenPatientengruppeFreiWaehlbar.elementKommando _kommando;

        [DataMember(Name = "kommando", Order = 9)]
        public QuaroVio.Allgemein.Auflistungen.AuflistungenPatientengruppeFreiWaehlbar.elementKommando kommando
        {
            get { return _kommando; }
            set { _kommando = value; }
        }


        private string _einheitWoerterbuch;

        [DataMember(Name = "einheitwoerterbuch", Order = 10)]
        [IstWoerterbucheintragAttribute("einheit", 3)]
        public string einheitWoerterbuch
        {
            get { return _einheitWoerterbuch; }
            set { _einheitWoerterbuch = value; }
        }

        private string _pruefungLeer;

        [DataMember(Name = "pruefungleer", Order = 11)]
        public string pruefungLeer
        {
            get { return _pruefungLeer; }
            set { _pruefungLeer = value; }

        }

        private string _einheitDefinition;

        [DataMember(Name = "einheitdefinition", Order = 12)]
        public string einheitDefinition
        {
            get { return _einheitDefinition; }
            set { _einheitDefinition = value; }
        }

        private string _quelleVektor;

        [DataMember(Name = "quellevektor", Order = 13)]
        public string quelleVektor
        {
            get { return _quelleVektor; }
            set { _quelleVektor = value; }
        }

        private string _sortierungListe;

        [DataMember(Name = "sortierung", Order = 14)]
        public string sortierungListe
        {
            get { return _sortierungListe; }
            set { _sortierungListe = value; }
        }

        private string _funktionPrae;

        [DataMember(Name = "funktionprae", Order = 15)]
        public string funktionPrae
        {
            get { return _funktionPrae; }
            set { _funktionPrae = value; }
        }

        private string _fuktionPost;

        [DataMember(Name = "funktionpost", Order = 16)]
        public string funktionPost
        {
            get { return _fuktionPost; }
            set { _fuktionPost = value; }
        }

        private string _woerterbuchPrae;

        [DataMember(Name = "woerterbuchprae", Order = 17)]
        [IstWoerterbucheintragAttribute("bezeichnungLang", 4, ": ")]
        public string woerterbuchPrae
        {
            get { return _woerterbuchPrae; }
            set { _woerterbuchPrae = value; }
        }

        private bool _feldNichtSweet;

        [DataMember(Name = "nichtsweet", Order = 18)]
        public bool feldNichtSweet
        {
            get { return _feldNichtSweet; }
            set { _feldNichtSweet = value; }
        }

        private bool _pruefungDatum;

        [DataMember(Name = "pruefungdatum", Order = 19)]
        public bool pruefungDatum
        {
            get { return _pruefungDatum; }
            set { _pruefungDatum = value; }

        }

        /// <summary>
        /// Prefix of the date column: with pruefungDatum set, the search text gets a range
        /// condition on datumAlias + ".auf_dat", e.g. "p" gives between(p.auf_dat, ...).
        /// </summary>
        private string _datumAlias;

        [DataMember(Name = "datumalias", Order = 20)]
        public string datumAlias
        {
            get { return _datumAlias; }
            set { _datumAlias = value; }

        }

        private bool _feldNumerisch;

        [DataMember(Name = "feldnumerisch", Order = 21)]
        public bool feldNumerisch
        {
            get { return _feldNumerisch; }
            set { _feldNumerisch = value; }
        }

        private bool _datumsFeld;

        [DataMember(Name = "felddatum", Order = 22)]
        public bool datumsFeld
        {
            get { return _datumsFeld; }
            set { _datumsFeld = value; }
        }

        private bool _zeichenkettenKonvertierung;

        [DataMember(Name = "zeichenkettenkonvertierung", Order = 23)]
        public bool zeichenkettenKonvertierung
        {
            get { return _zeichenkettenKonvertierung; }
            set { _zeichenkettenKonvertierung = value; }
        }

        /// <summary>
        /// When this is set, ladeElementeFuerSuche returns copies labelled with this entry (and
        /// woerterbuchFeld2) instead of the element itself.
        /// </summary>
        private string _woerterbuchFeld1;

        [DataMember(Name = "woerterbuchfeld1", Order = 24)]
        public string woerterbuchFeld1
        {
            get { return _woerterbuchFeld1; }
            set { _woerterbuchFeld1 = value; }
        }

        private string _woerterbuchFeld2;

        [DataMember(Name = "woerterbuchfeld2", Order = 25)]
        public string woerterbuchFeld2
        {
            get { return _woerterbuchFeld2; }
            set { _woerterbuchFeld2 = value; }
        }

        /// <summary>
        /// Element keys separated by '|', e.g. "12|15", loaded as extra active elements by
        /// ladeListeZusaetzlicheFelder.
        /// </summary>
        private string _zusaetzlicheFelder;

        [DataMember(Name = "felderzusaetzlich", Order = 26)]
        public string zusaetzlicheFelder
        {
            get { return _zusaetzlicheFelder; }
            set { _zusaetzlicheFelder = value; }
        }

        private string _woerterbuchZusaetzlich;

        [DataMember(Name = "woerterbuchzusaetzlich", Order = 27)]
        [IstWoerterbucheintragAttribute("beschriftungZusaetzlich", 5)]
        public string woerterbuchZusaetzlich
        {
            get { return _woerterbuchZusaetzlich; }
            set { _woerterbuchZusaetzlich = value; }
        }

        private string _filterListe;

        [DataMember(Name = "filterliste", Order = 28)]
        public string FilterListe
        {
            get { return _filterListe; }
            set { _filterListe = value; }
        }

        private string _pfadAnzeige;

        [DataMember(Name = "pfadanzeige", Order = 29)]
        public string Pfadanzeige
        {
            get { return _pfadAnzeige; }
            set { _pfadAnzeige = value; }
        }

        /// <summary>
        /// Key that ladeAuswahlListeErgebnis maps to the loader filling listeAuswahlOptionErgebnis.
        /// </summary>
        private string _auswahlListeErgebnis;

        [DataMember(Name = "auswahllisteergebnis", Order = 30)]
        public string AuswahlListeErgebnis
        {
            get { return _auswahlListeErgebnis; }
            set { _auswahlListeErgebnis = value; }
        }

        private string _methodeSpeicherwertListeSelektiert;

        [DataMember(Name = "methodespeicherwertselektiert", Order = 31)]
        public string MethodeSpeicherwertListeSelektiert
        {
            get { return _methodeSpeicherwertListeSelektiert; }
            set { _methodeSpeicherwertListeSelektiert = value; }
        }

        private string _laborwerte;

        [DataMember(Name = "laborwerte", Order = 32)]
        public string Laborwerte
        {
            get { return _laborwerte; }
            set { _laborwerte = value; }
        }


        /// <summary>
        /// From here on the properties carry no DataMember, so they are not stored. seite is null
        /// after loading until bearbeiteElementNachLaden sets it, and the date helpers and
        /// textFuerAnzeige dereference seite.seitenListe or seite.bezeichnungLang.
        /// </summary>
        private PatientengruppeSeite _seite;

        public PatientengruppeSeite seite
        {
            get { return _seite; }
            set { _seite = value; }
        }

        private PatientengruppeAuswahlOption _gewaehlteOption;
        public PatientengruppeAuswahlOption gewaehlteOption
        {
            get { return _gewaehlteOption; }
            set
            {
                _gewaehlteOption = value;
                HinweisEigenschaftGeaendert("gewaehlteOption");
            }
        }

        private bool _inhaltOkay;
        /// <summary>
        /// kopiere sets this value explicitly on the copy right after BasisDatenKopierer has run.
        /// </summary>
        [KopierenNichtErlaubtAttribute]
        public bool inhaltOkay
        {
            get { return _inhaltOkay; }
            // Every assignment fires PatientengruppeElementGewaehlt with true, whatever the new
            // value is, and the handler's return value is ignored here.
            set
            {
                _inhaltOkay = value;
                PatientengruppeElementGewaehlt?.Invoke(this, new EreignisArgumente.PatientengruppeElementGewaehltEventArgs(this, true));
            }
        }

        private bool _validierungNumerischFehlgeschlagen;
        public bool validierungNumerischFehlgeschlagen
        {
            get { return _validierungNumerischFehlgeschlagen; }
            set { _validierungNumerischFehlgeschlagen = value; }
        }

        private bool _standardFeld;
        public bool standardFeld
        {
            get { return _standardFeld; }
            set { _standardFeld = value; }
        }

        private string _einheit;
        public string einheit
        {
            get { return _einheit; }
            set { _einheit = value; }
        }

        private string _beschriftungZusaetzlich;
        public string beschriftungZusaetzlich
        {
            get { return _beschriftungZusaetzlich; }
            set { _beschriftungZusaetzlich = value; }
        }


        private PatientengruppeAuswahlOptionListe _listeOptionen;
        public PatientengruppeAuswahlOptionListe listeOptionen
        {
            get { return _listeOptionen; }
            set { _listeOptionen = value; }
        }

        private AuswahlListe _listeAuswahlOption;
        public AuswahlListe listeAuswahlOption
        {
            get { return _listeAuswahlOption; }
            set
            {
                _listeAuswahlOption = value;
                HinweisEigenschaftGeaendert("listeAuswahlOption");
            }
        }

        private AuswahlListe _listeAuswahlOptionErgebnis;
        public AuswahlListe listeAuswahlOptionErgebnis
        {
            get { return _listeAuswahlOptionErgebnis; }
            set
            {
                _listeAuswahlOptionErgebnis = value;
                HinweisEigenschaftGeaendert("listeAuswahlOptionErgebnis");
            }
        }

        private AuswahlOption _gewaehlteAuswahlOption;

        public AuswahlOption gewaehlteAuswahlOption
        {
            get { return _gewaehlteAuswahlOption; }
            set
            {
                _gewaehlteAuswahlOption = value;
                HinweisEigenschaftGeaendert("gewaehlteAuswahlOption");
            }
        }


        private string _kriteriumSucheText;

        public string kriteriumSucheText
        {
            get { return _kriteriumSucheText; }
            set
            {
                _kriteriumSucheText = value;
                HinweisEigenschaftGeaendert("kriteriumSucheText");
            }
        }

        private string _kriteriumSucheText2;

        public string kriteriumSucheText2
        {
            get { return _kriteriumSucheText2; }
            set
            {
                _kriteriumSucheText2 = value;
                HinweisEigenschaftGeaendert("kriteriumSucheText2");
            }
        }


        private bool _elementAktiviert;

        public bool elementAktiviert
        {
            get { return _elementAktiviert; }
            // The value is stored first and then offered to the subscribers. If the handler
            // returns false, the element stays inactive. Because this is a multicast delegate,
            // only the last handler's result counts. Any inactive outcome clears the search texts
            // through leereFelder. For example, setting true with a handler that returns false
            // leaves _elementAktiviert false with both texts emptied. Setting false always clears
            // them.
            set
            {
                _elementAktiviert = value;
                if (PatientengruppeElementGewaehlt != null)
                {
                    if (PatientengruppeElementGewaehlt(this, new EreignisArgumente.PatientengruppeElementGewaehltEventArgs(this, value)) == false)
                    {
                        _elementAktiviert = false;
                    }
                }
                if (_elementAktiviert == false)
                {
                    leereFelder();
                }
                HinweisEigenschaftGeaendert("elementAktiviert");
            }
        }


        /// <summary>
        /// Starts as an empty string, so reads before SetzeBezeichnungErgebnis never return null.
        /// </summary>
        private string _bezeichnungErgebnisliste = string.Empty;

        public string BezeichnungErgebnisliste
        {
            get { return _bezeichnungErgebnisliste; }
            set { _bezeichnungErgebnisliste = value; }
        }

        /// <summary>
        /// Computed on each read through textFuerAnzeige, so it needs seite to be set.
        /// </summary>
        [KopierenNichtErlaubtAttribute]
        public string textAuswahl
        {
            get { return textFuerAnzeige(); }
        }
        #endregion

        #region Ereignisse
        /// <summary>
        /// Raised on activation changes and on each inhaltOkay assignment; only the activation path
        /// uses the returned bool.
        /// </summary>
        public event PatientengruppeElementGewaehltEventHandler PatientengruppeElementGewaehlt;

        /// <summary>
        /// Returning false from a handler vetoes activation in the elementAktiviert setter.
        /// </summary>
        public delegate bool PatientengruppeElementGewaehltEventHandler(object sender, EreignisArgumente.PatientengruppeElementGewaehltEventArgs e);

        #endregion Ereignisse

        #region Vorbereitung

        protected PatientengruppeElementBasis()
            : base()
        {
        }
        #endregion Vorbereitung

        #region Methoden

        /// <summary>
        /// Subclasses override this to clear their own input as well. The base clears both search
        /// texts, and each assignment raises a change notification.
        /// </summary>
        protected virtual void leereFelder()
        {
            kriteriumSucheText = string.Empty;
            kriteriumSucheText2 = string.Empty;
        }

        /// <summary>
        /// Default query part is the stored abfrage; erstelleAbfrageFuerSuche appends the criterion
        /// after it.
        /// </summary>
        protected virtual string erstelleSqlAbfrageSuche()
        {
            return abfrage;
        }

        protected abstract string erstelleKriteriumSuche();

        protected abstract string erstelleTextFuerAnzeige();

        /// <summary>
        /// When true, textFuerAnzeige puts ": " between the label and the content text.
        /// </summary>
        protected virtual bool doppelPunktFuerBeschriftungNotwendig()
        {
            return true;
        }

        /// <summary>
        /// Only string input is taken. A null or non-string kriterium leaves the current search
        /// text unchanged.
        /// </summary>
        public virtual void setzeSuchkriterium(object kriterium)
        {
            string eingabeKriterium = kriterium as string;
            if (eingabeKriterium != null)
            {
                kriteriumSucheText = eingabeKriterium;
            }

        }

        protected abstract bool istInhaltOkay();


        /// <summary>
        /// Default returns funktionPrae as it is; erstellePraeFunktionen writes the result back
        /// into funktionPrae before replacing date tokens.
        /// </summary>
        protected virtual string bearbeitePraeFunktion()
        {
            return funktionPrae;
        }

        /// <summary>
        /// Replaces every occurrence of the literal tokens dVon and dBis with the page's start and
        /// end dates formatted by DatumFoxPro. Null or empty input gives an empty string.
        /// </summary>
        private string setzeDatumEinzeln(string kriterium)
        {
            if(string.IsNullOrEmpty(kriterium))
            {
                return string.Empty;
            }

            kriterium = kriterium.Replace("dVon", seite.seitenListe.datumVon.DatumFoxPro());
            kriterium = kriterium.Replace("dBis", seite.seitenListe.datumBis.DatumFoxPro());
            return kriterium;
        }
        /// <summary>
        /// Regex.Match finds only the first §DATE|…§ marker. Because .* is greedy, the match
        /// reaches the last § on that line. The captured field becomes a range condition prefixed
        /// with "and ", so "x §DATE|a.dat§" becomes "x and between(a.dat, von, bis)".
        /// Whitespace-only input returns an empty string.
        /// </summary>
        protected string setzeBegrenzungDatum(string kriterium)
        {
            if (string.IsNullOrWhiteSpace(kriterium))
            {
                return string.Empty;
            }
            string regPattern = @"§DATE\|(.*)§";
            Match element = Regex.Match(kriterium, regPattern);
            if (element.Success == true)
            {
                string ganz = element.Groups[0].ToString();
                string zentral = element.Groups[1].ToString();
                kriterium = kriterium.Replace(ganz, bedingungDatumsFeld(zentral));
            }

            return kriterium;
        }

        /// <summary>
        /// Produces "between(field, von, bis)" with both dates formatted by DatumFoxPro, prefixed
        /// with "and " when bedingungAndDazu is true.
        /// </summary>
        protected string bedingungDatumsFeld(string datumsFeld, DateTime datumVon, DateTime datumBis, bool bedingungAndDazu)
        {
            string bedingung = string.Empty;
            if (bedingungAndDazu == true)
            {
                bedingung = "and ";
            }
            return bedingung + "between(" + datumsFeld + ", " + datumVon.DatumFoxPro() + ", " + datumBis.DatumFoxPro() + ")";
        }
        /// <summary>
        /// Overload that takes the date range from the owning page's list; it needs seite to be
        /// set.
        /// </summary>
        protected string bedingungDatumsFeld(string datumsFeld, bool bedingungAndDazu = true)
        {
            return bedingungDatumsFeld(datumsFeld, seite.seitenListe.datumVon, seite.seitenListe.datumBis, bedingungAndDazu);
        }

        /// <summary>
        /// The search text is the query part, a space, and the subclass criterion. When
        /// pruefungDatum is true and the page list's flag sucheEingeschraenktZeitraumNichtDagewesen
        /// is false, a range condition on datumAlias.auf_dat follows. §DATE markers are expanded
        /// last. For example, abfrage "select a", criterion "where x=1" and alias "p" give "select
        /// a where x=1 and between(p.auf_dat, von, bis)". If the query part and the criterion are
        /// both null, the result is " ", which setzeBegrenzungDatum turns into "".
        /// </summary>
        private string erstelleAbfrageFuerSuche()
        {
            string kriterium = erstelleKriteriumSuche();
            string sql = erstelleSqlAbfrageSuche() + " " + kriterium;
            if (pruefungDatum == true && seite.seitenListe.sucheEingeschraenktZeitraumNichtDagewesen == false && seite.seitenListe.sucheEingeschraenktZeitraumNichtDagewesen == false)
            {
                sql = sql + " " + bedingungDatumsFeld(datumAlias + ".auf_dat");
            }
            return setzeBegrenzungDatum(sql);
        }

        /// <summary>
        /// Loads only the stored elements of the given page and passes that page on for post-load
        /// processing.
        /// </summary>
        public static PatientengruppeElementListe ladeListe(PatientengruppeSeite seite)
        {
            return ladeListe(x => x.idSeite == seite.schluessel, seite);
        }

        /// <summary>
        /// Loads elements by key, for example the extra fields. No page is passed, and every loaded
        /// element is switched active.
        /// </summary>
        public static PatientengruppeElementListe ladeListe(List<int> schluessel)
        {
            PatientengruppeElementListe elemente = ladeListe(x => x.schluessel.inListe(schluessel.ToArray()), null);
            elemente.setzeAlleElementeAufAktiv();
            return elemente;
        }

        /// <summary>
        /// Reads the XML data file "PatientengruppeFreiWaehlbar.PatientengruppeElement" through
        /// DatenbehaelterXml and keeps the elements accepted by the predicate. The list then
        /// processes them with the given page, which may be null.
        /// </summary>
        private static PatientengruppeElementListe ladeListe(Func<PatientengruppeElementBasis, bool> prediktorFuerElement, PatientengruppeSeite seite = null)
        {
            DatenbehaelterXml<PatientengruppeElementListe, PatientengruppeElementBasis> datenbehaelter = new DatenbehaelterXml<PatientengruppeElementListe, PatientengruppeElementBasis>
            {
                xmlDatei = "PatientengruppeFreiWaehlbar.PatientengruppeElement",
                predictorElement = prediktorFuerElement
            };
            PatientengruppeElementListe elemente = datenbehaelter.ladeDatensaetze();
            elemente.bearbeiteListeNachLaden(seite);
            return elemente;
        }

        /// <summary>
        /// funktionPrae keeps its dVon/dBis tokens; only the returned string holds the page dates.
        /// </summary>
        public string erstellePraeFunktionen()
        {
            funktionPrae = bearbeitePraeFunktion();
            return setzeDatumEinzeln(funktionPrae);
        }

        /// <summary>
        /// The newline is appended only to non-empty text, so concatenated results from several
        /// elements stay on separate lines without blank ones.
        /// </summary>
        public string erstelleSuchParameter()
        {
            string sql = erstelleAbfrageFuerSuche();
            if(string.IsNullOrEmpty(sql) == false)
            {
                return sql + Environment.NewLine;
            }

            return string.Empty;
        }
        /// <summary>
        /// Builds "label[: ]content [page name]". For example, label "Alter", content "18-65" and
        /// page "Basis" give "Alter: 18-65 [Basis]".
        /// </summary>
        private string textFuerAnzeige()
        {
            
            string text = bezeichnungLang;
            string inhalt = erstelleTextFuerAnzeige();
            bool doppelpunkt = doppelPunktFuerBeschriftungNotwendig();
            text = text + (doppelpunkt == true ? ": " : "") + inhalt + " [" + seite.bezeichnungLang + "]";
            return text;
        }

        /// <summary>
        /// The copy comes from BasisDatenKopierer. The event subscribers are attached before
        /// inhaltOkay and elementAktiviert are set, so both setters already notify the same
        /// handlers. A handler may therefore veto activation of the copy. A copy set inactive has
        /// its search texts cleared by leereFelder.
        /// </summary>
        private PatientengruppeElementBasis kopiere(string woerterbucheintrag, bool fuerSucheVerwenden)
        {
            PatientengruppeElementBasis element = BasisDatenKopierer.erstelleKopie<PatientengruppeElementBasis>(this);
            
            element.PatientengruppeElementGewaehlt += PatientengruppeElementGewaehlt;
            element.inhaltOkay = inhaltOkay;
            element.woerterbuchLang = woerterbucheintrag;
            element.seite = seite;
            element.elementAktiviert = fuerSucheVerwenden;

            return element;
        }

        /// <summary>
        /// Inactive elements count as valid and keep their previous inhaltOkay. For active ones,
        /// inhaltOkay is set to false before the subclass check runs, so it stays false if
        /// istInhaltOkay throws. Each assignment fires PatientengruppeElementGewaehlt.
        /// </summary>
        public bool inhaltAbfrageOkay()
        {
            bool inhaltIstOkay = false;
            if (elementAktiviert == false)
            {
                return true;
            }
            inhaltOkay = false;
            inhaltIstOkay = istInhaltOkay();
            inhaltOkay = inhaltIstOkay;

            return inhaltIstOkay;
        }


        /// <summary>
        /// Combines the element's own extra keys with those of the chosen option; a null option
        /// contributes nothing.
        /// </summary>
        private List<PatientengruppeElementBasis> ladeListeZusaetzlicheFelder()
        {
            List<PatientengruppeElementBasis> felderZusaetzlich = new List<PatientengruppeElementBasis>();
            felderZusaetzlich.AddRange(erstelleListeZusaetzlicheFelder(zusaetzlicheFelder));
            felderZusaetzlich.AddRange(erstelleListeZusaetzlicheFelder(gewaehlteOption?.zusaetzlicheFelder ?? string.Empty));
            return felderZusaetzlich;
        }

        /// <summary>
        /// Splits on '|' and converts each part with Convert.ToInt32, so "12|15" loads keys 12 and
        /// 15. An empty or non-numeric part, as in "3||5", throws FormatException. Null or empty
        /// input returns an empty list.
        /// </summary>
        private List<PatientengruppeElementBasis> erstelleListeZusaetzlicheFelder(string listeFelder)
        {
            List<PatientengruppeElementBasis> felder = new List<PatientengruppeElementBasis>();
            if (string.IsNullOrEmpty(listeFelder) == false)
            {
                var schluessel = listeFelder.Split('|').Select(x => Convert.ToInt32(x)).ToList();
                if(schluessel.Count > 0)
                {
                    felder = ladeListe(schluessel);
                }
            }
            return felder;
        }

        /// <summary>
        /// With woerterbuchFeld1 set, the list holds an active copy labelled with it, then an
        /// inactive copy labelled with woerterbuchFeld2 if that is set. Otherwise the list holds
        /// the element itself. The extra fields, loaded active, are appended in both cases.
        /// </summary>
        public PatientengruppeElementListe ladeElementeFuerSuche()
        {
            PatientengruppeElementListe elemente = new PatientengruppeElementListe();
            if (string.IsNullOrWhiteSpace(woerterbuchFeld1) == false)
            {
                elemente.Add(kopiere(woerterbuchFeld1, true));
                if(string.IsNullOrWhiteSpace(woerterbuchFeld2)==false)
                {
                    elemente.Add(kopiere(woerterbuchFeld2, false));
                }
            }
            else
            {
                elemente.Add(this);
            }
            elemente.AddRange(ladeListeZusaetzlicheFelder());
            return elemente;
        }

        /// <summary>
        /// The long name is used unless a dictionary field is set or the name is empty; then the
        /// woerterbuchLang text is loaded. A localized beschriftungZusaetzlich is appended after "
        /// - ", and {0} is filled with the country's short name. landEinrichtung is only read when
        /// {0} occurs.
        /// </summary>
        public void SetzeBezeichnungErgebnis(Daten.AuswahlOptionen.Klassen.Land landEinrichtung)
        {
            string bezeichnung = bezeichnungLang;
            if (string.IsNullOrEmpty(woerterbuchFeld1) == false || string.IsNullOrEmpty(woerterbuchFeld2) == false)
            {
                bezeichnung = SprachDateien.ladeZeichenKetten(woerterbuchLang);
            }
            if (string.IsNullOrEmpty(bezeichnung) == true)
            {
                bezeichnung = SprachDateien.ladeZeichenKetten(woerterbuchLang);
            }
            if (string.IsNullOrWhiteSpace(beschriftungZusaetzlich) == false)
            {
                bezeichnung = bezeichnung + " - " + SprachDateien.ladeZeichenKetten(beschriftungZusaetzlich);
            }
            if(bezeichnung.Contains("{0}") == true)
            {
                bezeichnung = ZeichenkettenErsetzung.ersetzeZeichenkette(bezeichnung, landEinrichtung.bezeichnungKurz);
            }
            BezeichnungErgebnisliste = bezeichnung;
        }

        /// <summary>
        /// seite is assigned first so that overrides of bearbeitungNachLaden and later calls can
        /// reach the page. The {0} placeholder in the long name is then filled with landKlinik.
        /// </summary>
        public void bearbeiteElementNachLaden(PatientengruppeSeite seite, string landKlinik)
        {
            this.seite = seite;
            bearbeitungNachLaden();
            ladeAuswahlListeErgebnis();
            if(bezeichnungLang.Contains("{0}"))
            {
                bezeichnungLang = ZeichenkettenErsetzung.ersetzeZeichenkette(bezeichnungLang, landKlinik);
            }
        }

        protected abstract void bearbeitungNachLaden();

        /// <summary>
        /// An empty key loads nothing. An unknown key only writes a debug line and leaves
        /// listeAuswahlOptionErgebnis as it was.
        /// </summary>
        private void ladeAuswahlListeErgebnis()
        {
            if (string.IsNullOrEmpty(AuswahlListeErgebnis) == false)
            {
                switch (AuswahlListeErgebnis)
                {
                    case "pfdLand":
                        {
                            listeAuswahlOptionErgebnis = QuaroVio.Daten.AuswahlOptionen.Klassen.Land.ladeLaender();
                            break;
                        }
                    case "pfdKonsum":
                        {
                            listeAuswahlOptionErgebnis = QuaroVio.Daten.AuswahlOptionen.Klassen.Verlaufsdaten.Konsum.LadeListeFreiWaehlbar();
                            break;
                        }
                    case "pfdAugenuntersuchung":
                        {
                            listeAuswahlOptionErgebnis = QuaroVio.Daten.AuswahlOptionen.Klassen.Augenbefund.DiagnoseAugenuntersuchung.LadeListeFreiWaehlbar();
                            break;
                        }
                    case "pfdVerwandteBeziehung":
                        {
                            listeAuswahlOptionErgebnis = QuaroVio.Daten.AuswahlOptionen.Klassen.Verwandte.VerwandteBeziehung.LadeListeFreiWaehlbar();
                            break;
                        }
                    case "pfdDiabTypen":
                        {
                            listeAuswahlOptionErgebnis = QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp.DiabTyp.LadeAlleDiabetestypen();
                            break;
                        }
                    case "pfdTerminArten":
                        {
                            listeAuswahlOptionErgebnis = QuaroVio.Daten.AuswahlOptionen.Klassen.TerminArt.LadeListeFreiWaehlbar();
                            break;
                        }
                    case "pfdJaNeinKontraindikation":
                        {
                            listeAuswahlOptionErgebnis = Daten.AuswahlOptionen.Klassen.JaNeinKontraindikation.LadeListeFreiWaehlbar();
                            break;
                        }
                    case "pfdJaNeinUnbekannt":
                        {
                            listeAuswahlOptionErgebnis = Daten.AuswahlOptionen.Klassen.JaNeinUnbekannt.LadeListeFreiWaehlbar();
                            break;
                        }
                    case "pfdNeuropathieHerzfrequenzvarianzanalyse":
                        {
                            listeAuswahlOptionErgebnis = Daten.AuswahlOptionen.Klassen.Neuropathie.Herzfrequenzvarianzanalyse.LadeListeFreiWaehlbar();
                            break;
                        }
                    case "pfdTherapieschema":
                        {
                            listeAuswahlOptionErgebnis = Daten.AuswahlOptionen.Klassen.PatientengruppeFreiWaehlbar.PatientengruppeAuswahlOption.ladeOptionenTherapieschema();
                            break;
                        }
                    default:
                        {
                            QuaroVio.Allgemein.Funktionen.Ausgaben.Testausgabe.schreibeZeileDebug("PatientengruppeElementBasis.ladeAuswahlListeErgebnis - unbekanntes Element: " + AuswahlListeErgebnis);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Returns one "- name" line per failing element, meant for concatenation into a message.
        /// inhaltOkay is the last stored value, which inhaltAbfrageOkay does not refresh for
        /// inactive elements.
        /// </summary>
        public string textElementNichtOkay()
        {
            string text = "";
            if (inhaltOkay == false)
            {
                text = "- " + bezeichnungLang + Environment.NewLine;
            }

            return text;
        }


        #endregion Methoden

    }
}
