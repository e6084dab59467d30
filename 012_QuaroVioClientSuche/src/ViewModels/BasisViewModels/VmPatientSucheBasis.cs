/*
 * Abstract base for patient searches: it loads patient master data with subclass-supplied
 * criteria, filters them in memory by surname, first name, patient number and birth date, and
 * tracks a selected patient, appointment and sub-mask. Selecting a patient clears the appointment
 * and hands the patient to the subclass; selecting an appointment may load its sub-masks and
 * always clears the sub-mask. By default loading runs from the constructor, so subclass overrides
 * called then see only field initialisers, not their constructor body. Closing removes the menu
 * and workspace regions and returns to the previous module.
 */
using System;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using Prism.Events;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenSuche;

namespace QuaroVio.Client.Suche.ViewModels.BasisViewModels
{
    /// <summary>
    /// Basis der Patientensuchen: lädt die Patienten, filtert sie nach den Suchkriterien und lädt
    /// die Termine des gewählten Patienten.
    /// </summary>
    public abstract class VmPatientSucheBasis : VmModulBasis
    {
        #region Properties

        /// <summary>
        /// Art der Suchmaske (bestimmt u. a. die Vorlage der Terminliste)
        /// </summary>
        public suchmaske artSuche { get; private set; }

        /// <summary>
        /// Sollen beim Wählen eines Termins auch dessen Untermasken geladen werden
        /// </summary>
        protected bool _ladeUntermaskenBeiTerminSelektiert;

        #region aktuellerPatient
        private Patient _aktuellerPatient;

        public Patient aktuellerPatient
        {
            get => _aktuellerPatient;
            set
            {
                _aktuellerPatient = value;
                HinweisEigenschaftGeaendert(nameof(aktuellerPatient));
                // Goes through the aktuellerTermin setter, so the sub-mask is cleared and
                // bereiteSetzenAktuellerTerminNach runs with null before the subclass sees the new
                // patient.
                aktuellerTermin = null;
                AendereSelektionPatient(value);
            }
        }
        #endregion aktuellerPatient

        #region aktuellerTermin
        private Termin _aktuellerTermin;

        public Termin aktuellerTermin
        {
            get => _aktuellerTermin;
            set
            {
                _aktuellerTermin = value;
                // Sub-masks are loaded only when the subclass enabled it and both an appointment
                // and a patient exist, because the call needs the patient's number.
                if (_ladeUntermaskenBeiTerminSelektiert && value != null && aktuellerPatient != null)
                {
                    value.setzeUntermaskenAktuellerTermin(aktuellerPatient.stamm.patnummer);
                }
                // Any shown sub-mask belonged to the previous appointment, so it is reset even
                // when the new value is null.
                aktuelleUntermaske = null;
                // The subclass hook runs before the change notification, so bound views already
                // see the state it prepared.
                bereiteSetzenAktuellerTerminNach(value);
                HinweisEigenschaftGeaendert(nameof(aktuellerTermin));
            }
        }
        #endregion aktuellerTermin

        #region aktuelleUntermaske
        private BasisUntersuchungsdatenPatient _aktuelleUntermaske;

        public BasisUntersuchungsdatenPatient aktuelleUntermaske
        {
            get => _aktuelleUntermaske;
            set
            {
                _aktuelleUntermaske = value;
                HinweisEigenschaftGeaendert(nameof(aktuelleUntermaske));
            }
        }
        #endregion aktuelleUntermaske

        #region Listen
        private PatientListe _listePatienten;

        /// <summary>
        /// alle geladenen Patienten
        /// </summary>
        public PatientListe listePatienten
        {
            get => _listePatienten;
            set
            {
                _listePatienten = value;
                HinweisEigenschaftGeaendert(nameof(listePatienten));
            }
        }

        private PatientListe _listePatientenFilter;

        /// <summary>
        /// die nach den Suchkriterien gefilterten Patienten (angezeigte Liste)
        /// </summary>
        public PatientListe listePatientenFilter
        {
            get => _listePatientenFilter;
            set
            {
                _listePatientenFilter = value;
                HinweisEigenschaftGeaendert(nameof(listePatientenFilter));
            }
        }

        private StammListe _listePatientenAusschluss;

        /// <summary>
        /// Patienten, die nicht ausgewählt werden dürfen
        /// </summary>
        public StammListe listePatientenAusschluss
        {
            get => _listePatientenAusschluss;
            set
            {
                _listePatientenAusschluss = value;
                HinweisEigenschaftGeaendert(nameof(listePatientenAusschluss));
            }
        }
        #endregion Listen

