namespace Syvetix.Abstractions.DependencyInjection {
    /// <summary>
    /// Marks a class to be registered with a singleton lifetime.
    /// </summary>
    public interface ISingletonDependency {
    }
}
