using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.Abstractions.Reflection;

namespace Syvetix.Abstractions.Modules
{
    /// <inheritdoc />
    internal class DefaultModuleFinder : IModuleFinder
    {
        private readonly ITypeFinder _typeFinder;

        public DefaultModuleFinder(ITypeFinder typeFinder)
        {
            _typeFinder = typeFinder;
        }

        /// <inheritdoc />
        public ICollection<Type> FindAll()
        {
            // Returns every concrete SyvetixModule subclass in the scanned assemblies, in the
            // order the type finder gives them. Assemblies on its ignore list are never searched.
            return _typeFinder.Find(SyvetixModule.IsSyvetixModule).ToList();
        }
    }
}
