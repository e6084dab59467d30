/*
 * Prism module, loaded only on demand, for the Serienbriefe management mask. OnInitialized
 * registers MnSerienbriefeVerwaltung, FrmSerienbriefeVerwaltung and VmSerienbriefeVerwaltung in
 * the Unity container, each named after its class. It then sets a VmSerienbriefeVerwaltung as the
 * main window's DataContext. Failures are reported and swallowed.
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
    public class MdlSerienbriefeVerwaltung : IModule
    {
        #region Methoden

        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer unityContainer = containerProvider.Resolve<IUnityContainer>();
                unityContainer.RegisterType<object, MnSerienbriefeVerwaltung>(nameof(MnSerienbriefeVerwaltung));
                unityContainer.RegisterType<object, FrmSerienbriefeVerwaltung>(nameof(FrmSerienbriefeVerwaltung));
                unityContainer.RegisterType<object, VmSerienbriefeVerwaltung>(nameof(VmSerienbriefeVerwaltung));
                // Replaces whatever DataContext the main window had before this module was
                // initialized.
                System.Windows.Application.Current.MainWindow.DataContext = unityContainer.Resolve<VmSerienbriefeVerwaltung>();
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
    } // End of Class MdlSerienbriefeVerwaltung
} // End of Namespace
