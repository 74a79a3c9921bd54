using Syvetix.Abstractions.DependencyInjection;
using Syvetix.Abstractions.Logging;

namespace Syvetix.Abstractions.Application
{
    /// <summary>
    /// A service for handling commands and queries.
    /// </summary>
    public abstract class ApplicationService : IApplicationService, ITransientDependency
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        protected ApplicationService()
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
