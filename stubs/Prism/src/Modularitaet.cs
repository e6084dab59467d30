// Ersatz für Prism.Modularity (Prism.Core/Prism.Wpf): IModule, [Module(OnDemand)], der Modulkatalog
// (IModuleCatalog/ModuleCatalog, IModuleInfo/ModuleInfo, ModuleState) und IModuleManager/ModuleManager,
// der ein Modul über Unity anlegt und RegisterTypes und OnInitialized ausführt.
// Eigener Code, nur die benutzten Glieder.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Prism.Ioc;
using Unity;

namespace Prism.Modularity
{
    public interface IModule
    {
        void RegisterTypes(IContainerRegistry containerRegistry);
        void OnInitialized(IContainerProvider containerProvider);
    }

    /// <summary>
    /// OnDemand = true: das Modul wird erst auf LoadModule geladen, sonst schon beim Start (ModuleManager.Run).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ModuleAttribute : Attribute
    {
        public bool OnDemand { get; set; }
    }

    public enum ModuleState
    {
        NotStarted,
        Initialized
    }

    public interface IModuleInfo
    {
        string ModuleName { get; }
        ModuleState State { get; set; }
    }

    /// <summary>
    /// Modulname ist der Klassenname des Moduls.
    /// </summary>
    public class ModuleInfo : IModuleInfo
    {
        public ModuleInfo(Type moduleType)
        {
            ModuleType = moduleType;
            ModuleName = moduleType.Name;
            OnDemand = moduleType.GetCustomAttribute<ModuleAttribute>()?.OnDemand ?? false;
        }

        public string ModuleName { get; }
        public Type ModuleType { get; }
        public bool OnDemand { get; }
        public ModuleState State { get; set; }
    }

    public interface IModuleCatalog
    {
        IEnumerable<IModuleInfo> Modules { get; }
    }

    public class ModuleCatalog : IModuleCatalog
    {
        private readonly List<IModuleInfo> _module = new List<IModuleInfo>();

        public IEnumerable<IModuleInfo> Modules => _module;

        public ModuleCatalog AddModule(Type moduleType)
        {
            _module.Add(new ModuleInfo(moduleType));
            return this;
        }
    }

    public interface IModuleManager
    {
        void LoadModule(string moduleName);
    }

    /// <summary>
    /// Lädt ein Modul, solange sein Zustand nicht Initialized ist: eine neue Instanz aus dem Container,
    /// dann RegisterTypes und OnInitialized. Wer den Zustand auf NotStarted zurücksetzt, lädt es erneut.
    /// </summary>
    public class ModuleManager : IModuleManager
    {
        private readonly IModuleCatalog _katalog;
        private readonly IUnityContainer _container;

        public ModuleManager(IModuleCatalog katalog, IUnityContainer container)
        {
            _katalog = katalog;
            _container = container;
        }

        /// <summary>
        /// Lädt die Module, die nicht OnDemand sind.
        /// </summary>
        public void Run()
        {
            foreach (ModuleInfo info in _katalog.Modules.OfType<ModuleInfo>().Where(m => !m.OnDemand).ToList())
                lade(info);
        }

        public void LoadModule(string moduleName)
        {
            ModuleInfo info = _katalog.Modules.OfType<ModuleInfo>().FirstOrDefault(m => m.ModuleName == moduleName);
            if (info == null)
                throw new ArgumentException("Das Modul " + moduleName + " steht nicht im Modulkatalog.", nameof(moduleName));
            lade(info);
        }

        private void lade(ModuleInfo info)
        {
            if (info.State == ModuleState.Initialized) return;

            IModule modul = (IModule)_container.Resolve(info.ModuleType);
            UnityContainerZugang zugang = new UnityContainerZugang(_container);
            modul.RegisterTypes(zugang);
            modul.OnInitialized(zugang);
            info.State = ModuleState.Initialized;
        }
    }
}
