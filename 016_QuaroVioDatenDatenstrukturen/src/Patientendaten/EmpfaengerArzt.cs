/*
 * Holds one letter recipient of the doctor type: name, salutation, title, institution, address,
 * country, phone and fax, keyed by arztID and serialized under short "a_" member names. Static
 * methods load, save and delete these records through the data access classes, always matching on
 * the column "a_id", and -1 marks a recipient that has no stored record. The locking load overload
 * reports whether another user holds the record, and entsperreEmpfaenger releases that lock again.
 * Most user-editable setters raise change notifications through HinweisEigenschaftGeaendert, and
 * the implicit operator turns a recipient into a general Empfaenger of kind Arzt.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Empfaenger;
using QuaroVio.Daten.Allgemein.Inhalte;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen.Allgemein;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Windows;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEmpfaenger;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// The XML element name comes from BEZEICHNUNGXMLALIAS, and the empty namespace keeps the
    /// serialized elements free of any XML namespace.
    /// </summary>
    [DataContract(Name = BEZEICHNUNGXMLALIAS, Namespace = "")]
    [Woerterbucheintrag("wbArztbriefempfaenger")]
    public class EmpfaengerArzt : BasisEingabe
    {
        #region Konstanten

        private const String BEZEICHNUNGXMLALIAS = "arztbriefempfaenger";
        /// <summary>
        /// Name of the database procedure that loescheArztbriefempfaenger passes as vfpFunktion.
        /// </summary>
        private const String BEZEICHNUNGPROZEDUREMPFAENGERLOESCHEN = "loescheempfaenger";

        #endregion Konstanten

        #region Statische Felder

        /// <summary>
        /// The table name is read from the language files when the type is first used, and it feeds
        /// locking, unlocking and new-ID requests.
        /// </summary>
        public static String _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblArztbriefempfaenger");

        #endregion Statische Felder

        #region Felder

        private int _arztID;
        private string _vorname;
        private string _nachname;
        private Anrede _anrede;
        private Titel _titel;
        private string _institution;
        private string _strasse;
        private string _plz;
        private string _ort;
        private LandFaul _landFaul;
        private string _telefonnummer;
        private string _fax;

        //Hilfsfelder
        private Boolean _istPatientZugeordnet;

        #endregion Felder

        #region Eigenschaften

        /// <summary>
        /// The setter raises no change notification. A value of -1 means the recipient has no
        /// stored record yet.
        /// </summary>
        [DataMember(Name = "a_id")]
        [Woerterbucheintrag("wbArztNummer")]
        public int arztID
        {
            get { return _arztID; }
            set { _arztID = value; }
        }

        [DataMember(Name = "a_vname")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbVorname")]
        [ZeichenkettenKonvertierung]
        public String vorname
        {
            get { return _vorname; }
            set
            {
                _vorname = value;
                HinweisEigenschaftGeaendert("vorname");
            }
        }

        [DataMember(Name = "a_nname")]
        [Required(ErrorMessage = "wbMeldungEingabeFehlend")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbNachname")]
        [ZeichenkettenKonvertierung]
        public String nachname
        {
            get { return _nachname; }
            set
            {
                _nachname = value;
                HinweisEigenschaftGeaendert("nachname");
            }
        }

        /// <summary>
        /// This is the serialized form of anrede. The getter writes the option's storage value, and
        /// the setter resolves the option through Anrede.holeOption and then goes through the
        /// anrede setter, so a notification is raised.
        /// </summary>
        [DataMember(Name = "a_anrede")]
        [Woerterbucheintrag("wbAnrede")]
        public String anredeString
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(anrede); }
            set { this.anrede = Anrede.holeOption(value); }
        }

        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbAnrede")]
        public Anrede anrede
        {
            get { return _anrede; }
            set
            {
                _anrede = value;
                HinweisEigenschaftGeaendert("anrede");
            }
        }

        /// <summary>
        /// This is the serialized form of titel. The setter rebuilds the Titel object through
        /// Titel.ladeTitel and assigns it through the notifying titel property.
        /// </summary>
        [DataMember(Name = "a_titel")]
        [Woerterbucheintrag("wbTitel")]
        public String titelSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(titel); }
            set { this.titel = Titel.ladeTitel(value); }
        }

        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTitel")]
        public Titel titel
        {
            get { return _titel; }
            set
            {
                _titel = value;
                HinweisEigenschaftGeaendert("titel");
            }
        }

        [DataMember(Name = "a_inst")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbInstitution")]
        [ZeichenkettenKonvertierung]
        public String institution
        {
            get { return _institution; }
            set
            {
                _institution = value;
                HinweisEigenschaftGeaendert("institution");
            }
        }

        [DataMember(Name = "a_strasse")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbStrasse")]
        [ZeichenkettenKonvertierung]
        public String strasse
        {
            get { return _strasse; }
            set
            {
                _strasse = value;
                HinweisEigenschaftGeaendert("strasse");
            }
        }

        [DataMember(Name = "a_plz")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbPostleitzahlKurz")]
        public String plz
        {
            get { return _plz; }
            set
            {
                _plz = value;
                HinweisEigenschaftGeaendert("plz");
            }
        }

        [DataMember(Name = "a_ort")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbOrt")]
        [ZeichenkettenKonvertierung]
        public String ort
        {
            get { return _ort; }
            set
            {
                _ort = value;
                HinweisEigenschaftGeaendert("ort");
            }
        }

        /// <summary>
        /// Unlike the other editable fields, this setter raises no notification. The constructor
        /// and both loaders fill the value through setzeStandardLand.
        /// </summary>
        [DataMember(Name = "a_land")]
        [Woerterbucheintrag("wbLand")]
        [VomBenutzerAenderbar]
        public LandFaul landFaul
        {
            get { return _landFaul; }
            set { _landFaul = value; }
        }

        [DataMember(Name = "a_tel")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTelefon")]
        [ZeichenkettenKonvertierung]
        public String telefonnummer
        {
            get { return _telefonnummer; }
            set
            {
                _telefonnummer = value;
                HinweisEigenschaftGeaendert("telefonnummer");
            }
        }

        [DataMember(Name = "a_fax")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFax")]
        [ZeichenkettenKonvertierung]
        public String fax
        {
            get { return _fax; }
            set
            {
                _fax = value;
                HinweisEigenschaftGeaendert("fax");
            }
        }

        //Hilfsfelder

        public Boolean istPatientZugeordnet
        {
            // This property has no DataMember attribute, so the flag is not written or read with
            // the record.
            get { return _istPatientZugeordnet; }
            set { _istPatientZugeordnet = value; }
        }

        [KopierenNichtErlaubt]
        public String bezeichnungArzt
        {
            // Produces the display line as title long text, first name and last name, joined by
            // single spaces. For example, "Dr.", "Anna" and "Meier" give "Dr. Anna Meier". A null
            // first name concatenates as empty, which leaves two adjacent spaces.
            get { return AuswahlOption.holeAuswahlOptionLang(this.titel) + " " + vorname + " " + nachname; }
        }

        [KopierenNichtErlaubt]
        public String bezeichnungFussdoku
        {
            // Builds the last-name-first form. For example, "Meier" and "Anna" give "Meier, Anna,
            // " followed by the long texts of the salutation and the title, separated by one
            // space.
            get { return nachname + ", " + vorname + ", " + AuswahlOption.holeAuswahlOptionLang(this.anrede) + " " + AuswahlOption.holeAuswahlOptionLang(this.titel); }
        }

        #endregion Eigenschaften

        #region Konstruktoren

        /// <summary>
        /// Delegates with -1, so a recipient created without an ID counts as not yet stored.
        /// </summary>
        public EmpfaengerArzt()
            : this(-1)
        { }

        public EmpfaengerArzt(int arztId)
        {
            this.arztID = arztId;
            this.setzeStandardLand();
        }

        #endregion Konstruktoren

        #region Methoden

        /// <summary>
        /// Only the required-field check decides the result. ausgabeMeldung is passed on to
        /// validierungPflichtfelder, and nachname is the field marked Required.
        /// </summary>
        public Boolean validierung(Boolean ausgabeMeldung)
        {
            Boolean ergebnis = true;

            if (!this.validierungPflichtfelder(ausgabeMeldung))
            {
                return false;
            }

            return ergebnis;
        }

        /// <summary>
        /// Copies only the ID and the two names. Address, salutation, title and contact fields keep
        /// their current values.
        /// </summary>
        public void gleicheAerzteAn(EmpfaengerArzt original)
        {
            this.arztID = original.arztID;
            this.vorname = original.vorname;
            this.nachname = original.nachname;
        }

        public void entsperreEmpfaenger()
        {
            // Releases the lock on the row whose a_id equals arztID. This is the counterpart of
            // the locking ladeArztbriefempfaenger overload.
            DatenbehaelterUntersuchungsdaten.entsperreDatensatz(this.arztID, _bezeichnungTabelle, "a_id");
        }

        /// <summary>
        /// Ensures a country is set. With no LandFaul, it creates one from the Land in the
        /// application property landEinrichtung, converting it to its storage value and back to an
        /// option. An existing LandFaul is told to set its own default.
        /// </summary>
        private void setzeStandardLand()
        {
            if (this.landFaul == null)
            {
                this.landFaul = new LandFaul(Land.holeOption(AuswahlOption.holeAuswahlSpeicherWert((Land)Application.Current.Properties[eigenschaftenApplication.landEinrichtung])));
            }
            else
            {
                this.landFaul.setzeStandardLandAusDiction();
            }
        }

        #endregion Methoden

        #region Statische Methoden

        /// <summary>
        /// Loads without locking and never returns null. An ID of -1 skips the database, and an ID
        /// that finds nothing yields a blank recipient carrying that ID.
        /// </summary>
        public static EmpfaengerArzt ladeArztbriefempfaenger(int arztID)
        {
            EmpfaengerArzt empfaenger = null;

            if (arztID != -1)
            {
                empfaenger = DatenbehaelterUntersuchungsdaten.ladeStammdaten<EmpfaengerArztListe, EmpfaengerArzt>(arztID, "a_id", BEZEICHNUNGXMLALIAS);
            }

            if (empfaenger == null)
            {
                empfaenger = new EmpfaengerArzt(arztID);
            }

            // Runs again here because a loaded object may arrive without a country.
            empfaenger.setzeStandardLand();

            return empfaenger;
        }

        /// <summary>
        /// Loads and locks the record. When another holder has it locked, arztGesperrt is true and
        /// the result is null, so callers must check it before use.
        /// </summary>
        public static EmpfaengerArzt ladeArztbriefempfaenger(int arztID, out Boolean arztGesperrt)
        {
            arztGesperrt = false;
            EmpfaengerArzt empfaenger = null;

            if (arztID != -1)
            {
                empfaenger = DatenbehaelterUntersuchungsdaten.ladeDatensatzMitSperrung<EmpfaengerArztListe, EmpfaengerArzt>(arztID, BEZEICHNUNGXMLALIAS, _bezeichnungTabelle, "a_id", out arztGesperrt);
            }

            // The lock is checked before the blank fallback, so a locked record is never handed
            // out as an empty recipient.
            if (arztGesperrt)
            {
                return null;
            }

            if (empfaenger == null)
            {
                empfaenger = new EmpfaengerArzt(arztID);
            }

            empfaenger.setzeStandardLand();

            return empfaenger;
        }

        public static void speichereEmpfaenger(EmpfaengerArzt empfaenger)
        {
            // Writes the record and matches it on a_id using the object's arztID.
            DatenbehaelterUntersuchungsdaten.speichereDatensatzOhneDatum<EmpfaengerArztListe, EmpfaengerArzt>(empfaenger, "", BEZEICHNUNGXMLALIAS, empfaenger.arztID, "a_id");
        }

        public static void loescheArztbriefempfaenger(EmpfaengerArzt empfaenger)
        {
            // Delegates by ID, so the -1 rule of the overload below applies here too.
            loescheArztbriefempfaenger(empfaenger.arztID);
        }

        public static void loescheArztbriefempfaenger(int idArzt)
        {
            // A recipient that was never stored has no row to delete.
            if (idArzt == -1)
            {
                return;
            }

            // The doctor ID goes into the data access property named patient, together with the
            // delete procedure and the XML alias.
            DatenbehaelterDBF<EmpfaengerArztListe, EmpfaengerArzt> datenzugriff =
                new DatenbehaelterDBF<EmpfaengerArztListe, EmpfaengerArzt>
                {
                    vfpFunktion = BEZEICHNUNGPROZEDUREMPFAENGERLOESCHEN,
                    xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                    patient = idArzt,
                    bezeichnungID = "a_id"
                };

            datenzugriff.loescheDatensatz();
        }

        /// <summary>
        /// A null source yields an empty Empfaenger rather than null. The cast to object makes this
        /// a plain reference comparison.
        /// </summary>
        public static implicit operator Empfaenger (EmpfaengerArzt empfaenger)
        {
            Empfaenger neuerEmpfaenger = new Empfaenger();
            
            if ((object)empfaenger == null)
            {
                return neuerEmpfaenger;
            }

            // A missing salutation maps to anredeEmpfaenger.unbekannt instead of failing on the
            // null option.
            if(empfaenger.anrede == null)
            {
                neuerEmpfaenger.anrede = anredeEmpfaenger.unbekannt;
            }
            else
            {
                neuerEmpfaenger.anrede = empfaenger.anrede.anredeEmpfaenger;
            }
            neuerEmpfaenger.idEmpfaenger = empfaenger.arztID;
            neuerEmpfaenger.strasse = empfaenger.strasse;
            neuerEmpfaenger.plz = empfaenger.plz;
            neuerEmpfaenger.ort = empfaenger.ort;
            neuerEmpfaenger.institution = empfaenger.institution;
            // The title is passed on as its long text, not as the option object. fax maps to
            // faxnummer and nachname maps to name.
            neuerEmpfaenger.titel = AuswahlOption.holeAuswahlOptionLang(empfaenger.titel);
            neuerEmpfaenger.faxnummer = empfaenger.fax;
            neuerEmpfaenger.vorname = empfaenger.vorname;
            neuerEmpfaenger.name = empfaenger.nachname;
            neuerEmpfaenger.artEmpfaenger = artArztbriefempfaenger.Arzt;

            return neuerEmpfaenger;
        }

        public static int holeNeueArztID()
        {
            // Requests the next ID from the counter "maxarzt", using the recipient table and its
            // a_id column.
            return BasisEingabe.holeNeueID(_bezeichnungTabelle, "maxarzt", "a_id");
        }

        public static void setzeArztIDZurueck(int arztID)
        {
            // Passes an ID back to the same "maxarzt" counter that holeNeueArztID draws from.
            BasisEingabe.setzeIDZurueck(arztID, "maxarzt");
        }

        #endregion Statische Methoden
    }
}
