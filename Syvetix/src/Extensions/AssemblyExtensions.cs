/*
 * Lists the types an assembly defines, and still returns the types that did load when some of them
 * cannot be loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Syvetix.Extensions {
    using Conditions;

    public static class AssemblyExtensions {
        public static IEnumerable<Type> GetLoadableTypes(this Assembly assembly) {
            assembly.Requires("assembly").IsNotNull();
            try {
                return assembly.GetTypes();
            } catch(ReflectionTypeLoadException e) {
                // The exception's Types array holds null for each type that failed to load, so
                // dropping those leaves only usable types.
                return e.Types.Where(t => t != null);
            }
        }
    }
}
