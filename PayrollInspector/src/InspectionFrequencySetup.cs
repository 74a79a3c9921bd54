/*
 * Loads a TrackerFrequency into the controls in the constructor and builds a new one from them
 * each time TrackerFrequency is read. The tracker's mode is matched by runtime type, so the
 * property returns the dialog's own mode instance, not the tracker's. Choosing a mode shows only
 * the time, weekday or month-day controls that mode uses.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Syvetix.PayrollInspector.Trackers;

namespace Syvetix.PayrollInspector
{
    /// <summary>
    /// Chooses how often a tracker inspects: manually, hourly, or daily, weekly or monthly at a
    /// time of day. TrackerFrequency holds the choice once the dialog closes with OK.
    /// </summary>
    public partial class InspectionFrequencySetup : Form
    {
        public InspectionFrequencySetup(TrackerFrequency trackerFrequency)
        {
            InitializeComponent();

            cbMode.DisplayMember = "Name";
            cbMode.Items.AddRange(new InspectionMode[] { new ManualInspectionMode(), new HourlyInspectionMode(), new DailyInspectionMode(), new WeeklyInspectionMode(), new MonthlyInspectionMode() });
            cbDayOfWeek.Items.AddRange(Enum.GetValues(typeof(DayOfWeek)).Cast<object>().ToArray());

            // Setting SelectedItem fires cbMode_SelectedIndexChanged, so the right controls show
            // from the start. First throws if no listed mode has the tracker's mode type.
            cbMode.SelectedItem = cbMode.Items.Cast<InspectionMode>().First(m => m.GetType() == trackerFrequency.InspectionMode.GetType());
            dtpTime.Value = new DateTime(1900, 1, 1, trackerFrequency.TimeToInspect.Hour, trackerFrequency.TimeToInspect.Minute, 0);
            cbDayOfWeek.SelectedItem = trackerFrequency.DayOfWeekToInspect;
            // NumericUpDown throws on values outside 1 to 31, so the day is clamped first: 0
            // becomes 1 and 40 becomes 31.
            nudDayOfMonth.Value = Math.Max(1, Math.Min(31, trackerFrequency.DayOfMonthToInspect));
        }

        public TrackerFrequency TrackerFrequency
        {
            get
            {
                return new TrackerFrequency
                {
                    InspectionMode = (InspectionMode)cbMode.SelectedItem,
                    // Only the time of day is kept; the date is the 1900-01-01 placeholder.
                    TimeToInspect = new DateTime(1900, 1, 1, dtpTime.Value.Hour, dtpTime.Value.Minute, 0),
                    DayOfWeekToInspect = (DayOfWeek)cbDayOfWeek.SelectedItem,
                    DayOfMonthToInspect = (int)nudDayOfMonth.Value
                };
            }
        }

        private void cbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            var mode = cbMode.SelectedItem;
            // The weekday and month-day rows share one position, so at most one of them is shown.
            labTime.Visible = dtpTime.Visible = mode is DailyInspectionMode || mode is WeeklyInspectionMode || mode is MonthlyInspectionMode;
            labDayOfWeek.Visible = cbDayOfWeek.Visible = mode is WeeklyInspectionMode;
            labDayOfMonth.Visible = nudDayOfMonth.Visible = mode is MonthlyInspectionMode;
        }
    }
}
