/*
 * Returns the module types it finds as a collection.
 */
using System.Collections.Generic;
using System;

namespace Syvetix.Abstractions.Modules {
    /// <summary>Interface for Module Finder</summary>
    public interface IModuleFinder {
        ICollection<Type> FindAll();
    }
}
