/*
 * Tests three things about the updater: how its silent-mode launch argument maps to SilentModes,
 * how the update history spaces silent checks per product, and that the update mode and company ID
 * are sent with an update check. That last test runs against a local UpdateFeed. The tests set
 * static state (the history file path, MainClass fields, Transmit.ServiceUrl) and reset it at
 * their end.
 */
using System;
using System.IO;
using System.Linq;
using Syvetix.GSUpdate;
using Syvetix.GSUtils;
using Xunit;

namespace GSUpdate.Tests
{
    public class UpdaterModeTests
    {
        /// <summary>
        /// Names match regardless of case ("semisilent"), and an argument that names no other mode,
        /// such as "NOTSILENT" or "0", gives Enabled.
        /// </summary>
        [Theory]
        [InlineData("ForcedSilent", SilentModes.ForcedSilent)]
        [InlineData("semisilent", SilentModes.SemiSilent)]
        [InlineData("Disabled", SilentModes.Disabled)]
        [InlineData("UpdateOnlyNoRestart", SilentModes.UpdateOnlyNoRestart)]
        [InlineData("NOTSILENT", SilentModes.Enabled)]
        [InlineData("0", SilentModes.Enabled)]
        public void TheLaunchArgumentPicksTheMode(string silentArg, SilentModes expected)
        {
            using (var form = new Syvetix.GSUpdate.GSUpdate(new DPIInfo(), silentArg, "127.0.0.1,1433", "TWO"))
            {
                Assert.Equal(expected, form.silentMode);
            }
        }

        [Fact]
        public void SilentChecksOfAProductWaitItsIntervalBetweenChecks()
        {
            // A fresh random file, so the first check for any product finds no history.
            UpdateHistoryCollection.HistoryFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var dpi = new DPIInfo();
            var start = new DateTime(2024, 3, 1, 8, 0, 0, DateTimeKind.Utc);
            // Asks whether product id may check at time when, given the DPIInfo wait interval and
            // time unit.
            Func<DateTime, string, bool> check = (when, id) => UpdateHistoryCollection.ShouldICheck(id, dpi.IntervalToWaitBetweenSilentUpdateChecks, dpi.TimeIntervalForSilentUpdateChecks, when);

            Assert.True(check(start, "DPI"));
            // Worked trace: DPI checks at 0 hours, is refused at 35 and allowed at 36. Then 71 is
            // again only 35 hours after the allowed check and is refused, so each true answer
            // records a check. CRM3 has its own history and is allowed at 35.
            Assert.False(check(start.AddHours(35), "DPI"));
            Assert.True(check(start.AddHours(35), "CRM3"));
            Assert.True(check(start.AddHours(36), "DPI"));
            Assert.False(check(start.AddHours(71), "DPI"));

            File.Delete(UpdateHistoryCollection.HistoryFile);
            UpdateHistoryCollection.HistoryFile = null;
        }

        [Fact]
        public void TheProgramsUpdateModeAndCompanyPickTheFeedOfItsCheck()
        {
            // as MainClass stores "UpdateMode:Internal" and "PCID:42" from the program's launch
            MainClass.UpdateMode = "Internal";
            MainClass.ParentCompanyID = 42;
            using (var feed = new GSUtils.Tests.UpdateFeed())
            using (var form = new Syvetix.GSUpdate.GSUpdate(new DPIInfo(), "Enabled", "127.0.0.1,1433", "TWO"))
            {
                // Only this key and file are offered, so exactly one needed update shows the check
                // reached the feed.
                feed.Add("PayrollInspector\\Literals", "InternalOnly.xml", "internal");
                Transmit.ServiceUrl = feed.Url;
                form.CheckForUpdates();

                Assert.Equal("InternalOnly.xml", form.neededUpdates.Updates.Single().FileName);
                var ask = feed.Requests.Single();
                // The request the feed logged shows the static MainClass values were sent as the
                // updateMode and parentCompanyID parameters.
                Assert.Equal("Internal", ask.Elements().Single(e => e.Name.LocalName == "updateMode").Value);
                Assert.Equal("42", ask.Elements().Single(e => e.Name.LocalName == "parentCompanyID").Value);
            }
            MainClass.UpdateMode = "Standard";
            MainClass.ParentCompanyID = 0;
            Transmit.ServiceUrl = null;
        }
    }
}
