/*
 * Adds the .config-backed source to a builder and returns the builder for chaining.
 */
using Microsoft.Extensions.Configuration;

namespace Syvetix.Configuration
{
    public static class IConfigurationBuilderExtensions
    {
        public static IConfigurationBuilder AddAppConfig(
            this IConfigurationBuilder builder)
        {
            return builder.Add(new AppConfigConfigurationSource());
        }
    }
}
