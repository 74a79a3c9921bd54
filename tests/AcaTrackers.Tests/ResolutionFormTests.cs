/*
 * Opens each ACA tracker's resolution form on results built in memory instead of read from the
 * database. Moq mocks of the settings store and the data source supply only what the trackers and
 * forms ask for. Each test loads the tracker from its DLL, initializes it with the mock source,
 * gets results into it, shows the form and drives its controls through TestSupport. The SqlStandIn
 * fixture is used only for the connection string the mock source reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IDpiDataSource.Models;
using Moq;
using Syvetix.AffordableCareAct;
using Syvetix.PayrollInspector;
using Xunit;
using DataSource = Syvetix.PayrollInspector.IDpiDataSource;

namespace AcaTrackers.Tests
{
	/// <summary>
	/// Each ACA tracker, loaded from its DLL as the program loads it, opens its resolution form on
	/// results the test makes.
	/// </summary>
	public class ResolutionFormTests : IClassFixture<SqlStandIn>
	{
		private readonly SqlStandIn sql;

		public ResolutionFormTests(SqlStandIn sql)
		{
			this.sql = sql;
		}

		/// <summary>
		/// Run in year Y, the measurement period is 1 Jan Y-1 to 31 Dec Y-1 and the stability
		/// period is 1 Jan Y to 31 Dec Y. The hire date is 1 Jan Y-4 and the next verification is 1
		/// Jan Y+1; the company group list starts empty.
		/// </summary>
		private static AcaFullTimeStatusResult Employee(string id, AcaEmployeeStatus last, AcaEmployeeStatus now)
		{
			var start = new DateTime(DateTime.Now.Year - 1, 1, 1);
			return new AcaFullTimeStatusResult
			{
				EmployeeID = id,
				SSN = id,
				EmployeeName = "Employee " + id,
				FirstName = "First" + id,
				LastName = "Last" + id,
				Description = "Status of " + id,
				StatusForLastMeasurementPeriod = last,
				StatusForThisMeasurementPeriod = now,
				EmployeeType = AcaEmployeeType.OngoingEmployee,
				MeasurementPeriod = new AcaPeriodRange(start, start.AddYears(1).AddDays(-1)),
				StabilityPeriod = new AcaPeriodRange(start.AddYears(1), start.AddYears(2).AddDays(-1)),
				CalculatedHireDate = start.AddYears(-3),
				NextVerificationDate = start.AddYears(2),
				AverageHours = 32.5m,
				EmployeeCompanyGroupInfos = new List<EmployeeCompanyGroupInfo>()
			};
		}

		/// <summary>
		/// Every list the forms read is set up empty, so the forms find no classes, pay codes,
		/// groups or coverages. Any getter left unset returns Moq's default.
		/// </summary>
		private static Mock<IAcaSettingsStore> Store()
		{
			var store = new Mock<IAcaSettingsStore>();
			// Makes the mock object also implement ILocalDBSettingsStore, so code that casts the
			// store to it gets this same mock.
			store.As<ILocalDBSettingsStore>();
			store.SetupGet(s => s.CompanyName).Returns("TWO");
			store.SetupGet(s => s.CustomSaveLocation).Returns("Do not store");
			store.SetupGet(s => s.FullTimeEmployeeClasses).Returns(new List<Tuple<string, bool>>());
			store.SetupGet(s => s.FullTimeEmployeeDepartments).Returns(new List<Tuple<string, bool>>());
			store.SetupGet(s => s.FullTimeEmployeePositions).Returns(new List<Tuple<string, bool>>());
			store.SetupGet(s => s.FullTimeEmployeeTypes).Returns(new List<Tuple<string, bool>>());
			store.SetupGet(s => s.EligibilityPaycodes).Returns(new List<EligibilityPaycode>());
			store.Setup(s => s.GetCoveredAndTotalEEs(It.IsAny<string>())).Returns(Tuple.Create(0, 0));
			store.Setup(s => s.GetDynamicsAcaMeasurementGroups(It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<DynamicsAcaMeasurementGroup.DynamicsUpdateLocation>(), It.IsAny<DynamicsAcaAggregateGroup>()))
				.Returns(new List<DynamicsAcaMeasurementGroup>());
			// A lambda, so a company switch returns the same configured mock and every setup here
			// still holds.
			store.Setup(s => s.ChangeCompany(It.IsAny<string>())).Returns(() => store.Object);
			store.Setup(s => s.GetActiveAcaCoveragesFromDB()).Returns(new List<CoverageInformation>());
			store.Setup(s => s.GetPlanGroupCoveragesFromDB()).Returns(new List<AcaSettingsCoverageCodes>());
			store.Setup(s => s.GetPlanGroupInformation()).Returns(new List<PlanGroup>());
			return store;
		}

		private static Mock<DataSource> DataSourceFor(Mock<IAcaSettingsStore> store, string connectionString)
		{
			var dataSource = new Mock<DataSource>();
			// Lets the mock source also be cast to IDpiAcaTrackerDataSource; GetSettingsObject
			// below hands back the given store for any id.
			dataSource.As<IDpiAcaTrackerDataSource>();
			dataSource.SetupGet(d => d.ConnectionPathString).Returns(connectionString);
			dataSource.SetupGet(d => d.CurrentCompanyID).Returns("TWO");
			dataSource.Setup(d => d.GetSettingsObject(It.IsAny<string>())).Returns(store.Object);
			return dataSource;
		}

		[Fact]
		public void FullTimeStatusResultsShowEveryEmployeeAndApplyOnlyTheChosenUpdates()
		{
			var changed = Employee("100", AcaEmployeeStatus.Ineligible, AcaEmployeeStatus.Eligible);
			var unchanged = Employee("200", AcaEmployeeStatus.FullTime, AcaEmployeeStatus.FullTime);
			var store = Store();
			var dataSource = DataSourceFor(store, sql.ConnectionString);
			// Set up only for exactly these arguments, the call this test expects the tracker to
			// make for its results.
			dataSource.Setup(d => d.GetResultsPage("EligibilityStatusTracker", null, 0, 0)).Returns(new List<object> { changed, unchanged });

			var tracker = TestSupport.LoadTracker("EligibilityStatusTracker");
			tracker.InitTracker(dataSource.Object, false, LocalDBSettingsStore.MySettings, 1, 0, "TWO", "12-3456789");
			tracker.SetAlertsFromCache();
			// Only the employee whose status changes from Ineligible to Eligible raises an alert;
			// the FullTime to FullTime employee does not.
			Assert.Equal(1, tracker.AlertCount);

			using (var form = tracker.ResolveAlertsDialogForm)
			{
				form.Show();
				Application.DoEvents();

				Assert.Equal("EligibilityStatusResolutionForm", form.GetType().Name);
				// Every employee gets an EmployeeEligiblityStatusControl card, but only one of
				// them shows the changed control and the other the unchanged one.
				Assert.Equal(2, TestSupport.Find(form, "EmployeeEligiblityStatusControl").Count);
				var changedCard = TestSupport.Find(form, "EligibilityStatusChangedControl").Single();
				Assert.Single(TestSupport.Find(form, "EligibilityStatusUnchangedControl"));

				// Choosing the update on the changed card sets the flag that the Verify below
				// reads; the call must carry a list holding only that result.
				TestSupport.Named<RadioButton>(changedCard, "rbUpdateDynamics").Checked = true;
				TestSupport.Named<Button>(form, "bApply").PerformClick();
			}

			dataSource.Verify(d => d.ApplyUpdates("EligibilityStatusTracker", It.IsAny<CancellationToken>(),
				It.Is<List<AcaFullTimeStatusResult>>(l => l.Count == 1 && l[0] == changed && changed.UserWantsToUpdateEligibilityStatus)));
		}

		/// <summary>
		/// Packs s into five 5-bit fields at bits 0, 5, 10, 15 and 20, sets bit 25, and sets bit 27
		/// when enrolled. With s = 1 and enrolled: 1 + 32 + 1024 + 32768 + 1048576 + 33554432 +
		/// 134217728 = 168854561. Each field holds s unchanged only while s is below 32.
		/// </summary>
		private static int DpiCode(AcaCoverageStatus self, bool enrolled)
		{
			int s = (int)self;
			return s | (s << 5) | (s << 10) | (s << 15) | (s << 20) | (1 << 25) | (enrolled ? 1 << 27 : 0);
		}

		/// <summary>
		/// A result for this year, with the same code for all 12 months; coverage is offered and
		/// enrolled only for Covered.
		/// </summary>
		private static AcaCoverageResult CoverageResult(string id, AcaCoverageStatus self, AcaShortCoverageStatusForFilter status)
		{
			return new AcaCoverageResult
			{
				CompanyID = "TWO",
				EmployeeID = id,
				SocialSecurityNumber = id,
				FirstName = "First" + id,
				LastName = "Last" + id,
				Year = DateTime.Now.Year,
				CoverageOffered = self == AcaCoverageStatus.Covered,
				CoverageStatus = status,
				DPICoverageCodes = Enumerable.Repeat(DpiCode(self, self == AcaCoverageStatus.Covered), 12).ToList(),
				SafeHarborStatuses = Enumerable.Repeat(AcaSafeHarbor.RateOfPay, 12).ToList(),
				MinimumValueCost = Enumerable.Repeat(95m, 12).ToList()
			};
		}

		[Fact]
		public void CoverageResultsOpenOnTheSummaryAndListEveryEmployeeFromIt()
		{
			{
				var store = Store();
				var dataSource = DataSourceFor(store, sql.ConnectionString);

				var loaded = TestSupport.LoadTracker("AcaEmployeeCoverageTracker");
				loaded.InitTracker(dataSource.Object, false, LocalDBSettingsStore.MySettings, 1, 0, "TWO", "12-3456789");
				var results = new List<AcaCoverageResult>
				{
					CoverageResult("100", AcaCoverageStatus.Covered, AcaShortCoverageStatusForFilter.AdequateOffer),
					CoverageResult("200", AcaCoverageStatus.IxEmployee, AcaShortCoverageStatusForFilter.NoOfferAffordable)
				};
				// The results are placed in cachedCoverageResults by reflection, so the form opens
				// on them without an inspection.
				loaded.GetType().GetProperty("cachedCoverageResults").SetValue(loaded, results);

				using (var form = loaded.ResolveAlertsDialogForm)
				{
					form.Show();
					Application.DoEvents();

					Assert.Equal("EmployeeCoverageResolutionForm", form.GetType().Name);
					var summary = TestSupport.Find(form, "ResultsSummaryPanel").Single();
					Assert.Equal("2", TestSupport.Named<Control>(summary, "lblLinkNumInspected").Text);
					// Of the two employees, the summary reports 1 as not offered coverage but
					// eligible.
					Assert.Equal("1", TestSupport.Named<Control>(summary, "lblLinkNotOfferedCoverageButEligible").Text);

					TestSupport.Click(TestSupport.Named<Control>(summary, "lblLinkViewAllResults"));

					// Viewing all results hides the summary and lists one card for each result.
					Assert.False(summary.Visible);
					Assert.Equal(2, TestSupport.Find(form, "AcaEmployeeCoverageControl").Count);
				}
			}
		}

		[Fact]
		public void SwitchingAnAggregateGroupToOneCompanyListsThatCompanysNewestYear()
		{
			var store = Store();
			var dataSource = DataSourceFor(store, sql.ConnectionString);
			// The aggregate group on DYNAMICS gives the form a group to list beside the company.
			dataSource.As<IDpiAcaCoverageDataSource>().Setup(d => d.GetDynamicsAcaAggregateGroup()).Returns(new DynamicsAcaAggregateGroup("DYNAMICS", "Group"));

			var loaded = TestSupport.LoadTracker("AcaEmployeeCoverageTracker");
			loaded.InitTracker(dataSource.Object, false, LocalDBSettingsStore.MySettings, 1, 0, "TWO", "12-3456789");
			// An employee of company THREE in last year, so the group's results span two companies
			// and two years.
			var otherCompany = CoverageResult("300", AcaCoverageStatus.Covered, AcaShortCoverageStatusForFilter.AdequateOffer);
			otherCompany.CompanyID = "THREE";
			otherCompany.Year = DateTime.Now.Year - 1;
			var results = new List<AcaCoverageResult>
			{
				CoverageResult("100", AcaCoverageStatus.Covered, AcaShortCoverageStatusForFilter.AdequateOffer),
				CoverageResult("200", AcaCoverageStatus.IxEmployee, AcaShortCoverageStatusForFilter.NoOfferAffordable),
				otherCompany
			};
			loaded.GetType().GetProperty("cachedCoverageResults").SetValue(loaded, results);

			using (var form = loaded.ResolveAlertsDialogForm)
			{
				form.Show();
				Application.DoEvents();
				TestSupport.Click(TestSupport.Named<Control>(TestSupport.Find(form, "ResultsSummaryPanel").Single(), "lblLinkViewAllResults"));
				var years = TestSupport.Named<ComboBox>(form, "cbReportingYear");

				// the whole group's older year, then only this company's employees
				years.SelectedItem = DateTime.Now.Year - 1;
				Assert.Single(TestSupport.Find(form, "AcaEmployeeCoverageControl"));
				TestSupport.Named<ComboBox>(form, "cbAggregateGroup").SelectedIndex = 1;

				Assert.Equal(DateTime.Now.Year, years.SelectedItem);
				Assert.Equal(2, TestSupport.Find(form, "AcaEmployeeCoverageControl").Count);
			}
		}
	}
}
