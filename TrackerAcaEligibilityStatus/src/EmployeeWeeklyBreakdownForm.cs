using System;
using System.Linq;
using System.Windows.Forms;
using IDpiDataSource.Models;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus
{
    /// <summary>
    /// The weekly hours behind an employee's average hours, one row per week.
    /// </summary>
    public partial class EmployeeWeeklyBreakdownForm : Form
    {
        public EmployeeWeeklyBreakdownForm()
        {
            InitializeComponent();
        }

        public EmployeeWeeklyBreakdownForm(AcaFullTimeStatusResult employee) : this()
        {
            labelEmployee.Text = string.Format("{0} ({1})", employee.EmployeeName, employee.EmployeeID);
            labelMeasurementPeriod.Text = "Measurement Period: " + employee.MeasurementPeriod;

            // The weekly hours are parsed from HoursWorkedPerWeekCsv, which an employee without
            // payroll history does not have.
            if (employee.HoursWorkedPerWeekCsv != null)
            {
                foreach (var week in employee.HoursWorkedPerWeek.OrderBy(w => w.Key))
                {
                    dgvWeeks.Rows.Add(week.Key.ToShortDateString(), week.Value.ToString("F2"));
                }

                labelTotal.Text = string.Format("Total Hours: {0:F2}    Average Hours/Week: {1:F2}", employee.TotalHoursWorked, employee.AverageHours);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
