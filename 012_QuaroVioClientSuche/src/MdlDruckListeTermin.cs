/*
 * Loaded only on demand, this module maps the patient-search menu with print options, the Termin
 * print-list form and its view model into the shared Unity container by name. It then sets a new
 * VmPatientSucheDrucklisteTermin as the main window's DataContext, and errors are reported instead
 * of thrown.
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
    /// ****************************************************************************************
    /// <summary>
    /// Modul für die Unity Registrierung des Sammeldrucks eines Termins
    /// </summary>
    /// <remarks>
    /// Erstellt am             25.10.2014<br></br>
    /// Zuletzt bearbeitet am   25.10.2014 
    /// </remarks>
    /// ****************************************************************************************
    [Module(OnDemand = true)]
    public class MdlDruckListeTermin : IModule
    {
        
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                var container = containerProvider.Resolve<IUnityContainer>();
                // This menu name is shared with MdlDruckListePatient, and both modules map it to
                // the same type.
                container.RegisterType<object, MnPatientSucheDruckoptionen>("MnPatientSucheDruckoptionen");
                // MdlDruckListeFuss maps this name to the same form with a different view model,
                // so the form serves both print lists.
                container.RegisterType<object, FrmDruckListeTermin>("FrmDruckListeTermin");
                container.RegisterType<object, VmPatientSucheDrucklisteTermin>("VmPatientSucheDrucklisteTermin");

                // The view model is resolved by concrete type, and a new instance replaces the
                // main window's previous DataContext.
                Application.Current.MainWindow.DataContext = container.Resolve<VmPatientSucheDrucklisteTermin>();

            }
            catch (Exception ex)
            {
                // Both error calls run, and the exception does not propagate.
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }

        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {

        }
    }
}
