/*
 * Pairs a local code with a description and an IsChecked flag; the settings class persists only
 * LocalCode, which ToString also returns.
 */
namespace Syvetix.Engines.SickLeaveRulesEngine
{
    public class LocalCodeForCalculatingHoursWorked
    {
        public string LocalCode { get; set; }
        public string Description { get; set; }
        public bool IsChecked { get; set; }

        public override string ToString()
        {
            return LocalCode;
        }
    }
}
