/*
 * Loaded only on demand, this module maps the Kostenträger overview menu, form and view model into
 * the shared Unity container by name. It then makes a VmKostentraegerUebersicht, built in
 * selection mode, the main window's DataContext. Errors are reported and not rethrown.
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
    /// Modul für die Unity Registrierung der Kostenträgerauswahl
    /// </summary>
    /// <remarks>
    /// Erstellt am          10.01.2019<br></br>
    /// Zuletzt bearbeitet am 10.01.2019
    /// </remarks>
    /// ****************************************************************************************
    [Module(OnDemand = true)]
    public class MdlAuswahlKostentraeger : IModule
    {
        
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                var container = containerProvider.Resolve<IUnityContainer>();
                // MdlSucheKostentraegerZuordnung registers these same three names with the same
                // targets, so whichever module loads second simply repeats the mapping.
                container.RegisterType<object, MnKostentraegerUebersicht>("MnKostentraegerUebersicht");
                container.RegisterType<object, FrmKostentraegerUebersicht>("FrmKostentraegerUebersicht");
                container.RegisterType<object, VmKostentraegerUebersicht>("VmKostentraegerUebersicht");

                // The override gives auswahlSuche to the constructor parameter named
                // sucheKostentraeger, and the name must match the parameter exactly.
                // MdlSucheKostentraegerZuordnung passes uebersichtFuerZuordnung instead.
                Application.Current.MainWindow.DataContext = container.Resolve<VmKostentraegerUebersicht>(new ParameterOverride("sucheKostentraeger", AuflistungenSuche.suchmaskeWeitere.auswahlSuche));

            }
            catch (Exception ex)
            {
                // Any failure above, including a missing MainWindow, ends here and is reported
                // twice rather than propagated.
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }

        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {

        }
    }
}
