/*
 * Loaded only on demand, this module maps the Empfänger overview menu, form and view model into
 * the shared Unity container by name. It then makes a VmEmpfaengerUebersicht, built in selection
 * mode, the main window's DataContext. Errors are reported through both error calls and not
 * rethrown.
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
using QuaroVio.Allgemein.Auflistungen;


namespace QuaroVio.Client.Suche
{
    /// ****************************************************************************************
    /// <summary>
    /// Modul für die Unity Registrierung der Empfängerauswahl
    /// </summary>
    /// <remarks>
    /// Erstellt am             28.08.2015<br></br>
    /// Zuletzt bearbeitet am   22.06.2020 
    /// </remarks>
    /// ****************************************************************************************
    [Module(OnDemand = true)]
    public class MdlAuswahlEmpfaenger : IModule
    {

        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                var container = containerProvider.Resolve<IUnityContainer>();
                // MdlSucheEmpfaenger, MdlSucheEmpfaengerZugeordnet and MdlSucheEmpfaengerZuordnung
                // register the same three names with the same targets. Re-registering only
                // replaces the mapping with an identical one.
                container.RegisterType<object, MnEmpfaengerUebersicht>("MnEmpfaengerUebersicht");
                container.RegisterType<object, FrmArztbriefempfaengerUebersicht>("FrmArztbriefempfaengerUebersicht");
                container.RegisterType<object, VmEmpfaengerUebersicht>("VmEmpfaengerUebersicht");

                // The override passes auswahlSuche to the constructor parameter named
                // sucheEmpfaenger, and the string must match that parameter's name. This value is
                // the only difference from the other three Empfänger modules.
                Application.Current.MainWindow.DataContext = container.Resolve<VmEmpfaengerUebersicht>(new ParameterOverride("sucheEmpfaenger", AuflistungenSuche.suchmaskeWeitere.auswahlSuche));

            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }

        }

        /// <summary>
        /// Empty: Prism calls this before OnInitialized, and all registrations are made there
        /// against the Unity container.
        /// </summary>
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {

        }
    }
}
