// Ersatz für Prism.Ioc (Prism.Core) und dessen Unity-Anbindung (Prism.Unity): IContainerRegistry und
// IContainerProvider, wie die Module sie in RegisterTypes/OnInitialized bekommen, über Unitys IUnityContainer.
// Eigener Code, nur die benutzten Glieder.
using Unity;

namespace Prism.Ioc
{
    public interface IContainerRegistry
    {
    }

    public interface IContainerProvider
    {
        T Resolve<T>();
    }

    /// <summary>
    /// Beide Sichten auf denselben Unity-Container; Resolve&lt;IUnityContainer&gt; liefert den Container selbst.
    /// </summary>
    internal class UnityContainerZugang : IContainerRegistry, IContainerProvider
    {
        private readonly IUnityContainer _container;

        internal UnityContainerZugang(IUnityContainer container)
        {
            _container = container;
        }

        public T Resolve<T>()
        {
            return _container.Resolve<T>();
        }
    }
}