        #region Suchkriterien
        /// <summary>
        /// Empty strings, not null, are the unset state that suche checks and
        /// suchKriterienZuruecksetzen restores; the same holds for the two text criteria below.
        /// </summary>
        private string _sucheNachname = string.Empty;

        public string sucheNachname
        {
            get => _sucheNachname;
            set
            {
                _sucheNachname = value;
                HinweisEigenschaftGeaendert(nameof(sucheNachname));
            }
        }

        private string _sucheVorname = string.Empty;

        public string sucheVorname
        {
            get => _sucheVorname;
            set
            {
                _sucheVorname = value;
                HinweisEigenschaftGeaendert(nameof(sucheVorname));
            }
        }

        private string _suchePatientennummer = string.Empty;

        public string suchePatientennummer
        {
            get => _suchePatientennummer;
            set
            {
                _suchePatientennummer = value;
                HinweisEigenschaftGeaendert(nameof(suchePatientennummer));
            }
        }

        private DateTime? _sucheGeburtsdatum;

        public DateTime? sucheGeburtsdatum
        {
            get => _sucheGeburtsdatum;
            set
            {
                _sucheGeburtsdatum = value;
                HinweisEigenschaftGeaendert(nameof(sucheGeburtsdatum));
            }
        }
        #endregion Suchkriterien

        #region Anzeige
        /// <summary>
        /// Collapsed until a search leaves at least one patient.
        /// </summary>
        private Visibility _patientenVorhanden = Visibility.Collapsed;

        /// <summary>
        /// sichtbar, wenn die gefilterte Liste Patienten enthält
        /// </summary>
        public Visibility patientenVorhanden
        {
            get => _patientenVorhanden;
            set
            {
                _patientenVorhanden = value;
                HinweisEigenschaftGeaendert(nameof(patientenVorhanden));
            }
        }

        private Visibility _termineVorhanden = Visibility.Collapsed;

        /// <summary>
        /// sichtbar, wenn der gewählte Patient Termine hat
        /// </summary>
        public Visibility termineVorhanden
        {
            get => _termineVorhanden;
            set
            {
                _termineVorhanden = value;
                HinweisEigenschaftGeaendert(nameof(termineVorhanden));
            }
        }

        /// <summary>
        /// Recomputed on every read; nothing in this class raises a change notification for it.
        /// </summary>
        public string ueberschriftRibbon => LadeUeberschriftRibbon();
        #endregion Anzeige

        #region Kommandos
        private RelayCommand _kommandoSuche;

        /// <summary>
        /// Runs without a parameter, but suche reads this command's uebergabeParameter to find an
        /// extra target list.
        /// </summary>
        public RelayCommand kommandoSuche => _kommandoSuche ?? (_kommandoSuche = new RelayCommand(suche));

        private RelayCommand _kommandoSucheZuruecksetzen;

        public RelayCommand kommandoSucheZuruecksetzen =>
            _kommandoSucheZuruecksetzen ?? (_kommandoSucheZuruecksetzen = new RelayCommand(sucheZuruecksetzen));

        private RelayCommand _patientAuswahl;

        /// <summary>
        /// führt die Auswahl der Suche aus; den Übergabeparameter wertet FuehreAuswahlAus aus
        /// </summary>
        public RelayCommand patientAuswahl =>
            _patientAuswahl ?? (_patientAuswahl = new RelayCommand(waehlePatientAus, KannPatientAusgewaehltWerden));

        private RelayCommand _kommandoSchliessen;

        public RelayCommand kommandoSchliessen => _kommandoSchliessen ?? (_kommandoSchliessen = new RelayCommand(schliesseModul));
        #endregion Kommandos

        #endregion Properties

        #region Überschreibbar
        /// <summary>
        /// Read in the base constructor, so an override must not rely on state set in the subclass
        /// constructor.
        /// </summary>
        protected virtual string BezeichnungArbeitsbereich => "FrmPatientSuche";

        protected virtual string BezeichnungMenue => "MnPatientSuche";

        /// <summary>
        /// Returning false skips InitialisiereViewModel in the constructor; nothing is loaded until
        /// the subclass triggers it.
        /// </summary>
        protected virtual bool SollInitialisierungViewModelDurchgefuehrtWerden => true;

        protected abstract void FuehreAuswahlAus();

        protected abstract bool KannPatientAusgewaehltWerden();

        protected abstract void AendereSelektionPatient(Patient patient);

        /// <summary>
        /// Called from the aktuellerTermin setter, also with null whenever the patient changes.
        /// </summary>
        protected virtual void bereiteSetzenAktuellerTerminNach(Termin termin)
        {
        }

