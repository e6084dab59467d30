/*
 * This Prism module is loaded only on request. Its initialization registers three types as object
 * under their class names and assigns a resolved view model to the main window's data context.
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
    public class MdlKostentraeger : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer _uc = containerProvider.Resolve<IUnityContainer>();

                _uc.RegisterType<object, MnKostentraeger>(nameof(MnKostentraeger));
                _uc.RegisterType<object, FrmKostentraeger>(nameof(FrmKostentraeger));
                _uc.RegisterType<object, VmKostentraeger>(nameof(VmKostentraeger));
                // The main window must already exist, because Application.Current.MainWindow is
                // dereferenced directly. A null window throws here and lands in the catch block.
                System.Windows.Application.Current.MainWindow.DataContext = _uc.Resolve<VmKostentraeger>();
            }
            catch (Exception ex)
            {
                // Errors go to both reporting helpers and are swallowed, so a failure here does
                // not stop Prism from finishing module loading.
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }
    }
}
