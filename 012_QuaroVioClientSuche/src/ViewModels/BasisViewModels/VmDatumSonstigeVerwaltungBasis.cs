/*
 * Abstract view model for a list of date-keyed records: subclasses supply the list loader, the
 * create, edit and delete actions, the command that switches to the input module, and the menu
 * icon and caption. The base fixes the menu and workspace names, loads the list in its constructor
 * and reloads it on request. Edit and delete stay disabled until a record is selected, and all
 * three commands are gated by the optional admin-rights requirement.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using Prism.Events;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using System.Collections.Generic;
using System.Windows;

namespace QuaroVio.Client.Suche.ViewModels.BasisViewModels
{
    /// <summary>
    /// Basis der Auswahl von Datensätzen, die nach Datum geführt werden (Einheitendefinition,
    /// Strukturqualität): Liste, Anlegen, Bearbeiten und Löschen; Anlegen und Bearbeiten öffnen das
    /// Eingabemodul, das die Unterklasse nennt.
    /// </summary>
    public abstract class VmDatumSonstigeVerwaltungBasis : VmModulBasis
    {
        /// <summary>
        /// Starts as an empty list; the constructor replaces it with the loader's result.
        /// </summary>
        private List<IDatumAuswahlSonstige> _listeAuswahlSonstige = new List<IDatumAuswahlSonstige>();
        private IDatumAuswahlSonstige _datensatzAktuell;
        private RelayCommand _kommandoNeu;
        private RelayCommand _kommandoBearbeiten;
        private RelayCommand _kommandoLoeschen;

        /// <summary>Schlüssel der Vektorgrafik des Menüs</summary>
        protected abstract string quelleVektorMenue { get; }

        /// <summary>Wörterbucheintrag der Menübeschriftung</summary>
        protected abstract string woerterbuchEintragBeschriftungMenue { get; }

        /// <summary>
        /// Both areas default to hidden; subclasses override to show them.
        /// </summary>
        public virtual Visibility sichtbarkeitHinweise => Visibility.Collapsed;

        public virtual Visibility sichtbarkeitUebersicht => Visibility.Collapsed;

        /// <summary>Dürfen nur Administratoren Datensätze anlegen, ändern und löschen</summary>
        public virtual bool SindAdminrechteFuerAenderungenNotwendig => false;

        public List<IDatumAuswahlSonstige> listeAuswahlSonstige
        {
            get => _listeAuswahlSonstige;
            set
            {
                _listeAuswahlSonstige = value;
                HinweisEigenschaftGeaendert(nameof(listeAuswahlSonstige));
            }
        }

        public IDatumAuswahlSonstige DatensatzAktuell
        {
            get => _datensatzAktuell;
            set
            {
                _datensatzAktuell = value;
                HinweisEigenschaftGeaendert(nameof(DatensatzAktuell));
            }
        }

        /// <summary>
        /// Created on first access and then reused; creating needs only permission, not a selected
        /// record.
        /// </summary>
        public RelayCommand kommandoNeu => _kommandoNeu ?? (_kommandoNeu = new RelayCommand(DatensatzAnlegen, KannGeaendertWerden));

        /// <summary>
        /// Edit and delete additionally require a selected record, see
        /// KannDatensatzGeaendertWerden.
        /// </summary>
        public RelayCommand kommandoBearbeiten => _kommandoBearbeiten ?? (_kommandoBearbeiten = new RelayCommand(DatensatzBearbeiten, KannDatensatzGeaendertWerden));

        public RelayCommand kommandoLoeschen => _kommandoLoeschen ?? (_kommandoLoeschen = new RelayCommand(DatensatzLoeschen, KannDatensatzGeaendertWerden));

        public VmDatumSonstigeVerwaltungBasis()
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);
            eigenesMenue = "MnAuswahlDatumSonstiges";
            eigenerArbeitsbereich = "FrmAuswahlDatumSonstiges";
            // The base constructor runs before the subclass constructor body, so the subclass
            // loader sees only field initialisers, not values assigned in its own constructor.
            listeAuswahlSonstige = ladeListeElemente();
        }

        protected abstract CmdZeigeModulBasis erstelleKommandoWechselModul();

        protected abstract void DatensatzAnlegen();

        protected abstract void DatensatzBearbeiten();

        protected abstract void DatensatzLoeschen();

        protected abstract List<IDatumAuswahlSonstige> ladeListeElemente();

        /// <summary>
        /// Öffnet das Eingabemodul und übergibt ihm den Datensatz mit dem Modus.
        /// </summary>
        protected void rufeAnsichtDatensatzAuf(IDatumAuswahlSonstige datensatz, AuflistungenEingabemasken.modusBearbeitung modus)
        {
            // The subclass decides which module opens; record and mode travel to it wrapped in an
            // EingabeSonstigesDatumAuswahl.
            RufeAnderesModulAufGenerisch(erstelleKommandoWechselModul(), new EingabeSonstigesDatumAuswahl(datensatz, modus));
        }

        public override void ladeViewModelNeu()
        {
            // Clearing the selection first disables edit and delete until a record from the fresh
            // list is chosen.
            DatensatzAktuell = null;
            listeAuswahlSonstige = ladeListeElemente();
        }

        protected override void eingabeAbbrechen()
        {
            schliesseModul();
        }

        private bool KannGeaendertWerden()
        {
            // Example: with SindAdminrechteFuerAenderungenNotwendig false this is true for every
            // user; when it is true, the result equals adminrechteVorhanden.
            return !SindAdminrechteFuerAenderungenNotwendig || adminrechteVorhanden;
        }

        private bool KannDatensatzGeaendertWerden()
        {
            // Example: no selection gives false even for an administrator.
            return DatensatzAktuell != null && KannGeaendertWerden();
        }
    }
}
