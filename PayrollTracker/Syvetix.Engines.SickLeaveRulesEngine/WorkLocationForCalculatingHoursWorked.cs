/*
 * Holds a work location's identifier, name, address parts and an IsChecked flag; the settings
 * class persists only WorkLocationID, and ToString shows the name.
 */
namespace Syvetix.Engines.SickLeaveRulesEngine
{
    public class WorkLocationForCalculatingHoursWorked
    {
        public string WorkLocationID { get; set; }
        public string WorkLocationName { get; set; }
        public string City { get; set; }
        public string StateCode { get; set; }
        public string ZipCode { get; set; }

        public bool IsChecked { get; set; }

        public override string ToString()
        {
            return WorkLocationName;
        }
    }
}
