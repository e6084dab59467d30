/*
 * Loaded on demand, this Prism module registers its menu, view and view model in the Unity
 * container as object under their class names. It then binds the main window to a newly resolved
 * view model.
 */
using System;

using Prism.Ioc;
using Prism.Modularity;

using Unity;

using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

using QuaroVio.Client.EingabeWeitere.Ansichten;
using QuaroVio.Client.EingabeWeitere.ViewModels;
using QuaroVio.Client.EingabeWeitere.Menues;

namespace QuaroVio.Client.EingabeWeitere
{
    [Module(OnDemand = true)]
    public class MdlEmpfaenger : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer _uc = containerProvider.Resolve<IUnityContainer>();

                _uc.RegisterType<object, MnEmpfaenger>(nameof(MnEmpfaenger));
                _uc.RegisterType<object, FrmArztbriefempfaenger>(nameof(FrmArztbriefempfaenger));
                _uc.RegisterType<object, VmEmpfaenger>(nameof(VmEmpfaenger));
                // Assigning the data context replaces whatever view model the main window showed
                // before.
                System.Windows.Application.Current.MainWindow.DataContext = _uc.Resolve<VmEmpfaenger>();
            }
            catch (Exception ex)
            {
                // The exception is reported through both handlers and then swallowed, so module
                // loading continues. A throw before this point leaves the main window's data
                // context unchanged.
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }
    }
}
