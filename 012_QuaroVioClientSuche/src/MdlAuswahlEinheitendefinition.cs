/*
 * Loaded only on demand, this module maps the menu, form and view model for choosing the
 * Einheitendefinition into the shared Unity container by name. It then sets a new
 * VmAuswahlEinheitendefinition as the main window's DataContext, and any error is reported instead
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
    /// Modul zum Ändern der Einheitendefinition
    /// </summary>
    /// <remarks>
    /// Erstellt am          13.02.2020<br></br>
    /// Zuletzt bearbeitet am 13.02.2020
    /// </remarks>
    /// ****************************************************************************************
    [Module(OnDemand = true)]
    public class MdlAuswahlEinheitendefinition : IModule
    {
        
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                var container = containerProvider.Resolve<IUnityContainer>();
                // Named registrations as object let these types be fetched by name.
                // MdlAuswahlStrukturqualitaet registers the same menu and form names, and the
                // later registration replaces the earlier mapping.
                container.RegisterType<object, MnAuswahlDatumSonstiges>("MnAuswahlDatumSonstiges");
                container.RegisterType<object, FrmAuswahlDatumSonstiges>("FrmAuswahlDatumSonstiges");
                container.RegisterType<object, VmAuswahlEinheitendefinition>("VmAuswahlEinheitendefinition");

                // This resolves by type with no name, so the named object registration is not used
                // and Unity builds the concrete class. If this throws, the old DataContext stays.
                Application.Current.MainWindow.DataContext = container.Resolve<VmAuswahlEinheitendefinition>();

            }
            catch (Exception ex)
            {
                // Both reporting calls run, and the exception is swallowed, so it never reaches
                // Prism's module loading.
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }

        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {

        }
    }
}
