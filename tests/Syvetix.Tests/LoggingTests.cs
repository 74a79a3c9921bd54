/*
 * Tests the logging path in two ways. One builds a GSLogger from in-memory settings and checks the
 * single JSON line it writes into a fresh temporary folder. The other renders an NLog event
 * directly through JsonLayoutRenderer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json.Linq;
using Syvetix.Abstractions.Logging;
using Syvetix.Configuration;
using Xunit;

namespace Syvetix.Tests
{
    public class LoggingTests
    {
        /// <summary>
        /// Confidential context masks the password as "****", while Regulated context keeps it as
        /// written.
        /// </summary>
        [Theory]
        [InlineData(SecurityClassification.Confidential, "****")]
        [InlineData(SecurityClassification.Regulated, "hunter2")]
        public void LoggerWritesJsonLinesAndScrubsConfidentialContext(SecurityClassification classification, string shownPassword)
        {
            var dir = Path.Combine(Path.GetTempPath(), "syvetix-log-" + Guid.NewGuid().ToString("N"));
            var settings = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
            {
                ["LoggerName"] = "PayrollTest",
                ["LocalLogPath"] = dir,
                ["EnableDebugLog"] = "false",
                ["UseAsyncWrapper"] = "false",
                ["EnvironmentName"] = "qa",
            }).Build();
            // The logger reads its name, folder and environment from these settings through
            // GSConfiguration.
            ILogger logger = new GSLogger(new DefaultLoggerConfiguration(new GSConfiguration(settings)));

            try
            {
                // EnableDebugLog is false, so this call writes nothing, and lines.Single below
                // finds only the Error line.
                logger.Debug("dropped outside debug mode");
                logger.WithContext(new { Password = "hunter2", Employee = 42 })
                    .WithSecurityClassification(classification)
                    .WithException(new InvalidOperationException("boom"))
                    .WithTitle("Batch {0}", 9)
                    .Error("Posting failed for {0}", "TWO");

                // The log file is named after LoggerName in lower case.
                var lines = File.ReadAllLines(Path.Combine(dir, "payrolltest.log"));
                var json = JObject.Parse(lines.Single());
                Assert.Equal("Error", (string)json["Level"]);
                Assert.Equal("PayrollTest", (string)json["LoggerName"]);
                Assert.Equal("Posting failed for TWO", (string)json["Message"]);
                Assert.Equal("Batch 9", (string)json["Title"]);
                Assert.Equal("qa", (string)json["Environment"]);
                Assert.Equal("InvalidOperationException", (string)json["Exception"]["Type"]);
                // Only the password is masked; Employee stays 42 under either classification.
                Assert.Equal(shownPassword, (string)json["Context"]["Password"]);
                Assert.Equal(42, (int)json["Context"]["Employee"]);
                // The classification decides the masking but is not itself written to the line.
                Assert.Null(json["SecurityClassification"]);
            }
            finally
            {
                // The folder is removed even when an assertion fails.
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void MaskingAConfidentialContextLeavesTheEventsOwnContextAsItWas()
        {
            var context = new Dictionary<string, object> { ["Password"] = "hunter2" };
            var logEvent = new NLog.LogEventInfo(NLog.LogLevel.Error, "PayrollTest", "Posting failed");
            logEvent.Properties["Context"] = context;

            var json = JObject.Parse(new Syvetix.Online.Logging.JsonLayoutRenderer().Render(logEvent));

            Assert.Equal("****", (string)json["Context"]["Password"]);
            // Masking works on a copy, so the dictionary set on the event still holds the original
            // password.
            Assert.Equal("hunter2", context["Password"]);
        }
    }
}
