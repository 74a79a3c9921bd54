using System.Windows.Forms;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage
{
    public partial class ACAMonthlyCoverageDetailsForm : Form
    {
    }
}
