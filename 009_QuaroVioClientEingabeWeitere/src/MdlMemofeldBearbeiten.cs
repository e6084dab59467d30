/*
 * An on-demand Prism module that, once initialized, registers its menu, view and view model as
 * named object entries in Unity. It then makes a resolved view model the main window's data
 * context.
 */
using System;

using Prism.Ioc;
using Prism.Modularity;

using Unity;

using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

using QuaroVio.Client.EingabeWeitere.Ansichten;
using QuaroVio.Client.EingabeWeitere.Menues;
using QuaroVio.Client.EingabeWeitere.ViewModels;

namespace QuaroVio.Client.EingabeWeitere
{
    [Module(OnDemand = true)]
    public class MdlMemofeldBearbeiten : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer _uc = containerProvider.Resolve<IUnityContainer>();

                _uc.RegisterType<object, MnMemofeldBearbeiten>(nameof(MnMemofeldBearbeiten));
                _uc.RegisterType<object, FrmMemofeldBearbeiten>(nameof(FrmMemofeldBearbeiten));
                _uc.RegisterType<object, VmMemofeldBearbeiten>(nameof(VmMemofeldBearbeiten));
                // This line runs last, so the named registrations are already in place if the view
                // model resolves anything by those names while it is being constructed.
                System.Windows.Application.Current.MainWindow.DataContext = _uc.Resolve<VmMemofeldBearbeiten>();
            }
            catch (Exception ex)
            {
                // The exception is reported twice, through the notification helper and the error
                // message helper, and is not rethrown.
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }
    }
}
