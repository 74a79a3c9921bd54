/*
 * Runs the ACA full-time status and coverage inspections of the sample company TWO from start to
 * finish on the database of the SqlStandIn fixture, then checks the rows they write and the
 * resolution forms they open. InspectFullTimeStatuses is the shared first step: both the coverage
 * test and the batching test call it, because they depend on the statuses and settings it leaves
 * behind. The fixture is shared by every test of a class, so a measurement group or status row
 * written by one test is still there for the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IDpiDataSource.Models;
using Syvetix.PayrollInspector;
using Syvetix.PayrollInspector.Trackers;
using Xunit;

namespace AcaTrackers.Tests
{
	/// <summary>
	/// Both ACA inspections of the sample company, each tracker loaded and inspected as the program
	/// does it, after the settings a new user makes: the hours pay codes and one measurement group.
	/// </summary>
	public class InspectionTests : IClassFixture<SqlStandIn>
	{
		private readonly SqlStandIn sql;

		public InspectionTests(SqlStandIn sql)
		{
			this.sql = sql;
		}

		/// <summary>
		/// Loads the eligibility tracker through the program's data source, keeps only HOUR and
		/// SALY as hours pay codes, adds a measurement group through the settings wizard when there
		/// is none yet, and inspects. It fails the calling test if the inspection reports an error.
		/// </summary>
		internal static Tracker InspectFullTimeStatuses(SqlStandIn sql)
		{
			var tracker = TestSupport.LoadTracker("EligibilityStatusTracker", sql.ConnectionString);
			var source = new GPDpiDataSource(sql.ConnectionString);
			source.InitializeDataSource(false);
			var store = (IAcaSettingsStore)source.GetSettingsObject(tracker.ID);
			// Select changes each pay code in place and returns it, so IncludeRow ends true only
			// for HOUR and SALY; the resulting list is then handed back through the store's
			// setter.
			store.EligibilityPaycodes = store.EligibilityPaycodes.Select(p => { p.IncludeRow = p.Paycode == "HOUR" || p.Paycode == "SALY"; return p; }).ToList();
			// Because the class shares one database, this count keeps a second group from being
			// added when an earlier test already made one.
			if ((int)sql.Scalar("SELECT COUNT(*) FROM GS_AcaMeasurementGroups") == 0)
				using (var host = new Form())
				{
					// The wizard is opened by PerformClick on this page's button, which fires only
					// while the button can be selected, so the page must sit on a shown form.
					host.Controls.Add(TestSupport.LoadTracker("EligibilityStatusTracker", sql.ConnectionString).SetupControl);
					host.Show();
					TestSupport.CreateMeasurementGroup(host, "All employees");
				}

			// Inspect joins its worker thread, so the statuses are fully written before the
			// asserts read them.
			TestSupport.Inspect(tracker);
			Assert.Null(tracker.ErrorPublicMessage);
			return tracker;
		}

		[Fact]
		public void FullTimeStatusInspectionFindsTheFullTimeClassFullTimeAndShowsEveryEmployee()
		{
			var tracker = InspectFullTimeStatuses(sql);

			// Counts only active rows, with the given condition ANDed on; "1 = 1" counts them all,
			// and 11 = 8 full-time FT rows + 3 non-full-time PT or SEASON rows.
			Func<string, object> active = where => sql.Scalar("SELECT COUNT(*) FROM GS_AcaEligibilityStatuses WHERE ActiveResult = 1 AND " + where);
			Assert.Equal(11, active("1 = 1"));
			Assert.Equal(8, active("EmployeeClass = 'FT' AND StatusForThisMeasurementPeriod = 'FullTime' AND AverageHours BETWEEN 38 AND 40"));
			Assert.Equal(3, active("EmployeeClass IN ('PT', 'SEASON') AND StatusForThisMeasurementPeriod = 'NonFullTime'"));

			// Taken one second early, which leaves a second of slack in the >= check on the export
			// file's write time.
			DateTime exported = DateTime.Now.AddSeconds(-1);
			using (var form = tracker.ResolveAlertsDialogForm)
			{
				form.Show();
				Application.DoEvents();
				Assert.EndsWith("of 11", TestSupport.Named<Label>(form, "lblResults").Text);

				// OnLinkClicked is protected, so it is invoked by reflection, with a null link, to
				// export as a click would; the test only checks that the temp file was rewritten.
				typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(TestSupport.Named<LinkLabel>(form, "llExport"), new object[] { new LinkLabelLinkClickedEventArgs(null) });
			}
			Assert.True(File.GetLastWriteTime(Path.Combine(Path.GetTempPath(), "EmployeeFullTimeStatus.xls")) >= exported);
		}

		[Fact]
		public void AStatusOverriddenAndThenAcknowledgedIsSavedAcknowledged()
		{
			InspectFullTimeStatuses(sql);
			var source = new GPDpiDataSource(sql.ConnectionString);
			source.InitializeDataSource(false);
			var employee = source.GetResultsPage("EligibilityStatusTracker", null, 0, 0).Cast<AcaFullTimeStatusResult>().First(e => e.IsActiveResult);

			// the explanation form's override, then its acknowledgement, on one result
			employee.UserWantsToUpdateEligibilityStatus = true;
			employee.UserWantsToAcknowledgeEligibilityStatus = true;
			employee.Acknowledged = true;
			// The saved Acknowledged bit is read back by the result's StatusID, and SqlClient
			// returns it as a bool.
			source.ApplyUpdates("EligibilityStatusTracker", System.Threading.CancellationToken.None, employee);

			Assert.Equal(true, sql.Scalar("SELECT Acknowledged FROM GS_AcaEligibilityStatuses WHERE StatusID = " + employee.StatusID));
		}

		[Fact]
		public void CoverageInspectionOfLastAndThisYearOpensItsResolutionFormOnTheEmployees()
		{
			InspectFullTimeStatuses(sql);
			var tracker = TestSupport.LoadTracker("AcaEmployeeCoverageTracker", sql.ConnectionString);

			TestSupport.Inspect(tracker);

			Assert.Null(tracker.ErrorPublicMessage);
			// cachedCoverageResults is read by reflection; its distinct years must be exactly last
			// year and this year, in that order.
			var results = (List<AcaCoverageResult>)tracker.GetType().GetProperty("cachedCoverageResults").GetValue(tracker);
			Assert.Equal(new[] { DateTime.Now.Year - 1, DateTime.Now.Year }, results.Select(r => r.Year).Distinct().OrderBy(y => y));
			using (var form = tracker.ResolveAlertsDialogForm)
			{
				form.Show();
				Application.DoEvents();
				var summary = TestSupport.Find(form, "ResultsSummaryPanel").Single();
				// The summary reports 8 inspected, while viewing all results lists 11 coverage
				// cards.
				Assert.Equal("8", TestSupport.Named<Control>(summary, "lblLinkNumInspected").Text);
				TestSupport.Click(TestSupport.Named<Control>(summary, "lblLinkViewAllResults"));
				Assert.Equal(11, TestSupport.Find(form, "AcaEmployeeCoverageControl").Count);
			}
		}
	}

	/// <summary>
	/// The full-time status inspection of a company with more employees than one batch holds, on a
	/// database of its own.
	/// </summary>
	public class BatchingTests : IClassFixture<SqlStandIn>
	{
		private readonly SqlStandIn sql;

		public BatchingTests(SqlStandIn sql)
		{
			this.sql = sql;
		}

		[Fact]
		public void AWholeBatchOfEmployeesPaidLongAgoDoesNotEndTheInspection()
		{
			// batches of ten, the first of them ten employees of last year whose pay transactions
			// are all from 2010
			sql.Scalar("INSERT INTO GS_AcaEligibilitySettings (Name, Value) VALUES ('BatchSize', '10')");
			// Ten employees, A0001 to A0010, with a year record for last year, a 2010 start date
			// and a single pay transaction dated 2010.
			for (int i = 1; i <= 10; i++)
			{
				sql.Scalar($"INSERT INTO UPR00900 (EMPLOYID, YEAR1) VALUES ('A{i:D4}', {DateTime.Now.Year - 1})");
				sql.Scalar($"INSERT INTO UPR00100 (EMPLOYID, LASTNAME, FRSTNAME, SOCSCNUM, STRTDATE) VALUES ('A{i:D4}', 'Former', 'Employee', '9{i:D8}', '2010-01-01')");
				sql.Scalar($"INSERT INTO UPR30300 (EMPLOYID, CHEKNMBR, PYADNMBR, YEAR1, PYRLRTYP, PAYROLCD, TRXBEGDT, TRXENDDT, CHEKDATE) VALUES ('A{i:D4}', 'OLD{i}', {i}, 2010, 1, 'HOUR', '2010-01-01', '2010-01-14', '2010-01-19')");
			}

			// The helper asserts that there is no error, and the count of 11 shows the ten old
			// employees add no active status while the rest are still inspected.
			InspectionTests.InspectFullTimeStatuses(sql);

			Assert.Equal(11, sql.Scalar("SELECT COUNT(*) FROM GS_AcaEligibilityStatuses WHERE ActiveResult = 1"));
		}
	}
}
