/*
 * Loaded on demand, it registers the shared patient search menu with the patient transfer export
 * view and its view model by name, then resolves that view model and assigns it to the main
 * window's DataContext.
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
    public class MdlSuchePatientenTransfer : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer container = containerProvider.Resolve<IUnityContainer>();
                container.RegisterType<object, MnPatientSuche>("MnPatientSuche");
                container.RegisterType<object, FrmSuchePatiententransferExport>("FrmSuchePatiententransferExport");
                container.RegisterType<object, VmPatientSucheTransfer>("VmPatientSucheTransfer");
                // Runs last, so when a registration throws, the window keeps its previous
                // DataContext.
                Application.Current.MainWindow.DataContext = container.Resolve<VmPatientSucheTransfer>();
            }
            catch (Exception x)
            {
                // Both handlers get the same exception; it is not rethrown.
                BenachrichtigungFehler.meldung(x);
                Fehlermeldungen.meldungNormal(x);
            }
        }

        public void RegisterTypes(IContainerRegistry containerRegistry) {}
    }
}
