/*
 * Tests how GSConfiguration resolves a key and how AppSettingsHelper turns raw setting strings
 * into typed values with fallbacks. The lookup test creates a separate AppDomain whose
 * configuration file is this assembly's .config. It creates AppConfigReader there through a
 * remoting proxy, reads a fixed set of keys, and unloads the domain in finally. Each typed-setting
 * test builds its helper from a one-entry in-memory configuration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Extensions.Configuration;
using Syvetix.Configuration;
using Xunit;

namespace Syvetix.Tests
{
    public class ConfigurationTests
    {
        private enum Mode { Off, Batch }

        /// <summary>
        /// Wraps a one-entry configuration for the helper; the fallback case reads a key other than
        /// the one stored.
        /// </summary>
        private static AppSettingsHelper Settings(string key, string value) =>
            new AppSettingsHelper(new GSConfiguration(new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string> { [key] = value }).Build()));

        // The runner may share its own AppDomain (and .config) with the tests, so the app.config
        // lookups run in a domain that has this assembly's App.config.
        public class AppConfigReader : MarshalByRefObject
        {
            /// <summary>
            /// Returns seven values in the fixed order the test expects. An injected Region wins
            /// over app.config, an empty injected Zone falls through to app.config, and a key found
            /// nowhere gives null. Company resolves through ConnectionStringsHelper, and through
            /// the AddAppConfig source both as ConnectionStrings:Company and as plain Company.
            /// </summary>
            public string[] Read()
            {
                var configuration = new GSConfiguration(new ConfigurationBuilder()
                    .AddInMemoryCollection(new Dictionary<string, string> { ["Region"] = "injected", ["Zone"] = "" }).Build());
                var appConfig = new ConfigurationBuilder().AddAppConfig().Build();
                return new[]
                {
                    configuration["Region"], configuration["Zone"], configuration["Missing"],
                    new ConnectionStringsHelper(configuration).GetConnectionString("Company"),
                    appConfig["ConnectionStrings:Company"], appConfig["Company"], appConfig["Zone"],
                };
            }
        }

        [Fact]
        public void ConfigurationLooksInSettingsThenAppConfigThenConnectionStrings()
        {
            var assembly = typeof(AppConfigReader).Assembly;
            // Because AppConfigReader is a MarshalByRefObject, its instance lives in the new
            // domain and the test calls it through a proxy.
            var domain = AppDomain.CreateDomain("app-config", null, new AppDomainSetup
            {
                ApplicationBase = Path.GetDirectoryName(assembly.Location),
                ConfigurationFile = assembly.Location + ".config",
            });
            try
            {
                var reader = (AppConfigReader)domain.CreateInstanceAndUnwrap(assembly.FullName, typeof(AppConfigReader).FullName);
                const string company = "Data Source=127.0.0.1,1433;Initial Catalog=TWO";
                Assert.Equal(new[] { "injected", "from-app-config", null, company, company, company, "from-app-config" }, reader.Read());
            }
            finally
            {
                // Unloading in finally means the domain does not outlive a failed assertion.
                AppDomain.Unload(domain);
            }
            // A null key is rejected with ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => new GSConfiguration()[null]);
        }

        /// <summary>
        /// The fallback 7 is returned when the text is not an integer or lies outside the range
        /// bounded by 0 and 100: 150 and -1 fall back, while 42 is kept.
        /// </summary>
        [Theory]
        [InlineData("42", 42)]
        [InlineData("150", 7)]
        [InlineData("-1", 7)]
        [InlineData("forty", 7)]
        public void IntegerSettingFallsBackWhenUnparsableOrOutOfRange(string value, int expected)
        {
            Assert.Equal(expected, Settings("Limit", value).GetAppSettingAsInt32("Limit", 7, 0, 100));
        }

        [Fact]
        public void TypedSettingsParseOrFallBack()
        {
            Assert.True(Settings("On", "TRUE").GetAppSettingAsBoolean("On"));
            Assert.True(Settings("On", "yes").GetAppSettingAsBoolean("On", true));
            Assert.Equal(2.5m, Settings("Rate", "2.5").GetAppSettingAsDecimal("Rate"));
            Assert.Equal(Mode.Batch, Settings("Mode", "Batch").GetAppSettingAsEnum("Mode", Mode.Off));
            // Enum parsing is case-sensitive here: batch does not match Batch, so the default Off
            // is returned.
            Assert.Equal(Mode.Off, Settings("Mode", "batch").GetAppSettingAsEnum("Mode", Mode.Off));
            // Empty entries between commas are dropped, and whitespace-only text gives an empty
            // list.
            Assert.Equal(new[] { "TWO", "THREE" }, Settings("Companies", "TWO,,THREE").GetAppSettingAsCsv("Companies"));
            Assert.Empty(Settings("Companies", "  ").GetAppSettingAsCsv("Companies"));
            Assert.Equal("fallback", Settings("Other", "x").GetAppSettingAsString("Name", "fallback"));
            Environment.SetEnvironmentVariable("SYVETIX_TEST_DIR", "/data");
            // %NAME% references to environment variables are expanded, so the path becomes
            // /data/logs.
            Assert.Equal("/data/logs", Settings("Logs", "%SYVETIX_TEST_DIR%/logs").GetAppSettingAsPath("Logs"));
        }
    }
}
