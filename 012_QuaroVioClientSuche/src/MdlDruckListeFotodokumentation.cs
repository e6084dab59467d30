/*
 * Loaded only on demand, this module maps the general patient-search menu, the photo print-list
 * form and the photo documentation view model into the shared Unity container by name. It then
 * sets a new VmPatientSucheDrucklisteFotodokumentation as the main window's DataContext, and
 * failures are reported instead of thrown.
 */
using System;
using QuaroVio.Client.Suche.Ansichten;
using QuaroVio.Client.Suche.Menues;
using QuaroVio.Client.Suche.ViewModels;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using Prism.Ioc;
using Prism.Modularity;
using System.Windows;
using Unity;
using Unity.Injection;
using Unity.Resolution;

namespace QuaroVio.Client.Suche
{
    [Module(OnDemand = true)]
    public class MdlDruckListeFotodokumentation : IModule
    {
        
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                var container = containerProvider.Resolve<IUnityContainer>();
                // MdlDruckListeFuss, MdlLoeschePatient and MdlSucheDmp register MnPatientSuche
                // too, each with the same target.
                container.RegisterType<object, MnPatientSuche>("MnPatientSuche");
                container.RegisterType<object, FrmDruckListeFotos>("FrmDruckListeFotos");
                container.RegisterType<object, VmPatientSucheDrucklisteFotodokumentation>("VmPatientSucheDrucklisteFotodokumentation");

                // The view model is resolved by concrete type rather than by its registered name.
                // Unity creates a fresh instance here.
                Application.Current.MainWindow.DataContext = container.Resolve<VmPatientSucheDrucklisteFotodokumentation>();
            }
            catch (Exception ex)
            {
                // Both error calls run, and the exception goes no further.
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }

        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {

        }

    }
}
