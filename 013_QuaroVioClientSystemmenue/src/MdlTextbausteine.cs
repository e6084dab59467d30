/*
 * Prism module, loaded only on demand, for the Textbausteine mask. OnInitialized registers the
 * menu MnTextbausteine, the view FrmTextbausteine and the view model VmTextbausteinVerwaltung
 * under their class names. It then makes that view model the main window's DataContext.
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
    public class MdlTextbausteine : IModule
    {

        #region Methoden

        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer unityContainer = containerProvider.Resolve<IUnityContainer>();
                unityContainer.RegisterType<object, MnTextbausteine>(nameof(MnTextbausteine));
                unityContainer.RegisterType<object, FrmTextbausteine>(nameof(FrmTextbausteine));
                // The view model's name differs from the view's, so lookups must use
                // VmTextbausteinVerwaltung.
                unityContainer.RegisterType<object, VmTextbausteinVerwaltung>(nameof(VmTextbausteinVerwaltung));
                System.Windows.Application.Current.MainWindow.DataContext = unityContainer.Resolve<VmTextbausteinVerwaltung>();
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

    } // End of Class MdlTextbausteine
} // End of Namespace
