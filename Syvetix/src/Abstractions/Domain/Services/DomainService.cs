using Syvetix.Abstractions.DependencyInjection;
using Syvetix.Abstractions.Logging;

namespace Syvetix.Abstractions.Domain.Services
{
    /// <summary>
    /// Base class for all Domain Services.
    /// </summary>
    public abstract class DomainService : IDomainService, ITransientDependency
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        protected DomainService()
        {
            // Logging is silent until the container sets the Logger property.
            Logger = NullLogger.Instance;
        }

        /// <summary>
        /// A logger to log debug information.
        /// </summary>
        public ILogger Logger { get; set; }
    }
}
