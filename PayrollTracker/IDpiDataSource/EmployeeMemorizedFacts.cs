/*
 * Bundles facts gathered about one employee: two IDs, a tax code checksum, a display name, whether
 * a default location was assigned, and a geocode work record. The constructor sets these six,
 * while the Indiana home address histories and the address override stay null until a caller
 * assigns them.
 */
using System.Collections.Generic;
using GSClientSecurityCommon.GeocodeSecureService;

namespace IDpiDataSource
{
    public class EmployeeMemorizedFacts
    {
        public int                       DexID;
        public string                    NativeID;
        public int                       CurrentTaxCodesChecksum;
        public string                    NameFirstLast;
        public bool                      AssignedDefaultLocation; 
        public GeocodeWorkRecord         GeocodeEmployeeRecord;
        public List<HomeAddressHistory>  IndianaHomeAddressHistories;        
        public EmployeeAddressOverride   EmployeeAddressOverride;


        public EmployeeMemorizedFacts(int dexID, string nativeID, int currenttaxCodesChecksum, string nameFirstLast, bool assignedDefaultLocation, GeocodeWorkRecord workRecord)
        {
            this.DexID              = dexID;
            this.NativeID           = nativeID;
            this.CurrentTaxCodesChecksum = currenttaxCodesChecksum;
            this.NameFirstLast      = nameFirstLast;
            this.AssignedDefaultLocation = assignedDefaultLocation;
            this.GeocodeEmployeeRecord = workRecord;
        }
    }
}
