using System;

namespace Syvetix.Abstractions.Reflection {
    /// <summary>
    /// Scans assemblies for types.
    /// </summary>
    public interface ITypeFinder {
        /// <summary>
        /// Finds all classes defined in all assemblies matching defined finder filter
        /// <param name="predicate">Criteria to match.</param> 
        /// </summary>
        Type[] Find(Func<Type, bool> predicate);

        /// <summary>
        /// Finds all classes defined in all assemblies matching defined finder filter
        /// </summary>
        Type[] FindAll();
    }
}
