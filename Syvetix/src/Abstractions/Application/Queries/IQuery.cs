namespace Syvetix.Abstractions.Application.Queries {
    /// <summary>
    /// A query whose handler returns a TResult.
    /// </summary>
    public interface IQuery<TResult> {
    }
}
