/*
 * Scans every assembly the assembly finder returns and gathers their types, skipping ignored
 * assemblies. It keeps whatever types load when an assembly fails partly. Find and FindAll both
 * rebuild the full list on each call, with no caching. A failure in one assembly is logged as a
 * warning, and the scan continues with the next one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Syvetix.Abstractions.Logging;
using Syvetix.Collections.Extensions;
using Syvetix.Extensions;

namespace Syvetix.Abstractions.Reflection
{
    /// <inheritdoc />
    public class TypeFinder : ITypeFinder
    {
        /// <summary>
        /// Entries match as case-insensitive substrings of the assembly full name, so any name
        /// containing "newtonsoft" is skipped.
        /// </summary>
        private static readonly List<string> AssemblyFragmentsToIgnore = new List<string>()
        {
            // DEP LIBRARIES
            "AxInterop",
            "Newtonsoft"
        };

        public TypeFinder()
        {
            // The logger stays a no-op NullLogger until a caller replaces it, so scan warnings are
            // silent by default.
            AssemblyFinder = DefaultAssemblyFinder.Instance;
            Logger = NullLogger.Instance;
        }

        public ILogger Logger { get; set; }

        public IAssemblyFinder AssemblyFinder { get; set; }

        /// <inheritdoc />
        public Type[] Find(Func<Type, bool> predicate)
        {
            return GetAllTypes().Where(predicate).ToArray();
        }

        /// <inheritdoc />
        public Type[] FindAll()
        {
            return GetAllTypes().ToArray();
        }

        private List<Type> GetAllTypes()
        {
            var allTypes = new List<Type>();
            // Distinct stops an assembly listed twice from adding its types twice.
            foreach (var assembly in AssemblyFinder.GetAllAssemblies().Distinct())
            {
                try
                {
                    if (AssemblyFragmentsToIgnore.Any(f => assembly.FullName.IndexOf(f, StringComparison.OrdinalIgnoreCase) > -1))
                    {
                        continue;
                    }

                    Type[] typesInThisAssembly;
                    try
                    {
                        typesInThisAssembly = assembly.GetTypes();
                    }
                    catch (ReflectionTypeLoadException ex)
                    {
                        // On a partial load failure, Types holds the loaded types with null in
                        // place of each failed one; the nulls are removed below.
                        typesInThisAssembly = ex.Types;
                    }

                    if (typesInThisAssembly.IsNullOrEmpty())
                    {
                        continue;
                    }

                    allTypes.AddRange(typesInThisAssembly.Where(type => type != null));
                }
                catch (Exception ex)
                {
                    // Only the message is logged and the assembly is skipped, so one unreadable
                    // assembly does not stop the whole scan.
                    Logger.WithException(ex).Warn(ex.Message);
                }
            }

            return allTypes;
        }
    }
}
