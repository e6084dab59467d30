/*
 * A WPF view model for the doctor's letter print list in the patient search, built on
 * VmPatientSucheDruckBasis through its override hooks. When a patient is selected,
 * AendereSelektionPatient loads the letter recipients, the attending doctor and the appointments,
 * then preselects the appointments for the three modes: current, earlier and date range.
 * KannPatientAusgewaehltWerden decides whether the selection may be taken. FuehreAuswahlAus then
 * builds a TerminArztbrief for the chosen mode and adds the patient to listeDruck and a
 * DruckTerminArztbrief to lstDruckTermineArztbrief. Bound lists are never edited in place for
 * display; a new copy is assigned through the setter so the property name reaches
 * HinweisEigenschaftGeaendert. The Word commands print or edit the template held in
 * gewaehlteWordVorlage.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Suche.ViewModels.BasisViewModels;
using QuaroVio.Daten.Allgemein.KlassenAusgabe;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Arztbrief;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace QuaroVio.Client.Suche.ViewModels
{
    public class VmPatientSucheDrucklisteArztbrief : VmPatientSucheDruckBasis, QuaroVioArztbriefServerCallback
    {

        // Properties
        private Termin _aktuellerTerminFruehere;

        /// <summary>
        /// Start of the range used when auswahlZeitraumTermin is set; setzeAktuellenTermin fills it
        /// with the last appointment in the patient's list.
        /// </summary>
        private Termin _aktuellerTerminZeitraumVon;

        /// <summary>
        /// End of the range; only its entlassdatum and untersuchungsDatum are read when the letter
        /// entry is built.
        /// </summary>
        private Termin _aktuellerTerminZeitraumBis;

        private Empfaenger _aktuellerArztbriefEmpfaenger;

        private Wordvorlagen _gewaehlteWordVorlage;

        /// <summary>
        /// Print entry the letter-specific commands act on; it is set to the newest added entry, or
        /// to the last remaining one after a removal.
        /// </summary>
        private DruckTerminArztbrief _aktuellerEintragDruckArztbrief;

        private ListeDruckTerminArztbrief _lstDruckTermineArztbrief;

        private WordvorlageListe _listeVorlagenWord;

        private EmpfaengerListe _lstEmpfaengerListe;

        /// <summary>
        /// The three mode flags are checked in the order current, earlier, range, and a later true
        /// flag overrides an earlier one in both KannPatientAusgewaehltWerden and
        /// druckArztbriefAuswaehlen.
        /// </summary>
        private bool _auswahlAktuellerTermin;

        private bool _auswahlFruehererTermin;

        private bool _auswahlZeitraumTermin;

        private bool _auswahlArztbriefStammAusfuehrlich;

        private Visibility _arztbriefEmpfaengerVorhanden = Visibility.Collapsed;

        private bool _kopiePatient;

        private int _selektierterTabArtArztbrief;

        public Termin aktuellerTerminFruehere
        {
            get
            {
                return _aktuellerTerminFruehere;
            }
            set
            {
                _aktuellerTerminFruehere = value;
                HinweisEigenschaftGeaendert("aktuellerTerminFruehere");
            }
        }

        public Termin aktuellerTerminZeitraumVon
        {
            get
            {
                return _aktuellerTerminZeitraumVon;
            }
            set
            {
                _aktuellerTerminZeitraumVon = value;
                HinweisEigenschaftGeaendert("aktuellerTerminZeitraumVon");
            }
        }

        public Termin aktuellerTerminZeitraumBis
        {
            get
            {
                return _aktuellerTerminZeitraumBis;
            }
            set
            {
                _aktuellerTerminZeitraumBis = value;
                HinweisEigenschaftGeaendert("aktuellerTerminZeitraumBis");
            }
        }

        public Empfaenger aktuellerArztbriefEmpfaenger
        {
            get
            {
                return _aktuellerArztbriefEmpfaenger;
            }
            set
            {
                _aktuellerArztbriefEmpfaenger = value;
                HinweisEigenschaftGeaendert("aktuellerArztbriefEmpfaenger");
            }
        }

        public Wordvorlagen gewaehlteWordVorlage
        {
            get 
            { 
                return _gewaehlteWordVorlage; 
            }
            set 
            { 
                _gewaehlteWordVorlage = value;
                HinweisEigenschaftGeaendert("gewaehlteWordVorlage");
            }
        }

        public DruckTerminArztbrief aktuellerEintragDruckArztbrief
        {
            get
            {
                return _aktuellerEintragDruckArztbrief;
            }
            set
            {
                _aktuellerEintragDruckArztbrief = value;
                HinweisEigenschaftGeaendert("aktuellerEintragDruckArztbrief");
            }
        }

        public ListeDruckTerminArztbrief lstDruckTermineArztbrief
        {
            get
            {
                return _lstDruckTermineArztbrief;
            }
            set
            {
                _lstDruckTermineArztbrief = value;
                HinweisEigenschaftGeaendert("lstDruckTermineArztbrief");
            }
        }

        public WordvorlageListe listeVorlagenWord
        {
            get 
            { 
                return _listeVorlagenWord; 
            }
           
        }

        public EmpfaengerListe lstEmpfaengerListe
        {
            get
            {
                return _lstEmpfaengerListe;
            }
            set
            {
                _lstEmpfaengerListe = value;
                HinweisEigenschaftGeaendert("lstEmpfaengerListe");
            }
        }

        public bool auswahlAktuellerTermin
        {
            get
            {
                return _auswahlAktuellerTermin;
            }
            set
            {
                _auswahlAktuellerTermin = value;
                HinweisEigenschaftGeaendert("auswahlAktuellerTermin");
            }
        }

        public bool auswahlFruehererTermin
        {
            get
            {
                return _auswahlFruehererTermin;
            }
            set
            {
                _auswahlFruehererTermin = value;
                HinweisEigenschaftGeaendert("auswahlFruehererTermin");
            }
        }

        public bool auswahlZeitraumTermin
        {
            get
            {
                return _auswahlZeitraumTermin;
            }
            set
            {
                _auswahlZeitraumTermin = value;
                HinweisEigenschaftGeaendert("auswahlZeitraumTermin");
            }
        }

        public bool auswahlArztbriefStammAusfuehrlich
        {
            get
            {
                return _auswahlArztbriefStammAusfuehrlich;
            }
            set
            {
                _auswahlArztbriefStammAusfuehrlich = value;
                HinweisEigenschaftGeaendert("auswahlArztbriefStammAusfuehrlich");
            }
        }

        public Visibility arztbriefEmpfaengerVorhanden
        {
            get
            {
                return _arztbriefEmpfaengerVorhanden;
            }
            set
            {
                _arztbriefEmpfaengerVorhanden = value;
                HinweisEigenschaftGeaendert("arztbriefEmpfaengerVorhanden");
            }
        }

        public bool kopiePatient
        {
            get
            {
                return _kopiePatient;
            }
            set
            {
                _kopiePatient = value;
                HinweisEigenschaftGeaendert("kopiePatient");
                // Toggling the patient copy option adds or removes the patient as a recipient at
                // once, but only when a patient is selected; otherwise the flag takes effect at
                // the next patient load through arztbriefEmpfaengerLaden.
                if (aktuellerPatient != null)
                {
                    verarbeiteAenderungKopiePatient(aktuellerPatient);
                }
            }
        }

        public int selektierterTabArtArztbrief
        {
            get
            {
                return _selektierterTabArtArztbrief;
            }
            set
            {
                _selektierterTabArtArztbrief = value;
                HinweisEigenschaftGeaendert("selektierterTabArtArztbrief");
            }
        }


        // Kommandos
        private RelayCommand _druckenWordKommando;
        public RelayCommand druckenWordKommando
        {
            get
            {
                // The command is created lazily on first read; its can-execute check only tests
                // the local template flag, without a server check or a message, so it stays cheap
                // for repeated evaluation.
                if (_druckenWordKommando == null)
                {
                    _druckenWordKommando = new RelayCommand(druckenWord, kannWordGedrucktWerden);
                }
                return _druckenWordKommando;
            }
        }

        private RelayCommand _wordVorlageBearbeitenKommando;
        public RelayCommand wordVorlageBearbeitenKommando
        {
            get
            {
                if (_wordVorlageBearbeitenKommando == null)
                {
                    _wordVorlageBearbeitenKommando = new RelayCommand(wordVorlageBearbeiten, kannWordVorlageBearbeitetWerden);
                }
                return _wordVorlageBearbeitenKommando;
            }
        }


        private RelayCommand _wordVorlagenVerwaltenKommando;
        public RelayCommand wordVorlagenVerwaltenKommando
        {
            get
            {
                if (_wordVorlagenVerwaltenKommando == null)
                {
                    _wordVorlagenVerwaltenKommando = new RelayCommand(verwalteArztbriefvorlagen, koennenWordVorlagenVerwaltetWerden);
                }
                return _wordVorlagenVerwaltenKommando;
            }
        }

        private RelayCommand _kommandSetzeBetreuenderArztTemporaer;
        public RelayCommand kommandSetzeBetreuenderArztTemporaer
        {
            get
            {
                if (_kommandSetzeBetreuenderArztTemporaer == null)
                {
                    // No can-execute delegate is passed, so the command gives no condition of its
                    // own.
                    _kommandSetzeBetreuenderArztTemporaer = new RelayCommand(setzeBetreuendenArztTemporaer);
                }
                return _kommandSetzeBetreuenderArztTemporaer;
            }
        }


        private RelayCommand _kommandoEntferneArztbriefempfaengerTemporaer;
        public RelayCommand kommandoEntferneArztbriefempfaengerTemporaer
        {
            get
            {
                if (_kommandoEntferneArztbriefempfaengerTemporaer == null)
                {
                    _kommandoEntferneArztbriefempfaengerTemporaer = new RelayCommand(entferneArztbriefEmpfaengerTemporaer);
                }
                return _kommandoEntferneArztbriefempfaengerTemporaer;
            }
        }

        private RelayCommand _kommandoGedruckteBriefe;
        public RelayCommand kommandoGedruckteBriefe
        {
            get
            {
                if (_kommandoGedruckteBriefe == null)
                {
                    _kommandoGedruckteBriefe = new RelayCommand(rufeGedruckteBriefeAuf);
                }
                return _kommandoGedruckteBriefe;
            }
        }
        /// <summary>
        /// The same workspace and menu names are passed as literals in wordVorlageBearbeiten, so
        /// that call and this property must be changed together.
        /// </summary>
        protected override string BezeichnungArbeitsbereich
        {
            get
            {
                return "FrmDruckListeArztbrief";
            }
        }
        protected override string BezeichnungMenue
        {
            get
            {
                return "MnPatientSucheArztbrief";
            }
        }

        // methods
        public VmPatientSucheDrucklisteArztbrief() : base(QuaroVio.Allgemein.Auflistungen.AuflistungenSuche.suchmaske.druckArztbrief)
        {
            instanziierungArztbrief();
        }

        /// <summary>
        /// Repeats the template check against the server and shows a message on failure, because
        /// the can-execute check only looked at the local flag.
        /// </summary>
        void druckenWord()
        {
            if (istWordvorlageGewaehltUndVorhanden(true, true))
            {
                druckeBericht(druckenWordKommando, true, gewaehlteWordVorlage);
            }
        }

        void wordVorlageBearbeiten()
        {
            if (istWordvorlageGewaehltUndVorhanden(true, true))
            {
                PrismObjekte.eventAggregator.GetEvent<Prism.Events.PubSubEvent<WordVorlageAuswahl>>();
                WordVorlageAuswahl fortschrittInformation = new WordVorlageAuswahl(gewaehlteWordVorlage);
                // Opens the template editor module with the chosen template and passes this
                // workspace's form and menu names along with it.
                this.RufeAnderesModulAufGenerisch<WordVorlageAuswahl>(new CmdZeigeModulSystemeinstellungen("MdlWordVorlageBearbeiten", "FrmWordVorlageBearbeiten", "MnWordVorlageBearbeiten"), fortschrittInformation, "FrmDruckListeArztbrief", "MnPatientSucheArztbrief");
            }
        }

        void verwalteArztbriefvorlagen()
        {
            try
            {
                // Errors while opening the template management module are caught and shown through
                // meldungNormal instead of being thrown to the command.
                this.RufeAnderesModulAufGenerisch<ArztbriefvorlagenVerwaltungAuswahl>(new CmdZeigeModulSystemeinstellungen("MdlArztbriefvorlagenVerwaltung", "FrmArztbriefvorlagenVerwaltung", "MnArztbriefvorlagenVerwaltung"), new ArztbriefvorlagenVerwaltungAuswahl(gewaehlteWordVorlage));
            }
            catch (Exception e)
            {
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(e);
            }
        }

        /// <summary>
        /// Expects aktuellerEintragDruckArztbrief to be set, and changes only that print entry's
        /// doctor, not the patient's master data.
        /// </summary>
        void setzeBetreuendenArztTemporaer()
        {
            string aktuellerBetreuendeArztTemporaer = aktuellerEintragDruckArztbrief.betreuenderArzt;

            // A non-empty letter signature of the logged-in user takes priority over the doctor
            // already on the entry as the preselected value.
            if (!string.IsNullOrEmpty(((Anwender)Application.Current.Properties[QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.eigenschaftenApplication.anwender]).UnterschriftArztbrief))
            {
                aktuellerBetreuendeArztTemporaer = ((Anwender)Application.Current.Properties[QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.eigenschaftenApplication.anwender]).UnterschriftArztbrief;
            }

            // Candidates are all stored signature values; the preselected value is appended if
            // missing so the picker can show it.
            List<string> werteBetreuendeAerzte = Einzelwert.LadeListeEinzelwerte("system/login", "uschrift").Select(y => y.wert).ToList();

            if (!werteBetreuendeAerzte.Contains(aktuellerBetreuendeArztTemporaer))
            {
                werteBetreuendeAerzte.Add(aktuellerBetreuendeArztTemporaer);
            }

            // Empty names are dropped, duplicates merged and the rest sorted; for example stored
            // values B, A and an empty one with preselection C become A, B, C.
            List<string> lstBetreuendeAerzteAnzeige = werteBetreuendeAerzte.Where(x => !string.IsNullOrEmpty(x)).Distinct().OrderBy(z => z).ToList();

            string rueckgabeBetreuenderArzt = Mediator.Kommandos.AufrufAuswahlliste.RufeAuswahllisteAuf<string, List<string>>("wbArztBetreuenderAnpassungTemporaer", lstBetreuendeAerzteAnzeige, aktuellerBetreuendeArztTemporaer, string.Empty, true, true, 80);
            // A blank result, such as a cancelled picker, leaves the entry's doctor unchanged.
            if (!string.IsNullOrWhiteSpace(rueckgabeBetreuenderArzt))
            {
                aktuellerEintragDruckArztbrief.betreuenderArzt = rueckgabeBetreuenderArzt;
            }
        }

        void entferneArztbriefEmpfaengerTemporaer()
        {
            // The recipient to remove comes from the command's transfer parameter; anything that
            // is not an Empfaenger is ignored.
            if (this.kommandoEntferneArztbriefempfaengerTemporaer.uebergabeParameter is Empfaenger eintrag)
            {
                this.aktuellerPatient.listeArztbriefEmpfaenger.Remove(eintrag);
                // Removes the recipient from the patient's own list, then publishes a fresh copy
                // so the bound list shows the change.
                setzeListeEmpfaenger(aktuellerPatient.listeArztbriefEmpfaenger);
            }
        }

        void rufeGedruckteBriefeAuf()
        {
            Mediator.Kommandos.AufrufGedruckteBriefe.rufeGedruckteBriefeAuf(aktuellerPatient);
        }

        bool kannWordGedrucktWerden()
        {
            // All three conditions must hold: Word installed, the base class allows printing, and
            // the template exists locally.
            return QuaroVio.Client.Allgemein.Funktionen.Word.WordSerienbrief.pruefeWordInstalliert() && kannGedrucktWerden() && istWordvorlageGewaehltUndVorhanden(false, false);
        }

        bool kannWordVorlageBearbeitetWerden()
        {
            return istWordvorlageGewaehltUndVorhanden(false, false) && QuaroVio.Client.Allgemein.Funktionen.Word.WordSerienbrief.pruefeWordInstalliert();
        }

        bool koennenWordVorlagenVerwaltetWerden()
        {
            return QuaroVio.Client.Allgemein.Funktionen.Word.WordSerienbrief.pruefeWordInstalliert();
        }

        /// <summary>
        /// Runs once from the constructor: the first loaded template is preselected, and no
        /// template is chosen when the list is null or empty.
        /// </summary>
        private void instanziierungArztbrief()
        {
            _listeVorlagenWord = Wordvorlagen.LadeArztbriefvorlagen();
            if (_listeVorlagenWord != null && _listeVorlagenWord.Count > 0)
            {
                gewaehlteWordVorlage = _listeVorlagenWord[0];
            }

            ArztbriefArt artArztbrief = ArztbriefGedruckt.ladeZuletztVerwendeteBriefVersion();
            // The null test compares through the AuswahlOption type; when no previous letter
            // version was recorded, the option "int" is used to pick the starting tab.
            if ((AuswahlOption)artArztbrief == (AuswahlOption)null)
            {
                artArztbrief = ArztbriefArt.holeOption("int");
            }
            selektierterTabArtArztbrief = artArztbrief.tab;
        }

        /// <summary>
        /// The print list and letter list are rebuilt as copies and reassigned at the end, so their
        /// setters notify with new references instead of changing bound lists in place.
        /// </summary>
        private void druckArztbriefAuswaehlen()
        {
            PatientListe lstDruck = new PatientListe();
            lstDruck.AddRange(this.listeDruck);

            Termin terminHervorheben = null;

            // The patient's letter list is created on first use so that terminDazu below always
            // has a target.
            if (aktuellerPatient.listeTerminArztbrief == null)
            {
                aktuellerPatient.listeTerminArztbrief = new TerminArztbriefListe();
            }
            // If no mode flag is set, terminHervorheben stays null; KannPatientAusgewaehltWerden
            // returns false in that case.
            if (auswahlAktuellerTermin)
            {
                terminHervorheben = aktuellerTermin;
                // The chosen Termin is the patient's own appointment instance, so datumTerminBis
                // and aggregiert are written onto that appointment itself.
                terminHervorheben.datumTerminBis = aktuellerTermin.entlassdatum;
                terminHervorheben.aggregiert = false;
            }
            if (auswahlFruehererTermin)
            {
                terminHervorheben = aktuellerTerminFruehere;
                terminHervorheben.datumTerminBis = aktuellerTerminFruehere.entlassdatum;
                terminHervorheben.aggregiert = false;
            }
            if (auswahlZeitraumTermin)
            {
                terminHervorheben = aktuellerTerminZeitraumVon;
                // In range mode the end date comes from the end appointment's discharge date,
                // while the start data come from the start appointment.
                terminHervorheben.datumTerminBis = aktuellerTerminZeitraumBis.entlassdatum;
                terminHervorheben.aggregiert = true;
            }

            // The entry gets its own recipient list object, so later edits to lstEmpfaengerListe
            // do not change the list of this letter.
            EmpfaengerListe lstEmpfaenger = new EmpfaengerListe();
            lstEmpfaenger.AddRange(this.lstEmpfaengerListe);
            TerminArztbrief terminArztbriefDatum = new TerminArztbrief(terminHervorheben)
            {
                listeEmpfaenger = lstEmpfaenger,
                anzeigeStammdetail = auswahlArztbriefStammAusfuehrlich,
                idDruckliste = Guid.NewGuid(),
            };

            // Only range mode collects several appointments, filtered between the examination
            // dates of the start and end appointments; the other modes carry only the single
            // chosen appointment.
            if (terminHervorheben.aggregiert)
            {
                terminArztbriefDatum.lstTermine = aktuellerPatient.listeTermine.filtereZeitraum(aktuellerTerminZeitraumVon.untersuchungsDatum, aktuellerTerminZeitraumBis.untersuchungsDatum);
            }
            else
            {
                terminArztbriefDatum.lstTermine = new TerminListe { terminHervorheben };
            }

            aktuellerPatient.listeTerminArztbrief.terminDazu(terminArztbriefDatum);

            // A patient with several letters appears once in the print list, while each letter
            // gets its own DruckTerminArztbrief entry below.
            if (!lstDruck.Contains(aktuellerPatient))
            {
                lstDruck.Add(aktuellerPatient);
            }
            
            listeDruck = lstDruck;

            if (lstDruckTermineArztbrief == null)
            {
                lstDruckTermineArztbrief = new ListeDruckTerminArztbrief();
            }

            ListeDruckTerminArztbrief lstTermDruckArztbrief = new ListeDruckTerminArztbrief();
            lstTermDruckArztbrief.AddRange(lstDruckTermineArztbrief);
            // The converted entry is both appended and made the current entry, so the letter
            // commands act on the letter just added.
            DruckTerminArztbrief druckArztbrief = aktuellerPatient.KonvertierePatient();
            lstTermDruckArztbrief.Add(druckArztbrief);
            lstDruckTermineArztbrief = lstTermDruckArztbrief;
            aktuellerEintragDruckArztbrief = druckArztbrief;
            pruefeDruckListe();
        }

        #region "Manipulationen Arztbrief"
        /// <summary>
        /// Applies the current kopiePatient value to the patient's recipient list, then publishes a
        /// copy of that list.
        /// </summary>
        void verarbeiteAenderungKopiePatient(Patient patient)
        {
            VerarbeitePatientAlsArztbriefempfaenger(patient);
            setzeListeEmpfaenger(patient.listeArztbriefEmpfaenger);
        }
        protected void VerarbeitePatientAlsArztbriefempfaenger(Patient patient)
        {
           // The patient's master record acts as a recipient, and is added or removed according to
           // the copy option.
           if (kopiePatient)
            {
                patient.listeArztbriefEmpfaenger.fuegeHinzu(patient.stamm);
            }
            else
            {
                patient.listeArztbriefEmpfaenger.entferneEmpfaenger(patient.stamm);
            }
        }

        private void arztbriefEmpfaengerLaden(Patient patient)
        {
            if (patient != null)
            {
                // Recipients are loaded by patient number only when patient.listeEmpfaenger is
                // null; the result is stored on the master record.
                if (patient.listeEmpfaenger == null)
                {
                    patient.stamm.lstArztbriefempfaenger = EmpfaengerArztListe.ladeListeArztbriefempfaenger(patient.stamm.patnummer, string.Empty);
                }
                // listeArztbriefEmpfaenger points at the master record's list itself, so adding or
                // removing recipients later changes that stored list too.
                patient.listeArztbriefEmpfaenger = patient.stamm.lstArztbriefempfaenger;
                VerarbeitePatientAlsArztbriefempfaenger(patient);
                setzeListeEmpfaenger(patient.listeArztbriefEmpfaenger);
            }
            else
            {
                // With no patient, the bound list becomes empty, and KannPatientAusgewaehltWerden
                // then returns false because it has no recipients.
                setzeListeEmpfaenger(new EmpfaengerListe());
            }
        }

        private void ArztbriefBetreuenderArzt(Patient patient)
        {
            // The lookup runs only while the master record has no attending doctor, so it happens
            // once per patient object.
            if (patient != null && patient.stamm.betreuenderArzt == null)
            {
                // The doctor's id is read as a single stored value with DateTime.MinValue as the
                // date and converted to int; only a positive id leads to a load.
                int idBetreuenderArzt = QuaroVio.Allgemein.Funktionen.Umrechner.stringToInt(Einzelwert.ladeEinzelwert(patient.stamm.patnummer, DateTime.MinValue, "ba_id", "diabetik").wert);
                if (idBetreuenderArzt > 0)
                {
                    patient.stamm.betreuenderArzt = BetreuenderArzt.ladeBetreuenderArzt(idBetreuenderArzt);
                }
                else
                {
                    // A doctor with an empty name is stored when no id is found, so the master
                    // record is no longer null and the lookup is not repeated.
                    patient.stamm.betreuenderArzt = new BetreuenderArzt(string.Empty);
                }
            }
        }

        /// <summary>
        /// Preselects the appointments for each mode from the patient's list; for example, with
        /// appointments T0, T1 and T2 the current one is T0, the earlier one T1, and the range goes
        /// from T2 to T0.
        /// </summary>
        private void setzeAktuellenTermin(Patient patient)
        {
            if (patient != null && patient.listeTermine.Count > 0)
            {
                aktuellerTermin = patient.listeTermine[0];
                // The subview selection is cleared whenever a patient with appointments is
                // selected.
                aktuelleUntermaske = null;
                if (patient.listeTermine.Count > 1)
                {
                    aktuellerTerminFruehere = patient.listeTermine[1];
                    aktuellerTerminZeitraumVon = patient.listeTermine[patient.listeTermine.Count - 1];
                }
                else
                {
                    // With a single appointment all modes point to that same appointment.
                    aktuellerTerminFruehere = patient.listeTermine[0];
                    aktuellerTerminZeitraumVon = patient.listeTermine[0];
                }
                aktuellerTerminZeitraumBis = patient.listeTermine[0];
            }
            else
            {
                // Without appointments, fresh Termin objects replace the old ones, so no
                // appointment from the previous patient stays selected.
                aktuellerTermin = new Termin();
                aktuellerTerminFruehere = new Termin();
                aktuellerTerminZeitraumVon = new Termin();
                aktuellerTerminZeitraumBis = new Termin();
            }
        }

        /// <summary>
        /// With pruefeAufServer the file is checked on the server through WorddokumentServerClient;
        /// otherwise only the template's local IstVorlageVorhanden flag is read.
        /// </summary>
        protected bool istWordvorlageGewaehltUndVorhanden(bool pruefeAufServer, bool ausgabeMeldung)
        {
            bool wordVorlageVorhanden = false;

            // With no template chosen the result is false and no message is shown, even if
            // ausgabeMeldung is true.
            if (gewaehlteWordVorlage != null)
            {
                if (pruefeAufServer) wordVorlageVorhanden = gewaehlteWordVorlage.WorddokumentServerClient != null && gewaehlteWordVorlage.WorddokumentServerClient.PruefeDateiServerVorhanden();
                else wordVorlageVorhanden = gewaehlteWordVorlage != null && gewaehlteWordVorlage.IstVorlageVorhanden;

                if (ausgabeMeldung && !wordVorlageVorhanden)
                {
                    // The stop message names the template's file name.
                    QuaroVio.Allgemein.Funktionen.Meldungen.MeldungStop.meldung(QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDateiNichtvorhanden", gewaehlteWordVorlage.Dateiname));
                }
            }
            return wordVorlageVorhanden;

        }

        /// <summary>
        /// Copies the given recipients into a new list and assigns it, so the setter always
        /// receives a new reference.
        /// </summary>
        private void setzeListeEmpfaenger(EmpfaengerListe lstEmpfaenger)
        {
            EmpfaengerListe lstNeu = new EmpfaengerListe();
            lstNeu.AddRange(lstEmpfaenger);
            lstEmpfaengerListe = lstNeu;
        }

        private void arztbriefEmpfaengerGefunden(Patient patient)
        {
            int anzahlArztbriefEmppfaenger = patient.listeEmpfaenger.Count;
        }

        #endregion



        protected override void FuehreAuswahlAus()
        {
            druckArztbriefAuswaehlen();
        }

        /// <summary>
        /// The order matters: recipients and doctor are loaded first, and setzeAktuellenTermin
        /// reads the appointments that termineLaden has just loaded.
        /// </summary>
        protected override void AendereSelektionPatient(Patient patient)
        {
            arztbriefEmpfaengerLaden(patient);
            ArztbriefBetreuenderArzt(patient);
            termineLaden(patient);
            setzeAktuellenTermin(patient);
        }

        /// <summary>
        /// Starts from false, and the last mode flag that is set decides; for example, in range
        /// mode a start appointment with a date and an end appointment whose date is still
        /// DateTime.MinValue gives false.
        /// </summary>
        protected override bool KannPatientAusgewaehltWerden()
        {
            bool kannPatientAusgewaehlt = false;
            if (auswahlAktuellerTermin)
            {
                kannPatientAusgewaehlt = aktuellerPatient != null && aktuellerTermin.untersuchungsDatum > DateTime.MinValue;
            }
            if (auswahlFruehererTermin)
            {
                kannPatientAusgewaehlt = aktuellerPatient != null && aktuellerTerminFruehere.untersuchungsDatum > DateTime.MinValue;
            }
            if (auswahlZeitraumTermin)
            {
                kannPatientAusgewaehlt = aktuellerPatient != null && aktuellerTerminZeitraumVon.untersuchungsDatum > DateTime.MinValue && aktuellerTerminZeitraumBis.untersuchungsDatum > DateTime.MinValue;
            }
            // An empty recipient list always blocks the selection; a null list does not block it.
            if (lstEmpfaengerListe != null)
            {
                if (lstEmpfaengerListe.Count.Equals(0))
                {
                    kannPatientAusgewaehlt = false;
                }
            }

            return kannPatientAusgewaehlt;
        }

        /// <summary>
        /// Called when the print type is chosen; the current-appointment mode becomes active, but
        /// the other mode flags are not reset here.
        /// </summary>
        protected override void beiDruckGewaehlt(DruckAuswahlBasis obj)
        {
            _druckAuswahl = obj;
            // A placeholder appointment dated DateTime.MinValue keeps KannPatientAusgewaehltWerden
            // false until a real appointment is loaded.
            Termin neuerTermin = new Termin();
            neuerTermin.untersuchungsDatum = DateTime.MinValue;
            if (aktuellerTermin == null)
            {
                aktuellerTermin = neuerTermin;
            }
            auswahlAktuellerTermin = true;
            // Assigning through the property applies the stored patient-copy default at once to
            // any patient already selected.
            kopiePatient = Diction.ladeDaten(false).briefKopiePatient;
        }

        protected override void entferneEintragAusArztbriefDruckliste(DruckTerminArztbrief druckTerminArztbrief)
        {
            // Removes the entry, then assigns a copy so the bound list is replaced rather than
            // only changed in place.
            lstDruckTermineArztbrief.Remove(druckTerminArztbrief);
            var neueListeDruckTerminArztbrief = new ListeDruckTerminArztbrief();
            neueListeDruckTerminArztbrief.AddRange(lstDruckTermineArztbrief);
            lstDruckTermineArztbrief = neueListeDruckTerminArztbrief;
            // The owning patient is found by patient number, and the letter is removed by the
            // string form of its idDruckliste Guid.
            Patient patientEntfernen = listeDruck.holePatient(druckTerminArztbrief.Patientennummer);
            patientEntfernen.listeTerminArztbrief.entferneElement(druckTerminArztbrief.idDruckliste.ToString());
            // A patient without remaining letters is taken out of the print list.
            if (patientEntfernen.listeTerminArztbrief.Count == 0)
            {
                entfernePatientAusDruckliste(patientEntfernen);
            }
            // The last remaining entry becomes current; an empty list leaves no current entry.
            if (lstDruckTermineArztbrief.Count > 0)
            {
                aktuellerEintragDruckArztbrief = lstDruckTermineArztbrief[lstDruckTermineArztbrief.Count - 1];
            }
            else
            {
                aktuellerEintragDruckArztbrief = null;
            }
        }

        protected override void bereiteDrucklisteVor()
        {
            // Before printing, the letter entries are passed into listeDruck; with no letter list
            // nothing is passed on.
            if (lstDruckTermineArztbrief != null)
            {
                this.listeDruck.UebernehmeWerte(lstDruckTermineArztbrief);
            }
        }

        public void meldung(string benachrichtigung)
        {
 
        }
    }
}
