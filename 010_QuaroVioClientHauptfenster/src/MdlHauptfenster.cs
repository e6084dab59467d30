/*
 * Prism module that fills the "MenueBereich" and "ArbeitsBereich" regions with the menu and main
 * form views, registers the view model and views by name in Unity, and sets the view model as the
 * main window's data context. Any exception is reported via Fehlermeldungen.meldungNormal and not
 * rethrown.
 */
using Unity;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Hauptfenster.ViewModels;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Regions;
using System;
using System.Windows;
using QuaroVio.Client.Hauptfenster.Ansichten;
using QuaroVio.Client.Hauptfenster.Menues;

namespace QuaroVio.Client.Hauptfenster
{
    public class MdlHauptfenster : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                var regionManager = containerProvider.Resolve<IRegionManager>();
                
                // Zuweisung View und Region
                regionManager.RegisterViewWithRegion("MenueBereich", typeof(MnHauptfenster));
                regionManager.RegisterViewWithRegion("ArbeitsBereich", typeof(FrmHauptfenster));

                #region ViewModel-Klassen

                var container = containerProvider.Resolve<IUnityContainer>();
                // Each type is registered under object with a string name, so it can be resolved
                // by that name alone.
                container.RegisterType<object, VmHauptfenster>("VmHauptfenster");
                container.RegisterType<object, MnHauptfenster>("MnHauptfenster");
                container.RegisterType<object, FrmHauptfenster>("FrmHauptfenster");

                #endregion
                
                // This needs Application.Current.MainWindow to exist already. If it is null, the
                // exception lands in the catch below.
                Application.Current.MainWindow.DataContext = container.Resolve<VmHauptfenster>();
            }
            catch (Exception exception)
            {
                Fehlermeldungen.meldungNormal(exception);
            }
        }
        /// <summary>
        /// Left empty because all registrations happen in OnInitialized.
        /// </summary>
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }
    }
}
