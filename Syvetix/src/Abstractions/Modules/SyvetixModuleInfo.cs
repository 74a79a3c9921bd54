/*
 * Wraps one module instance with its runtime type, assembly and a list of dependency entries.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Syvetix.Abstractions.Modules
{
    /// <summary>
    /// Stores Syvetix module information used while starting application.
    /// </summary>
    internal class SyvetixModuleInfo
    {
        public Assembly Assembly { get; }

        public System.Type Type { get; }

        public SyvetixModule Instance { get; }

        /// <summary>
        /// Starts empty; the constructor never fills it.
        /// </summary>
        public List<SyvetixModuleInfo> Dependencies { get; }

        public SyvetixModuleInfo(SyvetixModule instance)
        {
            Dependencies = new List<SyvetixModuleInfo>();
            // Uses the runtime type, so Type is the concrete subclass, and Assembly is read from
            // that type.
            Type = instance.GetType();
            Instance = instance;
            Assembly = Type.Assembly;
        }

        public override string ToString()
        {
            // The assembly-qualified name identifies the module uniquely across assemblies.
            return $"{Type.AssemblyQualifiedName}";
        }
    }
}
