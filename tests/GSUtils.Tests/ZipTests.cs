/*
 * Zips a tab-delimited record with ZipUtils.ZipUtility.ZipFile and checks that
 * Syvetix.Utils.ZipUtils.UnzipFile gives back the same bytes.
 */
using System.Text;
using Xunit;

namespace GSUtils.Tests
{
    public class ZipTests
    {
        [Fact]
        public void ZippedContentUnzipsToTheSameBytes()
        {
            byte[] content = Encoding.ASCII.GetBytes("1\tEMP01\tJane\tDoe\t\t1 Main St\t\t\tPittsburgh\tPA\t15222");

            byte[] zipped = ZipUtils.ZipUtility.ZipFile(content, "delimitedFile");

            // Shows that ZipFile changes the bytes rather than passing them through.
            Assert.NotEqual(content, zipped);
            Assert.Equal(content, Syvetix.Utils.ZipUtils.UnzipFile(zipped));
        }
    }
}
