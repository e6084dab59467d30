/*
 * Shows the result of a freely chosen patient group and offers commands that act on that result.
 * The constructor subscribes to a selection event. The first published selection fills
 * PatientenView with the patient master records and tabelleErgebnis with the found data sets, and
 * then unsubscribes. The commands read the patients in the view's current order and turn them into
 * a print list, a form letter selection or an Excel table. Other commands put new forms and
 * ribbons into the work and menu regions. PatientenView must be set before any command that reads
 * the patient list is run.
 */
using System;
using System.Data;
using System.Windows.Data;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenPatientengruppeFreiWaehlbar;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.Funktionen.Excel;
using QuaroVio.Client.Allgemein.Funktionen.Export;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Druck.EreignisAnhaeufung;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using Prism.Events;
using Prism.Regions;
using System.Linq;
using System.Collections.Generic;

namespace QuaroVio.Client.Uebersicht.ViewModels
{
    public class VmErgebnisPatientengruppeFreiWaehlbar : VmAusgabenBasis
    {
        /// <summary>
        /// The view applies the grid's sorting, so exports and printouts follow the order the user
        /// sees.
        /// </summary>
        private CollectionViewSource patientenView;
        private DataTable _tabelleErgebnis;

        private RelayCommand _excelExport;
        private RelayCommand _verlaufsErgebnisse;
        private RelayCommand _patientenErgebnisse;

        private RelayCommand _patientenListeDrucken;
        private RelayCommand _serienbriefeKommando;
        private RelayCommand _aufrufSuchmaske;

        public CollectionViewSource PatientenView
        {
            get => patientenView;
            set
            {
                patientenView = value;
                HinweisEigenschaftGeaendert(nameof(PatientenView));
            }
        }
        public DataTable tabelleErgebnis
        {
            get => _tabelleErgebnis;
            set
            {
                _tabelleErgebnis = value;
                HinweisEigenschaftGeaendert(nameof(tabelleErgebnis));
            }
        }

        /// <summary>
        /// Each command is created lazily on first access and then reused, so bindings always get
        /// the same instance.
        /// </summary>
        public RelayCommand excelExport
        {
            get
            {
                if (_excelExport == null)
                {
                    _excelExport = new RelayCommand(exportiereNachExcel);
                }
                return _excelExport;
            }
        }
        public RelayCommand verlaufsErgebnisse
        {
            get
            {
                if (_verlaufsErgebnisse == null)
                {
                    _verlaufsErgebnisse = new RelayCommand(aufrufVerlaufsergebnisse);
                }
                return _verlaufsErgebnisse;
            }
        }
        public RelayCommand patientenErgebnisse
        {
            get
            {
                if (_patientenErgebnisse == null)
                {
                    _patientenErgebnisse = new RelayCommand(aufrufPatientenErgebnisse);
                }
                return _patientenErgebnisse;
            }
        }
        public RelayCommand patientenListeDrucken
        {
            get
            {
                if (_patientenListeDrucken == null)
                {
                    _patientenListeDrucken = new RelayCommand(druckePatientenListe);
                }
                return _patientenListeDrucken;
            }
        }
        public RelayCommand serienbriefeKommando
        {
            get
            {
                if (_serienbriefeKommando == null)
                {
                    _serienbriefeKommando = new RelayCommand(erstelleSerienbrief);
                }
                return _serienbriefeKommando;
            }
        }
        public RelayCommand aufrufSuchmaske
        {
            get
            {
                if (_aufrufSuchmaske == null)
                {
                    _aufrufSuchmaske = new RelayCommand(suchmaskeAufrufen);
                }
                return _aufrufSuchmaske;
            }
        }

        public VmErgebnisPatientengruppeFreiWaehlbar()
        {
            // merkeVorherigesViewModel comes from the base class and is subscribed for every
            // instance.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<PatientengruppeFreiWaehlbarAuswahl>>().Subscribe(ladeEigenschaftenPatientengruppeFreiWaehlbar);

            eigenesMenue = "MnPatientengruppeErgebnisPatienten";
            eigenerArbeitsbereich = "FrmPatientengruppeErgebnisPatienten";

            // The override is empty, so this call does nothing here. The data arrives only through
            // the selection event.
            ladeViewModelNeu();
        }

