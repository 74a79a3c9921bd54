/*
 * Derives environment facts from configuration. When Flags.IsDebug is set or the Debug setting is
 * true, the machine name becomes the environment name. IsLive holds only when the resulting name
 * is null or empty.
 */
using System;

namespace Syvetix.Configuration
{
    public static class GSConfigurationExtensions
    {
        public static string EnvironmentName(this IGSConfiguration configuration)
        {
            if (Flags.IsDebug || IsDebug(configuration))
            {
                return Environment.MachineName;
            }

            return configuration["EnvironmentName"];
        }

        public static bool IsLive(this IGSConfiguration configuration)
        {
            return String.IsNullOrEmpty(configuration.EnvironmentName());
        }

        public static bool IsDebug(this IGSConfiguration configuration)
        {
            // The match against "True" ignores case, so "TRUE" counts but "1" does not.
            return String.Equals(configuration["Debug"], bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }
    }
}
