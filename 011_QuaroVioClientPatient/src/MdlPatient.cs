/*
 * Registers the patient module with Prism so that it loads only on demand. When the module is
 * initialised, it registers the data sheet view model, menu and form in the Unity container and
 * sets the resolved data sheet view model as the main window's data context. Any exception during
 * this setup is reported through both error channels rather than propagated.
 */
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Patient.Ansichten;
using QuaroVio.Client.Patient.Menues;
using QuaroVio.Client.Patient.ViewModels;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Regions;
using System;
using System.Windows;
using Unity;

namespace QuaroVio.Client.Patient
{
    [Module(OnDemand = true)]
    public class MdlPatient : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IRegionManager regionManager = containerProvider.Resolve<IRegionManager>();
                regionManager.RegisterViewWithRegion("FormularBereich", typeof(object));
                IUnityContainer ic = containerProvider.Resolve<IUnityContainer>();
                // Each of the three types is registered against Object under a string name.
                ic.RegisterType<Object, VmDatenblatt>("VmDatenblatt");
                ic.RegisterType<Object, MnDatenblatt>("MnDatenblatt");
                ic.RegisterType<Object, FrmDatenblatt>("FrmDatenblatt");
                // This needs Application.Current.MainWindow to exist. A null window throws here
                // and lands in the catch below.
                Application.Current.MainWindow.DataContext = ic.Resolve<VmDatenblatt>();
            }
            catch (Exception fehler)
            {
                BenachrichtigungFehler.meldung(fehler);
                Fehlermeldungen.meldungNormal(fehler);
            }
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }
    }
}
