namespace Syvetix.Abstractions.Application {
    /// <summary>
    /// Marks an application service.
    /// </summary>
    public interface IApplicationService {
    }
}
