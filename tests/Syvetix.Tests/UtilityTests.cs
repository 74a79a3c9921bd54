/*
 * Covers AES text encryption, federal holiday rules, the interval stopwatch, ASCII file helpers
 * and path resolution, image resizing, color conversion, expression-based member naming and
 * name-based enum conversion. The fixed Key and Vector make encryption repeatable, so ciphertexts
 * can be compared across calls. The file test works in a fresh temporary directory and deletes it
 * in finally whatever the outcome.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Syvetix.Abstractions.Logging;
using Syvetix.Abstractions.Reflection;
using Syvetix.Crypto;
using Syvetix.Drawing;
using Syvetix.Extensions;
using Syvetix.IO;
using Syvetix.Utilities;
using Xunit;

namespace Syvetix.Tests
{
    public class UtilityTests
    {
        /// <summary>
        /// The values differ from those of ExtensionTests.Status, so a match can only come from
        /// names: Active maps to 9 although its source value is 1, and Leave has no counterpart.
        /// </summary>
        public enum Shift { Night = 4, Active = 9 }

        /// <summary>
        /// 32 bytes suit an AES-256 key, and the 16-byte vector is one AES block.
        /// </summary>
        private static readonly byte[] Key = Enumerable.Range(1, 32).Select(i => (byte)i).ToArray();
        private static readonly byte[] Vector = Enumerable.Range(100, 16).Select(i => (byte)i).ToArray();

        [Fact]
        public void AesRoundTripsTextThroughBase64()
        {
            var aes = new AESEncryption(Key, Vector);

            var cipher = aes.Encrypt("SSN 123-45-6789 – Zoë");

            // With a fixed IV, the same text gives the same ciphertext every time.
            Assert.Equal(cipher, aes.Encrypt("SSN 123-45-6789 – Zoë"));
            // Reading the decoded bytes as characters shows that the plaintext digits do not
            // appear in the ciphertext.
            Assert.DoesNotContain("123", Convert.FromBase64String(cipher).Select(b => (char)b).JoinString());
            Assert.Equal("SSN 123-45-6789 – Zoë", aes.Decrypt(cipher));
            // A 15-byte input is padded up to one 16-byte block.
            Assert.Equal(16, aes.Encrypt(new byte[15]).Length);
        }

        [Fact]
        public void AesRejectsForeignCiphertext()
        {
            var cipher = new AESEncryption(Key, Vector).Encrypt("payroll");
            // XOR with a constant changes every key byte, so decrypting with the other key fails
            // with a CryptographicException or one of its subclasses.
            var other = new AESEncryption(Key.Select(b => (byte)(b ^ 0x5A)).ToArray(), Vector);

            Assert.ThrowsAny<CryptographicException>(() => other.Decrypt(cipher));
            // Base64 decoding fails first, so a FormatException comes before any decryption.
            Assert.Throws<FormatException>(() => other.Decrypt("not base64!"));
        }

        [Theory]
        [InlineData("2024-01-01", true)]  // New Year
        [InlineData("2024-01-15", true)]  // MLK: third Monday, on its anchor day
        [InlineData("2024-02-19", true)]  // Presidents
        [InlineData("2024-05-27", true)]  // Memorial: last Monday
        [InlineData("2024-09-02", true)]  // Labor
        [InlineData("2024-10-14", true)]  // Columbus
        [InlineData("2024-11-11", true)]  // Veterans
        [InlineData("2024-11-28", true)]  // Thanksgiving: fourth Thursday
        [InlineData("2024-11-21", false)]
        [InlineData("2024-05-20", false)]
        [InlineData("2050-01-17", true)]  // outside the cached years
        [InlineData("2050-11-24", true)]
        [InlineData("2050-11-17", false)]
        public void FederalHolidaysFallOnTheirRuleDays(string date, bool holiday)
        {
            // Adding 15 hours shows that the time of day is ignored. The false rows fall a week
            // before Thanksgiving and Memorial Day. The 2050 rows check rule-based dates beyond
            // the cached years.
            Assert.Equal(holiday, DateTime.Parse(date).AddHours(15).IsFederalHoliday());
        }

        [Fact]
        public void StopwatchRecordsNamedAndNumberedIntervals()
        {
            var stopwatch = new Syvetix.Timing.Stopwatch();

            // Start with a name labels the interval; an unnamed interval is labeled by its
            // position.
            stopwatch.Start("load");
            stopwatch.Start();
            stopwatch.Pause();
            Assert.False(stopwatch.IsRunning);
            // Unpause after Pause resumes the current interval, while Unpause after Stop opens a
            // new one, giving three intervals in all.
            stopwatch.Unpause();
            stopwatch.Stop();
            stopwatch.Unpause();
            stopwatch.Stop();

            Assert.Equal(new[] { "load", "Interval 2", "Interval 3" }, stopwatch.Intervals.Select(i => i.Name));
        }

        [Fact]
        public void FileHelpersWriteAsciiAndResolveRelativePaths()
        {
            var dir = Path.Combine(Path.GetTempPath(), "syvetix-io-" + Guid.NewGuid().ToString("N"));
            var file = Path.Combine(dir, "sub", "note.txt");
            try
            {
                // WriteTextAsync creates the missing sub directory and writes ASCII, so ë becomes
                // '?' and the file holds three bytes.
                AsyncHelper.RunSync(() => AsyncOperations.WriteTextAsync(file, "Zoë"));
                Assert.Equal("Zo?", AsyncHelper.RunSync(() => AsyncOperations.ReadTextAsync(file)));
                Assert.Equal(3, AsyncHelper.RunSync(() => AsyncOperations.ReadAllBytesAsync(file)).Length);
                // A relative path is resolved against the directory of the second argument; a
                // rooted path is returned unchanged.
                Assert.Equal(Path.Combine(dir, "sub", "other.txt"), PathEx.GetRootedPath("other.txt", file));
                Assert.Equal(file, PathEx.GetRootedPath(file, "/ignored/x"));
            }
            finally
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ImagesShrinkToFitButNeverGrow()
        {
            byte[] Png(int width, int height)
            {
                using (var bitmap = new Bitmap(width, height))
                using (var stream = new MemoryStream())
                {
                    bitmap.Save(stream, ImageFormat.Png);
                    return stream.ToArray();
                }
            }

            var small = Png(40, 30);
            // An image already within the limit comes back as the same array instance, not a
            // re-encoded copy.
            Assert.Same(small, ImageHelper.ResizeImage(small, 100));
            // 300 by 400 is scaled so the longer side becomes 100: a factor of 0.25 gives 75 by
            // 100.
            using (var resized = Image.FromStream(new MemoryStream(ImageHelper.ResizeImage(Png(300, 400), 100))))
                Assert.Equal(new Size(75, 100), resized.Size);
            Assert.Equal("#FF8000", ColorHelper.ArgbToHex("2147450880"));
        }

        [Fact]
        public void ReflectNamesMemberChainsAndEnumsConvertByName()
        {
            // GetDeepNameFor joins the member chain with dots, GetTypeFor gives the type of the
            // last member, and GetNameFor on a method call gives the method name. A call that is
            // not a member chain makes GetDeepNameFor throw ArgumentException.
            Assert.Equal("Configuration.LoggerName", Reflect<ILogger>.GetDeepNameFor(l => l.Configuration.LoggerName));
            Assert.Equal(typeof(bool), Reflect<ILogger>.GetTypeFor(l => l.Configuration.EnableDebugLog));
            Assert.Equal("Log", Reflect<ILogger>.GetNameFor(l => l.Log(null)));
            Assert.Throws<ArgumentException>(() => Reflect<ILogger>.GetDeepNameFor(l => l.ToString()));
            Assert.Equal(Shift.Active, EnumUtils.ConvertByName<ExtensionTests.Status, Shift>(ExtensionTests.Status.Active));
            Assert.False(EnumUtils.TryConvertByName<ExtensionTests.Status, Shift>(ExtensionTests.Status.Leave, out _));
            // int is not an enum, so ConvertByName throws ArgumentException.
            Assert.Throws<ArgumentException>(() => EnumUtils.ConvertByName<int, Shift>(1));
        }
    }
}
