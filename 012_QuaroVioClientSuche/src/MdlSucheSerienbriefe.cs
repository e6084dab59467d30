/*
 * On demand, it registers the shared patient search menu with the Serienbrief search view and view
 * model, then puts a freshly resolved view model into the main window's DataContext.
 */
using System;
using System.Windows;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Suche.Ansichten;
using QuaroVio.Client.Suche.Menues;
using QuaroVio.Client.Suche.ViewModels;
using Prism.Ioc;
using Prism.Modularity;
using Unity;

namespace QuaroVio.Client.Suche
{
    // Allgemeiner Hinweis: Wenn eine Exception geworfen wird, wird das Register nicht initialisiert
    [Module(OnDemand = true)]
    public class MdlSucheSerienbriefe : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer container = containerProvider.Resolve<IUnityContainer>();
                // Each type is registered as object under its own name so it can be looked up by
                // that string; the resolve below uses the concrete type instead.
                container.RegisterType<object, MnPatientSuche>("MnPatientSuche");
                container.RegisterType<object, FrmSucheSerienbrief>("FrmSucheSerienbrief");
                container.RegisterType<object, VmPatientSucheSerienbriefe>("VmPatientSucheSerienbriefe");
                Application.Current.MainWindow.DataContext = container.Resolve<VmPatientSucheSerienbriefe>();
            }
            catch (Exception x)
            {
                BenachrichtigungFehler.meldung(x);
                Fehlermeldungen.meldungNormal(x);
            }
        }

        public void RegisterTypes(IContainerRegistry containerRegistry) {}
    }
}
