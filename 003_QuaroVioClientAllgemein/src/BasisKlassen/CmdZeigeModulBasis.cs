/*
 * Loads a named module through the shared Prism module manager, then navigates the ribbon region
 * and the work area region to relative view URIs. Subclasses set the module name and both URI
 * strings through the protected properties before Execute runs. Once the work area navigation
 * succeeds, navigationBeendet publishes the module name through the event aggregator.
 */
using QuaroVio.Client.Allgemein.Ereignisse;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Konstanten;
using Prism.Commands;
using Prism.Modularity;
using Prism.Regions;
using Prism.Ioc;
using System;
using System.Linq;
using System.Security.Policy;
using System.Windows.Input;
using Prism;
using Prism.Services.Dialogs;
using System.Windows;
using Unity.Injection;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    public class CmdZeigeModulBasis : ICommand
    {
        private string _uriStringRibbon;
        private string _uriStringArbeitsbereich;
        private string _neuesModul;

        protected string uriStringRibbon
        {
            get { return _uriStringRibbon; }
            set { _uriStringRibbon = value; }
        }

        protected string uriStringArbeitsbereich
        {
            get { return _uriStringArbeitsbereich; }
            set { _uriStringArbeitsbereich = value; }
        }

        protected string neuesModul
        {
            get { return _neuesModul; }
            set { _neuesModul = value; }
        }

        /// <summary>
        /// Region names passed to RequestNavigate; they must match regions registered with the
        /// region manager.
        /// </summary>
        string regionNameRibbon = "MenueBereich";
        string regionNameArbeitsbereich = "ArbeitsBereich";

        private void navigationBeendet(NavigationResult ergebnis)
        {
            // Result is a nullable bool, so both false and null, meaning failed or cancelled
            // navigation, skip publishing.
            if (ergebnis.Result != true) return;
            PrismObjekte.eventAggregator.GetEvent<NavigationBeendetEreignis>().Publish(neuesModul);
        }

        #region ICommand

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            try
            {
                // Module names are compared case-insensitively. Resetting a found module to
                // NotStarted makes LoadModule load and initialize it again instead of skipping it.
                // A null neuesModul throws here and ends in the catch block.
                ModuleInfo mi = (ModuleInfo)((PrismObjekte.modulKatalog.Modules).Where(x => x.ModuleName.ToLower() == neuesModul.ToLower()).FirstOrDefault());
                if (mi != null)
                    mi.State = ModuleState.NotStarted;

                PrismObjekte.modulManager.LoadModule(neuesModul);
                Uri uriListeRibbon = new Uri(uriStringRibbon, UriKind.Relative);
                PrismObjekte.regionManager.RequestNavigate(regionNameRibbon, uriListeRibbon);

                Uri uriListeArbeitsbereich = new Uri(uriStringArbeitsbereich, UriKind.Relative);
                // Only the work area navigation passes a callback, so NavigationBeendetEreignis
                // depends on this navigation and not on the ribbon's.
                PrismObjekte.regionManager.RequestNavigate(regionNameArbeitsbereich, uriListeArbeitsbereich, navigationBeendet);
            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        #endregion
    }
}
