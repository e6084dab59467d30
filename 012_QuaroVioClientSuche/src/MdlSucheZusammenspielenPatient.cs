/*
 * Loaded on demand, it registers the shared patient search menu, FrmSucheZusammenspielenPatient
 * and VmPatientSucheZusammenspielen by name, then assigns a newly resolved view model to the main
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
    public class MdlSucheZusammenspielenPatient : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer container = containerProvider.Resolve<IUnityContainer>();
                container.RegisterType<object, MnPatientSuche>("MnPatientSuche");
                // The view name is specific to this module; the menu name is shared with the other
                // patient search modules.
                container.RegisterType<object, FrmSucheZusammenspielenPatient>("FrmSucheZusammenspielenPatient");
                container.RegisterType<object, VmPatientSucheZusammenspielen>("VmPatientSucheZusammenspielen");
                Application.Current.MainWindow.DataContext = container.Resolve<VmPatientSucheZusammenspielen>();
            }
            catch (Exception x)
            {
                // The exception goes to both handlers and is swallowed, so a failed resolve leaves
                // the earlier DataContext in place.
                BenachrichtigungFehler.meldung(x);
                Fehlermeldungen.meldungNormal(x);
            }
        }

        public void RegisterTypes(IContainerRegistry containerRegistry) {}
    }
}
