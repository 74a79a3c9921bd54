/*
 * Tests the employee-address, tax-rate-change and SSN-verification trackers against the shared GP
 * database. Most tests load a tracker through db.LoadTracker and seed result tables and
 * GSDPIChecksums rows directly in SQL. They then call SetAlertsFromCache to read alerts back from
 * those rows. Next they drive a settings control or resolution form, shown in a real Form and
 * pumped with Application.DoEvents. Finally they check the GP tables and GSHASH keys the form
 * wrote. One test calls SSNVTracker's private mapping method by reflection, with no database
 * involved.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GSClientSecurityCommon.GSSecureService;
using Syvetix.PayrollInspector;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using Syvetix.PayrollInspector.Trackers;
using Syvetix.PayrollInspector.Trackers.TrackerSSNV;
using Xunit;

namespace Trackers.Tests
{
	/// <summary>
	/// The address, tax-rate and SSN trackers as the program joins them: loaded from their DLLs, then
	/// settings (SetupControl), resolution (ResolveAlertsDialogForm) and reports (Reports).
	/// </summary>
	[Collection("GP database")]
	public class TrackerJobTests
	{
		private readonly GpDatabase db;

		public TrackerJobTests(GpDatabase db)
		{
			this.db = db;
		}

		/// <summary>
		/// Searches all descendants of the parent. It throws if the name matches no control or more
		/// than one, or if the match is not of type T.
		/// </summary>
		private static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		/// <summary>
		/// Shows the form and pumps messages once so the control's load and layout events run.
		/// Callers dispose the returned form, which also disposes the hosted control.
		/// </summary>
		private static Form Host(Control control)
		{
			var form = new Form();
			form.Controls.Add(control);
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>
		/// Polls every 20 ms for up to 20 seconds. The final assert makes a timeout fail the test
		/// rather than let it continue.
		/// </summary>
		private static void PumpUntil(Func<bool> done)
		{
			DateTime until = DateTime.Now.AddSeconds(20);
			while (!done() && DateTime.Now < until)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			Assert.True(done());
		}

		[Fact]
		public void EEAddressSettingsControlStoresTheChosenOption()
		{
			Tracker tracker = db.LoadTracker("TrackerEEAddresses.dll");
			Control settings = tracker.SetupControl;
			Assert.Equal("TrackerSettings", settings.GetType().Name);

			using (Host(settings))
			{
				Find<RadioButton>(settings, "rbUpperCasing").Checked = true;
			}

			// GSHASH holds the setting as the text "True" under its key.
			Assert.Equal("True", db.Scalar("SELECT [VALUE] FROM GSHASH WHERE [KEY] = 'AddressSuggestionsUpperCase'"));
			Assert.Equal(TrackerStates.waitingToEnable, tracker.TrackerState);
		}

		[Fact]
		public void RatesChangedSettingsRequireAnIdentifiedLocalCodeInUse()
		{
			Tracker tracker = db.LoadTracker("TrackerRatesChanged.dll");
			db.Execute("DELETE FROM gslmapping");

			// SetupControl is expected to be null in both rounds; SettingsError is read after it
			// each time.
			Assert.Null(tracker.SetupControl);
			Assert.StartsWith("You have not identified any of your active local codes", tracker.SettingsError);

			// Once one active local code is mapped, the error clears.
			db.Execute("INSERT INTO gslmapping (gplocaltax, gslocaltax) VALUES ('PITLST', 'PITLST')");
			Assert.Null(tracker.SetupControl);
			Assert.Null(tracker.SettingsError);
		}

		[Fact]
		public void SSNVSettingsControlStoresTheDobChoiceAndTheCompanyEin()
		{
			Tracker tracker = db.LoadTracker("TrackerSSNV.dll");
			Control settings = tracker.SetupControl;
			Assert.Equal("SSNVSettings", settings.GetType().Name);
			Assert.Equal("123456789", db.Scalar("SELECT [VALUE] FROM GSHASH WHERE [KEY] = 'CompanyEIN'"));

			using (Host(settings))
			{
				Assert.False(Find<Label>(settings, "lblEINError").Visible);
				Find<RadioButton>(settings, "rbCheckDOB").Checked = true;
			}

			Assert.Equal("True", db.Scalar("SELECT [VALUE] FROM GSHASH WHERE [KEY] = 'SSNVCheckDOB'"));
		}

		[Fact]
		public void EEAddressResolutionWritesTheChosenSuggestionToDynamics()
		{
			// Suggestion rows are cleared before result rows because each suggestion stores the
			// AddressTrackerResults_ID of its result.
			db.Execute("DELETE FROM GS_EEAddressTrackerResultSuggestions");
			db.Execute("DELETE FROM GS_EEAddressTrackerResults");
			Tracker tracker = db.LoadTracker("TrackerEEAddresses.dll");
			using (var scon = new SqlConnection(db.ConnectionString))
			{
				scon.Open();
				var cmd = new SqlCommand("GS_RefreshEEAddressTrackerResults", scon) { CommandType = System.Data.CommandType.StoredProcedure };
				cmd.Parameters.AddWithValue("@EmployeeID", "HALL0001");
				cmd.Parameters.AddWithValue("@CurrentAddressCode", "PRIMARY");
				cmd.Parameters.AddWithValue("@Result", "MinorAddressSuggestion");
				cmd.Parameters.AddWithValue("@CurrentAddressString", "18 Park Pl, Westerville OH 43081 Franklin US");
				cmd.Parameters.AddWithValue("@CurrentAddress1", "18 Park Pl");
				cmd.Parameters.AddWithValue("@CurrentAddress2", "");
				cmd.Parameters.AddWithValue("@CurrentAddress3", "");
				cmd.Parameters.AddWithValue("@CurrentCity", "Westerville");
				cmd.Parameters.AddWithValue("@CurrentState", "OH");
				cmd.Parameters.AddWithValue("@CurrentZipCode", "43081");
				cmd.Parameters.AddWithValue("@CurrentZipExt", "");
				cmd.Parameters.AddWithValue("@CurrentCounty", "Franklin");
				cmd.Parameters.AddWithValue("@CurrentCountry", "US");
				// The stored procedure returns the new result row's ID, which the suggestion below
				// links to.
				int resultID = Convert.ToInt32(cmd.ExecuteScalar());
				new SqlCommand("INSERT INTO GS_EEAddressTrackerResultSuggestions (EmployeeID, SuggestedAddressCode, SuggestedAddressString, SuggestedAddress1, SuggestedAddress2, SuggestedAddress3, " +
					"SuggestedCity, SuggestedState, SuggestedZipCode, SuggestedZipExt, SuggestedCounty, SuggestedCountry, Modified, AddressTrackerResults_ID) " +
					"VALUES ('HALL0001', 'PRIMARY', '', '18 Park Place', '', '', 'Westerville', 'OH', '43081', '1234', 'Franklin', 'US', GETDATE(), " + resultID + ")", scon).ExecuteNonQuery();
				// A Reset checksum row is written for each seeded employee under the
				// EEAddressTracker key.
				Utils.UpdateGSDPIChecksum(scon, "EEAddressTracker", "HALL0001", string.Empty, -1, Utils.ReasonsToUpdateChecksums.Reset);
				// and an address that cannot be verified, to be ignored
				foreach (var value in new Dictionary<string, string> { ["@EmployeeID"] = "KING0001", ["@Result"] = "InvalidAddress", ["@CurrentAddressString"] = "1 Unknown Way, Nowhere IL 00000", ["@CurrentAddress1"] = "1 Unknown Way",
					["@CurrentCity"] = "Nowhere", ["@CurrentState"] = "IL", ["@CurrentZipCode"] = "00000", ["@CurrentCounty"] = "" })
					cmd.Parameters[value.Key].Value = value.Value;
				cmd.ExecuteScalar();
				new SqlCommand("INSERT INTO GS_EEAddressTrackerResultSuggestions (EmployeeID, SuggestedAddressCode, SuggestedAddressString, SuggestedAddress1, SuggestedAddress2, SuggestedAddress3, SuggestedCity, SuggestedState, SuggestedZipCode, SuggestedZipExt, " +
					"SuggestedCounty, SuggestedCountry, Modified, AddressTrackerResults_ID) SELECT EmployeeID, CurrentAddressCode, CurrentAddressString, CurrentAddress1, CurrentAddress2, CurrentAddress3, CurrentCity, CurrentState, CurrentZipCode, CurrentZipExt, " +
					"CurrentCounty, CurrentCountry, GETDATE(), AddressTrackerResults_ID FROM GS_EEAddressTrackerResults WHERE EmployeeID = 'KING0001'", scon).ExecuteNonQuery();
				Utils.UpdateGSDPIChecksum(scon, "EEAddressTracker", "KING0001", string.Empty, -1, Utils.ReasonsToUpdateChecksums.Reset);
			}

			tracker.SetAlertsFromCache();
			// One alert is expected for each seeded employee: the minor suggestion and the invalid
			// address.
			Assert.Equal(2, tracker.AlertCount);

			using (Form resolution = tracker.ResolveAlertsDialogForm)
			{
				resolution.Show();
				Button nextFinish = Find<Button>(resolution, "bNextFinish");
				FieldInfo loaded = resolution.GetType().GetField("workerFinished", BindingFlags.NonPublic | BindingFlags.Instance);
				// The form fills its rows on a background worker and sets workerFinished when it
				// is done.
				PumpUntil(() => (bool)loaded.GetValue(resolution));
				nextFinish.PerformClick();
				Application.DoEvents();
				Find<RadioButton>(resolution, "rbUpdateGP").Checked = true;
				Assert.Equal("Finish", nextFinish.Text);
				// Ignore on the invalid address stays through the Show filter and the search box
				ComboBox show = Find<ComboBox>(resolution, "cbSuggestionFilter");
				Control rows = Find<Control>(resolution, "flowReviewAddresses");
				// This is a Func so that KING0001's row is looked up again on every call, after
				// the filter and search have changed the list.
				Func<RadioButton> ignoreKing = () => Find<RadioButton>(rows.Controls.Cast<Control>().Single(c => c.Controls.Find("lblEmployeeID", true).Single().Text == "KING0001"), "rbIgnore");
				show.SelectedIndex = show.Items.IndexOf("All Addresses");
				ignoreKing().Checked = true;
				Find<TextBox>(resolution, "tbEmployeeAndEmpIDSearch").Text = "KING";
				// Waits until the search leaves only KING0001's row in the list.
				PumpUntil(() => rows.Controls.Count == 1);
				Assert.True(ignoreKing().Checked);
				show.SelectedIndex = show.Items.IndexOf("Invalid Addresses");
				Assert.True(ignoreKing().Checked);
				nextFinish.PerformClick();
				Assert.Equal(DialogResult.OK, resolution.DialogResult);
			}
			// Ignoring the invalid address is recorded as a checksum change reason, not as an
			// address update.
			Assert.Equal("ChangeIgnoreFlags", db.Scalar("SELECT LastChangedReason FROM GSDPIChecksums WHERE PrimaryID = 'KING0001' AND ChecksumKey = 'EEAddressTracker'"));

			Assert.Equal("18 Park Place", ((string)db.Scalar("SELECT ADDRESS1 FROM UPR00102 WHERE EMPLOYID = 'HALL0001' AND ADRSCODE = 'PRIMARY'")).Trim());
			// The suggested zip code and extension are joined with a hyphen, so 43081 and 1234
			// become 43081-1234.
			Assert.Equal("43081-1234", ((string)db.Scalar("SELECT ZIPCODE FROM UPR00102 WHERE EMPLOYID = 'HALL0001' AND ADRSCODE = 'PRIMARY'")).Trim());
		}

		[Fact]
		public void EEAddressResultsWithoutASuggestionOrAChecksumAreReadBackAsAlerts()
		{
			db.Execute("DELETE FROM GS_EEAddressTrackerResultSuggestions");
			db.Execute("DELETE FROM GS_EEAddressTrackerResults");
			// With no suggestion row and no checksum row for KING0001, the result alone is
			// expected to produce one alert.
			db.Execute("DELETE FROM GSDPIChecksums WHERE PrimaryID = 'KING0001' AND ChecksumKey = 'EEAddressTracker'");
			db.Execute("INSERT INTO GS_EEAddressTrackerResults (EmployeeID, Result, CurrentAddressCode, CurrentAddressString, CurrentAddress1, CurrentAddress2, CurrentAddress3, CurrentCity, CurrentState, " +
				"CurrentZipCode, CurrentZipExt, CurrentCounty, CurrentCountry, Modified) VALUES ('KING0001', 'InvalidAddress', 'PRIMARY', '1 Unknown Way, Nowhere IL 00000', '1 Unknown Way', '', '', " +
				"'Nowhere', 'IL', '00000', '', '', 'US', GETDATE())");
			Tracker tracker = db.LoadTracker("TrackerEEAddresses.dll");

			tracker.SetAlertsFromCache();

			Assert.Equal(1, tracker.AlertCount);
		}

		[Fact]
		public void SSNVResolutionUpdatesTheEditedEmployeeInDynamics()
		{
			// This tracker is loaded before its results table is cleared and seeded.
			Tracker tracker = db.LoadTracker("TrackerSSNV.dll");
			db.Execute("DELETE FROM GS_SSNVTrackerResults");
			db.Execute("INSERT INTO GS_SSNVTrackerResults (EmployeeID, CommonEmployeeID, BatchID, ErrorCode, ErrorString, Modified) " +
				"VALUES ('IVES0001', '', 400, 'MisMatch', 'Name and SSN do not match.', GETDATE())");

			tracker.SetAlertsFromCache();
			Assert.Equal(1, tracker.AlertCount);

			using (Form resolution = tracker.ResolveAlertsDialogForm)
			{
				resolution.Show();
				Application.DoEvents();
				Find<TextBox>(resolution, "txtEmployeeLast").Text = "Ives-Moore";
				Assert.True(Find<RadioButton>(resolution, "rbUpdateGPAndRecheck").Checked);
				Find<Button>(resolution, "bClose").PerformClick();
			}

			Assert.Equal("Ives-Moore", ((string)db.Scalar("SELECT LASTNAME FROM UPR00100 WHERE EMPLOYID = 'IVES0001'")).Trim());
			// A name typed into the form is recorded with the UserChanged reason.
			Assert.Equal("UserChanged", db.Scalar("SELECT LastChangedReason FROM GSDPIChecksums WHERE PrimaryID = 'IVES0001' AND ChecksumKey = 'SSNVTracker'"));
		}

		private static WSBriefTypicaEmployee Sent(string id)
		{
			// Every employee sent has the same SSN and starts as Pending; names are derived from
			// the ID, so "B" becomes FirstB and LastB.
			return new WSBriefTypicaEmployee { EmployeeID = id, FirstName = "First" + id, LastName = "Last" + id, SSN = "201441001", errCode = SSAVerificationResults.Pending };
		}

		[Fact]
		public void EveryEmployeeSentGetsAResultAndOnesTheServiceHasNotAnsweredStayPending()
		{
			var records = new[]
			{
				new SSNRecordResultDto { EmployeeID = null, VerificationResult = (int)SSAVerificationResults.Valid },
				new SSNRecordResultDto { EmployeeID = "A", VerificationResult = (int)SSAVerificationResults.MisMatch },
			};
			var sent = new List<WSBriefTypicaEmployee> { Sent("A"), Sent("B") };
			MethodInfo map = typeof(SSNVTracker).GetMethod("MapProcessedRecordsToEmployeeIDs", BindingFlags.NonPublic | BindingFlags.Instance);

			// The method is invoked on a new SSNVTracker that has had no InitTracker call.
			var mapped = (Dictionary<string, SSNRecordResultDto>)map.Invoke(new SSNVTracker(), new object[] { records, sent });

			// The record with a null EmployeeID, marked Valid, appears under no key. B, which has
			// no record, still gets an entry.
			Assert.Equal(new[] { "A", "B" }, mapped.Keys.OrderBy(k => k));
			Assert.Equal((int)SSAVerificationResults.MisMatch, mapped["A"].VerificationResult);
			Assert.Equal((int)SSAVerificationResults.Pending, mapped["B"].VerificationResult);
			// B's entry takes its last name from the employee that was sent.
			Assert.Equal("LastB", mapped["B"].LastName);
		}

		[Fact]
		public void RatesChangedResolutionUpdatesTheLocalCodeInDynamics()
		{
			Tracker tracker = db.LoadTracker("TrackerRatesChanged.dll");
			db.Execute("DELETE FROM GS_TrackerTaxRateResultsTaxTable");
			db.Execute("DELETE FROM GS_TrackerTaxRatesResults");
			using (var scon = new SqlConnection(db.ConnectionString))
			{
				scon.Open();
				new SqlCommand("INSERT INTO gslmapping (gplocaltax, gslocaltax) VALUES ('MARION', 'MARION')", scon).ExecuteNonQuery();
				LocalTaxCodeObject gp = PackageStuffs.GetLocalTaxCode(scon, "MARION");
				LocalTaxCodeObject gs = PackageStuffs.GetLocalTaxCode(scon, "MARION");
				// The rate placed on the gs side is the value later expected in UPR41400.
				gs.LocalTaxRate = 225000;
				var mapping = new LocalTaxMapping(gp, gs);
				mapping.Compare();
				PackageStuffs.RefreshTrackerTaxRatesResults(scon, new List<LocalTaxMapping> { mapping });
				Utils.UpdateGSDPIChecksum(scon, "TaxRatesChangedTracker", "MARION", string.Empty, -1, Utils.ReasonsToUpdateChecksums.Reset);
			}

			tracker.SetAlertsFromCache();
			Assert.Equal(1, tracker.AlertCount);

			using (Form resolution = tracker.ResolveAlertsDialogForm)
			{
				resolution.Show();
				Application.DoEvents();
				Assert.True(Find<RadioButton>(resolution, "rbUpdate").Checked);
				Find<Button>(resolution, "bFinish").PerformClick();
			}

			// Applying the update writes the gs rate to the GP local tax table and records
			// SucceededVerification.
			Assert.Equal(225000, Convert.ToInt32(db.Scalar("SELECT LCLTAXRT FROM UPR41400 WHERE LOCALTAX = 'MARION'")));
			Assert.Equal("SucceededVerification", db.Scalar("SELECT LastChangedReason FROM GSDPIChecksums WHERE PrimaryID = 'MARION' AND ChecksumKey = 'TaxRatesChangedTracker'"));
		}

		[Theory]
		[InlineData("TrackerEEAddresses.dll", "Employee Address Verification Results")]
		[InlineData("TrackerRatesChanged.dll", "Tax Rate Updates")]
		[InlineData("TrackerRatesChanged.dll", "Available Locals")]
		[InlineData("TrackerSSNV.dll", "Social Security Number Verification Results")]
		public void ReportQueriesRunAgainstTheCompany(string dll, string reportName)
		{
			Tracker tracker = db.LoadTracker(dll);
			// Alerts are read from the cache before the reports are requested, in the same order
			// as the other tests.
			tracker.SetAlertsFromCache();
			TrackerReport report = tracker.Reports.Single(r => r.ReportName == reportName);

			using (var scon = new SqlConnection(db.ConnectionString))
			{
				scon.Open();
				using (var reader = new SqlCommand(report.SqlToCreateReport, scon).ExecuteReader())
				{
					// Checks only that the query runs and returns more than two columns.
					Assert.True(reader.FieldCount > 2);
				}
			}
		}

		[Fact]
		public void AvailableLocalsShowAMappedCodeWithItsSyvetixCode()
		{
			// Any earlier mapping for PITEIT is removed first, so the report shows only this one.
			db.Execute("DELETE FROM gslmapping WHERE gplocaltax = 'PITEIT'");
			db.Execute("INSERT INTO gslmapping (gplocaltax, gslocaltax) VALUES ('PITEIT', 'E700102')");
			Tracker tracker = db.LoadTracker("TrackerRatesChanged.dll");
			tracker.SetAlertsFromCache();
			TrackerReport report = tracker.Reports.Single(r => r.ReportName == "Available Locals");

			using (var scon = new SqlConnection(db.ConnectionString))
			{
				scon.Open();
				using (var reader = new SqlCommand(report.SqlToCreateReport, scon).ExecuteReader())
				{
					// The loop body is empty because the condition does the work: it advances the
					// reader until the current row is PITEIT.
					while (reader.Read() && ((string)reader["LOCALTAX"]).Trim() != "PITEIT")
					{
					}
					Assert.Equal("Yes", reader["Mapped To Syvetix?"]);
					Assert.Equal("E700102", ((string)reader["Syvetix Code"]).Trim());
				}
			}
		}
	}
}
