namespace Syvetix.Abstractions.Domain.Services {
    /// <summary>
    /// Marks a domain service.
    /// </summary>
    public interface IDomainService {
    }
}
