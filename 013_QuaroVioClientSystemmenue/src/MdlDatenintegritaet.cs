/*
 * Prism module, loaded only on demand, that sets up the Datenintegritaet mask. OnInitialized
 * registers its menu, view and view model as object in the Unity container, each under its class
 * name. It then assigns a resolved VmDatenintegritaet to the main window's DataContext.
 */
#region Using Directives

using System;
using System.Windows;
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
    public class MdlDatenintegritaet : IModule
    {
        #region Methoden

        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer unityContainer = containerProvider.Resolve<IUnityContainer>();
                unityContainer.RegisterType<object, MnDatenintegritaet>(nameof(MnDatenintegritaet));
                unityContainer.RegisterType<object, FrmDatenintegritaet>(nameof(FrmDatenintegritaet));
                unityContainer.RegisterType<object, VmDatenintegritaet>(nameof(VmDatenintegritaet));
                System.Windows.Application.Current.MainWindow.DataContext = unityContainer.Resolve<VmDatenintegritaet>();
            }
            catch (Exception ex)
            {
                // Any exception lands here and is swallowed after both handlers report it. This
                // includes exceptions from resolving, from registering, or from a null main
                // window.
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(ex);
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(ex);
            }
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }

        #endregion Methoden
    } // End of Class MdlDatenintegritaet
} // End of Namespace
