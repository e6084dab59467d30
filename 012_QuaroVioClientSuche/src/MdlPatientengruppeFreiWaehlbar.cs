/*
 * Loaded only on demand, this module maps the menu, form and view model for a freely selectable
 * patient group into the shared Unity container by name. It then sets a new
 * VmPatientengruppeFreiWaehlbar as the main window's DataContext, and errors are reported instead
 * of thrown.
 */
using System;
using QuaroVio.Client.Suche.Ansichten;
using QuaroVio.Client.Suche.Menues;
using QuaroVio.Client.Suche.ViewModels;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using Prism.Ioc;
using Prism.Modularity;
using System.Windows;
using Unity;
using Unity.Injection;
using Unity.Resolution;

namespace QuaroVio.Client.Suche
{
    [Module(OnDemand = true)]
    public class MdlPatientengruppeFreiWaehlbar : IModule
    {
       
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                var container = containerProvider.Resolve<IUnityContainer>();
                // All three names are registered only by this module among these files, so no
                // other module replaces these mappings.
                container.RegisterType<object, MnPatientengruppeFreiWaehlbar>("MnPatientengruppeFreiWaehlbar");
                container.RegisterType<object, FrmPatientengruppeFreiWaehlbar>("FrmPatientengruppeFreiWaehlbar");
                container.RegisterType<object, VmPatientengruppeFreiWaehlbar>("VmPatientengruppeFreiWaehlbar");

                // The view model is resolved by concrete type rather than by name, giving a new
                // instance for the main window.
                Application.Current.MainWindow.DataContext = container.Resolve<VmPatientengruppeFreiWaehlbar>();

            }
            catch (Exception ex)
            {
                // Reported twice and swallowed, so a failure here does not stop Prism's module
                // loading.
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }

        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {


        }
    }
}
