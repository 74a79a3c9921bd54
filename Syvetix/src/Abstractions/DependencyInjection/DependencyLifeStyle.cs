namespace Syvetix.Abstractions.DependencyInjection {
    /// <summary>The dependency life style enum.</summary>
    public enum DependencyLifeStyle {
        /// <summary>The transient.</summary>
        Transient,
        /// <summary>The singleton.</summary>
        Singleton,
        /// <summary>The scope.</summary>
        Scope
    }
}
