/*
 * A logger that also implements IScopeLifetime, whose context can be set as a whole or key by key.
 */
using Syvetix.Abstractions.DependencyInjection;

namespace Syvetix.Abstractions.Logging {
    public interface IContextualLogger : ILogger, IScopeLifetime {
        IContextualLogger CreateNew(object context = null);

        void SetContext(object context);

        void SetContextKey(string key, object value);
    }
}
