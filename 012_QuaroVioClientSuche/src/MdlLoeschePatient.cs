/*
 * Loaded only on demand, this module maps the general patient-search menu, the Termin
 * patient-search form and the deletion view model into the shared Unity container by name. It then
 * sets a new VmPatientSucheLoeschen as the main window's DataContext, and errors are reported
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
    /// Modul für die Unity Registrierung des Löschens eines Patienten
    /// </summary>
    /// <remarks>
    /// Erstellt am             25.10.2014<br></br>
    /// Zuletzt bearbeitet am   25.10.2014 
    /// </remarks>
    /// ****************************************************************************************
    [Module(OnDemand = true)]
    public class MdlLoeschePatient : IModule
    {
        
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                var container = containerProvider.Resolve<IUnityContainer>();
                // This menu name is also registered by MdlDruckListeFotodokumentation,
                // MdlDruckListeFuss and MdlSucheDmp, always to the same type.
                container.RegisterType<object, MnPatientSuche>("MnPatientSuche");
                // The deletion search reuses this form, and only VmPatientSucheLoeschen sets it
                // apart.
                container.RegisterType<object, FrmPatientSucheTermin>("FrmPatientSucheTermin");
                container.RegisterType<object, VmPatientSucheLoeschen>("VmPatientSucheLoeschen");

                // The view model is resolved by concrete type, so Unity creates it without using
                // the named registration.
                Application.Current.MainWindow.DataContext = container.Resolve<VmPatientSucheLoeschen>();

            }
            catch (Exception ex)
            {
                // After both reports the exception is swallowed, and the DataContext keeps its
                // earlier value.
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }

        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {

        }
    }
}
