/*
 * Parses a string into an IP address, giving null when parsing fails.
 */
using System.Net;

namespace Syvetix.Extensions
{
    public static class IPAddressExtensions
    {
        public static IPAddress ToIPAddressOrNull(this string str) =>
            IPAddress.TryParse(str, out var address) ? address : null;
    }
}
