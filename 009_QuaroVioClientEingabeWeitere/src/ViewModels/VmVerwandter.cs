/*
 * Runs the input module for one relative. A VerwandterAuswahl event supplies the relative's master
 * data, relationship and examination list, and the module then switches the
 * FormularBereichVerwandte region between the master-data form and the examination forms. Before
 * each switch, the form being left is validated through its child view model (VmVerwandterStamm or
 * VmVerwandterVerlauf), and its data is copied back. An examination is picked in a VmZeitstrahl
 * popup; the chosen date comes back through an AuswahlUntersuchungVerwandte event, which may add a
 * new entry before the examination form opens. Saving writes master data, examinations and linked
 * DPV patients, publishes a VerwandterAktualisierung and closes the module.
 */
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.EingabeWeitere.BasisKlassen;
using QuaroVio.Client.Zeitstrahl.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Mediator.Kommandos;
using Prism.Events;
using Prism.Regions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;

namespace QuaroVio.Client.EingabeWeitere.ViewModels
{
    /// <summary>
    /// Holds the relative being edited in three parts: master data, the relationship to the
    /// patient, and the examination shown. It also holds the list of all examinations and the child
    /// view models of the form on screen.
    /// </summary>
    public class VmVerwandter : VmEingabeVerwandteBasis
    {
        /// <summary>
        /// Taken from the VerwandterAuswahl event. modusAufruf.neu triggers the patient list
        /// refresh on loading and the ID reset on cancel, and the value is passed on when
        /// publishing after a save.
        /// </summary>
        private AuflistungenEingabemasken.modusAufruf _modusAufruf;
        /// <summary>
        /// ansichtWechseln creates form instances by type name from _assemblyEingabeWeitere.
        /// </summary>
        private Assembly _assemblyDaten, _assemblyEingabeWeitere;
        /// <summary>
        /// Last AnsichtWechseln read from a command parameter. untersuchungsdatumAuswaehlen stores
        /// it here so that beimAuswaehlenUntersuchung can open the same form once a date has been
        /// chosen.
        /// </summary>
        private AnsichtWechseln _aufrufEingabemaske;
        private VerwandtePatient _verwandterBeziehung;
        public VerwandtePatient verwandterBeziehung
        {
            get => _verwandterBeziehung;
            set => _verwandterBeziehung = value;
        }
        private VerwandteStamm _verwandterStamm;
        public VerwandteStamm verwandterStamm
        {
            get => _verwandterStamm;
            set => _verwandterStamm = value;
        }
        /// <summary>
        /// The examination shown in the Verlauf form. rufeStammdatenAuf sets it to null, which
        /// makes the next rufeVerlaufAuf look the entry up in the list again.
        /// </summary>
        private VerwandteVerlauf _verwandterVerlauf;
        public VerwandteVerlauf verwandterVerlauf
        {
            get => _verwandterVerlauf;
            set => _verwandterVerlauf = value;
        }

