namespace Syvetix.Abstractions.DependencyInjection {
    /// <summary>
    /// Marks a service that lives for one scope.
    /// </summary>
    public interface IScopeLifetime {
    }
}
