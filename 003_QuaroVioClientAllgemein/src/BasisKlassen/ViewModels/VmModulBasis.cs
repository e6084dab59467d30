/*
 * Abstract view model for a module that shows one view in the Prism region MenueBereich and one in
 * ArbeitsBereich, and that can open another module and later be returned to. To open another
 * module it runs that module's show command and then publishes an EreignisAnhaeufungViewModel
 * carrying a view model and region view names; merkeVorherigesViewModel stores them on the
 * receiving side. Closing removes the module's own views, makes the stored previous view model the
 * main window's DataContext, reactivates its views and reloads it. Views are matched by the end of
 * their type's full name.
 */
using System;
using System.Linq;
using System.Windows;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.Ereignisse;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using Prism.Regions;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using Prism.Events;

namespace QuaroVio.Client.Allgemein.BasisKlassen.ViewModels
{
    public abstract class VmModulBasis : VmClientBasis, INavigationAware
    {
        string _bezeichnungModul;
        /// <summary>
        /// The module this one returns to, set by merkeVorherigesViewModel; entferneDatensatzSperre
        /// walks back along this chain.
        /// </summary>
        VmModulBasis _vorherigesViewModel;
        /// <summary>
        /// Type name endings of the previous module's views, reactivated when this module closes.
        /// </summary>
        string _vorherigesMenue;
        string _vorherigerArbeitsbereich;
        /// <summary>
        /// Type name endings of this module's own views; schliesseModul removes them, and they are
        /// passed on when this module opens another.
        /// </summary>
        string _eigenesMenue;
        string _eigenerArbeitsbereich;

        protected string bezeichnungModul { get { return _bezeichnungModul; } set { _bezeichnungModul = value; } }
        protected VmModulBasis vorherigesViewModel { get { return _vorherigesViewModel; } set { _vorherigesViewModel = value; } }
        protected string vorherigesMenue { get { return _vorherigesMenue; } set { _vorherigesMenue = value; } }
        protected string vorherigerArbeitsbereich { get { return _vorherigerArbeitsbereich; } set { _vorherigerArbeitsbereich = value; } }
        protected string eigenesMenue { get { return _eigenesMenue; } set { _eigenesMenue = value; } }
        protected string eigenerArbeitsbereich { get { return _eigenerArbeitsbereich; } set { _eigenerArbeitsbereich = value; } }

        [KopierenNichtErlaubt]
        public string InformationenViewModel { get { return string.Join(" - ", ToString(), eigenerArbeitsbereich, bezeichnungModul, popupDataContext); } }

        public string BezeichnungDPV
        {
            get
            {
                // Picks the caption from istSWEETZentrum, which comes from the base class.
                return istSWEETZentrum ? "SWEET-DPV" : "DPV";
            }
        }

        RelayCommand _cmdBeenden;
        /// <summary>
        /// Created on first access and then reused, so every binding gets the same command
        /// instance.
        /// </summary>
        public RelayCommand cmdBeenden { get { return _cmdBeenden ?? (_cmdBeenden = new RelayCommand(schliesseHauptfenster)); } }

        RelayCommand _kommandoExport;
        /// <summary>
        /// ExportiereDaten is empty here, so this command does nothing unless a subclass overrides
        /// it.
        /// </summary>
        public RelayCommand kommandoExport { get { return _kommandoExport ?? (_kommandoExport = new RelayCommand(ExportiereDaten)); } }

        public VmModulBasis()
        {
        }

        /// <summary>
        /// Handles the event that RufeAnderesModulAuf publishes in the calling module. It copies
        /// the caller's view model and view names, then unsubscribes itself so later publications
        /// do not overwrite the stored caller.
        /// </summary>
        public void merkeVorherigesViewModel(EreignisAnhaeufungViewModel vmVorherig)
        {
            this.vorherigesViewModel = vmVorherig.vmModulBasis;
            this.vorherigerArbeitsbereich = vmVorherig.bezeichnungArbeitsbereich;
            this.vorherigesMenue = vmVorherig.bezeichnungMenue;

            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Unsubscribe(merkeVorherigesViewModel);
        }

        protected virtual void ExportiereDaten()
        {
        }

        /// <summary>
        /// Removes the menu view first, then the work area view.
        /// </summary>
        protected void entferneRegionBeide(string regionTypRibbon, string regionTypArbeitsbereich)
        {
            entferneRegionRibbon(regionTypRibbon);
            entferneRegionArbeitsbereich(regionTypArbeitsbereich);
        }

        protected void entferneRegionRibbon(string regionTyp)
        {
            entferneRegion("MenueBereich", regionTyp);
        }

        protected void entferneRegionArbeitsbereich(string regionTyp)
        {
            entferneRegion("ArbeitsBereich", regionTyp);
        }

        protected void entferneRegion(string regionBezeichung, string regionTyp)
        {
            IRegion region = PrismObjekte.regionManager.Regions[regionBezeichung];
            // ToList copies the views first, because removing from the region while enumerating
            // its live Views collection would break the loop.
            foreach (Object view in region.Views.ToList())
            {
                // Matches by suffix, so with regionTyp "Ribbon" both a KundeRibbon and an
                // ArtikelRibbon view would match, and every match is removed.
                if (view.GetType().ToString().EndsWith(regionTyp))
                {
                    region.Remove(view);
                }
            }
        }

        protected void aktiviereRegionRibbon(string regionTyp)
        {
            aktiviereRegion("MenueBereich", regionTyp);
        }

