/*
 * Prism module, loaded only on demand, that sets up the Systemeinstellungen mask. OnInitialized
 * registers MnSystemmenue as the menu, together with FrmSystemeinstellungen and
 * VmSystemeinstellungen, in the Unity container. It then sets the main window's DataContext to a
 * VmSystemeinstellungen. Exceptions go to both error handlers.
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
    public class MdlSystemeinstellungen : IModule
    {
        /// <summary>
        /// Equals the class name VmSystemeinstellungen, so the view model is registered under its
        /// own name like the other two types.
        /// </summary>
        private const string VIEWMODELSYSTEMEINSTELLUNGEN = nameof(VmSystemeinstellungen);

        #region Methoden

        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer unityContainer = containerProvider.Resolve<IUnityContainer>();
                unityContainer.RegisterType<object, MnSystemmenue>(nameof(MnSystemmenue));
                unityContainer.RegisterType<object, FrmSystemeinstellungen>(nameof(FrmSystemeinstellungen));
                unityContainer.RegisterType<object, VmSystemeinstellungen>(VIEWMODELSYSTEMEINSTELLUNGEN);
                System.Windows.Application.Current.MainWindow.DataContext = unityContainer.Resolve<VmSystemeinstellungen>();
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

        #endregion Methoden

    } // End of Class MdlSystemeinstellungen
} // End of Namespace
