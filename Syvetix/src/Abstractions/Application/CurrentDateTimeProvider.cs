using Syvetix.Abstractions.DependencyInjection;
using System;

namespace Syvetix.Abstractions.Application
{
    /// <summary>
    /// A service that provides the current date and time.
    /// </summary>
    public class CurrentDateTimeProvider : ICurrentDateTimeProvider, ISingletonDependency
    {
        /// <summary>
        /// Returns the current local time.
        /// </summary>
        public DateTime Now()
        {
            // This returns the server's local time. Use UtcNow for values that are stored or
            // compared.
            return DateTime.Now;
        }

        /// <summary>
        /// Returns the current universal time.
        /// </summary>
        /// <returns></returns>
        public DateTime UtcNow()
        {
            return DateTime.UtcNow;
        }
    }
}
