/*
 * A plain data holder that pairs an integer EEDexID with a discovered code string and an optional
 * explanation; the three-argument constructor chains to the two-argument one, then sets
 * Explanation.
 */
namespace Syvetix.PayrollInspector.PayrollInspectorPackageStuffs
{
    public class GeoAssignedCode
    {
        public int EEDexID;
        public string OurDiscoveredPSDCode;
        public string Explanation;

        public GeoAssignedCode() { }
        public GeoAssignedCode(int eeDexID, string ourDiscoveredPSDCode)
        {
            EEDexID = eeDexID;
            OurDiscoveredPSDCode = ourDiscoveredPSDCode;

        }
        public GeoAssignedCode(int eeDexID, string ourDiscoveredPSDCode, string explanation) : this(eeDexID, ourDiscoveredPSDCode)
        {
            Explanation = explanation;
        }
    }
}
