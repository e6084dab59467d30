/*
 * Loaded only on demand, this module maps the general patient-search menu, the Termin print-list
 * form and the Fuss print-list view model into the shared Unity container by name. It then sets a
 * new VmPatientSucheDrucklisteFuss as the main window's DataContext, and errors are reported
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
    /// Modul für die Unity Registrierung des Sammeldrucks eines Termins
    /// </summary>
    /// <remarks>
    /// Erstellt am             25.10.2014<br></br>
    /// Zuletzt bearbeitet am   25.10.2014 
    /// </remarks>
    /// ****************************************************************************************
        [Module(OnDemand = true)]
        public class MdlDruckListeFuss : IModule
        {
        
            public void OnInitialized(IContainerProvider containerProvider)
            {
                try
                {
                    var container = containerProvider.Resolve<IUnityContainer>();
                    // This module uses MnPatientSuche, while MdlDruckListeTermin pairs the same
                    // form with MnPatientSucheDruckoptionen.
                    container.RegisterType<object, MnPatientSuche>("MnPatientSuche");
                    // MdlDruckListeTermin registers FrmDruckListeTermin under this name as well.
                    // This module reuses that form with its own view model.
                    container.RegisterType<object, FrmDruckListeTermin>("FrmDruckListeTermin");
                    container.RegisterType<object, VmPatientSucheDrucklisteFuss>("VmPatientSucheDrucklisteFuss");

                    // The view model is resolved by concrete type, and Unity builds a new
                    // instance, replacing whatever DataContext the main window had.
                    Application.Current.MainWindow.DataContext = container.Resolve<VmPatientSucheDrucklisteFuss>();

                }
                catch (Exception ex)
                {
                    // The exception is reported twice and not rethrown, so Prism's module loading
                    // never sees it.
                    BenachrichtigungFehler.meldung(ex);
                    Fehlermeldungen.meldungNormal(ex);
                }

            }

            public void RegisterTypes(IContainerRegistry containerRegistry)
            {

            }
        }
}
