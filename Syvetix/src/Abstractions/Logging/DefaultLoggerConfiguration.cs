/*
 * Builds the logger settings from configuration keys and fills in defaults when a key is absent.
 * The application name comes from the entry assembly, falling back to "Unknown". The environment
 * is "prod" when live, else the configured environment name. When no LocalLogPath is given, these
 * two values also form the default log folder.
 */
using Syvetix.Abstractions.Reflection;
using Syvetix.Abstractions.DependencyInjection;
using Syvetix.Configuration;
using System;
using System.IO;

namespace Syvetix.Abstractions.Logging
{
    public class DefaultLoggerConfiguration : ILoggerConfiguration, ISingletonDependency
    {
        public DefaultLoggerConfiguration(IGSConfiguration configuration)
        {
            Configuration = configuration;
            // The name is tried from the assembly finder first, then AssemblyEx, then the literal;
            // it is later lowercased into the default path.
            var appName = DefaultAssemblyFinder.Instance.EntryAssembly?.GetName()?.Name ?? AssemblyEx.GetEntryAssemblyName() ?? "Unknown";

            LoggerName = configuration["LoggerName"] ?? appName;
            // Only a case-insensitive "True" or a missing key enables the flag; "yes" or "1" gives
            // false. The same rule applies to the other two flags.
            EnableDebugLog = string.Equals(configuration["EnableDebugLog"] ?? "True", "True", StringComparison.OrdinalIgnoreCase);
            EnableLocalLog = string.Equals(configuration["EnableLocalLog"] ?? "True", "True", StringComparison.OrdinalIgnoreCase);
            LocalLogPath = configuration["LocalLogPath"];
            UseAsyncWrapper = string.Equals(configuration["UseAsyncWrapper"] ?? "True", "True", StringComparison.OrdinalIgnoreCase);

            var environment = configuration.IsLive() ? "prod" : configuration.EnvironmentName();
            if (LocalLogPath == null)
            {
                // The ${event-context:...} token is left for NLog to resolve per event from the
                // SecurityClassification property, so each classification writes to its own
                // folder.
                var baseLogPath = @"C:\gslogs\${event-context:item=SecurityClassification}";
                LocalLogPath = Path.Combine(baseLogPath, environment.ToLower(), appName.ToLower());
            }

            // Doubled braces emit literal NLog tokens such as ${longdate}, while the environment
            // is fixed into the layout text at construction.
            DebugLayout = $"${{longdate}} ${{level}} {environment} ${{message}} ${{exception:format=toString}}";
        }

        public string LoggerName { get; set; }

        public bool EnableDebugLog { get; set; }

        public bool EnableLocalLog { get; set; }

        public string LocalLogPath { get; set; }

        public bool UseAsyncWrapper { get; set; }

        public string DebugLayout { get; set; }

        public IGSConfiguration Configuration { get; }
    }
}
