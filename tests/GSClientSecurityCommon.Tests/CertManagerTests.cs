/*
 * Checks that CertManager, configured for PayrollInspector, lists only that product's certificate
 * from the current user's personal store. The test installs two self-signed certificates that
 * differ in OU and O, configures the manager, lists the installed certificates and looks one up by
 * registration key. The test changes the real store, so the finally block removes both
 * certificates even when an assertion fails.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using GSClientSecurityCommon;
using Xunit;

namespace GSClientSecurityCommon.Tests
{
    public class CertManagerTests
    {
        // Subjects "CN=TEST-REG-KEY-1, OU=PayrollInspector, O=4321" and "CN=TEST-REG-KEY-1, OU=OtherProduct, O=99".
        const string ProductCert = "MIICZDCCAc2gAwIBAgIUaV3bQo1ZakmriIX+ImZNbrh0QyowDQYJKoZIhvcNAQELBQAwQzEXMBUGA1UEAwwOVEVTVC1SRUctS0VZLTExGTAXBgNVBAsMEFBheXJvbGxJbnNwZWN0b3IxDTALBgNVBAoMBDQzMjEwIBcNMjYxMjEzMTkyNzIwWhgPMjEyNjExMTkxOTI3MjBaMEMxFzAVBgNVBAMMDlRFU1QtUkVHLUtFWS0xMRkwFwYDVQQLDBBQYXlyb2xsSW5zcGVjdG9yMQ0wCwYDVQQKDAQ0MzIxMIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQDQYLANacYk6YJ2GnQy1QUFeS+yMTtjHikuRZVbVGixzO8ctTx+z+z8wZDgTvDiv4SDW9nmmsshO+pynApB6WBqpxDMrwFTJJPeEM1irDENArGgE5eqoZvfAxTOj4akMT1E6fLCenffjhJ3/vQgz6bJpGebrICszRJw8u+NDnECyQIDAQABo1MwUTAdBgNVHQ4EFgQU1j9XCdbp9Yhuj4oNHLKf5GVDdr0wHwYDVR0jBBgwFoAU1j9XCdbp9Yhuj4oNHLKf5GVDdr0wDwYDVR0TAQH/BAUwAwEB/zANBgkqhkiG9w0BAQsFAAOBgQCINHwO+6xD97UPRSQX5sGNJGHOJ893FpXZKkY7BxnV4wB71IwvH3RZ+DHVnTD4eDjTj3V3xnpWSt6cBcexMkBoJiuH1ZhTR3vb4DC4JvMoKWTHZZsOMv7XTYBbdKn0wqT4CywzfTMgQm2ItQiT6Uym49QZGK488feE/tj1PI0Y8g==";
        const string OtherProductCert = "MIICWDCCAcGgAwIBAgIULOolVRzsHtDBhYxJnXrnYL3XZm4wDQYJKoZIhvcNAQELBQAwPTEXMBUGA1UEAwwOVEVTVC1SRUctS0VZLTExFTATBgNVBAsMDE90aGVyUHJvZHVjdDELMAkGA1UECgwCOTkwIBcNMjYxMjEzMTkyNzIwWhgPMjEyNjExMTkxOTI3MjBaMD0xFzAVBgNVBAMMDlRFU1QtUkVHLUtFWS0xMRUwEwYDVQQLDAxPdGhlclByb2R1Y3QxCzAJBgNVBAoMAjk5MIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQC5XEhBCGd9QAiqfZrHr5FRz5I7PAwFSnErzZn+mzuVdu1Ei2L6rpA77I4cC+UROIHeEFKCxNxf8QJwMdSaN4rc8vNVQdMmOerEHO6kMJraThl06xiyreN+9/9yeibdhZipcE5Ja3cqAYf+ztAld58rEi9wnOyhxZukoOVuMUW7xQIDAQABo1MwUTAdBgNVHQ4EFgQUI2NqxYZDnuDSgluzjCVgQVGIcYowHwYDVR0jBBgwFoAUI2NqxYZDnuDSgluzjCVgQVGIcYowDwYDVR0TAQH/BAUwAwEB/zANBgkqhkiG9w0BAQsFAAOBgQCFf75e3M1DTLK4nUFSbd+3P9+5bS9UZj9Es/2m/Sic6+I/FxkqA1NBx/3eXqejRKIw2cTMhELzLSk74RNQNR33kYxeHC86m5qsJzDU/nbZh22sYllWU7IP3NT/Ea0v8VI/sH2oaNYVlGpkvWKTJvlvyatQQdIpPUvK35mFQZZ4qw==";

        [Fact]
        public void InstalledProductCertsCarryTheirCompanyAndAnswerForTheirRegistrationKey()
        {
            var mine = new X509Certificate2(Convert.FromBase64String(ProductCert));
            var other = new X509Certificate2(Convert.FromBase64String(OtherProductCert));
            // Opens the real current-user personal store read-write, because the certificates must
            // be installed where CertManager will look.
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(mine);
            store.Add(other);
            try
            {
                // Has to run before GetInstalledUserCerts and RegToCert, because the product given
                // here decides which certificates count.
                CertManager.Instance.ConfigureForProduct(StoreLocation.CurrentUser, CertManager.ProductName.PayrollInspector);
                var installed = CertManager.GetInstalledUserCerts().ToList();

                // The certificate is matched by serial number, because both certificates share the
                // same CN.
                var found = Assert.Single(installed, c => c.TheCert.SerialNumber == mine.SerialNumber);
                // 4321 is the O value in this certificate's subject.
                Assert.Equal(4321, found.ParentCompanyID);
                // The other product's certificate is in the same store, yet it must not be listed.
                Assert.DoesNotContain(installed, c => c.TheCert.SerialNumber == other.SerialNumber);
                // The CN value works as the registration key; both certificates carry it, so the
                // lookup has to return the configured product's certificate.
                Assert.Equal(mine.SerialNumber, CertManager.RegToCert("TEST-REG-KEY-1").SerialNumber);
            }
            finally
            {
                // Removal runs in finally, so a failed assertion doesn't leave test certificates
                // in the user's store.
                store.Remove(mine);
                store.Remove(other);
                store.Close();
            }
        }
    }
}