        public void ladeEigenschaftenPatientengruppeFreiWaehlbar(PatientengruppeFreiWaehlbarAuswahl aufrufErgebnisPatientengruppeFreiWaehlbar)
        {
            // Unsubscribing first means only the first published selection is taken. Later
            // selections do not replace this instance's data.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<PatientengruppeFreiWaehlbarAuswahl>>().Unsubscribe(ladeEigenschaftenPatientengruppeFreiWaehlbar);

            PatientenView = new CollectionViewSource() { Source = aufrufErgebnisPatientengruppeFreiWaehlbar.lstStamm };

            // gefundeneDatensaetze is cast directly, so a value that is not a DataTable throws
            // InvalidCastException.
            tabelleErgebnis = (DataTable)aufrufErgebnisPatientengruppeFreiWaehlbar.gefundeneDatensaetze;
        }


        void aufrufVerlaufsergebnisse()
        {
            // A new form and a new ribbon are built by reflection from type names in this assembly
            // on every call. Repeated calls add further instances to the regions.
            Eingabemaske frmVerlaufErgebnis = (Eingabemaske)System.Reflection.Assembly.GetExecutingAssembly().CreateInstance("QuaroVio.Client.Uebersicht.Ansichten.FrmPatientengruppeErgebnisVerlauf");
            System.Windows.Controls.Ribbon.Ribbon mnVerlaufErgebnis = (System.Windows.Controls.Ribbon.Ribbon)System.Reflection.Assembly.GetExecutingAssembly().CreateInstance("QuaroVio.Client.Uebersicht.Menues.MnPatientengruppeErgebnisVerlauf");

            IRegion arbeitsBereichISRegion = PrismObjekte.regionManager.Regions["ArbeitsBereich"];

            // Add must come before Activate, because Prism regions reject activation of a view
            // they do not contain.
            arbeitsBereichISRegion.Add(frmVerlaufErgebnis);
            arbeitsBereichISRegion.Activate(frmVerlaufErgebnis);

            IRegion menueBereichIRegion = PrismObjekte.regionManager.Regions["MenueBereich"];

            menueBereichIRegion.Add(mnVerlaufErgebnis);
            menueBereichIRegion.Activate(mnVerlaufErgebnis);
        }
        void aufrufPatientenErgebnisse()
        {
            // Opens the patient result form again with its matching ribbon, using the same region
            // steps as the course view.
            Eingabemaske frmPatientenErgebnis = (Eingabemaske)System.Reflection.Assembly.GetExecutingAssembly().CreateInstance("QuaroVio.Client.Uebersicht.Ansichten.FrmPatientengruppeErgebnisPatienten");
            System.Windows.Controls.Ribbon.Ribbon mnPatientenErgebnis = (System.Windows.Controls.Ribbon.Ribbon)System.Reflection.Assembly.GetExecutingAssembly().CreateInstance("QuaroVio.Client.Uebersicht.Menues.MnPatientengruppeErgebnisPatienten");

            IRegion arbeitsBereichISRegion = PrismObjekte.regionManager.Regions["ArbeitsBereich"];

            arbeitsBereichISRegion.Add(frmPatientenErgebnis);
            arbeitsBereichISRegion.Activate(frmPatientenErgebnis);

            IRegion menueBereichIRegion = PrismObjekte.regionManager.Regions["MenueBereich"];

            menueBereichIRegion.Add(mnPatientenErgebnis);
            menueBereichIRegion.Activate(mnPatientenErgebnis);
        }
        void druckePatientenListe()
        {
            // Prints the patients in the order the view shows, with a preview and one copy.
            PatientenListeAuswahl auswahl = new PatientenListeAuswahl
            {
                patienten = (PatientListe)ErstelleSortierteStammListe(),
                vorschau = true,
                anzahlAusdruck = 1
            };

            PubSubEvent<Allgemein.BasisKlassen.DruckAuswahlBasis> druckEreignis = PrismObjekte.eventAggregator.GetEvent<PubSubEvent<Allgemein.BasisKlassen.DruckAuswahlBasis>>();
            // The output module is shown before Publish, because a PubSubEvent reaches only the
            // handlers subscribed at that moment.
            new CmdZeigeModulAusgabe().Execute(null);
            druckEreignis.Publish(auswahl);
        }
        public void erstelleSerienbrief()
        {
            try
            {
                SerienbriefAuswahl auswahl = new SerienbriefAuswahl
                {
                    patienten = (PatientListe)ErstelleSortierteStammListe()
                };
                // Serienbriefliste tells the form letter management which kind of call this is.
                // The selected patients go along in auswahl.
                SerienbriefeVerwaltungAuswahl serien = new SerienbriefeVerwaltungAuswahl(QuaroVio.Allgemein.Auflistungen.AuflistungenSuche.artAufrufUebersicht.Serienbriefliste, auswahl);
                // The module, form and menu names passed here pick the target module that receives
                // the selection.
                RufeAnderesModulAufGenerisch(new CmdZeigeModulSystemeinstellungen("MdlSerienbriefeVerwaltung", "FrmSerienbriefeVerwaltung", "MnSerienbriefeVerwaltung"), serien);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }


        void exportiereNachExcel()
        {
            // The export kind comes from the parameter bound to the command. A parameter that is
            // not an artExportExcel throws here.
            artExportExcel art = (artExportExcel)excelExport.uebergabeParameter;

            DataTable tmpTabelle = new DataTable();
            string dateiname;

            bool imSelektierteZeilenTabelle = false;
            switch (art)
            {
                // The patient export builds a new table from the sorted view and exports it with
                // the flag set to false.
                case artExportExcel.exportPatienten:
                    {
                        tmpTabelle = ErstelleDataTableExport();
                        imSelektierteZeilenTabelle = false;
                        break;
                    }
                // The course export uses the stored result table as it is and sets the flag to
                // true. Any other enum value leaves an empty table and false.
                case artExportExcel.exportVerlauf:
                    {
                        tmpTabelle = tabelleErgebnis;
                        imSelektierteZeilenTabelle = true;
                        break;
                    }
            }
            // The file name is the dictionary text for the chosen export kind.
            dateiname = SprachDateien.ladeWoerterbuchEintragAusEnum<artExportExcel>(art);

            ExcelDataGrid export = new ExcelDataGrid(tmpTabelle, dateiname, imSelektierteZeilenTabelle);
            export.ExportiereDatenNachExcel();
        }

        private StammListe ErstelleSortierteStammListe()
        {
            // Cast fails if the view holds anything other than Stamm records. A null PatientenView
            // throws NullReferenceException.
            IEnumerable<Daten.Datenstrukturen.Patientendaten.Stamm> stammSortiert = PatientenView.View.Cast<Daten.Datenstrukturen.Patientendaten.Stamm>();

            // A fresh list is built, so the view's source list is not changed by callers.
            StammListe patientenstamm = new StammListe();
            patientenstamm.AddRange(stammSortiert);

            return patientenstamm;
        }

        private DataTable ErstelleDataTableExport()
        {
            StammListe patientenstamm = ErstelleSortierteStammListe();

            // The export class turns the sorted patients into table columns.
            ExportFreiWaehlbarePatientengruppe exportFreiWaehlbarePatientengruppe = new ExportFreiWaehlbarePatientengruppe();
            return exportFreiWaehlbarePatientengruppe.ErstelleDataTable(patientenstamm);
        }


        void suchmaskeAufrufen()
        {
            // Going back to the search mask closes this module, the same as cancelling.
            eingabeAbbrechen();
        }
        protected override void eingabeAbbrechen()
        {
            try
            {
                // Errors while closing are reported, and the module stays open.
                schliesseModul();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }
        /// <summary>
        /// Left empty. The constructor's call to it therefore loads nothing, and the data comes
        /// only from the selection event.
        /// </summary>
        public override void ladeViewModelNeu()
        {

        }
    }
}
