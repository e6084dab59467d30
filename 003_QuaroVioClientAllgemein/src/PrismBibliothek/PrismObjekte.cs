using Prism.Events;
using Prism.Modularity;
using Prism.Regions;

namespace QuaroVio.Client.Allgemein.PrismBibliothek
{
    /// <summary>
    /// Hält die Prism-Objekte des Clients (Ereignisverteiler, Regionen, Modulkatalog und -verwaltung),
    /// die der Start des Clients einmal setzt und die Viewmodels und Befehle überall nutzen.
    /// </summary>
    public static class PrismObjekte
    {
        public static IEventAggregator eventAggregator { get; set; }

        public static IRegionManager regionManager { get; set; }

        public static IModuleCatalog modulKatalog { get; set; }

        public static IModuleManager modulManager { get; set; }
    }
}
