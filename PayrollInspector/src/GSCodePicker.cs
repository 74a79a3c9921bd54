/*
 * Shows local tax codes as a checked list narrowed by state and search text. The codes come from a
 * library fetched once from the GS service and cached in MainForm. FillUp builds the candidates
 * for the mode set by Initialize: add mode drops codes already found in UPR41400 or gslmapping,
 * and identify mode puts a "[None]" entry first. ShowCandidates rebuilds the visible list whenever
 * the state or search changes, keeping checks on codes that stay visible. In identify mode the
 * ItemCheck handler unchecks the other codes, so at most one stays checked.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GSClientSecurityCommon.GSSecureService;

namespace Syvetix.PayrollInspector
{
    /// <summary>
    /// Checked list of the Syvetix local tax codes, filtered by state and search text. In add mode
    /// the codes GP already has (or has mapped) are left out; in identify mode one code, or
    /// "[None]", can be checked.
    /// </summary>
    public partial class GSCodePicker : UserControl
    {
        private const string AllStates = "All States";
        /// <summary>
        /// Shared by every picker, so the background load and a FillUp on the UI thread never fetch
        /// the library twice; the later caller waits and gets the cached list.
        /// </summary>
        private static readonly object libraryLock = new object();

        private bool addNewMode;
        /// <summary>
        /// All codes for the current mode; the checked list shows only those passing the state and
        /// search filters.
        /// </summary>
        private List<LocalCodeDescriptionString> candidates = new List<LocalCodeDescriptionString>();
        /// <summary>
        /// Set while FillUp resets the state box and search text, both of which raise
        /// Filter_Changed, so the list is rebuilt once at the end.
        /// </summary>
        private bool filling;

        public GSCodePicker()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The library of Syvetix local codes, loaded once per process from the GS service into
        /// MainForm.gsLocalCodeLibrary.
        /// </summary>
        public static List<BriefLocalCode4> LoadGSLocalCodeLibrary()
        {
            lock (libraryLock)
            {
                if (MainForm.gsLocalCodeLibrary == null)
                {
                    string error;
                    var codes = ((GSSecureServiceSoapClient)MainForm.GSServiceSingleton).GetAllBriefLocalCodes4(out error, MainForm.webkey);
                    // On error nothing is cached, so the next call fetches again; a null result is
                    // cached as an empty list.
                    if (error != null)
                        throw new Exception("The local tax code library could not be loaded: " + error);
                    MainForm.gsLocalCodeLibrary = (codes ?? new BriefLocalCode4[0]).ToList();
                }
                return MainForm.gsLocalCodeLibrary;
            }
        }

        public void Initialize(bool addNewMode)
        {
            this.addNewMode = addNewMode;
            candidates = new List<LocalCodeDescriptionString>();
            clbCodes.Items.Clear();
            txtSearch.Text = "";
        }

        public void ThreadedLoadGSCodes()
        {
            // Warms the cache so a later FillUp need not wait; failures are only logged, and
            // FillUp then retries the load and throws.
            Task.Run(() =>
            {
                try
                {
                    LoadGSLocalCodeLibrary();
                }
                catch (Exception ex)
                {
                    TheirCompanyLogger.For().LogFullEvent(null, "Settings.CodeIdentifier", null, null, EventInitiators.System,
                        "Error loading Syvetix local codes", null, EventReportVisibility.Detailed, null, ex);
                }
            });
        }

        /// <summary>
        /// Loads the codes (waiting for the library if needed) and shows those matching the search
        /// text.
        /// </summary>
        public void FillUp(string filter)
        {
            var library = LoadGSLocalCodeLibrary();

            candidates = new List<LocalCodeDescriptionString>();
            if (addNewMode)
            {
                // Codes are compared trimmed and ignoring case, so a stored "ab1 " hides the
                // library code "AB1".
                var inGP = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                using (var cmd = new SqlCommand("select LOCALTAX from UPR41400 union select gslocaltax from gslmapping", MainForm.Scon1))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        inGP.Add(reader.GetString(0).Trim());
                }
                candidates.AddRange(library.Where(c => !inGP.Contains(c.LocalTax.Trim())).Select(c => new LocalCodeDescriptionString(c.LocalTax.Trim(), c.FullFriendlyName.Trim())));
            }
            else
            {
                // This entry passes every filter in ShowCandidates.
                candidates.Add(new LocalCodeDescriptionString("[null]", "[None]"));
                candidates.AddRange(library.Select(c => new LocalCodeDescriptionString(c.LocalTax.Trim(), c.FullFriendlyName.Trim())));
            }

            filling = true;
            cbState.Items.Clear();
            cbState.Items.Add(AllStates);
            cbState.Items.AddRange(candidates.Where(c => c.Description != "[None]").Select(StateOf).Where(s => s != null).Distinct().OrderBy(s => s).ToArray());
            cbState.SelectedIndex = 0;
            txtSearch.Text = filter ?? "";
            filling = false;
            ShowCandidates();
        }

        public void FilterToState(string state)
        {
            // An unknown state leaves the selection alone; a new index rebuilds the list through
            // Filter_Changed.
            var index = cbState.Items.IndexOf((state ?? "").Trim().ToUpper());
            if (index >= 0)
                cbState.SelectedIndex = index;
        }

        /// <summary>
        /// Narrows the list to the code the GP code is mapped to now, and checks it.
        /// </summary>
        public void FilterToExistingCode(string code)
        {
            // Both assignments rebuild the list, so the loop sees only codes containing the search
            // text, and of those it checks only an exact code match.
            cbState.SelectedIndex = 0;
            txtSearch.Text = (code ?? "").Trim();
            for (int i = 0; i < clbCodes.Items.Count; i++)
            {
                if (string.Equals(((LocalCodeDescriptionString)clbCodes.Items[i]).GSLocalTax, txtSearch.Text, StringComparison.OrdinalIgnoreCase))
                    clbCodes.SetItemChecked(i, true);
            }
        }

        public void CheckAll(bool check)
        {
            // In identify mode each check unchecks the one before, so only the last item stays
            // checked.
            for (int i = 0; i < clbCodes.Items.Count; i++)
                clbCodes.SetItemChecked(i, check);
        }

        /// <summary>
        /// The checked codes among those shown.
        /// </summary>
        public List<LocalCodeDescriptionString> SelectedItems
        {
            get { return clbCodes.CheckedItems.Cast<LocalCodeDescriptionString>().ToList(); }
        }

        private static string StateOf(LocalCodeDescriptionString code)
        {
            // Syvetix descriptions begin with the state abbreviation, as in "PA Pittsburgh EIT".
            return code.Description.Length >= 2 ? code.Description.Substring(0, 2).ToUpper() : null;
        }

        private void ShowCandidates()
        {
            if (filling) return;

            // A checked code hidden by the new filter loses its check, even if a later change
            // shows it again.
            var stillChecked = new HashSet<LocalCodeDescriptionString>(SelectedItems);
            var state = cbState.SelectedItem as string;
            var search = txtSearch.Text.Trim();

            clbCodes.BeginUpdate();
            clbCodes.Items.Clear();
            foreach (var code in candidates)
            {
                if (code.Description != "[None]")
                {
                    if (state != null && state != AllStates && StateOf(code) != state) continue;
                    if (search.Length > 0 && code.GSLocalTax.IndexOf(search, StringComparison.OrdinalIgnoreCase) < 0
                        && code.Description.IndexOf(search, StringComparison.OrdinalIgnoreCase) < 0) continue;
                }
                clbCodes.Items.Add(code, stillChecked.Contains(code));
            }
            clbCodes.EndUpdate();
        }

        private void Filter_Changed(object sender, EventArgs e)
        {
            ShowCandidates();
        }

        private void clbCodes_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Identifying maps a GP code to a single Syvetix code.
            if (addNewMode || e.NewValue != CheckState.Checked) return;
            // The new check has not landed yet, so e.Index is absent from CheckedIndices; the
            // indices are copied because unchecking changes that collection.
            foreach (int i in clbCodes.CheckedIndices.Cast<int>().ToList())
            {
                if (i != e.Index)
                    clbCodes.SetItemChecked(i, false);
            }
        }
    }
}
