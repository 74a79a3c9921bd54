/*
 * Reads the value of a claim by type from a principal, reporting failure through the return value.
 */
using System.Linq;
using System.Security.Claims;
using System.Security.Principal;

namespace Syvetix.Extensions
{
    public static class IPrincipalExtensions
    {
        public static bool TryGetClaimValue(this IPrincipal principal, string claimType, out string claimValue)
        {
            // A principal that is not claims-based counts as having no claims.
            var claimsPrincipal = principal as ClaimsPrincipal;

            if (claimsPrincipal == null)
            {
                claimValue = null;
                return false;
            }

            // Only the first claim of the given type is used, and the type must match exactly with
            // a case-sensitive comparison.
            var claim = claimsPrincipal.Claims.Where(c => c.Type == claimType).FirstOrDefault();

            if (claim == null)
            {
                claimValue = null;
                return false;
            }

            claimValue = claim.Value;
            return true;
        }


    }
}
