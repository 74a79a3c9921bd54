using System.Windows.Forms;
using Syvetix.PayrollInspector.Trackers;

namespace Syvetix.PayrollInspector
{
    /// <summary>
    /// Shows what changed in a tracker's new version. OK acknowledges the notice; closing it any
    /// other way brings it back on the next start.
    /// </summary>
    public partial class TrackerUpdateInfoForm : Form
    {
        public TrackerUpdateInfoForm(TrackerUpdateInfo updateInfo)
        {
            InitializeComponent();

            labTitle.Text = updateInfo.Title;
            txtDescription.Text = updateInfo.Description;
        }
    }
}
