using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IDpiDataSource.Models;
using Moq;
using Syvetix.AffordableCareAct;
using Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus;
using Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.WizardPages;
using Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Controls;
using Xunit;
using static IDpiDataSource.DpiEnums;
using DataSource = Syvetix.PayrollInspector.IDpiDataSource;
using CoverageSettingsState = Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Dto.EmployeeCoverageSettings;

namespace AcaTrackers.Tests
{
	/// <summary>
	/// xUnit builds one SqlStandIn for this class and passes it to each test's constructor, so
	/// database rows written by one test remain for the next. Only the measurement-group test
	/// touches the database.
	/// </summary>
	public class SettingsTests : IClassFixture<SqlStandIn>
	{
		private readonly SqlStandIn sql;

		public SettingsTests(SqlStandIn sql)
		{
			this.sql = sql;
		}

		/// <summary>
		/// Finds the single control whose type is named WizardControl and reads its private bNext
		/// button by reflection. It clicks that button and then pumps messages so the page change
		/// finishes before the test goes on. If the form holds no WizardControl, or more than one,
		/// Single throws.
		/// </summary>
		private static void Next(Form wizardForm)
		{
			var wizard = TestSupport.Find(wizardForm, "WizardControl").Single();
			var next = (Button)wizard.GetType().GetField("bNext", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wizard);
			next.PerformClick();
			Application.DoEvents();
		}

		[Fact]
		public void CompanySettingsWizardCollectsTheAutomaticFullTimeGroupAndPaycodes()
		{
			// Both classes start unchecked and ADMIN starts checked, so the assertions below can
			// tell which flags the wizard changed and which it kept.
			var settings = new CompanySettingsForWizard
			{
				BreakInServiceRule = AcaEngine.BreakInServiceRule._13week,
				AutoFullTimeDeterminationField = AutoFullTimeDeterminationField.None,
				StoreFullTimeDetLocation = "Do not store",
				FullTimeEmployeeClasses = new List<Tuple<string, bool>> { Tuple.Create("EXEC", false), Tuple.Create("HOURLY", false) },
				FullTimeEmployeeDepartments = new List<Tuple<string, bool>> { Tuple.Create("ADMIN", true) },
				FullTimeEmployeePositions = new List<Tuple<string, bool>>(),
				FullTimeEmployeeTypes = new List<Tuple<string, bool>>(),
				Paycodes = new List<EligibilityPaycode> { new EligibilityPaycode { Paycode = "HOUR", IncludeRow = true } },
				InitialMeasurementPeriodStart = MeasurementPeriodStart.DateOfHire
			};
			// The wizard edits this same settings object in place, which is why it is checked
			// after the wizard is disposed.
			var state = new CompanySettingsWizState(new Mock<DataSource>().Object, new Mock<IAcaSettingsStore>().Object) { CompanySettings = settings };

			using (var wizard = new EligibilityCompanySettingsWizard(state))
			{
				// Showing the form and pumping messages creates the first page before Next is
				// clicked.
				wizard.Show();
				Application.DoEvents();
				Next(wizard);

				// With class chosen as the automatic field, clbValues lists the classes; index 1
				// is HOURLY, as the [false, true] assertion confirms.
				TestSupport.Named<RadioButton>(wizard, "rbClass").Checked = true;
				TestSupport.Named<CheckedListBox>(wizard, "clbValues").SetItemChecked(1, true);
				Next(wizard);

				TestSupport.Named<CheckBox>(wizard, "chkbxPiecework").Checked = true;
				Next(wizard);

				// The third Next finishes the wizard and closes it with OK.
				Assert.Equal(DialogResult.OK, wizard.DialogResult);
			}

			Assert.Equal(AcaEngine.BreakInServiceRule._13week, settings.BreakInServiceRule);
			Assert.Equal(AutoFullTimeDeterminationField.Class, settings.AutoFullTimeDeterminationField);
			Assert.Equal(new[] { false, true }, settings.FullTimeEmployeeClasses.Select(c => c.Item2));
			Assert.True(settings.FullTimeEmployeeDepartments.Single().Item2);
			Assert.True(settings.HasPieceworkEmployees);
		}

		[Fact]
		public void MeasurementGroupIsCreatedEditedAndRemovedOnTheFullTimeStatusSettingsPage()
		{
			var page = TestSupport.LoadTracker("EligibilityStatusTracker", sql.ConnectionString).SetupControl;
			using (var host = new Form())
			{
				host.Controls.Add(page);
				host.Show();
				var grid = TestSupport.Named<DataGridView>(page, "dgvMeasurementGroups");
				// A mouse click on the start of the link's text, as the grid takes it from the window.
				Action<string> clickLink = column =>
				{
					// The cell rectangle is taken in row 0. Using X + 5 lands on the start of the
					// link text, which the grid treats as a content click.
					var cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, 0, false);
					var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + cell.Height / 2, 0);
					// Invokes the protected handlers in the same order that a real press and
					// release raise them.
					foreach (var step in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
						typeof(DataGridView).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { click });
				};
				// Counts the class rows of the values table, narrowed by an optional SQL suffix;
				// for example, values("") counts every EmpClass row.
				Func<string, object> values = where => sql.Scalar("SELECT COUNT(*) FROM GS_AcaMeasurementGroupValues WHERE ValueCategory = 'EmpClass'" + where);

