/*
 * Prism module, loaded only on demand, for the EigeneMasken management mask. OnInitialized
 * registers MnEigeneMaskenVerwaltung, FrmEigeneMaskenVerwaltung and VmEigeneMaskenVerwaltung in
 * the Unity container. It then binds the main window to a VmEigeneMaskenVerwaltung through its
 * DataContext. Exceptions are reported, not rethrown.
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
    public class MdlEigeneMaskenVerwaltung : IModule
    {

        #region Methoden

        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer unityContainer = containerProvider.Resolve<IUnityContainer>();
                // Registering as object with a name lets the type be looked up later by that
                // string, and the string equals the class name.
                unityContainer.RegisterType<object, MnEigeneMaskenVerwaltung>(nameof(MnEigeneMaskenVerwaltung));
                unityContainer.RegisterType<object, FrmEigeneMaskenVerwaltung>(nameof(FrmEigeneMaskenVerwaltung));
                unityContainer.RegisterType<object, VmEigeneMaskenVerwaltung>(nameof(VmEigeneMaskenVerwaltung));
                System.Windows.Application.Current.MainWindow.DataContext = unityContainer.Resolve<VmEigeneMaskenVerwaltung>();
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

    } // End of Class MdlEigeneMaskenVerwaltung
} // End of Namespace
