/*
 * Lists the entry assembly and the assemblies reachable from it through references, walking the
 * reference graph depth-first with a stack. GetAllAssemblies takes the EntryAssembly property if
 * it is set, otherwise the entry assembly from AssemblyEx, and turns the lazy walk into a list.
 */
using Syvetix.Abstractions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Syvetix.Abstractions.Reflection
{
    public class DefaultAssemblyFinder : IAssemblyFinder, ISingletonDependency
    {
        public static DefaultAssemblyFinder Instance { get; } = new DefaultAssemblyFinder();
        public Assembly EntryAssembly { get; set; }

        private static IEnumerable<Assembly> GetAssembliesByReferences(Assembly entryAssembly)
        {
            // Holds the full names of references already seen, so each reference is loaded at most
            // once and reference cycles end.
            var ret = new List<string>();
            var stack = new Stack<Assembly>();

            stack.Push(entryAssembly);
            do
            {
                var asm = stack.Pop();

                // Because this is an iterator, assemblies load only as the caller enumerates; the
                // starting assembly comes first.
                yield return asm;

                foreach (var reference in asm.GetReferencedAssemblies())
                    if (!ret.Contains(reference.FullName))
                    {
                        try
                        {
                            stack.Push(Assembly.Load(reference));
                        }
                        catch (Exception)
                        {
                            // ignored
                        }

                        // A reference that fails to load is still recorded here, so it is never
                        // retried.
                        ret.Add(reference.FullName);
                    }
            }
            while (stack.Count > 0);
        }

        public List<Assembly> GetAllAssemblies()
        {
            var entryAssembly = EntryAssembly;
            if (EntryAssembly == null)
            {
                entryAssembly = AssemblyEx.GetEntryAssembly();
            }

            return GetAssembliesByReferences(entryAssembly).ToList();
        }
    }
}
