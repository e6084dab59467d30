/*
 * Loaded only on demand, this module maps the Empfänger overview menu, form and view model into
 * the shared Unity container by name. It then makes a VmEmpfaengerUebersicht, built in plain
 * overview mode, the main window's DataContext. Errors are reported through both error calls and
 * not rethrown.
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
    /// Modul für die Unity Registrierung der Empfängersuche
    /// </summary>
    /// <remarks>
    /// Erstellt am             07.01.2014<br></br>
    /// Zuletzt bearbeitet am   07.01.2014 
    /// </remarks>
    /// ****************************************************************************************
    [Module(OnDemand = true)]
    public class MdlSucheEmpfaenger : IModule
    {

        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                var container = containerProvider.Resolve<IUnityContainer>();
                // MdlAuswahlEmpfaenger, MdlSucheEmpfaengerZugeordnet and
                // MdlSucheEmpfaengerZuordnung register these same three names with the same
                // targets, so repeating them changes nothing.
                container.RegisterType<object, MnEmpfaengerUebersicht>("MnEmpfaengerUebersicht");
                container.RegisterType<object, FrmArztbriefempfaengerUebersicht>("FrmArztbriefempfaengerUebersicht");
                container.RegisterType<object, VmEmpfaengerUebersicht>("VmEmpfaengerUebersicht");

                // The override supplies uebersicht to the constructor parameter named
                // sucheEmpfaenger, and the name must match that parameter. The other Empfänger
                // modules pass auswahlSuche, demPatientenZugeordnet or uebersichtFuerZuordnung.
                Application.Current.MainWindow.DataContext = container.Resolve<VmEmpfaengerUebersicht>(new ParameterOverride("sucheEmpfaenger", AuflistungenSuche.suchmaskeWeitere.uebersicht));

            }
            catch (Exception ex)
            {
                // Any failure, including a missing MainWindow, is reported and then swallowed.
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);

            }
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {

        }
    }
}
