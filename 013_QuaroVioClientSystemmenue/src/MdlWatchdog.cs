/*
 * Prism module, loaded only on demand, that prepares the Watchdog mask. OnInitialized registers
 * MnWatchdog, FrmWatchdog and VmWatchdog as object in the Unity container under their class names.
 * It then assigns a VmWatchdog to the main window's DataContext.
 */
#region Using Directives

using System;
using System.Windows;

using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Allgemein.Einstellungen;
using QuaroVio.Client.Systemmenue.Ansichten;
using QuaroVio.Client.Systemmenue.Menues;
using QuaroVio.Client.Systemmenue.ViewModels;

using Prism.Ioc;
using Prism.Modularity;

using Unity;

#endregion Using Directives

namespace QuaroVio.Client.Systemmenue
{
    [Module(OnDemand = true)]
    public class MdlWatchdog : IModule
    {
        #region Methoden

        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer unityContainer = containerProvider.Resolve<IUnityContainer>();
                unityContainer.RegisterType<object, MnWatchdog>(nameof(MnWatchdog));
                unityContainer.RegisterType<object, FrmWatchdog>(nameof(FrmWatchdog));
                unityContainer.RegisterType<object, VmWatchdog>(nameof(VmWatchdog));
                System.Windows.Application.Current.MainWindow.DataContext = unityContainer.Resolve<VmWatchdog>();
            }
            catch (Exception ex)
            {
                // Exceptions are reported to both handlers and not rethrown, so a failed setup
                // leaves the previous DataContext in place.
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }

        #endregion Methoden
    } // End of Class MdlWatchdog
} // End of Namespace
