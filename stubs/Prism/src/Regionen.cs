// Ersatz für Prism.Regions (Prism.Wpf): Regionen über ContentControls (IRegion/Region, von denen je eine
// Ansicht aktiv ist und angezeigt wird), IRegionManager/RegionManager mit Regions[name],
// RegisterViewWithRegion und RequestNavigate (Ansicht über ihren Namen aus Unity), NavigationResult,
// NavigationContext und INavigationAware. Eigener Code, nur die benutzten Glieder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Unity;

namespace Prism.Regions
{
    public interface IViewsCollection : IEnumerable<object>
    {
    }

    public interface IRegion
    {
        IViewsCollection Views { get; }
        IRegionManager Add(object view);
        void Remove(object view);
        void Activate(object view);
        void Deactivate(object view);
    }

    public interface IRegionCollection
    {
        IRegion this[string regionName] { get; }
        void Add(string regionName, IRegion region);
        bool Remove(string regionName);
    }

    public interface IRegionManager
    {
        IRegionCollection Regions { get; }
        IRegionManager RegisterViewWithRegion(string regionName, Type viewType);
        void RequestNavigate(string regionName, Uri source);
        void RequestNavigate(string regionName, Uri source, Action<NavigationResult> navigationCallback);
    }

    public class NavigationContext
    {
        internal NavigationContext()
        {
        }
    }

    public class NavigationResult
    {
        internal NavigationResult(bool? result)
        {
            Result = result;
        }

        public bool? Result { get; }
    }

    public interface INavigationAware
    {
        bool IsNavigationTarget(NavigationContext navigationContext);
        void OnNavigatedTo(NavigationContext navigationContext);
        void OnNavigatedFrom(NavigationContext navigationContext);
    }

    /// <summary>
    /// Region über einem ContentControl: sie hält ihre Ansichten, eine davon ist aktiv und steht im
    /// ContentControl. Deaktivierte Ansichten bleiben in Views. Die erste hinzugefügte Ansicht einer
    /// Region ohne aktive Ansicht wird aktiv.
    /// </summary>
    public class Region : IRegion
    {
        private sealed class Ansichten : IViewsCollection
        {
            internal readonly List<object> liste = new List<object>();
            public IEnumerator<object> GetEnumerator() => liste.GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => liste.GetEnumerator();
        }

        private readonly ContentControl _anzeige;
        private readonly Ansichten _ansichten = new Ansichten();

        public Region(ContentControl anzeige)
        {
            _anzeige = anzeige;
        }

        internal IRegionManager regionManager { get; set; }
        internal object aktiveAnsicht { get; private set; }

        public IViewsCollection Views => _ansichten;

        public IRegionManager Add(object view)
        {
            _ansichten.liste.Add(view);
            if (aktiveAnsicht == null) Activate(view);
            return regionManager;
        }

        public void Remove(object view)
        {
            _ansichten.liste.Remove(view);
            if (aktiveAnsicht == view) Deactivate(view);
        }

        public void Activate(object view)
        {
            aktiveAnsicht = view;
            _anzeige.Content = view;
        }

        public void Deactivate(object view)
        {
            if (aktiveAnsicht != view) return;
            aktiveAnsicht = null;
            _anzeige.Content = null;
        }
    }

    /// <summary>
    /// Hält die Regionen nach Namen (Regions.Add wirft, wenn der Name schon vergeben ist; Regions.Remove
    /// gibt ihn frei, etwa wenn die Ansicht mit dem ContentControl der Region geschlossen wird).
    /// Mit RegisterViewWithRegion vermerkte Ansichtstypen werden in die Region gelegt, sobald es sie gibt (beim Vermerken oder beim späteren Regions.Add).
    /// RequestNavigate legt die Ansicht an, die in Unity als object unter dem Namen der Uri registriert ist,
    /// fügt sie hinzu und aktiviert sie; eine vorhandene gleichnamige Ansicht wird nur wieder genommen,
    /// wenn sie (oder ihr DataContext) als INavigationAware IsNavigationTarget bejaht.
    /// </summary>
    public class RegionManager : IRegionManager
    {
        private sealed class RegionSammlung : IRegionCollection
        {
            internal readonly Dictionary<string, IRegion> regionen = new Dictionary<string, IRegion>();
            internal RegionManager besitzer;

            public IRegion this[string regionName] => regionen[regionName];

            public void Add(string regionName, IRegion region)
            {
                regionen.Add(regionName, region);
                if (region is Region r) r.regionManager = besitzer;
                if (besitzer._vermerkteAnsichten.TryGetValue(regionName, out List<Type> typen))
                    foreach (Type typ in typen.ToList())
                        region.Add(besitzer._container.Resolve(typ));
            }

            public bool Remove(string regionName)
            {
                return regionen.Remove(regionName);
            }
        }

        private readonly IUnityContainer _container;
        private readonly RegionSammlung _regionen = new RegionSammlung();
        private readonly Dictionary<string, List<Type>> _vermerkteAnsichten = new Dictionary<string, List<Type>>();

        public RegionManager(IUnityContainer container)
        {
            _container = container;
            _regionen.besitzer = this;
        }

        public IRegionCollection Regions => _regionen;

        public IRegionManager RegisterViewWithRegion(string regionName, Type viewType)
        {
            if (!_vermerkteAnsichten.TryGetValue(regionName, out List<Type> typen))
                _vermerkteAnsichten.Add(regionName, typen = new List<Type>());
            typen.Add(viewType);

            if (_regionen.regionen.TryGetValue(regionName, out IRegion region))
                region.Add(_container.Resolve(viewType));
            return this;
        }

        public void RequestNavigate(string regionName, Uri source)
        {
            RequestNavigate(regionName, source, null);
        }

        /// <summary>
        /// Fehler beim Navigieren werden nicht geworfen, sondern kommen als Result false beim Rückruf an.
        /// </summary>
        public void RequestNavigate(string regionName, Uri source, Action<NavigationResult> navigationCallback)
        {
            bool erfolg;
            try
            {
                IRegion region = Regions[regionName];
                string name = source.OriginalString;
                NavigationContext kontext = new NavigationContext();

                object ansicht = region.Views.FirstOrDefault(v =>
                    (v.GetType().Name == name || v.GetType().FullName == name) &&
                    (navigationsZiel(v)?.IsNavigationTarget(kontext) ?? false));

                object bisher = (region as Region)?.aktiveAnsicht;
                if (bisher != null && bisher != ansicht)
                    navigationsZiel(bisher)?.OnNavigatedFrom(kontext);

                if (ansicht == null)
                {
                    ansicht = _container.Resolve(typeof(object), name);
                    region.Add(ansicht);
                }
                region.Activate(ansicht);
                navigationsZiel(ansicht)?.OnNavigatedTo(kontext);
                erfolg = true;
            }
            catch (Exception)
            {
                erfolg = false;
            }
            navigationCallback?.Invoke(new NavigationResult(erfolg));
        }

        private static INavigationAware navigationsZiel(object ansicht)
        {
            return ansicht as INavigationAware ?? (ansicht as FrameworkElement)?.DataContext as INavigationAware;
        }
    }
}
