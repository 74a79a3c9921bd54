/*
 * Tests an update round trip against a local UpdateFeed. The folder starts with one unchanged file
 * and one changed file. The feed also offers a file the folder lacks, plus one under a key that
 * isn't requested. GetNeededUpdates3 must return only the changed and missing files, with the
 * matching flags, and send the company and mode. ApplyUpdates must then write them so that nothing
 * further is needed.
 */
using System.IO;
using System.Linq;
using Syvetix.GSUtils;
using Xunit;

namespace GSUtils.Tests
{
    public class TransmitTests
    {
        [Fact]
        public void OnlyMissingOrChangedFilesAreNeededAndApplyingThemBringsTheFolderUpToDate()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Same.xml"), "same");
            File.WriteAllText(Path.Combine(folder, "Changed.dll"), "old");
            using (var feed = new UpdateFeed())
            {
                feed.Add("PayrollInspector", "Same.xml", "same");
                // Marked not transparent, which makes AllUpdatesTransparent false for the whole
                // collection.
                feed.Add("PayrollInspector", "Changed.dll", "new", transparent: false);
                feed.Add("PayrollInspector", "Missing.sql", "select 1");
                // Listed under a key the request doesn't name, so the feed never offers it.
                feed.Add("Other", "Elsewhere.xml", "not requested");
                Transmit.ServiceUrl = feed.Url;

                var reqs = new Transmit.FileInfoRequestCollection();
                reqs.AddFileRequest(folder, "PayrollInspector");
                UpdateCollection updates = Transmit.GetNeededUpdates3(reqs, "TWO", 42, "Internal");

                Assert.Equal(new[] { "Changed.dll", "Missing.sql" }, updates.Updates.Select(u => u.FileName).OrderBy(n => n));
                Assert.False(updates.AllUpdatesTransparent);
                // Missing.sql is the only .sql file among the updates, and no file has a .cnk
                // name.
                Assert.True(updates.HasSQL);
                Assert.False(updates.HasCNK);
                var ask = feed.Requests.Single();
                Assert.Equal("42", ask.Elements().Single(e => e.Name.LocalName == "parentCompanyID").Value);
                Assert.Equal("Internal", ask.Elements().Single(e => e.Name.LocalName == "updateMode").Value);

                Transmit.ApplyUpdates(updates, false);

                Assert.Equal("new", File.ReadAllText(Path.Combine(folder, "Changed.dll")));
                Assert.Equal("select 1", File.ReadAllText(Path.Combine(folder, "Missing.sql")));
                // After applying, the local files hash the same as the feed's copies, so the same
                // requests need nothing.
                Assert.Empty(Transmit.GetNeededUpdates2(reqs, null));
            }
            Directory.Delete(folder, true);
        }
    }
}
