/*
 * Loaded only on demand, this module maps the patient-search menu with print options, the patient
 * print-list form and its view model into the shared Unity container by name. It then sets a new
 * VmPatientSucheDrucklistePatient as the main window's DataContext, and errors are reported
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
    /// ****************************************************************************************
    /// <summary>
    /// Modul für die Unity Registrierung des Sammeldrucks eines Patienten
    /// </summary>
    /// <remarks>
    /// Erstellt am             25.10.2014<br></br>
    /// Zuletzt bearbeitet am   25.10.2014 
    /// </remarks>
    /// ****************************************************************************************
    [Module(OnDemand = true)]
    public class MdlDruckListePatient : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                var container = containerProvider.Resolve<IUnityContainer>();
                // MdlDruckListeTermin registers this menu name too, so both print lists share the
                // print-option menu.
                container.RegisterType<object, MnPatientSucheDruckoptionen>("MnPatientSucheDruckoptionen");
                // MdlSucheDmp maps FrmPatientSuche to this same name, so whichever module
                // registers it last decides what a lookup by this name returns.
                container.RegisterType<object, FrmDruckListePatient>("FrmDruckListePatient");
                container.RegisterType<object, VmPatientSucheDrucklistePatient>("VmPatientSucheDrucklistePatient");

                // The view model is resolved by concrete type, independent of the named
                // registration above.
                Application.Current.MainWindow.DataContext = container.Resolve<VmPatientSucheDrucklistePatient>();

            }
            catch (Exception ex)
            {
                // Reported and swallowed, so the window's DataContext is left unchanged on
                // failure.
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }

        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {

        }

    }
}
