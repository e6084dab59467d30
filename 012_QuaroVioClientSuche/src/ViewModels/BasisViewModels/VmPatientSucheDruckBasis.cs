/*
 * Holds a print list of patients, and optionally of their appointments, for a search view model,
 * and hands it to the output module. Items are added by druckAuswaehlen or druckTerminAuswaehlen
 * and removed through kommandoEntferneEintragDruckliste. Each change replaces listeDruck with a
 * new list so that bound views see a new reference. A DruckAuswahlBasis selection arrives through
 * a Prism PubSubEvent and is kept in _druckAuswahl. druckeBericht fills that selection from the
 * print list and publishes it again. pruefeDruckListe keeps the empty-list hint in step with the
 * list after each change.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenSuche;
using QuaroVio.Allgemein.BasisKlassen.Ausnahmen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Daten.Allgemein.KlassenAusgabe;
using QuaroVio.Daten.Allgemein.Strukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using Prism.Events;
using System;
using System.Windows;

namespace QuaroVio.Client.Suche.ViewModels.BasisViewModels
{
    public abstract class VmPatientSucheDruckBasis : VmPatientSucheBasis
    {
        #region Properties

        /// <summary>
        /// Filled only by beiDruckGewaehlt. druckeBericht writes into this object, so a selection
        /// must have been published before printing; otherwise the resulting exception is reported
        /// by druckeBericht's catch block.
        /// </summary>
        protected DruckAuswahlBasis _druckAuswahl;

        #region Drucken
        #region aktuellerPatientDruck
        private Patient _aktuellerPatientDruck;

        public Patient aktuellerPatientDruck
        {
            set
            {
                _aktuellerPatientDruck = value;
                HinweisEigenschaftGeaendert("aktuellerPatientDruck");
            }

            get => _aktuellerPatientDruck;
        }
        #endregion aktuellerPatientDruck

        #region listeDruck
        private PatientListe _listeDruck;

        public PatientListe listeDruck
        {
            set
            {
                _listeDruck = value;
                HinweisEigenschaftGeaendert("listeDruck");
            }

            get => _listeDruck;
        }
        #endregion listeDruck

        #region DruckListeTermine
        private ListeDruckTermin _lstDruckTermine;

        public ListeDruckTermin lstDruckTermine
        {
            set
            {
                _lstDruckTermine = value;
                HinweisEigenschaftGeaendert("lstDruckTermine");
            }

            get => _lstDruckTermine;
        }
        #endregion DruckListeTermine

        #region druckListeVorhanden
        /// <summary>
        /// Starts Collapsed. pruefeDruckListe sets it Visible exactly when the print list is empty,
        /// so it controls a hint shown for an empty list rather than the list itself.
        /// </summary>
        private Visibility _druckListeVorhanden = Visibility.Collapsed;

        public Visibility druckListeVorhanden
        {
            set
            {
                _druckListeVorhanden = value;
                HinweisEigenschaftGeaendert("druckListeVorhanden");
            }

            get => _druckListeVorhanden;
        }
        #endregion druckListeVorhanden

        #region DruckenKommando
        private RelayCommand _druckenKommando;

        public RelayCommand druckenKommando
        {
            get
            {
                if (_druckenKommando == null)
                {
                    // kannGedrucktWerden makes the print command available only while listeDruck
                    // holds at least one patient.
                    _druckenKommando = new RelayCommand(drucken, kannGedrucktWerden);
                }

                return _druckenKommando;
            }
        }
        #endregion DruckenKommando

        #region EntferneEintragKommandoDruckliste
        private RelayCommand _kommandoEntferneEintragDruckliste;

        public RelayCommand kommandoEntferneEintragDruckliste
        {
            get
            {
                if (_kommandoEntferneEintragDruckliste == null)
                {
                    _kommandoEntferneEintragDruckliste = new RelayCommand(entferneEintragAusDruckliste);
                }
                return _kommandoEntferneEintragDruckliste;
            }
        }
        #endregion EntferneEintragKommandoDruckliste
        /// <summary>
        /// Defaults to one copy. It is copied into the selection by druckeBericht, and derived
        /// classes may change it, for example through AnzahlAusdrucke.
        /// </summary>
        protected int _anzahlAusdrucke = 1;
        #endregion Drucken

        #endregion Properties

        #region Konstruktor

        public VmPatientSucheDruckBasis(suchmaske druckSuche) : base(druckSuche)
        {
            // The subscription lets this view model receive the DruckAuswahlBasis selection that
            // druckeBericht later fills and publishes.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<DruckAuswahlBasis>>().Subscribe(beiDruckGewaehlt);
        }
        #endregion Konstruktor

        #region Methoden

        #region Drucken
        protected virtual void beiDruckGewaehlt(DruckAuswahlBasis obj)
        {
            _druckAuswahl = obj;
        }

        /// <summary>
        /// Copies the list and reassigns it so the property setter raises a change notice with a
        /// new instance. The current patient is appended without a duplicate check, so selecting
        /// the same patient twice lists them twice.
        /// </summary>
        protected void druckAuswaehlen()
        {
            PatientListe lstPatienten = new PatientListe();
            lstPatienten.AddRange(listeDruck);
            lstPatienten.Add(aktuellerPatient);

            listeDruck = lstPatienten;

            pruefeDruckListe();
        }

        /// <summary>
        /// Adds the current appointment to the current patient's own druckListe, then makes sure
        /// the patient is in the print list. Both additions are guarded by Contains, so repeating
        /// the call for the same appointment changes nothing.
        /// </summary>
        protected void druckTerminAuswaehlen()
        {
            PatientListe lstPatienten = new PatientListe();
            lstPatienten.AddRange(listeDruck);

            // A patient's appointment list is created lazily on the first appointment chosen for
            // printing.
            if (aktuellerPatient.druckListe == null)
            {
                aktuellerPatient.druckListe = new TerminListe();
            }

            if (!aktuellerPatient.druckListe.Contains(aktuellerTermin))
            {
                aktuellerPatient.druckListe.Add(aktuellerTermin);
            }

            if (!lstPatienten.Contains(aktuellerPatient))
            {
                lstPatienten.Add(aktuellerPatient);
            }
            listeDruck = lstPatienten;

            // The same list object is also exposed as an appointment print list, so both
            // properties reflect one set of entries.
            lstDruckTermine = (ListeDruckTermin)listeDruck;

            pruefeDruckListe();
        }

        protected virtual void drucken()
        {
            druckeBericht(druckenKommando, false, null);
        }

        /// <summary>
        /// The command parameter decides what is removed: a whole patient, a single appointment, or
        /// a doctor's-letter entry handled by the virtual hook. Any other type raises
        /// UnbekannterDatentypException. That exception, and any other failure, ends in the catch
        /// block, which shows a message and logs the error.
        /// </summary>
        private void entferneEintragAusDruckliste()
        {
            try
            {
                object entfernePatientAusDrukliste = kommandoEntferneEintragDruckliste.uebergabeParameter;

                if (entfernePatientAusDrukliste is Patient patient)
                {
                    entfernePatientAusDruckliste(patient);
                    // Clears the print-side selection so that no reference to the removed patient
                    // stays selected.
                    aktuellerPatientDruck = null;
                }
                else if (entfernePatientAusDrukliste is struktDruckTermin)
                {
                    struktDruckTermin terminAuswahl = (struktDruckTermin)entfernePatientAusDrukliste;
                    lstDruckTermine.Remove(terminAuswahl);

                    // Copying into a new list and reassigning it makes the setter notify bound
                    // views; removing an item in place alone raises no property change here.
                    ListeDruckTermin lstDruckTermineNeu = new ListeDruckTermin();
                    lstDruckTermineNeu.AddRange(lstDruckTermine);
                    lstDruckTermine = lstDruckTermineNeu;

                    // The appointment is also removed from its patient, located by Patientennummer
                    // and matched by datumVon.
                    Patient pat = listeDruck.holePatient(terminAuswahl.Patientennummer);
                    pat.druckListe.entferneElement(terminAuswahl.datumVon);

                    // A patient stays listed while appointments remain. For example, with two
                    // appointments, removing one leaves Count 1; removing the second leaves 0, and
                    // the patient is removed as well.
                    if (pat.druckListe.Count == 0)
                    {
                        entfernePatientAusDruckliste(pat);
                    }
                }
                else if (entfernePatientAusDrukliste is DruckTerminArztbrief druckTerminArztbrief)
                {
                    entferneEintragAusArztbriefDruckliste(druckTerminArztbrief);
                }
                else
                {
                    throw new UnbekannterDatentypException(ladeZeichenKetten("wbMeldungEntfernenDruckliste"), entfernePatientAusDrukliste?.GetType());
                }
            }
            catch (Exception ex)
            {
                MeldungFehler.meldung(ladeZeichenKetten("wbMeldungEntfernenDruckliste"));
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Determines both whether the print command can run and, through pruefeDruckListe, whether
        /// the empty-list hint is shown.
        /// </summary>
        protected bool kannGedrucktWerden()
        {
            return listeDruck.Count > 0;
        }

        /// <summary>
        /// Empty hook called by druckeBericht just before the selection is filled, so overrides can
        /// adjust listeDruck first.
        /// </summary>
        protected virtual void bereiteDrucklisteVor()
        {

        }

        protected virtual void entferneEintragAusArztbriefDruckliste(DruckTerminArztbrief druckTerminArztbrief)
        {
            
        }

        /// <summary>
        /// Removes the patient, then reassigns a copied list so the setter raises its change
        /// notice.
        /// </summary>
        protected void entfernePatientAusDruckliste(Patient patient)
        {
            listeDruck.Remove(patient);

            PatientListe lstPatienten = new PatientListe();
            lstPatienten.AddRange(listeDruck);
            listeDruck = lstPatienten;
        }

        /// <summary>
        /// The command parameter gives preview on or off. This instance unsubscribes first so that
        /// publishing the filled selection does not call beiDruckGewaehlt on it again, and
        /// subscribes again afterwards. The output module is opened before publishing so it can
        /// receive the selection.
        /// </summary>
        protected void druckeBericht(RelayCommand kommando, bool wordAusgabe, QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief.Wordvorlagen wordVorlage)
        {
            try
            {
                // Convert.ToBoolean yields false for a null parameter, so a command without a
                // parameter prints without preview.
                bool blnVorschau = Convert.ToBoolean(kommando.uebergabeParameter);

                PrismObjekte.eventAggregator.GetEvent<PubSubEvent<DruckAuswahlBasis>>().Unsubscribe(beiDruckGewaehlt);

                PubSubEvent<DruckAuswahlBasis> psDruckAuswaehlen = PrismObjekte.eventAggregator.GetEvent<PubSubEvent<DruckAuswahlBasis>>();

                bereiteDrucklisteVor();

                _druckAuswahl.vorschau = blnVorschau;

                // The selection's patients are replaced by the print list, so printing again with
                // the same selection does not add the patients a second time.
                _druckAuswahl.patienten.Clear();
                // The patients are copied in at the moment of printing; later edits to listeDruck
                // do not change this selection.
                _druckAuswahl.patienten.AddRange(listeDruck);
                _druckAuswahl.anzahlAusdruck = _anzahlAusdrucke;
                _druckAuswahl.ausgabeUeberWord = wordAusgabe;
                _druckAuswahl.wordVorlage = wordVorlage;

                new CmdZeigeModulAusgabe().Execute(null);

                psDruckAuswaehlen.Publish(_druckAuswahl);
            }
            catch (Exception ex)
            {
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(ex);
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(ex);
            }
            finally
            {
                // Resubscribes only when the handler is absent. After a normal run or an
                // exception, this instance ends with exactly one subscription.
                PubSubEvent<DruckAuswahlBasis> psDruckAuswahl = PrismObjekte.eventAggregator.GetEvent<PubSubEvent<DruckAuswahlBasis>>();
                if (!psDruckAuswahl.Contains(beiDruckGewaehlt))
                {
                    psDruckAuswahl.Subscribe(beiDruckGewaehlt);
                }
            }
        }

        protected void pruefeDruckListe()
        {
            if (kannGedrucktWerden())
            {
                druckListeVorhanden = Visibility.Collapsed;
            }
            else
            {
                druckListeVorhanden = Visibility.Visible;
            }
        }
        #endregion Drucken

        /// <summary>
        /// Each fresh patient load starts with an empty print list.
        /// </summary>
        protected override void NachbereitungPatientenLaden()
        {
            listeDruck = new PatientListe();
        }

        /// <summary>
        /// Reloads, sorts the filtered patients by surname, reports the results, and finally
        /// updates the empty-list hint so it matches the list present after loading.
        /// </summary>
        protected override void InitialisiereViewModel()
        {
            ladeViewModelNeu();
            listePatientenFilter.sortiereNachname();
            patientenGefunden();
            pruefeDruckListe();
        }

        #endregion Methoden
    }
}
