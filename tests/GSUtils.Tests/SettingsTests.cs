/*
 * Tests two file-backed stores, each starting from a random temp path with no file.
 * GeneralProperties saves and loads a string dictionary of application settings. Login remembers
 * the last server, catalog, user name and password in Login.xml inside the folder it is given.
 */
using System.Collections.Generic;
using System.IO;
using Syvetix.GSUtils;
using SyvetixUtilities;
using Xunit;

namespace GSUtils.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ApplicationSettingsSurviveSaveAndLoadAndAMissingFileHasNone()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "UserSettings.xml");
            // Neither the file nor its random folder exists yet; loading then gives an empty
            // dictionary rather than an error.
            Assert.Empty(GeneralProperties.GetApplicationSettings(file));

            // Saving into the missing folder succeeds; the key with "~" separators and the empty
            // value must both come back unchanged.
            GeneralProperties.SaveApplicationSettings(new Dictionary<string, string> { { "LastSeenCertificate~SRV~TWO", "01AB" }, { "Empty", "" } }, file);

            var loaded = GeneralProperties.GetApplicationSettings(file);
            Assert.Equal("01AB", loaded["LastSeenCertificate~SRV~TWO"]);
            Assert.Equal("", loaded["Empty"]);
        }

        [Fact]
        public void TheLastLoginIsRememberedInTheApplicationDataFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            using (var first = new Login(false, folder))
            {
                Assert.Null(first.Server);
                // The settings are written during this call or at disposal, so the second instance
                // can read them back from the same folder.
                first.SetLoginInfo("127.0.0.1,1433", "TWO", "sa", "Secret#1", false);
            }

            using (var next = new Login(false, folder))
            {
                Assert.Equal("127.0.0.1,1433", next.Server);
                Assert.Equal("TWO", next.Catalog);
                Assert.Equal("sa", next.Username);
                Assert.Equal("Secret#1", next.Password);
                Assert.False(next.IsWindowsAuth);
                // The password comes back in full, yet the file holds it in a form that is not
                // plain text.
                Assert.DoesNotContain("Secret#1", File.ReadAllText(Path.Combine(folder, "Login.xml")));
            }
        }
    }
}
