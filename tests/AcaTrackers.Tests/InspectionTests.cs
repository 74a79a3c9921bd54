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

		private Tracker InspectFullTimeStatuses()
		{
			var tracker = TestSupport.LoadTracker("EligibilityStatusTracker", sql.ConnectionString);
			var source = new GPDpiDataSource(sql.ConnectionString);
			source.InitializeDataSource(false);
			var store = (IAcaSettingsStore)source.GetSettingsObject(tracker.ID);
			// Only HOUR and SALY count as hours paycodes. Each paycode is changed in place and the
			// list is assigned back to the store.
			store.EligibilityPaycodes = store.EligibilityPaycodes.Select(p => { p.IncludeRow = p.Paycode == "HOUR" || p.Paycode == "SALY"; return p; }).ToList();
			// The class fixture shares one database across both tests, and each test calls this
			// method, so the group is created only on the first call.
			if ((int)sql.Scalar("SELECT COUNT(*) FROM GS_AcaMeasurementGroups") == 0)
				using (var host = new Form())
				{
					// The group is made on a second tracker's setup page. That page needs a shown
					// host form for its wizard to open.
					host.Controls.Add(TestSupport.LoadTracker("EligibilityStatusTracker", sql.ConnectionString).SetupControl);
					host.Show();
					TestSupport.CreateMeasurementGroup(host, "All employees");
				}

			TestSupport.Inspect(tracker);
			Assert.Null(tracker.ErrorPublicMessage);
			return tracker;
		}

		[Fact]
		public void FullTimeStatusInspectionFindsTheFullTimeClassFullTimeAndShowsEveryEmployee()
		{
			var tracker = InspectFullTimeStatuses();

			// The text is appended after "AND", so "1 = 1" counts every active result.
			Func<string, object> active = where => sql.Scalar("SELECT COUNT(*) FROM GS_AcaEligibilityStatuses WHERE ActiveResult = 1 AND " + where);
			Assert.Equal(11, active("1 = 1"));
			Assert.Equal(8, active("EmployeeClass = 'FT' AND StatusForThisMeasurementPeriod = 'FullTime' AND AverageHours BETWEEN 38 AND 40"));
			Assert.Equal(3, active("EmployeeClass IN ('PT', 'SEASON') AND StatusForThisMeasurementPeriod = 'NonFullTime'"));

			// Taken one second back, so an export written in the same second as the click still
			// counts as new.
			DateTime exported = DateTime.Now.AddSeconds(-1);
			using (var form = tracker.ResolveAlertsDialogForm)
			{
				form.Show();
				Application.DoEvents();
				Assert.EndsWith("of 11", TestSupport.Named<Label>(form, "lblResults").Text);

				typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(TestSupport.Named<LinkLabel>(form, "llExport"), new object[] { new LinkLabelLinkClickedEventArgs(null) });
			}
			Assert.True(File.GetLastWriteTime(Path.Combine(Path.GetTempPath(), "EmployeeFullTimeStatus.xls")) >= exported);
		}

		[Fact]
		public void CoverageInspectionOfLastAndThisYearOpensItsResolutionFormOnTheEmployees()
		{
			// Fills the statuses table with this run's results before coverage is inspected.
			InspectFullTimeStatuses();
			var tracker = TestSupport.LoadTracker("AcaEmployeeCoverageTracker", sql.ConnectionString);

			TestSupport.Inspect(tracker);

			Assert.Null(tracker.ErrorPublicMessage);
			// The tracker is only known as Tracker here, so its cache is read by reflection.
			var results = (List<AcaCoverageResult>)tracker.GetType().GetProperty("cachedCoverageResults").GetValue(tracker);
			Assert.Equal(new[] { DateTime.Now.Year - 1, DateTime.Now.Year }, results.Select(r => r.Year).Distinct().OrderBy(y => y));
			using (var form = tracker.ResolveAlertsDialogForm)
			{
				form.Show();
				Application.DoEvents();
				var summary = TestSupport.Find(form, "ResultsSummaryPanel").Single();
				// The summary reports 8 inspected, while "view all" lists all 11 employees.
				Assert.Equal("8", TestSupport.Named<Control>(summary, "lblLinkNumInspected").Text);
				TestSupport.Click(TestSupport.Named<Control>(summary, "lblLinkViewAllResults"));
				Assert.Equal(11, TestSupport.Find(form, "AcaEmployeeCoverageControl").Count);
			}
		}
	}
}
