/*
 * Registers the views, menus and view models of three on-demand Prism modules and sets one view
 * model as the main window's data context. Each module does all its work in OnInitialized, which
 * Prism calls after the empty RegisterTypes. It resolves the Unity container and adds named
 * registrations that map a string to a concrete type under object. It then resolves that module's
 * view model and assigns it to Application.Current.MainWindow.DataContext. Any exception is caught
 * and handed to two error handlers in turn.
 */
using System;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using Prism.Modularity;
using Prism.Ioc;
using Unity;
using QuaroVio.Client.Uebersicht.Ansichten;
using QuaroVio.Client.Uebersicht.Menues;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Uebersicht.ViewModels;
using System.Windows;

namespace QuaroVio.Client.Uebersicht
{
    /// <summary>
    /// OnDemand means Prism loads this module only when it is explicitly requested, not at
    /// application start.
    /// </summary>
    [Module(OnDemand = true)]
    public class MdlEinheitendefinitionUebersicht : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer container = containerProvider.Resolve<IUnityContainer>();
                // The registration names match the eigenesMenue and eigenerArbeitsbereich strings
                // the view model builds, so a lookup of type object by that name yields the menu
                // or the form.
                container.RegisterType<object, MnEinheitendefinitionUebersicht>("MnEinheitendefinitionUebersicht");
                container.RegisterType<object, FrmEinheitendefinitionUebersicht>("FrmEinheitendefinitionUebersicht");
                container.RegisterType<object, VmEinheitendefinitionUebersicht>("VmEinheitendefinitionUebersicht");
                // Resolving the view model runs its constructor, which subscribes to events and
                // reads the unit definition list. The result replaces whatever data context the
                // main window had.
                Application.Current.MainWindow.DataContext = container.Resolve<VmEinheitendefinitionUebersicht>();
            }
            catch (Exception ex)
            {
                // Both handlers receive the same exception, and nothing is rethrown. A failure in
                // any step leaves the later registrations and the data context unset.
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }
        }
        /// <summary>
        /// Kept empty because all registrations happen in OnInitialized against the Unity container
        /// itself.
        /// </summary>
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {

        }
    }

    [Module(OnDemand = true)]
    public class MdlStatistik : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer container = containerProvider.Resolve<IUnityContainer>();
                container.RegisterType<object, MnStatistik>("MnStatistik");
                container.RegisterType<object, FrmStatistik>("FrmStatistik");
                container.RegisterType<object, VmStatistik>("VmStatistik");

                // Resolved by its concrete type; the named registrations above do not affect this
                // call.
                Application.Current.MainWindow.DataContext = container.Resolve<VmStatistik>();
            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }
        }


        public void RegisterTypes(IContainerRegistry containerRegistry)
        {

        }
    }

    [Module(OnDemand = true)]
    public class MdlPatientengruppeFreiWaehlbarErgebnisPatienten : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer container = containerProvider.Resolve<IUnityContainer>();
                container.RegisterType<object, MnPatientengruppeErgebnisPatienten>("MnPatientengruppeErgebnisPatienten");
                container.RegisterType<object, FrmPatientengruppeErgebnisPatienten>("FrmPatientengruppeErgebnisPatienten");
                container.RegisterType<object, VmErgebnisPatientengruppeFreiWaehlbar>("VmErgebnisPatientengruppeFreiWaehlbar");
                // Resolving this view model subscribes it to the selection event. Its grid stays
                // empty until such a selection is published.
                Application.Current.MainWindow.DataContext = container.Resolve<VmErgebnisPatientengruppeFreiWaehlbar>();
            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }
        }


        public void RegisterTypes(IContainerRegistry containerRegistry)
        {

        }
    }
}
