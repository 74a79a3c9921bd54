using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// A measurement group stored in a GP company: the look-back schedule and the employee class,
    /// union and work state codes that select its employees ("Any" accepts every code of a kind).
    /// </summary>
    public class DynamicsAcaMeasurementGroup : AcaMeasurementPeriodGroup
    {
        public const string Default_Single_Group_Name = "Default Measurement Group";

        /// <summary>
        /// The measurement period length unit stored with a group.
        /// </summary>
        private const string MonthsUnit = "Months";

        /// <summary>
        /// Two spellings exist for each kind; each pair shares one value.
        /// </summary>
        public enum DynamicsCodeType
        {
            EmpClass,
            EMPLOYMENT_CLASS = EmpClass,
            UnionCode,
            UNION = UnionCode,
            WorkState,
            STATE_PROVINCE = WorkState
        }

        public int GroupID { get; set; }

        /// <summary>
        /// The aggregate measurement group this company group is a copy of; 0 when none.
        /// </summary>
        public int AggMeasurementGroupID { get; set; }

        /// <summary>
        /// The company database the group was read from.
        /// </summary>
        public string CompanyCode { get; set; }

        public List<DynamicsCode> MeasurementGroupSetupCodes { get; private set; } = new List<DynamicsCode>();

        /// <summary>
        /// The statuses last stored for the group's employees.
        /// </summary>
        public List<DynamicsAcaEmployee> CachedAcaEmployees { get; private set; } = new List<DynamicsAcaEmployee>();

        /// <summary>
        /// Where an employee's status is written back to in GP.
        /// </summary>
        public DynamicsUpdateLocation UpdateLocation { get; set; }

        public string CalculationPeriodInterval => MonthsUnit;

        public IEnumerable<string> EmploymentGroups => CodesOfType(DynamicsCodeType.EmpClass);

        public IEnumerable<string> Unions => CodesOfType(DynamicsCodeType.UnionCode);

        public IEnumerable<string> WorkLocationStates => CodesOfType(DynamicsCodeType.WorkState);

        public string MeasurementPeriodLengthDescription => $"{MeasurementPeriod.PeriodUnits} {MonthsUnit}";

        public string StabilityPeriodStartRuleDescription => GetStabilityPeriodStartRuleDescription(AdministrativePeriod is AcaPeriodEndOfMonthAfterXDays, AdministrativePeriod.PeriodUnits);

        public string FullTimeStabilityPeriodLengthDescription => $"{StabilityPeriodForFullTimeStatus.PeriodUnits} {MonthsUnit}";

        public string NonFullTimeStabilityPeriodLengthDescription => $"{StabilityPeriodForNonFullTimeStatus.PeriodUnits} {MonthsUnit}";

        /// <summary>
        /// The administrative length is stored as the number of days after the day following the
        /// measurement period.
        /// </summary>
        public static string GetStabilityPeriodStartRuleDescription(bool startOnMonthAfterLength, int administrativePeriodLength)
        {
            var days = administrativePeriodLength + 1;
            return startOnMonthAfterLength
                ? $"First of the month after {days} days"
                : $"{days} days after the measurement period";
        }

        /// <summary>
        /// True when the employee's class, union and work state are each among the group's codes.
        /// </summary>
        public bool IsGroupMember(string employeeClass, string unionCode, string workState)
        {
            return Accepts(DynamicsCodeType.EmpClass, employeeClass)
                && Accepts(DynamicsCodeType.UnionCode, unionCode)
                && Accepts(DynamicsCodeType.WorkState, workState);
        }

        public new DynamicsAcaMeasurementGroup Clone()
        {
            var copy = (DynamicsAcaMeasurementGroup)base.Clone();
            copy.MeasurementGroupSetupCodes = MeasurementGroupSetupCodes.ToList();
            copy.CachedAcaEmployees = new List<DynamicsAcaEmployee>();
            return copy;
        }

        public static List<DynamicsAcaMeasurementGroup> GetDynamicsAcaMeasurementGroups(bool useSettingsStartdate, bool skipGroupsThatHaventEnded, DynamicsUpdateLocation dynUpdateLocation, SqlConnection con, bool usePIGPSettingsDB, DynamicsAcaAggregateGroup aggGroup)
        {
            return LoadGroups(useSettingsStartdate, skipGroupsThatHaventEnded, null, dynUpdateLocation, con, aggGroup);
        }

        /// <summary>
        /// The groups of the connected company, each moved to the first of its measurement periods
        /// that starts in the given year or later, so every period since then can be worked through.
        /// </summary>
        public static List<DynamicsAcaMeasurementGroup> GetDynamicsAcaMeasurementGroups(bool useSettingsStartdate, bool skipGroupsThatHaventEnded, int startYear, DynamicsUpdateLocation dynUpdateLocation, SqlConnection con, bool usePIGPSettingsDB, DynamicsAcaAggregateGroup aggGroup)
        {
            return LoadGroups(useSettingsStartdate, skipGroupsThatHaventEnded, startYear, dynUpdateLocation, con, aggGroup);
        }

        /// <summary>
        /// Reads the groups. Without a start year a group keeps its stored start when
        /// useSettingsStartdate is set, and is otherwise moved to the measurement period running
        /// today. skipGroupsThatHaventEnded leaves out groups whose first stored measurement period
        /// has not ended yet.
        /// </summary>
        private static List<DynamicsAcaMeasurementGroup> LoadGroups(bool useSettingsStartdate, bool skipGroupsThatHaventEnded, int? startYear, DynamicsUpdateLocation dynUpdateLocation, SqlConnection con, DynamicsAcaAggregateGroup aggGroup)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }

            var groups = new List<DynamicsAcaMeasurementGroup>();
            using (var cmd = con.CreateCommand())
            {
                cmd.CommandText = CommonAcaSql.GetMeasurementGroupSetupSql(cmd.Parameters, aggGroup);
                cmd.CommandTimeout = 15 * 60;
                using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var groupID = reader.GetInt("GroupID");
                        var group = groups.FirstOrDefault(g => g.GroupID == groupID);
                        if (group == null)
                        {
                            group = FromRow(reader, con.Database, aggGroup != null);
                            group.UpdateLocation = dynUpdateLocation;
                            groups.Add(group);
                        }
                        if (Enum.TryParse((reader.GetString("ValueCategory") ?? string.Empty).Trim(), out DynamicsCodeType codeType))
                        {
                            group.MeasurementGroupSetupCodes.Add(new DynamicsCode((reader.GetString("Value") ?? string.Empty).Trim(), codeType, con.Database, aggGroup != null));
                        }
                    }
                }
            }

            var today = DateTime.Today;
            if (skipGroupsThatHaventEnded)
            {
                groups.RemoveAll(g => g.MeasurementPeriod.EndDate >= today);
            }

            foreach (var group in groups)
            {
                var stored = group.MeasurementPeriod.StartDate;
                var months = Math.Max(1, group.MeasurementPeriod.PeriodUnits);
                DateTime start;
                if (startYear.HasValue)
                {
                    var firstDay = new DateTime(startYear.Value, 1, 1);
                    var k = (int)Math.Floor(((firstDay.Year - stored.Year) * 12 + firstDay.Month - stored.Month) / (double)months) - 1;
                    while (stored.AddMonths(k * months) < firstDay)
                    {
                        k++;
                    }
                    start = stored.AddMonths(k * months);
                }
                else if (useSettingsStartdate)
                {
                    start = stored;
                }
                else
                {
                    var k = (int)Math.Floor(((today.Year - stored.Year) * 12 + today.Month - stored.Month) / (double)months) + 1;
                    while (stored.AddMonths(k * months) > today)
                    {
                        k--;
                    }
                    start = stored.AddMonths(k * months);
                }
                group.SetMeasurementGroupStartDate(start);
                group.InitialStartDate = start;
            }
            return groups;
        }

        private static DynamicsAcaMeasurementGroup FromRow(GSSqlDataReader reader, string companyDatabase, bool isAggregate)
        {
            var measurementPeriod = new AcaPeriodByMonths(reader.GetDate("StartDate"), reader.GetInt("PeriodLength"));
            var administrativeStart = measurementPeriod.EndDate.AddDays(1);
            var administrativeLength = reader.GetInt("AdministrativePeriodLength");
            AcaPeriod administrativePeriod = reader.GetBool("StabilityStartOnMonthAfterAdminLength")
                ? new AcaPeriodEndOfMonthAfterXDays(administrativeStart, administrativeLength)
                : (AcaPeriod)new AcaPeriodXDays(administrativeStart, administrativeLength);
            var stabilityStart = administrativePeriod.EndDate.AddDays(1);

            Enum.TryParse((reader.GetString("WeekdayStart") ?? string.Empty).Trim(), out DayOfWeek firstDayOfWeek);
            var aggMeasurementGroupID = reader["AggMeasurementGroupID"];

            return new DynamicsAcaMeasurementGroup
            {
                GroupID = reader.GetInt("GroupID"),
                GroupName = (reader.GetString("Name") ?? string.Empty).Trim(),
                AggMeasurementGroupID = aggMeasurementGroupID == null || aggMeasurementGroupID == DBNull.Value ? 0 : Convert.ToInt32(aggMeasurementGroupID),
                CompanyCode = companyDatabase,
                FirstDayOfWeek = firstDayOfWeek,
                MeasurementPeriod = measurementPeriod,
                AdministrativePeriod = administrativePeriod,
                StabilityPeriodForFullTimeStatus = new AcaPeriodByMonths(stabilityStart, reader.GetInt("StabilityLengthFullTime")),
                StabilityPeriodForNonFullTimeStatus = new AcaPeriodByMonths(stabilityStart, reader.GetInt("StabilityLengthNonFullTime"))
            };
        }

        private IEnumerable<string> CodesOfType(DynamicsCodeType codeType)
        {
            return MeasurementGroupSetupCodes.Where(c => c.CodeType == codeType).Select(c => c.Code).Distinct();
        }

        private bool Accepts(DynamicsCodeType codeType, string value)
        {
            var normalized = DynamicsCode.Normalize(value);
            return MeasurementGroupSetupCodes.Any(c => c.CodeType == codeType
                && (string.Equals(c.Code, "Any", StringComparison.OrdinalIgnoreCase) || string.Equals(DynamicsCode.Normalize(c.Code), normalized, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// One employee class, union or work state code of a company.
        /// </summary>
        public class DynamicsCode
        {
            public DynamicsCode(string code, DynamicsCodeType codeType, string companyID, bool aggregateDynCode)
            {
                Code = code;
                CodeType = codeType;
                CompanyID = companyID;
                AggregateDynCode = aggregateDynCode;
            }

            public string Code { get; }

            public DynamicsCodeType CodeType { get; }

            public string CompanyID { get; }

            /// <summary>
            /// Whether the code belongs to an aggregate group's measurement group.
            /// </summary>
            public bool AggregateDynCode { get; }

            /// <summary>
            /// A blank GP code is the code "None".
            /// </summary>
            internal static string Normalize(string code)
            {
                var trimmed = (code ?? string.Empty).Trim();
                return trimmed.Length == 0 ? "None" : trimmed;
            }

            public override bool Equals(object obj)
            {
                var other = obj as DynamicsCode;
                return other != null && other.CodeType == CodeType
                    && string.Equals(Normalize(other.Code), Normalize(Code), StringComparison.OrdinalIgnoreCase)
                    && string.Equals((other.CompanyID ?? string.Empty).Trim(), (CompanyID ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase);
            }

            public override int GetHashCode()
            {
                return StringComparer.OrdinalIgnoreCase.GetHashCode(Normalize(Code)) ^ CodeType.GetHashCode();
            }

            public override string ToString()
            {
                return AggregateDynCode && !string.IsNullOrEmpty(CompanyID) ? $"{Normalize(Code)} ({CompanyID.Trim()})" : Normalize(Code);
            }
        }

        /// <summary>
        /// A GP user-defined field ("TABLE.COLUMN") an employee's full-time status is written to.
        /// </summary>
        public class DynamicsUpdateLocation
        {
            private static readonly Regex TableColumn = new Regex(@"^\s*([A-Za-z0-9_]+)\.([A-Za-z0-9_]+)\s*$");

            public DynamicsUpdateLocation(string udfValue)
            {
                var match = TableColumn.Match(udfValue ?? string.Empty);
                if (match.Success)
                {
                    TableName = match.Groups[1].Value.ToUpperInvariant();
                    FieldName = match.Groups[2].Value.ToUpperInvariant();
                }
            }

            public string TableName { get; }

            public string FieldName { get; }

            /// <summary>
            /// The employee ID column of the table: EMPLOYID in payroll, EMPID_I in HR tables.
            /// </summary>
            public string EmployeeFieldName => TableName == "UPR00100" ? "EMPLOYID" : "EMPID_I";

            /// <summary>
            /// This location when it names a field; null when nothing is to be written.
            /// </summary>
            public DynamicsUpdateLocation LocationToPassToEmployees => string.IsNullOrEmpty(TableName) ? null : this;

            /// <summary>
            /// A checkbox is set for full time; a text field gets the status name.
            /// </summary>
            public object GetUpdateValue(AcaEmployeeStatus status)
            {
                if (FieldName != null && FieldName.StartsWith("CHECKBOXES", StringComparison.OrdinalIgnoreCase))
                {
                    return AcaMonthlyEligibilityBreakdown.IsFullTime(status) ? 1 : 0;
                }
                return status.ToString();
            }

            public string GetUpdateSqlWithParameters()
            {
                return $"UPDATE {TableName} SET {FieldName} = @value WHERE {EmployeeFieldName} = @EmpID";
            }

            public string GetInsertSqlWithParameters()
            {
                return $"INSERT INTO {TableName} ({EmployeeFieldName}, {FieldName}) VALUES (@EmpID, @value)";
            }

            public static DynamicsUpdateLocation GetDynamicsUpdateLocation(SqlConnection con)
            {
                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }
                using (var cmd = new SqlCommand(CommonAcaSql.GetDynamicsUpdateLocationSql(), con))
                {
                    using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                    {
                        return new DynamicsUpdateLocation(reader.Read() ? reader.GetString("Value") : null);
                    }
                }
            }
        }
    }
}
