/*
 * View model for the list of relatives of the patient shown in the parent data sheet, and for the
 * selected relative. Its commands open other modules (a relationship dialog, a relative form, a
 * patient search). Results from the relative form and the patient search come back through Prism
 * PubSubEvents. Each handler is subscribed just before its module opens and unsubscribes itself
 * when its event arrives. Handlers and commands share the list and the selection. List changes are
 * published by assigning the list property again, either with the same instance after null or with
 * a rebuilt copy, so that its change notification fires.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Patient.BasisKlassen;
using Prism.Events;

namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmVerwandteUebersicht : VmEingabeUntermaskenBasis
    {
        #region Felder

        /// <summary>
        /// Set in the constructor from the current patient number and replaced again by every add,
        /// edit and delete path.
        /// </summary>
        private Daten.Datenstrukturen.Patientendaten.Listen.VerwandtePatientListe _lstZugehoerigeVerwandte;
        /// <summary>
        /// Shared by every command, and its null state drives the canExecute of the edit and delete
        /// commands.
        /// </summary>
        private Daten.Datenstrukturen.Patientendaten.VerwandtePatient _ausgewaehlterVerwandter;

        private RelayCommand _kommandoVerwandteDPVPatientenHinzufuegen;
        private RelayCommand _kommandoVerwandtenHinzufuegen;
        private RelayCommand _kommandoVerwandtenBearbeiten;
        private RelayCommand _kommandoVerwandtenBeziehungBearbeiten;
        private RelayCommand _kommandoVerwandtenBeziehungLoeschen;
        #endregion

        #region Eigenschaften

        /// <summary>
        /// Liste der verwandten Patienten
        /// </summary>
        public Daten.Datenstrukturen.Patientendaten.Listen.VerwandtePatientListe lstZugehoerigeVerwandte
        {
            get { return _lstZugehoerigeVerwandte; }
            set
            {
                _lstZugehoerigeVerwandte = value;
                HinweisEigenschaftGeaendert("lstZugehoerigeVerwandte");
            }
        }

        public Daten.Datenstrukturen.Patientendaten.VerwandtePatient ausgewaehlterVerwandter
        {
            get { return _ausgewaehlterVerwandter; }
            set
            {
                // Every assignment, including those made inside this class, stores the result of
                // aktualisiereObjekt(value) and not value itself.
                _ausgewaehlterVerwandter = Daten.Datenstrukturen.Patientendaten.VerwandtePatient.aktualisiereObjekt(value);

                HinweisEigenschaftGeaendert("ausgewaehlterVerwandter");
            }
        }

        public int patientennummer
        {
            // Read from the parent on each access, so the parent reference must be assigned before
            // the first use.
            get { return _vmDatenblattUebergeordnet.patnum; }
        }

        /// <summary>
		/// Fügt einen DPV-Patient anhand der Patientennummer als Verwandten hinzu
		/// </summary>
		public RelayCommand kommandoVerwandteDPVPatientenHinzufuegen
        {
            get
            {
                // Each command is created lazily on first access and the same instance is reused
                // afterwards.
                if (_kommandoVerwandteDPVPatientenHinzufuegen == null)
                {
                    _kommandoVerwandteDPVPatientenHinzufuegen = new RelayCommand(fuegeDPVPatientAlsVerwandtenHinzu);
                }
                return _kommandoVerwandteDPVPatientenHinzufuegen;
            }
        }

        /// <summary>
		/// Legt einen neuen Verwandten an
		/// </summary>
		public RelayCommand kommandoVerwandtenHinzufuegen
        {
            get
            {
                if (_kommandoVerwandtenHinzufuegen == null)
                {
                    _kommandoVerwandtenHinzufuegen = new RelayCommand(fuegeVerwandtenHinzu);
                }
                return _kommandoVerwandtenHinzufuegen;
            }
        }

        /// <summary>
        /// ändern der Stammdaten eines verwandten Patienten
        /// </summary>
        public RelayCommand kommandoVerwandtenBearbeiten
        {
            get
            {
                if (_kommandoVerwandtenBearbeiten == null)
                {
                    // verwandterIstAusgewaehlt keeps this command disabled while nothing is
                    // selected; the handler still checks for null itself.
                    _kommandoVerwandtenBearbeiten = new RelayCommand(bearbeiteVerwandten, verwandterIstAusgewaehlt);
                }
                return _kommandoVerwandtenBearbeiten;
            }
        }

        /// <summary>
        /// Ändern des Verwandtschaftsverhältnisses
        /// </summary>
        public RelayCommand kommandoVerwandtenBeziehungBearbeiten
        {
            get
            {
                if (_kommandoVerwandtenBeziehungBearbeiten == null)
                {
                    _kommandoVerwandtenBeziehungBearbeiten = new RelayCommand(bearbeiteVerwandtenBeziehung, verwandterIstAusgewaehlt);
                }
                return _kommandoVerwandtenBeziehungBearbeiten;
            }
        }

        /// <summary>
		/// Löscht die Verbindung zum Verwandten
		/// </summary>
		public RelayCommand kommandoVerwandtenBeziehungLoeschen
        {
            get
            {
                if (_kommandoVerwandtenBeziehungLoeschen == null)
                {
                    _kommandoVerwandtenBeziehungLoeschen = new RelayCommand(loescheVerwandtenBeziehung, verwandterIstAusgewaehlt);
                }
                return _kommandoVerwandtenBeziehungLoeschen;
            }
        }
        #endregion

        #region Konstruktoren
        public VmVerwandteUebersicht(VmDatenblatt vmDatenblattUebergeordnet)
        {
            _vmUebergeordnet = vmDatenblattUebergeordnet;
            // Both references must be set before the list is loaded below, because patientennummer
            // reads _vmDatenblattUebergeordnet.
            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;

            lstZugehoerigeVerwandte = Daten.Datenstrukturen.Patientendaten.VerwandtePatient.ladeZugehoerigeVerwandten(patientennummer);
        }
        #endregion

        #region Methoden

        /// <summary>
        /// Handles the result from the relative form opened by rufeVerwandtenAuf. It unsubscribes
        /// at once, so one subscription handles one result. In neu mode the entry is added to the
        /// list; in every mode the returned entry becomes the selection and the list is re-sorted.
        /// </summary>
        public void beiLadenVerwandter(VerwandterAktualisierung verwandterAuswahl)
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<VerwandterAktualisierung>>().Unsubscribe(beiLadenVerwandter);

            if (verwandterAuswahl.modusAufruf == QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken.modusAufruf.neu)
            {
                lstZugehoerigeVerwandte.Add(verwandterAuswahl.verwandterBeziehung);

                // This holds the same list instance, not a copy, so the property is set back to
                // the very list that just received the new entry.
                Daten.Datenstrukturen.Patientendaten.Listen.VerwandtePatientListe kopieLstzugehoerigeVerwandte = lstZugehoerigeVerwandte;

                //nach Änderung informieren
                lstZugehoerigeVerwandte = null;
                lstZugehoerigeVerwandte = kopieLstzugehoerigeVerwandte;
            }

            ausgewaehlterVerwandter = verwandterAuswahl.verwandterBeziehung;

            // Sorts the list in place after the notifications, so this class raises no further
            // notification for the new order.
            lstZugehoerigeVerwandte.sortiereNachnameVerwandte();
        }

        /// <summary>
        /// Handles the patient chosen in the search opened by rufeSucheDPVPatientAuf. It first asks
        /// for the relationship type, and cancelling it or leaving it empty adds nothing. Otherwise
        /// the entry is tied to the current patient, signed, added, selected and sorted.
        /// </summary>
        public void beiAuswahlDPVPatient(PatientZuordnungVerwandter verwandterAuswahl)
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<PatientZuordnungVerwandter>>().Unsubscribe(beiAuswahlDPVPatient);

            bool erfolgreich;

            verwandterAuswahl.verwandterBeziehung = rufeVerwandtenBeziehungAuf(verwandterAuswahl.verwandterBeziehung, out erfolgreich);

            if (!erfolgreich)
            {
                return;
            }

            verwandterAuswahl.verwandterBeziehung.patnummer = patientennummer;
            // The signature is read and cast from the application-wide properties under the
            // establishment signature key.
            verwandterAuswahl.verwandterBeziehung.signatur = (QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur)Application.Current.Properties[QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];

            lstZugehoerigeVerwandte.Add(verwandterAuswahl.verwandterBeziehung);

            Daten.Datenstrukturen.Patientendaten.Listen.VerwandtePatientListe kopieLstzugehoerigeVerwandte = lstZugehoerigeVerwandte;

            //nach Änderung informieren
            lstZugehoerigeVerwandte = null;
            lstZugehoerigeVerwandte = kopieLstzugehoerigeVerwandte;

            ausgewaehlterVerwandter = verwandterAuswahl.verwandterBeziehung;

            lstZugehoerigeVerwandte.sortiereNachnameVerwandte();
        }

        /// <summary>
        /// Only opens the search; the chosen patient arrives later in beiAuswahlDPVPatient. Any
        /// exception is reported through Fehlermeldungen.meldungNormal.
        /// </summary>
        private void fuegeDPVPatientAlsVerwandtenHinzu()
        {
            try
            {
                if (!pruefeAnsichtWechselnErlaubt())
                {
                    return;
                }

                rufeSucheDPVPatientAuf();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Order matters here: the relationship type is chosen before a master record is created,
        /// so cancelling the dialog creates no record.
        /// </summary>
        private void fuegeVerwandtenHinzu()
        {
            if (!pruefeAnsichtWechselnErlaubt())
            {
                return;
            }

            Daten.Datenstrukturen.Patientendaten.VerwandtePatient verwandtePatient;
            bool erfolgreich;

            verwandtePatient = rufeVerwandtenBeziehungAuf(null, out erfolgreich);

            if (!erfolgreich)
            {
                return;
            }

            // Only when creation succeeds does the relationship entry get the current patient
            // number and the new record's number and signature. The form then opens in neu mode,
            // and beiLadenVerwandter adds the entry when the form reports back.
            Daten.Datenstrukturen.Patientendaten.VerwandteStamm verwandteStamm = Daten.Datenstrukturen.Patientendaten.VerwandteStamm.erstelleNeuenVerwandten(out erfolgreich);

            if (erfolgreich)
            {
                //VerwandtePatient wird um Patientennummer erweitert
                verwandtePatient.patnummer = patientennummer;
                verwandtePatient.verwandtenNummer = verwandteStamm.verwandtenNummer;
                verwandtePatient.signatur = verwandteStamm.signatur;

                rufeVerwandtenAuf(verwandtePatient, verwandteStamm, QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken.modusAufruf.neu);
            }
        }

        private void bearbeiteVerwandten()
        {
            try
            {
                if (!pruefeAnsichtWechselnErlaubt())
                {
                    return;
                }

                if (ausgewaehlterVerwandter == null)
                {
                    return;
                }

                // Relatives that are internal relationships cannot be edited through this form, so
                // the user gets a stop message instead.
                if (ausgewaehlterVerwandter.beziehungIntern)
                {
                    MeldungStop.meldung(SprachDateien.ladeZeichenKetten("wbMeldungVerwandteInternBearbeiten"), SprachDateien.ladeZeichenKetten("wbMeldungPatientenAufrufNichtMoeglich"));
                    return;
                }

                Daten.Datenstrukturen.Patientendaten.VerwandteStamm verwandterStamm = Daten.Datenstrukturen.Patientendaten.VerwandteStamm.ladeVerwandten(ausgewaehlterVerwandter.verwandtenNummer, out bool erfolgreich);

                if (erfolgreich)
                {
                    //--Zugriff auf Verwandten gesperrt
                    Mediator.Kommandos.AufrufDatensatzGesperrt.rufeFensterDatensatzsperreAuf(ausgewaehlterVerwandter);
                    return;
                }

                rufeVerwandtenAuf(ausgewaehlterVerwandter, verwandterStamm, QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken.modusAufruf.bearbeiten);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        private void bearbeiteVerwandtenBeziehung()
        {
            try
            {
                if (ausgewaehlterVerwandter == null)
                {
                    return;
                }


                // The relationship cannot be changed from the counter-direction side relative to
                // the current patient; the message names the relative.
                if (ausgewaehlterVerwandter.istVerwandtschaftsVerhaeltnisGegenrichtung(patientennummer))
                {
                    MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungVerwandteInternBeziehungBearbeiten", ausgewaehlterVerwandter.bezeichnungVerwandterName), SprachDateien.ladeZeichenKetten("wbAendernBeziehung"));
                    return;
                }
                // Assigning through the property already calls aktualisiereObjekt, so the result
                // of the dialog passes through it twice.
                ausgewaehlterVerwandter = Mediator.Kommandos.AufrufVerwandteBeziehung.rufeFensterVerwandteBeziehungAuf(ausgewaehlterVerwandter);
                ausgewaehlterVerwandter = Daten.Datenstrukturen.Patientendaten.VerwandtePatient.aktualisiereObjekt(ausgewaehlterVerwandter);

                // A copy is taken before the list is rebuilt, so it can be used afterwards to find
                // the matching entry in the new list.
                Daten.Datenstrukturen.Patientendaten.VerwandtePatient verwandtePatientKurz = Daten.Funktionen.Kopierer.BasisDatenKopierer.erstelleKopie<Daten.Datenstrukturen.Patientendaten.VerwandtePatient>(ausgewaehlterVerwandter);

                // A new list object is built so that the property assignment below changes the
                // reference and raises the notification.
                Daten.Datenstrukturen.Patientendaten.Listen.VerwandtePatientListe kopieLstzugehoerigeVerwandte = new Daten.Datenstrukturen.Patientendaten.Listen.VerwandtePatientListe();

                kopieLstzugehoerigeVerwandte.AddRange(lstZugehoerigeVerwandte);
                kopieLstzugehoerigeVerwandte.aktualisiereVerwandten(ausgewaehlterVerwandter);

                lstZugehoerigeVerwandte = kopieLstzugehoerigeVerwandte;
                // The selection is set to the entry held by the new list, not the object returned
                // by the dialog.
                ausgewaehlterVerwandter = lstZugehoerigeVerwandte.holeVerwandten(verwandtePatientKurz);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// There are three paths. An internal relationship is removed after a plain confirmation.
        /// For any other relative, the linked DPV patients are loaded first. With none, a stop
        /// message is shown and nothing is removed. With two or more, a plain confirmation is
        /// asked. With exactly one, the confirmation also carries the complete-deletion text. The
        /// only change made here is removing the entry from the list.
        /// </summary>
        private void loescheVerwandtenBeziehung()
        {
            try
            {
                if (ausgewaehlterVerwandter == null)
                {
                    return;
                }

                string frage = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungVerwandteFrageBeziehungLoeschen", ausgewaehlterVerwandter.bezeichnungVerwandterName, _vmDatenblattUebergeordnet.stamm.bezeichnungName);
                string ueberschrift = SprachDateien.ladeZeichenKetten("wbVerwandtschaftsverhaeltnissLoeschen");

                if (ausgewaehlterVerwandter.beziehungIntern)
                {
                    if (MeldungFrage.meldungFrage(frage, ueberschrift).Equals(MessageBoxResult.Yes))
                    {
                        loescheListeneintrag();
                    }
                }
                else
                {

                    Daten.Datenstrukturen.Patientendaten.Listen.VerwandtePatientListe lstPatienten = Daten.Datenstrukturen.Patientendaten.VerwandtePatient.ladeZugehoerigeDPVPatienten(ausgewaehlterVerwandter.verwandtenNummer);

                    if (lstPatienten == null || lstPatienten.Count == 0)
                    {
                        MeldungStop.meldung(SprachDateien.ladeZeichenKetten("wbMeldungVerwandterNichtGefundenLoeschen"), SprachDateien.ladeZeichenKetten("wbAbbruch"));
                        return;
                    }

                    if (lstPatienten.Count > 1)
                    {
                        if (MeldungFrage.meldungFrage(frage, ueberschrift).Equals(MessageBoxResult.Yes))
                        {
                            loescheListeneintrag();
                        }
                    }
                    else
                    {
                        // The extra text is appended after a carriage return, so it shows as a
                        // second line of the same question.
                        if (MeldungFrage.meldungFrage(frage + "\r" + SprachDateien.ladeZeichenKetten("wbMeldungVerwandteLoeschenDatenKomplett"), ueberschrift).Equals(MessageBoxResult.Yes))
                        {
                            loescheListeneintrag();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        private bool verwandterIstAusgewaehlt()
        {
            return (ausgewaehlterVerwandter != null);
        }

        /// <summary>
        /// Opens the relationship dialog with the given entry, which is null when adding a new one.
        /// erfolgreich becomes false when the dialog returns null or the chosen relationship has an
        /// empty stored value, and a stop message is shown. Callers must check erfolgreich, because
        /// the returned entry can be null or incomplete.
        /// </summary>
        private Daten.Datenstrukturen.Patientendaten.VerwandtePatient rufeVerwandtenBeziehungAuf(Daten.Datenstrukturen.Patientendaten.VerwandtePatient verwandtePatient, out bool erfolgreich)
        {
            erfolgreich = true;

            verwandtePatient = Mediator.Kommandos.AufrufVerwandteBeziehung.rufeFensterVerwandteBeziehungAuf(verwandtePatient);

            if (verwandtePatient == null || Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(verwandtePatient.beziehung) == "")
            {
                MeldungStop.meldung(SprachDateien.ladeZeichenKetten("wbMeldungVerwandtschaftsverhältnisFehlt"), SprachDateien.ladeZeichenKetten("wbVerwandtenmaskeAbbruch"));
                erfolgreich = false;
            }
            return verwandtePatient;
        }

        private void rufeVerwandtenAuf(Daten.Datenstrukturen.Patientendaten.VerwandtePatient verwandtePatient, Daten.Datenstrukturen.Patientendaten.VerwandteStamm verwandteStamm, QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken.modusAufruf modus)
        {
            // Unsubscribing before subscribing keeps a single registration when the form is opened
            // repeatedly without a result arriving.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<VerwandterAktualisierung>>().Unsubscribe(beiLadenVerwandter);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<VerwandterAktualisierung>>().Subscribe(beiLadenVerwandter);

            Daten.Datenstrukturen.Patientendaten.Stamm patientenStamm = _vmDatenblattUebergeordnet.stamm;

            // The form receives both sides: the relative's entry and master record, and a
            // patient-side relationship built from the current patient's master data and the same
            // entry.
            VerwandterAuswahl verwandterAuswahl = new VerwandterAuswahl()
            {
                verwandterBeziehung = verwandtePatient,
                verwandterStamm = verwandteStamm,
                bezeichnungPatinfo = patientenStamm.patientenInfoKurz,
                modusAufruf = modus,

                patientBeziehung = Daten.Datenstrukturen.Patientendaten.VerwandtePatient.setzeDPVPatientMitBeziehung(patientenStamm.patnummer, patientenStamm.nachname, patientenStamm.vorname, patientenStamm.geschlechtFaul.Wert, verwandtePatient)
            };

            // Opens the relative form and returns afterwards to the data sheet, with this view's
            // parent passed along.
            RufeAnderesModulAufGenerisch(new CmdZeigeModulEingabeWeitere("MdlVerwandter", "FrmVerwandte", "MnVerwandte"), verwandterAuswahl, "FrmDatenblatt", "MnDatenblatt", _vmUebergeordnet);
        }

        private void rufeSucheDPVPatientAuf()
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<PatientZuordnungVerwandter>>().Unsubscribe(beiAuswahlDPVPatient);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<PatientZuordnungVerwandter>>().Subscribe(beiAuswahlDPVPatient);

            // The search excludes the current patient and every relative already linked as an
            // internal relationship.
            Daten.Datenstrukturen.Patientendaten.Listen.StammListe lstAusschluss = new Daten.Datenstrukturen.Patientendaten.Listen.StammListe
            {
                _vmDatenblattUebergeordnet.stamm
            };

            foreach (Daten.Datenstrukturen.Patientendaten.VerwandtePatient verwandtePatient in lstZugehoerigeVerwandte)
            {
                if (verwandtePatient.beziehungIntern)
                {
                    Daten.Datenstrukturen.Patientendaten.Stamm stammVerwandter = null;

                    // Entries flagged verwendeVerwandtenID are identified by their relative
                    // number, the others by their patient number.
                    if (verwandtePatient.verwendeVerwandtenID)
                    {
                        stammVerwandter = new Daten.Datenstrukturen.Patientendaten.Stamm(verwandtePatient.verwandtenNummer);
                    }
                    else
                    {
                        stammVerwandter = new Daten.Datenstrukturen.Patientendaten.Stamm(verwandtePatient.patnummer);
                    }
                    if (stammVerwandter != null)
                    {
                        lstAusschluss.Add(stammVerwandter);
                    }
                }
            }

            // The search is pre-filled with the current patient's surname.
            PatientenAuswahl patientenAuswahl = new PatientenAuswahl()
            {
                suchkriteriumNachname = _vmDatenblattUebergeordnet.stamm.nachname,
                lstAusschluss = lstAusschluss
            };
            RufeAnderesModulAufGenerisch(new CmdZeigeModulSuche("MdlSucheZuordnungVerwandte", "FrmPatientSuche", "MnPatientSuche"), patientenAuswahl, "FrmDatenblatt", "MnDatenblatt", _vmUebergeordnet);
        }

        /// <summary>
        /// Copies the entries into a new list object and removes the selected one, then assigns the
        /// new list so its change notification fires. The selection is not cleared here.
        /// </summary>
        private void loescheListeneintrag()
        {
            Daten.Datenstrukturen.Patientendaten.Listen.VerwandtePatientListe kopieLstzugehoerigeVerwandte = new Daten.Datenstrukturen.Patientendaten.Listen.VerwandtePatientListe();

            kopieLstzugehoerigeVerwandte.AddRange(lstZugehoerigeVerwandte);

            kopieLstzugehoerigeVerwandte.Remove(ausgewaehlterVerwandter);

            lstZugehoerigeVerwandte = kopieLstzugehoerigeVerwandte;
        }

        #region Validierung
        /// <summary>
        /// No field in this view is mandatory, so validation always passes.
        /// </summary>
        public override bool validiereDaten()
        {
            return true;
        }

        /// <summary>
        /// Blocks a view change only when the parent currently shows the localized stamm data mask
        /// and the parent's validation fails. On any other mask it always returns true.
        /// </summary>
        private bool pruefeAnsichtWechselnErlaubt()
        {
            bool ansichtWechselnErlaubt = true;

            if (_vmDatenblattUebergeordnet.aktuelleMaskeName == SprachDateien.ladeZeichenKetten("frmStammdaten") && !_vmDatenblattUebergeordnet.validiereDaten())
            {
                ansichtWechselnErlaubt = false;
            }
            return ansichtWechselnErlaubt;
        }
        #endregion

        #endregion
    }
}
