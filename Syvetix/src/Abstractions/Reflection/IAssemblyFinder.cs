/*
 * Returns the assemblies the finder locates as a list.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Syvetix.Abstractions.Reflection {
    public interface IAssemblyFinder {
        List<Assembly> GetAllAssemblies();
    }
}
