/*
 * Holds one patient's master data as a data-contract object: name and address, insurance card
 * fields, the diabetes type with its dated milestones, family birth countries and import
 * bookkeeping. The short member names match the stored columns. Most typed properties have a
 * string or int twin (suffix Srl and similar) that the serializer reads and writes. Those twins
 * route through the typed setters, so loaded data passes the same checks and change notices as
 * typed input. While validierungErlaubt is true, setters can show dialogs, refuse values or clear
 * dependent dates, and ladePatient with the lock flag is the loader here that turns it on. Static
 * methods build a DatenbehaelterDBF per call to load, lock, save or delete rows, and the save
 * paths run berechneteFelder first so the checksums match the current data.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Stammdaten;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Verschluesselung;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen.Stammdaten;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen.Allgemein;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Delegaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Dictionaries;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Funktionen.ValidierungDmpExport;
using QuaroVio.Proxy.Funktionen;
using DiabTyp = QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp.DiabTyp;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
/// <summary>
/// Datenstruktur für Stammdaten
/// </summary>
[DataContract(Name = BEZEICHNUNGXMLALIAS, Namespace = "")]
[Woerterbucheintrag("wbStammdaten")]
public class Stamm : BasisEingabeStammdaten
{
    #region Attribute

        /// <summary>
        /// Untyped back reference exposed through vaterElement; that property has no DataMember, so
        /// the value is neither stored nor loaded with the record.
        /// </summary>
        private object _vaterElement;
        /// <summary>
        /// PatNr des Patienten
        /// </summary>
        private int _patnummer;
        /// <summary>
        /// Signatur
        /// </summary>
        private Signatur _signatur;
        /// <summary>
        /// The Original fields keep the names as they were loaded, so anpassungName can tell
        /// whether other tables need the new name. The Phon fields keep a phonetic code that the
        /// name setters recompute.
        /// </summary>
        private string _nachname;
        private string _nachnameOriginal;
        private string _nachnamePhon;
        private string _vorname;
        private string _vornameOriginal;
        private string _vornamePhon;
        private string _geburtsname;
        private string _vorsatzwort;
        /// <summary>
        /// Single nullable store behind three views: geburtsdatum, where DateTime.MinValue stands
        /// for null; geburtsdatumNullable, which is validated; and geburtsdatumSrl, the string used
        /// for serialization.
        /// </summary>
        private DateTime? _geburtsdatum;
        private LandFaul _landFaul;
        private string _plz;
        private string _ort;
        private string _strasse;
        private string _adresszusatz;
        private string _zustellanweisung;
        private string _tel;
        private string _handy;
        private string _email;
        private DateTime? _todestag;
        private StatusBehandlungFaul _aktuellerStatusFaul;
        /// <summary>
        /// Starts as an empty FuzzyDatum rather than null, unlike the insulin, OAD, pump, sensor
        /// and lung transplant dates below, so code such as ErmittleFelderExport can read
        /// textAusgabe on a fresh record.
        /// </summary>
        private FuzzyDatum _manifestationFuzzyDatum = new FuzzyDatum();
        private AuflistungenAllgemein.artFuzzyDatum _manifestationFuzzy;
        /// <summary>
        /// Each therapy date is kept as a FuzzyDatum plus a precision kind; the public getters read
        /// both the date and the precision back out of the FuzzyDatum.
        /// </summary>
        private FuzzyDatum _insulinTherapieFuzzyDatum;
        private AuflistungenAllgemein.artFuzzyDatum _insulinTherapieFuzzy;
        private FuzzyDatum _oadFuzzyDatum;
        private AuflistungenAllgemein.artFuzzyDatum _oadFuzzy;
        private FuzzyDatum _pumpeFuzzyDatum;
        private AuflistungenAllgemein.artFuzzyDatum _pumpeDatumFuzzy;
        private FuzzyDatum _sensorFuzzyDatum;
        private AuflistungenAllgemein.artFuzzyDatum _sensorDatumFuzzy;
        private FuzzyDatum _pumpeAktuellFuzzyDatum;
        private AuflistungenAllgemein.artFuzzyDatum _pumpeAktuellDatumFuzzy;
        /// <summary>
        /// Not a data member of the record; speicherePatient saves it separately through
        /// Diagnose.speichereDatensatz after the master row.
        /// </summary>
        private DictionaryDiagnosen _chronischeDiagnosen;
        private string _chronischeErkrankungen;
        private JaNeinLeer _zoeliakie;
        private JaNeinLeer _hypothyreose;
        private JaNein _konsiliarischeMitbetreuung;
        private string _ortBetreuungInitial;
        private EmpfaengerArztListe _lstArztbriefempfaenger;
        /// <summary>
        /// Stored in the record only as its id, through betreuenderArztSrl.
        /// </summary>
        private BetreuenderArzt _betreuenderArzt;
        private string _fqsdNummer;
        private DMPTeilnahmeFaul _dmpTeilnahmeFaul;
        private string _dmpNummer;
        private DateTime? _dmpDatum;
        private string _kassennummer;
        private string _versichertennummer;
        private string _vknr;
        private string _versStatus1;
        private string _versStatus2;
        private string _kvkGueltig;
        private string _wop;
        private string _versichertenart;
        private string _besonderePersonengruppe;
        private string _kvkGueltigVon;
        private string _dmpKennzeichen;
        private string _hauptVersNachname;
        private string _hauptVersVorname;
        private DateTime? _hauptVersGeburtsdatum;
        /// <summary>
        /// Stored in the record only as its id, through kostentraegerSrl.
        /// </summary>
        private Kostentraeger _kostentraeger;
        private JaNeinLeer _normalwerteGelten;
        private int _geburtsgewicht;
        private double _geburtslaenge;
        private int _schwangerschaftsdauer;
        private double _menarchealter;
        private int _gradBehinderung;
        private JaNein _mitgliedschaftSelbsthilfegruppen;
        private JaNein _diabetespassAusgegeben;
        private JaNeinLeer _vaterGeborenInD;
        private JaNeinLeer _mutterGeborenInD;
        private JaNeinLeer _patientGeborenInD;
        private SeitWannDaFaul _vaterInDSeitFaul;
        private SeitWannDaFaul _mutterInDSeitFaul;
        private SeitWannDaFaul _patientInDSeitFaul;
        private Land _geburtslandVater;
        private Land _geburtslandMutter;
        private Land _geburtslandPatient;
        private string _hlaA1;
        private string _hlaA2;
        private string _hlaB1;
        private string _hlaB2;
        private string _hlaC1;
        private string _hlaC2;
        private string _hlaDR1;
        private string _hlaDR2;
        private string _hlaDQ1;
        private string _hlaDQ2;
        private DateTime? _datumLungentransplantation;
        private AuflistungenAllgemein.artFuzzyDatum _datumLungentransplantationFuzzy;
        private FuzzyDatum _lungentransplantationFuzzyDatum;
        private string _mukoviszidoseGenotyp;
        private JaNeinLeer _teilnahmeGaDiaKi;
        private DateTime? _datumTeilnahmeGaDiaKi;
        private int _plzManifestation;
        private string _kisPatientennummer;
        /// <summary>
        /// checkval, the Austrian checksum and the COACH hash key are recomputed by
        /// berechneteFelder in speicherePatient, speicherePatientImport and
        /// speicherePatientZusammenfuehren, so values assigned by hand are replaced on those saves.
        /// </summary>
        private int _checkval;
        private string _checksummeOesterreich;
        private DateTime? _aktDat;
        private string _vorhandeneUntersuchungsarten;
        private string _hashKeyCOACH;
        private string _dpvKey;
        /// <summary>
        /// Target number for the import paths: speicherePatientImport passes it as sonstige1, and
        /// the two import procedures receive it next to patnummer.
        /// </summary>
        private int _neuePatientennummer;
        private bool _zugeordnet;
        private AuflistungenPatiententransfer.artZuordnungTransfer _artZugeordnet;
        /// <summary>
        /// Gibt an, ob von der Datenimportstelle Daten aus der ADT-Nachricht berücksichtigt werden sollen
        /// </summary>
        private bool _hl7ImportDatenAusADT;
        /// <summary>
        /// Gibt an, ob von der Datenimportstelle Daten aus der ORU-Nachricht berücksichtigt werden sollen
        /// </summary>
        private bool _hl7ImportDatenAusORU;
        /// <summary>
        /// Liste der Termine des Patient
        /// </summary>
        private TerminListe _listeTermine;
        /// <summary>
        /// Liste der Termine, die für den Druck ausgewählt wurden
        /// </summary>
        private TerminListe _druckListe;
        
        /// <summary>
        /// These fields start non-null, so a new record can be bound and read without null checks,
        /// for example diabetestypFaul in HoleDiabetesdatumFuzzy or titel in the Empfaenger
        /// conversion.
        /// </summary>
        private string _adressNotizen = string.Empty;
        private GeschlechtFaul _geschlechtFaul = new GeschlechtFaul();
        private DiabetesTypFaul _diabetestypFaul = new DiabetesTypFaul();
        private FuzzyDatum _fuzzyDatumTyp1Stadium1=new FuzzyDatum();
        private FuzzyDatum _fuzzyDatumTyp1Stadium2=new FuzzyDatum();
        private string _titel = "";
    #endregion

    #region Eigenschaften

        /// <summary>
        /// Raises its change notice under an explicit name. It carries no DataMember and so stays
        /// outside the stored record.
        /// </summary>
        public object vaterElement
        {
            get => _vaterElement;
            set
            {
                _vaterElement = value;
                HinweisEigenschaftGeaendert(nameof(vaterElement));
            }
        }
        /// <summary>
        /// Key of the record. The value -1 marks a patient not yet saved: the patientenInfo texts
        /// are empty for it, and ladePatient with the lock flag skips the database for it.
        /// </summary>
        [DataMember(Name = BEZEICHNUNGPATNR)]
        [Woerterbucheintrag("wbPatientennummer")]
        public int patnummer
        {
            get => _patnummer;
            set
            {
                _patnummer = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "signatur")]
        [Woerterbucheintrag("wbSignatur")]
        public Signatur signatur
        {
            get => _signatur;
            set
            {
                _signatur = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "name")]
        [Required(ErrorMessage = "wbMeldungEingabeFehlend")]
        [Woerterbucheintrag("wbNachname")]
        [VomBenutzerAenderbar]
        [CsvUeberschrift("name", 1)]
        [ZeichenkettenKonvertierung]
        [ParameterVersichertenkarte("nachname", true)]
        public string nachname
        {
            get => _nachname;
            set
            {
                _nachname = value;
                // nachnamePhon ignores the value passed and encodes the field assigned just above,
                // so _nachname must be set first. patientenInfoKurz is notified because it is
                // built from the name.
                nachnamePhon = value;
                HinweisEigenschaftGeaendert();
                HinweisEigenschaftGeaendert(nameof(patientenInfoKurz));
            }
        }
        /// <summary>
        /// Both ladePatient overloads set it to the loaded surname, and anpassungName compares it
        /// with the current one; its setter raises no notice.
        /// </summary>
        [DataMember]
        public string nachnameOriginal
        {
            get => _nachnameOriginal;
            set => _nachnameOriginal = value;
        }

        /// <summary>
        /// The setter ignores its argument and stores the Kölner Phonetik code of the current
        /// nachname; when nachname is null, the previous code is left in place. It has no
        /// DataMember, so it is rebuilt by the name setter rather than loaded.
        /// </summary>
        public string nachnamePhon
        {
            get => _nachnamePhon;
            set
            {
                if (nachname != null)
                {
                    _nachnamePhon = KoelnerPhonetik.Encode(nachname);
                }
            }
        }

        [DataMember(Name = "vorname")]
        [Required(ErrorMessage = "wbMeldungEingabeFehlend")]
        [Woerterbucheintrag("wbVorname")]
        [VomBenutzerAenderbar]
        [CsvUeberschrift("vorname", 2)]
        [ZeichenkettenKonvertierung]
        [ParameterVersichertenkarte("vorname", true)]
        public string vorname
        {
            get => _vorname;
            set
            {
                _vorname = value;
                vornamePhon = value;
                HinweisEigenschaftGeaendert();
                HinweisEigenschaftGeaendert(nameof(patientenInfoKurz));
            }
        }
        [DataMember]
        public string vornameOriginal
        {
            get => _vornameOriginal;
            set => _vornameOriginal = value;
        }
        /// <summary>
        /// Same scheme as nachnamePhon: the argument is ignored and the code is computed from the
        /// current first name.
        /// </summary>
        public string vornamePhon
        {
            get => _vornamePhon;
            set
            {
                if (_vorname != null)
                {
                    _vornamePhon = KoelnerPhonetik.Encode(vorname);
                }
            }
        }

        [DataMember(Name = "geb_name")]
        [Woerterbucheintrag("wbNameGeburt")]
        [VomBenutzerAenderbar]
        [ZeichenkettenKonvertierung]
        public string Geburtsname
        {
            get => _geburtsname;
            set
            {
                _geburtsname = value;
                HinweisEigenschaftGeaendert(nameof(Geburtsname));
            }
        }

        [DataMember(Name = "titel")]
        [Woerterbucheintrag("wbTitel")]
        [VomBenutzerAenderbar]
        [CsvUeberschrift("titel", 3)]
        [ZeichenkettenKonvertierung]
        public string titel
        {
            get => _titel;
            set
            {
                _titel = value;
                HinweisEigenschaftGeaendert(nameof(titel));
            }
        }

        [DataMember(Name = "vorsatzwor")]
        [Woerterbucheintrag("wbVorsatzwort")]
        [VomBenutzerAenderbar]
        [ZeichenkettenKonvertierung]
        [ParameterVersichertenkarte("vorsatzwort")]
        [AnmerkungenWoerterbucheintrag("wbVorsatzwortInfo")]
        public string vorsatzwort
        {
            get => _vorsatzwort;
            set
            {
                _vorsatzwort = value;
                HinweisEigenschaftGeaendert(nameof(vorsatzwort));
            }
        }

        /// <summary>
        /// Serialized form of the birth date. The setter goes through geburtsdatumNullable, so a
        /// loaded value meets the same checks as an entered one while validation is enabled.
        /// </summary>
        [DataMember(Name = "geb_dat")]
        [Woerterbucheintrag("wbGeburtsdatum")]
        [IstDatum]
        [ParameterVersichertenkarte("gebdat", true)]
        public string geburtsdatumSrl
        {
            get => Umrechner.holeDatum(geburtsdatumNullable);
            set => geburtsdatumNullable = Umrechner.setzeDatum(value);
        }
        /// <summary>
        /// Non-nullable view for display and arithmetic: a missing date reads as DateTime.MinValue,
        /// and assigning MinValue stores null. Unlike geburtsdatumNullable, this setter skips every
        /// check; gleichePatientenAn and patientKopierenImport assign the birth date through it.
        /// </summary>
        public DateTime geburtsdatum
        {
            get => _geburtsdatum ?? DateTime.MinValue;
            set
            {
                _geburtsdatum = value;
                // Example: assigning DateTime.MinValue first stores it and then replaces it with
                // null, so geburtsdatumNullable reads null afterwards.
                if (value == DateTime.MinValue)
                {
                    _geburtsdatum = null;
                }
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Bound, validated birth date. Clearing an existing date first asks the base class whether
        /// that is allowed. Then validiereGeburtsdatum checks the new value together with the sex.
        /// A refused value leaves the old date in place and raises no notice.
        /// </summary>
        [Required(ErrorMessage = "wbMeldungEingabeFehlend")]
        [ValidierungDatum(AuflistungenStammdaten.datumsfelder.geburtstag, 1)]
        [Woerterbucheintrag("wbGeburtsdatum")]
        [VomBenutzerAenderbar]
        [CsvUeberschrift("geb_dat", 4)]
        public DateTime? geburtsdatumNullable
        {
            get => _geburtsdatum;
            set
            {
                // Only a change from a date to null triggers the base check, and only while
                // validation is enabled; any other change passes straight on to
                // validiereGeburtsdatum.
                if (!PruefeLeerenWerteGeburtsdatumNotwendigUndLeeren(_geburtsdatum, value))
                    return;
                if (validiereGeburtsdatum(_geburtsdatum, value, geschlechtFaul))
                {
                    _geburtsdatum = value;
                    // patientenInfoGeburtsdatum and alterPatient are derived from this date, so
                    // their bindings are told to read again.
                    HinweisEigenschaftGeaendert();
                    HinweisEigenschaftGeaendert(nameof(patientenInfoGeburtsdatum));
                    HinweisEigenschaftGeaendert(nameof(alterPatient));
                }
            }
        }

        /// <summary>
        /// setzePLZ reads this country at the moment plz is assigned, so the zero padding follows
        /// the country of that moment. Changing the country later does not re-pad a postcode that
        /// is already stored, and this setter raises no notice.
        /// </summary>
        [DataMember(Name = "landkurz")]
        [Woerterbucheintrag("wbLand")]
        [VomBenutzerAenderbar]
        public LandFaul landFaul
        {
            get => _landFaul;
            set => _landFaul = value;
        }

        /// <summary>
        /// Long country text derived from landFaul for the stored record; the empty setter lets the
        /// serializer write the member without changing the country.
        /// </summary>
        [DataMember(Name = "land")]
        [Woerterbucheintrag("wbLand")]
        public string landLang
        {
            get => landFaul.holeSpeicherwertLang();
            set { }
        }

        /// <summary>
        /// Numeric form of the postcode. The getter returns 0 when plz is empty or not a number,
        /// and the setter writes the number's text through plz. Example: 1067 becomes "1067", which
        /// setzePLZ pads to "01067" when the country is D. 0 becomes "0", which setzePLZ turns into
        /// an empty postcode.
        /// </summary>
        [DataMember(Name = "plz")]
        [Woerterbucheintrag("wbPostleitzahlKurz")]
        public int plzSrl
        {
            get => int.TryParse(plz, out var plzZahl) ? plzZahl : 0;
            set => plz = value.ToString();
        }

        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbPostleitzahlKurz")]
        [CsvUeberschrift("plz", 6)]
        [ParameterVersichertenkarte("plz")]
        public string plz
        {
            get => _plz;
            set
            {
                // Every assignment, including the one from plzSrl, passes through setzePLZ before
                // it is stored.
                _plz = setzePLZ(value);
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "ort")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbWohnort")]
        [CsvUeberschrift("ort", 7)]
        [ZeichenkettenKonvertierung]
        [ParameterVersichertenkarte("ort")]
        public string ort
        {
            get => _ort;
            set => _ort = value;
        }

        [DataMember(Name = "strasse")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbStrasse")]
        [CsvUeberschrift("strasse", 5)]
        [ZeichenkettenKonvertierung]
        [ParameterVersichertenkarte("strasse")]
        public string strasse
        {
            get => _strasse;
            set => _strasse = value;
        }

        [DataMember(Name = "adrzusatz")]
        [Woerterbucheintrag("wbAdresszusatz")]
        [VomBenutzerAenderbar]
        [ZeichenkettenKonvertierung]
        [ParameterVersichertenkarte("adrzusatz")]
        public string adresszusatz
        {
            get => _adresszusatz;
            set
            {
                _adresszusatz = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "zustellanw")]
        [Woerterbucheintrag("wbZustellanweisungKurz")]
        [AnmerkungenWoerterbucheintrag("wbZustellanweisungInfo")]
        [VomBenutzerAenderbar]
        [ZeichenkettenKonvertierung]
        public string Zustellanweisung
        {
            get => _zustellanweisung;
            set
            {
                _zustellanweisung = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Plain setter without a notice. The birth date check, validiereDiabetestyp and the
        /// menarche reset in validierung read it.
        /// </summary>
        [DataMember(Name = "geschl")]
        [Required(ErrorMessage = "wbMeldungEingabeFehlend")]
        [Woerterbucheintrag("wbGeschlecht")]
        [VomBenutzerAenderbar]
        [CsvUeberschrift("geschl", 8)]
        public GeschlechtFaul geschlechtFaul
        {
            get => _geschlechtFaul;
            set => _geschlechtFaul = value;
        }

        [DataMember(Name = "tel")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTelefonnummer")]
        [ZeichenkettenKonvertierung]
         public string tel
        {
            get => _tel;
            set => _tel = value;
        }

        [DataMember(Name = "handy")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbHandynummer")]
        [ZeichenkettenKonvertierung]
        public string handy
        {
            get => _handy;
            set => _handy = value;
        }

        [DataMember(Name = "email")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbEMailAdresse")]
        public string email
        {
            get => _email;
            set => _email = value;
        }

        [DataMember(Name = "adr_notiz")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbAdressNotizen")]
        [ZeichenkettenKonvertierung]
        public string AdressNotizen
        {
            get => _adressNotizen;
            set
            {
                _adressNotizen = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "tod_dat")]
        [IstDatum]
        [Woerterbucheintrag("wbTodesdatum")]
        public string todestagSrl
        {
            get => Umrechner.holeDatum(todestag);
            set => todestag = Umrechner.setzeDatum(value);
        }

        /// <summary>
        /// Death date, stored only if validiereDatum accepts it for the tod field. A non-null date
        /// also switches the treatment status to deceased, while clearing the date leaves the
        /// status as it is. leereTodesTagBeiNichtVerstorben handles the opposite direction.
        /// </summary>
        [DatumVonGeburtsdatumAbhaengig("wbTodestag")]
        [ValidierungDatum(AuflistungenStammdaten.datumsfelder.tod, 6)]
        [Woerterbucheintrag("wbTodesdatum")]
        [VomBenutzerAenderbar]
        public DateTime? todestag
        {
            get => _todestag;
            set
            {
                if (validiereDatum(_todestag, value, AuflistungenStammdaten.datumsfelder.tod))
                {
                    _todestag = value;
                    HinweisEigenschaftGeaendert();
                    // aktuellerStatusFaul is created in the constructor, so it is present here
                    // unless a caller has replaced it with null.
                    if (value != null) aktuellerStatusFaul.setzeOptionTod();
                }
            }
        }
        [DataMember(Name = "status")]
        [AnmerkungenWoerterbucheintrag("wbStatusAktuellInfo")]
        [Woerterbucheintrag("wbStatusAktuell")]
        [VomBenutzerAenderbar]
        public StatusBehandlungFaul aktuellerStatusFaul
        {
            get => _aktuellerStatusFaul;
            set => _aktuellerStatusFaul = value;
        }
  
        /// <summary>
        /// Decides which date counts as the diagnosis date (see HoleDiabetesdatumFuzzy) and which
        /// date property pruefeDiabetesdatum requires. Its setter raises no notice;
        /// AktualisierePatientenInfoDiabetes raises the notice for patientenInfoDiabetes instead.
        /// </summary>
        [Required(ErrorMessage = "wbMeldungEingabeFehlend")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbDiabetestypAnmerkung")]
        [Woerterbucheintrag("wbDiabetestyp")]
        [DataMember(Name = "diab_typ")]
        [CsvUeberschrift("diab_typ", 13)]
        public DiabetesTypFaul diabetestypFaul
        {
            get => _diabetestypFaul;
            set => _diabetestypFaul = value;
        }

        /// <summary>
        /// String twin of manifestationNullable, used by the serializer and by
        /// diabetesTypArztbrief. It passes through the nullable setter and therefore through its
        /// clearing question.
        /// </summary>
        [DataMember(Name = "dia_dat")]
        [IstDatum]
        [AnmerkungenWoerterbucheintrag("wbDatumFuzzyNachGeburtInfo", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.ersetzung, "wbDiabetesdatum"    )]
        [Woerterbucheintrag("wbDiabetesdatum")]
        public string manifestationSrl
        {
            get => Umrechner.holeDatum(manifestationNullable);
            set => manifestationNullable = Umrechner.setzeDatum(value);
        }
        /// <summary>
        /// Date view of manifestationFuzzyDatum. Setting null while any of six therapy or DMP dates
        /// holds a value asks whether to clear them, and declining returns without change.
        /// Otherwise the new date is wrapped with the current precision and handed to
        /// manifestationFuzzyDatum, which validates again.
        /// </summary>
        [Woerterbucheintrag("wbDiabetesdatum")]
        public DateTime? manifestationNullable
        {
            get => FuzzyDatum.ladeDatum(manifestationFuzzyDatum);
            set
            {
                if (!leereWerteDatumsfelderNullableVonManifestationsdatumAbhaengig(value))
                    return;
                HinweisEigenschaftGeaendert();
                HinweisEigenschaftGeaendert(nameof(patientenInfoDiabetes));
                // Combines the new date with the precision currently held in
                // manifestationFuzzyDatum, so changing only the date keeps the chosen precision.
                manifestationFuzzyDatum = new FuzzyDatum(manifestationFuzzy, value);
            }
        }
        /// <summary>
        /// Diagnosis date for type 1 stage 3 and for all forms other than type 1. With validation
        /// on, a value that validiereDatum refuses is not stored. Clearing it while dependent dates
        /// hold values needs the user's consent; in this class the
        /// DatumVonManifestationsdatumAbhaengig marker sits on the insulin, OAD, pump, current
        /// pump, sensor, DMP and GaDiaKi start dates. The dependents are emptied only after the new
        /// value is stored.
        /// </summary>
        [DatumVonGeburtsdatumAbhaengig("wbDiabetesSeit")]
        [Woerterbucheintrag("wbDiabetesdatum")]
        [ValidierungDatum(AuflistungenStammdaten.datumsfelder.manifestation, 2.3, "ErmittleBezeichnungDiabetesdatum")]
        [VomBenutzerAenderbar]
        public FuzzyDatum manifestationFuzzyDatum
        {
            get => _manifestationFuzzyDatum;
            set
            {
                if (validierungErlaubt)
                {
                    if (validiereDatum(_manifestationFuzzyDatum, value, AuflistungenStammdaten.datumsfelder.manifestation))
                    {
                        var lstEigenschaften = HoleListeEigenschaftenVonManinfestationsdatumAbhaengig();
                        // True only when the date was cleared and at least one dependent property
                        // still holds a value.
                        var wurdeWertGeleert = PruefeLeerenAbhaengigerDatumsfelderNotwendig(_manifestationFuzzyDatum,
                            value, lstEigenschaften);
                        // Declining leaves both the old date and the dependent dates untouched.
                        if (wurdeWertGeleert && !PruefeFelderLeerenDiabetesGewuenscht(lstEigenschaften))
                            return;
                        _manifestationFuzzyDatum = value;
                        HinweisEigenschaftGeaendert();
                        HinweisEigenschaftGeaendert(nameof(patientenInfoDiabetes));
                        // Clearing after the assignment means the dependent setters run while the
                        // diagnosis date is already empty.
                        if (wurdeWertGeleert) LeereWerteDatumsfelder(lstEigenschaften);
                    }
                }
                else
                {
                    // With validation off, for example while a record is being filled before
                    // ladePatient enables it, the value is taken without any check.
                    _manifestationFuzzyDatum = value;
                    HinweisEigenschaftGeaendert();
                    HinweisEigenschaftGeaendert(nameof(patientenInfoDiabetes));
                }
            }
        }
        [DataMember(Name = "diadatfuz")]
        [Woerterbucheintrag("wbGenauigkeitDatumManifestation")]
        public string manifestationFuzzySrl
        {
            get => SprachDateien.ladeEnumMemberWert(manifestationFuzzy);
            set => manifestationFuzzy = FuzzyDatum.ladeArtFuzzy(value);
        }
        /// <summary>
        /// Precision of the diagnosis date, read from the FuzzyDatum. Setting it rebuilds the
        /// FuzzyDatum from the new precision and the current date, so the change passes the same
        /// validation as a new date.
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitDatumManifestation")]
        public AuflistungenAllgemein.artFuzzyDatum manifestationFuzzy
        {
            get => FuzzyDatum.ladeArtFuzzy(manifestationFuzzyDatum);
            set
            {
                _manifestationFuzzy = value;
                manifestationFuzzyDatum = new FuzzyDatum(value, manifestationNullable);
                HinweisEigenschaftGeaendert(nameof(patientenInfoDiabetes));
            }
        }
        /// <summary>
        /// String twin of the type 1 stage 1 start; it follows the same chain as the diagnosis
        /// date: string, then DateTime?, then FuzzyDatum.
        /// </summary>
        [DataMember(Name = "st1_dat")]
        [IstDatum]
        [AnmerkungenWoerterbucheintrag("wbDatumFuzzyNachGeburtInfo", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.ersetzung, "wbBeginnDiabetesTyp1Stadium1")]
        [Woerterbucheintrag("wbBeginnDiabetesTyp1Stadium1")]
        public string DatumTyp1Stadium1Srl
        {
            get => Umrechner.holeDatum(DatumTyp1Stadium1Nullable);
            set => DatumTyp1Stadium1Nullable = Umrechner.setzeDatum(value);
        }
        /// <summary>
        /// Unlike manifestationNullable, clearing this date runs no check on dependent fields
        /// before the FuzzyDatum is replaced.
        /// </summary>
        [Woerterbucheintrag("wbBeginnDiabetesTyp1Stadium1")]
        public DateTime? DatumTyp1Stadium1Nullable
        {
            get => FuzzyDatum.ladeDatum(FuzzyDatumTyp1Stadium1);
            set
            {
              
                HinweisEigenschaftGeaendert();
                HinweisEigenschaftGeaendert(nameof(patientenInfoDiabetes));
                FuzzyDatumTyp1Stadium1 = new FuzzyDatum(ArtFuzzyTyp1Stadium1, value);
            }
        }
        /// <summary>
        /// Start of type 1 stage 1, used as the diagnosis date when the type is stage 1. A refused
        /// value is not stored, but the property's own notice is raised either way, so bound
        /// controls read back the value actually kept.
        /// </summary>
        [DatumVonGeburtsdatumAbhaengig("wbStadium1Seit")]
        [Woerterbucheintrag("wbBeginnDiabetesTyp1Stadium1")]
        [ValidierungDatum(AuflistungenStammdaten.datumsfelder.diabetesTyp1Stadium1, 2.1)]
        [VomBenutzerAenderbar]
        public FuzzyDatum FuzzyDatumTyp1Stadium1
        {
            get => _fuzzyDatumTyp1Stadium1;
            set
            {
                if (!LeereWerteDatumsfelderDiabetesTyp1Vorstufen(_fuzzyDatumTyp1Stadium1, value))
                    return;
                if (validiereDatum(_fuzzyDatumTyp1Stadium1, value, AuflistungenStammdaten.datumsfelder.diabetesTyp1Stadium1))
                {
                    _fuzzyDatumTyp1Stadium1 = value;
                    HinweisEigenschaftGeaendert(nameof(patientenInfoDiabetes));
                }
                HinweisEigenschaftGeaendert(nameof(FuzzyDatumTyp1Stadium1));
            }
        }
        [DataMember(Name = "st1datfuz")]
        [Woerterbucheintrag("wbGenauigkeitDatumTyp1Stadium1")]
        public string ArtFuzzyTyp1Stadium1Srl
        {
            get => SprachDateien.ladeEnumMemberWert(ArtFuzzyTyp1Stadium1);
            set => ArtFuzzyTyp1Stadium1 = FuzzyDatum.ladeArtFuzzy(value);
        }
        /// <summary>
        /// Setting the precision rebuilds the stage 1 FuzzyDatum from it and the current stage 1
        /// date.
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitDatumTyp1Stadium1")]
        public AuflistungenAllgemein.artFuzzyDatum ArtFuzzyTyp1Stadium1
        {
            get => FuzzyDatum.ladeArtFuzzy(FuzzyDatumTyp1Stadium1);
            set
            {
                FuzzyDatumTyp1Stadium1 = new FuzzyDatum(value, DatumTyp1Stadium1Nullable);
                HinweisEigenschaftGeaendert(nameof(patientenInfoDiabetes));
            }
        }

        /// <summary>
        /// String twin of the type 1 stage 2 start, with the same string to DateTime? to FuzzyDatum
        /// chain.
        /// </summary>
        [DataMember(Name = "st2_dat")]
        [IstDatum]
        [AnmerkungenWoerterbucheintrag("wbDatumFuzzyNachGeburtInfo", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.ersetzung, "wbBeginnDiabetesTyp1Stadium2")]
        [Woerterbucheintrag("wbBeginnDiabetesTyp1Stadium2")]
        public string DatumTyp1Stadium2Srl
        {
            get => Umrechner.holeDatum(DatumTyp1Stadium2Nullable);
            set => DatumTyp1Stadium2Nullable = Umrechner.setzeDatum(value);
        }

        /// <summary>
        /// As for stage 1, the notices come first, then the rebuilt FuzzyDatum goes through the
        /// validated setter.
        /// </summary>
        [Woerterbucheintrag("wbBeginnDiabetesTyp1Stadium2")]
        public DateTime? DatumTyp1Stadium2Nullable
        {
            get => FuzzyDatum.ladeDatum(FuzzyDatumTyp1Stadium2);
            set
            {
                HinweisEigenschaftGeaendert();
                HinweisEigenschaftGeaendert(nameof(patientenInfoDiabetes));
                FuzzyDatumTyp1Stadium2 = new FuzzyDatum(ArtFuzzyTyp1Stadium2, value);
            }
        }
        /// <summary>
        /// Start of type 1 stage 2, the diagnosis date when the type is stage 2. It is validated
        /// against the diabetesTyp1Stadium2 rules, and its own notice is raised even when the value
        /// is refused.
        /// </summary>
        [DatumVonGeburtsdatumAbhaengig("wbStadium2Seit")]
        [Woerterbucheintrag("wbBeginnDiabetesTyp1Stadium2")]
        [ValidierungDatum(AuflistungenStammdaten.datumsfelder.diabetesTyp1Stadium2, 2.2)]
        [VomBenutzerAenderbar]
        public FuzzyDatum FuzzyDatumTyp1Stadium2
        {
            get => _fuzzyDatumTyp1Stadium2;
            set
            {
                if (!LeereWerteDatumsfelderDiabetesTyp1Vorstufen(_fuzzyDatumTyp1Stadium1, value))
                    return;
                if (validiereDatum(_fuzzyDatumTyp1Stadium2, value, AuflistungenStammdaten.datumsfelder.diabetesTyp1Stadium2))
                {
                    _fuzzyDatumTyp1Stadium2 = value;
                    HinweisEigenschaftGeaendert(nameof(patientenInfoDiabetes));
                }
                HinweisEigenschaftGeaendert(nameof(FuzzyDatumTyp1Stadium2));
            }
        }
        [DataMember(Name = "st2datfuz")]
        [Woerterbucheintrag("wbGenauigkeitDatumTyp1Stadium2")]
        public string ArtFuzzyTyp1Stadium2Srl
        {
            get => SprachDateien.ladeEnumMemberWert(ArtFuzzyTyp1Stadium2);
            set => ArtFuzzyTyp1Stadium2 = FuzzyDatum.ladeArtFuzzy(value);
        }
        [Woerterbucheintrag("wbGenauigkeitDatumTyp1Stadium2")]
        public AuflistungenAllgemein.artFuzzyDatum ArtFuzzyTyp1Stadium2
        {
            get => FuzzyDatum.ladeArtFuzzy(FuzzyDatumTyp1Stadium2);
            set
            {
                FuzzyDatumTyp1Stadium2 = new FuzzyDatum(value, DatumTyp1Stadium2Nullable);
                HinweisEigenschaftGeaendert(nameof(patientenInfoDiabetes));
            }
        }

        /// <summary>
        /// Diagnosis date chosen by type. Stage 1 and stage 2 of type 1 use their own start dates,
        /// and stage 3 and every form other than type 1 use manifestationFuzzyDatum. A type 1 value
        /// that matches none of the three stages gives null. This is the value exported as the
        /// dia_dat CSV column.
        /// </summary>
        [CsvUeberschrift("dia_dat", 10)]
        public FuzzyDatum DiabetesDiagnoseDatumFuzzy => HoleDiabetesdatumFuzzy(diabetestypFaul);

        /// <summary>
        /// String twin of the insulin start. Like the other therapy dates, it goes string to
        /// DateTime? (insulinTherapie) to FuzzyDatum (insulinTherapieFuzzyDatum), each layer
        /// calling the next setter.
        /// </summary>
        [DataMember(Name = "insul_dat")]
        [IstDatum]
        [AnmerkungenWoerterbucheintrag("wbDatumFuzzyNachGeburtInfo", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.ersetzung, "wbDatumInsulin" )]
        [Woerterbucheintrag("wbDatumInsulin","wbInsulinSeit" )]
        public string insuldat
        {
            get => Umrechner.holeDatum(insulinTherapie);
            set => insulinTherapie = Umrechner.setzeDatum(value);
        }
        /// <summary>
        /// Wraps the new date with the current insulin precision and passes it to the validated
        /// FuzzyDatum setter.
        /// </summary>
        [Woerterbucheintrag("wbDatumInsulin","wbInsulinSeit" )]
        public DateTime? insulinTherapie
        {
            get => FuzzyDatum.ladeDatum(insulinTherapieFuzzyDatum);
            set
            {
                HinweisEigenschaftGeaendert();
                insulinTherapieFuzzyDatum = new FuzzyDatum(insulinTherapieFuzzy, value);
            }
        }
        /// <summary>
        /// Insulin start, marked as depending on both the birth date and the diagnosis date, so
        /// clearing the diagnosis date can empty it. A value refused by validiereDatum is not
        /// stored, yet the notice is raised so the display returns to the kept value.
        /// </summary>
        [DatumVonGeburtsdatumAbhaengig("wbInsulinSeit")]
        [DatumVonManifestationsdatumAbhaengig("wbInsulinSeit")]
        [Woerterbucheintrag("wbDatumInsulin","wbInsulinSeit" )]
        [ValidierungDatum(AuflistungenStammdaten.datumsfelder.insulin, 3)]
        [VomBenutzerAenderbar]
        public FuzzyDatum insulinTherapieFuzzyDatum
        {
            get => _insulinTherapieFuzzyDatum;
            set
            {
                if (validiereDatum(_insulinTherapieFuzzyDatum, value, AuflistungenStammdaten.datumsfelder.insulin))
                {
                    _insulinTherapieFuzzyDatum = value;
                }
                HinweisEigenschaftGeaendert();
            }
        }
        [DataMember(Name = "insdatfuz")]
        [Woerterbucheintrag("wbGenauigkeitAngabeInsulinSeit")]
        public string insulinTherapieFuzzySrl
        {
            get => SprachDateien.ladeEnumMemberWert(insulinTherapieFuzzy);
            set => insulinTherapieFuzzy = FuzzyDatum.ladeArtFuzzy(value);
        }
        /// <summary>
        /// Setting the precision rebuilds the FuzzyDatum from it and insulinTherapie, which reads
        /// the date back out of the current FuzzyDatum.
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitAngabeInsulinSeit")]
        public AuflistungenAllgemein.artFuzzyDatum insulinTherapieFuzzy
        {
            get => FuzzyDatum.ladeArtFuzzy(insulinTherapieFuzzyDatum);
            set
            {
                _insulinTherapieFuzzy = value;
                insulinTherapieFuzzyDatum = new FuzzyDatum(value, insulinTherapie);
            }
        }
        [DataMember(Name = "oral_dat")]
        [IstDatum]
        [AnmerkungenWoerterbucheintrag("wbDatumFuzzyNachGeburtInfo", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.ersetzung, "wbDatumOAD" )]
        [Woerterbucheintrag("wbDatumOAD","wbAntidiabetikaOralBeginn" )]
        public string datumOADSrl
        {
            get => Umrechner.holeDatum(datumOAD);
            set => datumOAD = Umrechner.setzeDatum(value);
        }
        [Woerterbucheintrag("wbDatumOAD","wbAntidiabetikaOralBeginn" )]
        public DateTime? datumOAD
        {
            get => FuzzyDatum.ladeDatum(oadFuzzyDatum);
            set
            {
                HinweisEigenschaftGeaendert();
                oadFuzzyDatum = new FuzzyDatum(oadFuzzy, value);
            }
        }
        /// <summary>
        /// Start of oral antidiabetics, with the same pattern as the insulin start. It depends on
        /// the birth and diagnosis dates and is stored only when validiereDatum accepts it for the
        /// oad field.
        /// </summary>
        [DatumVonGeburtsdatumAbhaengig("wbAntidiabetikaOralSeit")]
        [DatumVonManifestationsdatumAbhaengig("wbAntidiabetikaOralSeit")]
        [ValidierungDatum(AuflistungenStammdaten.datumsfelder.oad, 3, 5)]
        [Woerterbucheintrag("wbDatumOAD", "wbAntidiabetikaOralSeit")]
        [VomBenutzerAenderbar]
        public FuzzyDatum oadFuzzyDatum
        {
            get => _oadFuzzyDatum;
            set
            {
                if (validiereDatum(_oadFuzzyDatum, value, AuflistungenStammdaten.datumsfelder.oad))
                {
                    _oadFuzzyDatum = value;
                }
                HinweisEigenschaftGeaendert();
            }
        }
        [DataMember(Name = "oraldatfuz")]
        [Woerterbucheintrag("wbGenauigkeitAngabeOADSeit")]
        public string oadFuzzySrl
        {
            get => SprachDateien.ladeEnumMemberWert(oadFuzzy);
            set => oadFuzzy = FuzzyDatum.ladeArtFuzzy(value);
        }
        [Woerterbucheintrag("wbGenauigkeitAngabeOADSeit")]
        public AuflistungenAllgemein.artFuzzyDatum oadFuzzy
        {
            get => FuzzyDatum.ladeArtFuzzy(oadFuzzyDatum);
            set
            {
                _oadFuzzy = value;
                oadFuzzyDatum = new FuzzyDatum(value, datumOAD);
            }
        }
        [DataMember(Name = "pumpe_dat")]
        [IstDatum]
        [AnmerkungenWoerterbucheintrag("wbDatumFuzzyNachGeburtInfo", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.ersetzung, "wbDatumPumpe" )]
        [Woerterbucheintrag("wbDatumPumpe","wbPumpeSeitInfo" )]
        public string pumpeDatumSrl
        {
            get => Umrechner.holeDatum(pumpeDatum);
            set => pumpeDatum = Umrechner.setzeDatum(value);
        }
        [Woerterbucheintrag("wbDatumPumpe","wbPumpeSeitInfo" )]
        public DateTime? pumpeDatum
        {
            get => FuzzyDatum.ladeDatum(pumpeFuzzyDatum);
            set
            {
                HinweisEigenschaftGeaendert();
                pumpeFuzzyDatum = new FuzzyDatum(pumpeDatumFuzzy, value);
            }
        }
        /// <summary>
        /// Pump start, using the same validate-then-notify pattern as the insulin start; clearing
        /// the diagnosis date can empty it.
        /// </summary>
        [DatumVonGeburtsdatumAbhaengig("wbPumpeSeit")]
        [DatumVonManifestationsdatumAbhaengig("wbPumpeSeit")]
        [ValidierungDatum(AuflistungenStammdaten.datumsfelder.pumpe, 4)]
        [Woerterbucheintrag("wbDatumPumpe","wbPumpeSeitInfo" )]
        [VomBenutzerAenderbar]
        public FuzzyDatum pumpeFuzzyDatum
        {
            get => _pumpeFuzzyDatum;
            set
            {
                if (validiereDatum(_pumpeFuzzyDatum, value, AuflistungenStammdaten.datumsfelder.pumpe))
                {
                    _pumpeFuzzyDatum = value;
                }
                HinweisEigenschaftGeaendert();
            }
        }
        [DataMember(Name = "pumpefuz")]
        [Woerterbucheintrag("wbGenauigkeitAngabePumpeSeit")]
        public string pumpeDatumFuzzySrl
        {
            get => SprachDateien.ladeEnumMemberWert(pumpeDatumFuzzy);
            set => pumpeDatumFuzzy = FuzzyDatum.ladeArtFuzzy(value);
        }
        /// <summary>
        /// FuzzyDatumAttribute ties this precision to the pump date field. The pump, sensor and
        /// current pump precisions carry it; the insulin, OAD and diagnosis precisions do not.
        /// </summary>
        [FuzzyDatumAttribute(AuflistungenStammdaten.datumsfelder.pumpe)]
        [Woerterbucheintrag("wbGenauigkeitAngabePumpeSeit")]
        public AuflistungenAllgemein.artFuzzyDatum pumpeDatumFuzzy
        {
            get => FuzzyDatum.ladeArtFuzzy(pumpeFuzzyDatum);
                set
            {
                _pumpeDatumFuzzy = value;
                pumpeFuzzyDatum = new FuzzyDatum(value, pumpeDatum);
            }
        }
        [DataMember(Name = "sens_dat")]
        [IstDatum]
        [AnmerkungenWoerterbucheintrag("wbDatumFuzzyNachGeburtInfo", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.ersetzung, "wbDatumSensor"    )]
        [Woerterbucheintrag("wbDatumSensor","wbSensorSeitInfo" )]
        public string sensorDatumSrl
        {
            get => Umrechner.holeDatum(sensorDatum);
            set => sensorDatum = Umrechner.setzeDatum(value);
        }
        [Woerterbucheintrag("wbDatumSensor","wbSensorSeitInfo" )]
        public DateTime? sensorDatum
        {
            get => FuzzyDatum.ladeDatum(sensorFuzzyDatum);
            set
            {
                HinweisEigenschaftGeaendert();
                sensorFuzzyDatum = new FuzzyDatum(sensorDatumFuzzy, value);
            }
        }
        /// <summary>
        /// Sensor start, with the same pattern: it depends on the birth and diagnosis dates, and a
        /// refused value still raises the notice.
        /// </summary>
        [DatumVonGeburtsdatumAbhaengig("wbSensorSeit")]
        [DatumVonManifestationsdatumAbhaengig("wbSensorSeit")]
        [ValidierungDatum(AuflistungenStammdaten.datumsfelder.sensor, 3, 5)]
        [Woerterbucheintrag("wbDatumSensor","wbSensorSeitInfo" )]
        [VomBenutzerAenderbar]
        public FuzzyDatum sensorFuzzyDatum
        {
            get => _sensorFuzzyDatum;
            set
            {
                if (validiereDatum(_sensorFuzzyDatum, value, AuflistungenStammdaten.datumsfelder.sensor))
                {
                    _sensorFuzzyDatum = value;
                }
                HinweisEigenschaftGeaendert();
            }
        }
        [DataMember(Name = "sens_fuz")]
        [Woerterbucheintrag("wbGenauigkeitAngabeSensorSeit")]
        public string sensorDatumFuzzySrl
        {
            get => SprachDateien.ladeEnumMemberWert(sensorDatumFuzzy);
            set => sensorDatumFuzzy = FuzzyDatum.ladeArtFuzzy(value);
        }
        [FuzzyDatumAttribute(AuflistungenStammdaten.datumsfelder.sensor)]
        [Woerterbucheintrag("wbGenauigkeitAngabeSensorSeit")]
        public AuflistungenAllgemein.artFuzzyDatum sensorDatumFuzzy
        {
            get => FuzzyDatum.ladeArtFuzzy(sensorFuzzyDatum);
            set
            {
                _sensorDatumFuzzy = value;
                sensorFuzzyDatum = new FuzzyDatum(value, sensorDatum);
            }
        }
        [DataMember(Name = "aktp_dat")]
        [IstDatum]
        [AnmerkungenWoerterbucheintrag("wbDatumFuzzyNachGeburtInfo", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.ersetzung, "wbDatumPumpeAktuell" )]
        [Woerterbucheintrag("wbDatumPumpeAktuell","wbPumpeAktuellSeit" )]
        public string pumpeAktuellDatumSrl
        {
            get => Umrechner.holeDatum(pumpeAktuellDatum);
            set => pumpeAktuellDatum = Umrechner.setzeDatum(value);
        }
        [Woerterbucheintrag("wbDatumPumpeAktuell","wbPumpeAktuellSeit" )]
        public DateTime? pumpeAktuellDatum
        {
            get => FuzzyDatum.ladeDatum(pumpeAktuellFuzzyDatum);
            set
            {
                HinweisEigenschaftGeaendert();
                pumpeAktuellFuzzyDatum = new FuzzyDatum(pumpeAktuellDatumFuzzy, value);
            }
        }
        /// <summary>
        /// Start of the current pump, with the same pattern, validated for the pumpeAktuell field.
        /// </summary>
        [DatumVonGeburtsdatumAbhaengig("wbPumpeAktuellSeit")]
        [DatumVonManifestationsdatumAbhaengig("wbPumpeAktuellSeit")]
        [ValidierungDatum(AuflistungenStammdaten.datumsfelder.pumpeAktuell, 5)]
        [Woerterbucheintrag("wbDatumPumpeAktuell","wbPumpeAktuellSeit" )]
        [VomBenutzerAenderbar]
        public FuzzyDatum pumpeAktuellFuzzyDatum
        {
            get => _pumpeAktuellFuzzyDatum;
            set
            {
                if (validiereDatum(_pumpeAktuellFuzzyDatum, value, AuflistungenStammdaten.datumsfelder.pumpeAktuell))
                {
                    _pumpeAktuellFuzzyDatum = value;
                }
                HinweisEigenschaftGeaendert();
            }
        }
        [DataMember(Name = "aktp_fuz")]
        [Woerterbucheintrag("wbGenauigkeitAngabePumpeAktuellSeit")]
        public string pumpeAktuellDatumFuzzySrl
        {
            get => SprachDateien.ladeEnumMemberWert(pumpeAktuellDatumFuzzy);
            set => pumpeAktuellDatumFuzzy = FuzzyDatum.ladeArtFuzzy(value);
        }
        [FuzzyDatumAttribute(AuflistungenStammdaten.datumsfelder.pumpeAktuell)]
        [Woerterbucheintrag("wbGenauigkeitAngabePumpeAktuellSeit")]
        public AuflistungenAllgemein.artFuzzyDatum pumpeAktuellDatumFuzzy
        {
            get => FuzzyDatum.ladeArtFuzzy(pumpeAktuellFuzzyDatum);
            set
            {
                _pumpeAktuellDatumFuzzy = value;
                pumpeAktuellFuzzyDatum = new FuzzyDatum(value, pumpeAktuellDatum);
            }
        }

        /// <summary>
        /// Chronic diagnoses are not a data member; speicherePatient saves them after the master
        /// row.
        /// </summary>
        public DictionaryDiagnosen chronischeDiagnosen
        {
            get => _chronischeDiagnosen;
            set
            {
                _chronischeDiagnosen = value;
                HinweisEigenschaftGeaendert();
            }
        }
        [DataMember(Name = "chronkrank")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbChronischeErkrankungen")]
        [ZeichenkettenKonvertierung]
        public string chronischeErkrankungen
        {
            get => _chronischeErkrankungen;
            set
            {
                _chronischeErkrankungen = value;
                HinweisEigenschaftGeaendert();
            }
        }
        /// <summary>
        /// Stored text of the coeliac yes/no/empty choice; reading and writing go through the
        /// JaNeinLeer option lookup, and the typed property behind it raises no notice.
        /// </summary>
        [DataMember(Name = "zoliakie")]
        [Woerterbucheintrag("wbZoeliakie")]
        public string zoeliak
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(zoeliakie);
            set => zoeliakie = JaNeinLeer.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbZoeliakie")]
        
        public JaNeinLeer zoeliakie
        {
            get => _zoeliakie;
            set => _zoeliakie = value;
        }
        [DataMember(Name = "hypothyreo")]
        [Woerterbucheintrag("wbHypothyreose")]
        public string hypothyreo
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(hypothyreose);
            set => hypothyreose = JaNeinLeer.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbHypothyreose")]
        public JaNeinLeer hypothyreose
        {
            get => _hypothyreose;
            set => _hypothyreose = value;
        }
        [DataMember(Name = "konsilmitb")]
        [AnmerkungenWoerterbucheintrag("wbDiabetesMitbetreuungKonsiliarischHinweis")]
        [Woerterbucheintrag("wbDiabetesMitbetreuungKonsiliarisch")]
        public string konsiliarischeMitbetreuungSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(konsiliarischeMitbetreuung);
            set => konsiliarischeMitbetreuung = JaNein.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbDiabetesMitbetreuungKonsiliarischHinweis")]
        [Woerterbucheintrag("wbDiabetesMitbetreuungKonsiliarisch")]
        public JaNein konsiliarischeMitbetreuung
        {
            get => _konsiliarischeMitbetreuung;
            set
            {
                _konsiliarischeMitbetreuung = value;
                HinweisEigenschaftGeaendert();
            }
        }
        [VomBenutzerAenderbar]
        [ZeichenkettenKonvertierung]
        [DataMember(Name = "init_betr")]
        [Woerterbucheintrag("wbOrtBetreuungInitial")]
        public string OrtBetreuungInitial
        {
            get => _ortBetreuungInitial;
            set
            {
                _ortBetreuungInitial = value;
                HinweisEigenschaftGeaendert(nameof(OrtBetreuungInitial));
            }
        }

        public EmpfaengerArztListe lstArztbriefempfaenger
        {
            get => _lstArztbriefempfaenger;
            set
            {
                _lstArztbriefempfaenger = value;
                HinweisEigenschaftGeaendert();
            }
        }
        /// <summary>
        /// The record holds only the doctor's id. A null doctor is written as 0, and a loaded id is
        /// turned back into an object by BetreuenderArzt.ladeBetreuenderArzt.
        /// </summary>
        [DataMember(Name = "ba_id")]
        [Woerterbucheintrag("wbArztBetreuender")]
        public int betreuenderArztSrl
        {
            get => betreuenderArzt?.idBetreuenderArzt ?? 0;
            set => betreuenderArzt = BetreuenderArzt.ladeBetreuenderArzt(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbArztBetreuender")]
        public BetreuenderArzt betreuenderArzt
        {
            get => _betreuenderArzt;
            set
            {
                _betreuenderArzt = value;
                HinweisEigenschaftGeaendert();
            }
        }
        [DataMember(Name = "fqsdpatnr")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFQSDPatientennummer")]
        public string fqsdNummer
        {
            get => _fqsdNummer;
            set => _fqsdNummer = value;
        }
        /// <summary>
        /// Changing DMP participation aligns the DMP number and date through pruefeDmpTeilnahme
        /// before the notice. With no participation both are cleared; otherwise an empty number is
        /// filled in.
        /// </summary>
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTeilnahme")]
        [DataMember(Name = "dmp")]
        [WertLeer("unbekannt")]
        public DMPTeilnahmeFaul dmpTeilnahmeFaul
        {
            get => _dmpTeilnahmeFaul;
            set
            {
                _dmpTeilnahmeFaul = value;
                // The constructor assigns this after patnummer, so when the default counts as
                // participation, the number is built from the constructor's patient number, e.g.
                // DMP-1 for Stamm().
                pruefeDmpTeilnahme();
                HinweisEigenschaftGeaendert();
            }
        }
        /// <summary>
        /// A changed number is stored only if ValidiereDmpNummer accepts it, and that lookup runs
        /// only while validation is enabled. Assigning the same number again skips the lookup. The
        /// notice is raised in every case.
        /// </summary>
        [DataMember(Name = "dmp_num")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbDiseaseManagementProgrammNummerOptionalInfo")]
        [Woerterbucheintrag("wbDiseaseManagementProgrammNummerOptional")]
        public string dmpNummer
        {
            get => _dmpNummer;
            set
            {
                if (_dmpNummer != value)
                {
                    if (ValidiereDmpNummer(value))
                        _dmpNummer = value;
                }
                else
                {
                    _dmpNummer = value;
                }
                HinweisEigenschaftGeaendert();
            }
        }
        [DataMember(Name = "dmp_dat")]
        [AnmerkungenWoerterbucheintrag("wbDiseaseManagementProgrammSeitInfo")]
        [Woerterbucheintrag("wbDiseaseManagementProgrammSeit")]
        [IstDatum]
        public string dmpDat
        {
            get => Umrechner.holeDatum(dmpDatum);
            set => dmpDatum = Umrechner.setzeDatum(value);
        }
        /// <summary>
        /// DMP start, validated for the dmp field. pruefeDmpTeilnahme empties it when participation
        /// ends, and clearing the diagnosis date can empty it too.
        /// </summary>
        [DatumVonGeburtsdatumAbhaengig("wbDiseaseManagementProgrammSeit")]
        [DatumVonManifestationsdatumAbhaengig("wbDiseaseManagementProgrammSeit")]
        [VomBenutzerAenderbar]
        [ValidierungDatum(AuflistungenStammdaten.datumsfelder.dmp, 3, 5)]
        [Woerterbucheintrag("wbDiseaseManagementProgrammSeit")]
        public DateTime? dmpDatum
        {
            get => _dmpDatum;
            set
            {
                if (validiereDatum(_dmpDatum, value, AuflistungenStammdaten.datumsfelder.dmp))
                {
                    _dmpDatum = value;
                }
                HinweisEigenschaftGeaendert();
            }
        }
        /// <summary>
        /// The card reader fields marked ParameterVersichertenkarte are filled by
        /// speichereDatenVersichertenkarte from the dictionary entry with the key named in the
        /// attribute.
        /// </summary>
        [DataMember(Name = "kkassenr")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbKassennummer")]
        [ParameterVersichertenkarte("kassennummer")]
        public string kassennummer
        {
            get => _kassennummer;
            set => _kassennummer = value;
        }
        [DataMember(Name = "kversnr")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbVersichertennummer")]
        [ParameterVersichertenkarte("versichertennummer")]
        public string versichertennummer
        {
            get => _versichertennummer;
            set => _versichertennummer = value;
        }
        [DataMember(Name = "kvknr")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbVertragskassennummerKurz")]
        [AnmerkungenWoerterbucheintrag("wbVertragskassennummer")]
        [ParameterVersichertenkarte("vknr")]
        public string vknr
        {
            get => _vknr;
            set => _vknr = value;
        }
        [DataMember(Name = "kstatus1")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbVersichertenstatus1")]
        [ParameterVersichertenkarte("versichertenstatus")]
        public string versStatus1
        {
            get => _versStatus1;
            set => _versStatus1 = value;
        }
        [DataMember(Name = "kstatus2")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbVersichertenstatus2")]
        [ParameterVersichertenkarte("statusergaenzung")]
        public string versStatus2
        {
            get => _versStatus2;
            // The value is stored upper-cased, so it must not be null; ToUpper is called on it
            // directly.
            set => _versStatus2 = value.ToUpper();
        }
        [DataMember(Name = "kgueltig")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGueltigBisVersichertenkarte")]
        [ParameterVersichertenkarte("gueltigbis")]
        public string kvkGueltig
        {
            get => _kvkGueltig;
            set => _kvkGueltig = value;
        }
        [DataMember(Name = "wop")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbWohnortprinzipKurz")]
        [ParameterVersichertenkarte("wop")]
        [AnmerkungenWoerterbucheintrag("wbWohnortprinzipInfo")]
        public string wop
        {
            get => _wop;
            set => _wop = value;
        }
        [DataMember(Name = "vkversart")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbVersichertenart")]
        [ParameterVersichertenkarte("versichertenart")]
        public string versichertenart
        {
            get => _versichertenart;
            set => _versichertenart = value;
        }
        [DataMember(Name = "vkbespers")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbPersonengruppeBesondere")]
        [ParameterVersichertenkarte("besonderepersonengruppe")]
        public string besonderePersonengruppe
        {
            get => _besonderePersonengruppe;
            set => _besonderePersonengruppe = value;
        }
        [DataMember(Name = "gueltigvon")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGueltigVonVersichertenkarte")]
        [ParameterVersichertenkarte("gueltigvon")]
        public string kvkGueltigVon
        {
            get => _kvkGueltigVon;
            set => _kvkGueltigVon = value;
        }
        [DataMember(Name = "vkdmpkz")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDiseaseManagementProgrammKennzeichen")]
        [ParameterVersichertenkarte("dmpkennzeichen")]
        public string dmpKennzeichen
        {
            get => _dmpKennzeichen;
            set => _dmpKennzeichen = value;
        }
        [DataMember(Name = "hvname")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbHauptversicherterNachname")]
        [ZeichenkettenKonvertierung]
        public string hauptVersNachname
        {
            get => _hauptVersNachname;
            set
            {
                _hauptVersNachname = value;
                HinweisEigenschaftGeaendert();
            }
        }
        [DataMember(Name = "hvvorname")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbHauptversicherterVorname")]
        [ZeichenkettenKonvertierung]
        public string hauptVersVorname
        {
            get => _hauptVersVorname;
            set
            {
                _hauptVersVorname = value;
                HinweisEigenschaftGeaendert();
            }
        }
        /// <summary>
        /// String twin of hauptVersGeburtsdatum; that nullable setter stores any value without
        /// checks.
        /// </summary>
        [DataMember(Name = "hvgeb_dat")]
        [Woerterbucheintrag("wbHauptversicherterGeburtsdatum")]
        public string hvGebDat
        {
            get => Umrechner.holeDatum(hauptVersGeburtsdatum);
            set => hauptVersGeburtsdatum = Umrechner.setzeDatum(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbHauptversicherterGeburtsdatum")]
        public DateTime? hauptVersGeburtsdatum
        {
            get => _hauptVersGeburtsdatum;
            set
            {
                _hauptVersGeburtsdatum = value;
                HinweisEigenschaftGeaendert();
            }
        }
        /// <summary>
        /// Only the id is stored: 0 stands for no cost carrier, and a loaded id is resolved by
        /// Kostentraeger.ladeKostentraeger.
        /// </summary>
        [DataMember(Name = "k_id")]
        [Woerterbucheintrag("wbKostentraegernummer")]
        public int kostentraegerSrl
        {
            get => kostentraeger?.kostentraegerId ?? 0;
            set => kostentraeger = Kostentraeger.ladeKostentraeger(value);
        }

        public string kostentraegerImportSrl
        {
            get => "";
            set { }
        }

        [Woerterbucheintrag("wbKostentraeger")]
        [ParameterVersichertenkarte("kassenname", false)]
        [VomBenutzerAenderbar]
        public Kostentraeger kostentraeger
        {
            get => _kostentraeger;
            set
            {
                _kostentraeger = value;
                HinweisEigenschaftGeaendert();
            }
        }
        [DataMember(Name = "nw_gelten")]
        [AnmerkungenWoerterbucheintrag("wbNormalwerteGeltenInfo")]
        [Woerterbucheintrag("wbNormalwerteGelten", "wbNormalwerteBezueglichGewichtGroesse", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public string nwGelten
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(normalwerteGelten);
            set => normalwerteGelten = JaNeinLeer.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbNormalwerteGelten")]
        public JaNeinLeer normalwerteGelten
        {
            get => _normalwerteGelten;
            set => _normalwerteGelten = value;
        }
        /// <summary>
        /// Stored only when pruefeWertZuGross returns true for GEBURTSGEWICHTMAXIMAL (6500) with
        /// the gram unit for its message. A refused value leaves the old one and raises no notice.
        /// </summary>
        [DataMember(Name = "geb_gew")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGeburtsgewicht")]
        public int geburtsgewicht
        {
            get => _geburtsgewicht;
            set
            {
                if (pruefeWertZuGross(value, GEBURTSGEWICHTMAXIMAL, "wbGrammKurz"))
                {
                    _geburtsgewicht = value;
                    HinweisEigenschaftGeaendert();
                }

            }
        }
        [DataMember(Name = "geb_lange")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGeburtslaenge")]
        public double geburtslaenge
        {
            get => _geburtslaenge;
            set
            {
                // The literal limit 65 equals GEBURTSLAENGEMAXIMAL; a refused length leaves the
                // old value.
                double wert = 65;
                if (pruefeWertZuGross(value, wert, "wbZentimeterKurz"))
                {
                    _geburtslaenge = value;
                    HinweisEigenschaftGeaendert();
                }
            }
        }
        [DataMember(Name = "ss_dauer")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSchwangerschaftsdauer")]
        public int schwangerschaftsdauer
        {
            get => _schwangerschaftsdauer;
            set
            {
                // Limit SCHWANGERSCHAFTSDAUERMAXIMAL (44) with the weeks unit; a refused value
                // leaves the old one and raises no notice.
                if (pruefeWertZuGross(value, SCHWANGERSCHAFTSDAUERMAXIMAL, "wbWochen"))
                {
                    _schwangerschaftsdauer = value;
                    HinweisEigenschaftGeaendert();
                }
            }
        }
        [DataMember(Name = "men_alter")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbMenarchealter")]
        public double menarchealter
        {
            get => _menarchealter;
            set
            {
                // The literal limit 20 equals MENARCHEALTERMAXIMAL. validierung also resets this
                // value to 0 for male or diverse patients.
                double wert = 20;
                if (pruefeWertZuGross(value, wert, "wbJahreDativ"))
                {
                    _menarchealter = value;
                    HinweisEigenschaftGeaendert();
                }
            }
        }
        /// <summary>
        /// Stored without a limit check or change notice.
        /// </summary>
        [DataMember(Name = "grad_behin")]
        public int gradBehinderung
        {
            get => _gradBehinderung;
            set => _gradBehinderung = value;
        }
        [DataMember(Name = "mitglied")]
        [Woerterbucheintrag("wbSelbsthilfegruppeMitgliedschaft")]
        public string mitgliedschaftSelbsthilfegruppenSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(mitgliedschaftSelbsthilfegruppen);
            set => mitgliedschaftSelbsthilfegruppen = JaNein.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSelbsthilfegruppeMitgliedschaft")]
        public JaNein mitgliedschaftSelbsthilfegruppen
        {
            get => _mitgliedschaftSelbsthilfegruppen;
            set => _mitgliedschaftSelbsthilfegruppen = value;
        }
        [DataMember(Name = "dpass_ausg")]
        [Woerterbucheintrag("wbDiabetespassAusgegeben")]
        public string diabetespassAusgegebenSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(diabetespassAusgegeben);
            set => diabetespassAusgegeben = JaNein.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDiabetespassAusgegeben")]
        public JaNein diabetespassAusgegeben
        {
            get => _diabetespassAusgegeben;
            set => _diabetespassAusgegeben = value;
        }
        /// <summary>
        /// Each family member has three linked fields marked with FamilieAttribute: born in the
        /// facility's country, since when, and birth country. validiereMigrationshintergrund finds
        /// the pair it checks by these attributes, not by property name.
        /// </summary>
        [DataMember(Name = "vater_d")]
        [Woerterbucheintrag("wbGeborenGesetzlicherVaterInDeutschland", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public string vaterGeborenInDSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(vaterGeborenInD);
            set => vaterGeborenInD = JaNeinLeer.holeOption(value);
        }
        /// <summary>
        /// The StammInLandEinrichtungGeboren marker is what holeInLandEinrichtungGeboren looks for
        /// by reflection, together with the member given in Familie.
        /// </summary>
        [Familie(AuflistungenStammdaten.familie.vater)]
        [StammInLandEinrichtungGeboren()]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGeborenGesetzlicherVaterInDeutschland", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public JaNeinLeer vaterGeborenInD
        {
            get => _vaterGeborenInD;
            set
            {
                _vaterGeborenInD = value;
                HinweisEigenschaftGeaendert();
            }
        }
        [DataMember(Name = "mutter_d")]
        [Woerterbucheintrag("wbGeborenGesetzlicheMutterInDeutschland", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public string mutterGeborenInDSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(mutterGeborenInD);
            set => mutterGeborenInD = JaNeinLeer.holeOption(value);
        }
        [Familie(AuflistungenStammdaten.familie.mutter)]
        [StammInLandEinrichtungGeboren()]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGeborenGesetzlicheMutterInDeutschland", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public JaNeinLeer mutterGeborenInD
        {
            get => _mutterGeborenInD;
            set
            {
                _mutterGeborenInD = value;
                HinweisEigenschaftGeaendert();
            }
        }
        [DataMember(Name = "kind_d")]
        [Woerterbucheintrag("wbGeborenPatientInDeutschland", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public string patientGeborenInDSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(patientGeborenInD);
            set => patientGeborenInD = JaNeinLeer.holeOption(value);
        }
        [Familie(AuflistungenStammdaten.familie.patient)]
        [StammInLandEinrichtungGeboren()]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGeborenPatientInDeutschland", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public JaNeinLeer patientGeborenInD
        {
            get => _patientGeborenInD;
            set
            {
                _patientGeborenInD = value;
                HinweisEigenschaftGeaendert();
            }
        }
        [Familie(AuflistungenStammdaten.familie.vater)]
        [StammSeitWannInLandEinrichtung()]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFallsNeinSeitWannInDeutschlandWer", "wbVater", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [WertLeer("0" )]
        [DataMember(Name = "vaterseit")]
        public SeitWannDaFaul vaterInDSeitFaul
        {
            get => _vaterInDSeitFaul;
            set
            {
                _vaterInDSeitFaul = value;
                HinweisEigenschaftGeaendert();
            }
        }
        [Familie(AuflistungenStammdaten.familie.mutter)]
        [StammSeitWannInLandEinrichtung()]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFallsNeinSeitWannInDeutschlandWer", "wbMutter", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [WertLeer("0" )]
        [DataMember(Name = "mutterseit")]
        public SeitWannDaFaul mutterInDSeitFaul
        {
            get => _mutterInDSeitFaul;
            set
            {
                _mutterInDSeitFaul = value;
                HinweisEigenschaftGeaendert();
            }
        }
        [Familie(AuflistungenStammdaten.familie.patient)]
        [StammSeitWannInLandEinrichtung()]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFallsNeinSeitWannInDeutschlandWer", "wbPatient", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [WertLeer("0" )]
        [DataMember(Name = "kindseit")]
        public SeitWannDaFaul patientInDSeitFaul
        {
            get => _patientInDSeitFaul;
            set
            {
                _patientInDSeitFaul = value;
                HinweisEigenschaftGeaendert();
            }
        }
        [DataMember(Name = "landvater")]
        [Woerterbucheintrag("wbGeburtslandVater")]
        public string geburtslandVaterSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(geburtslandVater);
            set => geburtslandVater = Land.holeOption(value);
        }
        /// <summary>
        /// The StammGeburtsland marker is what holeGeburtsland looks for by reflection, together
        /// with the member given in Familie.
        /// </summary>
        [Familie(AuflistungenStammdaten.familie.vater)]
        [StammGeburtsland()]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGeburtslandVater")]
        public Land geburtslandVater
        {
            get => _geburtslandVater;
            set
            {
                _geburtslandVater = value;
                HinweisEigenschaftGeaendert();
            }
        }
        [DataMember(Name = "landmutter")]
        [Woerterbucheintrag("wbGeburtslandMutter")]
        public string geburtslandMutterSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(geburtslandMutter);
            set => geburtslandMutter = Land.holeOption(value);
        }
        [Familie(AuflistungenStammdaten.familie.mutter)]
        [StammGeburtsland()]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGeburtslandMutter")]
        public Land geburtslandMutter
        {
            get => _geburtslandMutter;
            set
            {
                _geburtslandMutter = value;
                HinweisEigenschaftGeaendert();
            }
        }
        [DataMember(Name = "landkind")]
        [Woerterbucheintrag("wbGeburtslandPatient")]
        public string geburtslandPatientSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(geburtslandPatient);
            set => geburtslandPatient = Land.holeOption(value);
        }
        [Familie(AuflistungenStammdaten.familie.patient)]
        [StammGeburtsland()]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGeburtslandPatient")]
        public Land geburtslandPatient
        {
            get => _geburtslandPatient;
            set
            {
                _geburtslandPatient = value;
                HinweisEigenschaftGeaendert();
            }
        }
        /// <summary>
        /// The HLA fields are plain strings without checks or notices; only the DR pair is also
        /// exported as CSV columns 11 and 12.
        /// </summary>
        [DataMember(Name = "hla_a_1")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbHLATypisierungInfo")]
        [Woerterbucheintrag("wbHLAA1")]
        public string hlaA1
        {
            get => _hlaA1;
            set => _hlaA1 = value;
        }
        [DataMember(Name = "hla_a_2")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbHLATypisierungInfo")]
        [Woerterbucheintrag("wbHLAA2")]
        public string hlaA2
        {
            get => _hlaA2;
            set => _hlaA2 = value;
        }
        [DataMember(Name = "hla_b_1")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbHLATypisierungInfo")]
        [Woerterbucheintrag("wbHLAB1")]
        public string hlaB1
        {
            get => _hlaB1;
            set => _hlaB1 = value;
        }
        [DataMember(Name = "hla_b_2")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbHLATypisierungInfo")]
        [Woerterbucheintrag("wbHLAB2")]
        public string hlaB2
        {
            get => _hlaB2;
            set => _hlaB2 = value;
        }
        [DataMember(Name = "hla_c_1")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbHLATypisierungInfo")]
        [Woerterbucheintrag("wbHLAC1")]
        public string hlaC1
        {
            get => _hlaC1;
            set => _hlaC1 = value;
        }
        [DataMember(Name = "hla_c_2")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbHLATypisierungInfo")]
        [Woerterbucheintrag("wbHLAC2")]
        public string hlaC2
        {
            get => _hlaC2;
            set => _hlaC2 = value;
        }
        [DataMember(Name = "hla_dr_1")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbHLATypisierungInfo")]
        [Woerterbucheintrag("wbHLADR11")]
        [CsvUeberschrift("HLA_DR_1", 11)]
        public string hlaDR1
        {
            get => _hlaDR1;
            set => _hlaDR1 = value;
        }
        [DataMember(Name = "hla_dr_2")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbHLATypisierungInfo")]
        [Woerterbucheintrag("wbHLADR12")]
        [CsvUeberschrift("HLA_DR_2", 12)]
        public string hlaDR2
        {
            get => _hlaDR2;
            set => _hlaDR2 = value;
        }
        [DataMember(Name = "hla_dq_1")]
        [AnmerkungenWoerterbucheintrag("wbHLATypisierungInfo")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbHLADQ1")]
        public string hlaDQ1
        {
            get => _hlaDQ1;
            set => _hlaDQ1 = value;
        }
        [DataMember(Name = "hla_dq_2")]
        [AnmerkungenWoerterbucheintrag("wbHLATypisierungInfo")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbHLADQ2")]
        public string hlaDQ2
        {
            get => _hlaDQ2;
            set => _hlaDQ2 = value;
        }
        /// <summary>
        /// String twin of the lung transplant date, following the same string to DateTime? to
        /// FuzzyDatum chain as the therapy dates.
        /// </summary>
        [DataMember(Name = "lung_trans")]
        [Woerterbucheintrag("wbLungentransplantationDatum")]
        public string lungdat
        {
            get => Umrechner.holeDatum(datumLungentransplantation);
            set => datumLungentransplantation = Umrechner.setzeDatum(value);
        }
        /// <summary>
        /// Wraps the date with the current precision and hands it to the validated
        /// lungentransplantationFuzzyDatum setter; the getter reads the date back from that
        /// FuzzyDatum.
        /// </summary>
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbLungentransplantationDatum")]
        public DateTime? datumLungentransplantation
        {
            get => FuzzyDatum.ladeDatum(lungentransplantationFuzzyDatum);
            set
            {
                _datumLungentransplantation = value;
                HinweisEigenschaftGeaendert();
                lungentransplantationFuzzyDatum = new FuzzyDatum(datumLungentransplantationFuzzy, value);
            }
        }
        [DataMember(Name = "lungtrfuzz")]
        [Woerterbucheintrag("wbGenauigkeitDatumLungentransplantation")]
        public string datumLungentransplantationFuzzySrl
        {
            get => SprachDateien.ladeEnumMemberWert(datumLungentransplantationFuzzy);
            set => datumLungentransplantationFuzzy = FuzzyDatum.ladeArtFuzzy(value);
        }
        [Woerterbucheintrag("wbGenauigkeitDatumLungentransplantation")]
        public AuflistungenAllgemein.artFuzzyDatum datumLungentransplantationFuzzy
        {
            get => FuzzyDatum.ladeArtFuzzy(lungentransplantationFuzzyDatum);
            set
            {
                _datumLungentransplantationFuzzy = value;
                lungentransplantationFuzzyDatum = new FuzzyDatum(value, datumLungentransplantation);
            }
        }
        /// <summary>
        /// Lung transplant date, validated for the lungentransplantation field. A refused value is
        /// not stored, but the notice is still raised. It carries no
        /// DatumVonManifestationsdatumAbhaengig marker and is not in the name list of the nullable
        /// setter, so clearing the diagnosis date leaves it alone.
        /// </summary>
        [ValidierungDatum(AuflistungenStammdaten.datumsfelder.lungentransplantation, 2, 5)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbLungentransplantationDatum")]
        public FuzzyDatum lungentransplantationFuzzyDatum
        {
            get => _lungentransplantationFuzzyDatum;
            set
            {
                if (validiereDatum(_lungentransplantationFuzzyDatum, value, AuflistungenStammdaten.datumsfelder.lungentransplantation))
                {
                    _lungentransplantationFuzzyDatum = value;
                }
                HinweisEigenschaftGeaendert();
            }
        }
        [DataMember(Name = "mukogeno")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGenotypMukoviszidose")]
        public string mukoviszidoseGenotyp
        {
            get => _mukoviszidoseGenotyp;
            set
            {
                _mukoviszidoseGenotyp = value;
                HinweisEigenschaftGeaendert();
            }
        }
        [DataMember(Name = "tgadiaki")]
        [Woerterbucheintrag("wbTeilnahmeStudieGaDiaKi")]
        [AnmerkungenWoerterbucheintrag("wbTeilnahmeStudieGaDiaKiInfo2")]
        public string teilnahmeGaDiaKiSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(TeilnahmeGaDiaKi);
            set => TeilnahmeGaDiaKi = JaNeinLeer.holeOption(value);
        }
        /// <summary>
        /// Any answer other than yes clears the study start date through its validated setter
        /// before the notice.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbTeilnahmeStudieGaDiaKiInfo2")]
        [Woerterbucheintrag("wbTeilnahmeStudieGaDiaKi")]
        public JaNeinLeer TeilnahmeGaDiaKi
        {
            get => _teilnahmeGaDiaKi;
            set
            {
                _teilnahmeGaDiaKi = value;
                if (!JaNeinLeer.istWertJa(value)) DatumTeilnahmeGaDiaKi = null;
                HinweisEigenschaftGeaendert();
            }
        }

        [Woerterbucheintrag("wbTeilnahmeStartGaDiaKi")]
        [IstDatum]
        [DataMember(Name = "sgadiaki")]
        public string datumTeilnahmeGaDiaKiSrl
        {
            get => Umrechner.holeDatum(DatumTeilnahmeGaDiaKi);
            set => DatumTeilnahmeGaDiaKi = Umrechner.setzeDatum(value);
        }
        /// <summary>
        /// Study start. Unlike most dates here, its notice is raised only when the value is
        /// accepted. validiereStudienTeilnahme requires it whenever participation is yes.
        /// </summary>
        [VomBenutzerAenderbar]
        [ValidierungDatum(AuflistungenStammdaten.datumsfelder.teilnahmeStudieGadiaKi, 3, 5)]
        [Woerterbucheintrag("wbTeilnahmeStartGaDiaKi")]
        [DatumVonManifestationsdatumAbhaengig("wbTeilnahmeStartGaDiaKi")]
        public DateTime? DatumTeilnahmeGaDiaKi
        {
            get => _datumTeilnahmeGaDiaKi;
            set
            {
                if (validiereDatum(_datumTeilnahmeGaDiaKi, value, AuflistungenStammdaten.datumsfelder.teilnahmeStudieGadiaKi))
                {
                    _datumTeilnahmeGaDiaKi = value;
                    HinweisEigenschaftGeaendert();
                }
            }
        }

        #endregion
        #region Transiente Eingeschaften

        /// <summary>
        /// Null or empty names are returned unchanged, so bezeichnungName works with a missing
        /// name, whereas bezeichnungNameKomplett calls Trim directly and needs both names set.
        /// </summary>
        public string nachnameTrim => string.IsNullOrEmpty(nachname) ? nachname : nachname.Trim();
        public string vornameTrim => string.IsNullOrEmpty(vorname) ? vorname : vorname.Trim();
        /// <summary>
        /// Example: surname "X " and first name " Y" give "X, Y".
        /// </summary>
        public string bezeichnungName => nachnameTrim + ", " + vornameTrim;
        public string bezeichnungNameKomplett => vorname.Trim() + " " + nachname.Trim();
        /// <summary>
        /// An unknown birth date appears as DateTime.MinValue in short date form.
        /// </summary>
        public string bezeichnungNameGeburtsdatum => bezeichnungName + @" (*" + geburtsdatum.ToShortDateString() + @")";

        /// <summary>
        /// Example: patnummer 42, surname "X" and first name "Y" give "42 X, Y". An unsaved record
        /// (-1) gives an empty string.
        /// </summary>
        public string patientenInfoKurz => patnummer > -1 ? patnummer.ToString() + " " + bezeichnungName : "";
        public string patientenInfoGeburtsdatum =>
            patnummer > -1
                ? SprachDateien.ladeZeichenKetten("wbGeborenAm") + " " +
                  Umrechner.DateTimeNullableToString(geburtsdatumNullable)
                : string.Empty;
        /// <summary>
        /// Builds the long type name, the localized "since" word and the date text, using "..."
        /// when the type yields no diagnosis date or that date is empty. Unsaved records get an
        /// empty string.
        /// </summary>
        public string patientenInfoDiabetes
        {
            get
            {
                var diabetesText = string.Empty;
                if (patnummer > -1)
                {
                    var art = diabetestypFaul.holeBezeichnungLang();
                    var diagnoseDatumFuzzy = DiabetesDiagnoseDatumFuzzy ?? null;
                    var datumText = "...";
                    if (diagnoseDatumFuzzy != null)
                    {
                        if (diagnoseDatumFuzzy.datum!=null)
                        {
                            datumText = diagnoseDatumFuzzy.textAusgabe;
                        }
                    }

                    diabetesText = art + " " + SprachDateien.ladeZeichenKetten("wbSeit") + " " + datumText;
                }

                return diabetesText;
            }
        }
        /// <summary>
        /// Letter line built from the name, the localized "born on", the birth date, the type and
        /// the chosen diagnosis date, again with "..." when no date is chosen. It uses
        /// geburtsdatum, so an unknown birth date prints as MinValue.
        /// </summary>
        public string patientenInfoBrief
        {
            get
            {
                var text = "";
                if (patnummer > -1)
                    text = bezeichnungName + " " + SprachDateien.ladeZeichenKetten("wbGeborenAm") + " " + geburtsdatum.ToShortDateString() + " - " +
                           diabetestypFaul.holeBezeichnungLang() + " " + SprachDateien.ladeZeichenKetten("wbSeit") + " " + (DiabetesDiagnoseDatumFuzzy?.textAusgabe ?? "...");
                return text;
            }
        }
        public string patientBetreffArztbrief => geschlechtFaul.holeZeichenketteGeschlechtSozialabhaengigPatient(
            "wbArztbriefBetreffM", "wbArztbriefBetreffW", "wbArztbriefBetreffD");

        /// <summary>
        /// Age in years from now, rounded to one decimal; an unknown birth date is passed as
        /// DateTime.MinValue.
        /// </summary>
        public double alterPatient => Math.Round(BasisEingabe.berechneAlter(DateTime.Now, geburtsdatum), 1);

        /// <summary>
        /// Years since the diagnosis date chosen by type, rounded to one decimal; a missing date is
        /// passed to berechneAlter as null.
        /// </summary>
        public double alterManifestation =>
            Math.Round(BasisEingabe.berechneAlter(DateTime.Now, DiabetesDiagnoseDatumFuzzy?.datum), 1);

        /// <summary>
        /// Returns the localized short "born" word, the birth name and a trailing "; ", or an empty
        /// string when the birth name is empty or whitespace.
        /// </summary>
        public string GeburtsnameAusgabePatienteninfo
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(Geburtsname))
                    return SprachDateien.ladeZeichenKetten("wbGeborenKurz") + " " + Geburtsname + "; ";

                return string.Empty;
            }
        }

        #endregion

        #region Eigenschaften API
        /// <summary>
        /// Postleitzahl, bei der die Diagnose gestellt wurde
        /// </summary>
        [DataMember(Name = "mani_plz")]
        [Woerterbucheintrag("wbPostleitzahlManifestation")]
        public int plzManifestation
        {
            get => _plzManifestation;
            set => _plzManifestation = value;
        }
        /// <summary>
        /// Patientennummer im KIS
        /// </summary>
        [DataMember(Name = "kis_patid")]
        [Woerterbucheintrag("wbPatientennummerExtern")]
        [AnmerkungenWoerterbucheintrag("wbPatientennummerExternInfo")]
        [VomBenutzerAenderbar]
        public string kisPatientennummer
        {
            get =>_kisPatientennummer;
            set => _kisPatientennummer = value;
        }
        /// <summary>
        /// Prüfsumme COACH
        /// </summary>
        [DataMember(Name = "checkval")]
        public int checkval
        {
            get => _checkval;
            set => _checkval = value;
        }
        /// <summary>
        /// Prüfsumme für E-Card Österreich
        /// </summary>
        [DataMember(Name = "checksumme")]
        public string checksummeOesterreich
        {
            get => _checksummeOesterreich;
            set
            {
                _checksummeOesterreich = value;
                HinweisEigenschaftGeaendert();
            }
        }
        /// <summary>
        /// letzte Aktualisierung der Daumendaten
        /// </summary>
        [DataMember(Name = "aktdat")]
        public DateTime? aktDat
        {
            get => _aktDat;
            set => _aktDat = value;
        }

        /// <summary>
        /// Arten der durchgeführten Untersuchungen unterhalb der Arten muss .dbf hinterlegt sein
        /// </summary>
        [DataMember(Name = "artkum")]
        public string vorhandenUntersuchungsarten
        {
            get => _vorhandeneUntersuchungsarten;
            set => _vorhandeneUntersuchungsarten = value;
        }
        [DataMember(Name = "coachkey")]
        public string hashKeyCOACH
        {
            get => _hashKeyCOACH;
            set
            {
                _hashKeyCOACH = value;
                HinweisEigenschaftGeaendert();
            }
        }
        [DataMember(Name = "dpvkey")]
        public string DPVKey
        {
            get => _dpvKey;
            set => _dpvKey = value;
        }

        // hier wird die neue Patientennummer für den Import von Altsystemen festgelegt in die dann die alte übergeben wird
        [DataMember(Name = "neupat")]
        public int neuePatientennummer
        {
            get => _neuePatientennummer;
            set => _neuePatientennummer = value;
        }

        // hier wird festgelegt ob der neue Patient von Datenimport Administrator bereits einem Patienten des Systems zugeordnet wurde
        [DataMember(Name = "zugeord")]
        public bool zugeordnet
        {
            get => _zugeordnet;
            set
            {
                _zugeordnet = value;
                HinweisEigenschaftGeaendert();
            }
        }

        // Definition der Zuordnungsart
        // Ist die Definition auf "unzugeordnet" gesetzt, wird zu diesem Patient kein passender mehr gesucht
        // siehe Klassen Zuordnung und ZuordnungsObjekt
        [DataMember(Name = "zugeordart")]
        public AuflistungenPatiententransfer.artZuordnungTransfer artZugeordnet
        {
            get => _artZugeordnet;
            set => _artZugeordnet = value;
        }
        /// <summary>
        /// Soll Import für den Datensatz von der Importstelle durchgeführt werden
        /// </summary>
        [DataMember(Name = "imp_adt")]
        public bool hl7ImportDatenAusADT
        {
            get => _hl7ImportDatenAusADT;
            set => _hl7ImportDatenAusADT = value;
        }
        /// <summary>
        /// Soll Import für den Datensatz von der Importstelle durchgeführt werden
        /// </summary>
        [DataMember(Name = "imp_oru")]
        public bool hl7ImportDatenAusORU
        {
            get => _hl7ImportDatenAusORU;
            set => _hl7ImportDatenAusORU = value;
        }
        /// <summary>
        /// Wenn Strukturmerkmal gesetzt ist, ist dem Patient Termin gültige Termin zugeordnet
        /// </summary>
        public TerminListe listeTermine
        {
            get => _listeTermine;
            set => _listeTermine = value;
        }
        /// <summary>
        /// Für einen ausgewählten Patienten werden diese Termine ausgedruckt
        /// </summary>
        public TerminListe druckListe
        {
            get => _druckListe;
            set => _druckListe = value;
        }

        /// <summary>
        /// Identifies this record to the base class as patient master data.
        /// </summary>
        protected override AuflistungenStammdaten.artStammdaten _artStammdaten => AuflistungenStammdaten.artStammdaten.patient;
 #endregion
        // Name der Datenvertragstabelle
        private const string BEZEICHNUNGXMLALIAS = "stamm";
        // Bezeichnung für Patientennummer innerhalb Datenvertragstabelle
        private const string BEZEICHNUNGPATNR = "pat_nr";
        // Name der Prozedur zum Laden der Stammdaten
        private const string BEZEICHNUNGPROZEDURSTAMM = "ladepatientenliste";
        // Name der Prozedur zur Namenanpassung
        private const string BEZEICHNUNGPROZEDURNAMENANPASSUNG = "aenderenamen";

        
        #region Konstanten
        /// <summary>
        /// Upper limits passed to pruefeWertZuGross: weeks of pregnancy, centimetres and grams at
        /// birth, and years at menarche. The length and menarche setters use literal values equal
        /// to these.
        /// </summary>
        private const int SCHWANGERSCHAFTSDAUERMAXIMAL = 44;
        private const int GEBURTSLAENGEMAXIMAL = 65;
        private const int GEBURTSGEWICHTMAXIMAL = 6500;
        private const int MENARCHEALTERMAXIMAL = 20;
        #endregion
        #region statische Attribute
        /// <summary>
        /// Signature shared by the three Datenpruefung comparisons; stammDatenIdentisch reassigns
        /// the static handler before each comparison.
        /// </summary>
        private delegate AuflistungenAllgemein.vergleichAehnlichkeit ZeichenkettenVergleichHandler(string s1, string s2);
        private static ZeichenkettenVergleichHandler vergleichHandler;
        #endregion

        #region statische Eigenschaften

        /// <summary>
        /// Localized table name, loaded once when the type is initialised and used by the lock,
        /// load, save and delete calls that name a table.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblStamm");

        #endregion

        #region Konstruktion

        /// <summary>
        /// Creates a record for a new patient; -1 marks it as unsaved until a number is assigned.
        /// </summary>
        public Stamm() : this(-1)
        {
        }

        /// <summary>
        /// Erstellt einen neuen Stamm mit vorgegebener Patientennummer
        /// </summary>
        /// <param name="patNum"></param>
        public Stamm(int patNum)
        {
            // The number is set first, so pruefeDmpTeilnahme, triggered by the dmpTeilnahmeFaul
            // assignment below, already sees it.
            patnummer = patNum;
            nachnameOriginal = "";
            vornameOriginal = "";
            aktuellerStatusFaul = new StatusBehandlungFaul(StatusBehandlung.holeStandardwert());
            dmpTeilnahmeFaul = new DMPTeilnahmeFaul(DMPTeilnahme.holeStandardwert());
            // The default country comes from Application.Current.Properties, so constructing a
            // Stamm requires a running WPF application with the facility country set.
            landFaul = new LandFaul(Land.holeOption(AuswahlOption.holeAuswahlSpeicherWert((Land)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.landEinrichtung])));
            int auswertungPlz;
            if (plzManifestation == 0 && int.TryParse(plz, out auswertungPlz) && auswertungPlz > 0)
            {
                plzManifestation = auswertungPlz;
            }

            betreuenderArzt = new BetreuenderArzt("");
            // für Lesegerät Versichertenkarte muss festgelegt sein
            patientGeborenInD = JaNeinLeer.holeOption("");
            mutterGeborenInD = JaNeinLeer.holeOption("");
            vaterGeborenInD = JaNeinLeer.holeOption("");
            // Bound info texts are told to read again because the number and defaults have just
            // been set.
            HinweisEigenschaftGeaendert(nameof(patientenInfoKurz));
            HinweisEigenschaftGeaendert(nameof(patientenInfoGeburtsdatum));
            HinweisEigenschaftGeaendert(nameof(alterPatient));
            HinweisEigenschaftGeaendert(nameof(patientenInfoDiabetes));
        }

        #endregion Konstruktion

        #region Validierung

        /// <summary>
        /// Überprüft, ob die Daten den Validierungskriterien entsprechen
        /// </summary>
        /// <param name="ausgabeMeldung"></param>
        /// <returns></returns>
        public bool validierung(bool ausgabeMeldung)
        {
            // Runs the checks in a fixed order and returns false at the first failure: required
            // fields, diabetes type, the diagnosis date that type requires, birth date, each fuzzy
            // date and the death date, then the migration and study checks. It also changes data
            // along the way: it resets the menarche age and clears a death date whose status is
            // not deceased.
            var ergebnisValidierung = true;
            if (!validierungPflichtfelder(ausgabeMeldung))
                return false;
            if (!validiereDiabetestyp(ausgabeMeldung, diabetestypFaul, geschlechtFaul))
                return false;
            // muss vor der Geburtsdatumsprüfung stehen, da diese in der swsb hinterlegt ist und Diabetesdatum gefüllt sein muss
            if (!pruefeDiabetesdatum(ausgabeMeldung))
                return false;
            // Uses the MinValue-mapped geburtsdatum, so an unknown birth date reaches this check
            // as DateTime.MinValue.
            if (!validiereGeburtsdatum(geburtsdatum, geschlechtFaul))
                return false;
            if (!validiereDatum(manifestationFuzzyDatum, AuflistungenStammdaten.datumsfelder.manifestation))
                return false;
            if (!validiereDatum(FuzzyDatumTyp1Stadium1, AuflistungenStammdaten.datumsfelder.diabetesTyp1Stadium1))
                return false;
            if (!validiereDatum(FuzzyDatumTyp1Stadium2, AuflistungenStammdaten.datumsfelder.diabetesTyp1Stadium2))
                return false;
            if (!validiereDatum(insulinTherapieFuzzyDatum, AuflistungenStammdaten.datumsfelder.insulin))
                return false;
            if (!validiereDatum(oadFuzzyDatum, AuflistungenStammdaten.datumsfelder.oad))
                return false;
            if (!validiereDatum(pumpeFuzzyDatum, AuflistungenStammdaten.datumsfelder.pumpe))
                return false;
            if (!validiereDatum(pumpeAktuellFuzzyDatum, AuflistungenStammdaten.datumsfelder.pumpeAktuell))
                return false;
            if (!validiereDatum(sensorFuzzyDatum, AuflistungenStammdaten.datumsfelder.sensor))
                return false;
            if (!validiereDatum(todestag, AuflistungenStammdaten.datumsfelder.tod))
                return false;
            // Menarche does not apply to male or diverse patients, so any age entered is reset to
            // 0 during validation.
            if (geschlechtFaul.istBiologischesGeschlechtMaennlichOderDivers())
            {
                menarchealter = 0;
            }

            leereTodesTagBeiNichtVerstorben();
            if (!validiereMigrationshintergrund())
                return false;
            if (!validiereStudienTeilnahme())
                return false;
            return ergebnisValidierung;
        }
        
        /// <summary>
        /// Finds, by name, the date property the current type requires and asks the base class
        /// whether it is filled. A type for which HoleEigenschaftDiabetesdatumNullable returns no
        /// name, type 1 without a recognised stage, fails validation outright.
        /// </summary>
        private bool pruefeDiabetesdatum(bool ausgabeMeldung)
        {
            string nameEigenschaft = HoleEigenschaftDiabetesdatumNullable(diabetestypFaul?.Wert);
            if (string.IsNullOrEmpty(nameEigenschaft)) return false;
            PropertyInfo eigenschaft = GetType().GetProperty(nameEigenschaft);
            return PruefePflichtfeldBefuellt(eigenschaft, ausgabeMeldung);
        }

        /// <summary>
        /// Returns true without a lookup when validation is off. Otherwise a number that
        /// ValidierungDmpNummer reports as given to other patients shows a warning and is refused.
        /// </summary>
        private bool ValidiereDmpNummer(string neueDmpNummer)
        {
            if (!validierungErlaubt)
                return true;
            ValidierungDmpNummer validierung = new ValidierungDmpNummer();
            if (validierung.IstDmpNummerBeiAnderenPatientenVergeben(patnummer, neueDmpNummer))
            {
                MeldungWarnung.meldung(validierung.ErstelleMeldungDmpNummerVergeben(),
                    SprachDateien.ladeZeichenKetten("wbDiseaseManagementProgrammNummerVergeben"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Keeps the DMP number and date consistent with participation. With no participation both
        /// are emptied; otherwise an empty number becomes "DMP" plus the patient number, e.g. DMP42
        /// for patient 42. Missing participation data leaves everything unchanged.
        /// </summary>
        public void pruefeDmpTeilnahme()
        {
            if (dmpTeilnahmeFaul== null)
                return;
            if (dmpTeilnahmeFaul.KeineDMPTeilnahme())
            {
                if (!string.IsNullOrEmpty(dmpNummer)) dmpNummer= string.Empty;

                if (dmpDatum != null ) dmpDatum = null;
            }
            else
            {
                if (string.IsNullOrEmpty(dmpNummer)) dmpNummer= "DMP" + patnummer.ToString();
            }

        }

        /// <summary>
        /// Clears the death date whenever the status is not deceased; validierung calls it before
        /// the migration and study checks.
        /// </summary>
        public void leereTodesTagBeiNichtVerstorben()
        {
            if (!aktuellerStatusFaul.istStatusTod())
                todestag = null;
        }

        /// <summary>
        /// Runs the per-member check for every value of the familie enumeration and stops at the
        /// first conflict.
        /// </summary>
        private bool validiereMigrationshintergrund()
        {
            foreach (AuflistungenStammdaten.familie familie in Enum.GetValues(typeof(AuflistungenStammdaten.familie)))
            {
                if (!validiereMigrationshintergrund(familie)) return false;
            }

            return true;
        }
        /// <summary>
        /// Applies only when participation is yes: a start date that is set must pass
        /// validiereDatum, and a missing one shows a warning and fails.
        /// </summary>
        private bool validiereStudienTeilnahme()
        {
            if (JaNeinLeer.istWertJa(TeilnahmeGaDiaKi))
            {
                if (DatumTeilnahmeGaDiaKi!=null)
                {
                    if (!validiereDatum(DatumTeilnahmeGaDiaKi,
                            AuflistungenStammdaten.datumsfelder.teilnahmeStudieGadiaKi))
                        return false;
                }
                else
                {
                    MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbTeilnahmeStartGadiakiFehlt"));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reports a conflict when a family member is marked as not born in the facility's country
        /// while that member's birth country is the facility's country. The check is skipped
        /// entirely when validation is off. Either lookup may yield null when no property matches.
        /// </summary>
        private bool validiereMigrationshintergrund(AuflistungenStammdaten.familie familie)
        {
            if (!validierungErlaubt)
                return true;
            JaNeinLeer inLandGeboren = holeInLandEinrichtungGeboren(familie);
            Land geburtsland = holeGeburtsland(familie);
            if (JaNeinLeer.istWertNein(inLandGeboren) && Land.IstLandEinrichtung(geburtsland))
            {
                // The facility country is read from the application properties again, only for the
                // message text.
                Land landEinrichtung = (Land)Application.Current.Properties[AuflistungenAllgemein
                    .eigenschaftenApplication.landEinrichtung];
                string meldungsueberschrift =
                    SprachDateien.ladeZeichenKetten("wbAnamnese") + " - " +
                    SprachDateien.ladeZeichenKetten("wbMigrationshintergrund");
                string meldungstext =
                    ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungWarnungKonfliktMigrationshintergrund",
                        new object[] { AuswahlOption.holeAuswahlOptionKurz(landEinrichtung), AuswahlOption.holeAuswahlOptionLang(geburtsland) });
                string meldungsende = "\r\n\r\n" + SprachDateien.ladeZeichenKetten("wbMeldungEingabeUeberpruefen");
                MeldungWarnung.meldung(meldungsueberschrift + ":\r\n" + meldungstext + meldungsende,
                    SprachDateien.ladeZeichenKetten("wbPlausibilitaetsverletzung"));
                return false;
            }

            return true;
        }

        #region DiabetesTyp

        /// <summary>
        /// Prüft, ob aus Eingabe alles zusammengefasst werden kann
        /// </summary>
        /// <returns></returns>
        public FeldDefinition diabetesTypArztbrief(string parameter)
        {
            // Parses "type|date|precision" and writes the three parts into this record, then
            // returns the ICD-tagged type, the localized "since" and the date text. Fewer than
            // three parts throw an IndexOutOfRangeException.
            string[]
                gruppierung = parameter.Split(new char[]
                    {'|'}); // <diabetestyp>|<datum>|<datuminfo>   1. - Diabetesform, 2. - Manifestationsdatum, 3. Genauigkeit
            diabetestypFaul = new DiabetesTypFaul(gruppierung[0]);
            manifestationSrl = gruppierung[1];
            // The date is set before the precision, so the precision setter rebuilds the
            // FuzzyDatum around the new date.
            manifestationFuzzy = FuzzyDatum.ladeArtFuzzy(gruppierung[2]);
            string feldInformation = diabetestypFaul.diabTypMitIcd() + " " + SprachDateien.ladeZeichenKetten("wbSeit") + " ";

            feldInformation += manifestationFuzzyDatum.textAusgabe;
            var feld = new FeldDefinition() { wert = feldInformation };
            return feld;
        }

        #endregion

        /// <summary>
        /// Liefert die Langbezeichnung der Auswahl für den Arztbrief
        /// </summary>
        /// <returns></returns>
        public FeldDefinition normalwerteGeltenArztbrief(string wert)
        {
            // Turns a stored yes/no/empty text into the long label of that option for the letter.
            var ergebnis = JaNeinLeer.holeOption(wert);
            return new FeldDefinition { wert = AuswahlOption.holeAuswahlOptionLang(ergebnis) };
        }

        #region Sondermethoden

        /// <summary>
        /// Übernimmt die Daten des als Parameter übergebenen Patienten bis auf die Patientennummer
        /// </summary>
        /// <param name="original"></param>
        /// <param name="neuePatientenNummer"></param>
        public void gleichePatientenAn(Stamm original, int neuePatientenNummer)
        {
            // Copies identity and diabetes fields from another record while keeping this
            // patnummer; the other number goes to neuePatientennummer. The copies go through the
            // normal setters, so checks and dialogs apply when validation is enabled, including
            // the DMP number lookup. The birth date is the exception: it uses the unchecked
            // geburtsdatum setter.
            diabetestypFaul = original.diabetestypFaul;
            manifestationFuzzyDatum = original.manifestationFuzzyDatum;
            FuzzyDatumTyp1Stadium1 = original.FuzzyDatumTyp1Stadium1;
            FuzzyDatumTyp1Stadium2 = original.FuzzyDatumTyp1Stadium2;
            neuePatientennummer = neuePatientenNummer;
            nachname = original.nachname;
            vorname = original.vorname;
            geburtsdatum = original.geburtsdatum;
            geschlechtFaul = original.geschlechtFaul;
            aktuellerStatusFaul = original.aktuellerStatusFaul;
            dmpTeilnahmeFaul = original.dmpTeilnahmeFaul;
            dmpNummer = original.dmpNummer;
            dmpDatum = original.dmpDatum;
            gradBehinderung = original.gradBehinderung;
            vaterInDSeitFaul = original.vaterInDSeitFaul;
            mutterInDSeitFaul = original.mutterInDSeitFaul;
            patientInDSeitFaul = original.patientInDSeitFaul;
        }

        /// <summary>
        /// Finds by reflection the public properties marked with StammInLandEinrichtungGeboren
        /// whose FamilieAttribute names the given member, and returns the value of the last match.
        /// It returns null when none matches. Reflection errors are reported through
        /// Fehlermeldungen instead of being thrown.
        /// </summary>
        private JaNeinLeer holeInLandEinrichtungGeboren(AuflistungenStammdaten.familie familie)
        {
            JaNeinLeer ergebnis = null;
            try
            {
                foreach (PropertyInfo eig in from eig in GetType().GetProperties()
                         where Attribute.IsDefined(eig, typeof(StammInLandEinrichtungGeborenAttribute)) &&
                               Attribute.IsDefined(eig, typeof(FamilieAttribute)) &&
                               ((FamilieAttribute)Attribute.GetCustomAttribute(eig, typeof(FamilieAttribute))).familie
                               .Equals(familie)
                         select eig)
                {
                    ergebnis = (JaNeinLeer)eig.GetValue(this);
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }

            return ergebnis;
        }

        /// <summary>
        /// Same reflection lookup as holeInLandEinrichtungGeboren, but for properties marked
        /// StammGeburtsland; it returns null when no property matches or the lookup fails.
        /// </summary>
        private Land holeGeburtsland(AuflistungenStammdaten.familie familie)
        {
            Land ergebnis = null;
            try
            {
                foreach (PropertyInfo eig in from eig in GetType().GetProperties()
                         where Attribute.IsDefined(eig, typeof(StammGeburtslandAttribute)) &&
                               Attribute.IsDefined(eig, typeof(FamilieAttribute)) &&
                               ((FamilieAttribute)Attribute.GetCustomAttribute(eig, typeof(FamilieAttribute))).familie
                               .Equals(familie)
                         select eig)
                {
                    ergebnis = (Land)eig.GetValue(this);
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }

            return ergebnis;
        }

        /// <summary>
        /// Raises the notice for patientenInfoDiabetes, which the diabetes type setter does not
        /// raise itself.
        /// </summary>
        public void AktualisierePatientenInfoDiabetes()
        {
            HinweisEigenschaftGeaendert(nameof(patientenInfoDiabetes));
        }
        /// <summary>
        /// Collects the properties marked DatumVonManifestationsdatumAbhaengig through the base
        /// helper; manifestationFuzzyDatum uses this list to decide what to clear.
        /// </summary>
        private List<PropertyInfo> HoleListeEigenschaftenVonManinfestationsdatumAbhaengig()
        {
            return HoleEigenschaftenAttribut(typeof(DatumVonManifestationsdatumAbhaengig));
        }
        /// <summary>
        /// Returns the labels the base helper derives from the DatumVonManifestationsdatumAbhaengig
        /// attributes of those same properties.
        /// </summary>
        public List<string> HoleListeFeldbezeichnungenVonManinfestationsdatumAbhaengig()
        {
            List<PropertyInfo> lst = HoleListeEigenschaftenVonManinfestationsdatumAbhaengig();
            return HoleListeBeschriftungenDatumVonDatumAbhaengig<DatumVonManifestationsdatumAbhaengig>(lst);
        }
        /// <summary>
        /// Only removing an existing birth date needs the base check; setting, changing or leaving
        /// it empty returns true. It also returns true whenever validation is off.
        /// </summary>
        private bool PruefeLeerenWerteGeburtsdatumNotwendigUndLeeren(DateTime? datumAlt, DateTime? datumNeu)
        {
            if (!validierungErlaubt)
                return true;
            var ergebnis = true;
            if (datumAlt != null && datumNeu == null)
            {
                ergebnis = PruefeLeerenWerteGeburtsdatumNotwendigUndLeeren();
            }

            return ergebnis;
        }
        /// <summary>
        /// With validation on, returns true only if the fuzzy date was cleared and at least one
        /// dependent property still holds a value; manifestationFuzzyDatum calls it only inside its
        /// validation branch.
        /// </summary>
        private bool PruefeLeerenAbhaengigerDatumsfelderNotwendig(FuzzyDatum fuzzyDatumAlt, FuzzyDatum fuzzyDatumNeu,
            List<PropertyInfo> lstEigenschaften)
        {
            if (!validierungErlaubt)
                return true;
            var eigenschaftenGeleert = false;
            if (WurdeFeldGeleert(fuzzyDatumAlt, fuzzyDatumNeu))
            {
                eigenschaftenGeleert = pruefeMindestens1EigenschaftBefuellt(lstEigenschaften);
            }

            return eigenschaftenGeleert;
        }
        /// <summary>
        /// Guard for clearing the diagnosis date through its DateTime? view. It builds its own list
        /// of six DateTime? properties by name, not the attribute list, so the GaDiaKi start is not
        /// included. If any of them holds a value, the user is asked: agreeing empties them and
        /// returns true, declining returns false so the caller keeps the old date.
        /// </summary>
        private bool leereWerteDatumsfelderNullableVonManifestationsdatumAbhaengig(
            DateTime? datumNeu)
        {
            if (!validierungErlaubt)
                return true;
            bool ergebnis = true;
            if (datumNeu == null)
            {
                List<string> lstBezeichnungEigenschaften = new List<string>();
                lstBezeichnungEigenschaften.Add("datumOAD");
                lstBezeichnungEigenschaften.Add("insulinTherapie");
                lstBezeichnungEigenschaften.Add("pumpeDatum");
                lstBezeichnungEigenschaften.Add("pumpeAktuellDatum");
                lstBezeichnungEigenschaften.Add("sensorDatum");
                lstBezeichnungEigenschaften.Add("dmpDatum");
                // Bezeichnungen müssen in Liste von Properies umgesetzt werden
                List<PropertyInfo> lstEigenschaften = new List<PropertyInfo>();
                foreach (string eigeschaftsBezeichnung in lstBezeichnungEigenschaften)
                {
                    // GetProperty yields null for a name that does not exist, so these strings
                    // must match the property names declared above.
                    lstEigenschaften.Add(GetType().GetProperty(eigeschaftsBezeichnung));
                }

                if (pruefeMindestens1EigenschaftBefuellt(lstEigenschaften))
                {
                    if (PruefeFelderLeerenDiabetesGewuenscht(lstEigenschaften))
                    {
                        LeereWerteDatumsfelder(lstEigenschaften);
                    }
                    else
                    {
                        ergebnis = false;
                    }
                }
            }

            return ergebnis;
        }
        private bool LeereWerteDatumsfelderDiabetesTyp1Vorstufen(FuzzyDatum fuzzyDatumAlt, FuzzyDatum fuzzyDatumNeu)
        {
            if (!validierungErlaubt)
                return true;
            bool ergebnis = true;

            return ergebnis;
        }
        /// <summary>
        /// Maps the type to the name of the DateTime? property holding its diagnosis date. Stage 1
        /// and stage 2 of type 1 map to their start dates, and stage 3 and all forms other than
        /// type 1 map to manifestationNullable. A type 1 value matching no stage yields an empty
        /// string.
        /// </summary>
        private string HoleEigenschaftDiabetesdatumNullable(DiabTyp diabTyp)
        {
            string nameEigenschaft = string.Empty;
            if (DiabTyp.IstTyp1(diabTyp))
            {
                if (DiabTyp.IstTyp1Stadium1(diabTyp))
                {
                    nameEigenschaft = nameof(DatumTyp1Stadium1Nullable);
                }
                else if (DiabTyp.IstTyp1Stadium2(diabTyp))
                {
                    nameEigenschaft = nameof(DatumTyp1Stadium2Nullable);
                }
                else if (DiabTyp.IstTyp1Stadium3(diabTyp))
                {
                    nameEigenschaft = nameof(manifestationNullable);
                }
            }
            else
            {
                nameEigenschaft = nameof(manifestationNullable);
            }

            return nameEigenschaft;
        }
        /// <summary>
        /// Same mapping as HoleEigenschaftDiabetesdatumNullable, but it returns the FuzzyDatum
        /// itself, and null for type 1 without a recognised stage.
        /// </summary>
        private FuzzyDatum HoleDiabetesdatumFuzzy(DiabetesTypFaul diabTypFaul)
        {
            FuzzyDatum ergebnis = null;
            if (diabTypFaul.istTyp1())
            {
                if (diabTypFaul.IstTyp1Stadium1())
                {
                    ergebnis = FuzzyDatumTyp1Stadium1;
                }
                else if (diabTypFaul.IstTyp1Stadium2())
                {
                    ergebnis = FuzzyDatumTyp1Stadium2;
                }
                else if (diabTypFaul.IstTyp1Stadium3())
                {
                    ergebnis = manifestationFuzzyDatum;
                }
            }
            else
            {
                ergebnis = manifestationFuzzyDatum;
            }

            return ergebnis;
        }

        /// <summary>
        /// For type 1 precursor stages the study answer is reset to the empty option, and that
        /// setter also clears the study start date.
        /// </summary>
        public void PruefeStudienteilnahmeVorstufen()
        {
            if (diabetestypFaul.IstTyp1Vorstufe())
            {
                TeilnahmeGaDiaKi = JaNeinLeer.holeOptionLeer();
            }
        }
        /// <summary>
        /// berechnet die Prüfsummen etc.
        /// wird vor dem Speichern aufgerufen
        /// </summary>
        private void berechneteFelder()
        {
            // Fills plzManifestation from the postcode when it is still 0 and the postcode parses,
            // then recomputes the three checksums. Example: postcode "01067" with plzManifestation
            // 0 stores 1067.
            int auswertungPlz;
            if (plzManifestation == 0 && int.TryParse(plz, out auswertungPlz))
            {
                plzManifestation = auswertungPlz;
            }

            // The first letter of each name is taken after upper-casing, so an empty or null first
            // name or surname throws here.
            checkval = HashFunktionen.patientenPruefsumme(vorname.ToUpper()[0], nachname.ToUpper()[0]);
            hashKeyCOACH = HashFunktionen.berechneHashKeyCOACH(geschlechtFaul.holeSpeicherwert(), geburtsdatum, vorname, nachname);
            var herkunftsland = ((Land)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.landEinrichtung]).speicherWert;
            checksummeOesterreich = HashFunktionen.berechneChecksummeOesterreich(vorname, versichertennummer, herkunftsland);
        }

        /// <summary>
        /// Normalises a postcode. Null stays null, and "0" (what plzSrl writes for 0) becomes
        /// empty. For country D, shorter codes are left-padded with zeros to five characters, e.g.
        /// "1067" becomes "01067". Other countries, and codes of five or more characters, are kept
        /// unchanged.
        /// </summary>
        private string setzePLZ(string s)
        {
            string plz = s;
            if (s == null)
                return plz;
            if (s.Equals("0"))
                return string.Empty;
            if (!string.IsNullOrEmpty(s))
            {
                if (landFaul?.holeSpeicherwert() == "D") //bei Deutschland eine führende 0 hinzufügen
                {
                    while (plz.Length < 5)
                    {
                        plz = "0" + plz;
                    }
                }
            }

            return plz;
        }

        /// <summary>
        /// bei neuem patienten und bei fehlenden Daten, soll die Information zum Patienten auch für den Hauptversicherten ander Krankenkasse sein
        /// </summary>
        public void setzeHauptversicherterWiePatient()
        {
            // Copies the patient's name and birth date into the main insured person's fields; an
            // unknown birth date is copied as DateTime.MinValue rather than null, because the
            // DateTime view is used.
            hauptVersNachname = nachname;
            hauptVersVorname = vorname;
            hauptVersGeburtsdatum = geburtsdatum;
        }
        #endregion Sondermethoden

        /// <summary>
        /// Datensatz entsperren
        /// </summary>
        public void entsperrePatient()
        {
            // Releases the row lock taken by ladePatient(int, out bool) for this patient number.
            DatenbehaelterUntersuchungsdaten.entsperreDatensatz(patnummer, _bezeichnungTabelle, BEZEICHNUNGPATNR);
        }

        /// <summary>
        /// Überprüft ob Datensatz gesperrt ist
        /// </summary>
        /// <returns></returns>
        public bool pruefeDatensatzsperrung()
        {
            // Asks the data layer whether this patient's row is currently locked, using the table
            // name and the pat_nr key.
            return DatenbehaelterUntersuchungsdaten.pruefeDatensatzSperrung(patnummer, _bezeichnungTabelle,
                BEZEICHNUNGPATNR);
        }

        /// <summary>
        /// Imports card reader values in two passes. First, each property marked
        /// ParameterVersichertenkarte whose key appears in the dictionary is filled on a scratch
        /// Stamm from the trimmed text, if a TypeConverter can convert from string, and fields
        /// flagged for comparison are compared with this record. Then the user confirms the card's
        /// name and birth date, and confirms again if any compared field differed. Only then are
        /// the scratch values copied here.
        /// </summary>
        public void speichereDatenVersichertenkarte(Dictionary<string, string> werteKarte)
        {
            // A scratch record keeps this one unchanged until the user agrees to take over the
            // card data.
            Stamm stammAuswertung = new Stamm();
            bool abgleichOkay = true;
            List<PropertyInfo> lstFelder = GetType().GetProperties()
                .Where(eig => Attribute.IsDefined(eig, typeof(ParameterVersichertenkarteAttribute))).ToList();
            lstFelder.ForEach(eigenschaft =>
            {
                ParameterVersichertenkarteAttribute parameterAttribut =
                    eigenschaft.GetCustomAttribute<ParameterVersichertenkarteAttribute>();
                if (werteKarte.ContainsKey(parameterAttribut.schluesselParameter))
                {
                    string inhalt = werteKarte[parameterAttribut.schluesselParameter].Trim();
                    TypeConverter converter = TypeDescriptor.GetConverter(eigenschaft.PropertyType);
                    if (converter.CanConvertFrom(typeof(string)))
                    {
                        eigenschaft.SetValue(stammAuswertung, converter.ConvertFromInvariantString(inhalt));
                    }

                    // The comparison casts the values to string, so only string properties can
                    // take part. A field that is empty in this record never counts as a mismatch.
                    // Example: the stored surname "X " matches the card's "X" after trimming.
                    if (parameterAttribut.abgleichNotwendig
                        && !string.IsNullOrEmpty((string)eigenschaft.GetValue(this))
                        && ((string)eigenschaft.GetValue(stammAuswertung)).Trim() !=
                        ((string)eigenschaft.GetValue(this)).Trim())
                    {
                        abgleichOkay = false;
                    }
                }
            });
            if (MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                    "wbMeldungLesegeraetPatientWirklichUebernehmen",
                    new object[] { stammAuswertung.nachname,
                    stammAuswertung.vorname,
                    stammAuswertung.geburtsdatum.ToShortDateString() })) == MessageBoxResult.Yes)
            {
                // The second question appears only when a compared field differed.
                if (abgleichOkay
                    || (!abgleichOkay && MeldungFrage.meldungFrage(SprachDateien.ladeZeichenKetten(
                        "wbMeldungLesegeraetPatientAbweichungUebernahme")) ==
                        MessageBoxResult.Yes))
                {
                    lstFelder.ForEach(eigenschaft =>
                    {
                        // Only non-null scratch values are copied, each followed by its own
                        // notice, so fields left null on the scratch record keep their current
                        // value here.
                        if (eigenschaft.GetValue(stammAuswertung) != null)
                        {
                            eigenschaft.SetValue(this, eigenschaft.GetValue(stammAuswertung));
                            HinweisEigenschaftGeaendert(eigenschaft.Name);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Hands the current number, the new import number and the data path to the
        /// import_kettverwandtneuepatnummer procedure.
        /// </summary>
        public void uebernehmePatientennummerVerwandteKettImport(string pfadMitDaten)
        {
            AufrufProzedur.rufeProzedurAuf("import_routinen", "import_kettverwandtneuepatnummer", patnummer,
                neuePatientennummer, pfadMitDaten);
        }

        /// <summary>
        /// Hands the current number, the new import number and the data path to the procedure that
        /// renumbers imported sensor data.
        /// </summary>
        public void uebernehmePatientennummerImportierteSensordaten(string pfadMitDaten)
        {
            AufrufProzedur.rufeProzedurAuf("import_routinen", "import_sensordatenpatientennummer", patnummer,
                neuePatientennummer, pfadMitDaten);
        }

        #region ExportPatHmDt

        /// <summary>
        /// Als Ausgangswert des Zielfelds wird der Systemwert übernommen
        /// Es wird angegeben von welchem Feld Daten geholt werden müssen und mit welchem Namen dieses in der Zieltabelle belegt wird
        /// </summary>
        /// <param name="lstFelder"></param>
        /// <returns></returns>
        public DataTable ErstelleTabelleExport(Dictionary<string, Tuple<string, string>> lstFelder)
        {
            // Builds an empty DataTable with one column per dictionary entry; the column name
            // comes from Item1 and its caption from the language key in Item2. Columns follow the
            // dictionary's enumeration order, and no rows are added here.
            var tabelle = new DataTable();
            // Key = Systemfeldname, Item1 = Feldname in Zieltabelle, Item2 = Schlüssel der Bezeichnung in den Sprachdateien
            foreach (var feldDaten in lstFelder)
            {
                // Feldnamen für DataTable setzen
                var feldnameKurz = feldDaten.Value.Item1;
                var feldnameLang = SprachDateien.ladeZeichenKetten(feldDaten.Value.Item2);
                tabelle.Columns.Add(feldnameKurz).Caption = feldnameLang;
            }

            return tabelle;
        }

        /// <summary>
        /// Ermittelt die Feldwerte des Patienten für den Export
        /// </summary>
        /// <returns></returns>
        public string[] ErmittleFelderExport()
        {
            // Returns fourteen values in a fixed order: number, first name, surname, sex, street,
            // postcode, place, country, birth date, phone, email, manifestation date text, type
            // and KIS number. The date column always uses manifestationFuzzyDatum, whatever the
            // type.
            string[] satz =
            {
                patnummer.ToString(), vorname, nachname, geschlechtFaul.holeBezeichnungLang(), strasse, plz, ort,
                landFaul.holeBezeichnungLang(), Umrechner.dateTimeToString(geburtsdatum), tel, email,
                manifestationFuzzyDatum.textAusgabe, diabetestypFaul.holeBezeichnungLang(), kisPatientennummer
            };
            return satz;
        }


        #endregion

        /// <summary>
        /// Erstellt die Struktur für die implicite Umwandlung in BasisklassenEingabeStammdaten
        /// </summary>
        public override struktStammdaten erstelleStrukturStammdaten()
        {
            // Packs the sex, the MinValue-mapped birth date and the death date for the base class.
            return new struktStammdaten(geschlechtFaul, geburtsdatum, todestag, AuflistungenStammdaten.artStammdaten.patient);
        }

        /// <summary>
        /// This method is named in the ValidierungDatum attribute of manifestationFuzzyDatum, so
        /// the label of that date follows the current diabetes type.
        /// </summary>
        public override string ErmittleBezeichnungDiabetesdatum()
            => diabetestypFaul.Wert.BezeichnungDiabetesDatumLang;
            #endregion Validierung
        #region Datenzugriffsmethoden
        /// <summary>
        /// Überprüft, ob Eintrag für den übergebenen Patient vorhanden ist
        /// </summary>
        /// <param name="patNum"></param>
        /// <returns></returns>
        public static bool istDatensatzVorhanden(int patNum)
        {
            // Checks through the PAT_NR index whether a row exists for the given number.
            DatenbehaelterDBF<StammListe, Stamm> behaelter = new DatenbehaelterDBF<StammListe, Stamm>
            {
                vfpFunktion = "pruefedatensatzvorhanden",
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                patient = patNum,
                nameIndex = "PAT_NR"
            };
            return behaelter.istDatensatzVorhanden();
        }
        
        /// <summary>
        /// Loads the short info view (criterion patinfo) without locking; a missing row yields a
        /// fresh Stamm with that number instead of null.
        /// </summary>
        public static Stamm ladePatientenInfo(int patNum)
        {
            var stamm = new DatenbehaelterDBF<StammListe, Stamm>
            {
                vfpFunktion = BEZEICHNUNGPROZEDURSTAMM,
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                kriterium = "patinfo",
                patient = patNum
            }.ladeDatensatz();
            if (stamm == null)
            {
                stamm = new Stamm(patNum);
            }

            return stamm;
        }

        /// <summary>
        /// liest den Patient
        /// </summary>
        /// <param name="patNum"></param>
        /// <param name="stammGesperrt"></param>
        /// <returns></returns>
        public static Stamm ladePatient(int patNum, out bool stammGesperrt)
        {
            // Locked load for editing. Number -1 skips the database. A row locked elsewhere
            // returns null with stammGesperrt set to true. Otherwise a missing row becomes a fresh
            // record, and the loaded names are remembered for anpassungName. The lock is released
            // through entsperrePatient.
            stammGesperrt = false;
            Stamm stamm = null;
            if (patNum != -1)
            {
                stamm = DatenbehaelterUntersuchungsdaten.ladeDatensatzMitSperrung<StammListe, Stamm>(patNum,
                    BEZEICHNUNGXMLALIAS, _bezeichnungTabelle, BEZEICHNUNGPATNR, out stammGesperrt);
            }
            if (stammGesperrt)
                return null;
            if (stamm == null)
            {
                stamm = new Stamm(patNum);
            }
            stamm.nachnameOriginal = stamm.nachname;
            stamm.vornameOriginal = stamm.vorname;
            // Validation is enabled only after loading, so the setters ran without dialogs or
            // refusals while the record was being filled.
            stamm.validierungErlaubt = true;
            return stamm;
        }

        /// <summary>
        /// Unlocked load through the general data access procedure. It remembers the loaded names
        /// but leaves validierungErlaubt as it is.
        /// </summary>
        public static Stamm ladePatient(int patNum)
        {
            var daten = new DatenbehaelterDBF<StammListe, Stamm>
            {
                vfpFunktion = "datenzugriff",
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                patient = patNum
            };
            Stamm stamm = daten.ladeDatensatz();
            if (stamm == null)
            {
                stamm = new Stamm(patNum);
            }
            stamm.nachnameOriginal = stamm.nachname;
            stamm.vornameOriginal = stamm.vorname;
            return stamm;
        }

        /// <summary>
        /// Uses the criterion only, with an empty filter.
        /// </summary>
        public static StammListe ladeStammdaten(string kriterium)
        {
            return ladeStammdaten(kriterium, "");
        }

        public static StammListe ladeStammdaten(string kriterium, string filter)
        {
            return new DatenbehaelterDBF<StammListe, Stamm>
            {
                vfpFunktion = BEZEICHNUNGPROZEDURSTAMM,
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                kriterium = kriterium,
                datenFilter=filter
            }.ladeListe();
        }

        /// <summary>
        /// Liest Stammdaten Patienten aus Daten der Importstelle
        /// </summary>
        /// <param name="verzeichnisMitDaten"></param>
        /// <returns></returns>
        public static StammListe ladeStammdatenImport(string verzeichnisMitDaten)
        {
            // Reads the records from the given import directory instead of the live table.
            return new DatenbehaelterDBF<StammListe, Stamm>
            {
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                verzeichnis = verzeichnisMitDaten,
                vfpFunktion = BEZEICHNUNGPROZEDURSTAMM
            }.ladeListe();
        }

        /// <summary>
        /// Liest die Stammdaten zum Abgleich mit Diabetespatienten
        /// </summary>
        /// <returns></returns>
        public static StammListe ladeStammdatenAbgleich()
        {
            // Loads the list with the patabgleich criterion.
            return new DatenbehaelterDBF<StammListe, Stamm>
            {
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                vfpFunktion = BEZEICHNUNGPROZEDURSTAMM,
                kriterium = "patabgleich"
            }.ladeListe();
        }

        /// <summary>
        /// Loads the patients listed in nummern, which is passed as sonstige1 to the group
        /// procedure; no table name is set for this call.
        /// </summary>
        public static StammListe ladePatientengruppe(string nummern)
        {
            return new DatenbehaelterDBF<StammListe, Stamm>
            {
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                vfpFunktion = "ladePatgruppe",
                kriterium = "patgruppe",
                sonstige1 = nummern
            }.ladeListe();
        }
        /// <summary>
        /// Never returns null: a failed load yields an empty list, and a successful one is sorted
        /// by surname.
        /// </summary>
        public static StammListe ladeStammdatenMitBrief()
        {
            StammListe liste = new DatenbehaelterDBF<StammListe, Stamm>
            {
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                vfpFunktion = "ladeListePatientenMitGedrucktemBrief"
            }.ladeListe();
            if (liste != null)
                liste.sortiereNachname();
            else
            {
                liste = new StammListe();
            }

            return liste;
        }


        /// <summary>
        /// Same data access as ladePatient(int), but returns the result as a list.
        /// </summary>
        public static StammListe ladeStammdaten(int patNum)
        {
            return new DatenbehaelterDBF<StammListe, Stamm>
            {
                vfpFunktion = "datenzugriff",
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                patient = patNum
            }.ladeListe();
        }

        /// <summary>
        /// Speichern des Patienten
        /// </summary>
        /// <param name="stamm"></param>
        public static void speicherePatient(Stamm stamm)
        {
            // Order matters: the checksums are recomputed first, and the facility signature is
            // filled in when none is set. The single-row list is saved next, and the chronic
            // diagnoses are saved separately afterwards.
            stamm.berechneteFelder();
            if (Signatur.IsNullOrEmpty(stamm.signatur))
            {
                stamm.signatur = (Signatur)Application.Current.Properties[
                    AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];
            }

            DatenbehaelterDBF<StammListe, Stamm> behaelter = new DatenbehaelterDBF<StammListe, Stamm>();
            behaelter.xmlDatenVertrag = BEZEICHNUNGXMLALIAS;
            behaelter.tabelle = _bezeichnungTabelle;
            behaelter.vfpFunktion = "speicheredatensatz";
            behaelter.patient = stamm.patnummer;
            // The data layer saves lists, so the single record is wrapped in one.
            StammListe lstPatienten = new StammListe { stamm };
            behaelter.speichereDatensatz(lstPatienten);
            Diagnose.speichereDatensatz(stamm.chronischeDiagnosen);
        }

        /// <summary>
        /// Speichern des Patienten
        /// </summary>
        /// <param name="stamm"></param>
        public static void speicherePatientImport(Stamm stamm, string pfadSpeicherung)
        {
            // Import save into the given directory. The checksums are recomputed and the new
            // number travels as sonstige1. Unlike speicherePatient, it fills in no default
            // signature and does not save diagnoses.
            stamm.berechneteFelder();
            DatenbehaelterDBF<StammListe, Stamm> behaelter = new DatenbehaelterDBF<StammListe, Stamm>();
            behaelter.patient = stamm.patnummer;
            behaelter.verzeichnis = pfadSpeicherung;
            behaelter.vfpFunktion = "importspeicheredatensatz";
            behaelter.sonstige1 = stamm.neuePatientennummer.ToString();
            StammListe lstPatienten = new StammListe { stamm };
            behaelter.speichereDatensatz(lstPatienten);
        }

        /// <summary>
        /// Speichert Patient bei Zusammenfuehrung ab
        /// </summary>
        /// <param name="stamm"></param>
        public static void speicherePatientZusammenfuehren(Stamm stamm)
        {
            // Save used when merging patients. It prepares the record as speicherePatient does but
            // uses the merge procedure and does not save the chronic diagnoses.
            stamm.berechneteFelder();
            if (Signatur.IsNullOrEmpty(stamm.signatur))
            {
                stamm.signatur = (Signatur)Application.Current.Properties[
                    AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];
            }

            DatenbehaelterDBF<StammListe, Stamm> behaelter = new DatenbehaelterDBF<StammListe, Stamm>();
            behaelter.xmlDatenVertrag = BEZEICHNUNGXMLALIAS;
            behaelter.tabelle = _bezeichnungTabelle;
            behaelter.vfpFunktion = "speicheredatensatzzusammenfuehren";
            behaelter.patient = stamm.patnummer;
            StammListe lstPatienten = new StammListe { stamm };
            behaelter.speichereDatensatz(lstPatienten);
        }

        /// <summary>
        /// speichert Namen in weiteren Tabellen ab
        /// </summary>
        /// <param name="stamm"></param>
        public static void anpassungName(Stamm stamm)
        {
            // Passes a name change on to other tables. It returns early only when both remembered
            // names are non-null and equal to the current ones; if either remembered name is null,
            // the update is sent.
            if (stamm.vornameOriginal != null && stamm.vornameOriginal.Equals(stamm.vorname)
                                              && stamm.nachnameOriginal != null &&
                                              stamm.nachnameOriginal.Equals(stamm.nachname)) 
                return;
            DatenbehaelterDBF<StammListe, Stamm> behaelter = new DatenbehaelterDBF<StammListe, Stamm>();
            behaelter.xmlDatenVertrag = BEZEICHNUNGXMLALIAS;
            behaelter.vfpFunktion = BEZEICHNUNGPROZEDURNAMENANPASSUNG;
            behaelter.patient = stamm.patnummer;
            StammListe lstPatienten = new StammListe { stamm };
            behaelter.speichereDatensatz(lstPatienten);
        }

        /// <summary>
        /// Löscht den übergebenen Patienten
        /// </summary>
        /// <param name="stamm"></param>
        public static void loeschePatient(Stamm stamm)
        {
            // Deletes through the loeschepatient procedure, identified by the patient number
            // alone.
            DatenbehaelterDBF<StammListe, Stamm> behaelter = new DatenbehaelterDBF<StammListe, Stamm>
            {
                vfpFunktion = "loeschepatient", 
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS, 
                patient = stamm.patnummer
            };
            behaelter.loescheDatensatz();
        }

        /// <summary>
        /// Löscht den übergebenen Patienten
        /// Die Löschung kann von der Protokollierung ausgeschlossen werden. Damit eine Untersuchung auch geloescht werden kann
        /// </summary>
        /// <param name="patNummer"></param>
        /// <param name="sollNichtProtokolliertWerden"></param>
        public static void loescheDatensatz(int patNummer, bool sollNichtProtokolliertWerden)
        {
            // The flag that excludes the deletion from logging is passed as text in sonstige1.
            DatenbehaelterDBF<StammListe, Stamm> behaelter = new DatenbehaelterDBF<StammListe, Stamm>
            {
                vfpFunktion = "datensatzloeschen",
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                patient = patNummer,
                sonstige1 = sollNichtProtokolliertWerden.ToString()
            };
            behaelter.loescheDatensatz();
        }

        /// <summary>
        /// Lets a patient be used as a letter recipient: adresszusatz becomes the institution line,
        /// and the salutation is derived from the sex.
        /// </summary>
        public static implicit operator Empfaenger(Stamm stamm)
        {
            return new Empfaenger
            {
                idEmpfaenger = stamm.patnummer,
                artEmpfaenger = AuflistungenEmpfaenger.artArztbriefempfaenger.Patient,
                vorname = stamm.vorname,
                titel = stamm.titel,
                name = stamm.nachname,
                plz = stamm.plz,
                ort = stamm.ort,
                institution = stamm.adresszusatz,
                anrede = stamm.geschlechtFaul.holeAnredeEmpfaenger(),
                strasse = stamm.strasse,
                ZustellAnweisung=stamm.Zustellanweisung
            };
        }

        //Gibt die als letzte verteilte Patientennummer für Anwender zurück
        public static int holeNeuePatientennummer()
        {
            // Draws the next number from the base class counter kept under maxpat for the pat_nr
            // column.
            return holeNeueID(_bezeichnungTabelle, "maxpat", BEZEICHNUNGPATNR);
        }

        /// <summary>
        /// Resets the maxpat counter through the base class using the given number.
        /// </summary>
        public static void setzePatientennummerZurueck(int patNum)
        {
            setzeIDZurueck(patNum, "maxpat");
        }

        /// <summary>
        /// Methode versucht zu ermitteln ob es sich bei 2 Personen um die gleiche Person handeln könnte
        /// 4 Felder = Name, Vorname, gleiche Postleitzahl, gleiche Strasse
        /// Rückgabe ist die Bewertung der Übereinstimmung. Die Felder Vorname und Name sind nicht gewichtet
        /// </summary>
        /// <param name="stamm1"></param>
        /// <param name="stamm2"></param>
        /// <returns></returns>
        public static AuflistungenStammdaten.scoreVergleichAehnlichkeit stammDatenIdentisch(Stamm stamm1, Stamm stamm2)
        {
            // A shared non-blank KIS number means equal at once, and different birth dates mean no
            // match; two unknown dates both read MinValue and so count as equal. Otherwise the
            // four comparison results are cast to int and summed: 8 gives gleich, 5 to 7
            // wahrscheinlichGleich, exactly 4 vielleichtGleich, and anything lower keine.
            int scoreDifferenz = 0;
            if (!string.IsNullOrWhiteSpace(stamm1.kisPatientennummer) && stamm1.kisPatientennummer == stamm2.kisPatientennummer)
                return AuflistungenStammdaten.scoreVergleichAehnlichkeit.gleich;
            if (stamm1.geburtsdatum != stamm2.geburtsdatum)
                return AuflistungenStammdaten.scoreVergleichAehnlichkeit.keine;

            // Surname and first name are compared phonetically, the postcode by its own rule, and
            // the street as plain text.
            vergleichHandler = Datenpruefung.vergleicheZeichenkettePhonetisch;
            scoreDifferenz += (int)vergleichHandler(stamm1.nachname, stamm2.nachname);
            scoreDifferenz += (int)vergleichHandler(stamm1.vorname, stamm2.vorname);
            vergleichHandler = Datenpruefung.vergleichePostleitzahl;
            scoreDifferenz += (int)vergleichHandler(stamm1.plz, stamm2.plz);
            vergleichHandler = Datenpruefung.vergleicheZeichenKette;
            scoreDifferenz += (int)vergleichHandler(stamm1.strasse, stamm2.strasse);
            if (scoreDifferenz == 8)
            {
                return AuflistungenStammdaten.scoreVergleichAehnlichkeit.gleich;
            }
            if (scoreDifferenz > 4)
            {
                return AuflistungenStammdaten.scoreVergleichAehnlichkeit.wahrscheinlichGleich;
            }
            if (scoreDifferenz == 4)
            {
                return AuflistungenStammdaten.scoreVergleichAehnlichkeit.vielleichtGleich;
            }

            return AuflistungenStammdaten.scoreVergleichAehnlichkeit.keine;
        }

        /// <summary>
        /// kopiert einen Patienten für Import
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        public static Stamm patientKopierenImport(Stamm original)
        {
            // Builds a new unsaved record (number -1) holding only identity and diabetes fields.
            // The object initializer's assignments run after the constructor, so they pass through
            // the setters and their checks, except the birth date, which uses the unchecked view.
            return new Stamm
            {
                nachname = original.nachname,
                vorname = original.vorname,
                geburtsdatum = original.geburtsdatum,
                geschlechtFaul = original.geschlechtFaul,
                diabetestypFaul = original.diabetestypFaul,
                manifestationFuzzyDatum = original.manifestationFuzzyDatum,
                FuzzyDatumTyp1Stadium1 = original.FuzzyDatumTyp1Stadium1,
                FuzzyDatumTyp1Stadium2 = original.FuzzyDatumTyp1Stadium2
            };
        }

        #endregion Datenzugriffsmethoden
    }
}
