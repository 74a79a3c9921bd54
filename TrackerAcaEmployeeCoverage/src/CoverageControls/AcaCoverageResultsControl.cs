/*
 * Shows ACA coverage results as a filterable grid and exports them to a table. A static
 * constructor runs once for all instances and builds two things: the 13 grid column headers,
 * grouped into three categories, and a 46-column export template. Each instance hands the base
 * grid four callbacks. One fills the filter boxes from the loaded results, and another narrows and
 * sorts the results by the selected filter values. A third builds a row control per result from
 * the tracker, data source, manager and aggregate group properties, and the last copies results
 * into rows of a clone of the template. SetFilters preselects filter values for a summary
 * category.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using Syvetix.PayrollInspector;
using Syvetix.Controls;
using Syvetix.AffordableCareAct;
using Syvetix.AffordableCareAct.GenericControls;
using IDpiDataSource.Models;
using System.Data.SqlClient;
using Syvetix.Utils;
using Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.CoverageControls;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.CoverageControls
{
	public partial class AcaCoverageResultsControl : AcaResultsControl<AcaCoverageResult>
	{
		#region Statics

		/// <summary>
		/// Header layout shared by every instance. The second argument of each sub-header matches a
		/// key the filter callbacks below read, such as "Line14", so renaming one means renaming it
		/// in FilterCreateAction, FilterResultAction and SetFilters too.
		/// </summary>
		private static List<TableCategoryHeader> headers;
		/// <summary>
		/// Export schema template. ExportConvertToDataTable clones it on each export, so rows are
		/// never added to this instance.
		/// </summary>
		private static DataTable dt;

		/// <summary>
		/// Runs once before the first instance is built, so every instance shares the same header
		/// list and template table.
		/// </summary>
		static AcaCoverageResultsControl()
		{
			headers = new List<TableCategoryHeader>();
			// Each of the 13 sub-headers across the three categories gets 7.692 percent of the
			// width; 13 × 7.692 = 99.996, so together they fill the grid.
			var header = new TableCategoryHeader();
			header.Text = "Employee";
			header.SubHeaders = new List<TableFilterHeader>
				{
					new TableFilterHeader("Employee ID", "EmployeeID", SizeType.Percent, 7.692f, true),
					new TableFilterHeader("First Name", "FirstName", SizeType.Percent, 7.692f, true),
					new TableFilterHeader("Last Name", "LastName", SizeType.Percent, 7.692f, true)
				};

			headers.Add(header);

			header = new TableCategoryHeader();
			header.Text = "Offer Determination";
			header.SubHeaders = new List<TableFilterHeader>
				{
					new TableFilterHeader("Determination", "Determination", SizeType.Percent, 7.692f, true),
					new TableFilterHeader("Line 14 Code", "Line14", SizeType.Percent, 7.692f, true),
					new TableFilterHeader("Line 15 Code", "Line15", SizeType.Percent, 7.692f, true),
					new TableFilterHeader("Line 16 Code", "Line16", SizeType.Percent, 7.692f, true)
				};

			headers.Add(header);

			header = new TableCategoryHeader();
			header.Text = "Plan Details";
			header.SubHeaders = new List<TableFilterHeader>
				{
					new TableFilterHeader("Affordable", "Affordable", SizeType.Percent, 7.692f, true),
					new TableFilterHeader("Min. Essential", "MinEssential", SizeType.Percent, 7.692f, true),
					new TableFilterHeader("Min. Value", "MinValue", SizeType.Percent, 7.692f, true),
					new TableFilterHeader("Dep Offered", "DepOffered", SizeType.Percent, 7.692f, true),
					new TableFilterHeader("Self-Insured", "SelfInsured", SizeType.Percent, 7.692f, true),
					new TableFilterHeader("Enrolled", "Enrolled", SizeType.Percent, 7.692f, true)
				};

			headers.Add(header);

			// The ten fixed columns hold identity, determination and the six plan flags as text;
			// last name comes before first name here, while the grid shows first name first.
			dt = new DataTable();
			dt.Columns.Add("Employee ID", typeof(string));
			dt.Columns.Add("Employee Last Name", typeof(string));
			dt.Columns.Add("Employee First Name", typeof(string));
			dt.Columns.Add("Determination", typeof(string));
			dt.Columns.Add("Affordable", typeof(string));
			dt.Columns.Add("Minimum Essential Coverage (MEC)", typeof(string));
			dt.Columns.Add("Minimum Value (MV)", typeof(string));
			dt.Columns.Add("Dependents Offered", typeof(string));
			dt.Columns.Add("Self-Insured", typeof(string));
			dt.Columns.Add("Enrolled/Waved", typeof(string));

			for (int i = 14; i <= 16; i++)
				for (int j = 1; j <= 12; j++)
					dt.Columns.Add(string.Format("Line {0}: {1}",
						i,
						System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat.GetAbbreviatedMonthName(j)));
		}
		#endregion

		#region Constructors and methods
		public AcaCoverageResultsControl()
		{
			// Designer setup runs before InitializeGrid, and the four callbacks passed to the base
			// are what the grid calls to create filters, apply them, build rows and export.
			InitializeComponent();

			base.InitializeGrid(headers, FilterCreateAction, FilterResultAction, CreateEmployeeControl, ExportConvertToDataTable);
		}


		/// <summary>
		/// group is stored in AggregateGroup, which can also be set later through its property.
		/// </summary>
		public AcaCoverageResultsControl(AcaEmployeeCoverageTracker tracker, IDpiDataSource dataSource, CoverageManager manager, DynamicsAcaAggregateGroup group = null) : this()
		{
			// The chained parameterless constructor has already set up the grid.
			// CreateEmployeeControl reads these properties each time it builds a row, so changing
			// them later affects only rows built afterwards.
			Tracker = tracker;
			DataSource = dataSource;
			Manager = manager;
			AggregateGroup = group;
		}

		/// <summary>
		/// Preselects filter values for a summary category through the base's filter-editing
		/// callback. All leaves everything unselected, and categories absent from the switch, such
		/// as NoCoverageRequired, select nothing either. Some categories pick the Determination
		/// entry with the same enum name; others select "No" in a flag filter, e.g.
		/// NotAdequateOffer selects Affordable = No.
		/// </summary>
		public void SetFilters(AcaShortCoverageStatusForFilter category)
		{
			base.SetFilters((filters) =>
			{
				switch (category)
				{
					case AcaShortCoverageStatusForFilter.All:
						return;
					case AcaShortCoverageStatusForFilter.AdequateOffer:
						// Selects nothing unless FilterCreateAction added a Determination entry
						// whose Value is this enum name.
						foreach (var det in filters["Determination"].Where(d => d.Value == AcaShortCoverageStatusForFilter.AdequateOffer.ToString()))
						{
							det.IsSelected = true;
						}
						break;
					case AcaShortCoverageStatusForFilter.EmployeeType:
						foreach (var det in filters["Determination"].Where(d => d.Value == AcaShortCoverageStatusForFilter.EmployeeType.ToString()))
						{
							det.IsSelected = true;
						}
						break;
					// NoOfferAffordable selects Min. Essential = No rather than the Determination
					// entry of the same name.
					case AcaShortCoverageStatusForFilter.NoOfferAffordable:
						foreach (var det in filters["MinEssential"].Where(d => d.Value == "No"))
						{
							det.IsSelected = true;
						}
						break;
					case AcaShortCoverageStatusForFilter.NoOfferAndDependents:
						foreach (var det in filters["DepOffered"].Where(d => d.Value == "No"))
						{
							det.IsSelected = true;
						}
						break;
					case AcaShortCoverageStatusForFilter.NoOfferAndNotInsured:
						foreach (var det in filters["Determination"].Where(d => d.Value == AcaShortCoverageStatusForFilter.NoOfferAndNotInsured.ToString()))
						{
							det.IsSelected = true;
						}
						break;
					case AcaShortCoverageStatusForFilter.NoOfferMinAsNotValue:
						foreach (var det in filters["MinValue"].Where(d => d.Value == "No"))
						{
							det.IsSelected = true;
						}
						break;
					case AcaShortCoverageStatusForFilter.NotAdequateOffer:
						foreach (var det in filters["Affordable"].Where(d => d.Value == "No"))
						{
							det.IsSelected = true;
						}
						break;
					case AcaShortCoverageStatusForFilter.WasNotEligible:
						foreach (var det in filters["Determination"].Where(d => d.Value == AcaShortCoverageStatusForFilter.WasNotEligible.ToString()))
						{
							det.IsSelected = true;
						}
						break;
				}
			});
		}

		#region FilterBox Actions
		/// <summary>
		/// Applies each filter only when at least one of its values is selected. Values within one
		/// filter are OR-ed, and separate filters are AND-ed by chaining Where. The query stays
		/// deferred, so the selected-value sequences are re-enumerated as the result is read.
		/// </summary>
		private IEnumerable<AcaCoverageResult> FilterResultAction(IEnumerable<AcaCoverageResult> employees, Dictionary<string, List<FilterBoxValue>> filters)
		{
			if (filters["EmployeeID"].Any(d => d.IsSelected))
			{
				var selectedIDs = filters["EmployeeID"].Where(f => f.IsSelected).Select(d => d.Value);
				employees = employees.Where(d => selectedIDs.Contains(d.EmployeeID));
			}

			if (filters["FirstName"].Any(d => d.IsSelected))
			{
				var firstNames = filters["FirstName"].Where(f => f.IsSelected).Select(d => d.Value);
				employees = employees.Where(d => firstNames.Contains(d.FirstName));
			}

			if (filters["LastName"].Any(d => d.IsSelected))
			{
				var lastNames = filters["LastName"].Where(f => f.IsSelected).Select(d => d.Value);
				employees = employees.Where(d => lastNames.Contains(d.LastName));
			}

			if (filters["Determination"].Any(d => d.IsSelected))
			{
				// Values are enum member names, so Enum.Parse throws if a selected Determination
				// value is not one.
				var determinations = filters["Determination"].Where(d => d.IsSelected).Select(f => (AcaShortCoverageStatusForFilter)Enum.Parse(typeof(AcaShortCoverageStatusForFilter), f.Value)).ToList();

				// The "Inadequate Offer of Coverage" entry carries NoOfferAndNotInsured and is
				// swapped for four narrower statuses. Selecting only that entry therefore keeps an
				// employee whose statuses include NotAdequateOffer, but not one whose only status
				// is NoOfferAndNotInsured.
				if (determinations.Contains(AcaShortCoverageStatusForFilter.NoOfferAndNotInsured))
				{
					determinations.Remove(AcaShortCoverageStatusForFilter.NoOfferAndNotInsured);
					determinations.Add(AcaShortCoverageStatusForFilter.NoOfferAffordable);
					determinations.Add(AcaShortCoverageStatusForFilter.NotAdequateOffer);
					determinations.Add(AcaShortCoverageStatusForFilter.NoOfferMinAsNotValue);
					determinations.Add(AcaShortCoverageStatusForFilter.NoOfferAndDependents);
				}

				// Keeps an employee when any of their statuses is among the selected ones.
				employees = employees.Where(d => d.CoverageStatuses.Any(determinations.Contains));
			}

			if (filters["Line14"].Any(d => d.IsSelected))
			{
				var line14s = filters["Line14"].Where(f => f.IsSelected).Select(d => d.Value);
				// An employee matches if any month carries a selected code; selecting 1E keeps
				// someone with 1E in one month and 1H in the other eleven.
				employees = employees.Where(d => d.Line14Codes.Any(f => line14s.Contains(f)));
			}

			if (filters["Line15"].Any(d => d.IsSelected))
			{
				// Values were produced by decimal.ToString in FilterCreateAction and are parsed
				// back here in the same current culture, then compared numerically with each
				// month's cost.
				var line15s = filters["Line15"].Where(d => d.IsSelected).Select(d => decimal.Parse(d.Value));
				employees = employees.Where(d => d.MinimumValueCost.Any(f => line15s.Contains(f)));
			}

			if (filters["Line16"].Any(d => d.IsSelected))
			{
				var line16s = filters["Line16"].Where(f => f.IsSelected).Select(d => d.Value);
				employees = employees.Where(d => d.Line16Codes.Any(f => line16s.Contains(f)));
			}

			if (filters["Affordable"].Any(d => d.IsSelected))
			{
				var selectedAffordable = filters["Affordable"].Where(d => d.IsSelected).Select(a => a.Value);
				// Selecting both Yes and No lets every employee through, the same as selecting
				// neither; the same holds for the flag filters below.
				employees = employees.Where(d => (selectedAffordable.Contains("Yes") && d.CoverageIsAffordable) ||
												 (selectedAffordable.Contains("No") && !d.CoverageIsAffordable ));
			}

			if (filters["MinValue"].Any(d => d.IsSelected))
			{
				var selectedMinValue = filters["MinValue"].Where(d => d.IsSelected).Select(a => a.Value);
				employees = employees.Where(d => (selectedMinValue.Contains("Yes") && d.CoverageIsMV) ||
												 (selectedMinValue.Contains("No") && !d.CoverageIsMV));
			}

			if (filters["MinEssential"].Any(d => d.IsSelected))
			{
				var selectedEssential = filters["MinEssential"].Where(d => d.IsSelected).Select(a => a.Value);
				employees = employees.Where(d => (selectedEssential.Contains("Yes") && d.CoverageIsMEC) ||
												 (selectedEssential.Contains("No") && !d.CoverageIsMEC));
			}

			if (filters["DepOffered"].Any(d => d.IsSelected))
			{
				var selectedDependentOffered = filters["DepOffered"].Where(d => d.IsSelected).Select(a => a.Value);
				employees = employees.Where(d => (selectedDependentOffered.Contains("Yes") && d.DependentsOffered) ||
												 (selectedDependentOffered.Contains("No") && !d.DependentsOffered));
			}

			if (filters["SelfInsured"].Any(d => d.IsSelected))
			{
				var selectedSelfInsured = filters["SelfInsured"].Where(d => d.IsSelected).Select(a => a.Value);
				employees = employees.Where(d => (selectedSelfInsured.Contains("Yes") && d.IsSelfInsured) ||
												 (selectedSelfInsured.Contains("No") && !d.IsSelfInsured));
			}

			if (filters["Enrolled"].Any(d => d.IsSelected))
			{
				var selectedEnrolled = filters["Enrolled"].Where(d => d.IsSelected).Select(a => a.Value);
				// This filter uses "Enrolled" and "Waived" rather than Yes/No, matching the values
				// FilterCreateAction adds.
				employees = employees.Where(d => (selectedEnrolled.Contains("Enrolled") && d.IsEnrolled) ||
												 (selectedEnrolled.Contains("Waived") && !d.IsEnrolled));
			}

			// Sorts IDs as strings with the default comparer, so "100" comes before "99".
			employees = employees.OrderBy(d => d.EmployeeID);

			return employees;
		}

		private Control CreateEmployeeControl(AcaCoverageResult employee, int index)
		{
			// Builds a fresh row control for the result from the current property values.
			return new AcaEmployeeCoverageControl(employee, Tracker, DataSource, Manager, AggregateGroup);
		}

		private DataTable ExportConvertToDataTable(IEnumerable<AcaCoverageResult> employees)
		{
			// Clone copies the template's 46 columns without rows, so each export starts from an
			// empty table.
			var dataTable = dt.Clone();

			foreach (var e in employees)
			{
				// Results determined as NoCoverageRequired leave the six plan columns unset, so
				// those cells stay DBNull in the export.
				var showMax = e.CoverageStatus != AcaShortCoverageStatusForFilter.NoCoverageRequired;

				var row = dataTable.NewRow();
				row["Employee ID"] = e.EmployeeID;
				row["Employee Last Name"] = e.LastName;
				row["Employee First Name"] = e.FirstName;
				row["Determination"] = e.CoverageStatus;
				
				if (showMax)
				{
					row["Affordable"] = e.CoverageIsAffordable ? "Affordable" : "Not Affordable";
					row["Minimum Essential Coverage (MEC)"] = e.CoverageIsMEC ? "MEC" : "Not MEC";
					row["Minimum Value (MV)"] = e.CoverageIsMV ? "MV" : "Not MV";
					row["Dependents Offered"] = e.DependentsOffered ? "Dependents Offered" : "Dependents NOT Offered";
					row["Self-Insured"] = e.IsSelfInsured ? "Self-Insured" : "Not Self-Insured";
					row["Enrolled/Waved"] = e.IsEnrolled ? "Enrolled" : "Waived";
				}

				for (int i = 0; i < 12; i++)
				{
					var line14 = e.Line14To16Codes[i];
					row["Line 14: " + System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat.GetAbbreviatedMonthName(i + 1)] = line14.Line14Code;
					// The month's cost is written as current-culture currency only when that
					// month's code requires reporting the employee cost; otherwise the cell gets
					// empty text.
					row["Line 15: " + System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat.GetAbbreviatedMonthName(i + 1)] = line14.IsRequiredToReportEmployeeCost ? e.MinimumValueCost[i].ToString("c") : string.Empty;
					row["Line 16: " + System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat.GetAbbreviatedMonthName(i + 1)] = line14.Line16Code;
				}

				dataTable.Rows.Add(row);
			}

			return dataTable;
		}

		private void FilterCreateAction(IEnumerable<AcaCoverageResult> employees, Dictionary<string, List<FilterBoxValue>> filters)
		{
			filters["EmployeeID"].AddRange(employees.Select(d => d.EmployeeID).Distinct()
				.Select(d => new FilterBoxValue { Value = d, IsSelected = false }).OrderBy(d => d.Value));

			filters["FirstName"].AddRange(employees.Select(d => d.FirstName).Distinct()
				.Select(d => new FilterBoxValue { Value = d, IsSelected = false }).OrderBy(d => d.Value));

			filters["LastName"].AddRange(employees.Select(d => d.LastName).Distinct()
				.Select(d => new FilterBoxValue { Value = d, IsSelected = false }).OrderBy(d => d.Value));
			
			// Determination
			filters["Determination"].AddRange(new[]
				{
					new FilterBoxValue
						{
							// Six fixed determinations with readable text; Value holds the enum
							// name that FilterResultAction parses, and the NoOfferAndNotInsured
							// entry is widened there.
							IsSelected = false,
							DisplayValue = "Adequate Offer of Coverage",
							Value = AcaShortCoverageStatusForFilter.AdequateOffer.ToString()
						},
						new FilterBoxValue
						{
							IsSelected = false,
							DisplayValue = "Inadequate Offer of Coverage",
							Value = AcaShortCoverageStatusForFilter.NoOfferAndNotInsured.ToString()
						},
						new FilterBoxValue
						{
							IsSelected = false,
							DisplayValue = "No Offer of Coverage",
							Value = AcaShortCoverageStatusForFilter.NoOfferAffordable.ToString()
						},
						new FilterBoxValue
						{
							IsSelected = false,
							DisplayValue = "Non-FT Employee Enrolled in Self-Insured Coverage",
							Value = AcaShortCoverageStatusForFilter.EmployeeType.ToString()
						},
						new FilterBoxValue
						{
							IsSelected = false,
							DisplayValue = "No Coverage Required",
							Value = AcaShortCoverageStatusForFilter.NoCoverageRequired.ToString()
						},
						new FilterBoxValue
						{
							IsSelected = false,
							DisplayValue = "No Coverage Offered but Eligible",
							Value = AcaShortCoverageStatusForFilter.WasNotEligible.ToString()
						}
				});

			// Fixed codes 1A through 1K, listed whether or not any employee has them.
			filters["Line14"].AddRange(new[]
				{
					new FilterBoxValue{Value = "1A", IsSelected = false},
					new FilterBoxValue{Value = "1B", IsSelected = false},
					new FilterBoxValue{Value = "1C", IsSelected = false},
					new FilterBoxValue{Value = "1D", IsSelected = false},
					new FilterBoxValue{Value = "1E", IsSelected = false},
					new FilterBoxValue{Value = "1F", IsSelected = false},
					new FilterBoxValue{Value = "1G", IsSelected = false},
					new FilterBoxValue{Value = "1H", IsSelected = false},
					new FilterBoxValue{Value = "1I", IsSelected = false},
					new FilterBoxValue{Value = "1J", IsSelected = false},
					new FilterBoxValue{Value = "1K", IsSelected = false}
				});

			// Costs are sorted as decimals before being turned into strings, so 9.50 lists before
			// 10.00. Value keeps the plain number for decimal.Parse, while DisplayValue shows it
			// as currency.
			filters["Line15"].AddRange(employees.SelectMany(d => d.MinimumValueCost).Distinct()
				.OrderBy(d => d)
				.Select(d => new FilterBoxValue { IsSelected = false, Value = d.ToString(), DisplayValue = d.ToString("C") }));
			// Fixed codes 2A through 2I, listed whether or not any employee has them.
			filters["Line16"].AddRange(new List<FilterBoxValue>()
				{
					new FilterBoxValue {Value = "2A", IsSelected = false},
					new FilterBoxValue {Value = "2B", IsSelected = false},
					new FilterBoxValue {Value = "2C", IsSelected = false},
					new FilterBoxValue {Value = "2D", IsSelected = false},
					new FilterBoxValue {Value = "2E", IsSelected = false},
					new FilterBoxValue {Value = "2F", IsSelected = false},
					new FilterBoxValue {Value = "2G", IsSelected = false},
					new FilterBoxValue {Value = "2H", IsSelected = false},
					new FilterBoxValue {Value = "2I", IsSelected = false}
				});

			// Yes/No choices read both by the flag branches of FilterResultAction and by
			// SetFilters.
			filters["Affordable"].AddRange(new[]
				{
					new FilterBoxValue { Value = "Yes", IsSelected = false },
					new FilterBoxValue { Value = "No", IsSelected = false }
				});

			filters["MinValue"].AddRange(new[]
				{
					new FilterBoxValue { Value = "Yes", IsSelected = false },
					new FilterBoxValue { Value = "No", IsSelected = false }
				});

			filters["MinEssential"].AddRange(new[]
				{
					new FilterBoxValue { Value = "Yes", IsSelected = false },
					new FilterBoxValue { Value = "No", IsSelected = false }
				});

			filters["DepOffered"].AddRange(new[]
				{
					new FilterBoxValue { Value = "Yes", IsSelected = false },
					new FilterBoxValue { Value = "No", IsSelected = false }
				});

			filters["SelfInsured"].AddRange(new[]
				{
					new FilterBoxValue { Value = "Yes", IsSelected = false },
					new FilterBoxValue { Value = "No", IsSelected = false }
				});

			filters["Enrolled"].AddRange(new[]
				{
					new FilterBoxValue { Value = "Enrolled", IsSelected = false },
					new FilterBoxValue { Value = "Waived", IsSelected = false }
				});
		}
		#endregion
		#endregion

		#region Properties
		/// <summary>
		/// Passed, with the other three properties, to each row control built by
		/// CreateEmployeeControl.
		/// </summary>
		public IDpiDataSource DataSource { get; set; }
		public DynamicsAcaAggregateGroup AggregateGroup { get; set; }

		public AcaEmployeeCoverageTracker Tracker { get; set; }

		public CoverageManager Manager { get; set; }

		#endregion
	}
}
