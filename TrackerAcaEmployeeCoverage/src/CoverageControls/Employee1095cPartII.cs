using System.Windows.Forms;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.CoverageControls
{
    using global::IDpiDataSource.Models;
    using static System.String;

    public partial class Employee1095cPartII : UserControl
    {
        /// <summary>
        /// The employee
        /// </summary>
        private readonly AcaCoverageResult employee;

        /// <summary>
        /// The line14 labels
        /// </summary>
        private readonly Label[] Line14Labels;
        /// <summary>
        /// The line15 labels
        /// </summary>
        private readonly Label[] Line15Labels;
        /// <summary>
        /// The line16 labels
        /// </summary>
        private readonly Label[] Line16Labels;

        /// <summary>
        /// Initializes a new instance of the <see cref="Employee1095cPartII"/> class.
        /// </summary>
        public Employee1095cPartII()
        {
            // Must run first, because the arrays below capture label fields that are still null
            // until InitializeComponent creates them.
            InitializeComponent();
            // Index order matters: 0 is January and 11 is December, matching the month index used
            // by the fill loop.
            this.Line14Labels = new[]
            {
                this.labelJan14, 
                this.labelFeb14, 
                this.labelMar14, 
                this.labelApr14, 
                this.labelMay14, 
                this.labelJun14,
                this.labelJul14, 
                this.labelAug14, 
                this.labelSep14, 
                this.labelOct14, 
                this.labelNov14, 
                this.labelDec14
            };
            this.Line15Labels = new[]
            {
                this.labelJan15,
                this.labelFeb15,
                this.labelMar15,
                this.labelApr15,
                this.labelMay15,
                this.labelJun15,
                this.labelJul15,
                this.labelAug15,
                this.labelSep15,
                this.labelOct15,
                this.labelNov15,
                this.labelDec15
            };
            this.Line16Labels = new[]
            {
                this.labelJan16,
                this.labelFeb16,
                this.labelMar16,
                this.labelApr16,
                this.labelMay16,
                this.labelJun16,
                this.labelJul16,
                this.labelAug16,
                this.labelSep16,
                this.labelOct16,
                this.labelNov16,
                this.labelDec16
            };
        }

        /// <inheritdoc />
        public Employee1095cPartII(AcaCoverageResult employee)
            : this()
        {
            this.employee = employee;
            this.labelTitle.Text = $"{employee.Year} 1095-C Part II Employee Offer and Coverage";
            // Requires Line14To16Codes and MinimumValueCost to have at least 12 entries each, or
            // indexing throws.
            for (var i = 0; i < 12; i++)
            {
                this.Line14Labels[i].Text = employee.Line14To16Codes[i].Line14Code;
                // Cost is shown only for flagged months, formatted as currency in the current
                // culture (150 becomes "$150.00" under en-US); other months show an empty string.
                this.Line15Labels[i].Text = employee.Line14To16Codes[i].IsRequiredToReportEmployeeCost
                                                ? employee.MinimumValueCost[i].ToString("C")
                                                : Empty;
                this.Line16Labels[i].Text = employee.Line14To16Codes[i].Line16Code;
            }
        }       
    }
}
