/*
 * Drives a three-page wizard sequence, handing out pages from the base factory's cache by id,
 * starting at page one and stepping forward from the id of the current page.
 */
using Syvetix.WizardControl;
using Syvetix.WizardControl.WizardFactories;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.WizardPages
{
    public class EligibilityCompanySettingsFactory : DefaultPageCachingFactory
    {
        public EligibilityCompanySettingsFactory(WizardState ws) : base(ws, true)
        {
        }

        public override WizardPage GetFirst()
        {
            return GetCachedPage("EligibilityCompanySettingsPage1");
        }

        public override WizardPage GetNext(string id)
        {
            WizardState ws = State;
            switch (id)
            {
                case "EligibilityCompanySettingsPage1":
                    return GetCachedPage("EligibilityCompanySettingsPage2");
                case "EligibilityCompanySettingsPage2":
                    return GetCachedPage("EligibilityCompanySettingsPage3");
                // Page three or any unknown id falls through to null, which ends the sequence; a
                // new page needs its own case above.
                default:
                    return null;
            }
        }
    }
}
