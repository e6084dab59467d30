/*
 * Holds a free-form insulin therapy schema for one patient and examination date. The class plays
 * two roles: a container whose two lists hold the current (bisher) and recommended (empfohlen)
 * entries, and each single entry with its time, per-unit and absolute mealtime doses, correction
 * factor and delayed-insulin data. Entering per-unit insulin and average nutrition derives the
 * absolute mealtime dose, while entering an absolute dose by hand clears the per-unit value.
 * ladeTherapie reads every stored entry for a patient and date, splits them by their bis_empf
 * marker and sorts them by time; speichereDatensatz stamps the entries with the container's data,
 * deletes the record under its original date and writes both lists. Reflection over
 * attribute-marked properties drives the input and completeness checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.EntscheidungsKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Daten.Allgemein.Strukturen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// DataMember names below are the short stored column names, so renaming one changes which
    /// stored value is read and written; the empty contract namespace is part of that stored
    /// format.
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [Woerterbucheintrag("wbSchemaFrei")]
    [DatenVonPatient]
    [KlassenListeAttribute(typeof(FreiesSchemaListe))]
    public class FreiesSchema : BasisInsulinTherapie
    {
        #region Konstante
        /// <summary>
        /// Name of the date column that loads and deletes filter on; it matches the DataMember name
        /// of datumFreiesSchema.
        /// </summary>
        private const string             BEZEICHNUNGDATUM   = "datum";
        public const  string             DATEIBEHANDLUNGSPLAN = "BehandlungsplanFreiesSchema.xaml";
        public const  string             DATEIARZTBRIEF       = "ArztbriefInsulintherapieFreiesSchema.xaml";
        /// <summary>
        /// Localized table name, loaded from the language files when the static fields are
        /// initialised; bezeichnungTabelle returns it and loescheDatensatz passes it as the table
        /// to delete from.
        /// </summary>
        public static string             _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblInsulinFrei");
        /// <summary>
        /// Marker written into bisherEmpfohlenFrei for current-therapy entries (EMPFOHLENKURZ for
        /// recommended ones); ladeTherapie sorts rows into the two lists by it and
        /// bereiteSpeicherungVor writes it, so both paths must use the same values.
        /// </summary>
        public const  string             BISHERKURZ = "b";
        public const  string             EMPFOHLENKURZ = "e";
        public static string             ProzedurDatenLaden = "datenzugriff";
        #endregion Konstante

        #region Definition der Felder
        /// <summary>
        /// Guard read by the mahlzeitendosis setter: while false, a positive dose does not clear
        /// mahlzeiteninsulinEinheiten. berechneMahlzeitendosis switches it off around its own
        /// assignment.
        /// </summary>
        private bool                     _mahlzeitendosisAktiv = true;
        private string                   _insulinpraeparat = "";

        /// <summary>
        /// Both lists start empty so that ladeTherapie can Add to them and the save and calculation
        /// loops work on a fresh container.
        /// </summary>
        private FreiesSchemaListe        _lstFreiesSchemaBisher = new FreiesSchemaListe();
        private FreiesSchemaListe        _lstFreiesSchemaEmpfohlen = new FreiesSchemaListe();
        private DateTime                 _datumFreiesSchema;

        private string                   _uhrzeit;
        private string                   _bisherEmpfohlenFrei;
        /// <summary>
        /// Time as it was loaded; ladeTherapie fills it before any edit can change uhrzeit. It has
        /// no DataMember and is not stored.
        /// </summary>
        private string                   _uhrzeitOriginal;


        /// <summary>
        /// Set to false once a dose has been derived from per-unit values; only the initial value
        /// or the public setter make it true again.
        /// </summary>
        private bool                     _istEingabeMahlzeiteninsulinErlaubt = true;
        private double                   _mahlzeiteninsulinEinheiten;
        private double                   _durchschnittlicheErnaehrung;
        private double                   _mahlzeitendosis;
        private double                   _korrekturfaktor;
        private InsulinTypKlar           _mahlzeiteninsulinart;
        private double                   _verzoegerungsinsulindosis;
        private InsulinTypVerzoegert     _verzoegerungsinsulinart;
        private int                      _gesamtkalorien;
        private double                   _gesamteinheiten;
        private double                   _durchschnittlichAbweichendeInsulindosis;
        private bool                     _smartPen;
        /// <summary>
        /// Switches automatic dose derivation and the dose check in pruefeMahlzeitenDosis on or
        /// off; set by the constructors and forced to true after loading.
        /// </summary>
        private bool                     _berechnungAktiv;
        private bool                     _eingabeAktiv = true;
        #endregion Definition der Felder

        #region Definition der Eigenschaften
        /// <summary>
        /// Stored as the datum column used for loading and deleting; bereiteSpeicherungVor
        /// overwrites it with the examination date before saving.
        /// </summary>
        [DataMember(Name = "datum")]
        [Woerterbucheintrag("wbUntersuchungsdatum")]
        public DateTime datumFreiesSchema
        {
            get { return _datumFreiesSchema; }
            set { _datumFreiesSchema = value;
                  HinweisEigenschaftGeaendert("datumFreiesSchema");
            }
        }
        [DataMember(Name = "zeit")]
        [Woerterbucheintrag("wbUhrzeit")]
        public string uhrzeit
        {
            get { return _uhrzeit; }
            set { _uhrzeit = value;
                  HinweisEigenschaftGeaendert("uhrzeit"); 
                
                  // Changing the time at once rebuilds untersuchungsdatum from its current day and
                  // the new time, so the value must be parseable by DateTime.Parse; a null or
                  // malformed string throws here.
                  setzeUntersuchungsdatumFreiesSchema(untersuchungsdatum);
            }
        }
        /// <summary>
        /// Holds BISHERKURZ or EMPFOHLENKURZ, which decides the list an entry lands in when loaded.
        /// </summary>
        [DataMember(Name = "bis_empf")]
        [Woerterbucheintrag("wbBisherEmpfohlen")] 
        public string bisherEmpfohlenFrei
        {
            get { return _bisherEmpfohlenFrei; }
            set { _bisherEmpfohlenFrei = value;  HinweisEigenschaftGeaendert("bisherEmpfohlenFrei"); }
        }
        public string uhrzeitOriginal
        {
            get { return _uhrzeitOriginal; }
            set { _uhrzeitOriginal = value;  HinweisEigenschaftGeaendert("uhrzeitOriginal"); }
        }
        /// <summary>
        /// Per-unit mealtime insulin. Each change retries the dose derivation, which only takes
        /// effect when this value and durchschnittlicheErnaehrung are both above zero.
        /// </summary>
        [DataMember(Name = "ebe")]
        [InsulintherapieInsulinEinheitenAttribute]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbMahlzeiteninsulin", "wbEinheitenPro", AuflistungenAllgemein.artWoerterbuchErsetzung.bisherempfohlenEinheit)]
        public double mahlzeiteninsulinEinheiten
        {
            get { return _mahlzeiteninsulinEinheiten; }
            set { _mahlzeiteninsulinEinheiten = value;  HinweisEigenschaftGeaendert("mahlzeiteninsulinEinheiten");
                 berechneMahlzeitendosis();
            }
        }
        /// <summary>
        /// Carries the nutrition-distribution attribute that
        /// pruefeVollstaendigkeitEinheitTypErnaehrungFreiesSchema searches for; each change also
        /// retries the dose derivation.
        /// </summary>
        [DataMember(Name = "dbe")]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbMahlzeiteninsulin", "wbDurchschnitt", AuflistungenAllgemein.artWoerterbuchErsetzung.bisherempfohlenEinheit)]
        public double durchschnittlicheErnaehrung  
        {
            get { return _durchschnittlicheErnaehrung; }
            set { _durchschnittlicheErnaehrung = value;  HinweisEigenschaftGeaendert("durchschnittlicheErnaehrung");
                  berechneMahlzeitendosis();
            }
        }
        [DataMember(Name = "edos")]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieInsulinEinheitenAbsolutAttribute]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(eintrag: "wbMahlzeitendosisAbsolut")]
        public double mahlzeitendosis
        {
            get
            {
                return _mahlzeitendosis;
            }
            set
            {
                // Values rejected by pruefeMahlzeitenDosis are dropped without notice: the field
                // keeps its old value and no change notification is raised.
                if (pruefeMahlzeitenDosis(value))
                {
                    _mahlzeitendosis = value;
                    HinweisEigenschaftGeaendert("mahlzeitendosis");
                    // A positive absolute dose entered directly takes over from the per-unit
                    // entry, so mahlzeiteninsulinEinheiten is zeroed; that setter re-runs
                    // berechneMahlzeitendosis, which stops because the units are no longer above
                    // zero. While the guard flag is off, a dose that was itself just derived
                    // leaves the units alone.
                    if (berechnungAktiv && value > 0d && _mahlzeitendosisAktiv)
                    {
                        mahlzeiteninsulinEinheiten = 0.0;
                    }
                }
            }
        }
        [DataMember(Name = "kfa")]
        [InsulintherapieKorrekturfaktorAttribute]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(eintrag: "wbKorrekturfaktor")]
        public double korrekturfaktor         
        {
            get { return _korrekturfaktor; }
            set { _korrekturfaktor = value;  HinweisEigenschaftGeaendert("korrekturfaktor"); }
        }
        /// <summary>
        /// String form used for serialization; the object property below has no DataMember, so only
        /// this storage code goes into the stored record.
        /// </summary>
        [DataMember(Name = "typa")]
        [Woerterbucheintrag("wbInsulinSchnellAllgemeinArt")]
        public string mahlzeiteninsulinartSrl 
        { 
            get { return InsulinTypKlar.holeSpeicherWert(mahlzeiteninsulinart);   }
            set { _mahlzeiteninsulinart = InsulinTypKlar.ladeInsulinTyp(value);    }
        }
        [InsulintherapieStandardAttribute]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [Woerterbucheintrag("wbInsulinSchnellAllgemeinArt")]
        [VomBenutzerAenderbar]
        [WertLeerAttribute("---")]
        public InsulinTypKlar mahlzeiteninsulinart
        {
            get
            {
                // A missing selection is replaced by the empty insulin type, so the Srl getter and
                // the reflection checks get that object instead of null.
                if (_mahlzeiteninsulinart == null)
                {
                    _mahlzeiteninsulinart = InsulinTypKlar.ladeInsulinTypLeer();
                }
                return _mahlzeiteninsulinart;
            }
            set { _mahlzeiteninsulinart = value;  HinweisEigenschaftGeaendert("mahlzeiteninsulinart"); }
        }
        [DataMember(Name = "verz")]
        [InsulintherapieInsulinEinheitenAttribute]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(eintrag: "wbEinheitenVerzoegerungsinsulin")]
        public double verzoegerungsinsulindosis   
        {
            get { return _verzoegerungsinsulindosis; }
            set { _verzoegerungsinsulindosis = value;  HinweisEigenschaftGeaendert("verzoegerungsinsulindosis"); }
        }
        [DataMember(Name = "typk")]
        [Woerterbucheintrag(eintrag: "wbInsulinVerzoegArt")]
        public string verzoegerungsinsulinartSrl 
        { 
            get { return InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinart);      }
            set { verzoegerungsinsulinart = InsulinTypVerzoegert.ladeInsulinTyp(value);    }
        }
        [InsulintherapieStandardAttribute]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbInsulinVerzoegArt")]
        [WertLeerAttribute("---")]
        public InsulinTypVerzoegert verzoegerungsinsulinart
        {
            get
            {
                if (_verzoegerungsinsulinart == null)
                {
                    _verzoegerungsinsulinart = InsulinTypVerzoegert.ladeInsulinTypLeer();
                }
                return _verzoegerungsinsulinart;
            }
            set { _verzoegerungsinsulinart = value;  HinweisEigenschaftGeaendert("verzoegerungsinsulinart"); }
        }
        [DataMember(Name = "praep")]
        [VomBenutzerAenderbar]
        [ZeichenkettenKonvertierung]
        [Woerterbucheintrag(eintrag: "wbInsulinpraeparate")]
        public string insulinpraeparat   
        {
            get { return _insulinpraeparat; }
            set { _insulinpraeparat = value;  HinweisEigenschaftGeaendert("insulinpraeparat");
            }
        }
        [DataMember(Name = "ges_kal")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(eintrag: "wbKalorienGesamt")]
        public int      gesamtkalorien   
        {
            get { return _gesamtkalorien; }
            set { _gesamtkalorien = value;  HinweisEigenschaftGeaendert("gesamtkalorien"); }
        }
        [DataMember(Name = "ges_be")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(eintrag: "wbErnaehrungEinheitenGesamt")]
        public double gesamteinheiten    
        {
            get { return _gesamteinheiten; }
            set { _gesamteinheiten = value;  HinweisEigenschaftGeaendert("gesamteinheiten"); }
        }
        [DataMember(Name ="ins_abw")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbInsulindosisAbweichend")]
        [AnmerkungenWoerterbucheintrag("wbInsulindosisAbweichendAnmerkung")]
        public double durchschnittlichAbweichendeInsulindosis  
        {
            get { return _durchschnittlichAbweichendeInsulindosis; }
            set { _durchschnittlichAbweichendeInsulindosis = value;  HinweisEigenschaftGeaendert("durchschnittlichAbweichendeInsulindosis"); }
        }
        [DataMember(Name = "smrtpn")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(eintrag: "wbSmartPen")]
        public bool SmartPen
        {
            get { return _smartPen; }
            set { _smartPen = value; HinweisEigenschaftGeaendert("SmartPen"); }
        }
        #region aktuell 
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public FreiesSchemaListe lstFreiesSchemaBisher 
        {
            get
            {
            
                return _lstFreiesSchemaBisher;
            }
            set
            {
                // Assigning null empties the existing list in place instead of dropping it, so
                // code holding the old instance sees it emptied and the field stays usable; the
                // field only takes null when there was no list yet.
                if (value == null)
                {
                    if (_lstFreiesSchemaBisher != null)
                    {
                        _lstFreiesSchemaBisher.Clear();
                    }
                    else
                    {
                        _lstFreiesSchemaBisher = value;
                    }
                }
                else
                {
                    _lstFreiesSchemaBisher = value;
                }
                HinweisEigenschaftGeaendert("lstFreiesSchemaBisher");
            }
        }
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public FreiesSchemaListe lstFreiesSchemaEmpfohlen
        {
            get
            {
                return _lstFreiesSchemaEmpfohlen;
            }
            set
            { 
                if (value == null)
                {
                    if (_lstFreiesSchemaEmpfohlen!= null)
                    {
                        _lstFreiesSchemaEmpfohlen.Clear();
                    }
                    else
                    {
                        _lstFreiesSchemaEmpfohlen = value;
                    }
                }
                else
                {
                    _lstFreiesSchemaEmpfohlen = value;
                }
                HinweisEigenschaftGeaendert("lstFreiesSchemaEmpfohlen");
            }
        }
        [KopierenNichtErlaubtAttribute]
        public List<struktFreiesSchemaTherapie> lstTherapie
        {
            // Goes through the implicit operator at the end of the class, so each read builds a
            // new list from the recommended entries only; changes to that list do not flow back
            // into the schema.
            get { return (List<struktFreiesSchemaTherapie>)this; }
        }

        public bool IstEingabeMahlzeiteninsulinErlaubt
        {
            get { return _istEingabeMahlzeiteninsulinErlaubt; }
            set { _istEingabeMahlzeiteninsulinErlaubt = value;  HinweisEigenschaftGeaendert("IstEingabeMahlzeiteninsulinErlaubt"); }
        }

        public bool berechnungAktiv 
        {
            get
            {
                return _berechnungAktiv;
            }
            set
            {
                _berechnungAktiv = value;
                HinweisEigenschaftGeaendert("berechnungAktiv");
            }
        }
        public bool eingabeAktiv
        {
            get
            {
                return _eingabeAktiv;
            }
            set
            {
                _eingabeAktiv = value;
                HinweisEigenschaftGeaendert("eingabeAktiv");
            }
        }
        #endregion aktuell
        #endregion Definition der Eigenschaften

        #region Überschriebene Eigenschaften
        [KopierenNichtErlaubtAttribute]
        public override string xmlAlias
        {
            get { return BEZEICHNUNGXMLALIAS; }
        }
        [KopierenNichtErlaubtAttribute]
        public override string bezeichnungTabelle => _bezeichnungTabelle;
        #endregion Überschriebene Eigenschaften
        #region Initialisierung
        /// <summary>
        /// Konstruktor
        /// </summary>
        public FreiesSchema()
            : this(true)
        {
        }     
        /// <summary>
        /// berechnung decides whether per-unit input derives the absolute dose and whether
        /// pruefeMahlzeitenDosis checks anything; the parameterless constructor passes true.
        /// </summary>
        public FreiesSchema(bool berechnung)
        {
            berechnungAktiv = berechnung;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="patNum">Patientennummer</param>
        /// <param name="datum">Datum</param>
        public FreiesSchema(Int32 patNum, DateTime datum)
            : this(patNum, datum, true)
        {
        }
        /// <summary>
        /// Goes through the property setters, so each assignment raises a change notification.
        /// </summary>
        public FreiesSchema(Int32 patNum, DateTime datum, bool berechnung)
        {
            patnummer = patNum;
            datumFreiesSchema = datum;
            berechnungAktiv = berechnung;
        }
        #endregion Initialisierung

        #region Berechnung Mahlzeitendosis
        private void berechneMahlzeitendosis()
        {
            berechneMahlzeitendosis(berechnungAktiv);
        }
        private void berechneMahlzeitendosis(bool istBerechnungAktiv)
        {
            if (istBerechnungAktiv)
            {
                // Runs only when both inputs are positive. Example: 1.5 units per unit of
                // nutrition and 4 units of nutrition give Math.Round(1.5 * 4, 3) = 6.0 as the
                // absolute dose; rounding to three decimals also turns products such as 0.1 * 3 =
                // 0.30000000000000004 into 0.3.
                if (mahlzeiteninsulinEinheiten > 0.0 && durchschnittlicheErnaehrung > 0.0)
                {
                    // The guard is saved and switched off so the mahlzeitendosis setter does not
                    // zero the per-unit value just used; restoring the saved value instead of true
                    // keeps a caller's setting intact.
                    var ebab = _mahlzeitendosisAktiv;
                    _mahlzeitendosisAktiv = false;
                    mahlzeitendosis = Math.Round(mahlzeiteninsulinEinheiten * durchschnittlicheErnaehrung, 3);
                    _mahlzeitendosisAktiv = ebab;

                    // After a successful derivation the per-unit input is flagged as no longer
                    // open for entry.
                    IstEingabeMahlzeiteninsulinErlaubt = false;
                }
            }
        }
        /// <summary>
        /// Berechnung der vorliegenden Werte des Freien Schemas im Arzt/Gesamtsystem
        /// </summary>
        private void fuehreBerechnungDurch(FreiesSchemaListe lst)
        {
            // Each entry recalculates through berechneWerte, which passes true and so ignores that
            // entry's own berechnungAktiv flag.
            foreach (FreiesSchema fs in lst)
            {
                fs.berechneWerte();
            }
        }

        private void berechneWerte()
        {
            berechneMahlzeitendosis(true);
        }
        #endregion Berechnung Mahlzeitendosis

        #region Methoden
        /// <summary>
        /// Returns true at once when no per-unit entry exists. Otherwise each property of
        /// klassenTyp with the nutrition-distribution attribute is read as a double from this
        /// object and must count as entered; the first missing one shows the user message and
        /// returns false.
        /// </summary>
        private bool pruefeVollstaendigkeitEinheitTypErnaehrungFreiesSchema(Type klassenTyp, bool einheitEingegeben)
        {
            if (einheitEingegeben == false) { return true; }
            IEnumerable<PropertyInfo> lstEigenschaftenMedikation = klassenTyp.GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(InsulintherapieVerteilungErnaehrungAttribute)));
            foreach (PropertyInfo Eig in lstEigenschaftenMedikation)
            {
                if (Datenpruefung.pruefeObWertEingegeben((double)Eig.GetValue(this, null)) == false)
                {
                    schreibeMeldungInsulinDurchschnittlicheErnaehrungFehlend();

                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// prüft ob in der RENLENIXInsulinTherapie Daten eingegeben wurden und gibt einen Richtpunkt zurück falls Daten vorhanden.
        /// </summary>
        /// <returns>true, wenn RENLENIX-Daten vorhanden</returns>
        public bool pruefeObWerteInEingabefelderEingetragen()
        {
            
            // Returns true on the first property with an insulin type, correction factor or
            // nutrition attribute that the base check reports as filled; the lists and fields such
            // as gesamtkalorien are not looked at.
            foreach (var Eig in from eig in GetType().GetProperties() where Attribute.IsDefined(eig, typeof(InsulintherapieArtAttribute)) || Attribute.IsDefined(eig, typeof(InsulintherapieKorrekturfaktorAttribute)) || Attribute.IsDefined(eig, typeof(InsulintherapieVerteilungErnaehrungAttribute)) select eig)
            {
                if (pruefeObWerteEingegebenDatentypPruefung(Eig))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// prüft ob in der RENLENIXInsulinTherapie Daten eingegeben wurden. Es werden Daten aus der Untereinheit der Insulintherapie hier; Freies Schema geprüft.
        /// </summary>
        public bool pruefeVollstaendigkeitFreiesSchema()
        {
            // Each insulin kind is checked on its own: the three flags are reset per kind, then
            // set by scanning that kind's properties for entered relative units, entered absolute
            // units and a chosen insulin type.
            Boolean EinheiteintragVorhanden = false;
            Boolean EinheitAbsoluteingegeben = false;
            Boolean EinheitoderTypLeereingetragen = false;

            try
            {
                foreach (AuflistungenInsulinTherapie.insulinTyp InsulinTyp in Enum.GetValues(typeof(AuflistungenInsulinTherapie.insulinTyp)))
                {
                    EinheiteintragVorhanden = false;
                    EinheitAbsoluteingegeben = false;
                    EinheitoderTypLeereingetragen = false;

                    // Selects the properties whose InsulintherapieArtAttribute names the current
                    // kind; for schnell these are the mealtime unit and dose properties and
                    // mahlzeiteninsulinart, for verzoegert verzoegerungsinsulindosis and
                    // verzoegerungsinsulinart.
                    foreach (PropertyInfo Eig in from eig in GetType().GetProperties() where Attribute.IsDefined(eig, typeof(InsulintherapieArtAttribute)) && ((InsulintherapieArtAttribute)Attribute.GetCustomAttribute(eig, typeof(InsulintherapieArtAttribute))).insulintyp.Equals(InsulinTyp) select eig)
                    {
                        // Unit properties are read as double; every other property matched here is
                        // treated as an insulin-type selection and cast to AuswahlOption, so a new
                        // Art-tagged property of another type would throw and end up in the catch.
                        if (Attribute.IsDefined(Eig, typeof(InsulintherapieInsulinEinheitenAttribute)))
                        {
                            if (Datenpruefung.pruefeObWertEingegeben((double)Eig.GetValue(this, null)) )
                            {
                                if (Attribute.IsDefined(Eig, typeof(InsulintherapieInsulinEinheitenAbsolutAttribute)))
                                {
                                    EinheitAbsoluteingegeben = true;
                                }
                                else
                                {
                                    EinheiteintragVorhanden = true;
                                }
                            }


                        }

                        else if (AuswahlOption.pruefeObWertEingegeben((AuswahlOption) Eig.GetValue(this, null), SPEICHERWERTLEERINSULINART))
                        {
                            // A selection counts as chosen when
                            // AuswahlOption.pruefeObWertEingegeben reports it as entered, with
                            // SPEICHERWERTLEERINSULINART passed as the empty value to compare
                            // against.
                            EinheitoderTypLeereingetragen = true;
                            
                        }

                    }

                    // Relative and absolute units are each checked with the type flag by the base
                    // rule pruefeVollstaendigkeitEinheitTyp; the first failure ends the whole
                    // check with false.
                    if ((EinheiteintragVorhanden) && !pruefeVollstaendigkeitEinheitTyp(EinheiteintragVorhanden, EinheitoderTypLeereingetragen)) { return false; }

                    if ((EinheitAbsoluteingegeben) && !pruefeVollstaendigkeitEinheitTyp(EinheitAbsoluteingegeben, EinheitoderTypLeereingetragen)) { return false; }

                    // For fast insulin, relative units also need the average nutrition to be
                    // filled, because the absolute dose is derived from both.
                    if (InsulinTyp.Equals(AuflistungenInsulinTherapie.insulinTyp.schnell) &&  !pruefeVollstaendigkeitEinheitTypErnaehrungFreiesSchema(GetType(), EinheiteintragVorhanden))   { return false; }
                }
            }
            catch (Exception ex)
            {
                // Reflection and cast errors are reported to the user through Fehlermeldungen.
                Fehlermeldungen.meldungNormal(ex);
            }
            return true;
        }
        /// <summary>
        /// Prüfung der Eigenschaften des Freien Schemas, die keine Listen sind.
        /// </summary>
        /// <returns>true, wenn in den Eigenschaften einen Eintrag vorhanden ist 
        /// 
        /// Es wird eine ODER -Verküpfen durchgeführt!!!!!
        /// </returns>
        public bool pruefeObWerteOhneListeEingegeben()
        {
            // Logical OR over all user-editable properties, so one filled property is enough; the
            // lists and uhrzeit carry no VomBenutzerAenderbar attribute and do not count.
            bool ergebnis = false;

            foreach (PropertyInfo Eig in from eig in GetType().GetProperties() where Attribute.IsDefined(eig, typeof(VomBenutzerAenderbarAttribute)) select eig)
            {
                if (pruefeObEigenschaftBefuellt(Eig))
                {
                    ergebnis = true;
                    break;    // muss nur ein Wert vorhanden sein
                }
            }
            return ergebnis;
        }
        #endregion Methoden

        #region private Methoden
        /// <summary>
        /// Rejects a dose in one case only: validation and calculation are on, the new value is
        /// zero or below, and both per-unit units and average nutrition are positive. Example:
        /// units 1.5, nutrition 4 and new value 0 give false; with nutrition 0 the same value is
        /// accepted.
        /// </summary>
        private bool pruefeMahlzeitenDosis(double wertAbsolutdosis)
        {
            if (validierungErlaubt == false) { return true; }
            if (berechnungAktiv == false) { return true; }
            if (wertAbsolutdosis > 0.0) { return true; }
            if (mahlzeiteninsulinEinheiten > 0.0 && durchschnittlicheErnaehrung > 0.0) { return false; }
            return true;
        }

        public void setzeUntersuchungsdatumFreiesSchema(DateTime datum)
        {
            // Keeps year, month and day of datum and takes hour, minute and second from uhrzeit;
            // for example uhrzeit "07:30" gives that day at 07:30:00. Any time of day in datum is
            // dropped.
            DateTime dt = DateTime.Parse(uhrzeit);
            untersuchungsdatum = new DateTime(datum.Year, datum.Month, datum.Day, dt.Hour, dt.Minute, dt.Second);
        }
        public List<string> ermittleFelderMedikationFreiesSchema()
        {
            var result = new List<string>();

            try
            {
                // Only insulin-type selections (Art attribute without a unit attribute) are
                // considered; each filled one that has a DPV field adds its DPVFeld name.
                foreach (var Eig in from eig in GetType().GetProperties() where Attribute.IsDefined(eig, typeof(InsulintherapieArtAttribute)) && !Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute)) select eig)
                {
                    var Eigenschaftswert = (InsulinTyp)Eig.GetValue(this, null);
                    if (InsulinTyp.IstBefuelltUndDPVFeld(Eigenschaftswert))
                    {
                        result.Add(Eigenschaftswert.DPVFeld);
                    }
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }

            return result;
        }
        #endregion private Methoden

        #region Berichte
        /// <summary>
        /// Has no defaults to set, so the call in ladeTherapieFuerAusgabe leaves the object
        /// unchanged.
        /// </summary>
        protected override void setzeStandardwerte() 
        {
            
        }

        #endregion Berichte

        #region Überschriebene Funktionen
        /// <summary>
        /// A side counts as filled when its list has at least one entry; the entries' contents are
        /// not inspected.
        /// </summary>
        public override bool pruefeObWerteEingegeben(AuflistungenInsulinTherapie.bisherEmpfohlen therapieBisherEmpfohlen)
        {
            var Ergebnis = false;

            switch (therapieBisherEmpfohlen)
            {
                case AuflistungenInsulinTherapie.bisherEmpfohlen.bisher:
                    if (lstFreiesSchemaBisher != null && lstFreiesSchemaBisher.Count > 0)
                    {
                        Ergebnis = true;
                    }
                    break;
                case AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen:
                    if (lstFreiesSchemaEmpfohlen != null && lstFreiesSchemaEmpfohlen.Count > 0)
                    {
                        Ergebnis = true;
                    }
                    break;
            }
            return Ergebnis;
        }

        public override bool pruefeVollstaendigkeit(AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            // A missing time becomes "00:00"; through the setter this also moves
            // untersuchungsdatum to midnight of the same day.
            if (uhrzeit == null)
            {
                uhrzeit = "00:00";
            }
            // A time other than "00:00" or any therapy value in the input fields means an entry is
            // still being edited; the user is asked, and only a Yes answer lets the check pass.
            if ((uhrzeit.Equals("00:00") == false) || pruefeObWerteInEingabefelderEingetragen())
            {
                if (MeldungFrage.meldungFrage(SprachDateien.ladeZeichenKetten("wbMeldungFreiesSchemaInBearbeitung")).Equals(MessageBoxResult.Yes) == false)
                {
                    return false;
                }
            }
            return true;
        }

        public override CT uebertrageNachCT(CT ergebnis, AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            // The target is cleared for the chosen side before the list writes its entries, so
            // values from an earlier transfer do not mix in; the overview is recomputed afterwards
            // from the filled target for the free schema kind.
            ergebnis.leereFelderFuerUebertrag(bisherEmpfohlen);
            switch (bisherEmpfohlen)
            {
                case AuflistungenInsulinTherapie.bisherEmpfohlen.bisher:
                    ergebnis = lstFreiesSchemaBisher.uebertrageNachCT(ergebnis, bisherEmpfohlen);
                    break;
                case AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen:
                    ergebnis.pumpe = "n";
                    ergebnis = lstFreiesSchemaEmpfohlen.uebertrageNachCT(ergebnis, bisherEmpfohlen);
                    break;
            }

            ergebnis.berechneUebersicht(ergebnis, bisherEmpfohlen, AuflistungenInsulinTherapie.artInsulinTherapie.frei);
            
            return ergebnis;
        }

        public override void aktualisiereTherapie()
        {
        }

        public override void FuehreBerechnungenDurch(Einheit einheitErnaehrung)
        {
            // Recalculates every entry in both lists, current first, through the path that forces
            // the dose derivation.
            fuehreBerechnungDurch(lstFreiesSchemaBisher);
            fuehreBerechnungDurch(lstFreiesSchemaEmpfohlen);
        }
 
        public override void uebernehmeTherapieFruehereUntersuchung(BasisInsulinTherapie insulintherapieUebernahme)
        {
            // The cast throws InvalidCastException if another therapy kind is passed. The earlier
            // examination's recommendation becomes this examination's current therapy as a copy
            // from kopiereListe, replacing the existing current list.
            var freiesSchemaUebernahme = (FreiesSchema)insulintherapieUebernahme;
            lstFreiesSchemaBisher = freiesSchemaUebernahme.lstFreiesSchemaEmpfohlen.kopiereListe();

            foreach (var eintragFreiesSchema in lstFreiesSchemaBisher)
            {
                // Each copied entry is re-stamped with this container's marker, side and dates;
                // setzeUntersuchungsdatumFreiesSchema keeps the entry's own time on the new day,
                // so its uhrzeit must parse.
                eintragFreiesSchema.bisherEmpfohlenFrei = bisherEmpfohlenFrei;
                eintragFreiesSchema.bisherEmpfohlen     = bisherEmpfohlen;
                eintragFreiesSchema.setzeUntersuchungsdatumFreiesSchema(untersuchungsdatum);
                eintragFreiesSchema.datumFreiesSchema = untersuchungsdatum;
                eintragFreiesSchema.datumOriginal = datumOriginal;
            }
        }
 
        public override void uebernehmeTherapieBisher()
        {
            // Starts the recommendation as a copy of the current therapy, replacing any
            // recommended entries.
            lstFreiesSchemaEmpfohlen = lstFreiesSchemaBisher.kopiereListe();
        }
 
        public override void setzeInsulinpraeparat(AuflistungenInsulinTherapie.bisherEmpfohlen bishEmpf, string praeparate)
        {
         }

        public override List<string> ermittleFelderMedikation(AuflistungenInsulinTherapie.bisherEmpfohlen therapieBisherEmpfohlen)
        {
            var result = new List<string>();

            try
            {
                switch (therapieBisherEmpfohlen)
                {
                    case AuflistungenInsulinTherapie.bisherEmpfohlen.bisher:
                        if (lstFreiesSchemaBisher != null)
                        {
                            result = lstFreiesSchemaBisher.ermittleFelderMedikation();
                        }
                        break;
                    case AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen:
                        if (lstFreiesSchemaEmpfohlen != null)
                        {
                            result = lstFreiesSchemaEmpfohlen.ermittleFelderMedikation();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }

            return result;
        }

        public override string berichtsdatei()
        {
            // Returns a full resource path for the treatment plan report.
            return "QuaroVio.Client.Berichte.BerichtDateien.BehandlungsplanFreiesSchema.xaml";
        }

        public override string holeArztbriefdatei()
        {
            return DATEIARZTBRIEF;
        }
        #endregion  Überschriebene Funktionen
        #region Daten laden/speichern/löschen
        public static FreiesSchema ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            return ladeTherapie(stamm.patnummer, datum, "");
        }
        public static FreiesSchema ladeDatensatz(Verlauf verlauf, DateTime datum)  
        {
            return ladeDatensatz(verlauf, datum, "");
        }
        public static FreiesSchema ladeDatensatz(Verlauf verlauf, DateTime datum, string pfad)
        {
            return ladeTherapie(verlauf.patnummer, datum, pfad);
        }
        public static FreiesSchema ladeTherapieFuerAusgabe(int patNum, DateTime datum)
        {
            // Falls back to an empty schema for the patient and date, then applies
            // setzeStandardwerte to whichever object is returned.
            var result = ladeTherapie(patNum, datum, string.Empty);
            
            if (result == null)
            {
                result = new FreiesSchema(patNum, datum);
            }

            result.setzeStandardwerte();

            return result;
        }

        private static FreiesSchema ladeTherapie(int patNum, DateTime datum, String pfad) 
        {
            // The result is a new container; the stored rows become members of its two lists.
            var result = new FreiesSchema();

            // All rows for the patient and date come back as one list filtered on the datum
            // column; current and recommended rows are separated below by their marker.
            FreiesSchemaListe lstFreiesSchemaBisherEmpfohlen = DatenbehaelterUntersuchungsdaten.ladeDatensatzListe<FreiesSchemaListe, FreiesSchema>(patNum, datum, "", pfad, BEZEICHNUNGDATUM);
            
            if (lstFreiesSchemaBisherEmpfohlen != null)
            {
                foreach (var eintragFreiesSchema in lstFreiesSchemaBisherEmpfohlen)
                {
                    // The loaded time and date are kept so a later save or delete can find the
                    // record under its original key after the user edits them.
                    eintragFreiesSchema.uhrzeitOriginal = eintragFreiesSchema.uhrzeit;
                    eintragFreiesSchema.datumOriginal = eintragFreiesSchema.untersuchungsdatum;
                    
                    // Rows whose marker is neither BISHERKURZ nor EMPFOHLENKURZ fall through the
                    // switch and go into neither list.
                    switch (eintragFreiesSchema.bisherEmpfohlenFrei)
                    {
                        case BISHERKURZ:
                            result.lstFreiesSchemaBisher.Add(eintragFreiesSchema);
                            eintragFreiesSchema.bisherEmpfohlen = AuflistungenInsulinTherapie.bisherEmpfohlen.bisher;
                            break;
                        case EMPFOHLENKURZ:
                            result.lstFreiesSchemaEmpfohlen.Add(eintragFreiesSchema);
                            eintragFreiesSchema.bisherEmpfohlen = AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen;
                            break;
                    }
                }
            }
            result.lstFreiesSchemaBisher.sortiereUhrzeit();
            result.lstFreiesSchemaEmpfohlen.sortiereUhrzeit();


            // datumOriginal is set to the requested date so speichereDatensatz later deletes
            // exactly this record before writing; calculation is switched on for editing.
            result.patnummer = patNum;
            result.datumFreiesSchema = datum;
            result.datumOriginal = datum;
            result.untersuchungsdatum = datum;
            result.berechnungAktiv = true;
            
            return result;

        }
 
        public static Boolean istDatensatzVorhanden(Int32 patNum, DateTime datum)
        {
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<FreiesSchemaListe, FreiesSchema>(patNum, datum);
        }

        public static void speichereDatensatz(FreiesSchema datensatz, String pfad)  
        {
            // Entries are stamped first, then the record stored under datumOriginal is deleted,
            // and only then are both lists written; deleting by the original date means a changed
            // examination date does not leave the old rows behind.
            bereiteSpeicherungVor(datensatz, datensatz.lstFreiesSchemaBisher, BISHERKURZ);
            bereiteSpeicherungVor(datensatz, datensatz.lstFreiesSchemaEmpfohlen, EMPFOHLENKURZ);

            loescheDatensatz(datensatz.patnummer, datensatz.datumOriginal);

            // One data container serves both writes; speichereFreiesSchema sets its datenFilter to
            // the marker before each list is saved.
            var behaelter = new DatenbehaelterDBF<FreiesSchemaListe, FreiesSchema> 
            { vfpFunktion = "speicherefreiesschema", 
              xmlDatenVertrag = BEZEICHNUNGXMLALIAS, 
              patient = datensatz.patnummer, 
              verzeichnis = pfad,
              umwandlungDatumTerminInZeit = true,
               termin = datensatz.datumOriginal
            };

            speichereFreiesSchema(behaelter, datensatz.lstFreiesSchemaBisher, BISHERKURZ);
            speichereFreiesSchema(behaelter, datensatz.lstFreiesSchemaEmpfohlen, EMPFOHLENKURZ);
        }

        private static void bereiteSpeicherungVor(FreiesSchema datensatz, FreiesSchemaListe freiesSchemaListe,
            String bisherEmpfohlen)
        {
            // The container's own datumFreiesSchema is set first because each entry copies it
            // below; when both lists are prepared it is set twice with the same value.
            datensatz.datumFreiesSchema = datensatz.untersuchungsdatum;
            foreach (var eintragFreiesSchema in freiesSchemaListe)
            {
                // Entries without a signature get the facility signature from the application
                // properties; existing signatures are kept.
                if (Signatur.IsNullOrEmpty(eintragFreiesSchema.signatur))
                {

                    eintragFreiesSchema.signatur = (Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];
                }
                    eintragFreiesSchema.patnummer = datensatz.patnummer;
                    eintragFreiesSchema.bisherEmpfohlenFrei = bisherEmpfohlen;
                    // Every entry moves to the container's examination day while keeping its own
                    // time, and takes the container's patient, marker, names and original date, so
                    // copied or moved entries are saved under this record.
                    eintragFreiesSchema.setzeUntersuchungsdatumFreiesSchema(datensatz.untersuchungsdatum);
                    eintragFreiesSchema.datumFreiesSchema = datensatz.datumFreiesSchema;
                    eintragFreiesSchema.datumOriginal = datensatz.datumOriginal;
                    eintragFreiesSchema.nachname = datensatz.nachname;
                    eintragFreiesSchema.vorname = datensatz.vorname;
            }

        }

        private static void speichereFreiesSchema(DatenbehaelterDBF<FreiesSchemaListe, FreiesSchema> behaelter,
            FreiesSchemaListe freiesSchemaListe, String bisherEmpfohlen)          
        {
            behaelter.datenFilter = bisherEmpfohlen;
            behaelter.speichereDatensatz(freiesSchemaListe);
        }
        public static void aendereUntersuchungsdatum(FreiesSchema datensatz)
        {
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<FreiesSchemaListe, FreiesSchema>(datensatz);
        }
        public static void loescheDatensatz(BasisInsulinTherapie datensatz)  
        {
            // The cast throws InvalidCastException for another therapy kind; the record is deleted
            // under its original date, not an edited one.
            FreiesSchema FreiesSchemaTherapie = (FreiesSchema) datensatz;
            loescheDatensatz(FreiesSchemaTherapie.patnummer, FreiesSchemaTherapie.datumOriginal);
        }
        public static void loescheDatensatz(int patNr, DateTime datum)  
        {
            // Deletes from the table by patient and by the given date in the datum column.
            var datenbehaelter = new DatenbehaelterDBF<FreiesSchemaListe, FreiesSchema>
            { vfpFunktion = "loeschedatensatz", 
              xmlDatenVertrag = BEZEICHNUNGXMLALIAS, 
              tabelle = _bezeichnungTabelle, 
              patient = patNr, 
              termin = datum, 
              bezeichnungDatum = BEZEICHNUNGDATUM, 
              sonstige1 = Boolean.TrueString };

            datenbehaelter.loescheDatensatz();
        }
        #endregion Daten laden/speichern/löschen
        /// <summary>
        /// Builds one struct per recommended entry only, reducing the insulin type objects to their
        /// storage values; current entries are left out. lstTherapie reads the schema through this
        /// conversion.
        /// </summary>
        public static implicit operator List<struktFreiesSchemaTherapie>(FreiesSchema schema)
        {
            var result = new List<struktFreiesSchemaTherapie>();
            foreach(var Therapie in schema.lstFreiesSchemaEmpfohlen)
            {
                result.Add(new struktFreiesSchemaTherapie(Therapie.untersuchungsdatum, 
                                                            Therapie.mahlzeiteninsulinEinheiten,
                                                            Therapie.durchschnittlicheErnaehrung,
                                                            AuswahlOption.holeAuswahlSpeicherWert(Therapie.mahlzeiteninsulinart),
                                                            Therapie.mahlzeitendosis, 
                                                            Therapie.korrekturfaktor,
                                                            Therapie.verzoegerungsinsulindosis,
                                                            AuswahlOption.holeAuswahlSpeicherWert(Therapie.verzoegerungsinsulinart)));
            }
            return result;
        }
    }
}
