/*
 * Shows an explanation of the rate-of-pay affordability method. It recomputes the designer's
 * worked examples using the given year's percentage from AcaEngine, while the example pay amounts
 * stay fixed at $1300 and $1000.
 */
using System;
using System.Windows.Forms;

namespace Syvetix.AffordableCareAct
{
    public partial class RateOfPaySafeHarborExplanationForm : Form
    {
        public RateOfPaySafeHarborExplanationForm(int year)
        {
            InitializeComponent();

            decimal percentDec = AcaEngine.AcaAffordabilityDeterminationPercentage(year);
            string percent = (percentDec*100).ToString("F2") + "%";
            // For example, a rate of 0.0956 gives 1300 × 0.0956 = 124.28 and 1000 × 0.0956 =
            // 95.60. The "C" format uses the current culture's currency symbol, but the "$1300"
            // and "$1000" literals below are fixed.
            string calc1 = (1300 * percentDec).ToString("C");
            string calc2 = (1000 * percentDec).ToString("C");

            lblAffordability.Text = "Affordability will be determined on a monthly basis and will be calculated based on the employee’s lowest rate of pay during the plan’s start month." +
                                    "This lowest rate of pay will then be multiplied by 130(hours), and then multiplied by " + percent + ".The Employee Only coverage level employee cost must then be equal to or less than the total of this calculation.";

            // This replaces the designer's text for this label, so only the calculated figures are
            // shown.
            lblcalc2.Text = "$1300 x " + percent + " = " + calc1 + "               Employee Only Premium <= " + calc1;

            lblTheRateOfPay.Text = "The Rate of Pay method may also be used for salary employees. The calculation will take the employee’s monthly salary of the plan’s start month and multiply it by " +
                                    percent + ". The Employee Only coverage level employee cost must then be equal to or less than the total of this calculation.";

            lblEmployeeOnlyPremium.Text = "$1000 x " + percent + " = " + calc2 + "                        Employee Only Premium <= " + calc2;
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
