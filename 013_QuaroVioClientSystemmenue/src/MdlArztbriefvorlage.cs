/*
 * Prism module, loaded only on demand, that sets up the Arztbriefvorlage input mask. When Prism
 * initializes it, OnInitialized takes the Unity container and registers the menu, view and view
 * model under their own class names. It then makes a VmArztbriefvorlage the main window's
 * DataContext. Any failure in these steps goes to both error handlers and is not rethrown.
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
    public class MdlArztbriefvorlage : IModule
    {

        #region Methoden

        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer unityContainer = containerProvider.Resolve<IUnityContainer>();
                unityContainer.RegisterType<object, MnArztbriefvorlage>(nameof(MnArztbriefvorlage));
                unityContainer.RegisterType<object, FrmArztbriefvorlage>(nameof(FrmArztbriefvorlage));
                unityContainer.RegisterType<object, VmArztbriefvorlage>(nameof(VmArztbriefvorlage));
                System.Windows.Application.Current.MainWindow.DataContext = unityContainer.Resolve<VmArztbriefvorlage>();
            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Left empty, because all registration happens in OnInitialized through the Unity
        /// container.
        /// </summary>
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }

        #endregion Methoden

    } // End of Class MdlArztbriefvorlage
} // End of Namespace
