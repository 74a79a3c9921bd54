/*
 * Resolves a key from three sources in order: the wrapped IConfiguration, then .config
 * appSettings, then, for "ConnectionStrings:" keys, the named .config connection string. Empty
 * values count as missing and fall through. The parameterless constructor leaves IConfiguration
 * null, so only the .config sources are read.
 */
using System;
using System.Configuration;
using Microsoft.Extensions.Configuration;

namespace Syvetix.Configuration
{
    public class GSConfiguration : IGSConfiguration
    {
        public GSConfiguration()
        {
        }

        public GSConfiguration(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public string this[string key]
        {
            get
            {
                if (key == null) throw new ArgumentNullException("key");
                var value = Configuration?[key];
                if (!string.IsNullOrEmpty(value)) return value;
                value = ConfigurationManager.AppSettings[key];
                if (!string.IsNullOrEmpty(value)) return value;
                if (key.StartsWith("ConnectionStrings:"))
                {
                    // Example: "ConnectionStrings:a:b" splits at the first colon and looks up
                    // "a:b".
                    var connectionName = key.Substring(key.IndexOf(":", StringComparison.Ordinal) + 1);
                    value = ConfigurationManager.ConnectionStrings[connectionName]?.ConnectionString;
                }

                return value;
            }
        }

        private IConfiguration Configuration { get; }
    }
}
