/*
 * Shows a grid of special Syvetix tax codes, each paired with a drop-down of active GP deduction,
 * benefit and local tax codes, and saves the chosen pairs to GO_TAXCODEMAPPING. Every choice is
 * held as a display string made of a type prefix plus the GP code, such as "Benefit: " followed by
 * the code. Loading builds these strings, and saving splits the prefix back off to recover the
 * type and the code. After a save, the MapCodes control passed to Init is refilled. MapCodes in
 * turn calls ResetUnmappedToNotMapped after an identification, so the two tabs keep each other's
 * option lists current.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using GSClientSecurityCommon.GeocodeSecureService;
using Syvetix.GSUtils;
using Syvetix.PayrollInspector.Update;

namespace Syvetix.PayrollInspector.SettingsScreensAndControls
{
    /// <summary>
    /// Maps each special Syvetix tax code (one GP has no tax code type for) to the GP deduction,
    /// benefit or local tax code that withholds it, saved in GO_TAXCODEMAPPING.
    /// </summary>
    public partial class SpecialCodesMapping : UserControl
    {
        /// <summary>
        /// First drop-down option and the fallback value. It carries no type prefix, so saving
        /// writes no row for it.
        /// </summary>
        private const string NotMapped = "Not Mapped";

        /// <summary>
        /// Prefix for each payroll table type. It is used both to build display strings and to
        /// parse them back in bSave_Click, so changing a prefix changes both together. Saved rows
        /// whose Type is not a key here are skipped when loading.
        /// </summary>
        private static readonly Dictionary<RecommendCodesData.PayrollTableTypes, string> typeNames = new Dictionary<RecommendCodesData.PayrollTableTypes, string>
        {
            { RecommendCodesData.PayrollTableTypes.Deduction, "Deduction: " },
            { RecommendCodesData.PayrollTableTypes.Benefits, "Benefit: " },
            { RecommendCodesData.PayrollTableTypes.LocalTax, "Local Tax: " }
        };

        private MapCodes mapCodes;
        /// <summary>
        /// Null until the first ResetUnmappedToNotMapped call fills it. After that it is reused, so
        /// the special code list is fetched only once.
        /// </summary>
        private List<string> specialCodes;

        public SpecialCodesMapping()
        {
            InitializeComponent();
        }

        public void Init(MapCodes mapCodes)
        {
            this.mapCodes = mapCodes;
        }

        /// <summary>
        /// Lists the special codes with their saved GP codes. A code left without a mapping, or
        /// whose GP code is no longer offered, shows "Not Mapped".
        /// </summary>
        public void ResetUnmappedToNotMapped()
        {
            try
            {
                if (specialCodes == null)
                    specialCodes = Utils.GeoWs.GetAllSpecialStateTaxCodes().Select(c => c.GSTaxCode).ToList();

                // Option order is Not Mapped, then deductions, benefits and local taxes, each
                // sorted by its query's order by.
                var options = new List<string> { NotMapped };
                // Keyed case-insensitively by the trimmed special code. If two rows share a code,
                // the later row wins.
                var saved = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                using (var con = new SqlConnection(MainForm.Scon1.ConnectionString))
                {
                    con.Open();
                    // Local tax codes identified as Syvetix locals are taken, so they are not offered.
                    options.AddRange(ReadCodes(con, "select DEDUCTON from UPR40900 where INACTIVE = 0 order by DEDUCTON", RecommendCodesData.PayrollTableTypes.Deduction));
                    options.AddRange(ReadCodes(con, "select BENEFIT from UPR40800 where INACTIVE = 0 order by BENEFIT", RecommendCodesData.PayrollTableTypes.Benefits));
                    options.AddRange(ReadCodes(con, "select t.LOCALTAX from UPR41400 t where t.INACTIVE = 0 and not exists (select 1 from gslmapping m where m.gplocaltax = t.LOCALTAX and len(rtrim(m.gslocaltax)) > 0) order by t.LOCALTAX", RecommendCodesData.PayrollTableTypes.LocalTax));

                    using (var cmd = new SqlCommand("select SpecialTaxCode, LocalMapping, [Type] from GO_TAXCODEMAPPING", con))
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string typeName;
                            if (!reader.IsDBNull(0) && !reader.IsDBNull(1) && !reader.IsDBNull(2) && typeNames.TryGetValue((RecommendCodesData.PayrollTableTypes)reader.GetInt32(2), out typeName))
                                saved[reader.GetString(0).Trim()] = typeName + reader.GetString(1).Trim();
                        }
                    }
                }

                // Captures the current grid choices before the rows and options are rebuilt, so
                // unsaved picks survive a reload. On the first call the grid is empty, so this
                // dictionary is empty.
                var shown = dgvSpecialCodes.Rows.Cast<DataGridViewRow>().ToDictionary(r => (string)r.Cells[colSpecialCode.Index].Value, r => r.Cells[colMapping.Index].Value as string);
                // Items are replaced before any row is added, because a combo cell whose value is
                // not in Items raises a DataGridView DataError.
                colMapping.Items.Clear();
                colMapping.Items.AddRange(options.ToArray());
                dgvSpecialCodes.Rows.Clear();
                foreach (var code in specialCodes)
                {
                    string mapping;
                    // An unsaved choice made on this tab is kept over the saved one.
                    if (!shown.TryGetValue(code, out mapping) || mapping == null)
                        saved.TryGetValue(code, out mapping);
                    // A mapping that is no longer offered falls back to NotMapped. For example, a
                    // saved "Local Tax: X" is shown as Not Mapped once X is identified in
                    // gslmapping or made inactive.
                    dgvSpecialCodes.Rows.Add(code, options.Contains(mapping) ? mapping : NotMapped);
                }
            }
            catch (Exception ex)
            {
                TheirCompanyLogger.For().LogFullEvent(null, "Settings.SpecialCodes", null, null, EventInitiators.System,
                    "Error loading special tax codes", null, EventReportVisibility.Detailed, null, ex);
                VisualUtils.ShowError("Unable to load the special tax codes.", "Load Error");
            }
        }

        /// <summary>
        /// Returns each first-column value, trimmed and prefixed for its type; for example, a
        /// DEDUCTON of "MEDFSA   " becomes "Deduction: MEDFSA". The reader is closed before
        /// returning, so the caller can run its next command on the same connection.
        /// </summary>
        private static IEnumerable<string> ReadCodes(SqlConnection con, string sql, RecommendCodesData.PayrollTableTypes type)
        {
            var codes = new List<string>();
            using (var cmd = new SqlCommand(sql, con))
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                    codes.Add(typeNames[type] + reader.GetString(0).Trim());
            }
            return codes;
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            try
            {
                using (var con = new SqlConnection(MainForm.Scon1.ConnectionString))
                {
                    con.Open();
                    // The table is replaced as a whole: delete everything, insert one row per
                    // mapped grid row, then commit. An exception before Commit leaves the
                    // transaction uncommitted, so the previous mappings stay.
                    using (var tran = con.BeginTransaction())
                    {
                        // Deleting first means rows set to Not Mapped end up with no stored row.
                        new SqlCommand("delete from GO_TAXCODEMAPPING", con, tran).ExecuteNonQuery();
                        foreach (DataGridViewRow row in dgvSpecialCodes.Rows)
                        {
                            var mapping = row.Cells[colMapping.Index].Value as string;
                            // Null or Not Mapped matches no prefix and yields a default pair with
                            // a null Value, so the row is skipped.
                            var type = typeNames.FirstOrDefault(t => mapping != null && mapping.StartsWith(t.Value));
                            if (type.Value == null) continue;

                            using (var cmd = new SqlCommand("insert into GO_TAXCODEMAPPING (SpecialTaxCode, LocalMapping, [Type]) values (@specialTaxCode, @localMapping, @type)", con, tran))
                            {
                                cmd.Parameters.AddWithValue("@specialTaxCode", (string)row.Cells[colSpecialCode.Index].Value);
                                // Strips the prefix: "Local Tax: PITT" is stored as "PITT" with
                                // the LocalTax type's integer value.
                                cmd.Parameters.AddWithValue("@localMapping", mapping.Substring(type.Value.Length));
                                cmd.Parameters.AddWithValue("@type", (int)type.Key);
                                cmd.ExecuteNonQuery();
                            }
                        }
                        tran.Commit();
                    }
                }
                // Refreshes MapCodes only after the commit, so codes just mapped as local tax
                // leave its list. It is skipped when Init was never called.
                mapCodes?.ResetAvailableTaxCodesBasedOnSpecials();
                VisualUtils.ShowInfo("The special tax code mappings have been saved.", "Saved");
            }
            catch (Exception ex)
            {
                TheirCompanyLogger.For().LogFullEvent(null, "Settings.SpecialCodes", null, null, EventInitiators.User,
                    "Error saving special tax codes", null, EventReportVisibility.Detailed, null, ex);
                VisualUtils.ShowError("Unable to save the special tax code mappings.", "Could not Save");
            }
        }
    }
}