        protected void aktiviereRegionArbeitsbereich(string regionTyp)
        {
            aktiviereRegion("ArbeitsBereich", regionTyp);
        }

        /// <summary>
        /// Returns true if at least one view matched. With several matches, each one is activated
        /// in turn. The two wrappers above ignore the result.
        /// </summary>
        protected bool aktiviereRegion(string regionBezeichung, string regionTyp)
        {
            IRegion region = PrismObjekte.regionManager.Regions[regionBezeichung];
            bool zugefuegt = false;
            foreach (Object view in region.Views.ToList())
            {
                if (view.GetType().ToString().EndsWith(regionTyp))
                {
                    region.Activate(view);
                    zugefuegt = true;
                }
            }
            return zugefuegt;
        }

        protected void RufeAnderesModulAuf(CmdZeigeModulBasis kommando)
        {
            // Passes this module's own view names, so the target module will return to this one.
            RufeAnderesModulAuf(kommando, (Action)null);
        }

        protected void RufeAnderesModulAuf(CmdZeigeModulBasis kommando, Action aufrufWeiteresElement)
        {
            RufeAnderesModulAuf(kommando, eigenerArbeitsbereich, eigenesMenue, aufrufWeiteresElement, this);
        }

        protected void RufeAnderesModulAuf(CmdZeigeModulBasis kommando, string arbeitsBereich, string menu)
        {
            RufeAnderesModulAuf(kommando, arbeitsBereich, menu, null, this);
        }

        /// <summary>
        /// The show command runs before the event is published, so any handler subscribed while the
        /// command runs receives the event. The extra action runs last.
        /// </summary>
        protected void RufeAnderesModulAuf(CmdZeigeModulBasis kommando, string arbeitsBereich, string menu, Action aufrufWeiteresElement, VmModulBasis vm)
        {
            try
            {
                PubSubEvent<EreignisAnhaeufungViewModel> ereignisElement = PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>();
                EreignisAnhaeufungViewModel ereignis = new EreignisAnhaeufungViewModel(vm, arbeitsBereich, menu);

                kommando.Execute(null);
                ereignisElement.Publish(ereignis);

                if (aufrufWeiteresElement != null) aufrufWeiteresElement();
            }
            catch (Exception ex)
            {
                // Errors from the command, the publish step or the extra action are reported here
                // and not rethrown.
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        protected void RufeAnderesModulAufGenerisch<T>(CmdZeigeModulBasis kommando, T element)
        {
            RufeAnderesModulAufGenerisch<T>(kommando, element, eigenerArbeitsbereich, eigenesMenue);

        }

        protected void RufeAnderesModulAufGenerisch<T>(CmdZeigeModulBasis kommando, T element, string arbeitsbereich, string menue)
        {
            RufeAnderesModulAufGenerisch<T>(kommando, element, arbeitsbereich, menue, this);
        }

        /// <summary>
        /// Publishing the payload of type T is wrapped as the extra action, so it happens only
        /// after the target module was shown and the caller event was published.
        /// </summary>
        protected void RufeAnderesModulAufGenerisch<T>(CmdZeigeModulBasis kommando, T element, string arbeitsbereich, string menue, VmModulBasis viewModel)
        {
            var ereignisElement = PrismObjekte.eventAggregator.GetEvent<PubSubEvent<T>>();
            Action publizieren = () => { ereignisElement.Publish(element); };

            RufeAnderesModulAuf(kommando, arbeitsbereich, menue, publizieren, viewModel);
        }

        protected void initialisierung()
        {
            // Delivered on the UI thread; OnNavigationCompleted does nothing here.
            PrismObjekte.eventAggregator.GetEvent<NavigationBeendetEreignis>().Subscribe(OnNavigationCompleted, ThreadOption.UIThread);
        }

        /// <summary>
        /// Subclasses may override this; the base version removes this module's views and then
        /// returns to the previous module.
        /// </summary>
        protected virtual void schliesseModul()
        {
            try
            {
                entferneRegionBeide(eigenesMenue, eigenerArbeitsbereich);
                aktiviereVorherigesModul();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        protected void aktiviereVorherigesModul()
        {
            try
            {
                // The DataContext is switched before the views are reactivated. If no previous
                // module was stored, one of these steps throws and the catch reports it.
                Application.Current.MainWindow.DataContext = vorherigesViewModel;
                aktiviereRegionRibbon(vorherigesMenue);
                aktiviereRegionArbeitsbereich(vorherigerArbeitsbereich);
                vorherigesViewModel.ladeViewModelNeu();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        protected void registriereAktiviereRegion(string regionName, IRegion regionMasken, object view)
        {
            PrismObjekte.regionManager.RegisterViewWithRegion(regionName, typeof(object));
            // Adds the view to the given region and makes it the active view there.
            regionMasken.Add(view);
            regionMasken.Activate(view);
        }

        void OnNavigationCompleted(string publisher)
        {
        }

        void schliesseHauptfenster()
        {
            Application.Current.MainWindow.Close();
        }

        public virtual void entferneDatensatzSperre()
        {
            // Passes the call back along the chain of previous view models, so it reaches each
            // earlier module unless an override stops it.
            if (vorherigesViewModel != null)
            {
                vorherigesViewModel.entferneDatensatzSperre();
            }
        }

        public virtual void aufraeumarbeiten()
        {
        }

        #region INavigationAware
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning false means Prism never reuses an existing instance for navigation, so
            // navigation creates a new view.
            return false;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
        }

        #endregion
    }
}
