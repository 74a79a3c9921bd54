/*
 * Tests the sick-leave recommendation engine in memory, and the sick-leave tracker against the
 * shared GP database. CompanyLogWithoutDatabase is a class fixture that empties
 * GpDatabase.CompanyLoggers and registers one logger built without a constructor, then restores
 * the saved loggers when it is disposed. SickLeaveTests builds rules, settings and employees with
 * small factories and runs the engine through Inspect, which swaps the engine's private static
 * rule cache for a list holding only the tracked rule. SickLeaveJobTests loads the tracker from
 * its DLL and initialises it against the database. It then drives the tracker's WinForms settings,
 * law editor and resolution form by calling protected members and pumping messages, and checks the
 * rows they write. TrackLawForHeadquarters must run before an inspection so that a law is tracked
 * for the HQ location.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Syvetix.Engines.SickLeaveRulesEngine;
using Syvetix.PayrollInspector;
using Syvetix.PayrollInspector.Trackers;
using Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave;
using Xunit;

namespace Trackers.Tests
{
	/// <summary>
	/// The company logger that every tracker writes to needs an open database. While these tests
	/// run, it is a logger that sends to the (here unreachable) web service, which drops the
	/// events; loggers registered before are put back afterwards.
	/// </summary>
	public sealed class CompanyLogWithoutDatabase : IDisposable
	{
		/// <summary>
		/// The constructor and Dispose both clear and refill the dictionary held here, so the test
		/// logger is removed through this same reference.
		/// </summary>
		private readonly Dictionary<string, TheirCompanyLogger> loggers = GpDatabase.CompanyLoggers;
		private readonly List<KeyValuePair<string, TheirCompanyLogger>> saved;

		public CompanyLogWithoutDatabase()
		{
			// The entries are copied with ToList before Clear runs; otherwise there would be
			// nothing left to restore in Dispose.
			saved = loggers.ToList();
			loggers.Clear();
			// GetUninitializedObject runs no constructor, so every field of the logger keeps its
			// default value unless it is set below.
			var logger = (TheirCompanyLogger)FormatterServices.GetUninitializedObject(typeof(TheirCompanyLogger));
			// The private logTarget field is reachable only by reflection, and this is how the
			// logger is sent to the web service.
			typeof(TheirCompanyLogger).GetField("logTarget", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(logger, LogTargets.WebService);
			// Without this line the field would stay null, because no constructor ran to give it a
			// value.
			logger.missingIDLockable = new object();
			// Add would throw on a duplicate key, but the Clear above leaves the dictionary empty
			// at this point.
			loggers.Add("TESTCOMPANY", logger);
		}

		/// <summary>
		/// Clears the test logger first, then adds back each saved entry in the order it was
		/// captured.
		/// </summary>
		public void Dispose()
		{
			loggers.Clear();
			foreach (KeyValuePair<string, TheirCompanyLogger> entry in saved)
				loggers.Add(entry.Key, entry.Value);
		}
	}

	/// <summary>
	/// xUnit builds one CompanyLogWithoutDatabase before the tests in this class and disposes it
	/// after the last one.
	/// </summary>
	public class SickLeaveTests : IClassFixture<CompanyLogWithoutDatabase>
	{

		/// <summary>
		/// Points to the engine's private static rule cache, which Inspect reads, replaces and then
		/// puts back.
		/// </summary>
		private static readonly FieldInfo RulesCache = typeof(SickLeaveEngine).GetField("_getAllSickLeaveRulesCache", BindingFlags.NonPublic | BindingFlags.Static);

		/// <summary>
		/// Builds a Maryland rule that earns 1 hour for every 30 worked, with a 40-hour
		/// calendar-year cap and a 40-hour carry-over cap. By default it applies from the first
		/// hour, does not depend on work address, and took effect a year ago. A positive
		/// effectiveInDays moves the start into the future.
		/// </summary>
		private static SickLeaveRule Law(decimal eligibleAfterHours = 0, bool workAddress = false, int effectiveInDays = -365)
		{
			return new SickLeaveRule
			{
				RuleID = 1, RuleName = "Test Healthy Families Act", RuleState = "MD", RuleCities = new List<string>(),
				HoursWorkedAccrualBase = 30, AccrualFactor = 1, CalendarYearMaximum = 40, CarryOverMaximum = 40,
				EligibleAfterHoursWorked = eligibleAfterHours, BasedOnWorkAddress = workAddress,
				EffectiveDate = DateTime.Now.AddDays(effectiveInDays)
			};
		}

		/// <summary>
		/// One flag sets both enforce-maximum arguments. The SICK code is the main sick-leave code,
		/// and BALT is the only work location.
		/// </summary>
		private static SickLeaveRuleApplicationSettings Tracked(SickLeaveRule law, bool track = true, bool enforceMaximums = false)
		{
			return new SickLeaveRuleApplicationSettings(track, enforceMaximums, enforceMaximums, new TimeOffCode { Code = "SICK", IsMainSickLeaveCode = true }, 0, 0,
				null, null, new List<WorkLocationForCalculatingHoursWorked> { new WorkLocationForCalculatingHoursWorked { WorkLocationID = "BALT" } }, law);
		}

		/// <summary>
		/// Gives the employee a single SickLeaveInfo under the rule's name. All hours are in
		/// quarter 1 and in the total, and the current balance equals the accrued amount. The
		/// default worksite BALT matches the location that Tracked uses.
		/// </summary>
		private static EmployeeSickLeaveInfo Employee(string id, decimal hoursWorked, decimal accrued, decimal sickAccrued = 0, string worksite = "BALT")
		{
			return new EmployeeSickLeaveInfo
			{
				EmployeeID = id, EmployeeName = "Employee " + id, HireDate = new DateTime(2015, 1, 1), WorksiteID = worksite,
				CurrentSickLeaveInfos = new List<SickLeaveInfo>
				{
					new SickLeaveInfo { RuleName = "Test Healthy Families Act", Quarter1HoursWorked = hoursWorked, TotalHoursWorked = hoursWorked, YTDAccrued = accrued, YTDSickAccrued = sickAccrued, CurrentBalance = accrued }
				}
			};
		}

		/// <summary>
		/// The engine sees only settings.Rule while it runs. The finally block puts the previous
		/// cache back even if the engine throws, so later callers find the cache as it was.
		/// </summary>
		private static List<EmployeeSickLeaveRuleResult> Inspect(SickLeaveRuleApplicationSettings settings, params EmployeeSickLeaveInfo[] employees)
		{
			object previous = RulesCache.GetValue(null);
			RulesCache.SetValue(null, new List<SickLeaveRule> { settings.Rule });
			try
			{
				return SickLeaveEngine.InspectEmployeeSickLeaveForRecommendations(new List<SickLeaveRuleApplicationSettings> { settings }, employees.ToList());
			}
			finally
			{
				RulesCache.SetValue(null, previous);
			}
		}

		/// <summary>
		/// C's 1800 hours earn 1800 / 30 = 60, which is above the 40-hour cap, so the enforced
		/// maximum sets the expected 40 rather than the hours worked.
		/// </summary>
		public static IEnumerable<object[]> Cases()
		{
			// settings, employee, expected status (null = the law does not apply), recommended accrual, recommended balance
			// 300 hours at 1 hour per 30 earn 10 hours; 4 were accrued, so 6 more are recommended.
			yield return new object[] { Tracked(Law()), Employee("A", 300, 4), SickLeaveRuleEligibilityStatus.EligibleWithSuggestions, 10m, 10m };
			// 300 hours earn 10, and the 12 already accrued is above that, so nothing is suggested
			// and the recommendation stays at 12.
			yield return new object[] { Tracked(Law()), Employee("B", 300, 12), SickLeaveRuleEligibilityStatus.EligibleWithNoSuggestions, 12m, 12m };
			// Accrued 52 against the 40 hour calendar-year maximum: lowered by 12.
			yield return new object[] { Tracked(Law(), enforceMaximums: true), Employee("C", 1800, 52, 52), SickLeaveRuleEligibilityStatus.EligibleWithSuggestions, 40m, 40m };
			// 50 hours is below the 80-hour threshold, so the employee is NotEligible and the test
			// asserts neither amount.
			yield return new object[] { Tracked(Law(eligibleAfterHours: 80)), Employee("D", 50, 0), SickLeaveRuleEligibilityStatus.NotEligible, 0m, 0m };
			// The law depends on work address, and NYC is not the tracked BALT location, so no
			// result is expected.
			yield return new object[] { Tracked(Law(workAddress: true)), Employee("E", 300, 0, worksite: "NYC"), null, 0m, 0m };
			// The law takes effect 30 days from now, so no result is expected yet.
			yield return new object[] { Tracked(Law(effectiveInDays: 30)), Employee("F", 300, 0), null, 0m, 0m };
			// When tracking is off, the engine is expected to return nothing at all.
			yield return new object[] { Tracked(Law(), track: false), Employee("G", 300, 0), null, 0m, 0m };
		}

		[Theory]
		[MemberData(nameof(Cases))]
		public void EngineAppliesTheTrackedLaw(SickLeaveRuleApplicationSettings settings, EmployeeSickLeaveInfo employee, SickLeaveRuleEligibilityStatus? status, decimal accrual, decimal balance)
		{
			var results = Inspect(settings, employee);

			// A null status means the engine returns no employee at all; that is a different
			// outcome from a NotEligible entry.
			if (status == null)
			{
				Assert.Empty(results);
				return;
			}
			// Single fails unless there is exactly one employee with exactly one rule result.
			var result = results.Single().SickLeaveRuleResults.Single();
			Assert.Equal(status, result.EligibilityStatus);
			Assert.Equal("SICK", result.SickLeaveBalanceCode);
			Assert.False(string.IsNullOrEmpty(result.ResultDescription));
			if (status != SickLeaveRuleEligibilityStatus.NotEligible)
			{
				Assert.Equal(accrual, result.RecommendedAccrual);
				Assert.Equal(balance, result.RecommendedBalance);
			}
		}

		/// <summary>
		/// Employees are passed as B and then A, so the export has to reorder them to pass.
		/// </summary>
		[Fact]
		public void ExportWritesTheResultsSortedByEmployee()
		{
			var results = Inspect(Tracked(Law()), Employee("B", 300, 4), Employee("A", 300, 4));
			string pattern = "Test Healthy Families Act Sick Leave Results *.xls";
			// Older exports are deleted first so that the Single call below finds only the file
			// written by this run.
			foreach (string old in Directory.GetFiles(Path.GetTempPath(), pattern))
				File.Delete(old);

			SickLeaveEngine.ExportResultsToExcel(results, "Test Healthy Families Act");

			string file = Directory.GetFiles(Path.GetTempPath(), pattern).Single();
			string written = File.ReadAllText(file);
			// The file is deleted before the assertion, so it is removed even when the check
			// fails.
			File.Delete(file);
			// The check matches the text between tags. A must appear at a position greater than
			// zero and before B.
			Assert.True(written.IndexOf(">A<") > 0 && written.IndexOf(">A<") < written.IndexOf(">B<"));
		}

		[Fact]
		public void ResolutionFormCountsEmployeesWithSuggestions()
		{
			// A (10 earned, 4 held) and C (600 / 30 = 20 earned, 1 held) get suggestions; B (12
			// held against 10 earned) does not, so the expected count is 2.
			var results = Inspect(Tracked(Law()), Employee("A", 300, 4), Employee("B", 300, 12), Employee("C", 600, 1));

			using (var form = new SickLeaveResolutionForm(results, null, null))
			{
				Assert.Equal("2 Employees may have Incorrect Sick Leave Amounts", form.Controls.Find("lblSummaryPossibleIssues", true).Single().Text);
				var state = form.Controls.Find("flowSummary", true).Single().Controls.OfType<SickLeaveSummaryControl>().Single();
				Assert.Equal(2, state.TotalSuggestions);
			}
		}
	}
}

namespace Trackers.Tests
{
	/// <summary>
	/// The sick-leave tracker as the program joins it: loaded from its DLL by reflection, then its
	/// settings (SetupControl) and the law editor they open.
	/// </summary>
	[Collection("GP database")]
	public class SickLeaveJobTests : IClassFixture<VendorServices>
	{
		private readonly GpDatabase db;

		public SickLeaveJobTests(GpDatabase db, VendorServices services)
		{
			this.db = db;
		}

		/// <summary>
		/// Single throws unless the DLL next to the test assembly contains exactly one type
		/// assignable to Tracker. Passing true to CreateInstance also allows a non-public
		/// constructor.
		/// </summary>
		private Tracker Load()
		{
			string path = Path.Combine(Path.GetDirectoryName(typeof(SickLeaveJobTests).Assembly.Location), "TrackerRecommendSickLeave.dll");
			var tracker = (Tracker)Activator.CreateInstance(Assembly.LoadFile(path).GetTypes().Single(t => typeof(Tracker).IsAssignableFrom(t)), true);
			Assert.Equal("SickLeaveTracker", tracker.ID);
			var source = new GPDpiDataSource(db.ConnectionString);
			// As the main window does before it loads the trackers; the install scripts already ran.
			source.InitializeDataSource(false);
			tracker.InitTracker(source, true, LocalDBSettingsStore.MySettings, GpDatabase.ParentCompanyID, GpDatabase.ChildCompanyID, "TWO", GpDatabase.EIN);
			Assert.True(tracker.Initialized);
			return tracker;
		}

		/// <summary>
		/// The law tracked for the headquarters, as the law editor saves it. The service's laws are
		/// read on a worker thread, as the inspection reads them.
		/// </summary>
		internal static void TrackLawForHeadquarters(string connectionString, string law)
		{
			// The rule is chosen by name from all the engine's rules, which GetAllSickLeaveRules
			// reads on a thread-pool task while .Result blocks this thread. Single throws if the
			// name is missing or appears more than once. PR_SICK is both the main code and the
			// only code in the list.
			using (var scon = new SqlConnection(connectionString))
			{
				scon.Open();
				var sick = new TimeOffCode { Code = "PR_SICK", CodeDescription = "Payroll Sick", CodeSource = "Payroll", IsMainSickLeaveCode = true, UsedForAccrualCalc = true };
				new SickLeaveRuleApplicationSettings(true, false, false, sick, 0, 0, new List<TimeOffCode> { sick }, null,
					new List<WorkLocationForCalculatingHoursWorked> { new WorkLocationForCalculatingHoursWorked { WorkLocationID = "HQ" } },
					System.Threading.Tasks.Task.Run(() => SickLeaveEngine.GetAllSickLeaveRules()).Result.Single(r => r.RuleName == law)).SaveToDatabase(scon);
			}
		}

		[Fact]
		public void SettingsAddALawToTrackForAWorkLocation()
		{
			const string law = "Maryland Healthy Working Families Act";
			using (var scon = new SqlConnection(db.ConnectionString))
			{
				scon.Open();
				// Only RuleName is set on the rule. Deleting its settings first means the summary
				// list starts without this law.
				new SickLeaveRuleApplicationSettings { Rule = new SickLeaveRule { RuleName = law } }.DeleteSettings(scon);
			}
			Tracker tracker = Load();
			Control settings = tracker.SetupControl;
			Assert.IsType<SickLeaveTrackerSettings>(settings);

			Control rules = settings.Controls.Find("flowRules", true).Single();
			Assert.DoesNotContain(rules.Controls.OfType<RuleSummaryControl>(), r => r.RuleName == law);

			// The law editor is modal; it is filled in from a timer while it is shown.
			var timer = new Timer { Interval = 100 };
			// The handler polls until the editor is open, then stops the timer so it acts only
			// once. It picks MD, ticks HQ in the locations grid, empties the carry-over box, and
			// then saves or cancels.
			timer.Tick += (sender, e) =>
			{
				var editor = Application.OpenForms.OfType<AddEditRuleForm>().FirstOrDefault();
				if (editor == null)
					return;
				timer.Stop();
				var states = (ComboBox)editor.Controls.Find("ddlStates", true).Single();
				// If MD is not listed, FindIndex returns -1, which clears the selection.
				states.SelectedIndex = states.Items.Cast<Syvetix.PayrollInspector.Utilities.State>().ToList().FindIndex(s => s.StateCode == "MD");
				// Lets the handlers for the state change run before the locations grid is read.
				Application.DoEvents();
				var locations = (DataGridView)editor.Controls.Find("dGridWorkLocationsToInclude", true).Single();
				DataGridViewCell hq = locations.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["WorkLocationID"].Value == "HQ").Cells["IncludeRow"];
				// Ticked with the mouse, as a user does.
				var box = locations.GetCellDisplayRectangle(hq.ColumnIndex, hq.RowIndex, false);
				// The click is placed at the centre of the cell's display rectangle, in the grid's
				// own coordinates.
				var click = new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0);
				// The protected handlers are called in the order a real click raises them: down,
				// up, then click.
				foreach (string mouse in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
					typeof(Control).GetMethod(mouse, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(locations, new object[] { click });
				// A carry-over amount emptied with Backspace, while that maximum is not enforced,
				// does not stop the save.
				editor.Controls.Find("txtCarryOverMaxAmount", true).Single().Text = "";
				// A tick that is not stored would be refused on save by a message box; cancel instead.
				((Button)editor.Controls.Find((bool)hq.EditedFormattedValue ? "btnSave" : "btnCancel", true).Single()).PerformClick();
			};
			// The WinForms timer ticks from the message loop, including the editor's modal loop,
			// which is how the handler runs while the editor is shown.
			timer.Start();
			// Shown, as in the main window, where the law summaries fill their lists.
			using (var window = new Form { Controls = { settings } })
			{
				window.Show();
				// OnClick is protected, so it is invoked by reflection. The call returns only
				// after the modal editor closes.
				typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(settings.Controls.Find("btnNewLaw", true).Single(), new object[] { EventArgs.Empty });
				timer.Dispose();
				Application.DoEvents();

				RuleSummaryControl summary = rules.Controls.OfType<RuleSummaryControl>().Single(r => r.RuleName == law);
				string Listed(string list) => string.Join(", ", ((ListBox)summary.Controls.Find(list, true).Single()).Items.Cast<object>());
				Assert.Equal("PR_SICK - Payroll Sick", Listed("lbTimeOffCodes"));
				Assert.Equal("Chicago Headquarters", Listed("lbLocalCodesOrWorkLocations"));
			}
			// The value is trimmed because the stored location ID may carry padding.
			Assert.Equal("HQ", ((string)db.Scalar("SELECT WorkLocationID FROM GS_SickLeaveLocations WHERE RuleName = '" + law + "'")).Trim());
		}

		[Fact]
		public void InspectionRaisesAlertsThatTheResolutionAppliesToDynamics()
		{
			Tracker tracker = Load();
			TrackLawForHeadquarters(db.ConnectionString, "Maryland Healthy Working Families Act");

			// Run the inspection the way the widget does, then open the resolution form.
			TrackerRunTests.Inspect(tracker);
			Assert.Equal(TrackerStates.Alert, tracker.TrackerState);
			Assert.True(tracker.AlertCount > 0);
			int withSuggestions = tracker.AlertCount;

			using (Form resolution = tracker.ResolveAlertsDialogForm)
			{
				Assert.Equal(withSuggestions + (withSuggestions == 1 ? " Employee" : " Employees") + " may have Incorrect Sick Leave Amounts", resolution.Controls.Find("lblSummaryPossibleIssues", true).Single().Text);
				resolution.Show();
				var nextFinish = (Button)resolution.Controls.Find("bNextFinish", true).Single();
				// Once shown, the form builds its employee panels on a background worker.
				FieldInfo workerFinished = resolution.GetType().GetField("workerFinished", BindingFlags.NonPublic | BindingFlags.Instance);
				// Waits at most 20 seconds. If the worker has not finished by then, the test
				// carries on and the lookups below may fail.
				DateTime loaded = DateTime.Now.AddSeconds(20);
				while (!(bool)workerFinished.GetValue(resolution) && DateTime.Now < loaded)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(20);
				}

				// View the law's issues, choose to update the first employee, and apply.
				var view = (LinkLabel)resolution.Controls.Find("llViewIssues", true).First();
				// OnLinkClicked is protected; it is raised for the label's first link, as a click
				// on that link would do.
				typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { new LinkLabelLinkClickedEventArgs(view.Links[0]) });
				Application.DoEvents();
				var employee = resolution.Controls.Find("flowReviewRuleSuggestions", true).Single().Controls.OfType<EligibleEmployeeControl>().First();
				((RadioButton)employee.Controls.Find("rbUpdateDynamics", true).Single()).Checked = true;
				SickLeaveRuleResult chosen = employee.EESickLeaveResult.SickLeaveRuleResults.Single();
				string sikTimAv = "SELECT SIKTIMAV FROM UPR00100 WHERE EMPLOYID = '" + employee.EESickLeaveResult.EmpSickLeaveInfo.EmployeeID + "'";
				// The balance shown and raised is the one GP holds for the law's time off code.
				Assert.Equal(Convert.ToDecimal(db.Scalar(sikTimAv)) / 100, chosen.CurrentSickLeaveInfo.CurrentBalance);
				Assert.Equal("Apply", nextFinish.Text);
				nextFinish.PerformClick();
				Application.DoEvents();

				Assert.True(chosen.RecommendationApplied);
				// The recommended balance is stored back in hundredths; for example, 12.5 becomes
				// 1250.
				Assert.Equal((int)Math.Round(chosen.RecommendedBalance * 100), Convert.ToInt32(db.Scalar(sikTimAv)));
			}

			// The applied balance sticks: inspected again, the employee is no longer raised.
			TrackerRunTests.Inspect(tracker);
			// Only the employee who was updated should drop out of the alerts.
			Assert.Equal(withSuggestions - 1, tracker.AlertCount);
		}

		[Fact]
		public void ReportQueryRunsAgainstTheCompany()
		{
			Tracker tracker = Load();
			TrackerReport report = tracker.Reports.Single();
			Assert.Equal("Sick Time Leave Results", report.ReportName);
			using (var scon = new SqlConnection(db.ConnectionString))
			{
				scon.Open();
				// FieldCount is available as soon as the reader opens, so the query's shape is
				// checked without reading any rows.
				using (var reader = new SqlCommand(report.SqlToCreateReport, scon).ExecuteReader())
				{
					Assert.Equal(12, reader.FieldCount);
				}
			}
		}
	}
}
