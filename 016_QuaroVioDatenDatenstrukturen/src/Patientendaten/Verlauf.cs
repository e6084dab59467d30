/*
 * Holds one patient's examination record for an inpatient stay, in one part of a partial class.
 * The record covers admission and discharge data, symptoms, hypoglycaemia counts, sick and absence
 * days, days in another clinic, self-monitoring and sport, plus backing fields for body
 * measurements, labs, medication and insulin therapy. Persistence goes through the DataContract
 * member names. Option-typed values are stored through companion *Srl properties that convert
 * between the option object and its stored string or number. When validierungErlaubt is true,
 * several count setters keep dependent counts consistent by clearing or capping the dependent
 * value through its own property, so that property's checks and notifications also run. Changing
 * untersuchungsdatum or dauerAufenthalt calls berechneEntlassdatum.
 */
using System;
using System.Windows;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Verlaufsdaten;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Dictionaries;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Referenzwerte;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Klasse für alle Untersuchungsdaten während einer stationären Behandlung
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [DatenVonPatient]
    [KlassenListe(typeof(VerlaufListe))]
    [Woerterbucheintrag("wbVerlaufsdaten")]
    public partial class Verlauf : BasisUntersuchungsdatenPatient
    {
        /// <summary>
        /// Fixed text keys, one for each of height, weight, BMI, waist, hip and WHR, which are also
        /// the measurements that have SDS and percentile fields further down.
        /// </summary>
        private const string MERKMALSDSGROESSE = "GROESSE";
        private const string MERKMALSDSGEWICHT = "GEWICHT";
        private const string MERKMALSDSBMI = "BMI";
        private const string MERKMALSDSTAILLE = "TAIL";
        private const string MERKMALSDSHUEFTE = "HUEF";
        private const string MERKMALSDSWHR = "WHR";
        /// <summary>
        /// eine Eingabe für HbA1c ist nicht erfolgt
        /// </summary>
        private const int KEINEINTRAGHBA1C = 88;
        /// <summary>
        /// default - keinen Gruppe zugeordnet
        /// </summary>
        private const int KEINEGRUPPE = 99;
        private const int REMISSIONOG = 1;
        private const int REMISSION = 20;
        /// <summary>
        /// Alter Pubertaetsgrenze: Beginn
        /// </summary>
        private const int PUBERTAETUG = 11;
        /// <summary>
        /// Alter Pubertaetsgrenzen: Ende
        /// </summary>
        private const int PUBERTAETOG = 16;
        private const int PRAEPUBERTAER = 11;
        private const int POSTPUBERTAER = 13;
        private const double FAKTORUMRECHNUNGKREATININ = 0.0113;

        /// <summary>
        /// Backing field of entlassDatum, which carries no DataMember and so is written only
        /// through its property or by code in this class.
        /// </summary>
        private DateTime _entlassDatum;

        /// <summary>
        /// Length of stay in days; it is serialized under "dauer" and its setter calls
        /// berechneEntlassdatum.
        /// </summary>
        private int _dauerAufenthalt;

        /// <summary>
        /// Kind of examination; its setter reports no change.
        /// </summary>
        private AuflistungenVerlauf.artUntersuchung _art;

        /// <summary>
        /// A second value of the same enum, exposed through artOriginal, which has no DataMember
        /// and so is not part of the data contract.
        /// </summary>
        private AuflistungenVerlauf.artUntersuchung _artOriginal;

        private AuswahlOptionen.Klassen.GrundAufnahme _aufnahmegrund;

        private AuswahlOptionen.Klassen.JaNeinLeer _teilstationaer;

        private string _individuelleAnamnese;

        private AuswahlOptionen.Klassen.JaNein _erbrechen;

        private string _dauerSymptome;

        /// <summary>
        /// The counts in this group are kept as strings, so an empty entry stays distinct from "0";
        /// setters parse them with Umrechner.stringToInt only when they compare two counts.
        /// </summary>
        private string _anzahlHypoglykaemien;

        private string _anzahlHypoglykaemienSchwer;

        private string _anzahlHypoglykaemienKoma;

        private string _krankheitstage;

        private string _fehltage;

        private string _tageAuswaertigeKlinik;

        private string _tageAuswaertigeKlinikDiabetes;

        private AuswahlOptionen.Klassen.GrundAufnahme _grundAuswaertigeKlinik;

        private string _selbstkontrolleBlutzucker;

        private string _selbstkontrolleUrinzucker;

        private AuswahlOptionen.Klassen.JaNeinLeer _selbstkontrolleDokumentation;

        /// <summary>
        /// Days of continuous glucose measurement; the setter caps this value at 365.
        /// </summary>
        private int _kontinuierlicheBlutzuckermessung;

        private string _sport;

        private string _schulsport;

        private string _sportOhneAnleitung;

        private string _rauchen;

        private AuswahlOptionen.Klassen.Verlaufsdaten.Konsum _vaping;

        private AuswahlOptionen.Klassen.Verlaufsdaten.Konsum _thcKonsum;

        private string _alkohol;

        /// <summary>
        /// Measured values are doubles, while their SDS and percentile counterparts below are kept
        /// as strings.
        /// </summary>
        private double _groesse;

        private double _gewicht;

        private double _gewichtAufnahme;

        private double _whr;

        private double _hueftumfang;

        private double _taillenumfang;

        private double _bmi;

        private double _bmiAufnahme;

        private string _groesseSDS;

        private string _gewichtSDS;

        private string _whrSDS;

        private string _hueftumfangSDS;

        private string _taillenumfangSDS;

        private string _gewichtAufnahmeSDS;

        private string _bmiSDS;

        private string _bmiAufnahmeSDS;

        private string _gewichtPerzentil;

        private string _groessePerzentil;

        private string _whrPerzentil;

        private string _hueftumfangPerzentil;

        private string _taillenumfangPerzentil;

        private string _gewichtAufnahmePerzentil;

        private string _bmiPerzentil;

        private string _bmiAufnahmePerzentil;

        /// <summary>
        /// Typed as the WPF Visibility value from System.Windows, which is why that namespace is
        /// imported.
        /// </summary>
        private Visibility _whrEnabled;

        private int _blutdruckSystolisch;

        private int _blutdruckDiastolisch;

        private int _mad;

        /// <summary>
        /// One flag per injection-site finding, so several findings can be set at the same time.
        /// </summary>
        private bool _spritzstellenNormal;

        private bool _spritzstellenNichtNormal;

        private bool _spritzstellenLipohypertrophie;

        private bool _spritzstellenLipoatrophie;

        private bool _spritzstellenEntzuendet;

        private bool _spritzstellenHaematom;

        private AuswahlOptionen.Klassen.Verlaufsdaten.HautproblemeSensor _hautproblemeSensor;

        private AuswahlOptionen.Klassen.FuesseUntersucht _fuesseUntersucht;

        private AuswahlOptionen.Klassen.Bewusstsein _bewusstsein;

        private int _tannerstadiumPubes;

        private int _tannerstadiumGenitalBrust;

        private int _hodenvolumenLinks;

        private int _hodenvolumenRechts;

        private double _knochenalter;

        private AuswahlOptionen.Klassen.JaNeinLeer _diabetestherapieEiweissreduziert;

        private AuswahlOptionen.Klassen.JaNeinLeer _diabetestherapieDiaetLifestyle;

        private AuswahlOptionen.Klassen.JaNeinLeer _medikamentSulfonylharnstoffe;

        private AuswahlOptionen.Klassen.JaNeinLeer _medikamentBiguanide;

        private AuswahlOptionen.Klassen.JaNeinLeer _medikamentGlinide;

        private AuswahlOptionen.Klassen.JaNeinLeer _medikamentAlphaGlucosidasehemmer;

        private AuswahlOptionen.Klassen.JaNeinLeer _medikamentInsulinsensitizer;

        private AuswahlOptionen.Klassen.JaNeinLeer _medikamentInkretinverstaerker;

        private AuswahlOptionen.Klassen.JaNeinLeer _medikamentSGLT2Hemmer;

        private AuswahlOptionen.Klassen.JaNeinLeer _medikamentHypertonie;

        private AuswahlOptionen.Klassen.JaNeinLeer _medikamentOraleAntikonzeptiva;

        private AuswahlOptionen.Klassen.JaNeinLeer _medikamentHerzinsuffizienz;

        private AuswahlOptionen.Klassen.JaNeinLeer _medikamentKHK;

        private AuswahlOptionen.Klassen.JaNeinLeer _medikamentFettstoffwechsel;

        private AuswahlOptionen.Klassen.JaNeinLeer _medikamentNephropathie;

        private AuswahlOptionen.Klassen.JaNeinLeer _medikamentNeuropathie;

        private AuswahlOptionen.Klassen.JaNeinLeer _medikamentAdipositas;

        private AuswahlOptionen.Klassen.JaNeinLeer _medikamentSchilddruese;

        private AuswahlOptionen.Klassen.JaNeinLeer _medikamentFreiDefinierbar;

        private string _medikamentePraeparateDosierung;

        private AuswahlOptionen.Klassen.JaNeinLeer _entgleisungBikarbonatgabe;

        private AuswahlOptionen.Klassen.JaNeinLeer _entgleisungInfusion;

        private AuswahlOptionen.Klassen.JaNeinLeer _entgleisungInsulinperfusor;

        private AuflistungenInsulinTherapie.artInsulinTherapie _artInsulintherapieBisher;

        /// <summary>
        /// Each insulin therapy, previous and recommended, is described by three fields: a therapy
        /// kind, a separate "none" flag and a BasisInsulinTherapie object.
        /// </summary>
        private bool _keineInsulintherapieBisher;

        private BasisInsulinTherapie _insulintherapieBisher;

        private AuflistungenInsulinTherapie.artInsulinTherapie _artInsulintherapieEmpfohlen;

        private bool _keineInsulintherapieEmpfohlen;

        private BasisInsulinTherapie _insulintherapieEmpfohlen;

        private Einheit _einheitErnaehrung;

        private BasisInsulinTherapieListe _lstDatenInsulintherapie;

        private CT _insulinStandard;

        private double _blutzuckerPostprandial;

        private double _blutzuckerNuechtern;

        private string _urinzucker;

        private double _kalium;

        private double _natrium;

        private string _urinaceton;

        private double _phWert;

        private double _betaOHButyrat;

        private double _bikarbonat;

        private double _insulinNuechtern;

        private double _homaIndex;

        /// <summary>
        /// The HOMA index is kept both as a number and as a separate display string.
        /// </summary>
        private string _anzeigeHomaIndex;

        /// <summary>
        /// HbA1c and its SDS are numeric; the group number and the converted, MoM and ADAG values
        /// are kept separately, the last three as strings.
        /// </summary>
        private double _hbA1c;

        private double _hba1cSDS;

        private int _hba1cGruppe;

        private string _hbA1cUmgerechnet;

        private string _hbA1cMOM;

        private string _adag;

        private double _fruktosamin;

        private double _cPeptid;

        private double _cholesterin;

        private double _hdl;

        private double _ldl;

        private double _triglyceride;

        private AuswahlOptionen.Klassen.JaNein _fetteNuechtern;

        private double _t4;

        private double _fT4;

        private double _t3;

        private double _fT3;

        private double _tsh;

        private double _kreatinin;

        private double _gfr;

        private double _eGFR;

        private double _got;

        private double _ggt;

        private double _gpt;

        private double _fib4Score;

        private double _thrombozyten;

        /// <summary>
        /// Immunology results are strings, so an entry can hold text and not only a number.
        /// </summary>
        private string _immunologieICA;

        private string _immunologieIAA;

        private string _immunologieNNR;

        private string _immunologieBelegzellen;

        private string _immunologieTPO;

        private string _immunologieTAK;

        private string _immunologieTRAK;

        private string _immunologieIgA;

        private string _immunologieIgG;

        private string _immunologieKuhmilch;

        private string _immunologieGAD;

        private string _immunologieIA2;

        private string _immunologieZnT8;

        private string _immunologieTGAIgA;

        private string _immunologieFreiDefinierbar;

        private string _auftragsNummer;

        private string _weitereBefunde;

        private string _akuteErkrankungen;

        /// <summary>
        /// Acute diagnoses are kept in a DictionaryDiagnosen next to the free-text field
        /// _akuteErkrankungen.
        /// </summary>
        private DictionaryDiagnosen _akuteDiagnosen;

        private string _kommentar;

        /// <summary>
        /// The date of metabolic surgery is nullable, so "no date" is representable; a fuzzy-date
        /// kind and a FuzzyDatum object are kept alongside it.
        /// </summary>
        private DateTime? _datumMetabolischeChirurgie;

        private AuflistungenAllgemein.artFuzzyDatum _datumMetabolischeChirurgieFuzzy;

        private FuzzyDatum _metabolischeChirurgieFuzzyDatum;

        private AuswahlOptionen.Klassen.JaNein _psyMitbetreuung;

        private int _dauerSymptomeAlt;

        private string _spritzstellenAlt;

        private bool _istManifestation;

        /// <summary>
        /// Collections of appointments, reference values and inpatient days attached to this
        /// record.
        /// </summary>
        private TerminListe _lstTermine;

        private ReferenzwertListe _lstReferenzwerte;

        private StationaereTageListe _lstStationaereTage;

        /// <summary>
        /// Untersuchungsdatum (ist geändert -> berechnen: entlassdatum)
        /// </summary>
        [DataMember(Name = "auf_dat")]
        [Required(ErrorMessage = "wbMeldungEingabeFehlend")]
        [Woerterbucheintrag("wbUntersuchungsdatum")]
        public override DateTime untersuchungsdatum
        {
            get
            {
                return base.untersuchungsdatum;
            }
            set
            {
                // The base date is stored first, so any read of untersuchungsdatum inside
                // berechneEntlassdatum already returns the new value; only after that is the
                // change reported and AufrufEigenschaftFuerLaboruntersuchungGeaendert called.
                base.untersuchungsdatum = value;
                berechneEntlassdatum();
                HinweisEigenschaftGeaendert("untersuchungsdatum");
                AufrufEigenschaftFuerLaboruntersuchungGeaendert();
            }
        }

        /// <summary>
        /// Datum der Entlassung
        /// </summary>
        public DateTime entlassDatum
        {
            // Not in the data contract; of the two inputs named in the setter comments, only
            // untersuchungsdatum and dauerAufenthalt are serialized, and both of their setters
            // call berechneEntlassdatum.
            get { return _entlassDatum; }
            set
            {
                _entlassDatum = value;
                HinweisEigenschaftGeaendert("entlassDatum");
            }
        }

        /// <summary>
        /// Anzahl der Aufenthaltstage in der Klinik (ist geändert -> berechnen: entlassdatum)
        /// </summary>
        [DataMember(Name = "dauer")]
        public int dauerAufenthalt
        {
            get { return _dauerAufenthalt; }
            set
            {
                // Unlike in untersuchungsdatum, the change is reported before berechneEntlassdatum
                // runs; the new value is already in the field when that call happens.
                _dauerAufenthalt = value;
                HinweisEigenschaftGeaendert("dauerAufenthalt");
                berechneEntlassdatum();
            }
        }

        //==============================================================================================================
        /// <summary>
        /// Art der Untersuchung (im stationaren Verlauf)
        /// </summary>
        [DataMember(Name = "art")]
        [Woerterbucheintrag("wbArt")]
        public AuflistungenVerlauf.artUntersuchung art
        {
            // Plain get and set with no HinweisEigenschaftGeaendert call, unlike most other
            // properties in this class.
            get { return _art; }
            set { _art = value; }
        }

        public AuflistungenVerlauf.artUntersuchung artOriginal
        {
            get { return _artOriginal; }
            set { _artOriginal = value; }
        }

        /// <summary>
        /// Serialisierung für den Grund der stationären Behandlung
        /// </summary>
        [DataMember(Name = "auf_grund")]
        [Woerterbucheintrag("wbGrund")]
        public int aufnahmegrundSrl
        {
            // Stored as the option's numeric storage value; on load the int is turned back into
            // text because GrundAufnahme.holeOption takes a string, so 3 is looked up as "3".
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(aufnahmegrund); }
            set { aufnahmegrund = AuswahlOptionen.Klassen.GrundAufnahme.holeOption(value.ToString()); }
        }

        /// <summary>
        /// Grund der Aufnahme zur stationären Behandlung
        /// </summary>
        [VomBenutzerAenderbar]
        [WertLeer("0")]
        [Woerterbucheintrag("wbGrund")]
        public AuswahlOptionen.Klassen.GrundAufnahme aufnahmegrund
        {
            get { return _aufnahmegrund; }
            set
            {
                // Holds the option object itself; persistence goes only through aufnahmegrundSrl,
                // since this property has no DataMember.
                _aufnahmegrund = value;
                HinweisEigenschaftGeaendert("aufnahmegrund");
            }
        }

        //==============================================================================================================
        /// <summary>
        /// Serialisierung - Eine teilstationäre Aufnahme? (Nachtklinik)
        /// </summary>
        [DataMember(Name = "teilstat")]
        [Woerterbucheintrag("wbTeilstationaer")]
        public string teilstationaerSrl
        {
            // Unlike aufnahmegrundSrl, this option is stored as a string through
            // holeAuswahlSpeicherWert and rebuilt with JaNeinLeer.holeOption.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(teilstationaer); }
            set { teilstationaer = AuswahlOptionen.Klassen.JaNeinLeer.holeOption(value); }
        }

        /// <summary>
        /// Eine teilstationäre Aufnahme? (Nachtklinik)
        /// </summary>
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTeilstationaer")]
        public AuswahlOptionen.Klassen.JaNeinLeer teilstationaer
        {
            get { return _teilstationaer; }
            // Assignment reports no change, so only the serialization companion and direct reads
            // see the new value.
            set { _teilstationaer = value; }
        }

        //==============================================================================================================
        /// <summary>
        /// ErläuterungenPatient zur individuellen Anamnese
        /// </summary>
        [DataMember(Name = "ind_anam")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbAnamneseIndividuelle")]
        [ZeichenkettenKonvertierung]
        public string individuelleAnamnese
        {
            get { return _individuelleAnamnese; }
            set
            {
                _individuelleAnamnese = value;
                HinweisEigenschaftGeaendert("individuelleAnamnese");
            }
        }

        //==============================================================================================================
        /// <summary>
        /// Serialisierung - Erbrechen aufgetreten?
        /// </summary>
        [DataMember(Name = "erbr")]
        [Woerterbucheintrag("wbErbrechen")]
        public string erbrechenSrl
        {
            // Uses the two-valued JaNein option, stored as its string storage value and rebuilt on
            // load with JaNein.holeOption.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(erbrechen); }
            set { erbrechen = AuswahlOptionen.Klassen.JaNein.holeOption(value); }
        }

        /// <summary>
        /// Erbrechen aufgetreten?
        /// </summary>
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbErbrechen")]
        public AuswahlOptionen.Klassen.JaNein erbrechen
        {
            get { return _erbrechen; }
            set
            {
                _erbrechen = value;
                HinweisEigenschaftGeaendert("erbrechen");
            }
        }

        //==============================================================================================================
        /// <summary>
        /// Serialisierung - Dauer der Symptome
        /// </summary>
        [DataMember(Name = "sympdau")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSymptomdauer")]
        [AnmerkungenWoerterbucheintrag("wbSymptomdauerInfo")]
        public string dauerSymptome
        {
            get { return _dauerSymptome; }
            set
            {
                // Free text with no parsing or check; every value, including null, is stored and
                // reported.
                _dauerSymptome = value;
                HinweisEigenschaftGeaendert("dauerSymptome");
            }
        }

        //==============================================================================================================
        /// <summary>
        /// Serialisierung - Anzahl milder/moderater Hypoglykämien im letzten Monat
        /// </summary>
        [DataMember(Name = "hyp_a")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbHypoglykaemienInfo")]
        [Woerterbucheintrag("wbHypoglykaemienMildProMonat")]
        [ZahlNullMoeglich]
        public string anzahlHypoglykaemien
        {
            get { return _anzahlHypoglykaemien; }
            set
            {
                // pruefeHypoglykaemienLeicht decides whether the entered count is accepted; only
                // an accepted value is stored and reported.
                if (pruefeHypoglykaemienLeicht(value))
                {
                    _anzahlHypoglykaemien = value;
                    HinweisEigenschaftGeaendert("anzahlHypoglykaemien");
                }
                else
                {
                    // A rejected value leaves the old count in place. It shows a warning built
                    // from wbMeldungEingabeUnglaubhaft with the rejected value inserted, with the
                    // localized wbHypoglykaemienMild text as the second argument.
                    MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungEingabeUnglaubhaft", value), SprachDateien.ladeZeichenKetten("wbHypoglykaemienMild"));
                }
            }
        }

        /// <summary>
        /// Serialisierung - Anzahl schwerer Hypoglykämien im letzten Monat
        /// </summary>
        [DataMember(Name = "hyp_s")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbHypoglykaemienSchwerInfo")]
        [Woerterbucheintrag("wbHypoglykaemienSchwerAnzahl")]
        [ZahlNullMoeglich]
        public string anzahlHypoglykaemienSchwer
        {
            get { return _anzahlHypoglykaemienSchwer; }
            set
            {
                // A value that pruefeHypoglykaemienSchwer rejects is dropped here with no warning
                // and no change notification.
                if (pruefeHypoglykaemienSchwer(value))
                {
                    _anzahlHypoglykaemienSchwer = value;

                    HinweisEigenschaftGeaendert("anzahlHypoglykaemienSchwer");

                    // These adjustments run only when validierungErlaubt is true, and they go
                    // through the anzahlHypoglykaemienKoma property so that its own check applies.
                    // Example: severe "2" with coma "3" sets coma to "2". Severe "0" with coma "1"
                    // first caps coma to "0" and then clears it to an empty string.
                    if (validierungErlaubt)
                    {
                        // die Anzahl Komata kann nicht höher sein, als die schweren Hypos
                        if (Umrechner.stringToInt(value) < Umrechner.stringToInt(anzahlHypoglykaemienKoma))
                            anzahlHypoglykaemienKoma = value;
                        // wenn keine schweren Hypos berichtet werden, dann kann auch das Koma nicht berichtet werden
                        if (Umrechner.stringToInt(value) == 0)
                            anzahlHypoglykaemienKoma = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Serialisierung - Anzahl von Komata
        /// </summary>
        [DataMember(Name = "hyp_koma")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbHypoglykaemienSchwerKomaInfo")]
        [Woerterbucheintrag("wbHypoglykaemienSchwerKomaAnzahl")]
        [ZahlNullMoeglich]
        public string anzahlHypoglykaemienKoma
        {
            get { return _anzahlHypoglykaemienKoma; }
            set
            {
                // The coma count is stored only when pruefeHypoglykaemienKoma accepts it, while
                // the change notification below is raised in either case.
                if (pruefeHypoglykaemienKoma(value))
                { 
                    _anzahlHypoglykaemienKoma = value;
                }
                HinweisEigenschaftGeaendert("anzahlHypoglykaemienKoma");
            }
        }

        //==============================================================================================================
        /// <summary>
        /// Serialisierung - Anzahl Krankheitstage wegen des Diabetes im letzten Halbjahr
        /// </summary>
        [DataMember(Name = "kranktage")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKrankheitstageWegenDiabetesInfo")]
        [Woerterbucheintrag("wbKrankheitstageWegenDiabetes")]
        [ZahlNullMoeglich]
        public string krankheitstage
        {
            get { return _krankheitstage; }
            set
            {
                // The new value is stored before the check below. When fehltage is cleared, the
                // comparison inside the fehltage setter therefore reads the updated
                // krankheitstage.
                _krankheitstage = value;

                // Example: krankheitstage "3" with fehltage "5" clears fehltage, and "0" clears it
                // whatever fehltage holds; the clearing goes through the fehltage property.
                if (validierungErlaubt)
                    // wenn keine Krankheitstage angegeben sind, dann auch keine Fehltage
                    if ((Umrechner.stringToInt(value) == 0) ||  // wenn keine Krankeitstage angegeben sind, dann auch keine Fehltage
                        (Umrechner.stringToInt(value) < Umrechner.stringToInt(fehltage)))     // wenn weniger Krankheitstage angegeben werden, als Fehltage, dann auch keine Fehltage
                        fehltage = ""; // Fehltage auch löschen

                HinweisEigenschaftGeaendert("krankheitstage");
            }
        }

        /// <summary>
        /// Serialisierung - Anzahl Fehltage wegen des Diabetes in Schule/Arbeit im letzten Halbjahr
        /// </summary>
        [DataMember(Name = "fehltage")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFehltageArbeitSchuleWegenDiabetes")]
        [ZahlNullMoeglich]
        public string fehltage
        {
            get { return _fehltage; }
            set
            {
                // With validation, validierungVergleich receives fehltage, krankheitstage, the
                // message key and the two localized labels, and the value is stored only when it
                // returns true; otherwise the old value stays. Without validation, any value is
                // taken as it is. The change is reported in every case.
                if (validierungErlaubt)
                {
                    if (validierungVergleich(Umrechner.stringToInt(value), Umrechner.stringToInt(krankheitstage), "wbMeldungWarnungVergleichAnzahlFalsch", SprachDateien.ladeZeichenKetten("wbFehltageArbeitSchule"), SprachDateien.ladeZeichenKetten("wbKrankheitstage")))
                        _fehltage = value;
                }
                else
                    _fehltage = value;

                HinweisEigenschaftGeaendert("fehltage");
            }
        }

        //==============================================================================================================
        /// <summary>
        /// Serialisierung - Anzahl der Tage im stationären Verlauf in einer anderen Kinder-Diabetes-Klinik
        /// </summary>
        [DataMember(Name = "and_dauer")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTageInAuswaertigerKlinik")]
        [ZahlNullMoeglich]
        public string tageAuswaertigeKlinik
        {
            get { return _tageAuswaertigeKlinik; }
            set
            {
                // Same pattern as krankheitstage: the total is stored first, and then, with
                // validation, the diabetes days are cleared through their property when the total
                // is 0 or smaller, for example a total of "4" against "6" diabetes days.
                _tageAuswaertigeKlinik = value;

                if (validierungErlaubt)
                    // Tage im auswärtigen KH wegen Diabetes
                    if ((Umrechner.stringToInt(value) == 0) ||  // wenn keine Tage angegeben sind, dann auch keine Tage wegen Diabetes
                        (Umrechner.stringToInt(value) < Umrechner.stringToInt(tageAuswaertigeKlinikDiabetes)))     // wenn weniger Tage angegeben werden, als Tage wegen Diabetes, dann auch keine Tage wegen Diabetes
                        tageAuswaertigeKlinikDiabetes = ""; // Tage wegen Diabetes auch löschen

                HinweisEigenschaftGeaendert("tageAuswaertigeKlinik");
            }
        }

        /// <summary>
        /// Serialisierung - Anzahl der Tage im stationären Verlauf in einer anderen Kinder-Diabetes-Klinik wegen Diabetes
        /// </summary>
        [DataMember(Name = "wgdiabetes")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTageInAuswaertigerKlinikWegenDiabetes")]
        [ZahlNullMoeglich]
        public string tageAuswaertigeKlinikDiabetes
        {
            get { return _tageAuswaertigeKlinikDiabetes; }
            set
            {
                // Only null or exactly "0" resets grundAuswaertigeKlinik to the not-entered
                // option, and an empty string does not match this test. The reset happens before
                // the comparison and independently of it, so it applies even when the count itself
                // is then rejected.
                if (validierungErlaubt)
                {
                    // wenn keine Krankheitstage angegeben sind, dann auch keinen Grund für die Behandlung in einer auswärtigen Klinik angeben
                    if ((value == null) || (value.Equals("0")))
                        grundAuswaertigeKlinik = AuswahlOptionen.Klassen.GrundAufnahme.holeOptionNichtEingetragen();

                    // The diabetes days are compared against tageAuswaertigeKlinik and stored only
                    // when validierungVergleich returns true.
                    if (validierungVergleich(Umrechner.stringToInt(value), Umrechner.stringToInt(tageAuswaertigeKlinik), "wbMeldungWarnungVergleichAnzahlFalsch", SprachDateien.ladeZeichenKetten("wbKrankenhaustageDiabetes"), SprachDateien.ladeZeichenKetten("wbGesamtkrankenhaustage")))
                        _tageAuswaertigeKlinikDiabetes = value;
                }
                else
                    _tageAuswaertigeKlinikDiabetes = value;

                HinweisEigenschaftGeaendert("tageAuswaertigeKlinikDiabetes");
            }
        }

        //==============================================================================================================
        /// <summary>
        /// Serialisierung - Grund der stationären Behandlung in einer anderen Klinik
        /// </summary>
        [DataMember(Name = "grund_ext")]
        [Woerterbucheintrag("wbGrundExtern")]
        public int grundAuswaertigeKlinikSrl
        {
            // Numeric storage, done the same way as in aufnahmegrundSrl and using the same
            // GrundAufnahme option list.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(grundAuswaertigeKlinik); }
            set { grundAuswaertigeKlinik = AuswahlOptionen.Klassen.GrundAufnahme.holeOption(value.ToString()); }
        }

        /// <summary>
        /// Grund der stationären Behandlung in einer anderen Klinik
        /// </summary>
        [VomBenutzerAenderbar]
        [WertLeer("0")]
        [Woerterbucheintrag("wbGrundExtern")]
        public AuswahlOptionen.Klassen.GrundAufnahme grundAuswaertigeKlinik
        {
            get { return _grundAuswaertigeKlinik; }
            set
            {
                _grundAuswaertigeKlinik = value;
                HinweisEigenschaftGeaendert("grundAuswaertigeKlinik");
            }
        }

        //==============================================================================================================
        /// <summary>
        /// Serialisierung - Anzahl der Blutzuckermessungen pro Woche
        /// </summary>
        [DataMember(Name = "selbst_bz")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbAnzahlProWoche")]
        [Woerterbucheintrag("wbBlutzuckerMessungen")]
        [ZahlNullMoeglich]
        public string selbstkontrolleBlutzucker
        {
            // Plain string with no check and no change notification.
            get { return _selbstkontrolleBlutzucker; }
            set { _selbstkontrolleBlutzucker = value; }
        }

        /// <summary>
        /// Serialisierung - Anzahl der Urinzuckermessungen pro Woche
        /// </summary>
        [DataMember(Name = "selbst_uz")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbAnzahlProWoche")]
        [Woerterbucheintrag("wbSelbstkontrolleKeton", "wbSelbstkontrolleUrinzucker", AuflistungenAllgemein.artWoerterbuchErsetzung.urinzuckerketon)]
        [ZahlNullMoeglich]
        public string selbstkontrolleUrinzucker
        {
            get { return _selbstkontrolleUrinzucker; }
            set { _selbstkontrolleUrinzucker = value; }
        }

        /// <summary>
        /// Serialisierung - Blutzucker-Tagebuch/Kontinuierliche Glukosemessung pro Woche dokumentiert?
        /// </summary>
        [DataMember(Name = "tagebuch")]
        [AnmerkungenWoerterbucheintrag("wbBlutzuckertagebuchGefuehrt")]
        [Woerterbucheintrag("wbBlutzuckerDoku")]
        public string selbstkontrolleDokumentationSrl
        {
            // The JaNeinLeer option is persisted as its string storage value.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(selbstkontrolleDokumentation); }
            set { selbstkontrolleDokumentation = AuswahlOptionen.Klassen.JaNeinLeer.holeOption(value); }
        }

        /// <summary>
        /// Blutzucker-Tagebuch dokumentiert?
        /// </summary>
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbBlutzuckerDoku")]
        public AuswahlOptionen.Klassen.JaNeinLeer selbstkontrolleDokumentation
        {
            get { return _selbstkontrolleDokumentation; }
            set { _selbstkontrolleDokumentation = value; }
        }

        //==============================================================================================================
        /// <summary>
        /// Serialisierung - kontinuierliche Blutzuckermessung seit wie vielen Tagen?
        /// </summary>
        [DataMember(Name = "cgms")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbTageSeitLetzterDokumentationMax1Jahr")]
        [Woerterbucheintrag("wbBlutzuckerMessungKontinuierlich")]
        public int kontinuierlicheBlutzuckermessung
        {
            get { return _kontinuierlicheBlutzuckermessung; }
            set
            {
                // Values above 365 are capped, so 400 is stored as 365. Values of 365 or below,
                // negatives included, are stored unchanged.
                if (value > 365)
                    _kontinuierlicheBlutzuckermessung = 365;
                else
                    _kontinuierlicheBlutzuckermessung = value;

                HinweisEigenschaftGeaendert("kontinuierlicheBlutzuckermessung");
            }
        }

        //==============================================================================================================
        /// <summary>
        /// Serialisierung - Eine sportliche Betätigung? incl. Vereinssport und Betriebssport - Kenntnis über gesundheitliche Auswirkungen
        /// </summary>
        [DataMember(Name = "sport_woch")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbSportAnleitung", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.umbruch, "wbSportHinweis")]
        [Woerterbucheintrag("wbVereinssport", "wbVereinssportBetrieblichesGesundheitsmanagement", AuflistungenAllgemein.artWoerterbuchErsetzung.vereinssport)]
        [ZahlNullMoeglich]
        public string sport
        {
            get { return _sport; }
            set
            {
                // No parsing or validation; any string, including an empty one, is stored and
                // reported.
                _sport = value;
                HinweisEigenschaftGeaendert("sport");
            }
        }
    }
}