        /// <summary>
        /// Runs on each reload right after the master list is loaded, before
        /// individuelleFunktionalitaetLadeViewModelNeu and the search.
        /// </summary>
        protected virtual void NachbereitungPatientenLaden()
        {
        }

        protected virtual void individuelleFunktionalitaetLadeViewModelNeu()
        {
        }

        /// <summary>
        /// Kriterium für Stamm.ladeStammdaten
        /// </summary>
        protected virtual string HoleKriteriumStammdatenLaden()
        {
            return string.Empty;
        }

        /// <summary>
        /// Filterwert für Stamm.ladeStammdaten
        /// </summary>
        protected virtual string HoleFilterSuche()
        {
            return string.Empty;
        }

        /// <summary>
        /// bestimmt nach dem Neuladen den gewählten Patienten; ohne Überschreibung ist keiner gewählt
        /// </summary>
        protected virtual Patient ErmittleAktuellenPatient(int patNummerSuche, Patient patient)
        {
            return null;
        }

        protected virtual void EntferneRegionsBeimSchliessen()
        {
            // Removes both regions named by BezeichnungMenue and BezeichnungArbeitsbereich.
            entferneRegionBeide(BezeichnungMenue, BezeichnungArbeitsbereich);
        }

        protected virtual string LadeUeberschriftRibbon()
        {
            return string.Empty;
        }

        protected virtual void InitialisiereViewModel()
        {
            ladeViewModelNeu();
            // Runs even if ladeViewModelNeu caught an exception before its search, so the
            // visibility matches whatever filtered list exists.
            patientenGefunden();
        }
        #endregion Überschreibbar

        #region Konstruktor
        protected VmPatientSucheBasis(suchmaske suche)
        {
            artSuche = suche;
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);
            eigenesMenue = BezeichnungMenue;
            eigenerArbeitsbereich = BezeichnungArbeitsbereich;

            // Runs last, after artSuche and the region names are set, so loading and the selection
            // callbacks can use them.
            if (SollInitialisierungViewModelDurchgefuehrtWerden)
            {
                InitialisiereViewModel();
            }
        }
        #endregion Konstruktor

