/*
 * Loaded on demand, it wires the same Kostentraeger overview view model as MdlSucheKostentraeger,
 * but with its own view FrmSucheZusammenspielenKostentraeger and the zuordnungDoppelt search mask
 * value instead of uebersicht. The result becomes the main window's DataContext.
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
    public class MdlSucheZusammenspielenKostentraeger : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer container = containerProvider.Resolve<IUnityContainer>();
                // The menu and view model names match those of MdlSucheKostentraeger, so whichever
                // module initializes later holds Unity's mapping; the types are identical.
                container.RegisterType<object, MnKostentraegerUebersicht>("MnKostentraegerUebersicht");
                container.RegisterType<object, FrmSucheZusammenspielenKostentraeger>("FrmSucheZusammenspielenKostentraeger");
                container.RegisterType<object, VmKostentraegerUebersicht>("VmKostentraegerUebersicht");
                // The parameter name must match the constructor parameter of
                // VmKostentraegerUebersicht for the override to apply.
                Application.Current.MainWindow.DataContext = container.Resolve<VmKostentraegerUebersicht>(
                    new Unity.Resolution.ParameterOverride("sucheKostentraeger", AuflistungenSuche.suchmaskeWeitere.zuordnungDoppelt));
            }
            catch (Exception x)
            {
                BenachrichtigungFehler.meldung(x);
                Fehlermeldungen.meldungNormal(x);
            }
        }

        public void RegisterTypes(IContainerRegistry containerRegistry) {}
    }
}
