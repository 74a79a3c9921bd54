/*
 * Links one Dynamics local tax code to a code chosen in the picker control, stores the pair in the
 * gslmapping table and updates the caller's list row to match. The caller must call InitForGPCode
 * before the user can press a button, because both handlers read the stored code and list item;
 * the filter and preload methods just pass through to the picker. Save always deletes the code's
 * existing mapping row first and then inserts a new one, unless the chosen entry is a null marker
 * or "[None]". Both buttons set the row's icon and third column and close the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;

namespace Syvetix.PayrollInspector
{
    public partial class IdentifyTaxCodeForm : Form
    {
        /// <summary>
        /// Set to true when the user picks a null marker or "[None]", so the caller can tell "left
        /// unmapped" from a real mapping; InitForGPCode resets it to false.
        /// </summary>
        public bool UserSelectedNoneOption;
        private string gpCodeToidentify;
        private ListViewItem lviGPCode;

        public IdentifyTaxCodeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The list item needs at least two subitems for the header text here, and a third
        /// (SubItems[2]) for the button handlers to update.
        /// </summary>
        public void InitForGPCode(string gpCodeToIdentify, ListViewItem gpcodeitem)
        {
            gpCodeToidentify = gpCodeToIdentify;
            lviGPCode = gpcodeitem;
            
            gsCodePicker1.Initialize(false);

            labHeader.Text = string.Format("Identifying Dynamics code {0} ({1})", gpcodeitem.Text, gpcodeitem.SubItems[1].Text);
            UserSelectedNoneOption = false;
        }

        public void FilterToState(string state)
        {
            gsCodePicker1.FilterToState(state);
        }

        public void FilterToExistingCode(string code)
        {
            gsCodePicker1.FilterToExistingCode(code);    
        }

        public void PreLoadGSCodes()
        {
            gsCodePicker1.ThreadedLoadGSCodes();    
        }

        public void ReloadGSCodes()
        {
            gsCodePicker1.FillUp(string.Empty);
        }

        /// <summary>
        /// Doubles each single quote so the value fits inside a quoted SQL literal, e.g. O'Hara
        /// becomes O''Hara; null becomes an empty string.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            string mySqlText0 = null;
            string mySqlText = null;
            try
            {
                // Nothing happens, and the dialog stays open, unless exactly one picker row is
                // selected.
                if (gsCodePicker1.SelectedItems.Count != 1) return;

                // Either text null marker takes the same path as Remove Mapping: the row is
                // deleted and the list item is marked unidentified.
                if (gsCodePicker1.SelectedItems[0].GSLocalTax == "null" ||
                    gsCodePicker1.SelectedItems[0].GSLocalTax == "[null]")
                {
                    bForget_Click(null, null);
                    UserSelectedNoneOption = true;
                    return;
                }


                var gpLocalTaxCode = "'" + EscapeSqlLiteral(gpCodeToidentify) + "'";
                var gslocalTaxCode = "'" + EscapeSqlLiteral(gsCodePicker1.SelectedItems[0].GSLocalTax) + "'";
                var holder = "'" + gsCodePicker1.SelectedItems[0].Description + "'";

                // The delete runs before any insert, so saving again replaces the code's mapping
                // instead of adding a second row.
                mySqlText0 = string.Format("delete from gslmapping where gplocaltax = {0};", gpLocalTaxCode);
                mySqlText = string.Format("insert into gslmapping (gplocaltax, gslocaltax) values ({0},{1})", gpLocalTaxCode, gslocalTaxCode);

                SqlUtils.ExecuteNonQuery(mySqlText0, MainForm.Scon1);
                // The description is compared with its quotes added; a "[None]" choice leaves the
                // code with no row after the delete.
                if (holder != "'[None]'")
                {
                   SqlUtils.ExecuteNonQuery(mySqlText, MainForm.Scon1);
                   // Image 1 and "Change" mark the list row as mapped; image 0 and "Identify" mark
                   // it unmapped.
                   lviGPCode.ImageIndex = 1;
                   lviGPCode.SubItems[2].Text = "Change";
                } 
                else
                {
                 
                    if (holder == "'[None]'")
                    {
                        UserSelectedNoneOption = true;
                    }

                    lviGPCode.ImageIndex = 0;
                    lviGPCode.SubItems[2].Text = "Identify";
                }

                gsCodePicker1.ResetText();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                
                    // Both statements are logged, and either may still be null if the failure came
                    // first; DialogResult is not set, so the dialog stays open after the error
                    // message.
                    TheirCompanyLogger.For().LogFullEvent(null, "Settings.CodeIdentifier", null, null, EventInitiators.System,
                        "Error mapping GSCode to GPCode", null, EventReportVisibility.Detailed,
                        "SQL: " + mySqlText0 + "; " + mySqlText, ex);

                    Syvetix.GSUtils.VisualUtils.ShowError("Unable to map your " + PackageStuffs.ShortName + " code to that locality.", "Could not Save");
            }
        }

        /// <summary>
        /// Save also calls this with null arguments.
        /// </summary>
        private void bForget_Click(object sender, EventArgs e)
        {
            var gpLocalTaxCode = "'" + EscapeSqlLiteral(gpCodeToidentify) + "'";

            var mySqlText_delete = string.Format("delete from gslmapping where gplocaltax = {0};", gpLocalTaxCode);

            SqlUtils.ExecuteNonQuery(mySqlText_delete, MainForm.Scon1);

            lviGPCode.ImageIndex = 0;
            lviGPCode.SubItems[2].Text = "Identify";

            DialogResult = DialogResult.OK;
        }
    }
}
