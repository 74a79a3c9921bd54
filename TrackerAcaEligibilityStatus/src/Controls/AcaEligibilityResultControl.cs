/*
 * Shows full-time eligibility results as a filterable grid, one row control per employee, with
 * export to a DataTable. The static constructor builds the column headers and the export schema
 * once for all instances. The instance constructor hands the headers and four callbacks to the
 * base InitializeGrid. FilterCreateAction fills each filter list from the loaded employees,
 * SetCategory pre-selects values in those lists through base.SetFilters, and FilterResultsAction
 * narrows the employees to the selected values. When AggregateGroup is set, Company must be set
 * before filtering, because FilterResultsAction then reads Company.CompID.
 */
namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Syvetix.AffordableCareAct;
    using Syvetix.AffordableCareAct.GenericControls;
    using Syvetix.Controls;
    using global::IDpiDataSource.Models;

    public class AcaEligibilityResultControl : AcaResultsControl<AcaFullTimeStatusResult>
    {
        #region Private Fields

        /// <summary>
        /// Shared by every instance and built once in the static constructor.
        /// </summary>
        static readonly List<TableCategoryHeader> headers;
        static readonly System.Data.DataTable exportTable;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Static Constructors

        static AcaEligibilityResultControl()
        {
            // Four header groups. The second argument of each sub-header matches a dictionary key
            // that FilterCreateAction fills and FilterResultsAction reads. The percent widths add
            // up to almost exactly 100: 3 × 8.101913 + 15.49492 + 2 × 16.05316 + 2 × 14.04651 =
            // 99.999999. "LastStatus" has no header here, so FilterCreateAction adds that key
            // itself.
            headers = new List<TableCategoryHeader>
            {
                new TableCategoryHeader
                {
                    Text = "Employee",
                    SubHeaders = new[]
                    {
                        new TableFilterHeader("Employee ID", "EmployeeID", SizeType.Percent, 8.101913f, true), 
                        new TableFilterHeader("First Name", "FirstName", SizeType.Percent, 8.101913f, true), 
                        new TableFilterHeader("Last Name", "LastName", SizeType.Percent, 8.101913f, true)
                    }
                },
                new TableCategoryHeader
                {
                    Text = "Change In Status",
                    SubHeaders = new[]
                    {
                        new TableFilterHeader("Change in status", "ChangeInStatus", SizeType.Percent, 15.49492f, true)
                    }
                },
                new TableCategoryHeader
                {
                    Text = "Measurement Period",
                    SubHeaders = new[]
                    {
                        new TableFilterHeader("Avg. Hours", "AverageHours", SizeType.Percent, 16.05316f, true),
                        new TableFilterHeader("Measurement Period", "MeasurementPeriod", SizeType.Percent, 16.05316f, true)                        
                    }
                },
                new TableCategoryHeader
                {
                    Text = "Stability Period",
                    SubHeaders = new[]
                    {
                        new TableFilterHeader("Status", "Status", SizeType.Percent, 14.04651f, true),
                        new TableFilterHeader("Stability Period", "StabilityPeriod", SizeType.Percent, 14.04651f, true)
                    }
                }
            };


            // Serves only as a schema and never gets rows, because ExportConvertToDataTable clones
            // it for each export. Last name comes before first name here, unlike the grid. Period
            // dates are typed DateTime, while average hours are stored as preformatted text.
            exportTable = new System.Data.DataTable();
            exportTable.Columns.Add("EmployeeID", typeof(string));
            exportTable.Columns.Add("Employee Last Name", typeof(string));
            exportTable.Columns.Add("Employee First Name", typeof(string));
            exportTable.Columns.Add("Change in Status", typeof(string));
            exportTable.Columns.Add("Measurement Period Start", typeof(DateTime));
            exportTable.Columns.Add("Measurement Period End", typeof(DateTime));
            exportTable.Columns.Add("Average Hours/Week", typeof(string));
            exportTable.Columns.Add("Current Stability Start", typeof(DateTime));
            exportTable.Columns.Add("Current Stability End", typeof(DateTime));
            exportTable.Columns.Add("Current Full-Time Status", typeof(string));
        }
        #endregion

        #region Public Fields

        /// <summary>
        /// Passed on to every row control built by CreateEmployeeControl.
        /// </summary>
        public Syvetix.PayrollInspector.IDpiDataSource IDpiDataSource { get; set; }
        /// <summary>
        /// Casting to object makes this a reference null check that skips any == operator
        /// overloaded on the group type.
        /// </summary>
        public bool IsAggGroup => (object)AggregateGroup != null;
        public DynamicsAcaAggregateGroup AggregateGroup { get; set; }
        #endregion

        #region Internal Properties

        /// <summary>
        /// Read by FilterResultsAction only when IsAggGroup is true, so it may stay unset when
        /// there is no aggregate group.
        /// </summary>
        internal CompanySelector Company { get; set; }

        #endregion

        #region Public Constructors

        public AcaEligibilityResultControl()
        {
            InitializeComponent();
            // Registers the callbacks the base grid calls later: filter creation, filter
            // application, row control creation and export conversion.
            base.InitializeGrid(headers, this.FilterCreateAction, this.FilterResultsAction, CreateEmployeeControl, ExportConvertToDataTable);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Maps a category name to a preset that ticks filter values. ShowNoResults is reset first
        /// because the next-month presets set it to true when nothing matches. "AllEmployees"
        /// passes a no-op preset, so SetFilters still runs but nothing gets ticked. An unknown
        /// category leaves fAction null, so SetFilters is skipped and the current filters stay as
        /// they are.
        /// </summary>
        public void SetCategory(string category)
        {
            ShowNoResults = false;
            Action<Dictionary<string, List<FilterBoxValue>>> fAction;
            switch (category)
            {
                case "AllEmployees":
                    fAction = filters => { };
                    break;
                case "NoChangeStatus":
                    fAction = this.SetNoChangeInStatus;
                    break;
                case "NewFullTime":
                    fAction = this.SetNewFullTime;
                    break;
                case "NeedOfferOfCoverage":
                    fAction = this.SetNeedOfferOfCoverage;
                    break;
                case "NoLongerFullTime":
                    fAction = this.SetNoLongerFullTime;
                    break;
                case "MeasurementEndingNextMonth":
                    fAction = this.SetMeasurementEndingNextMonth;
                    break;
                case "StabilityStartingNextMonth":
                    fAction = this.SetStabilityStartingNextMonth;
                    break;
                case "StabilityEndingNextMonth":
                    fAction = this.SetStabilityEndingNextMonth;
                    break;
                case "UnknownEmployees":
                    fAction = this.SetUnknownEmployees;
                    break;
                default:
                    fAction = null;
                    break;
            }

            if (fAction != null)
                base.SetFilters(fAction);
        }

        /// <summary>
        /// First throws if "Undetermined" is missing, but FilterCreateAction always adds it to the
        /// Status list.
        /// </summary>
        private void SetUnknownEmployees(Dictionary<string, List<FilterBoxValue>> filters)
        {
            var status = filters["Status"].First(d => d.Value == "Undetermined");
            status.IsSelected = true;
        }

        /// <summary>
        /// A stability period value is the period's ToString text. The part after the '-' is parsed
        /// as the end date, so the text must hold exactly two dates joined by one '-'. Each period
        /// whose end falls within the next month gets ticked.
        /// </summary>
        private void SetStabilityEndingNextMonth(Dictionary<string, List<FilterBoxValue>> filters)
        {
            foreach (var period in filters["StabilityPeriod"].Where(d => PeriodHelper.IsWithinNextMonth(DateTime.Parse(d.Value.Split('-')[1]))))
            {
                period.IsSelected = true;
            }

            // FilterResultsAction ignores a filter with nothing ticked, which would show every
            // row. This flag lets the grid show nothing instead when no period qualified.
            ShowNoResults = !filters["StabilityPeriod"].Any(d => d.IsSelected);
        }

        private void SetStabilityStartingNextMonth(Dictionary<string, List<FilterBoxValue>> filters)
        {
            // Same as the ending preset, but tests the start date taken from the part before the
            // '-'.
            foreach (var period in filters["StabilityPeriod"].Where(d => PeriodHelper.IsWithinNextMonth(DateTime.Parse(d.Value.Split('-')[0]))))
            {
                period.IsSelected = true;
            }

            ShowNoResults = !filters["StabilityPeriod"].Any(d => d.IsSelected);
        }

        private void SetMeasurementEndingNextMonth(Dictionary<string, List<FilterBoxValue>> filters)
        {
            // Ticks each measurement period whose end date, taken from the text after the '-',
            // falls within the next month.
            foreach (var period in filters["MeasurementPeriod"].Where(d => PeriodHelper.IsWithinNextMonth(DateTime.Parse(d.Value.Split('-')[1]))))
            {
                period.IsSelected = true;
            }

            ShowNoResults = !filters["MeasurementPeriod"].Any(d => d.IsSelected);
        }

        private void SetNeedOfferOfCoverage(Dictionary<string, List<FilterBoxValue>> filters)
        {
            // Ticking FullTime also matches employees flagged IsAutomaticallyFullTime, through the
            // FullTime branch of GetFilteredEmployeeStatus.
            var status = filters["Status"].First(d => d.Value == AcaEmployeeStatus.FullTime.ToString());
            status.IsSelected = true;
        }

        /// <summary>
        /// Different filter keys combine as AND and values within one key combine as OR. This
        /// yields: current status NonFullTime or Undetermined, AND a status change, AND last status
        /// FullTime.
        /// </summary>
        private void SetNoLongerFullTime(Dictionary<string, List<FilterBoxValue>> filters)
        {
            foreach (var status in filters["Status"].Where(d => d.Value != AcaEmployeeStatus.FullTime.ToString()))
            {
                status.IsSelected = true;
            }
            filters["ChangeInStatus"].First(d => d.Value == "Yes").IsSelected = true;
            filters["LastStatus"].First(d => d.Value == AcaEmployeeStatus.FullTime.ToString()).IsSelected = true;
        }

        /// <summary>
        /// The mirror of SetNoLongerFullTime: current status FullTime, a status change, and a last
        /// status other than FullTime.
        /// </summary>
        private void SetNewFullTime(Dictionary<string, List<FilterBoxValue>> filters)
        {
            filters["Status"].First(d => d.Value == AcaEmployeeStatus.FullTime.ToString()).IsSelected = true;
            filters["ChangeInStatus"].First(d => d.Value == "Yes").IsSelected = true;

            foreach (var status in filters["LastStatus"].Where(d => d.Value != AcaEmployeeStatus.FullTime.ToString()))
            {
                status.IsSelected = true;
            }
        }

        /// <summary>
        /// No status change, with current status FullTime or NonFullTime. This leaves out employees
        /// whose status is Undetermined.
        /// </summary>
        private void SetNoChangeInStatus(Dictionary<string, List<FilterBoxValue>> filters)
        {
            filters["ChangeInStatus"].First(d => d.Value == "No").IsSelected = true;

            foreach (var status in filters["Status"].Where(d => d.Value != "Undetermined"))
            {
                status.IsSelected = true;
            }
        }

        private System.Data.DataTable ExportConvertToDataTable(IEnumerable<AcaFullTimeStatusResult> employees)
        {
            // Clone copies the columns but not the rows, so the static schema stays empty and each
            // export starts with zero rows.
            var dt = exportTable.Clone();
            foreach (var emp in employees)
            {
                var dr = dt.NewRow();
                dr["EmployeeID"] = emp.EmployeeID;
                dr["Employee Last Name"] = emp.LastName;
                dr["Employee First Name"] = emp.FirstName;
                dr["Change in Status"] = emp.StatusChanged ? "Yes" : "No";
                dr["Measurement Period Start"] = emp.MeasurementPeriod.StartDate;
                dr["Measurement Period End"] = emp.MeasurementPeriod.EndDate;
                // Two decimals, so 32.5 is stored as "32.50".
                dr["Average Hours/Week"] = emp.AverageHours.ToString("F2");
                dr["Current Stability Start"] = emp.StabilityPeriod.StartDate;
                dr["Current Stability End"] = emp.StabilityPeriod.EndDate;
                dr["Current Full-Time Status"] = emp.StatusForThisMeasurementPeriod;
                dt.Rows.Add(dr);
            }

            return dt;
        }

        #endregion

        #region Private Methods

        Control CreateEmployeeControl(AcaFullTimeStatusResult employee, int index)
        {
            // Rows alternate colours by index: 0 and other even indexes get AliceBlue, odd ones
            // White.
            return new EmployeeEligiblityStatusControl(employee, index % 2 == 0 ? Color.AliceBlue : Color.White, this.AggregateGroup, this.IDpiDataSource);
        }

        /// <summary>
        /// Applies every filter key in turn, and each step narrows the previous result. A key with
        /// nothing ticked adds no restriction, so with no selection at all every employee is
        /// returned. The result is a deferred LINQ query, and each predicate reads the current
        /// IsSelected flags when it is enumerated. The keys "EmployeeID" through "StabilityPeriod"
        /// must exist in filters, or the indexer throws.
        /// </summary>
        IEnumerable<AcaFullTimeStatusResult> FilterResultsAction(IEnumerable<AcaFullTimeStatusResult> employees, Dictionary<string, List<FilterBoxValue>> filters)
        {
            // The company restriction applies only inside an aggregate group, and only when one
            // company is chosen instead of the ALLID entry. Distinct drops duplicate result
            // objects.
            if (IsAggGroup && Company.CompID != CompanySelector.ALLID)
            {
                employees = employees.Where(e => e.EmployeeCompanyGroupInfos.Any(d => d.CompanyID == Company.CompID)).Distinct();
            }

            if (filters["EmployeeID"].Any(d=>d.IsSelected))
            {
                var selectedIds = filters["EmployeeID"].Where(id => id.IsSelected).Select(id => id.Value);
                employees = employees.Where(d => selectedIds.Contains(d.EmployeeID));
            }

            if (filters["FirstName"].Any(d => d.IsSelected))
            {
                var selectedNames = filters["FirstName"].Where(name => name.IsSelected).Select(name => name.Value);
                employees = employees.Where(d => selectedNames.Contains(d.FirstName));
            }

            if (filters["LastName"].Any(d => d.IsSelected))
            {
                var selectedNames = filters["LastName"].Where(name => name.IsSelected).Select(name => name.Value);
                employees = employees.Where(d => selectedNames.Contains(d.LastName));
            }

            if (filters["ChangeInStatus"].Any(d => d.IsSelected))
            {
                var selectedChangeInStatus = filters["ChangeInStatus"]
                    .Where(status => status.IsSelected).Select(status => status.Value);

                // When both "Yes" and "No" are ticked, every employee passes this step.
                employees = employees.Where(d => ((selectedChangeInStatus.Contains("Yes") && d.StatusChanged) ||
                                                  (selectedChangeInStatus.Contains("No") && !d.StatusChanged)));
            }

            if (filters["AverageHours"].Any(d => d.IsSelected))
            {
                employees = GetFilteredAverageHours(employees, filters["AverageHours"]);
            }

            if (filters["MeasurementPeriod"].Any(d => d.IsSelected))
            {
                var selectedPeriods = filters["MeasurementPeriod"]
                    .Where(period => period.IsSelected)
                    .Select(period => period.Value);

                // Matches on the period's ToString text, the same text FilterCreateAction used to
                // build the filter values.
                employees = employees.Where(d => selectedPeriods.Contains(d.MeasurementPeriod.ToString()));
            }

            if (filters["Status"].Any(d => d.IsSelected))
            {
                // The Status and LastStatus filters share one predicate builder and differ only in
                // which status property it reads.
                employees = GetFilteredEmployeeStatus(employees, filters["Status"], "StatusForThisMeasurementPeriod");
            }

            if (filters["LastStatus"].Any(d => d.IsSelected))
            {
                employees = GetFilteredEmployeeStatus(employees, filters["LastStatus"], "StatusForLastMeasurementPeriod");
            }

            if (filters["StabilityPeriod"].Any(d => d.IsSelected))
            {
                var selectedIds = filters["StabilityPeriod"]
                    .Where(period => period.IsSelected)
                    .Select(period => period.Value);

                employees = employees.Where(d => selectedIds.Contains(d.StabilityPeriod.ToString()));
            }

            return employees;
        }

        /// <summary>
        /// Builds one boolean expression per ticked status, ORs them, and compiles the result into
        /// a predicate. "Undetermined" means not automatically full-time, with status Undetermined
        /// or None. "FullTime" means status FullTime or automatically full-time. Any other value
        /// means that status and not automatically full-time. So an automatically full-time
        /// employee matches only under FullTime. Callers invoke this only when at least one value
        /// is ticked, because Aggregate throws on an empty list. Each value other than
        /// "Undetermined" must name an AcaEmployeeStatus member, or Enum.Parse throws.
        /// </summary>
        IEnumerable<AcaFullTimeStatusResult> GetFilteredEmployeeStatus(IEnumerable<AcaFullTimeStatusResult> filteredResults, List<FilterBoxValue> statusFilters, string statusField)
        {
            var selectedStatuses = statusFilters.Where(status => status.IsSelected).Select(status => status.Value);
            var expressions = new List<System.Linq.Expressions.Expression>(3);
            System.Linq.Expressions.ParameterExpression parameter = System.Linq.Expressions.Expression.Parameter(typeof(AcaFullTimeStatusResult), "d");
            foreach (var status in selectedStatuses)
            {
                if (status == "Undetermined")
                {
                    expressions.Add(
                        System.Linq.Expressions.Expression.And(
                            System.Linq.Expressions.Expression.IsFalse(System.Linq.Expressions.Expression.Property(parameter, "IsAutomaticallyFullTime")),
                            System.Linq.Expressions.Expression.Or(
                                System.Linq.Expressions.Expression.Equal(System.Linq.Expressions.Expression.Property(parameter, statusField), System.Linq.Expressions.Expression.Constant(AcaEmployeeStatus.Undetermined)),
                                System.Linq.Expressions.Expression.Equal(System.Linq.Expressions.Expression.Property(parameter, statusField), System.Linq.Expressions.Expression.Constant(AcaEmployeeStatus.None)))));
                }
                else if (status == "FullTime")
                {
                    // Enum.Parse returns a boxed enum, so Expression.Constant takes the enum type
                    // and the Equal comparison gets matching operand types.
                    var val = Enum.Parse(typeof(AcaEmployeeStatus), status);
                    expressions.Add(
                        System.Linq.Expressions.Expression.Or(
                        System.Linq.Expressions.Expression.Equal(System.Linq.Expressions.Expression.Property(parameter, statusField), System.Linq.Expressions.Expression.Constant(val)),
                        System.Linq.Expressions.Expression.IsTrue(System.Linq.Expressions.Expression.Property(parameter, "IsAutomaticallyFullTime"))));
                }
                else
                {
                    var value = Enum.Parse(typeof(AcaEmployeeStatus), status);
                    expressions.Add(System.Linq.Expressions.Expression.And(
                        System.Linq.Expressions.Expression.Equal(System.Linq.Expressions.Expression.Property(parameter, statusField), System.Linq.Expressions.Expression.Constant(value)),
                        System.Linq.Expressions.Expression.IsFalse(System.Linq.Expressions.Expression.Property(parameter, "IsAutomaticallyFullTime"))));
                }
            }
            // The untyped Lambda infers the delegate type Func<AcaFullTimeStatusResult, bool> from
            // the bool body and the one parameter, so the as cast below succeeds.
            var lambda = System.Linq.Expressions.Expression.Lambda(expressions.Aggregate((System.Linq.Expressions.Expression x, System.Linq.Expressions.Expression y) => System.Linq.Expressions.Expression.Or(x, y)), parameter);
            var compiled = lambda.Compile();
            var aa = compiled as Func<AcaFullTimeStatusResult, bool>;
            return filteredResults.Where(aa);
            
        }

        /// <summary>
        /// Each ticked value is the lower bound of a five-hour bucket, [h, h+5). The value 35 is
        /// open-ended, meaning 35 or more, even though it is displayed as "35 - 40". Example: with
        /// 0 and 30 ticked, 3.2 and 31 pass but 50 does not. With 35 also ticked, 50 passes too.
        /// Returning no rows on an empty selection keeps Aggregate from running on an empty list.
        /// </summary>
        IEnumerable<AcaFullTimeStatusResult> GetFilteredAverageHours(IEnumerable<AcaFullTimeStatusResult> filteredResults, List<FilterBoxValue> hourFilters)
        {
            var selectedHours = hourFilters.Where(d => d.IsSelected).Select(d => decimal.Parse(d.Value));
            if (!selectedHours.Any())
                return filteredResults.Where(d => false);

            var expressions = new List<System.Linq.Expressions.Expression>(selectedHours.Count());
            System.Linq.Expressions.ParameterExpression parameter = System.Linq.Expressions.Expression.Parameter(typeof(AcaFullTimeStatusResult), "d");
            foreach (var hour in selectedHours)
            {
                // The constants are decimal, so the AverageHours property is compared as decimal.
                if (hour != 35)
                {
                    expressions.Add(
                        System.Linq.Expressions.Expression.And(
                            System.Linq.Expressions.Expression.GreaterThanOrEqual(System.Linq.Expressions.Expression.Property(parameter, "AverageHours"), System.Linq.Expressions.Expression.Constant(hour)),
                            System.Linq.Expressions.Expression.LessThan(System.Linq.Expressions.Expression.Property(parameter, "AverageHours"), System.Linq.Expressions.Expression.Constant(hour + 5M))));

                }
                else
                {
                    expressions.Add(
                            System.Linq.Expressions.Expression.GreaterThanOrEqual(System.Linq.Expressions.Expression.Property(parameter, "AverageHours"), System.Linq.Expressions.Expression.Constant(hour)));
                }
            }

            var lambda = System.Linq.Expressions.Expression.Lambda(expressions.Aggregate((System.Linq.Expressions.Expression x, System.Linq.Expressions.Expression y) => System.Linq.Expressions.Expression.Or(x, y)), parameter);
            var groupExp = lambda.Compile();
            var hourGroup = groupExp as Func<AcaFullTimeStatusResult, bool>;
            return filteredResults.Where(hourGroup);
        }

        /// <summary>
        /// Fills the choice lists for each filter key. Every key except "LastStatus" must already
        /// exist in the dictionary, and "LastStatus" is created below when missing. Name and ID
        /// lists are distinct and sorted by text.
        /// </summary>
        void FilterCreateAction(IEnumerable<AcaFullTimeStatusResult> employees, Dictionary<string, List<FilterBoxValue>> filters)
        {
            filters["EmployeeID"].AddRange(employees.Select(d => d.EmployeeID)
                .Distinct()
                .Select(d => new FilterBoxValue { Value = d })
                .OrderBy(d => d.Value));

            filters["FirstName"].AddRange(employees.Select(d => d.FirstName)
                .Distinct()
                .Select(d => new FilterBoxValue { Value = d })
                .OrderBy(d => d.Value));

            filters["LastName"].AddRange(employees.Select(d => d.LastName)
                .Distinct()
                .Select(d => new FilterBoxValue { Value = d })
                .OrderBy(d => d.Value));

            // These exact strings are the ones FilterResultsAction and the presets compare
            // against.
            filters["ChangeInStatus"].Add(new FilterBoxValue { Value = "Yes" });
            filters["ChangeInStatus"].Add(new FilterBoxValue { Value = "No" });
            // Value is the bucket's lower bound, parsed as decimal by GetFilteredAverageHours.
            // DisplayValue is only the label shown.
            filters["AverageHours"].AddRange(new[]
            {
                new FilterBoxValue { Value = "0", DisplayValue = "0 - 5" },
                new FilterBoxValue { Value = "5", DisplayValue = "5 - 10" },
                new FilterBoxValue { Value = "10", DisplayValue = "10 - 15" },
                new FilterBoxValue { Value = "15", DisplayValue = "15 - 20" },
                new FilterBoxValue { Value = "20", DisplayValue = "20 - 25" },
                new FilterBoxValue { Value = "25", DisplayValue = "25 - 30" },
                new FilterBoxValue { Value = "30", DisplayValue = "30 - 35" },
                new FilterBoxValue { Value = "35", DisplayValue = "35 - 40" }
            });

            // The last OrderBy decides the order, so the periods end up sorted by their text, not
            // by start date.
            filters["MeasurementPeriod"].AddRange(employees.OrderBy(d => d.MeasurementPeriod.StartDate)
                .Select(d => d.MeasurementPeriod.ToString())
                .Distinct()
                .Select(d => new FilterBoxValue { Value = d })
                .OrderBy(d => d.Value));

            // The values are compared with AcaEmployeeStatus.ToString() by the presets and parsed
            // with Enum.Parse by GetFilteredEmployeeStatus, so they must stay spelled as enum
            // members.
            filters["Status"].AddRange(
                new[]
                {
                    new FilterBoxValue {Value = "FullTime", DisplayValue = "Full-Time"},
                    new FilterBoxValue {Value = "NonFullTime", DisplayValue = "Non Full-Time"},
                    new FilterBoxValue {Value = "Undetermined", DisplayValue = "Undetermined"}
                });

            // No header defines "LastStatus", so the key is created here before the presets and
            // FilterResultsAction read it.
            if (!filters.ContainsKey("LastStatus"))
                filters.Add("LastStatus", new List<FilterBoxValue>());

            filters["LastStatus"].AddRange(
                new[]
                {
                    new FilterBoxValue {Value = "FullTime", DisplayValue = "Full-Time"},
                    new FilterBoxValue {Value = "NonFullTime", DisplayValue = "Non Full-Time"},
                    new FilterBoxValue {Value = "Undetermined", DisplayValue = "Undetermined"}
                });

            // As with the measurement periods, the final sort by text replaces the start-date
            // order.
            filters["StabilityPeriod"].AddRange(employees.OrderBy(d => d.StabilityPeriod.StartDate)
                .Select(d => d.StabilityPeriod.ToString())
                .Distinct()
                .Select(d => new FilterBoxValue { Value = d })
                .OrderBy(d => d.Value));
        }

        /// <summary>
        /// Exports only employees whose type is NEWHIRE. "FullTimeNewHires" and
        /// "NonFullTimeNewHires" narrow the export further by current status, and any other
        /// category exports all new hires.
        /// </summary>
        public void ExportCustomResults(string category)
        {
            Func<IEnumerable<AcaFullTimeStatusResult>, IEnumerable<AcaFullTimeStatusResult>> action = (employees) =>
            {
                employees = employees.Where(d => d.EmployeeType == AcaEmployeeType.NEWHIRE);

                switch (category)
                {
                    case "FullTimeNewHires":
                        employees = employees.Where(d => d.StatusForThisMeasurementPeriod == AcaEmployeeStatus.FullTime);
                        break;
                    case "NonFullTimeNewHires":
                        employees = employees.Where(d => d.StatusForThisMeasurementPeriod == AcaEmployeeStatus.NonFullTime);
                        break;
                }
                return employees;
            };
            base.ExportCustomResults("NewEmployees", "New Employees", string.Empty, action);
        }

        #endregion

        #region Component Designer

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal and only when
            // InitializeComponent created it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        #endregion
    }
}