				// Creates the group with all union codes and all work states, but with only the FT
				// and PT classes.
				TestSupport.CreateMeasurementGroup(page, "Hourly staff", "FT", "PT");
				Assert.Equal("Hourly staff", sql.Scalar("SELECT Name FROM GS_AcaMeasurementGroups"));
				Assert.Equal(12, sql.Scalar("SELECT PeriodLength FROM GS_AcaMeasurementGroups"));
				// There are nine value rows in total across all categories; this count must stay
				// the same after the edit below.
				Assert.Equal(9, sql.Scalar("SELECT COUNT(*) FROM GS_AcaMeasurementGroupValues"));

				// The settings opened again, with the group there.
				host.Controls.Remove(page);
				// A fresh page is loaded from the database, which shows that the group is read
				// back rather than kept in memory.
				page = TestSupport.LoadTracker("EligibilityStatusTracker", sql.ConnectionString).SetupControl;
				host.Controls.Add(page);
				grid = TestSupport.Named<DataGridView>(page, "dgvMeasurementGroups");
				string[] preview = null;
				TestSupport.WithDialog(() => clickLink("EditLink"), f => f is AcaMeasurementGroupSetupWizard, wizard =>
				{
					// Ticks only FT and SEASON, which also unticks PT.
					foreach (CheckBox code in TestSupport.Named<FlowLayoutPanel>(wizard, "FLPEmpClass").Controls)
						code.Checked = code.Text == "FT" || code.Text == "SEASON";
					TestSupport.Named<Button>(wizard, "btnFirstFromRight").PerformClick();
					// Chooses index 3 of the period lengths, which the assertion below expects to
					// be stored as a PeriodLength of 6.
					TestSupport.Named<ComboBox>(wizard, "cbMeasurementPeriodLength").SelectedIndex = 3;
					// Captures the formatted text of every cell in the period summary before the
					// wizard is saved and closed.
					preview = TestSupport.Named<DataGridView>(wizard, "dgvPeriodSummary").Rows.Cast<DataGridViewRow>()
						.SelectMany(row => row.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue as string)).ToArray();
					TestSupport.Named<Button>(wizard, "btnFirstFromRight").PerformClick();
				});
				// The preview must hold twelve non-empty period cells. The null-conditional guards
				// against the dialog callback never having run.
				Assert.Equal(12, preview?.Length);
				Assert.All(preview, period => Assert.False(string.IsNullOrEmpty(period)));
				// The edit changes the period length and swaps PT for SEASON, but the total number
				// of value rows stays at nine.
				Assert.Equal(6, sql.Scalar("SELECT PeriodLength FROM GS_AcaMeasurementGroups"));
				Assert.Equal(9, sql.Scalar("SELECT COUNT(*) FROM GS_AcaMeasurementGroupValues"));
				Assert.Equal(2, values(""));
				Assert.Equal(2, values(" AND Value IN ('FT', 'SEASON')"));

