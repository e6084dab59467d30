/*
 * Manages doctor-letter recipients (EmpfaengerArzt): loading, filtering by surname and forename,
 * creating, editing, deleting, Excel export, merging two duplicates, and assigning one recipient
 * to a patient. The constructor subscribes to two events, sets the module keys and calls
 * ladeViewModelNeu. ladeViewModelNeu loads the list and then filters it through sucheDatensaetze.
 * Searches start from DatenListe, narrow DatenListeFilter one field at a time, and can write the
 * result into another list property named by the command parameter. Selecting or assigning a
 * recipient publishes its arztID and closes the module. Recipients already assigned arrive once
 * through EmpfaengerAuswahlZuPatient, after which that handler unsubscribes.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere;
using QuaroVio.Client.Allgemein.Funktionen.DateiAuswahl;
using QuaroVio.Client.Allgemein.Funktionen.Export;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Suche.ViewModels.BasisViewModels;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Empfaenger;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Mediator.Kommandos;
using QuaroVio.Mediator.Zusammenfuehren;
using Prism.Events;
using System;
using System.Windows;
using System.Windows.Controls;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;

namespace QuaroVio.Client.Suche.ViewModels
{
    public class VmEmpfaengerUebersicht : VmWeitereDatenVerwaltungBasis
    {
        private EmpfaengerArzt _datensatzAktuell;

        /// <summary>
        /// Left-hand doctor of a possible merge; fuehreDoppelteDatensaetzeZusammen reloads it by
        /// ID.
        /// </summary>
        private EmpfaengerArzt _aktuellerArztA;

        /// <summary>
        /// Right-hand doctor of a possible merge; it must differ from aktuellerArztA by arztID.
        /// </summary>
        private EmpfaengerArzt _aktuellerArztB;

        private EmpfaengerArztListe _datenListe;

        /// <summary>
        /// Recipients already assigned to the patient. They are filled by the
        /// EmpfaengerAuswahlZuPatient event and used for the duplicate check and the assignment
        /// marks.
        /// </summary>
        private EmpfaengerArztListe _lstEmpfaengerZugeordnet;

        /// <summary>
        /// The list shown after filtering; it starts each search as a reference to DatenListe.
        /// </summary>
        private EmpfaengerArztListe _datenListeFilter;

        /// <summary>
        /// Candidate list for the left side of a merge; its setter also switches
        /// datensatzVorhandenA.
        /// </summary>
        private EmpfaengerArztListe _listeFilterArztA;

        private EmpfaengerArztListe _listeFilterArztB;

        private string _sucheNachname;

        private string _sucheVorname;

        public EmpfaengerArzt DatensatzAktuell
        {
            get
            {
                return _datensatzAktuell;
            }

            set
            {
                _datensatzAktuell = value;
                HinweisEigenschaftGeaendert("DatensatzAktuell");
            }
        }

        public EmpfaengerArzt aktuellerArztA
        {
            get
            {
                return _aktuellerArztA;
            }

            set
            {
                _aktuellerArztA = value;
                HinweisEigenschaftGeaendert("aktuellerArztA");
            }
        }

        public EmpfaengerArzt aktuellerArztB
        {
            get
            {
                return _aktuellerArztB;
            }

            set
            {
                _aktuellerArztB = value;
                HinweisEigenschaftGeaendert("aktuellerArztB");
            }
        }

        public EmpfaengerArztListe DatenListe
        {
            get
            {
                return _datenListe;
            }

            set
            {
                _datenListe = value;
                HinweisEigenschaftGeaendert("DatenListe");
            }
        }

        public EmpfaengerArztListe lstEmpfaengerZugeordnet
        {
            get
            {
                return _lstEmpfaengerZugeordnet;
            }

            set
            {
                _lstEmpfaengerZugeordnet = value;
                HinweisEigenschaftGeaendert("lstEmpfaengerZugeordnet");
            }
        }

        public EmpfaengerArztListe DatenListeFilter
        {
            get
            {
                return _datenListeFilter;
            }

            set
            {
                _datenListeFilter = value;
                HinweisEigenschaftGeaendert("DatenListeFilter");
            }
        }

        public EmpfaengerArztListe listeFilterArztA
        {
            get
            {
                return _listeFilterArztA;
            }

            set
            {
                _listeFilterArztA = value;
                // The value must not be null because Count is read directly. datensatzVorhandenA
                // becomes Visible exactly when the list is empty.
                if (value.Count > 0)
                {
                    datensatzVorhandenA = Visibility.Collapsed;
                }
                else
                {
                    datensatzVorhandenA = Visibility.Visible;
                }

                HinweisEigenschaftGeaendert("listeFilterArztA");
            }
        }

        public EmpfaengerArztListe listeFilterArztB
        {
            get
            {
                return _listeFilterArztB;
            }

            set
            {
                _listeFilterArztB = value;
                // Same rule as listeFilterArztA, applied to datensatzVorhandenB.
                if (value.Count > 0)
                {
                    datensatzVorhandenB = Visibility.Collapsed;
                }
                else
                {
                    datensatzVorhandenB = Visibility.Visible;
                }

                HinweisEigenschaftGeaendert("listeFilterArztB");
            }
        }

        public string sucheNachname
        {
            get
            {
                return _sucheNachname;
            }

            set
            {
                _sucheNachname = value;
                HinweisEigenschaftGeaendert("sucheNachname");
            }
        }

        public string sucheVorname
        {
            get
            {
                return _sucheVorname;
            }

            set
            {
                _sucheVorname = value;
                HinweisEigenschaftGeaendert("sucheVorname");
            }
        }

        public VmEmpfaengerUebersicht(AuflistungenSuche.suchmaskeWeitere sucheEmpfaenger)
        {
            // Empty strings rather than null keep the Trim call in sucheEmpfaenger from throwing
            // during the first load in this constructor.
            _sucheNachname = "";
            _sucheVorname = "";
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EmpfaengerAuswahlZuPatient>>().Subscribe(beimUebergebenZugeordneteEmpfaenger);
            eigenesMenue = "MnEmpfaengerUebersicht";
            eigenerArbeitsbereich = "FrmArztbriefempfaengerUebersicht";
            artSuche = sucheEmpfaenger;
            // Template used for the view that merges duplicate doctors.
            vorlageVektorZusammenspielen = ladeRessource<ControlTemplate>("vktDoppelteAerzte");
            setzeUeberschriftRibbon("wbEmpfaenger");
            // The list is loaded here, before any EmpfaengerAuswahlZuPatient event has set
            // lstEmpfaengerZugeordnet.
            ladeViewModelNeu();
        }

        private void beimUebergebenZugeordneteEmpfaenger(EmpfaengerAuswahlZuPatient empfaenger)
        {
            // Unsubscribing first means this instance handles only the first assignment event it
            // receives.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EmpfaengerAuswahlZuPatient>>().Unsubscribe(beimUebergebenZugeordneteEmpfaenger);
            lstEmpfaengerZugeordnet = empfaenger.lstZugeordneteEmpfaenger;
            // Reloading lets the lists reflect the recipients just handed over.
            ladeViewModelNeu();
        }

        private void sucheEmpfaenger(string suchFeld, string suchText)
        {
            // A blank or whitespace-only search text leaves the filter unchanged, so an empty
            // field matches every recipient.
            if (!string.IsNullOrEmpty(suchText.Trim()))
            {
                try
                {
                    DatenListeFilter = DatenListeFilter.filterEmpfaenger(suchFeld, suchText);
                }
                catch (Exception ex)
                {
                    // On an error, DatenListeFilter keeps its previous value, and the error is
                    // reported through both channels.
                    BenachrichtigungFehler.meldung(ex);
                    Fehlermeldungen.meldungNormal(ex);
                }
            }
        }

        private void empfaengerGefunden()
        {
            // The count selects the singular or plural message key, depending on how many
            // recipients were found.
            datensaetzeGefunden(((System.Collections.Generic.List<EmpfaengerArzt>)(DatenListeFilter)).Count, "wbMeldungEmpfaengerGefunden", "wbMeldungEmpfaengerGefundenMehrere");
        }

        private void suchKriterienZuruecksetzen()
        {
            sucheNachname = "";
            sucheVorname = "";
        }

        private void aufrufExcelExport()
        {
            string dateiName;
            dateiName = new DateiAuswahlExcel().WaehleDateinamen(ladeZeichenKetten("tblArztbriefempfaenger"));
            // A cancelled file dialog ends the export without any message.
            if (string.IsNullOrWhiteSpace(dateiName))
            {
                return;
            }

            // The boolean result chooses the success or failure message, and the file name is
            // inserted into either one.
            if (new ExportArztbriefempfaenger().ExportiereArztbriefEmpfaengerNachExcel(dateiName))
            {
                MeldungInformation.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungExportErfolgreich", new object[] { dateiName }));
            }
            else
            {
                MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungExportNichtErfolgreich", new object[] { dateiName }));
            }
        }

        private void rufeEmpfaengerAuf(EmpfaengerArzt empfaenger, AuflistungenEingabemasken.modusBearbeitung modus)
        {
            // Opens the recipient input module and passes the recipient and the mode as its
            // payload.
            RufeAnderesModulAufGenerisch<EmpfaengerAuswahlBearbeitung>(new CmdZeigeModulEingabeWeitere("MdlEmpfaenger", "FrmArztbriefempfaenger", "MnEmpfaenger"), new EmpfaengerAuswahlBearbeitung(empfaenger, modus));
        }

        protected override void datensatzZuordnen()
        {
            try
            {
                // A doctor whose arztID is already assigned is rejected with a stop message, and
                // nothing is published. A null list or a missing selection throws, and the catch
                // below reports it.
                if (lstEmpfaengerZugeordnet.istArztVorhanden(DatensatzAktuell.arztID))
                {
                    MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungArztbriefempfaengerBereitsZugeordnet", new object[] { ladeZeichenKetten("wbArztbriefempfaenger") }));
                    return;
                }

                auswahlVeroeffentlichen(DatensatzAktuell.arztID);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        protected override void DatensatzAnlegen()
        {
            try
            {
                int neueArztID;
                neueArztID = EmpfaengerArzt.holeNeueArztID();
                // -1 is the value that signals that no new ID could be obtained; no input form is
                // opened in that case.
                if (neueArztID == -1)
                {
                    BenachrichtigungFehler.meldungZeichenkette(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerNeuAnlegen", new object[] { ladeZeichenKetten("wbArztbriefempfaengerGenitiv") }));
                    return;
                }

                rufeEmpfaengerAuf(new EmpfaengerArzt(neueArztID), AuflistungenEingabemasken.modusBearbeitung.neu);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        protected override void DatensatzBearbeiten()
        {
            try
            {
                if (DatensatzAktuell == null)
                {
                    return;
                }

                bool datensatzGesperrt;
                EmpfaengerArzt arzt;
                // The recipient is read fresh by ID, not taken from the list, and the out flag
                // reports whether the record is locked.
                arzt = EmpfaengerArzt.ladeArztbriefempfaenger(DatensatzAktuell.arztID, out datensatzGesperrt);
                if (datensatzGesperrt)
                {
                    // A locked record opens the lock window for the list item instead of the input
                    // form.
                    AufrufDatensatzGesperrt.rufeFensterDatensatzsperreAuf(DatensatzAktuell);
                    return;
                }

                rufeEmpfaengerAuf(arzt, AuflistungenEingabemasken.modusBearbeitung.bearbeiten);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        protected override void DatensatzLoeschen()
        {
            try
            {
                object[] einfuegungen;
                einfuegungen = new object[2];
                einfuegungen[0] = ladeZeichenKetten("wbArztbriefempfaengerM");
                // The male label is the default; it is replaced by the female form when the
                // salutation is female.
                if (Anrede.istFrau(DatensatzAktuell.anrede))
                {
                    einfuegungen[0] = ladeZeichenKetten("wbArztbriefempfaengerW");
                }

                // The full name is inserted as forename, a space, then surname.
                einfuegungen[1] = DatensatzAktuell.vorname + " " + DatensatzAktuell.nachname;
                if (MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungLoeschenEmpfaenger", einfuegungen)) == MessageBoxResult.Yes)
                {
                    EmpfaengerArzt.loescheArztbriefempfaenger(DatensatzAktuell);
                    ladeViewModelNeu();
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        protected override void sucheAlle()
        {
            // The optional parameter names a property of this view model that also receives the
            // result.
            string propertyName = (string)(kommandoSucheAlle.uebergabeParameter);
            suchKriterienZuruecksetzen();
            // DatenListeFilter now refers to the same list object as DatenListe, not to a copy.
            DatenListeFilter = DatenListe;
            DatenListeFilter.sortiereNachname();
            empfaengerGefunden();
            if (propertyName != null)
            {
                // GetProperty returns null for an unknown name, and the property must accept an
                // EmpfaengerArztListe; for example, "listeFilterArztA" also updates
                // datensatzVorhandenA.
                GetType().GetProperty(propertyName).SetValue(this, DatenListeFilter);
            }
        }

        protected override void sucheDatensaetze()
        {
            string propertyName = (string)(kommandoSuche.uebergabeParameter);
            DatenListeFilter = DatenListe;
            // The two filters apply one after the other. With surname "Mü" and an empty forename,
            // only the surname filter narrows the list.
            sucheEmpfaenger("Nachname", sucheNachname);
            sucheEmpfaenger("Vorname", sucheVorname);
            DatenListeFilter.sortiereNachname();
            empfaengerGefunden();
            if (propertyName != null)
            {
                GetType().GetProperty(propertyName).SetValue(this, DatenListeFilter);
            }
        }

        protected override void fuehreDoppelteDatensaetzeZusammen()
        {
            EmpfaengerArzt datensatzA;
            // Both doctors are reloaded by ID, so the comparison works on stored data rather than
            // on list items.
            datensatzA = EmpfaengerArzt.ladeArztbriefempfaenger(aktuellerArztA.arztID);
            EmpfaengerArzt datensatzB;
            datensatzB = EmpfaengerArzt.ladeArztbriefempfaenger(aktuellerArztB.arztID);
            // The merge runs only if the comparison dialog returns true; afterwards the module
            // closes.
            if (AufrufZusammenfuehrenDaten.rufeAbgleichArztAuf(datensatzA, datensatzB))
            {
                new ZusammenfuehrenArztbriefempfaenger().aerzteZusammenspielen(datensatzA, datensatzB);
                eingabeAbbrechen();
            }
        }

        protected override void waehleDatensatzAus()
        {
            auswahlVeroeffentlichen(DatensatzAktuell.arztID);
        }

        protected override bool IstDatensatzAusgewaehlt()
        {
            if (DatensatzAktuell != null)
            {
                return true;
            }

            return false;
        }

        public override bool datensaetzeKoennenZusammengespieltWerden()
        {
            // Merging needs two chosen doctors with different IDs. With arztID 7 on both sides the
            // result is false.
            if (aktuellerArztA != null && aktuellerArztB != null && aktuellerArztA.arztID != aktuellerArztB.arztID)
            {
                return true;
            }

            return false;
        }

        protected override void ladeListeDatensaetze()
        {
            DatenListe = EmpfaengerArztListe.ladeListeArztbriefempfaenger();
        }

        protected override void ladeListeFuerZuordnung()
        {
            DatenListe = EmpfaengerArztListe.ladeListeArztbriefempfaenger();
            // Marks which of the freshly loaded recipients are already in lstEmpfaengerZugeordnet.
            DatenListe.setzeZuordnung(lstEmpfaengerZugeordnet);
        }

        protected override void SetzeListeDemPatientenZugeordnen()
        {
            // Shows only the recipients already assigned; the list object is shared with
            // lstEmpfaengerZugeordnet.
            DatenListe = lstEmpfaengerZugeordnet;
        }

        protected override void setzeLeereListe()
        {
            // Only a null list is replaced, so an existing list is kept.
            if (DatenListe == null)
            {
                DatenListe = new EmpfaengerArztListe();
            }
        }

        protected override void auswahlVeroeffentlichen(int idDatensatz)
        {
            // The selection is published before the module is closed, so subscribers receive the
            // ID first.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EmpfaengerAuswahlZuordnung>>().Publish(new EmpfaengerAuswahlZuordnung
            {
                empfaengerAuswahlID = idDatensatz
            });
            eingabeAbbrechen();
        }

        public override void ladeViewModelNeu()
        {
            // After ladeListe fills DatenListe, the current search fields are applied again, so a
            // reload keeps the filter in effect.
            ladeListe();
            sucheDatensaetze();
            DatenListeFilter.sortiereNachname();
            empfaengerGefunden();
        }

        protected override void eingabeAbbrechen()
        {
            // Cancelling closes the module directly without calling the base implementation.
            schliesseModul();
        }

        protected override void ExportiereDaten()
        {
            object parameter;
            parameter = kommandoExport.uebergabeParameter;
            // Every value of the export format enum leads to the Excel export; any other parameter
            // does nothing.
            if (parameter is AuflistungenExport.exportDateiFormat)
            {
                aufrufExcelExport();
            }
        }
    }
}
