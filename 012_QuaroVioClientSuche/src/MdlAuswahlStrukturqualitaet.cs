/*
 * Loaded only on demand, this module maps the shared date and miscellaneous selection menu and
 * form, together with the Strukturqualität view model, into the Unity container by name. It then
 * sets a new VmAuswahlStrukturqualitaet as the main window's DataContext, and failures are
 * reported instead of thrown.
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
    /// Modul für die Unity Registrierung der Auswahl der Strukturqualität
    /// </summary>
    /// <remarks>
    /// Erstellt am          10.01.2019<br></br>
    /// Zuletzt bearbeitet am 10.01.2019
    /// </remarks>
    /// ****************************************************************************************
    [Module(OnDemand = true)]
    public class MdlAuswahlStrukturqualitaet : IModule
    {
        
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                var container = containerProvider.Resolve<IUnityContainer>();
                // MdlAuswahlEinheitendefinition registers the same two names for menu and form, so
                // both modules share one view and differ only in the view model.
                container.RegisterType<object, MnAuswahlDatumSonstiges>("MnAuswahlDatumSonstiges");
                container.RegisterType<object, FrmAuswahlDatumSonstiges>("FrmAuswahlDatumSonstiges");
                container.RegisterType<object, VmAuswahlStrukturqualitaet>("VmAuswahlStrukturqualitaet");

                // The view model is resolved by its concrete type, not by its registered name.
                // Each resolve yields a new instance under Unity's default transient lifetime.
                Application.Current.MainWindow.DataContext = container.Resolve<VmAuswahlStrukturqualitaet>();

            }
            catch (Exception ex)
            {
                // The exception is swallowed after reporting, and the DataContext then keeps its
                // previous value.
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }

        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {

        }
    }
}