        #region Methoden
        /// <summary>
        /// lädt die Patienten neu, setzt die Suche darauf an und sucht den gewählten Patienten wieder
        /// </summary>
        public override void ladeViewModelNeu()
        {
            try
            {
                // Kept so ErmittleAktuellenPatient can find the same patient again in the newly
                // loaded list.
                Patient patientVorher = aktuellerPatient;
                // Replaces the whole list; criteria and filter default to empty strings unless a
                // subclass overrides them.
                listePatienten = Stamm.ladeStammdaten(HoleKriteriumStammdatenLaden(), HoleFilterSuche());
                NachbereitungPatientenLaden();
                individuelleFunktionalitaetLadeViewModelNeu();
                // Re-applies the current search criteria to the fresh list.
                suche();

                // Example: suchePatientennummer "123" passes 123 on; any result of 0 or less is
                // passed as -1.
                int patNummerSuche = Umrechner.stringToInt(suchePatientennummer);
                // Assigning through the setter clears the appointment and calls
                // AendereSelektionPatient even when the result is null, which is the default.
                aktuellerPatient = ErmittleAktuellenPatient(patNummerSuche > 0 ? patNummerSuche : -1, patientVorher);
            }
            catch (Exception ex)
            {
                // Errors are only reported; properties set before the failure keep their new
                // values.
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// filtert die geladenen Patienten nach den gesetzten Suchkriterien
        /// </summary>
        protected void suche()
        {
            // A null master list yields an empty result instead of an exception.
            PatientListe lstFilter = listePatienten ?? new PatientListe();

            // Criteria are applied one after another to the previous result; unset criteria are
            // skipped, so with none set the full loaded list is shown.
            if (!string.IsNullOrEmpty(sucheNachname))
                lstFilter = lstFilter.filterStammdaten("Nachname", sucheNachname, false);

            if (!string.IsNullOrEmpty(sucheVorname))
                lstFilter = lstFilter.filterStammdaten("Vorname", sucheVorname, false);

            // Any non-empty text filters, using whatever number stringToInt returns for it.
            if (!string.IsNullOrEmpty(suchePatientennummer))
                lstFilter = lstFilter.filterStammdaten("Patnummer", Umrechner.stringToInt(suchePatientennummer));

            // Only a set date filters; null accepts every birth date.
            if (sucheGeburtsdatum.HasValue)
                lstFilter = lstFilter.filterStammdaten("Geburtsdatum", sucheGeburtsdatum.Value);

            listePatientenFilter = lstFilter;
            // Visibility is derived from the list just assigned, so it must follow the assignment.
            patientenGefunden();

            // Wie in VmKostentraegerUebersicht: der Befehlsparameter der Suche nennt die Liste, die das
            // Ergebnis außerdem bekommt (beim Zusammenführen listeFilterPatientA oder listeFilterPatientB)
            if (kommandoSuche.uebergabeParameter is string nameListe)
                GetType().GetProperty(nameListe).SetValue(this, lstFilter);
        }

        protected void suchKriterienZuruecksetzen()
        {
            sucheNachname = string.Empty;
            sucheVorname = string.Empty;
            suchePatientennummer = string.Empty;
            sucheGeburtsdatum = null;
        }

        private void sucheZuruecksetzen()
        {
            suchKriterienZuruecksetzen();
            // Resetting before searching shows all loaded patients again.
            suche();
        }

        /// <summary>
        /// setzt die Anzeige, ob Patienten gefunden wurden
        /// </summary>
        protected void patientenGefunden()
        {
            // Example: a null or empty filtered list collapses the patient area; one or more
            // entries show it.
            patientenVorhanden = wurdenPatientenGefunden() ? Visibility.Visible : Visibility.Collapsed;
        }

        protected bool wurdenPatientenGefunden()
        {
            return listePatientenFilter != null && listePatientenFilter.Count > 0;
        }

        protected void termineLaden(Patient patient)
        {
            // Loads only when the patient has no appointment list yet.
            termineLaden(patient, false);
        }

        /// <summary>
        /// lädt die Termine des Patienten, wenn sie noch fehlen oder neu geladen werden sollen
        /// </summary>
        protected void termineLaden(Patient patient, bool neuLaden)
        {
            // Without a patient nothing is loaded and the appointment visibility stays unchanged.
            if (patient == null)
                return;

            try
            {
                // The list is cached on the patient object, so a later call without neuLaden
                // reuses it.
                if (patient.listeTermine == null || neuLaden)
                {
                    patient.listeTermine = Termin.ladeAlleTermine(patient.stamm.patnummer);
                }
            }
            catch (Exception ex)
            {
                // After an error the visibility below is still updated from whatever list the
                // patient holds.
                Fehlermeldungen.meldungNormal(ex);
            }

            termineGefunden(patient);
        }

        /// <summary>
        /// setzt die Anzeige der Termine des Patienten
        /// </summary>
        protected void termineGefunden(Patient patient)
        {
            // Example: a null or empty appointment list collapses the area; a single entry shows
            // it.
            termineVorhanden = patient?.listeTermine != null && patient.listeTermine.Count > 0
                ? Visibility.Visible
                : Visibility.Collapsed;
            // Notifies aktuellerPatient so bindings through it re-read the appointment list filled
            // in place.
            HinweisEigenschaftGeaendert(nameof(aktuellerPatient));
        }

        private void waehlePatientAus()
        {
            // The command only forwards to the subclass's action.
            FuehreAuswahlAus();
        }

        /// <summary>
        /// zeigt, dass der Datensatz des Patienten von einem anderen Anwender gesperrt ist
        /// </summary>
        protected void zeigeDialogFensterDatensatzGesperrt()
        {
            // Needs aktuellerPatient to be set; the dialog gets the master record, its number and
            // the master table name.
            VmDatensatzGesperrt vm = new VmDatensatzGesperrt(aktuellerPatient.stamm, aktuellerPatient.stamm.patnummer, Stamm._bezeichnungTabelle);
            // ShowDialog blocks until the dialog closes.
            new FnstrDatensatzGesperrt { DataContext = vm }.ShowDialog();
        }

        protected override void schliesseModul()
        {
            try
            {
                // Regions are removed before the previous module is activated; an exception in
                // either step is only reported.
                EntferneRegionsBeimSchliessen();
                aktiviereVorherigesModul();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        protected override void eingabeAbbrechen()
        {
            // Cancelling behaves exactly like closing.
            schliesseModul();
        }
        #endregion Methoden
    }

    /// <summary>
    /// Patientensuche, deren Auswahl direkt eine Aktion mit dem gewählten Patienten ausführt
    /// </summary>
    public abstract class VmPatientSucheAuswahlBasis : VmPatientSucheBasis
    {
        /// <summary>
        /// Adds nothing of its own; it only passes the search type on to the base constructor.
        /// </summary>
        protected VmPatientSucheAuswahlBasis(suchmaske suche) : base(suche)
        {
        }
    }
}
