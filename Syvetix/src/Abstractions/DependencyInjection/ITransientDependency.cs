namespace Syvetix.Abstractions.DependencyInjection {
    /// <summary>
    /// Marks a class to be registered with a transient lifetime.
    /// </summary>
    public interface ITransientDependency {
    }
}
