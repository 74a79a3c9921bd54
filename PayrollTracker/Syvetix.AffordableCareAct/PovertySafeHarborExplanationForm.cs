/*
 * Shows an explanation of the poverty line affordability method for one year. It fills in the
 * year's figures, taken from AcaEngine, in place of the designer's resource text.
 */
using System;
using System.Windows.Forms;

namespace Syvetix.AffordableCareAct
{
    public partial class PovertySafeHarborExplanationForm : Form
    {
        public PovertySafeHarborExplanationForm(int year)
        {
            InitializeComponent();

			string povertyLine = AcaEngine.AcaIndividualPovertyLine(year).ToString("C");
            // The rate is a fraction, scaled to a percentage with two decimals; for example,
            // 0.0956 becomes "9.56%".
            string percent = (AcaEngine.AcaPovertyLineSafeHarborPercentage(year)*100).ToString("F2") + "%";
            string monthlyMax = AcaEngine.AcaPovertyLineSafeHarborMonthlyPremiumMax(year, year).ToString("C");

			lblAfford.Text = "Affordability is determined based on the Federal Poverty Line of " + povertyLine + ". The Employee Only coverage level employee cost must not be more than "
							+ percent + " of the Federal Poverty Line per month, which equates to " + monthlyMax + " per month.";
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void llDescription_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.law.cornell.edu/uscode/text/26/414");
        }
    }
}
