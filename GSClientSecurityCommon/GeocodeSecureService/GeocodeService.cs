using System;

namespace GSClientSecurityCommon.GeocodeSecureService
{
    /// <summary>
    /// The Geocode service client on the "GeocodeServiceSoap" endpoint of the program's .config;
    /// the selected product certificate is the client certificate.
    /// </summary>
    public class GeocodeService : GeocodeServiceSoapClient
    {
        public GeocodeService() : base("GeocodeServiceSoap")
        {
            var cert = CertManager.Instance.SelectedCert;
            if (cert != null)
                ClientCredentials.ClientCertificate.Certificate = cert.TheCert;
            // Opened here, as Mono's first-call open fails when several threads call at once.
            Open();
        }

        protected override GeocodeServiceSoap CreateChannel()
        {
            return ChannelWithoutSynchronizationContext<GeocodeServiceSoap>.Wrap(base.CreateChannel());
        }
    }

    // Callers de-duplicate jurisdictions with Contains, Distinct and dictionary keys.
    public partial class GeocodeResultJurisdiction
    {
        public override bool Equals(object obj)
        {
            var other = obj as GeocodeResultJurisdiction;
            return other != null && Segment == other.Segment && JurisdictionType == other.JurisdictionType && Jurisdiction == other.Jurisdiction
                && JurisdictionName == other.JurisdictionName && JurisdictionAbbreviation == other.JurisdictionAbbreviation && IsCertain == other.IsCertain
                && AgencySelfDescriptorName == other.AgencySelfDescriptorName && AgencySelfDescriptorValue == other.AgencySelfDescriptorValue;
        }

        public override int GetHashCode()
        {
            return ((Jurisdiction ?? "") + "~" + (JurisdictionType ?? "") + "~" + (Segment ?? "")).GetHashCode();
        }
    }
}
