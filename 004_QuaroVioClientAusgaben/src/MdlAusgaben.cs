/*
 * Registers the output module's menu, form and view model with the Unity container and makes that
 * view model the main window's data context. Prism loads the module only on demand. Registration
 * happens in OnInitialized, not in the empty RegisterTypes.
 */
using Prism.Ioc;
using Prism.Modularity;
using System;
using System.Windows;
using Unity;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Ausgaben.Ansichten;
using QuaroVio.Client.Ausgaben.Menues;
using QuaroVio.Client.Ausgaben.ViewModels;

namespace QuaroVio.Client.Ausgaben
{
    [Module(OnDemand = true)]
    public class MdlAusgaben : IModule
    {
        private const string VIEWMODELAUSGABEN = "VmAusgaben";

        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer container = containerProvider.Resolve<IUnityContainer>();
                container.RegisterType<object, MnAusgaben>(nameof(MnAusgaben));
                container.RegisterType<object, FrmAusgaben>(nameof(FrmAusgaben));
                // The view model is keyed by the constant, while the menu and form use their type
                // names.
                container.RegisterType<object, VmAusgaben>(VIEWMODELAUSGABEN);
                // Resolving by type rather than by key creates a view model whose constructor
                // subscribes to the print-selection events. Any failure here is only reported, not
                // rethrown.
                Application.Current.MainWindow.DataContext = container.Resolve<VmAusgaben>();
            }
            catch (Exception meldung)
            {
                Fehlermeldungen.meldungNormal(meldung);
            }
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }
    }
}
