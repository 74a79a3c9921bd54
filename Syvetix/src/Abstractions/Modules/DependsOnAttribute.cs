using System;

namespace Syvetix.Abstractions.Modules
{
    /// <summary>
    /// Used to define dependencies of a Syvetix module to other modules.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class DependsOnAttribute : Attribute
    {
        /// <summary>
        /// Used to define dependencies of a Syvetix module to other modules.
        /// </summary>
        /// <param name="dependedModuleTypes">Types of depended modules</param>
        public DependsOnAttribute(params Type[] dependedModuleTypes)
        {
            // With no arguments, params yields an empty array, and the module then adds no
            // dependencies.
            DependedModuleTypes = dependedModuleTypes;
        }

        /// <summary>
        /// Types of depended modules.
        /// </summary>
        public Type[] DependedModuleTypes { get; }
    }
}
