/*
 * Prism module, loaded only on demand, that wires up the Einheitendefinition mask. In
 * OnInitialized it registers the menu, view and view model in the Unity container under their
 * class names. It then puts a VmEinheitendefinition into the main window's DataContext, and both
 * error handlers report any exception.
 */
#region Using Directives

using System;

using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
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
    public class MdlEinheitendefinition : IModule
    {

        #region Methoden

        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer unityContainer = containerProvider.Resolve<IUnityContainer>();
                unityContainer.RegisterType<object, MnEinheitendefinition>(nameof(MnEinheitendefinition));
                unityContainer.RegisterType<object, FrmEinheitendefinition>(nameof(FrmEinheitendefinition));
                unityContainer.RegisterType<object, VmEinheitendefinition>(nameof(VmEinheitendefinition));
                System.Windows.Application.Current.MainWindow.DataContext = unityContainer.Resolve<VmEinheitendefinition>();
            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Empty, because the types are registered in OnInitialized instead of through
        /// containerRegistry.
        /// </summary>
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }

        #endregion Methoden

    } // End of Class MdlEinheitendefinition
} // End of Namespace
