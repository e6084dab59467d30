/*
 * Loaded only on demand, this module maps the Arztbrief patient-search menu, the Arztbrief
 * print-list form and its view model into the shared Unity container by name. It then sets a new
 * VmPatientSucheDrucklisteArztbrief as the main window's DataContext, and errors are reported
 * instead of thrown.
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
    public class MdlDruckListeArztbrief : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                var container = containerProvider.Resolve<IUnityContainer>();
                // This menu name is registered only here among these modules, while the other
                // print lists use MnPatientSuche or MnPatientSucheDruckoptionen.
                container.RegisterType<object, MnPatientSucheArztbrief>("MnPatientSucheArztbrief");
                container.RegisterType<object, FrmDruckListeArztbrief>("FrmDruckListeArztbrief");
                container.RegisterType<object, VmPatientSucheDrucklisteArztbrief>("VmPatientSucheDrucklisteArztbrief");

                // The view model is resolved by concrete type, so it is built even though it is
                // registered only under a name as object.
                Application.Current.MainWindow.DataContext = container.Resolve<VmPatientSucheDrucklisteArztbrief>();
            }
            catch (Exception ex)
            {
                // Reported twice and swallowed, so a failed load leaves the window's DataContext
                // as it was.
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }

        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {

        }

    }
}
