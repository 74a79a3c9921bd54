using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.Abstractions.DependencyInjection;
using Syvetix.Conditions;

namespace Syvetix.Abstractions.Modules
{
    /// <summary>
    /// Defines a Syvetix module.
    /// All module classes must be derived from this class.
    /// </summary>
    public abstract class SyvetixModule : ISingletonDependency
    {
        /// <summary>
        /// Only code in this assembly can assign the container; derived modules can read it.
        /// </summary>
        protected internal IIocContainer IocContainer { get; internal set; }

        /// <summary>
        /// Is called to do necessary works before dependency injection registration.
        /// </summary>
        public virtual void PreInitialize() { }

        /// <summary>
        /// Is called to register dependencies to dependency injection system.
        /// </summary>
        public virtual void Initialize() { }

        /// <summary>
        /// Is called to do necessary works after dependency injection registration and before application initialization.
        /// </summary>
        public virtual void PostInitialize() { }

        /// <summary>
        /// Is called when application is being shutdown.
        /// </summary>
        public virtual void Shutdown() { }

        /// <summary>
        /// Finds all the depended module types in the given module type.
        /// </summary>
        /// <param name="moduleType">The module type</param>
        /// <returns>Returns a List of dependent module types.</returns>
        public static List<Type> FindDependedModuleTypes(Type moduleType)
        {
            // Rejects null (through IsSyvetixModule) and any abstract or non-module type before
            // reading attributes.
            if (!IsSyvetixModule(moduleType))
            {
                throw new SyvetixInitializationException("This type is not an Syvetix module: " + moduleType.AssemblyQualifiedName);
            }

            var dependencies = new List<Type>();

            // inherit is true, so DependsOn attributes on base module classes count as well.
            // AllowMultiple means several attributes add their lists together.
            if (moduleType.IsDefined(typeof(DependsOnAttribute), true))
            {
                var dependsOnAttributes = moduleType.GetCustomAttributes(typeof(DependsOnAttribute), true).Cast<DependsOnAttribute>();
                foreach (var dependsOnAttribute in dependsOnAttributes)
                {
                    foreach (var dependedModuleType in dependsOnAttribute.DependedModuleTypes)
                    {
                        // Duplicates are kept, and listed types are not checked to be modules
                        // here.
                        dependencies.Add(dependedModuleType);
                    }
                }
            }

            return dependencies;
        }

        /// <summary>
        /// Checks whether given type is an Syvetix module.
        /// </summary>
        /// <param name="type">Type</param>
        public static bool IsSyvetixModule(Type type)
        {
            Condition.Requires(type, nameof(type)).IsNotNull();

            // SyvetixModule is itself abstract, so it never counts as a module; only concrete
            // classes do.
            return type.IsClass && !type.IsAbstract && typeof(SyvetixModule).IsAssignableFrom(type);
        }
    }
}