				// The remove link shows a confirmation box, matched by its type name. Setting
				// DialogResult to OK closes the box and lets the deletion go ahead.
				TestSupport.WithDialog(() => clickLink("RemoveLink"), f => f.GetType().Name == "MessageBoxForm", box => box.DialogResult = DialogResult.OK);
				Assert.Equal(0, sql.Scalar("SELECT COUNT(*) FROM GS_AcaMeasurementGroups"));
				Assert.Equal(0, grid.Rows.Count);
			}
		}

		[Fact]
		public void EnrolledPeriodEditorSavesOnlyAPeriodThatEndsAfterItStarts()
		{
			// Uses the current year because the editor is built for the year that is passed to it.
			var year = DateTime.Now.Year;
			var first = new AcaPeriodRange(new DateTime(year, 1, 1), new DateTime(year, 12, 31));
			var editor = new AcaEnrolledCoverageEditorControl(first, year, true);
			var saves = new List<SavePeriodEventArg>();
			editor.OnSavePeriod += (s, e) => saves.Add(e);
			var start = TestSupport.Named<DateTimePicker>(editor, "dtpStart");
			var end = TestSupport.Named<DateTimePicker>(editor, "dtpEnd");
			var save = TestSupport.Named<LinkLabel>(editor, "llSave");
			// Raises the protected OnLinkClicked handler directly, with no particular link.
			Action clickSave = () => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(save, new object[] { new LinkLabelLinkClickedEventArgs(null) });

			// An end date of May 31 before a start date of June 1 must not raise OnSavePeriod.
			start.Value = new DateTime(year, 6, 1);
			end.Value = new DateTime(year, 5, 31);
			clickSave();
			Assert.Empty(saves);

			// Once the end date is after the start, exactly one save is raised. It carries the
			// range the editor was built with as Original and the picker dates as New.
			end.Value = new DateTime(year, 8, 31);
			clickSave();
			var saved = Assert.Single(saves);
			Assert.Same(first, saved.Original);
			Assert.Equal(new DateTime(year, 6, 1), saved.New.StartDate);
			Assert.Equal(new DateTime(year, 8, 31), saved.New.EndDate);

			// After the Edit link is clicked, the next save reports the previously saved range as
			// its Original, so the editor tracks the last saved range.
			typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(TestSupport.Named<LinkLabel>(editor, "llEdit"), new object[] { new LinkLabelLinkClickedEventArgs(null) });
			end.Value = new DateTime(year, 9, 30);
			clickSave();
			Assert.Same(saved.New, saves[1].Original);
		}

		/// <summary>
		/// Builds a coverage code that provides minimum essential coverage. employeeOnly links a
		/// family code to its employee-only code.
		/// </summary>
		private static CoverageInformation Code(string code, CoverageCategory category, CoverageInformation employeeOnly = null)
		{
			return new CoverageInformation { Code = code, Category = category, EmployeeOnlyGroupCoverage = employeeOnly, ProvidesMinimumEssentialCoverage = true };
		}

		/// <summary>
		/// The first case is the existing plan group 1. The second is a new group with ID -1 that
		/// is mapped to MED1 but not yet in the list.
		/// </summary>
		[Theory]
		[InlineData(1, "MED1")]
		[InlineData(-1, null)]
		public void SavingAPlanGroupReplacesOnlyItsOwnCoverageCodes(int planGroupID, string employeeOnlyCode)
		{
			var med1 = Code("MED1", CoverageCategory.EmployeeOnly);
			// MED1F is the family code tied to MED1; DEN1 belongs to the Dental group.
			var active = new List<CoverageInformation> { med1, Code("MED1F", CoverageCategory.Family, med1), Code("DEN1", CoverageCategory.EmployeeOnly) };
			var planGroups = new List<PlanGroup> { new PlanGroup(1) { Name = "Medical", mappedEmpOnlyCode = "MED1" }, new PlanGroup(2) { Name = "Dental", mappedEmpOnlyCode = "DEN1" } };
			var planGroup = planGroups.FirstOrDefault(p => p.PlanGroupID == planGroupID) ?? new PlanGroup(planGroupID) { mappedEmpOnlyCode = employeeOnlyCode };
			var store = new Mock<IAcaSettingsStore>();
			store.Setup(s => s.GetCoverageCodeInformation()).Returns(new EmployeeCoverageCodeInformation());
			// Mimics the store giving the ID 7 to any unsaved group whose ID is -1.
			store.Setup(s => s.SavePlanGroupInformation(It.IsAny<List<PlanGroup>>()))
				.Callback<List<PlanGroup>>(groups => groups.Where(g => g.PlanGroupID == -1).ToList().ForEach(g => g.PlanGroupID = 7));
			List<CoverageInformation> saved = null;
			store.Setup(s => s.SaveCoverageCodesToDB(It.IsAny<List<CoverageInformation>>())).Callback<List<CoverageInformation>>(codes => saved = codes);

			var state = new CoverageSettingsState(store.Object, planGroups, planGroup, active);
			// Group 1 starts with MED1 and MED1F; the new group starts with no coverages even
			// though its mapped code is MED1.
			Assert.Equal(planGroupID == 1 ? 2 : 0, state.GroupCoverages.Count);
			planGroup.Name = "Medical Plus";
			planGroup.mappedEmpOnlyCode = "MED2";
			state.GroupCoverages = new List<CoverageInformation> { Code("MED2", CoverageCategory.EmployeeOnly) };
			state.Save();

			// Saving adds the new group to the plan group list.
			Assert.Contains(planGroup, planGroups);
			store.Verify(s => s.SavePlanGroupAutoOfferOptions(planGroup));
			// For group 1, MED1 and MED1F are replaced by MED2 while DEN1 is kept. For the new
			// group nothing is removed, so all three old codes stay and MED2 is added, in this
			// order.
			Assert.Equal(planGroupID == 1 ? new[] { "DEN1", "MED2" } : new[] { "DEN1", "MED1", "MED1F", "MED2" }, saved.Select(c => c.Code));
			// MED2 carries the group's ID as a string. For the new group that is 7, the ID set by
			// the mocked group save, so the plan groups are saved before the codes take their ID.
			Assert.Equal(planGroupID == 1 ? "1" : "7", saved.Single(c => c.Code == "MED2").PlanGroupID);
		}
	}
}
