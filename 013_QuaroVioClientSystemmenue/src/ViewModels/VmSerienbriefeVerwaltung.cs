using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenSuche;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Druck.EreignisAnhaeufung;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Serienbriefe;
using QuaroVio.Daten.Funktionen.Kopierer;
using QuaroVio.Mediator.Kommandos;
using Prism.Events;
using System;
using System.Windows;

namespace QuaroVio.Client.Systemmenue.ViewModels
{
    /// <summary>
    /// View model for managing form-letter templates: create and edit through the memo text editor,
    /// delete after a confirmation and a lock check, and print or preview with the chosen
    /// salutation. The print selection only exists after a SerienbriefeVerwaltungAuswahl event has
    /// been received.
    /// </summary>
    public class VmSerienbriefeVerwaltung : VmDatenLoeschenMitUebergabeBasis
    {
        /// <summary>
        /// Die Art des Aufrufs für Verknüpfte Eingabemasken setzen
        /// </summary>
        private artAufrufUebersicht _artSuche;

        /// <summary>
        /// Klasse für die Verschiebung der Auswahl an das Ausgabe-Steuerelement
        /// </summary>
        private SerienbriefAuswahl _serienbriefAuswahl;

        /// <summary>
        /// Der aktuelle Datensatz
        /// </summary>
        private Serienbriefvorlage _datensatzAktuell;

        /// <summary>
        /// Liste der Serienbriefvorlagen
        /// </summary>
        private SerienbriefvorlageListe _lstSerienbriefvorlage;
        public Serienbriefvorlage DatensatzAktuell
        {
            get => _datensatzAktuell;
            set
            {
                _datensatzAktuell = value;
                HinweisEigenschaftGeaendert(nameof(DatensatzAktuell));
            }
        }

        /// <summary>
        /// Eigenschaft für die Übergabe der Datensätze an die Liste
        /// </summary>
        public SerienbriefvorlageListe lstSerienbriefvorlage
        {
            get => _lstSerienbriefvorlage;
            set
            {
                _lstSerienbriefvorlage = value;
                HinweisEigenschaftGeaendert(nameof(lstSerienbriefvorlage));
            }
        }

