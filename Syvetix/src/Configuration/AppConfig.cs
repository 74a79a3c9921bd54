using Microsoft.Extensions.Configuration;

namespace Syvetix.Configuration
{
    /// <summary>
    /// Wraps <see cref="ConfigurationManager"/> and provides
    /// easy to use appSettings, connection strings, and custom configurations.
    /// </summary>
    public static class AppConfig
    {
        /// <summary>
        /// The application settings.
        /// </summary>
        public static AppSettingsHelper AppSettings { get; } = new AppSettingsHelper(new GSConfiguration(new ConfigurationBuilder().Build()));

        /// <summary>
        /// The connection strings.
        /// </summary>
        public static ConnectionStringsHelper ConnectionStrings { get; } = new ConnectionStringsHelper(new GSConfiguration(new ConfigurationBuilder().Build()));

        /// <summary>
        /// The custom configuration sections.
        /// </summary>
        public static CustomConfigSectionsHelper CustomSections { get; } = new CustomConfigSectionsHelper();
    }
}