        private VmVerwandterStamm _vmVerwandterStamm;
        public VmVerwandterStamm vmVerwandterStamm
        {
            get => _vmVerwandterStamm;
            set => _vmVerwandterStamm = value;
        }
        private VmVerwandterVerlauf _vmVerwandterVerlauf;
        public VmVerwandterVerlauf vmVerwandterVerlauf
        {
            get => _vmVerwandterVerlauf;
            set => _vmVerwandterVerlauf = value;
        }
        private VmZeitstrahl _vmZeitstrahl;
        public VmZeitstrahl vmZeitstrahl
        {
            get => _vmZeitstrahl;
            set
            {
                _vmZeitstrahl = value;
                HinweisEigenschaftGeaendert(nameof(vmZeitstrahl));
            }
        }
        private string _aktuelleMaske;
        /// <summary>
        /// Name and sex are written to both the master data and the relationship record so the two
        /// stay equal. These accessors need ladeVerwandten to have run, because the constructor
        /// leaves verwandterStamm null.
        /// </summary>
        public string nachname
        {
            get => verwandterStamm.nachname;
            set
            {
                verwandterStamm.nachname = value;
                verwandterBeziehung.nachnameVerwandte = value;
                HinweisEigenschaftGeaendert();
            }
        }
        public string vorname
        {
            get => verwandterStamm.vorname;
            set
            {
                verwandterStamm.vorname = value;
                verwandterBeziehung.vornameVerwandte = value;
                HinweisEigenschaftGeaendert();
            }
        }
        public Geschlecht geschlecht
        {
            get => verwandterStamm.geschlecht;
            set
            {
                verwandterStamm.geschlecht = value;
                verwandterBeziehung.geschlechtVerwandte = value;
                HinweisEigenschaftGeaendert();
            }
        }
        public string aktuelleMaske
        {
            get => _aktuelleMaske;
            set
            {
                _aktuelleMaske = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private string _aktuelleMaskeName;
        public string aktuelleMaskeName
        {
            get => _aktuelleMaskeName;
            set
            {
                _aktuelleMaskeName = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private DateTime _ausgewaehltesUntersuchungsdatum;
        public DateTime ausgewaehltesUntersuchungsdatum
        {
            get => _ausgewaehltesUntersuchungsdatum;
            set
            {
                _ausgewaehltesUntersuchungsdatum = value;
                HinweisEigenschaftGeaendert();
            }
        }
        /// <summary>
        /// Filled by ladeAlleTermineZeitstrahl in ladeVerwandten. rufeVerlaufAuf loads an entry in
        /// full via holeTermin when its datenGeladen flag is false, and speichereDaten writes only
        /// entries with that flag set.
        /// </summary>
        private VerwandterVerlaufListe _lstDatenVerwandterVerlauf;

        public VerwandterVerlaufListe lstDatenVerwandterVerlauf
        {
            get => _lstDatenVerwandterVerlauf;
        }
        private string _bezeichnungPatienteninfo;

        public string bezeichnungPatienteninfo
        {
            get => _bezeichnungPatienteninfo;
            set => _bezeichnungPatienteninfo = value;
        }


        /// <summary>
        /// Each command is created once on first access and then reused, so an uebergabeParameter
        /// set on it stays in place for later calls.
        /// </summary>
        private RelayCommand _kommandoAnsichtWechseln;
        public RelayCommand kommandoAnsichtWechseln
        {
            get
            {
                return _kommandoAnsichtWechseln ?? (_kommandoAnsichtWechseln = new RelayCommand(ansichtWechseln));
            }
        }
        private RelayCommand _kommandoUntersuchungsdatumAuswaehlen;
        public RelayCommand kommandoUntersuchungsdatumAuswaehlen
        {
            get
            {
                return _kommandoUntersuchungsdatumAuswaehlen ?? (_kommandoUntersuchungsdatumAuswaehlen = new RelayCommand(untersuchungsdatumAuswaehlen));
            }
        }
        private RelayCommand _kommandoICDSucheVerwandte;
        public RelayCommand kommandoICDSucheVerwandte
        {
            get
            {
                return _kommandoICDSucheVerwandte ?? (_kommandoICDSucheVerwandte = new RelayCommand(icdSuche));
            }
        }
        /// <summary>
        /// Subscribes to relative selection, examination selection and view-model events before any
        /// relative is known. The view model is also set as its own popup data context.
        /// </summary>
        public VmVerwandter()
        {
            _assemblyDaten = Assembly.Load("QuaroVio.Daten.Datenstrukturen");
            _assemblyEingabeWeitere = Assembly.Load("QuaroVio.Client.EingabeWeitere");
            _aktuelleMaske = "";
            _lstDatenVerwandterVerlauf = new VerwandterVerlaufListe();
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<VerwandterAuswahl>>().Subscribe(ladeVerwandten);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<AuswahlUntersuchungVerwandte>>().Subscribe(beimAuswaehlenUntersuchung);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);
            eigenesMenue = "MnVerwandte";
            eigenerArbeitsbereich = "FrmVerwandte";
            popupDataContext = this;
        }
        /// <summary>
        /// Handles only the first VerwandterAuswahl, because it unsubscribes itself straight away;
        /// later selections published to the same event do not reach this instance.
        /// </summary>
        public void ladeVerwandten(VerwandterAuswahl verwandterAuswahl)
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<VerwandterAuswahl>>().Unsubscribe(ladeVerwandten);
            verwandterStamm = verwandterAuswahl.verwandterStamm;
            verwandterBeziehung = verwandterAuswahl.verwandterBeziehung;
            bezeichnungPatienteninfo = verwandterAuswahl.bezeichnungPatinfo;
            _modusAufruf = verwandterAuswahl.modusAufruf;
            // Turns validation on for the master data before the first form is shown.
            verwandterStamm.validierungErlaubt = true;
            // Points the view-switch command at the master-data form with artAufruf.Stamm, so the
            // ansichtWechseln call below opens master data. aktuelleMaskeName is still null at
            // that point, so validiereDaten passes.
            kommandoAnsichtWechseln.uebergabeParameter = new AnsichtWechseln(SprachDateien.ladeZeichenKetten("frmVerwandterStamm"), SprachDateien.ladeZeichenKetten("wbVerwandteStammdaten"), "", SprachDateien.ladeZeichenKetten("dtstrktStammdaten"), "VmVerwandterStamm", AuflistungenEingabemasken.artAufruf.Stamm, 0, "", AuflistungenInsulinTherapie.bisherEmpfohlen.keine);
            _lstDatenVerwandterVerlauf = VerwandteVerlauf.ladeAlleTermineZeitstrahl(verwandterStamm.verwandtenNummer);
            // Every entry just read is flagged as already stored in the database; rufeVerlaufAuf
            // keeps this flag when it reloads an entry.
            foreach (VerwandteVerlauf verlauf in _lstDatenVerwandterVerlauf)
            {
                verlauf.datenInDatenbank = true;
            }
            ansichtWechseln();
            // The patient list is refreshed only when the module was opened from a form
            // (modusAufruf.neu); other callers keep the list as built by VmVerwandterStamm.
            if (_modusAufruf.Equals(AuflistungenEingabemasken.modusAufruf.neu)) vmVerwandterStamm.aktualisierePatientenliste(verwandterAuswahl.patientBeziehung);
        }
        /// <summary>
        /// Runs when a date is chosen in the timeline popup. It stores the date, closes the popup
        /// and opens the form kept in _aufrufEingabemaske; an exception is reported instead of
        /// propagated.
        /// </summary>
        public void beimAuswaehlenUntersuchung(AuswahlUntersuchungVerwandte auswahlUntersuchung)
        {
            try
            {
                ausgewaehltesUntersuchungsdatum = auswahlUntersuchung.ausgewaehltesDatum;
                popupGeoeffnet = false;
                // For modusAufruf.neu, a new examination for the chosen date is appended, with
                // datumOriginal equal to that date. Its datenGeladen flag makes rufeVerlaufAuf
                // skip holeTermin for it and makes speichereDaten write it.
                if (auswahlUntersuchung.modusAufruf.Equals(AuflistungenEingabemasken.modusAufruf.neu))
                {
                    VerwandteVerlauf verwandterVerlauf = new VerwandteVerlauf { verwandtenNummer = verwandterStamm.verwandtenNummer, signatur = auswahlUntersuchung.signatur, untersuchungsdatum = auswahlUntersuchung.ausgewaehltesDatum };
                    verwandterVerlauf.datumOriginal = auswahlUntersuchung.ausgewaehltesDatum;
                    verwandterVerlauf.datenGeladen = true;
                    verwandterVerlauf.validierungErlaubt = true;
                    lstDatenVerwandterVerlauf.Add(verwandterVerlauf);
                }
                // Replays the AnsichtWechseln stored by untersuchungsdatumAuswaehlen through the
                // view-switch command, so the selected examination opens in the form chosen there.
                kommandoAnsichtWechseln.uebergabeParameter = _aufrufEingabemaske;
                ansichtWechseln();
            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldungWoerterbucheintrag("wbMeldungFehlerAufrufUntersuchung");
                Fehlermeldungen.meldungNormal(ex);
            }

        }
        /// <summary>
        /// Opens the ICD search with the current further diagnoses and stores its return value back
        /// into the master data.
        /// </summary>
        protected void icdSuche()
        {
            verwandterStamm.weitereDiagnosen = AufrufICDDiagnosen.RufeFensterICDSucheAuf(verwandterStamm.weitereDiagnosen);
        }
        /// <summary>
        /// Reads the target from the command parameter, validates the form being left, updates
        /// label and form name, creates the form by reflection and routes it by artAufruf. Any
        /// exception becomes a user message.
        /// </summary>
        private void ansichtWechseln()
        {
            try
            {
                _aufrufEingabemaske = (AnsichtWechseln)kommandoAnsichtWechseln.uebergabeParameter;
                // Validation still sees the old aktuelleMaskeName, so it checks the form on
                // screen. If validation fails, label, name and view all stay unchanged.
                if (!validiereDaten()) return;
                aktuelleMaske = _aufrufEingabemaske.beschriftung;
                aktuelleMaskeName = _aufrufEingabemaske.formular;
                // An empty formular still updates the label and name, but no view is loaded.
                if (String.IsNullOrEmpty(_aufrufEingabemaske.formular)) return;
                string formularName = "QuaroVio.Client.EingabeWeitere.Ansichten." + _aufrufEingabemaske.formular;
                // Assembly.CreateInstance returns null for an unknown type name. For example,
                // formular FrmVerwandterVerlauf becomes
                // QuaroVio.Client.EingabeWeitere.Ansichten.FrmVerwandterVerlauf, and if no such
                // type exists the method just returns.
                Eingabemaske formular = (Eingabemaske)_assemblyEingabeWeitere.CreateInstance(formularName);
                if (formular == null) return;
                statusBarText = "";
                var regionMasken = PrismObjekte.regionManager.Regions["FormularBereichVerwandte"];
                switch (_aufrufEingabemaske.artAufruf)
                {
                    // artAufruf.Stamm opens master data and artAufruf.Verlauf opens an
                    // examination; any other value creates the form but shows nothing.
                    case AuflistungenEingabemasken.artAufruf.Stamm: rufeStammdatenAuf(regionMasken, formular, formularName); break;
                    case AuflistungenEingabemasken.artAufruf.Verlauf: rufeVerlaufAuf(regionMasken, formular, formularName); break;
                }
            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldungWoerterbucheintrag("wbMeldungFehlerAufrufNeueMaske");
                Fehlermeldungen.meldungNormal(ex);
            }
        }
        /// <summary>
        /// Opens the timeline popup for picking an examination. Unlike ansichtWechseln, it
        /// validates before reading the command parameter, and nothing opens when the parameter's
        /// tabelle is empty.
        /// </summary>
        private void untersuchungsdatumAuswaehlen()
        {
            try
            {
                if (!validiereDaten()) return;
                _aufrufEingabemaske = (AnsichtWechseln)kommandoUntersuchungsdatumAuswaehlen.uebergabeParameter;
                popupDataContext = this;
                if (!String.IsNullOrEmpty(_aufrufEingabemaske.tabelle))
                {
                    rufeZeitstrahlFuerVerwandteAuf(true, AuflistungenAusgaben.artAusgaben.keine);
                }
            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldungWoerterbucheintrag("wbMeldungFehlerAufrufUntersuchung");
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Validates and takes over the data of the form named by aktuelleMaskeName. A null name,
        /// or any name other than the two cases below, counts as valid.
        /// </summary>
        public bool validiereDaten()
        {
            // Focus is moved before the child view models are read.
            verschiebeFokus();
            bool isValid = true;
            if (aktuelleMaskeName == null) return true;
            switch (aktuelleMaskeName)
            {
                case "FrmVerwandterVerlauf":
                    isValid = vmVerwandterVerlauf.validiereDaten();
                    if (!isValid) break;
                    // The examination is copied back from the child view model only when it passed
                    // validation.
                    verwandterVerlauf = vmVerwandterVerlauf.verwandterVerlauf;
                    break;
                case "FrmVerwandterStammdaten":
                    // The relationship type is copied into master data first so that the child's
                    // check sees the current value. On success, the child's verwandterStamm
                    // replaces the local one.
                    verwandterStamm.beziehung = verwandterBeziehung.beziehung;
                    isValid = vmVerwandterStamm.validiereDaten();
                    if (isValid) verwandterStamm = vmVerwandterStamm.verwandterStamm;
                    break;
            }
            return isValid;
        }
        /// <summary>
        /// Builds a fresh VmVerwandterStamm from the current master data each time. If
        /// aktiviereRegion finds the view it is reused; otherwise the form is registered.
        /// </summary>
        private void rufeStammdatenAuf(IRegion regionMasken, Eingabemaske formular, string bezFormular)
        {
            vmVerwandterStamm = new VmVerwandterStamm(verwandterStamm, this);
            // Clearing this forces the next rufeVerlaufAuf to look the entry up in the list, even
            // for the same date.
            verwandterVerlauf = null;
            if (!aktiviereRegion("FormularBereichVerwandte", bezFormular))
            {
                registriereAktiviereRegion(regionMasken, formular);
            }
        }
        private void rufeVerlaufAuf(IRegion regionMasken, Eingabemaske formular, string bezFormular)
        {
            // When the same examination is already loaded (the dates are equal), only the view is
            // shown again, keeping the existing verwandterVerlauf and VmVerwandterVerlauf.
            if (verwandterVerlauf != null && verwandterVerlauf.untersuchungsdatum == ausgewaehltesUntersuchungsdatum)
            {
                if (!aktiviereRegion("FormularBereichVerwandte", bezFormular))
                {
                    registriereAktiviereRegion(regionMasken, formular);
                }
                return;
            }
            verwandterVerlauf = lstDatenVerwandterVerlauf.holeVerlauf(ausgewaehltesUntersuchungsdatum);
            if (verwandterVerlauf == null)
            {
                BenachrichtigungFehler.meldungWoerterbucheintrag("wbMeldungFehlerDatenLadenVerlauf");
                return;
            }
            if (!verwandterVerlauf.datenGeladen)
            {
                // holeTermin returns a new object, so the list entry's datenInDatenbank flag is
                // kept aside and set on the reloaded entry.
                bool istInDatenbank = verwandterVerlauf.datenInDatenbank;
                verwandterVerlauf = VerwandteVerlauf.holeTermin(verwandterStamm.verwandtenNummer, ausgewaehltesUntersuchungsdatum, verwandterVerlauf.signatur);
                verwandterVerlauf.datenGeladen = true;
                verwandterVerlauf.datenInDatenbank = istInDatenbank;
                lstDatenVerwandterVerlauf.fuegeHinzu(verwandterVerlauf);
            }
            // Links the entry to the full examination list and a master-data snapshot, and updates
            // it, before the new VmVerwandterVerlauf is built on this view model.
            verwandterVerlauf.lstTermine = lstDatenVerwandterVerlauf;
            verwandterVerlauf.strktStammdaten = verwandterStamm.erstelleStrukturStammdaten();
            verwandterVerlauf.aktualisiereVerlaufVerwandter();
            vmVerwandterVerlauf = new VmVerwandterVerlauf(this);
            // Unlike the reuse branch above, the form is always registered here, without trying
            // aktiviereRegion first.
            registriereAktiviereRegion(regionMasken, formular);
        }
        /// <summary>
        /// Sets vmZeitstrahl to null first, which raises a change notification, then builds a new
        /// relatives timeline over the current examination list and a master-data snapshot.
        /// </summary>
        private void rufeZeitstrahlFuerVerwandteAuf(bool aufrufTermin, AuflistungenAusgaben.artAusgaben artAusgabe)
        {
            vmZeitstrahl = null;
            struktStammdaten daten = verwandterStamm.erstelleStrukturStammdaten();
            vmZeitstrahl = new VmZeitstrahl(verwandterStamm.verwandtenNummer, lstDatenVerwandterVerlauf, daten, aufrufTermin, AuflistungenVerlauf.artUntersuchung.verwandte) { ausgabeArt = artAusgabe, artUntersuchungNeuAnlegen = AuflistungenZeitstrahl.ArtUntersuchungNeuAnlegen.Verwandte};
            setzeZeitstrahl();
        }
        private void registriereAktiviereRegion(IRegion regionMasken, Eingabemaske formular)
        {
            registriereAktiviereRegion("FormularBereichVerwandte", regionMasken, formular);
        }
        /// <summary>
        /// Returns false without saving when validation fails. Otherwise it saves master data, then
        /// the examinations in sortiereFuerSpeicherung order, then linked DPV patients, and then
        /// publishes the relationship and call mode.
        /// </summary>
        private bool speichereDaten()
        {
            if (!validiereDaten()) return false;
            try
            {
                // Stammdaten speichern:
                VerwandteStamm.speichereVerwandten(verwandterStamm);
                // Untersuchungen speichern:
                lstDatenVerwandterVerlauf.sortiereFuerSpeicherung();
                foreach (VerwandteVerlauf verlauf in lstDatenVerwandterVerlauf)
                {
                    // Only entries flagged datenGeladen are written; rufeVerlaufAuf and
                    // beimAuswaehlenUntersuchung set that flag, and all other entries are skipped.
                    if (verlauf.datenGeladen) VerwandteVerlauf.speichereVerlauf(verlauf);
                }
                // Zugehörige DPV-Patienten speichern:
                VerwandtePatient.speichereZugehoerigeDPVPatienten(vmVerwandterStamm.lstZugehoerigeDPVPatienten);
                // Neue Daten an aufrufende VMs (VmQuarovioPatient oder VmPatientIndex) übergeben:
                PrismObjekte.eventAggregator.GetEvent<PubSubEvent<VerwandterAktualisierung>>().Publish(new VerwandterAktualisierung { verwandterBeziehung = verwandterBeziehung, modusAufruf = _modusAufruf });
            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldungWoerterbucheintrag("wbMeldungFehlerDatenSpeichern");
                Fehlermeldungen.meldungNormal(ex);
                return false;
            }
            // Reached only when every save step succeeded. After an exception, entsperreVerwandten
            // is skipped, and false tells datenSpeichern to keep the module open.
            verwandterStamm.entsperreVerwandten();
            return true;
        }
        /// <summary>
        /// The wait cursor covers the whole save. The arrow cursor is restored after the try/catch,
        /// so it comes back on success, failed validation and exception alike.
        /// </summary>
        protected override void datenSpeichern()
        {
            Mouse.SetCursor(Cursors.Wait);
            try
            {
                verschiebeFokus();
                if (speichereDaten()) schliesseModul();
            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }
            Mouse.SetCursor(Cursors.Arrow);
        }
        protected override void bearbeiteMemofeld(System.Windows.Controls.TextBox textBox, AuflistungenEingabemasken.TextbausteineKategorie tbskat)
        {
            rufeBearbeitungMemofeldAuf(textBox, tbskat, "FrmVerwandte", "MnVerwandte");
        }
        /// <summary>
        /// Acts only after the user confirms. A relative in modusAufruf.neu gets its ID reset
        /// through setzeIDZurueck; in every case the relative is then unlocked and the module
        /// closed.
        /// </summary>
        protected override void eingabeAbbrechen()
        {
            if (MeldungFrage.frageAbbruchDateneingabe().Equals(MessageBoxResult.Yes))
            {
                if (_modusAufruf.Equals(AuflistungenEingabemasken.modusAufruf.neu))
                {
                    VerwandteStamm.setzeIDZurueck(verwandterStamm.verwandtenNummer);
                }
                verwandterStamm.entsperreVerwandten();
                schliesseModul();
            }
        }
        /// <summary>
        /// Stops handling examination selections and removes every view from
        /// FormularBereichVerwandte before the base cleanup. The views are copied with ToList
        /// because removing them while enumerating Views would change the collection being
        /// enumerated.
        /// </summary>
        protected override void schliesseModul()
        {
            try
            {
                PrismObjekte.eventAggregator.GetEvent<PubSubEvent<AuswahlUntersuchungVerwandte>>().Unsubscribe(beimAuswaehlenUntersuchung);
                var regionMasken = PrismObjekte.regionManager.Regions["FormularBereichVerwandte"];
                var viewsToRemove = regionMasken.Views.ToList();
                foreach (var view in viewsToRemove)
                {
                    regionMasken.Remove(view);
                }
                base.schliesseModul();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }

        }
        /// <summary>
        /// Unlocks the relative before the base class version runs.
        /// </summary>
        public override void entferneDatensatzSperre()
        {
            verwandterStamm.entsperreVerwandten();
            base.entferneDatensatzSperre();
        }
    }
}