        /// <summary>
        /// Printing is only offered when the view was opened with a search/print call type; with
        /// uebersicht no print selection object has been handed over, so the button stays
        /// collapsed.
        /// </summary>
        public Visibility buttonDruckenSichtbar
        {
            get
            {
                //prüfen ob das artSuche-Feld befüllt ist, wenn ja, dann ist "Auswählen-Button" in der Übersicht sichtbar
                if (_artSuche.Equals(artAufrufUebersicht.uebersicht))
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }
        /// <summary>
        /// Same rule as the print button: the salutation choice only matters when printing is
        /// possible.
        /// </summary>
        public Visibility sichtbarkeitAnrede
        {
            get
            {
                //prüfen ob das artSuche-Feld befüllt ist, wenn ja, dann ist "Auswählen-Button" in der Übersicht sichtbar
                if (_artSuche.Equals(artAufrufUebersicht.uebersicht))
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Eigenschaft für die Übergabe der Datensätze an die Liste der Anreden
        /// </summary>
        private readonly SerienbriefAnredeListe _lstAnrede;
        public SerienbriefAnredeListe lstAnrede { get => _lstAnrede; }

        /// <summary>
        /// eigenschaft Anrede setzen
        /// </summary>
        private string _anrede;
        /// <summary>
        /// Setting the salutation raises no change notification; the value is only read when the
        /// letter is created.
        /// </summary>
        public string anrede
        {
            get => _anrede;
            set
            {
                _anrede = value;
            }
        }

        private RelayCommand _kommandoDatensatzAnlegen;
        public RelayCommand KommandoDatensatzAnlegen => _kommandoDatensatzAnlegen ?? (_kommandoDatensatzAnlegen = new RelayCommand(DatensatzAnlegen));

        private RelayCommand _kommandoDatensatzBearbeiten;
        public RelayCommand KommandoDatensatzBearbeiten => _kommandoDatensatzBearbeiten ?? (_kommandoDatensatzBearbeiten = new RelayCommand(DatensatzBearbeiten, IstDatensatzAusgewaehlt));

        private RelayCommand _kommandoDatensatzLoeschen;
        public RelayCommand KommandoDatensatzLoeschen => _kommandoDatensatzLoeschen ?? (_kommandoDatensatzLoeschen = new RelayCommand(DatensatzLoeschen, KannDatensatzGeloeschtWerden));

        private RelayCommand _kommandoDrucken;
        public RelayCommand kommandoDrucken => _kommandoDrucken ?? (_kommandoDrucken = new RelayCommand(erstelleSerienbrief, IstDatensatzAusgewaehlt));

        /// <summary>
        /// Both subscriptions are made before the first load so that the print selection event sent
        /// right after opening is not missed.
        /// </summary>
        public VmSerienbriefeVerwaltung():base()
        {
            _lstSerienbriefvorlage = Serienbriefvorlage.ladeSerienbriefvorlagen();
            _lstAnrede = SerienbriefAnrede.ladeListe();

            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<SerienbriefeVerwaltungAuswahl>>().Subscribe(beimUebergebenZugeordneteDaten);

            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);

            eigenesMenue = "MnSerienbriefeVerwaltung";
            eigenerArbeitsbereich = "FrmSerienbriefeVerwaltung";

            // Loading at the end of the constructor means the window is filled before it is shown.
            ladeViewModelNeu();//24.09.2020 hierhin verlegt damit man im Fenster nichts sieht
        }


        /// <summary>
        /// Neuen Datensatz anlegen
        /// </summary>
        private void DatensatzAnlegen()
        {
            try
            {
                // holeNeueID returns -1 when no new ID could be obtained; in that case nothing is
                // added to the list.
                int SbID = Serienbriefvorlage.holeNeueID();
                if (SbID == -1)
                {
                    BenachrichtigungFehler.meldungZeichenkette(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerNeuAnlegenFeminin"
                        , SprachDateien.ladeZeichenKetten("wbSerienbriefvorlage")));
                    return;
                }
                DatensatzAktuell = new Serienbriefvorlage(SbID);
                // The new template is added to the list before editing, while the editor receives
                // a copy, so changes in the editor do not alter the list entry directly.
                lstSerienbriefvorlage.Add(DatensatzAktuell);
                rufeMemofeldBearbeitenAuf(BasisDatenKopierer.erstelleKopie<Serienbriefvorlage>(DatensatzAktuell), modusBearbeitung.neu);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Ausgewählten Datensatz bearbeiten
        /// </summary>
        private void DatensatzBearbeiten()
        {
            try
            {
                if (DatensatzAktuell == null)
                    return;

                //neu laden (wg. Prüfung auf gesperrt)
                Serienbriefvorlage dsv = Serienbriefvorlage.ladeSerienbriefvorlage(DatensatzAktuell.sbID, out bool istGesperrt);
                if (istGesperrt)
                {
                    AufrufDatensatzGesperrt.rufeFensterDatensatzsperreAuf(DatensatzAktuell);
                    return;
                }
                rufeMemofeldBearbeitenAuf(dsv, modusBearbeitung.bearbeiten);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Ausgewählten Datensatz löschen.
        /// </summary>
        private void DatensatzLoeschen()
        {
            try
            {
                // Anything other than an explicit Yes, including closing the dialog, cancels the
                // deletion.
                if(!MeldungFrage.meldungFrage(
                    ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungLoeschenSerienbriefvorlage",
                        DatensatzAktuell.bezeichnungSerienbrief),
                    SprachDateien.ladeZeichenKetten("wbSerienbriefvorlageLoeschen"))
                    .Equals(MessageBoxResult.Yes))
                {
                    return;
                }
                // When the record is locked nothing is deleted and the lock window is shown
                // instead; the list is only reloaded after a successful delete.
                Serienbriefvorlage.loescheSerienbriefvorlage(DatensatzAktuell, out bool istGesperrt);
                if (istGesperrt)
                {
                    AufrufDatensatzGesperrt.rufeFensterDatensatzsperreAuf(this.DatensatzAktuell);
                    return;
                }
                //VM neu laden
                ladeViewModelNeu();
            }
            catch(Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Serienbrief erstellen
        /// </summary>
        public void erstelleSerienbrief()
        {
            try
            {
                // Moving the focus first makes pending input in bound controls be written back
                // before the selection is read.
                verschiebeFokus();

                // The command parameter decides between preview (true) and print (false);
                // Convert.ToBoolean treats null as false.
                _serienbriefAuswahl.vorschau = Convert.ToBoolean(kommandoDrucken.uebergabeParameter);

                _serienbriefAuswahl.serienbriefvorlage = DatensatzAktuell;
                _serienbriefAuswahl.anrede = anrede;

                RufeAnderesModulAufGenerisch<DruckAuswahlBasis>
                    (new CmdZeigeModulAusgabe(), _serienbriefAuswahl);
            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Prüft ob ein Datensatz ausgewählt ist
        /// </summary>
        /// <returns></returns>
        private bool IstDatensatzAusgewaehlt()
        {
            if (DatensatzAktuell is null)
                return false;

            return true;
        }

        /// <summary>
        /// prüft ob der Datensatz gelöscht werden kann
        /// </summary>
        /// <returns></returns>
        private bool KannDatensatzGeloeschtWerden()
        {
            return adminrechteVorhanden && IstDatensatzAusgewaehlt();
        }
        /// <summary>
        /// Liste mit de Serienbriefvorlagen aufrufen
        /// </summary>
        /// <returns></returns>
        public override void ladeViewModelNeu()
        {
            lstSerienbriefvorlage = Serienbriefvorlage.ladeSerienbriefvorlagen();
            if (lstSerienbriefvorlage is null)
                return;

            SerienbriefvorlageListe sbvList = new SerienbriefvorlageListe();
            sbvList.AddRange(lstSerienbriefvorlage);
            lstSerienbriefvorlage = sbvList;

        }

        #region Memofeld
        /// <summary>
        /// Das MemofeldTexteditor mit dem ausgewählten DS aufrufen
        /// <param name="sbv">Der zu bearbeitende Serienbrief</param>
        /// <param name="modus">Neuanlage oder Bearbeitung</param>
        /// </summary>
        private void rufeMemofeldBearbeitenAuf(Serienbriefvorlage sbv, modusBearbeitung modus)
        {
            try
            {
                MemofeldSerienbriefBearbeiten mfDS = new MemofeldSerienbriefBearbeiten(sbv, modus);
                RufeAnderesModulAufGenerisch(new CmdZeigeModulEingabeWeitere("MdlSerienbriefvorlageBearbeiten", "FrmDatensatzMemoBearbeiten", "MnDatensatzMemoBearbeiten"), mfDS);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }
        #endregion

        /// <summary>
        /// Eingabe abbrechen, VM wird geschlossen
        /// </summary>
        protected override void eingabeAbbrechen()
        {
            this.schliesseModul();
        }

        /// <summary>
        /// Event für die Auswahl in der Gesamtsuche
        /// </summary>
        /// <param name="obj"></param>
        protected void beimUebergebenZugeordneteDaten(SerienbriefeVerwaltungAuswahl obj)
        {
                //das Event beenden/entkoppeln
                PrismObjekte.eventAggregator.GetEvent<PubSubEvent<SerienbriefeVerwaltungAuswahl>>().Unsubscribe(beimUebergebenZugeordneteDaten);

                //Enum artAufrufUebersicht anbindung
                _artSuche = obj.artAufruf;
                HinweisEigenschaftGeaendert(nameof(buttonDruckenSichtbar));
                HinweisEigenschaftGeaendert(nameof(sichtbarkeitAnrede));

                //Eventaggragator mit dem Typen 'SerienbriefAuswahl' für Drucken übergeben
                _serienbriefAuswahl = (SerienbriefAuswahl)obj.serienbriefAuswahl;
            
        }
    }
}
