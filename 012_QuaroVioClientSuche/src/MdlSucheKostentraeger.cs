/*
 * Prism loads it only on demand; on initialization it registers a menu, a view and a view model by
 * name in the Unity container. It then resolves the view model with the uebersicht search mask
 * value and makes it the main window's DataContext.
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
    public class MdlSucheKostentraeger : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer container = containerProvider.Resolve<IUnityContainer>();
                container.RegisterType<object, MnKostentraegerUebersicht>("MnKostentraegerUebersicht");
                container.RegisterType<object, FrmKostentraegerUebersicht>("FrmKostentraegerUebersicht");
                container.RegisterType<object, VmKostentraegerUebersicht>("VmKostentraegerUebersicht");
                // Unity matches the override by parameter name, so this string must equal the view
                // model's constructor parameter name.
                Application.Current.MainWindow.DataContext = container.Resolve<VmKostentraegerUebersicht>(
                    new Unity.Resolution.ParameterOverride("sucheKostentraeger", AuflistungenSuche.suchmaskeWeitere.uebersicht));
            }
            catch (Exception x)
            {
                // Reported through both handlers and not rethrown; registrations made before the
                // failure stay in the container.
                BenachrichtigungFehler.meldung(x);
                Fehlermeldungen.meldungNormal(x);
            }
        }

        public void RegisterTypes(IContainerRegistry containerRegistry) {}
    }
}
