/*
 * Prism module loaded on demand that, when initialised, registers the search ribbon, the
 * appointment conversion view and its view model under string names in the Unity container, then
 * sets a resolved view model as the main window's DataContext. Any exception during these steps is
 * reported through both error channels.
 */
using System;
using System.Windows;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Suche.Ansichten;
using QuaroVio.Client.Suche.Menues;
using QuaroVio.Client.Suche.ViewModels;
using Prism.Ioc;
using Prism.Modularity;
using Unity;

namespace QuaroVio.Client.Suche
{
    /// <summary>
    /// Modul für die Unity Registrierung der Patientensuche zur Umwandlung eines Termins
    /// </summary>
    [Module(OnDemand = true)]
    public class MdlSucheUmwandlungTermin : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer container = containerProvider.Resolve<IUnityContainer>();
                container.RegisterType<object, MnPatientSuche>("MnPatientSuche");
                container.RegisterType<object, FrmUmwandlungTermin>("FrmUmwandlungTermin");
                container.RegisterType<object, VmPatientSucheVerwaltungTermin>("VmPatientSucheVerwaltungTermin");
                // Resolving by the concrete type, not by the names registered above, gives the
                // main window its binding source; bindings in the window then work against this
                // instance.
                Application.Current.MainWindow.DataContext = container.Resolve<VmPatientSucheVerwaltungTermin>();
            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Registration is done in OnInitialized through Unity directly, so this stays empty.
        /// </summary>
        public void RegisterTypes(IContainerRegistry containerRegistry) {}
    }
}
