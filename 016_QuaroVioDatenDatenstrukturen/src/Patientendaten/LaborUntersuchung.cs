/*
 * Holds one laboratory examination of a patient: its serialized header fields plus a
 * LaborwertDictionary that stores the individual lab values and runs the derived calculations. The
 * static ladeDatensatz fills a record's context in a fixed order: master data, age, unit
 * definition, GFR formula, then the dictionary and its stored values. Only after that can the
 * accessors and the doctor's-letter builders be used. The course view pushes date, weight and
 * height in through Verlauf_EigenschaftFuerLaboruntersuchungGeaendert, which triggers a full
 * recalculation. speichereDatensatz writes the header first and then the lab values under the same
 * ID and signature.
 */
using QuaroVio.Allgemein;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Verlauf;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenLabor;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenVerlauf;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.EreignisArgumente;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// The contract name and the empty namespace fix the element names used when a record is
    /// (de)serialized. The DataMember names below map the properties to their stored columns.
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    public class LaborUntersuchung : BasisUntersuchungsdatenPatient
    {
        #region Felder,Eigenschaften für Datenbank
        /// <summary>
        /// This is an age threshold. arztbriefFIB4Score compares the computed age against it with a
        /// strict greater-than, so an age of exactly 16 still yields an empty field.
        /// </summary>
        private const int PUBERTAETOG = 16;

        private int _idLaboruntersuchung;
        
        [DataMember(Name = "lab_id")]
        [WoerterbucheintragAttribute("wbLaboruntersuchungID")]
        public int IdLaboruntersuchung
        {
            get { return _idLaboruntersuchung; }
            set
            {
                _idLaboruntersuchung = value;
                HinweisEigenschaftGeaendert(nameof(IdLaboruntersuchung));
            }
        }

        /// <summary>
        /// This is the persisted string form of fetteNuechtern. Reading converts the JaNein option
        /// to its storage value, and writing parses the stored string back into an option. Because
        /// only this property carries a DataMember, it alone is serialized, while the UI binds to
        /// the typed property below.
        /// </summary>
        [DataMember(Name = "nuchtern")]
        [WoerterbucheintragAttribute("wbFettwerteNuechtern")]
        public string fetteNuecht
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(fetteNuechtern); }
            set { fetteNuechtern = JaNein.holeOption(value); }
        }

        private JaNein _fetteNuechtern;
        [VomBenutzerAenderbar]
        [LaborwertAttribute]
        [WoerterbucheintragAttribute("wbFettwerteNuechtern")]
        public JaNein fetteNuechtern
        {
            get { return _fetteNuechtern; }
            set
            {
                _fetteNuechtern = value;
                HinweisEigenschaftGeaendert(nameof(fetteNuechtern));
            }
        }

        /// <summary>
        /// Setting either external HbA1c value recomputes the external-value label and its
        /// visibility. The label is shown as soon as one of the two values is above zero.
        /// </summary>
        private double _hbA1cExternMittelwert;

        [DataMember(Name = "exthbmw")]
        [VomBenutzerAenderbar]
        [WoerterbucheintragAttribute("wbHbA1cExtern", "wbMittelwert", artWoerterbuchErsetzung.rechtsLinks)]
        public double HbA1cExternMittelwert
        {
            get { return _hbA1cExternMittelwert; }
            set
            {
                _hbA1cExternMittelwert = value;
                HinweisEigenschaftGeaendert(nameof(HbA1cExternMittelwert));
                ermittleAnzeigeExternerHbA1c();
            }
        }

        private double _hbA1cExternStandardabweichung;

        [DataMember(Name = "exthbsd")]
        [VomBenutzerAenderbar]
        [WoerterbucheintragAttribute("wbHbA1cExtern", "wbStandardabweichung", artWoerterbuchErsetzung.rechtsLinks)]
        public double HbA1cExternStandardabweichung
        {
            get { return _hbA1cExternStandardabweichung; }
            set
            {
                _hbA1cExternStandardabweichung = value;
                HinweisEigenschaftGeaendert(nameof(HbA1cExternStandardabweichung));
                ermittleAnzeigeExternerHbA1c();
            }
        }

        /// <summary>
        /// This is only set by ermittleAnzeigeExternerHbA1c. It holds the localized "external
        /// value" text or an empty string.
        /// </summary>
        private string _hbA1cExternAnzeige;

        public string HbA1cExternAnzeige
        {
            get { return _hbA1cExternAnzeige; }
            set 
            {
                _hbA1cExternAnzeige = value;
                HinweisEigenschaftGeaendert(nameof(HbA1cExternAnzeige));
            }
        }

        /// <summary>
        /// The visibility starts collapsed and stays so until a positive external mean or standard
        /// deviation arrives.
        /// </summary>
        private Visibility _sichtbarkeitHbA1cExtern = Visibility.Collapsed;

        public Visibility SichtbarkeitHbA1cExtern
        {
            get { return _sichtbarkeitHbA1cExtern; }
            set 
            {
                _sichtbarkeitHbA1cExtern = value;
                HinweisEigenschaftGeaendert(nameof(SichtbarkeitHbA1cExtern));
            }
        }

        private bool _wertHbA1cUeberKontextmenue;

        public bool WertHbA1cUeberKontextmenue
        {
            get { return _wertHbA1cUeberKontextmenue; }
            set 
            {
                _wertHbA1cUeberKontextmenue = value;
                HinweisEigenschaftGeaendert(nameof(WertHbA1cUeberKontextmenue));
            } 
        }

        private string _auftragsNummer;

        [DataMember(Name = "auftr_nr")]
        [WoerterbucheintragAttribute("wbAuftragsnummerSingular")]

        public string AuftragsNummer
        {
            get { return _auftragsNummer; }
            // The setter also drives SichtbarkeitAuftragsnummer, so a null or empty order number
            // hides the order number display.
            set 
            { 
                _auftragsNummer = value;

                if (!string.IsNullOrEmpty(value))
                {        
                    SichtbarkeitAuftragsnummer = Visibility.Visible;
                }
                else
                {
                    SichtbarkeitAuftragsnummer = Visibility.Collapsed;
                }

                HinweisEigenschaftGeaendert(nameof(AuftragsNummer));
            }
        }

        /// <summary>
        /// This is a computed display text and is excluded from copying. A comma in the number
        /// selects the plural label. For example, "A1,A2" gives the plural label followed by ":
        /// A1,A2", while an empty number gives an empty string.
        /// </summary>
        [KopierenNichtErlaubt]
        public string TextAuftragsnummer
        {
            get 
            {
                if (!string.IsNullOrEmpty(AuftragsNummer))
                {
                    return QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten(AuftragsNummer.Contains(",")? "wbAuftragsnummerPlural":"wbAuftragsnummerSingular") + ": " + AuftragsNummer;
                }
                else 
                {
                    return string.Empty;
                }
            }
        }

        private Visibility _sichtbarkeitAuftragsnummer = Visibility.Collapsed;

        public Visibility SichtbarkeitAuftragsnummer
        {
            get { return _sichtbarkeitAuftragsnummer; }
            set 
            { 
                _sichtbarkeitAuftragsnummer = value;
                HinweisEigenschaftGeaendert(nameof(SichtbarkeitAuftragsnummer));
            }
        }

        /// <summary>
        /// The getter always asks the dictionary. The setter ignores its value and only raises a
        /// change notification, so bindings re-read the getter.
        /// </summary>
        public bool SindLaborwerteNephropathieBefuellt
        {
            get { return SindNephropathieWerteBefuellt(); }
            set { HinweisEigenschaftGeaendert(nameof(SindLaborwerteNephropathieBefuellt)); }
        }


        /// <summary>
        /// The dictionary is created only by ladeDatensatz, SetzeLaborwertDictionaryImport or
        /// InitialisiereArztbrief. Until one of these runs, it is null, and every forwarding
        /// accessor below would dereference null.
        /// </summary>
        private LaborwertDictionary _laborwerte;
        public LaborwertDictionary Laborwerte
        {
            get { return _laborwerte; }
            private set 
            { 
                _laborwerte = value;
                HinweisEigenschaftGeaendert(nameof(Laborwerte));
            }
        }

        private formelGFR _formelGFRBerechnung;

        /// <summary>
        /// Set by SetzeFormelGFRBerechnung from the configured option.
        /// </summary>
        public formelGFR FormelGFRBerechnung
        {
            get { return _formelGFRBerechnung; }
            private set { _formelGFRBerechnung = value; }
        }

        /// <summary>
        /// Weight, admission weight and height come either from the course event handler or from
        /// the '§' part of the GFR letter parameter. They are not serialized by this class.
        /// </summary>
        private double _gewicht;

        public double Gewicht
        {
            get { return _gewicht; }
            private set { _gewicht = value; }
        }

        private double _gewichtAufnahme;

        public double GewichtAufnahme
        {
            get { return _gewichtAufnahme; }
            private set { _gewichtAufnahme = value; }
        }

        private double _groesse;

        public double Groesse
        {
            get { return _groesse; }
            private set { _groesse = value; }
        }

        /// <summary>
        /// A new ID is fetched from the table and then copied into every lab value, so the values
        /// stay linked to this examination before they are saved.
        /// </summary>
        private void setzeNeueLaborID()
        {
            IdLaboruntersuchung = HoleNeueLaborID();
            Laborwerte.SetzeNeueLaborId(IdLaboruntersuchung);
        }

        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging => true;

        [KopierenNichtErlaubt]
        public override string xmlAlias => BEZEICHNUNGXMLALIAS; 

        public static string ProzedurDatenLaden = "datenzugriff";

        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle => _bezeichnungTabelle; 

        /// <summary>
        /// This is resolved from the language file once, when the type is initialized. The table
        /// name is used for deletion and for ID generation.
        /// </summary>
        public static string _bezeichnungTabelle = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("tblLaborUntersuchung");
        #endregion Felder,Eigenschaften für Datenbank

        #region Konstruktoren
        public LaborUntersuchung()
        {
        }
        #endregion Konstruktoren

        #region Methoden
        /// <summary>
        /// Used for imports. It replaces any existing dictionary with a fresh one that has change
        /// notifications turned off (false), and then fills it from the import list.
        /// </summary>
        public void SetzeLaborwertDictionaryImport(LaborwerteListe listeLaborwerteImport)
        {
            Laborwerte = new LaborwertDictionary(this, false);
            Laborwerte.SetzeLaborwerte(listeLaborwerteImport);
        }

        /// <summary>
        /// Reads the GFR formula option from the loaded settings. The key -1 means no option is
        /// selected, and in that case cKiDKedamR is used. Any other key is cast directly to
        /// formelGFR, so the option keys must match the enum values.
        /// </summary>
        private void SetzeFormelGFRBerechnung()
        {
            var formel = AuswahlOption.holeAuswahlOptionSchluessel(Diction.ladeDaten().formelGfr);
            if (formel == -1)
            {
                FormelGFRBerechnung = formelGFR.cKiDKedamR;
                return;
            }

            FormelGFRBerechnung = (formelGFR)formel;
        }

        /// <summary>
        /// These accessors forward to the lab value dictionary and need it to be initialized.
        /// </summary>
        public string HoleWertLaborwert(string nameLaborwert) => Laborwerte.HoleWertLaborwert(nameLaborwert);

        public string HoleWertLaborwertMitEinheit(artLaborwert artLaborwert) => Laborwerte.HoleWertLaborwertMitEinheit(artLaborwert);        

        public Laborwert HoleLaborwert(string nameLaborwert) => Laborwerte.HoleLaborwert(nameLaborwert);

        public bool SindNephropathieWerteBefuellt() => Laborwerte.SindNephropathieWerteBefuellt();

        public bool IstLaborwertBefuellt(artLaborwert artLaborwert) => Laborwerte.IstLaborwertBefuellt(artLaborwert);

        #region Ereignishandler
        /// <summary>
        /// Raised by the dictionary when a nephropathy-related value changes. The handler
        /// re-notifies the computed flag so the UI updates it.
        /// </summary>
        private void Laborwerte_LaborwertNephropathieGeaendert(object sender, EventArgs e)
        {
            HinweisEigenschaftGeaendert(nameof(SindLaborwerteNephropathieBefuellt));
        }
        #endregion Ereignishandler
        #endregion Methoden

        /// <summary>
        /// Undoes the dictionary's own handlers and the nephropathy subscription made in
        /// ladeDatensatz. Removing a handler that was never attached has no effect in C#, so this
        /// is also harmless for records loaded without notifications.
        /// </summary>
        public void EntferneEventhandler()
        {
            Laborwerte.EntferneEventHandler();
            Laborwerte.LaborwertNephropathieGeaendert -= Laborwerte_LaborwertNephropathieGeaendert;
        }

        #region Ereignishandler
        /// <summary>
        /// The context values are stored before FuehreBerechnungenNeuAus is called, so the
        /// recalculated values use the new date, weights and height.
        /// </summary>
        public void Verlauf_EigenschaftFuerLaboruntersuchungGeaendert(object sender, VerlaufEigenschaftLaboruntersuchungGeaendertEventArgs e)
        {
            untersuchungsdatum = e.Untersuchungsdatum;
            Gewicht = e.Gewicht;
            GewichtAufnahme = e.GewichtAufnahme;
            Groesse = e.Groesse;

            Laborwerte.FuehreBerechnungenNeuAus();
        }
        #endregion Ereignishandler

        #region Datenstruktur für Arztbrief
        /// <summary>
        /// Must run before any arztbrief method, because those methods use Laborwerte and the unit
        /// definition. The unit definition is set only when it is still null. The GFR formula is
        /// refreshed on every call.
        /// </summary>
        public void InitialisiereArztbrief(DateTime datum)
        {
            if (Laborwerte == null)
            {
                //wenn hier kein neues Objekt erstellt wird, dann gibt es Probleme beim Import der Labordaten(Laborwerte=null)
                Laborwerte = new LaborwertDictionary(this, true);
            }
            if (einheitendefinition == null)
            {
                setzeEinheitendefinition(datum);
            }
            SetzeFormelGFRBerechnung();
        }

        /// <summary>
        /// Every doctor's-letter field uses the same two steps. First the dictionary is loaded from
        /// the parameter string, and then the field for one lab value type is built from it.
        /// </summary>
        private FeldDefinition FuehreBerechnungArztbriefDurch(string parameter, artLaborwert laborwertArt)
        {
            Laborwerte.SetzeLaborwerte(parameter);
            return Laborwerte.ErstelleWertFuerArztbrief(laborwertArt);
        }
               
        /// <summary>
        /// The datum argument of this and the following single-value builders does not affect the
        /// result. Only the parameter string matters.
        /// </summary>
        public FeldDefinition arztbriefMCV(string parameter, DateTime datum)
        {
            return FuehreBerechnungArztbriefDurch(parameter, artLaborwert.mcv);
        }

        public FeldDefinition arztbriefMCH(string parameter, DateTime datum)
        {
            return FuehreBerechnungArztbriefDurch(parameter, artLaborwert.mch);
        }

        public FeldDefinition arztbriefMCHC(string parameter, DateTime datum)
        {
            return FuehreBerechnungArztbriefDurch(parameter, artLaborwert.mchc);
        }

        public FeldDefinition arztbriefRemnantCholesterin(string parameter, DateTime datum)
        {
            return FuehreBerechnungArztbriefDurch(parameter, artLaborwert.chol_rem);
        }

        public FeldDefinition arztbriefNonHDL(string parameter, DateTime datum)
        {
            return FuehreBerechnungArztbriefDurch(parameter, artLaborwert.chol_nonhdl);
        }

        public FeldDefinition arztbriefHOMAIndex(string parameter, DateTime datum)
        {
            return FuehreBerechnungArztbriefDurch(parameter, artLaborwert.homa);
        }

        public FeldDefinition hba1cAndereEinheitArztbrief(string parameter, DateTime datum)
        {
            return FuehreBerechnungArztbriefDurch(parameter, artLaborwert.hba1c_einheitalternativ);
        }

        /// <summary>
        /// The age is computed from the letter date and the birth date, and it is stored in the
        /// inherited alter field before any calculation uses it.
        /// </summary>
        public FeldDefinition arztbriefFIB4Score(string parameter, DateTime datum, Stamm s)
        {   
            alter = BasisEingabe.berechneAlter(datum, s.geburtsdatum);

            if (alter > PUBERTAETOG)
            {
                return FuehreBerechnungArztbriefDurch(parameter, artLaborwert.fib4score);
            }
            else //Kinder/Jugendliche haben keinen FIB-4
            {
                return new FeldDefinition();
            }
        }

        /// <summary>
        /// The parameter has two parts separated by '§'. The lab values come before it, and the
        /// pairs for height and weight come after it, for example "...§gros:172|gew:80.5". An empty
        /// parameter returns an empty field.
        /// </summary>
        public FeldDefinition arztbriefGFR(string parameter, DateTime datum, Stamm s)
        {
            if (string.IsNullOrEmpty(parameter))
            {
                return new FeldDefinition();
            }

            // Age and master data are set first, because the eGFR calculation depends on them.
            alter = BasisEingabe.berechneAlter(datum, s.geburtsdatum);
            strktStammdaten = s.erstelleStrukturStammdaten();
            var weitereParameter = parameter.Split(new char[] { '§' })[0];
            VerarbeiteWeitereParameterGFRBerechnung(parameter.Split(new char[] { '§' })[1]);

            return FuehreBerechnungArztbriefDurch(weitereParameter, artLaborwert.egfr);
        }

        /// <summary>
        /// Parses "name:value" pairs separated by '|'. The table maps each short name to a property
        /// name, for example "gew:80.5" maps to Gewicht and gives 80.5.
        /// </summary>
        private void VerarbeiteWeitereParameterGFRBerechnung(string weitereParameter)
        {
            List<(string,string)> zuordnung = new List<(string, string)>
            {
                ("gros","Groesse"),
                ("gew","Gewicht"),
                ("auf_gewich","GewichtAufnahme")
            };

            //Format der Zeichenkette: Parameter1:Wert1|Parameter2:Wert2,...
            foreach (var teilparameter in weitereParameter.Split(new char[] { '|' }).ToList())
            {
                var nameParameter = teilparameter.Split(new char[] { ':' })[0];
                var wert = teilparameter.Split(new char[] { ':' })[1];
                // A name that is not in the table yields null. No property then matches, and the
                // pair is skipped.
                string nameEigenschaft = zuordnung.Where(x => x.Item1 == nameParameter)
                    .Select(x => x.Item2)
                    .FirstOrDefault();
                // Values are parsed with en-GB number formatting, so the decimal separator is '.'.
                // Text that cannot be parsed gives null, and that pair is ignored.
                double? wertDouble = Umrechner.StringToDoubleNullableEnGB(wert);
                if (wertDouble != null)
                {
                    // The property is located by reflection using its name, and its value is set
                    // on this instance.
                    GetType().GetProperties().Where(x => x.Name == nameEigenschaft).FirstOrDefault()?.SetValue(this, wertDouble.Value);
                }
            }
        }
        #endregion

        #region HbA1c extern
        /// <summary>
        /// Called from both external HbA1c setters. It keeps the label text and the visibility in
        /// step with the current values.
        /// </summary>
        private void ermittleAnzeigeExternerHbA1c()
        {
            if (PruefeExternerHbA1cVorhanden())
            {
                HbA1cExternAnzeige = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbWertExtern");
                SichtbarkeitHbA1cExtern = Visibility.Visible;
            }
            else
            {
                HbA1cExternAnzeige = string.Empty;
                SichtbarkeitHbA1cExtern = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// A value of zero counts as absent, so a mean of 0 with a standard deviation of 0.4 still
        /// counts as present.
        /// </summary>
        public bool PruefeExternerHbA1cVorhanden()
        {
            return (HbA1cExternMittelwert > 0 || HbA1cExternStandardabweichung > 0);
        }

        /// <summary>
        /// Each assignment recomputes the display. After the second one, both values are 0, so the
        /// label ends up empty and collapsed.
        /// </summary>
        public void LeereExternenHbA1c()
        {
            HbA1cExternMittelwert = 0;
            HbA1cExternStandardabweichung = 0;
        }
        #endregion

        /// <summary>
        /// An empty or null value gives a field with an empty text. Otherwise the stored Yes/No key
        /// is turned into its long option text.
        /// </summary>
        public FeldDefinition fetteNuechternArztbrief(string wert)
        {
            var text = "";
            if (!string.IsNullOrEmpty(wert))
            {
                text = AuswahlOption.holeAuswahlOptionLang(JaNein.holeOption(wert));
            }
            return new FeldDefinition() { wert = text };
        }

        /// <summary>
        /// Joins the HbA1c value and its value in the alternative unit, each with its unit, into
        /// the form "X (≙ Y)".
        /// </summary>
        public string ErstelleTextHbA1cWert()
        {
            return ErstelleTextHbA1c(HoleWertLaborwertMitEinheit(artLaborwert.hba1c),
                HoleWertLaborwertMitEinheit(artLaborwert.hba1c_einheitalternativ));
        }

        /// <summary>
        /// The target is the upper limit of the unit definition followed by the short unit name.
        /// The alternative-unit entry of the dictionary is cast to its calculation class to convert
        /// that target.
        /// </summary>
        public string ErstelleTextHbA1cAngestrebterWert()
        {
            string wert = einheitendefinition.hba1cParameter.obergrenze.ToString() + " " + AuswahlOption.holeAuswahlOptionKurz(einheitendefinition.hba1c);
            var lws = (LaborwertBerechnungHbA1cEinheitAlternativ)Laborwerte[artLaborwert.hba1c_einheitalternativ];
            return ErstelleTextHbA1c(wert,lws.ErstelleTextHbA1cAngestrebterWertEinheitAlternativ());
        }

        /// <summary>
        /// Callers should check this before calling ErstelleTextHbA1cAngestrebterWert. An upper
        /// limit of 0 or less means no target is defined.
        /// </summary>
        public bool KannTextHbA1cAngestrebterWertErstelltWerden() => einheitendefinition.hba1cParameter.obergrenze > 0;

        private string ErstelleTextHbA1c(string wert, string wertUmgerechnet) => wert + " (≙ " + wertUmgerechnet + ")";

        protected override void setzeStandardwerte()
        {
        }

        /// <summary>
        /// Header data from the base class decides first. Only if it reports nothing entered are
        /// the lab values checked.
        /// </summary>
        public override bool pruefeObDatenEingetragen()
        {
            if (base.pruefeObDatenEingetragen())
            {
                return true;
            }

            return Laborwerte.SindLaborwerteVorhanden();
        }

        #region statische Methoden
        public static LaborUntersuchung ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            return ladeDatensatz(stamm, datum, signatur, true); 
        }

        /// <summary>
        /// With propertyChangedSetzen false, the dictionary is built without notifications and no
        /// nephropathy handler is attached.
        /// </summary>
        public static LaborUntersuchung ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur, bool propertyChangedSetzen)
        {
            var untersuchung = DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<LaborUntersuchungenListe, LaborUntersuchung>(stamm, datum, signatur);

            if (untersuchung != null)
            {
                // The order matters here. Age needs the master data, and the unit definition and
                // formula are set before the dictionary that receives this examination is created.
                untersuchung.strktStammdaten = stamm.erstelleStrukturStammdaten();
                untersuchung.alter = berechneAlter(datum, untersuchung.strktStammdaten);
                untersuchung.setzeEinheitendefinition(datum);
                untersuchung.SetzeFormelGFRBerechnung();
                untersuchung.Laborwerte = new LaborwertDictionary(untersuchung, propertyChangedSetzen);
                                
                // A record with ID 0 has never been saved with lab values, so its dictionary stays
                // empty.
                if (untersuchung.IdLaboruntersuchung > 0)
                {
                    untersuchung.Laborwerte.SetzeLaborwerte(Laborwert.ladeLaborwerte(untersuchung));
                }

                if (propertyChangedSetzen)
                {
                    untersuchung.Laborwerte.LaborwertNephropathieGeaendert += untersuchung.Laborwerte_LaborwertNephropathieGeaendert;
                }
            }

            return untersuchung;
        }

        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<LaborUntersuchungenListe, LaborUntersuchung>(patNum, datum);
        }

        /// <summary>
        /// A record with ID 0 gets a new ID before the header is written. That ID reaches the lab
        /// values through setzeNeueLaborID.
        /// </summary>
        public static void speichereDatensatz(LaborUntersuchung laboruntersuchung)
        {
            if (laboruntersuchung.IdLaboruntersuchung == 0)
            {
                laboruntersuchung.setzeNeueLaborID();
            }

            DatenbehaelterUntersuchungsdaten.speichereDatensatz<LaborUntersuchungenListe, LaborUntersuchung>(laboruntersuchung);
            // This runs after the header is saved. The record's signature is copied onto the lab
            // values, and then the values are stored.
            laboruntersuchung.Laborwerte.SetzeSignatur(laboruntersuchung.signatur);
            Laborwert.speichereLaborwerte(laboruntersuchung.Laborwerte, laboruntersuchung.datenInDatenbank);
        }

        /// <summary>
        /// Deletes the record by patient number and date through the base deletion routine, using
        /// this class's table and alias.
        /// </summary>
        public static void loescheDatensatz(int patNr, DateTime datum)
        {
            loescheDatensatz(BEZEICHNUNGXMLALIAS, _bezeichnungTabelle, patNr, datum, "loeschelaboruntersuchung", string.Empty);
        }
        
        /// <summary>
        /// The new ID is derived from the examination table through the "maxlab" lookup on column
        /// lab_id, which is the same column that IdLaboruntersuchung is serialized to.
        /// </summary>
        public static int HoleNeueLaborID()
        {
            return BasisEingabe.holeNeueID(_bezeichnungTabelle, "maxlab", "lab_id");
        }
        #endregion statische Methoden
    }

    /// <summary>
    /// This is the list type that the generic data container methods deserialize records into. Its
    /// contract name fixes the root element name.
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class LaborUntersuchungenListe : List<LaborUntersuchung>
    {
    }
}
