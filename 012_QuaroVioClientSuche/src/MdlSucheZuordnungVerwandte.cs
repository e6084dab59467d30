/*
 * Loaded on demand, it reuses the patient search menu and view names but registers and resolves
 * VmPatientSucheZuordnungVerwandte, whose instance becomes the main window's DataContext.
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
    public class MdlSucheZuordnungVerwandte : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer container = containerProvider.Resolve<IUnityContainer>();
                container.RegisterType<object, MnPatientSuche>("MnPatientSuche");
                // Other modules register this view name with the same type; Unity keeps only the
                // latest mapping per type and name.
                container.RegisterType<object, FrmPatientSuche>("FrmPatientSuche");
                container.RegisterType<object, VmPatientSucheZuordnungVerwandte>("VmPatientSucheZuordnungVerwandte");
                Application.Current.MainWindow.DataContext = container.Resolve<VmPatientSucheZuordnungVerwandte>();
            }
            catch (Exception x)
            {
                // Reported twice and not rethrown, so the previous DataContext stays if resolution
                // fails.
                BenachrichtigungFehler.meldung(x);
                Fehlermeldungen.meldungNormal(x);
            }
        }

        public void RegisterTypes(IContainerRegistry containerRegistry) {}
    }
}
