using System;
using System.ServiceModel;

namespace GSClientSecurityCommon.GSSecureService
{
    /// <summary>
    /// The GS service client on the "GSSecureServiceSoap" endpoint of the program's .config. A
    /// non-empty refreshCacheID travels in the address query so no cache between here and the
    /// service answers the call; the selected product certificate is the client certificate.
    /// </summary>
    public class GSService : GSSecureServiceSoapClient
    {
        public GSService(string refreshCacheID) : base("GSSecureServiceSoap")
        {
            if (!String.IsNullOrEmpty(refreshCacheID))
            {
                var uri = new UriBuilder(Endpoint.Address.Uri);
                uri.Query = (uri.Query.Length > 1 ? uri.Query.Substring(1) + "&" : "") + "refreshcacheid=" + Uri.EscapeDataString(refreshCacheID);
                Endpoint.Address = new EndpointAddress(uri.Uri, Endpoint.Address.Identity, Endpoint.Address.Headers);
            }
            var cert = CertManager.Instance.SelectedCert;
            if (cert != null)
                ClientCredentials.ClientCertificate.Certificate = cert.TheCert;
            // Opened here, as Mono's first-call open fails when several threads call at once.
            Open();
        }

        protected override GSSecureServiceSoap CreateChannel()
        {
            return ChannelWithoutSynchronizationContext<GSSecureServiceSoap>.Wrap(base.CreateChannel());
        }
    }
}
