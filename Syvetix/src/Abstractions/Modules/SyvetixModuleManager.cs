/*
 * Builds the module list in LoadAll from the finder's types plus every type they depend on,
 * directly or not. It adds GlobalSyvetixModule when absent, resolves each type through the
 * container and links each module to the modules it depends on. InitializeModules then orders them
 * by dependency, puts the global module first and runs PreInitialize on all, then Initialize on
 * all, then PostInitialize on all. ShutdownModules reuses the list that InitializeModules filled,
 * in reverse order, so before initialization it shuts nothing down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.Abstractions.DependencyInjection;

namespace Syvetix.Abstractions.Modules
{
    /// <summary>
    /// Finds the modules, creates them through the container and runs their lifecycle in
    /// dependency order (the global module first); shuts them down in reverse order.
    /// </summary>
    public class SyvetixModuleManager : ISyvetixModuleManager
    {
        private readonly IIocContainer _iocContainer;
        private readonly IModuleFinder _moduleFinder;
        private readonly SyvetixModuleCollection _modules = new SyvetixModuleCollection();

        public SyvetixModuleManager(IIocContainer iocContainer, IModuleFinder moduleFinder)
        {
            _iocContainer = iocContainer;
            _moduleFinder = moduleFinder;
        }

        public virtual void InitializeModules()
        {
            LoadAll();

            var sortedModules = _modules.GetSortedModuleListByDependency();
            var global = sortedModules.FirstOrDefault(m => m.Type == typeof(GlobalSyvetixModule));
            if (global != null)
            {
                // The global module goes first even when the dependency sort places it later.
                sortedModules.Remove(global);
                sortedModules.Insert(0, global);
            }

            sortedModules.ForEach(module => module.Instance.PreInitialize());
            sortedModules.ForEach(module => module.Instance.Initialize());
            sortedModules.ForEach(module => module.Instance.PostInitialize());
        }

        public virtual void ShutdownModules()
        {
            var sortedModules = _modules.GetSortedModuleListByDependency();
            sortedModules.Reverse();
            sortedModules.ForEach(module => module.Instance.Shutdown());
        }

        private void LoadAll()
        {
            var moduleTypes = new List<Type>();
            foreach (var type in _moduleFinder.FindAll())
            {
                AddWithDependencies(type, moduleTypes);
            }
            if (!moduleTypes.Contains(typeof(GlobalSyvetixModule)))
            {
                moduleTypes.Insert(0, typeof(GlobalSyvetixModule));
            }

            foreach (var moduleType in moduleTypes)
            {
                // A registration made elsewhere is kept; only unregistered types get a singleton
                // one.
                if (!_iocContainer.IsRegistered(moduleType))
                {
                    _iocContainer.Register(moduleType, DependencyLifeStyle.Singleton);
                }
                var instance = (SyvetixModule)_iocContainer.Resolve(moduleType);
                instance.IocContainer = _iocContainer;
                _modules.Add(new SyvetixModuleInfo(instance));
            }

            foreach (var moduleInfo in _modules)
            {
                foreach (var dependedType in SyvetixModule.FindDependedModuleTypes(moduleInfo.Type))
                {
                    var depended = _modules.FirstOrDefault(m => m.Type == dependedType);
                    if (depended == null)
                    {
                        throw new SyvetixInitializationException("Could not find a depended module " + dependedType.AssemblyQualifiedName + " for " + moduleInfo.Type.AssemblyQualifiedName);
                    }
                    // A depended type listed twice yields a single link.
                    if (!moduleInfo.Dependencies.Contains(depended))
                    {
                        moduleInfo.Dependencies.Add(depended);
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first and guarded by the Contains check, so a cycle ends. For example, A needing B
        /// and C, with B needing C, gives A, B, C. This order is not the run order;
        /// InitializeModules sorts the modules later.
        /// </summary>
        private static void AddWithDependencies(Type moduleType, List<Type> moduleTypes)
        {
            if (moduleTypes.Contains(moduleType))
            {
                return;
            }
            moduleTypes.Add(moduleType);
            foreach (var dependedType in SyvetixModule.FindDependedModuleTypes(moduleType))
            {
                AddWithDependencies(dependedType, moduleTypes);
            }
        }
    }
}
