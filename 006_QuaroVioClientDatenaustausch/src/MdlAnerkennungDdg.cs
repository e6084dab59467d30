/*
 * Prism loads this module on demand. When it initializes, it registers the DDG recognition view,
 * menu and view model in the Unity container as named object registrations. It then makes a
 * freshly resolved view model the main window's data context. All registration happens in
 * OnInitialized, and RegisterTypes stays empty.
 */
using System;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Datenaustausch.Ansichten;
using QuaroVio.Client.Datenaustausch.Menues;
using QuaroVio.Client.Datenaustausch.ViewModels;
using Prism.Ioc;
using Prism.Modularity;
using Unity;
using System.Windows;

namespace QuaroVio.Client.Datenaustausch
{
    [Module(OnDemand = true)]
    public class MdlAnerkennungDdg : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer container = containerProvider.Resolve<IUnityContainer>();
                // These keys are the same strings the view model assigns to eigenerArbeitsbereich
                // and eigenesMenue.
                container.RegisterType<object, FrmAnerkennungDdg>("FrmAnerkennungDdg");

                container.RegisterType<object, MnAnerkennungDdg>("MnAnerkennungDdg");

                container.RegisterType<object, VmAnerkennungDdg>("VmAnerkennungDdg");
                Application.Current.MainWindow.DataContext = container.Resolve<VmAnerkennungDdg>();
            }
            catch (Exception ex)
            {
                // The failure is reported through both the notification and the error message
                // routine instead of propagating.
                BenachrichtigungFehler.meldung(ex);

                Fehlermeldungen.meldungNormal(ex);
            }
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            //not in use
        }
    }
}
