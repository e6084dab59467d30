/*
 * Prism loads this module on demand. When it initializes, it registers the data import menu, view
 * and view model in the Unity container as named object registrations. It then sets a freshly
 * resolved import view model as the main window's data context. Any exception in these steps is
 * reported through both the notification and the error message routine instead of propagating.
 */
using System;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Datenaustausch.Ansichten;
using QuaroVio.Client.Datenaustausch.Menues;
using QuaroVio.Client.Datenaustausch.ViewModels;
using Prism.Ioc;
using Prism.Modularity;
using Unity;
using System.Windows;

namespace QuaroVio.Client.Datenaustausch
{
    [Module(OnDemand = true)]
    public class MdlDatenimport : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer container = containerProvider.Resolve<IUnityContainer>();
                container.RegisterType<object, MnDatenimport>("MnDatenimport");

                container.RegisterType<object, FrmDatenimport>("FrmDatenimport");

                container.RegisterType<object, VmDatenimport>("VmDatenimport");
                Application.Current.MainWindow.DataContext = container.Resolve<VmDatenimport>();
            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldung(ex);

                Fehlermeldungen.meldungNormal(ex);
            }
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            //not in use
        }
    }
}
