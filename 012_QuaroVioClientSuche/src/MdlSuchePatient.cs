/*
 * Prism loads it only on demand; initialization registers the patient search menu, view and view
 * model under their class names in the Unity container and assigns a newly resolved view model to
 * the main window's DataContext.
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
    public class MdlSuchePatient : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer container = containerProvider.Resolve<IUnityContainer>();
                container.RegisterType<object, MnPatientSuche>("MnPatientSuche");
                container.RegisterType<object, FrmPatientSuche>("FrmPatientSuche");
                container.RegisterType<object, VmPatientSuche>("VmPatientSuche");
                // Unity can build this concrete class even without the named object registration
                // above, which serves lookups by name.
                Application.Current.MainWindow.DataContext = container.Resolve<VmPatientSuche>();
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
