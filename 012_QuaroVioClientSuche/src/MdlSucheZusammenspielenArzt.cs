/*
 * Loaded on demand, it registers MnEmpfaengerUebersicht, the FrmSucheZusammenspielenArzt view and
 * VmEmpfaengerUebersicht by name. It then resolves the view model with the zuordnungDoppelt search
 * mask value and makes it the main window's DataContext.
 */
using System;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Suche.Ansichten;
using QuaroVio.Client.Suche.Menues;
using QuaroVio.Client.Suche.ViewModels;
using Prism.Ioc;
using Prism.Modularity;
using Unity;

namespace QuaroVio.Client.Suche
{
    // Allgemeiner Hinweis: Wenn eine Exception geworfen wird, wird das Register nicht initialisiert
    [Module(OnDemand = true)]
    public class MdlSucheZusammenspielenArzt : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer container = containerProvider.Resolve<IUnityContainer>();
                container.RegisterType<object, MnEmpfaengerUebersicht>("MnEmpfaengerUebersicht");
                container.RegisterType<object, FrmSucheZusammenspielenArzt>("FrmSucheZusammenspielenArzt");
                container.RegisterType<object, VmEmpfaengerUebersicht>("VmEmpfaengerUebersicht");
                // The override is matched by name, so "sucheEmpfaenger" must stay in step with the
                // view model's constructor parameter name.
                Application.Current.MainWindow.DataContext = container.Resolve<VmEmpfaengerUebersicht>(
                    new Unity.Resolution.ParameterOverride("sucheEmpfaenger", AuflistungenSuche.suchmaskeWeitere.zuordnungDoppelt));
            }
            catch (Exception x)
            {
                // Any failure is reported and swallowed, leaving registrations made before it in
                // place.
                BenachrichtigungFehler.meldung(x);
                Fehlermeldungen.meldungNormal(x);
            }
        }

        public void RegisterTypes(IContainerRegistry containerRegistry) {}
    }
}
