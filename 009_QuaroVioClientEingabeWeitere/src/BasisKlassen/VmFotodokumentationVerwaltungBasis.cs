/*
 * Abstract view-model for an overview of a patient's photo documentations. It receives the
 * patient, the examination date and the full list once through a FotodokumentationAuswahl event,
 * shows only records not marked deleted, and keeps one current record selected. Adding and editing
 * both hand the selected record (null when adding), a mode and the patient context to an editing
 * module. Both also subscribe a one-shot handler that takes the saved record back, appends it to
 * the full list and selects it. Deleting only sets the deletion flag after a confirmation prompt,
 * then rebuilds the display list and selects its first entry.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Windows;

namespace QuaroVio.Client.EingabeWeitere.BasisKlassen
{
    public abstract class VmFotodokumentationVerwaltungBasis : VmDatenLoeschenMitUebergabeBasis
    {
        /// <summary>
        /// Patient number passed to the editing module; set from the Stamm carried by the
        /// FotodokumentationAuswahl event.
        /// </summary>
        protected int _patnummer;

        /// <summary>
        /// Examination date of the shown documentations; it has no setter of its own, so a change
        /// must raise the AnzeigeUntersuchungsdatum notification manually, as
        /// beimUebergebenZugeordneteDaten does.
        /// </summary>
        protected DateTime _untersuchungsdatum;

        /// <summary>
        /// Visible when the display list is null or empty, Collapsed otherwise; kept in sync by
        /// setzeSichtbarkeitKeineFotosGefunden.
        /// </summary>
        private Visibility _sichtbarkeitKeineFotosGefunden;

        /// <summary>
        /// Gets oder sets die überschrift Sichtbarkeit.
        /// </summary>
        public Visibility SichtbarkeitKeineFotosGefunden
        {
            get { return this._sichtbarkeitKeineFotosGefunden; }
            set
            {
                this._sichtbarkeitKeineFotosGefunden = value;
                this.HinweisEigenschaftGeaendert("SichtbarkeitKeineFotosGefunden");
            }
        }

        /// <summary>
        /// Gets die AnzeigeUntersuchungsdatum.
        /// </summary>
        public string AnzeigeUntersuchungsdatum
        {
            // Formatted with the current culture's short date pattern; a date that was never
            // assigned shows the date of DateTime.MinValue.
            get { return this._untersuchungsdatum.ToShortDateString(); }
        }

        /// <summary>
        /// Gets or sets die STAMM.
        /// </summary>
        protected Stamm _stamm;
        /// <summary>
        /// Patient master record passed to the editing module; beimUebergebenZugeordneteDaten
        /// writes the backing field directly, so that assignment raises no Stamm notification.
        /// </summary>
        public Stamm Stamm
        {
            get { return this._stamm; }
            set { this._stamm = value; this.HinweisEigenschaftGeaendert("Stamm"); }
        }

        /// <summary>
        /// Gets oder sets die lstFotodokumentationen.
        /// </summary>
        private FotodokumentationListe _lstfotodokumentationAlle;
        /// <summary>
        /// Holds every record, including those flagged alsGeloeschtMarkiert; the filtered copy
        /// meant for display is LstfotodokumentationAnzeige.
        /// </summary>
        public FotodokumentationListe LstfotodokumentationAlle
        {
            get { return this._lstfotodokumentationAlle; }
            set
            {
                this._lstfotodokumentationAlle = value;
                this.HinweisEigenschaftGeaendert("LstfotodokumentationAlle");
                // The visibility check reads the display list, not this one, so callers follow
                // this assignment with aktualisiereListe to bring the notice up to date.
                this.setzeSichtbarkeitKeineFotosGefunden();
            }
        }

        /// <summary>
        /// Gets oder sets die lstFotodokumentationen.
        /// </summary>
        private FotodokumentationListe _lstfotodokumentationAnzeige;
        public FotodokumentationListe LstfotodokumentationAnzeige
        {
            get { return this._lstfotodokumentationAnzeige; }
            set
            {
                this._lstfotodokumentationAnzeige = value;
                this.HinweisEigenschaftGeaendert("LstfotodokumentationAnzeige");
                // Refreshes the no-photos notice whenever the shown list is replaced; changing the
                // list's contents in place does not run this.
                this.setzeSichtbarkeitKeineFotosGefunden();
            }
        }

        /// <summary>
        /// Gets or sets die DATENSATZ_AKTUELL.
        /// </summary>
        private Fotodokumentation _datensatzAktuell;
        public Fotodokumentation DatensatzAktuell
        {
            get { return this._datensatzAktuell; }
            // The preview of the newly selected record is loaded before the change notification
            // goes out, so bound views see it; null clears the selection without loading anything.
            set { this._datensatzAktuell = value; this._datensatzAktuell?.LadeBildvorschau(); this.HinweisEigenschaftGeaendert("DatensatzAktuell"); }
        }

        /// <summary>
        /// Datensatz hinzufügen
        /// </summary>
        private RelayCommand _kommandoDatensatzAnlegen;
        public RelayCommand KommandoDatensatzAnlegen
        {
            get 
            {
                // Each command is created on first access and the same instance is returned
                // afterwards.
                if (this._kommandoDatensatzAnlegen == null)
                {
                    // No can-execute condition, so adding is always available.
                    this._kommandoDatensatzAnlegen = new RelayCommand(this.DatensatzAnlegen);
                }
                return this._kommandoDatensatzAnlegen;
            }
        }

        /// <summary>
        /// Datensatz löschen
        /// </summary>
        private RelayCommand _kommandoDatensatzLoeschen;
        public RelayCommand KommandoDatensatzLoeschen
        {
            get
            {
                if (this._kommandoDatensatzLoeschen == null)
                {
                    // Enabled only with admin rights and a selected record, through
                    // KannDatensatzGeloeschtWerden.
                    this._kommandoDatensatzLoeschen = new RelayCommand(this.DatensatzLoeschen, this.KannDatensatzGeloeschtWerden);
                }
                return this._kommandoDatensatzLoeschen;
            }
        }

        /// <summary>
        /// Datensatz bearbeiten
        /// </summary>
        private RelayCommand _kommandoDatensatzBearbeiten;
        public RelayCommand KommandoDatensatzBearbeiten
        {
            get 
            {
                if (this._kommandoDatensatzBearbeiten == null)
                {
                    // Enabled only while a record is selected.
                    this._kommandoDatensatzBearbeiten = new RelayCommand(this.DatensatzBearbeiten, this.IstDatensatzAusgewaehlt);
                }
                return this._kommandoDatensatzBearbeiten;
            }
        }

        /// <summary>
        /// Gibt es eine Schaltfläche für die Fotozuordnung, wird dies von jedem Ableiteten Viewmodel selbst besimmt
        /// </summary>
        public abstract Visibility ButtonZuordnungSichtbar { get; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public VmFotodokumentationVerwaltungBasis()
        {
            //Das EventSystem abonnieren
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<FotodokumentationAuswahl>>().Subscribe(beimUebergebenZugeordneteDaten);
            // Both subscriptions are active from construction on; the selection subscription above
            // is removed again after its first delivery, see beimUebergebenZugeordneteDaten.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);
            //Das Menü dieses Moduls setzen
            this.eigenesMenue = "MnFotodokumentationUebersicht";
            // Both names are passed to RufeAnderesModulAufGenerisch in wechsleModulBearbeitung as
            // this module's own workspace and menu.
            this.eigenerArbeitsbereich = "FrmFotodokumentationUebersicht";
        }

        /// <summary>
        /// Methode, welche vom EreignisSystem aufgerufen wird, um die Fotodokumentation einzufügen
        /// </summary>
        /// <param name="fotoAktualisierung">Die Fotodokumentation-Aktualisierung</param>
        public void aktualisiereFotodokumentation(FotodokumentationAktualisierungUebersicht fotoAktualisierung)
        {
            // Unsubscribes itself first, so each subscription made in wechsleModulBearbeitung
            // delivers at most one result from the editing module.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<FotodokumentationAktualisierungUebersicht>>().Unsubscribe(aktualisiereFotodokumentation);
            // The returned record is appended to the full list; aktualisiereListe then rebuilds
            // the display list, so the record appears unless it is flagged deleted.
            this.LstfotodokumentationAlle.FuegeHinzu(fotoAktualisierung.Fotodokumentation);
            this.aktualisiereListe();
            // Selecting the returned record also loads its preview through the DatensatzAktuell
            // setter.
            this.DatensatzAktuell = fotoAktualisierung.Fotodokumentation;
        }

        /// <summary>
        /// Neue Fotodokumentation hinzufügen
        /// </summary>
        private void DatensatzAnlegen()
        {
            // Clearing the selection means FotodokumentationBearbeitung receives null as its
            // record, together with the mode neu.
            this.DatensatzAktuell = null;
            this.wechsleModulBearbeitung(QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken.modusBearbeitung.neu);
        }

        /// <summary>
        /// Eine Fotodokumentation löschen
        /// </summary>
        protected void DatensatzLoeschen()
        {
            try
            {
                // This guard matters because derived classes can call this protected method
                // directly, bypassing the command's can-execute check.
                if (this.DatensatzAktuell != null)
                {
                    // Title and question come from dictionary keys; only a Yes answer proceeds,
                    // any other answer leaves the record unchanged.
                    MessageBoxResult loeschenFotodokumentation = MeldungFrage.meldungFrage(SprachDateien.ladeZeichenKetten("wbMeldungLoeschenFotodokumentation"), SprachDateien.ladeZeichenKetten("wbFotodokumentationLoeschen"));
                    if (loeschenFotodokumentation.Equals(MessageBoxResult.Yes))
                    {
                        // The record is only flagged, not removed: it stays in
                        // LstfotodokumentationAlle and disappears from view solely through the
                        // filtering in aktualisiereListe.
                        this.DatensatzAktuell.alsGeloeschtMarkiert = true;
                        this.aktualisiereListe();
                        // After deleting, the first remaining shown record is selected, or none if
                        // the list is now empty.
                        this.setzeAktuelleFotodokumentation();
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from the prompt, the flagging or the list rebuild is reported
                // through the shared error dialog instead of propagating.
                Fehlermeldungen.meldungNormal(e);
            }
        }

        /// <summary>
        /// Eine Fotodokumentation bearbeiten
        /// </summary>
        protected void DatensatzBearbeiten()
        {
            if (this.DatensatzAktuell != null)
            {
                // Edit mode passes the currently selected record to the editing module.
                this.wechsleModulBearbeitung(QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken.modusBearbeitung.bearbeiten);
            }
        }

        /// <summary>
        /// Wechselt in das Modul zum hinzufügen oder bearbeiten einer Fotodokumentation
        /// </summary>
        /// <param name="modus">Gibt an, ob hinzugefügt oder bearbeitet werde soll</param>
        private void wechsleModulBearbeitung(QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken.modusBearbeitung modus)
        {
            //Dieses Event wird von einem anderen ViewModel abonniert
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<FotodokumentationAktualisierungUebersicht>>().Unsubscribe(this.aktualisiereFotodokumentation);
            // Removing before adding keeps at most one registration of this handler, even if
            // editing is started several times without a result coming back.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<FotodokumentationAktualisierungUebersicht>>().Subscribe(this.aktualisiereFotodokumentation);
            try
            {
                // The FotodokumentationBearbeitung payload bundles record, mode, patient number,
                // examination date and Stamm; this view-model's own workspace, menu and instance
                // are passed along too.
                this.RufeAnderesModulAufGenerisch<FotodokumentationBearbeitung>(new CmdZeigeModulEingabeWeitere("MdlFotodokumentationBearbeiten", "FrmFotodokumentationBearbeiten", "MnFotodokumentationBearbeiten"), new FotodokumentationBearbeitung(this.DatensatzAktuell, modus, 
                    this._patnummer, this._untersuchungsdatum, this._stamm), this.eigenerArbeitsbereich, this.eigenesMenue, this);
            }
            catch (Exception ex)
            {
                // Failures while opening the editing module are shown as an error; the result
                // subscription made above stays in place.
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Gibt es überhaupt Fotodokumentationen
        /// </summary>
        /// <returns></returns>
        private bool wurdenFotosGefunden()
        {
            // False for a null list as well as an empty one, so the notice also shows before any
            // data has arrived.
            return (this.LstfotodokumentationAnzeige != null && this.LstfotodokumentationAnzeige.Count > 0);
        }

        /// <summary>
        /// Setzt die Sichtbarkeit der Meldung, dass keine Fotos gefunden wurden
        /// </summary>
        private void setzeSichtbarkeitKeineFotosGefunden()
        {
            if (wurdenFotosGefunden())
            {
                this.SichtbarkeitKeineFotosGefunden = Visibility.Collapsed;
            }
            else
            {
                this.SichtbarkeitKeineFotosGefunden = Visibility.Visible;
            }
        }

        /// <summary>
        /// Die Liste aktualisieren
        /// </summary>
        protected void aktualisiereListe()
        {
            // Example: with three records of which one is flagged deleted, the display list ends
            // up holding the other two.
            this.LstfotodokumentationAnzeige = this.LstfotodokumentationAlle.FiltereNichtGeloeschte();
            // The filtered result is copied into a freshly created FotodokumentationListe; the
            // display setter, and with it the notice update, therefore runs twice, once for the
            // filtered result and once for the copy.
            FotodokumentationListe neueListe = new FotodokumentationListe();
            neueListe.AddRange(this.LstfotodokumentationAnzeige);
            this.LstfotodokumentationAnzeige = neueListe;
        }

        /// <summary>
        /// Ist ein Datensatz ausgewählt
        /// </summary>
        /// <returns></returns>
        protected bool IstDatensatzAusgewaehlt()
        {
            // Serves as the can-execute condition for editing and as part of the condition for
            // deleting.
            return this.DatensatzAktuell != null;
        }

        /// <summary>
        /// Setzt die aktuelle Fotodokumentation in der Ansicht
        /// </summary>
        protected void setzeAktuelleFotodokumentation()
        {
            // Cleared first so that a null or empty display list leaves no stale selection behind.
            this.DatensatzAktuell = null;
            if (this.LstfotodokumentationAnzeige != null && this.LstfotodokumentationAnzeige.Count > 0)
            {
                // Example: if B is deleted from the shown list A, B, C, the list becomes A, C and
                // A is selected.
                this.DatensatzAktuell = this.LstfotodokumentationAnzeige[0];
            }
        }

        /// <summary>
        /// Eingabe abbrechen
        /// </summary>
        protected override void eingabeAbbrechen()
        {   }

        /// <summary>
        /// Gibt es einen Datensatz, der gelöscht werden kann
        /// </summary>
        /// <returns></returns>
        private bool KannDatensatzGeloeschtWerden()
        {
            // adminrechteVorhanden comes from the base class; without it deleting is unavailable
            // even when a record is selected.
            return (this.adminrechteVorhanden && this.IstDatensatzAusgewaehlt());
        }

        /// <summary>
        /// Das EreignisSystem ruft nach dem Klick auf die Bearbeitungsmaske auf.
        /// </summary>
        /// <param name="obj"></param>
        protected void beimUebergebenZugeordneteDaten(FotodokumentationAuswahl obj)
        {
            // One-shot handler: it unsubscribes before processing, so later
            // FotodokumentationAuswahl events do not reach this instance.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<FotodokumentationAuswahl>>().Unsubscribe(this.beimUebergebenZugeordneteDaten);
            // Requires obj.Stamm to be non-null, since the patient number is read from it.
            this._patnummer = obj.Stamm.patnummer;
            this._untersuchungsdatum = obj.Untersuchungsdatum;
            // Needed because _untersuchungsdatum is a plain field with no setter that would raise
            // this notification.
            this.HinweisEigenschaftGeaendert("AnzeigeUntersuchungsdatum");
            this._stamm = obj.Stamm;
            // The full list must be set before aktualisiereListe, which filters it; the selection
            // afterwards reads the rebuilt display list.
            this.LstfotodokumentationAlle = obj.LstFotodokumentation;
            this.aktualisiereListe();
            this.setzeAktuelleFotodokumentation();
        }

    }
}
