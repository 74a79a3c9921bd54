/*
 * Edits one employee's state W-4 settings. The parameterized constructor loads filing-status rows
 * for every state into a static cache once, then keeps the rows for w4info's state code. The Load
 * handler copies the stored w4info values into the text boxes, check boxes and filing-status list.
 * CheckInputForError later reads the controls back into that same stored w4info object and returns
 * any parse error text. SetUpPossibleTaxFilingStatusForMD can preselect a status by matching a
 * name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;

namespace Syvetix.PayrollInspector.Geocode {
	public partial class GeocodeEmpFixStateW4Options : UserControl {
		private List<DataRow> filingStatusOptionsForMyState;
		private string stateAbbreviation2Digit;
		/// <summary>
		/// Static cache shared by every instance, keyed by two-character state code.
		/// </summary>
		public static Dictionary<string, List<DataRow>> filingStatusesAllStates;
		private string sqlConnectionString;
		private string employeeNativeID;
		private StateW4Information w4info;

		public GeocodeEmpFixStateW4Options() {
			InitializeComponent();
		}

		/// <summary>
		/// Only valid after the parameterized constructor has set the list; with the parameterless
		/// constructor the list is null.
		/// </summary>
		public bool ContainsFilingStatus {
			get {
				return filingStatusOptionsForMyState.Count > 0;
			}
		}

		public GeocodeEmpFixStateW4Options(string employeeNativeID, ref StateW4Information w4info, string sqlConnectionString)
			: this() {
			this.sqlConnectionString = sqlConnectionString;
			this.employeeNativeID = employeeNativeID;
			this.w4info = w4info;

			lock (this) {
				// A null or empty cache triggers the query, so a database that returns no states
				// is queried again on each construction.
				if (filingStatusesAllStates == null || filingStatusesAllStates.Count == 0) {
					filingStatusesAllStates = PackageStuffs.GetStateTaxFilingStatusesPerState2DigitAbbreviation(sqlConnectionString);
				}
			}

			// The dictionary indexer throws KeyNotFoundException when the state code has no entry.
			this.filingStatusOptionsForMyState = filingStatusesAllStates[w4info.StateCode2Chars];
		}

		private void GeocodeEmpFixStateW4Options_Load(object sender, EventArgs e) {
			string currentFilingStatusForThisState = null;
			using (SqlConnection sqlCon = new SqlConnection(this.sqlConnectionString)) {
				sqlCon.Open();
				currentFilingStatusForThisState = w4info.FilingStatusCode;
				// Formats as currency, e.g. 25 becomes "$25.00" under a US culture;
				// AdditionalWithholding strips the "$" when parsing it back.
				tbAdditionalWithholding.Text = w4info.AdditionalWithholding.ToString("c");
				tbAdditionalAllowances.Text = w4info.AdditionalAllowances.ToString("N0");
				tbNumberDependents.Text = w4info.NumberOfDependents.ToString("N0");
				ckSelf.Checked = w4info.ExemptionForSelf;
				ckSpouse.Checked = w4info.ExemptionForSpouse;
				ckBlind.Checked = w4info.ExemptionForBlind;
				ckBlindSpouse.Checked = w4info.ExemptionForBlindSpouse;
				ckO65.Checked = w4info.ExemptionForOver65;
				ckSpouseO65.Checked = w4info.ExemptionForSpouseOver65;
				ckSpecial.Checked = w4info.ExemptionForSpecialAllowance;
				// Rebuilds the list when it is empty or when w4info has a status code; an already
				// filled list with no code keeps its current selection.
				if (ddlFilingStatus.Items.Count == 0 || !string.IsNullOrWhiteSpace(currentFilingStatusForThisState)) {
					ddlFilingStatus.Items.Clear();
					AddOptionsToFilingStatusDDL(currentFilingStatusForThisState);
				}
			}
		}

		/// <summary>
		/// Selects the first item, then moves the selection to any row whose trimmed TXFLGSTS
		/// equals the given code. With no match the first item stays selected; with several matches
		/// the last one wins.
		/// </summary>
		private void AddOptionsToFilingStatusDDL(string currentFilingStatusForThisState = "") {
			// Fill in the filing status DDL options for the state we are in
			foreach (DataRow dr in filingStatusOptionsForMyState) {
				ddlFilingStatus.Items.Add(new BindableStateW4FilingStatusOption(dr));
				if (ddlFilingStatus.Items.Count == 1 || ((string)dr["TXFLGSTS"]).Trim() == currentFilingStatusForThisState) {
					ddlFilingStatus.SelectedIndex = ddlFilingStatus.Items.Count - 1;
				}
			}
		}
		/// <summary>
		/// Combo box item; the combo shows ToString, the trimmed STSDESCR, and FilingStatusCode
		/// reads ID, the trimmed TXFLGSTS.
		/// </summary>
		public class BindableStateW4FilingStatusOption {
			public BindableStateW4FilingStatusOption() { }
			public BindableStateW4FilingStatusOption(DataRow dr) {
				this.dr = dr;
			}
			public DataRow dr { get; set; }
			public string Name {
				get {
					string returnMe = (string)dr["STSDESCR"];
					if (returnMe != null) {
						returnMe = returnMe.Trim();
					}
					return returnMe;
				}
			}
			public string ID {
				get {
					string returnMe = (string)dr["TXFLGSTS"];
					if (returnMe != null) {
						returnMe = returnMe.Trim();
					}
					return returnMe;
				}
			}

			public override string ToString() {
				return this.Name;
			}
		}

		/// <summary>
		/// Takes the text after the last '-' in GSName and selects the first row whose
		/// description's first word it contains, ignoring case. E.g. "MD-Married Filing Jointly"
		/// matches a description starting "Married". The index lines up with combo items only
		/// because both come from the same rows in the same order. With no match the selection is
		/// unchanged.
		/// </summary>
		public void SetUpPossibleTaxFilingStatusForMD(string GSName) {
			if (ddlFilingStatus.Items.Count == 0) {
				AddOptionsToFilingStatusDDL("");
			}
			int index = 0;
			foreach (DataRow value in filingStatusOptionsForMyState) {
				var splitedStatus = GSName.Split(new char[] { '-' }).Last();
				if (splitedStatus.ToLower().Contains(value["STSDESCR"].ToString().Split(' ').First().ToLower())) {
					ddlFilingStatus.SelectedIndex = index;
					break;
				}
				++index;
			}
		}

		#region Properties
		private string FilingStatusCode {
			get {
				BindableStateW4FilingStatusOption opt = (BindableStateW4FilingStatusOption)this.ddlFilingStatus.SelectedItem;
				if (opt == null) {
					return null;
				}
				return opt.ID;
			}
		}
		/// <summary>
		/// Blank text gives 0; unparseable text sets the error label and returns 0, because
		/// TryParse sets the out value to 0 on failure.
		/// </summary>
		private int AdditionalAllowances {
			get {
				if (string.IsNullOrWhiteSpace(this.tbAdditionalAllowances.Text)) {
					return 0;
				}
				int retVal;
				if (!int.TryParse(this.tbAdditionalAllowances.Text, out retVal)) {
					this.labError.Text = "Please enter a valid number of exemptions.";
				}
				return retVal;
			}
		}
		private int NumberOfDependents {
			get {
				if (string.IsNullOrWhiteSpace(this.tbNumberDependents.Text)) {
					return 0;
				}
				int retVal;
				if (!int.TryParse(this.tbNumberDependents.Text, out retVal)) {
					this.labError.Text = "Please enter a valid number of dependents.";
				}
				return retVal;
			}
		}
		public decimal AdditionalWithholding {
			get {
				if (string.IsNullOrWhiteSpace(this.tbAdditionalWithholding.Text)) {
					return 0.00M;
				}
				decimal retVal;
				if (!Decimal.TryParse(this.tbAdditionalWithholding.Text.Replace("$", ""), out retVal)) {
					this.labError.Text = "Please enter a valid money amount of additional withholding.";
				}
				return retVal;
			}
		}
		/// <summary>
		/// Returns Tag codes of checked boxes in the panel's Controls order, which is Special first
		/// and Self last. The cast assumes every panel child is a CheckBox.
		/// </summary>
		public List<string> SelectedPersonalExemptionTXFLGSTS {
			get {
				var retVal = new List<string>();
				foreach (Control ct in this.panAllowanceCheckboxes.Controls) {
					var ck = (CheckBox)ct;
					if (ck.Checked) {
						retVal.Add((string)ck.Tag);
					}
				}
				return retVal;
			}
		}
		#endregion Properties

		/// <summary>
		/// Clears the label, then the getters may set it. Each failure overwrites it, so only the
		/// last failure (allowances, then withholding, then dependents) is returned. Invalid fields
		/// are still written, as 0. Empty string means no error.
		/// </summary>
		public string CheckInputForError() {
			this.labError.Text = string.Empty;
			this.w4info.AdditionalAllowances = AdditionalAllowances;
			this.w4info.AdditionalWithholding = AdditionalWithholding;
			this.w4info.NumberOfDependents = NumberOfDependents;
			this.w4info.FilingStatusCode = FilingStatusCode;
			// personal exemptions
			this.w4info.ExemptionForSelf = this.ckSelf.Checked;
			this.w4info.ExemptionForSpouse = this.ckSpouse.Checked;
			this.w4info.ExemptionForBlind = this.ckBlind.Checked;
			this.w4info.ExemptionForBlindSpouse = this.ckBlindSpouse.Checked;
			this.w4info.ExemptionForOver65 = this.ckO65.Checked;
			this.w4info.ExemptionForSpouseOver65 = this.ckSpouseO65.Checked;
			this.w4info.ExemptionForSpecialAllowance = this.ckSpecial.Checked;

			return this.labError.Text;
		}
		public class TaxFlag {
			public string Name;
			public string ID;
		}
	}
}
