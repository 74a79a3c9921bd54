using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace GSClientSecurityCommon
{
    /// <summary>
    /// Client certificates of a product in an X509 "My" store. A product certificate carries the
    /// product name as its OU and the parent company ID as its O; the selected one is presented to
    /// the secure services.
    /// </summary>
    public class CertManager
    {
        public enum ProductName
        {
            PayrollInspector
        }

        public class InstalledCert
        {
            public X509Certificate2 TheCert { get; private set; }
            public int ParentCompanyID { get; private set; }

            public InstalledCert(X509Certificate2 cert)
            {
                TheCert = cert;
                int pcid;
                ParentCompanyID = int.TryParse(NamePart(cert.Subject, "O"), out pcid) ? pcid : 0;
            }
        }

        public static CertManager Instance { get; } = new CertManager();

        private StoreLocation location = StoreLocation.CurrentUser;
        private ProductName product = ProductName.PayrollInspector;

        public InstalledCert SelectedCert { get; private set; }

        public void ConfigureForProduct(StoreLocation location, ProductName product)
        {
            this.location = location;
            this.product = product;
            SelectedCert = null;
        }

        public void SwapSelectedInstalledCert(InstalledCert cert)
        {
            SelectedCert = cert;
        }

        public static IEnumerable<InstalledCert> GetInstalledUserCerts()
        {
            var store = new X509Store(StoreName.My, Instance.location);
            try
            {
                store.Open(OpenFlags.ReadOnly);
                return store.Certificates.Cast<X509Certificate2>()
                    .Where(c => NamePart(c.Subject, "OU") == Instance.product.ToString())
                    .Select(c => new InstalledCert(c))
                    .ToList();
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>
        /// The product certificate issued for a registration key (its CN): the installed one, or a
        /// new self-signed one that is installed and returned.
        /// </summary>
        public static X509Certificate2 RegToCert(string registrationKey)
        {
            var existing = GetInstalledUserCerts().FirstOrDefault(c => NamePart(c.TheCert.Subject, "CN") == registrationKey);
            if (existing != null)
                return existing.TheCert;

            var cert = CreateSelfSigned("CN=" + registrationKey + ", OU=" + Instance.product);
            var store = new X509Store(StoreName.My, Instance.location);
            try
            {
                store.Open(OpenFlags.ReadWrite);
                store.Add(cert);
            }
            finally
            {
                store.Close();
            }
            return cert;
        }

        // Kept apart so that finding an installed certificate never loads CertificateRequest,
        // which Mono does not provide.
        private static X509Certificate2 CreateSelfSigned(string subject)
        {
            using (var rsa = RSA.Create(2048))
            {
                var request = new CertificateRequest(new X500DistinguishedName(subject), rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                using (var created = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(10)))
                    return new X509Certificate2(created.Export(X509ContentType.Pfx), (string)null, X509KeyStorageFlags.PersistKeySet | X509KeyStorageFlags.UserKeySet);
            }
        }

        private static string NamePart(string distinguishedName, string key)
        {
            foreach (var part in distinguishedName.Split(','))
            {
                var kv = part.Split(new[] { '=' }, 2);
                if (kv.Length == 2 && kv[0].Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                    return kv[1].Trim();
            }
            return null;
        }
    }
}
