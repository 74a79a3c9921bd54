/*
 * Checks that EncryptArgs joins the launch arguments with commas and encrypts them with
 * GSUtils.Crypto's Key and IV, so the password doesn't appear in the result.
 */
using Syvetix.Crypto;
using Xunit;

namespace GSUtils.Tests
{
    public class CryptoTests
    {
        [Fact]
        public void LoggedLaunchArgumentsHideThePasswordAndDecryptBackToTheArguments()
        {
            string[] args = { "127.0.0.1,1433", "TWO", "sa", "Secret#1" };

            string logged = Syvetix.GSUtils.Crypto.EncryptArgs(args);

            Assert.DoesNotContain("Secret#1", logged);
            Assert.Equal("127.0.0.1,1433,TWO,sa,Secret#1", new AESEncryption(Syvetix.GSUtils.Crypto.Key, Syvetix.GSUtils.Crypto.IV).Decrypt(logged));
            // CryptIt on the comma-joined string gives the same text, so the output is the same
            // for the same input.
            Assert.Equal(logged, Syvetix.GSUtils.Crypto.CryptIt(string.Join(",", args)));
        }
    }
}
