/*
 * Mirrors the output module for the diabetes pass: on demand it registers menu, form and view
 * model under their type names and sets that view model as the main window's data context. Errors
 * are reported through Fehlermeldungen instead of propagating.
 */
using Prism.Ioc;
using Prism.Modularity;
using System;
using System.Windows;
using Unity;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Ausgaben.Ansichten;
using QuaroVio.Client.Ausgaben.Menues;
using QuaroVio.Client.Ausgaben.ViewModels;

namespace QuaroVio.Client.Ausgaben
{
    [Module(OnDemand = true)]
    public class MdlDiabetesPass : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer container = containerProvider.Resolve<IUnityContainer>();
                container.RegisterType<object, MnDiabetesPass>(nameof(MnDiabetesPass));
                container.RegisterType<object, FrmDiabetesPass>(nameof(FrmDiabetesPass));
                container.RegisterType<object, VmDiabetesPass>(nameof(VmDiabetesPass));
                Application.Current.MainWindow.DataContext = container.Resolve<VmDiabetesPass>();
            }
            catch (Exception meldung)
            {
                Fehlermeldungen.meldungNormal(meldung);
            }
        }

        /// <summary>
        /// Left empty because all registration is done through the Unity container in
        /// OnInitialized.
        /// </summary>
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }
    }
}
