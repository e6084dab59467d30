/*
 * Prism module, loaded only on demand, that prepares the Arztbriefvorlagen management mask.
 * OnInitialized fetches the Unity container and registers MnArztbriefvorlagenVerwaltung,
 * FrmArztbriefvorlagenVerwaltung and VmArztbriefvorlagenVerwaltung as object under their class
 * names. It then sets the main window's DataContext to a VmArztbriefvorlagenVerwaltung. Errors are
 * caught and reported, so initialization does not fail outward.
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
    public class MdlArztbriefvorlagenVerwaltung : IModule
    {

        #region Methoden

        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer unityContainer = containerProvider.Resolve<IUnityContainer>();
                unityContainer.RegisterType<object, MnArztbriefvorlagenVerwaltung>(nameof(MnArztbriefvorlagenVerwaltung));
                unityContainer.RegisterType<object, FrmArztbriefvorlagenVerwaltung>(nameof(FrmArztbriefvorlagenVerwaltung));
                unityContainer.RegisterType<object, VmArztbriefvorlagenVerwaltung>(nameof(VmArztbriefvorlagenVerwaltung));
                // The view model is resolved by its concrete type, not through the named
                // registration above, so Unity builds a new instance for the DataContext.
                System.Windows.Application.Current.MainWindow.DataContext = unityContainer.Resolve<VmArztbriefvorlagenVerwaltung>();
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

    } // End of Class MdlArztbriefvorlagenVerwaltung
} // End of Namespace
