/*
 * Holds the module entries and offers lookup by exact module type and an order based on each
 * entry's Dependencies list.
 */
using System.Collections.Generic;
using System.Linq;
using Syvetix.Extensions;

namespace Syvetix.Abstractions.Modules
{
    /// <summary>
    /// Used to store all modules.
    /// </summary>
    internal class SyvetixModuleCollection : List<SyvetixModuleInfo>
    {
        public TModule GetModule<TModule>() where TModule : SyvetixModule
        {
            // Matches the exact type only, so an entry for a subclass of TModule is not found;
            // with duplicates, the first wins.
            var module = this.FirstOrDefault(m => m.Type == typeof(TModule));
            if (module == null)
            {
                throw new SyvetixException("Can not find module for " + typeof(TModule).FullName);
            }
            return (TModule)module.Instance;
        }

        public List<SyvetixModuleInfo> GetSortedModuleListByDependency()
        {
            // Ordering comes from the TopologicalSort extension applied to each entry's
            // Dependencies.
            return this.TopologicalSort(mi => mi.Dependencies, true).ToList();
        }
    }
}
