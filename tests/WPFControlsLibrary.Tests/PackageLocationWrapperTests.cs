/*
 * Checks how a location wrapper derives its status, at-risk flag and counts from the geocode
 * marker and manual flag, and its SDI flag from the state.
 */
using Syvetix.GSUtils;
using WPFControlsLibrary.Models;
using Xunit;

namespace WPFControlsLibrary.Tests
{
    public class PackageLocationWrapperTests
    {
        [Theory]
        [InlineData(null, false, "ONSERVICE", false, 0, 0)]
        [InlineData("", false, "ONSERVICE", false, 0, 0)]
        [InlineData("! ", false, "PREPARATION", true, 0, 2)]
        [InlineData("? ", false, "RECOMMENDATIONS", true, 0, 2)]
        [InlineData("~ ", false, "PENDINGRECOMMENDATIONS", true, 1, 2)]
        [InlineData("! ", true, "ONSERVICE", false, 0, 0)]
        public void StatusFollowsTheGeocodeMarkerUnlessEditedByHand(string prefix, bool manual, string status, bool atRisk, int pending, int atRiskJurs)
        {
            var location = new GreatPlains.PackageLocation { LocationID = "L1", State = "PA", Prefix = prefix };

            var wrapper = new PackageLocationWrapper(location, "US-PA", "", " ", manual);

            Assert.Equal(status, wrapper.VisibilityStatus);
            // IsBeingPrepared must be true exactly when the status is PREPARATION.
            Assert.Equal(status == "PREPARATION", wrapper.IsBeingPrepared);
            Assert.Equal(atRisk, wrapper.IsAtRisk);
            Assert.Equal(pending, wrapper.PendingRecommendations);
            Assert.Equal(atRiskJurs, wrapper.AtRiskJurisdictions);
        }

        [Theory]
        [InlineData("CA", true)]
        [InlineData(" nj ", true)]
        [InlineData("PA", false)]
        [InlineData(null, false)]
        public void SdiIsSetForStatesWithStateDisabilityInsurance(string state, bool sdi)
        {
            var location = new GreatPlains.PackageLocation { LocationID = "L1", State = state };

            Assert.Equal(sdi, new PackageLocationWrapper(location, "", "", "", false).SDI);
        }
    }
}
