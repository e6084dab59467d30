/*
 * A Prism module loaded on request. It first ties a region name to a view type in the region
 * manager. It then registers a menu, a view and a view model as named object entries in Unity and
 * sets a resolved view model as the main window's data context.
 */
using System;

using Prism.Ioc;
using Prism.Modularity;
using Prism.Regions;

using Unity;

using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

using QuaroVio.Client.EingabeWeitere.Ansichten;
using QuaroVio.Client.EingabeWeitere.ViewModels;
using QuaroVio.Client.EingabeWeitere.Menues;

namespace QuaroVio.Client.EingabeWeitere
{
    [Module(OnDemand = true)]
    public class MdlVerwandter : IModule
    {
        /// <summary>
        /// The literal equals the view model's class name, so its registration is keyed the same
        /// way the nameof registrations elsewhere are.
        /// </summary>
        private const string VIEWMODELVERWANDTER = "VmVerwandter";

        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IRegionManager _irm = containerProvider.Resolve<IRegionManager>();
                // Prism view discovery resolves the registered type from the container when a
                // region with this name is created, not at this call.
                _irm.RegisterViewWithRegion("FormularBereichVerwandte", typeof(object));

                IUnityContainer _uc = containerProvider.Resolve<IUnityContainer>();

                _uc.RegisterType<object, MnVerwandte>(nameof(MnVerwandte));
                _uc.RegisterType<object, FrmVerwandte>(nameof(FrmVerwandte));
                // The registration name is the constant rather than nameof, so the key would not
                // follow a rename of VmVerwandter.
                _uc.RegisterType<object, VmVerwandter>(VIEWMODELVERWANDTER);
                System.Windows.Application.Current.MainWindow.DataContext = _uc.Resolve<VmVerwandter>();
            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }
    }
}
