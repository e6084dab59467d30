/*
 * Backs the edit form for one relative's master record. It holds the choice lists, the record
 * being edited, and the list of patients already linked to that relative. Adding a link is a round
 * trip. The parameterless fuegeDPVPatientHinzu validates the record, subscribes its overload to a
 * Prism PubSubEvent<PatientZuordnungVerwandter>, and opens the patient search module. When that
 * event is published, the overload removes its own subscription, asks for the relationship in a
 * dialog, and on success aktualisierePatientenliste adds the patient, selects it and sorts the
 * list. The subtype buttons write the dialog result back into the record's further diagnoses.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.EingabeWeitere.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Mediator.Kommandos;
using System;
using System.Windows;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using Prism.Events;

namespace QuaroVio.Client.EingabeWeitere.ViewModels
{
    /// <summary>
    /// Die Datenbindung zur Maske für den verwandten Diabetiker
    /// </summary>
    public class VmVerwandterStamm : VmEingabeVerwandteBasis
    {
        #region Start
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="st">zu bearbeitender Datensatz</param>
        /// <param name="vmUebergeordnet">Aufrufer</param>
        public VmVerwandterStamm(VerwandteStamm st, VmModulBasis vmUebergeordnet)
        {
            // The record has to be stored before the linked-patient list is loaded, because that
            // call reads verwandterStamm.verwandtenNummer.
            verwandterStamm = st;
            _vmUebergeordnet = vmUebergeordnet;

            // The diabetes type list is built from the stored selection value of the record's
            // current diabetes type, so it depends on that record.
            lstDiabetestypen = DiabTyp.LadeDiabetestypenVerwandte(AuswahlOption.holeAuswahlSpeicherWert(st.diabetestyp));
            lstZugehoerigeDPVPatienten = VerwandtePatient.ladeZugehoerigeDPVPatienten(verwandterStamm.verwandtenNummer);
        }
        #endregion Start
        #region Eigenschaften

        /// <summary>
        /// Geschlecht
        /// </summary>
        private readonly GeschlechtListe _lstGeschlecht = Geschlecht.ladeListe();
        /// <summary>
        /// Geschlecht
        /// </summary>
        public GeschlechtListe lstGeschlecht
        {
            // Loaded once in the field initializer when the instance is created. It is never
            // replaced, so this property has no setter.
            get { return _lstGeschlecht; }
        }

        /// <summary>
        /// Diabetestypen
        /// </summary>
        private DiabTypListe _lstDiabetestypen;
        /// <summary>
        /// Diabetestypen 
        /// </summary>
        public DiabTypListe lstDiabetestypen
        {
            get { return _lstDiabetestypen; }
            // Every assignment, including the one in the constructor, passes the property name to
            // HinweisEigenschaftGeaendert.
            set { _lstDiabetestypen = value; HinweisEigenschaftGeaendert(nameof(lstDiabetestypen));}
        }

        /// <summary>
        /// zu bearbeitender Datensatz
        /// </summary>
        private VerwandteStamm _verwandterStamm;
        /// <summary>
        /// zu bearbeitender Datensatz
        /// </summary>
        public VerwandteStamm verwandterStamm
        {
            get { return _verwandterStamm; }
            // Unlike the list properties, this setter passes nothing to
            // HinweisEigenschaftGeaendert.
            set { _verwandterStamm = value; }
        }


        /// <summary>
        /// Datensätze der verwandten Patienten elner Patientennummer
        /// </summary>
        private VerwandtePatientListe _lstZugehoerigeDPVPatienten;
        /// <summary>
        /// Datensätze der verwandten Patienten elner Patientennummer
        /// </summary>
        public VerwandtePatientListe lstZugehoerigeDPVPatienten
        {
            get { return _lstZugehoerigeDPVPatienten; }
            set
            {
                // aktualisierePatientenliste relies on this setter. It assigns null and then the
                // same list again, so HinweisEigenschaftGeaendert runs twice for one unchanged
                // reference.
                _lstZugehoerigeDPVPatienten = value; 
                HinweisEigenschaftGeaendert(nameof(lstZugehoerigeDPVPatienten));
            }
        }

        /// <summary>
        /// zugewiesener Patient
        /// </summary>
        private VerwandtePatient _ausgewaehlterDPVPatient;
        /// <summary>
        /// zugewiesener Patient
        /// </summary> 
        public VerwandtePatient ausgewaehlterDPVPatient
        {
            get { return _ausgewaehlterDPVPatient; }
            set
            {
                _ausgewaehlterDPVPatient = value; 
                HinweisEigenschaftGeaendert(nameof(ausgewaehlterDPVPatient));
            }
        }

        #endregion Eigenschaften
        #region Kommandos

        /// <summary>
        /// Button Diabetes-Untertyp
        /// </summary>
        private RelayCommand _kommandoUntertypDiabetes;
        /// <summary>
        /// Button Diabetes-Untertyp
        /// </summary>
        public RelayCommand kommandoUntertypDiabetes
        {
            get
            {
                // The command is created on first access and cached. Later reads return the same
                // instance.
                return _kommandoUntertypDiabetes ?? (_kommandoUntertypDiabetes = new RelayCommand(waehleUntertypDiabetesAus));
            }
        }

        /// <summary>
        /// Button Diabetes-Untertyp monogen
        /// </summary>
        private RelayCommand _kommandoDiabetestypMonogen;
        /// <summary>
        /// Button Diabetes-Untertyp monogen
        /// </summary>
        public RelayCommand KommandoDiabetestypMonogen
        {
            get
            {
                // Same lazy caching as above. It wraps the monogenic variant of the subtype
                // dialog.
                return _kommandoDiabetestypMonogen ?? (_kommandoDiabetestypMonogen = new RelayCommand(waehleUntertypDiabetesMonogenAus));
            }
        }

        /// <summary>
        /// Button Hinzufuegen
        /// </summary>
        private RelayCommand _kommandoDPVPatientHinzufuegen;
        /// <summary>
        /// Button Hinzufuegen
        /// </summary>
        public RelayCommand kommandoDPVPatientHinzufuegen
        {
            get
            {
                // The method group resolves to the parameterless overload. The overload that takes
                // PatientZuordnungVerwandter is the event handler.
                return _kommandoDPVPatientHinzufuegen ?? (_kommandoDPVPatientHinzufuegen = new RelayCommand(fuegeDPVPatientHinzu));
            }
        }

        #endregion Kommandos
        /// <summary>
        /// EA-Event
        /// </summary>
        /// <param name="verwandterAuswahl"></param>
        public void fuegeDPVPatientHinzu(PatientZuordnungVerwandter verwandterAuswahl)
        {
            // Removing the subscription first makes the handler one-shot. Any later publish is
            // ignored until the add button subscribes it again.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<PatientZuordnungVerwandter>>()
                .Unsubscribe(fuegeDPVPatientHinzu);

            // The dialog result is written back even when it failed and is null. Only the return
            // below keeps it out of the patient list.
            verwandterAuswahl.zugeordnteterDPVPatient = rufeVerwandtenBeziehungAuf(verwandterAuswahl.zugeordnteterDPVPatient,
                    out var erfolgreich);
            if (!erfolgreich)
            {
                return;
            }

            aktualisierePatientenliste(verwandterAuswahl.zugeordnteterDPVPatient);
        }
        #region Methoden

        /// <summary>
        /// Button Diabetes-Untertyp pushed
        /// </summary>
        private void waehleUntertypDiabetesAus()
        {
            // Passes the current further diagnoses and diabetes type to the dialog and replaces
            // weitereDiagnosen with whatever it returns.
            verwandterStamm.weitereDiagnosen = AufrufDiabetesUntertypen.rufeFensterDiabetesUntertypenAufEingabe(verwandterStamm.weitereDiagnosen, verwandterStamm.diabetestyp);
        }

        /// <summary>
        /// Button Diabetes-Untertyp monogen pushed
        /// </summary>
        private void waehleUntertypDiabetesMonogenAus()
        {
            // Same as the plain subtype button, but with the monogen and hinweisDokumentation
            // flags set on the dialog call.
            verwandterStamm.weitereDiagnosen = AufrufDiabetesUntertypen.rufeFensterDiabetesUntertypenAufEingabe(verwandterStamm.weitereDiagnosen, verwandterStamm.diabetestyp,
                monogen: true, hinweisDokumentation: true);
        }

        /// <summary>
        /// Button Hinzufügen gründrückt
        /// </summary>
        private void fuegeDPVPatientHinzu()
        {
            try
            {
                // An invalid record stops the action before any subscription or module call.
                if (!validiereDaten())
                {
                    return;
                }
                // Unsubscribing before subscribing keeps at most one subscription of this handler.
                // Pressing the button twice therefore cannot run the relationship dialog twice for
                // one search result.
                PrismObjekte.eventAggregator.GetEvent<PubSubEvent<PatientZuordnungVerwandter>>()
                    .Unsubscribe(fuegeDPVPatientHinzu);

                PrismObjekte.eventAggregator.GetEvent<PubSubEvent<PatientZuordnungVerwandter>>()
                    .Subscribe(fuegeDPVPatientHinzu);

                // Every patient already linked is handed to the search as an exclusion. For
                // example, two linked entries produce two Stamm objects built from their patnummer
                // values.
                var lstAusschluss = new StammListe();
                foreach (var verwandterPatient in lstZugehoerigeDPVPatienten)
                {
                    lstAusschluss.Add(new Stamm(verwandterPatient.patnummer));
                }
                var patientensuchkriteriaObjekte = new PatientenAuswahl()
                {
                    lstAusschluss = lstAusschluss,
                    suchkriteriumNachname = verwandterStamm.nachname,
                };
                // The search module is opened with the relative's surname prefilled, and the names
                // of this form and its menu are passed along. The selection comes back through the
                // event subscribed above, not as a return value.
                RufeAnderesModulAufGenerisch(new CmdZeigeModulSuche("MdlSucheZuordnungVerwandte",
                        "FrmPatientSuche", "MnPatientSuche"),
                    patientensuchkriteriaObjekte, "FrmVerwandte", "MnVerwandte", _vmUebergeordnet);
            }
            catch (Exception ex)
            {
                // Any exception in this sequence, including one thrown after subscribing, is
                // reported through the normal error message.
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// validiereDaten()
        /// </summary>
        /// <returns>true=Validierung o.k.; false=Validierung fehlgeschlagen</returns>
        public bool validiereDaten()
        {
            // Delegates completely to the record's own validation.
            return verwandterStamm.validierung();
        }

        /// <summary>
        /// DPV-Patient zuordnen
        /// </summary>
        /// <param name="verwandtePatient">der aktuelle Datensatz</param>
        /// <param name="erfolgreich">ob Zuordnung erfolgreich</param>
        private VerwandtePatient rufeVerwandtenBeziehungAuf(VerwandtePatient verwandtePatient,  out bool erfolgreich)
        {
            erfolgreich = true;
            verwandtePatient = AufrufVerwandteBeziehung.rufeFensterVerwandteBeziehungAuf(verwandtePatient);
            // The dialog counts as cancelled when it returns nothing or leaves the relationship
            // unset. The stop message is shown and erfolgreich is false, but the value from the
            // dialog is still returned.
            if (verwandtePatient == null || verwandtePatient.beziehung == null)
            {
                MeldungStop.meldung(SprachDateien.ladeZeichenKetten("wbMeldungVerwandtschaftsverhältnisFehlt"),
                    SprachDateien.ladeZeichenKetten("wbVerwandtenmaskeAbbruch"));
                erfolgreich = false;
            }
            return verwandtePatient;
        }

        /// <summary>
        /// Aktualisiert die Liste der verwandten DPV-Patienten
        /// </summary>
        /// <param name="beziehung">gerade zugeordneter Patient</param>
        public void aktualisierePatientenliste(VerwandtePatient beziehung)
        {
            // Stamps the new link with this relative's number and signature before it joins the
            // list, so the entry belongs to the edited record.
            beziehung.verwandtenNummer = verwandterStamm.verwandtenNummer;
            beziehung.signatur = verwandterStamm.signatur;
            lstZugehoerigeDPVPatienten.fuegeDPVPatientHinzu(beziehung);
            var lst = lstZugehoerigeDPVPatienten;
            lstZugehoerigeDPVPatienten = null;
            lstZugehoerigeDPVPatienten = lst;
            // The new entry is selected before sorting, so the selection stays on it whatever
            // position it takes after sorting by surname.
            ausgewaehlterDPVPatient = beziehung;
            lstZugehoerigeDPVPatienten.sortiereNachnameVerwandte();
        }

        #endregion Methoden
    }
}
