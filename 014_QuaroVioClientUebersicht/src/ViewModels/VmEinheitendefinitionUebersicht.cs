/*
 * View model for the unit definition overview. It takes the unit definition list that is kept in
 * the application's properties and wraps it in a content control for display. It also sets the
 * menu and work area names that identify its own module. Cancelling input closes the module.
 */
using System;
using System.Windows;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using QuaroVio.Daten.Funktionen.Steuerelemente;

namespace QuaroVio.Client.Uebersicht.ViewModels
{
    public class VmEinheitendefinitionUebersicht : VmDatenUebersichtBasis
    {
        /// <summary>
        /// Read only once, in the constructor. Later changes to the application property do not
        /// reach this view model.
        /// </summary>
        private readonly EinheitendefinitionListe _lstEinheitendefinitionen;
        private ContentControlEinheitendefinition _brdrEinheitendefinition;

        public EinheitendefinitionListe lstEinheitendefinitionen => _lstEinheitendefinitionen;

        public ContentControlEinheitendefinition brdrEinheitendefinition
        {
            get => _brdrEinheitendefinition;
            set
            {
                _brdrEinheitendefinition = value;
                HinweisEigenschaftGeaendert("brdrEinheitendefinition");
            }
        }

        public VmEinheitendefinitionUebersicht()
        {
            // If the key is missing, the lookup yields null and the cast passes null through. A
            // value of another type throws InvalidCastException here.
            _lstEinheitendefinitionen = (EinheitendefinitionListe)Application.Current.Properties[QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition];

            Allgemein.PrismBibliothek.PrismObjekte.eventAggregator.GetEvent<Prism.Events.PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);

            // nameof yields "Einheitendefinition", so this gives
            // "MnEinheitendefinitionUebersicht", the same name the module registers for the menu.
            eigenesMenue = $"Mn{nameof(Einheitendefinition)}Uebersicht";
            eigenerArbeitsbereich = $"Frm{nameof(Einheitendefinition)}Uebersicht";
            // Built after the list is read, because the control takes the list as its input.
            brdrEinheitendefinition = new ContentControlEinheitendefinition(lstEinheitendefinitionen);
        }

        protected override void eingabeAbbrechen()
        {
            // Cancelling does not keep any edits; the whole module is closed.
            schliesseModul();
        }

        public override void ladeViewModelNeu()
        {
            base.ladeViewModelNeu();
        }

        protected override void ExportiereDaten()
        {
        }
    }
}
