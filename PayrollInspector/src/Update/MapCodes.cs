/*
 * Lists a company's active GP local tax codes in a ListView, showing the Syvetix code each is
 * identified as and whether an active employee uses it. Activating a row opens
 * IdentifyTaxCodeForm. Fill queries the database, counts the in-use codes that are still
 * unidentified, rebuilds the list on the UI thread and then raises FillCompletedEvent. Fill runs
 * when SpecialCodesMapping saves (through ResetAvailableTaxCodesBasedOnSpecials) and after a
 * successful identification; in the second case the linked SpecialCodesMapping then reloads its
 * options. The image list holds Alert at index 0 and OK at index 1, and the row image indexes
 * depend on that order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Syvetix.PayrollInspector.SettingsScreensAndControls;

namespace Syvetix.PayrollInspector.Update
{
    /// <summary>
    /// Lists the company's active GP local tax codes and which Syvetix code each is identified as
    /// (gslmapping). Codes used for special Syvetix codes (GO_TAXCODEMAPPING) are left out; those
    /// are identified on the SpecialCodesMapping tab.
    /// </summary>
    public partial class MapCodes : UserControl
    {
        /// <summary>
        /// The left join keeps unidentified codes, with gslocaltax as ''. InUse is 1 when any
        /// active UPR00800 row has the code. The "LocalMapping is not null" guard matters because,
        /// in SQL, NOT IN against a subquery containing a null matches no rows.
        /// </summary>
        private const string SqlLocalCodes = @"select t.LOCALTAX, t.DSCRIPTN, isnull(m.gslocaltax, '') as gslocaltax,
    case when exists (select 1 from UPR00800 e where e.LOCALTAX = t.LOCALTAX and e.INACTIVE = 0) then 1 else 0 end as InUse
from UPR41400 t left join gslmapping m on m.gplocaltax = t.LOCALTAX
where t.INACTIVE = 0 and t.LOCALTAX not in (select LocalMapping from GO_TAXCODEMAPPING where [Type] = @localTaxType and LocalMapping is not null)
order by t.LOCALTAX";

        private SpecialCodesMapping specialCodesMapping;
        private IdentifyTaxCodeForm identifyTaxCodeForm;
        /// <summary>
        /// Set by each successful Fill. If a Fill fails, it keeps the last value.
        /// </summary>
        private int numberOfUnidentifiedLocalsInUse;

        /// <summary>
        /// Raised only after a Fill succeeds and the list has been rebuilt.
        /// </summary>
        public event EventHandler FillCompletedEvent;

        public MapCodes()
        {
            InitializeComponent();
            // The order of these two adds fixes index 0 as Alert and index 1 as OK, which
            // ShowCodes uses.
            imlStatus.Images.Add(ShieldIcons.Alert);
            imlStatus.Images.Add(ShieldIcons.OK);
        }

        public void Init(SpecialCodesMapping specialCodesMapping)
        {
            this.specialCodesMapping = specialCodesMapping;
        }

        /// <summary>
        /// Codes that employees use but that are not identified yet.
        /// </summary>
        public int NumberOfUnidentifiedLocalsInUse
        {
            get { return numberOfUnidentifiedLocalsInUse; }
        }

        /// <summary>
        /// Lists the codes once the database set-up has run, and again so codes just mapped to
        /// special codes drop out of the list.
        /// </summary>
        public void ResetAvailableTaxCodesBasedOnSpecials()
        {
            Fill();
        }

        /// <summary>
        /// The active GP local codes with their Syvetix code ("" when unidentified) and whether an
        /// active employee uses them.
        /// </summary>
        private static List<LocalCodeMapping> GetLocalCodeMappings(SqlConnection con)
        {
            var codes = new List<LocalCodeMapping>();
            using (var cmd = new SqlCommand(SqlLocalCodes, con))
            {
                // This is the same integer that SpecialCodesMapping writes into [Type] for local
                // tax mappings.
                cmd.Parameters.AddWithValue("@localTaxType", (int)RecommendCodesData.PayrollTableTypes.LocalTax);
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        codes.Add(new LocalCodeMapping
                        {
                            GPLocalTax = reader.GetString(0).Trim(),
                            Description = reader.GetString(1).Trim(),
                            GSLocalTax = reader.GetString(2).Trim(),
                            InUse = Convert.ToInt32(reader[3]) == 1
                        });
                    }
                }
            }
            return codes;
        }

        private void Fill()
        {
            try
            {
                List<LocalCodeMapping> codes;
                using (var con = new SqlConnection(MainForm.Scon1.ConnectionString))
                {
                    con.Open();
                    codes = GetLocalCodeMappings(con);
                }

                // For example, with one code in use and unidentified, one unused and unidentified,
                // and one in use and identified, the count is 1.
                numberOfUnidentifiedLocalsInUse = codes.Count(c => c.InUse && c.GSLocalTax.Length == 0);

                // Fill may run off the UI thread. Invoke is synchronous, so the list is fully
                // rebuilt before the event below is raised on the calling thread.
                if (InvokeRequired)
                    Invoke((MethodInvoker)(() => ShowCodes(codes)));
                else
                    ShowCodes(codes);

                FillCompletedEvent?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                // Failures are only logged. The list and the count keep their previous contents.
                TheirCompanyLogger.For().LogFullEvent(null, "Settings.CodeIdentifier", null, null, EventInitiators.System,
                    "Error listing local tax codes", null, EventReportVisibility.Detailed, null, ex);
            }
        }

        private void ShowCodes(List<LocalCodeMapping> codes)
        {
            lvCodes.BeginUpdate();
            lvCodes.Items.Clear();
            foreach (var code in codes)
            {
                var identified = code.GSLocalTax.Length > 0;
                // Identified codes get image 1 (OK) and "Change". Unidentified codes get image 0
                // (Alert) and "Identify".
                var item = new ListViewItem(new[] { code.GPLocalTax, code.Description, identified ? "Change" : "Identify", code.GSLocalTax, code.InUse ? "Yes" : "No" }, identified ? 1 : 0);
                item.Tag = code;
                lvCodes.Items.Add(item);
            }
            lvCodes.EndUpdate();

            // Loads the Syvetix codes in the background while there is something to identify.
            if (identifyTaxCodeForm == null && codes.Any(c => c.GSLocalTax.Length == 0))
            {
                // Created once and reused, so the Syvetix codes load only while something remains
                // to identify.
                identifyTaxCodeForm = new IdentifyTaxCodeForm();
                identifyTaxCodeForm.PreLoadGSCodes();
            }
        }

        private void lvCodes_ItemActivate(object sender, EventArgs e)
        {
            if (lvCodes.SelectedItems.Count != 1) return;
            var item = lvCodes.SelectedItems[0];
            var code = (LocalCodeMapping)item.Tag;

            // Needed when every code was already identified, because then ShowCodes never created
            // the form.
            if (identifyTaxCodeForm == null)
                identifyTaxCodeForm = new IdentifyTaxCodeForm();

            try
            {
                this.Cursor = Cursors.WaitCursor;
                identifyTaxCodeForm.InitForGPCode(code.GPLocalTax, item);
                identifyTaxCodeForm.ReloadGSCodes();
                // Codes added from Syvetix keep its descriptions, which begin with the state ("PA Pittsburgh EIT").
                var state = Regex.Match(code.Description, "^([A-Z]{2})[ -]");
                if (state.Success)
                    identifyTaxCodeForm.FilterToState(state.Groups[1].Value);
                if (code.GSLocalTax.Length > 0)
                    identifyTaxCodeForm.FilterToExistingCode(code.GSLocalTax);
            }
            catch (Exception ex)
            {
                TheirCompanyLogger.For().LogFullEvent(null, "Settings.CodeIdentifier", null, null, EventInitiators.User,
                    "Error loading Syvetix local codes", null, EventReportVisibility.Detailed, null, ex);
                VisualUtils.ShowError("Unable to load the Syvetix local tax codes.", "Load Error");
                // No dialog is shown after a load error. The finally block still restores the
                // cursor.
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            // Only OK refreshes anything. The refill picks up the new gslmapping row, and
            // SpecialCodesMapping then drops that code from its local tax options.
            if (identifyTaxCodeForm.ShowDialog(this) == DialogResult.OK)
            {
                Fill();
                specialCodesMapping?.ResetUnmappedToNotMapped();
            }
        }

        /// <summary>
        /// Row data kept in each ListViewItem's Tag. GSLocalTax is "" when the code is
        /// unidentified.
        /// </summary>
        private class LocalCodeMapping
        {
            public string GPLocalTax;
            public string Description;
            public string GSLocalTax;
            public bool InUse;
        }
    }
}
