/*
 * Loaded only on demand, this module maps the Empfänger overview menu, form and view model into
 * the shared Unity container by name. It then makes a VmEmpfaengerUebersicht, built for recipients
 * assigned to the patient, the main window's DataContext. Errors are reported through both error
 * calls and not rethrown.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Suche.Ansichten;
using QuaroVio.Client.Suche.Menues;
using QuaroVio.Client.Suche.ViewModels;
using Prism.Ioc;
using Prism.Modularity;
using System;
using System.Windows;
using Unity;
using Unity.Injection;
using Unity.Resolution;


namespace QuaroVio.Client.Suche
{
    /// ****************************************************************************************
    /// <summary>
    /// Modul für die Unity Registrierung
    /// </summary>
    /// <remarks>
    /// Erstellt am              07.01.2014<br></br>
    /// Zuletzt bearbeitet am    13.08.2019
    /// </remarks>
    /// ****************************************************************************************
    [Module(OnDemand = true)]
    public class MdlSucheEmpfaengerZugeordnet : IModule
    {

        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                var container = containerProvider.Resolve<IUnityContainer>();
                // These three names and targets are the same ones registered by the other three
                // Empfänger modules, so the order in which the modules load makes no difference to
                // them.
                container.RegisterType<object, MnEmpfaengerUebersicht>("MnEmpfaengerUebersicht");
                container.RegisterType<object, FrmArztbriefempfaengerUebersicht>("FrmArztbriefempfaengerUebersicht");
                container.RegisterType<object, VmEmpfaengerUebersicht>("VmEmpfaengerUebersicht");

                // The override passes demPatientenZugeordnet to the constructor parameter named
                // sucheEmpfaenger. This value alone decides which variant of the shared view model
                // is built.
                Application.Current.MainWindow.DataContext = container.Resolve<VmEmpfaengerUebersicht>(new ParameterOverride("sucheEmpfaenger", AuflistungenSuche.suchmaskeWeitere.demPatientenZugeordnet));

            }
            catch (Exception ex)
            {
                // The exception is reported twice and not rethrown, so the previous DataContext
                // stays.
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);

            }
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {

        }
    }
}
