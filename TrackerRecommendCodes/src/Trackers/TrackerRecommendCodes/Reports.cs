/*
 * Builds report definitions for the geocoding and PA local tax tracker: each static method pairs a
 * title and a description with SQL text, plus two extra strings, in a TrackerReport. The SQL is
 * returned, not run, by these methods. Each query names the caller's employee view through a {0}
 * placeholder filled by string.Format. Only EmployeePSDReport touches the database, to read two
 * values from the Act32 hash, which it writes into its query text.
 */
using Syvetix.GSUtils;
using System;
using System.Data.SqlClient;
using System.Linq;

namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendCodes
{
    /// <summary>
    /// Has only static factory methods, so calls share no state and can come in any order.
    /// </summary>
    class Reports
    {
        /// <summary>
        /// An employee with several suggestion rows gets one report row for each. Result rows whose
        /// EmployeeID is not in the view are dropped by the inner join.
        /// </summary>
        public static TrackerReport EEGeocodingResultsReport(string employeeView, DateTime lastChecked)
        {
            // The LEFT JOIN keeps employees that have no suggestion row. For those rows
            // ConflictType is null, so Needs Correction? reads Yes.
            var reportSql = @"SELECT r.EmployeeID as [Employee ID], e.LASTNAME as [Last Name], e.FRSTNAME as [First Name], 
                        r.HomeCity + ', ' + r.HomeState as [Home], r.WorkCity + ', ' + r.WorkState as [Work],
                        CASE WHEN s.ConflictType = 'WeBeCool' THEN 'No' ELSE 'Yes' End as [Needs Correction?],
                        s.ShortDescription as [Result], s.CurrentGSTaxCodeDescriptionReadable as [Current Tax Code], s.SuggestedGSTaxCodeDescriptionReadable as [Recommended Tax Code]
                        FROM GS_EEGeocodeTrackerResults r LEFT JOIN GS_EEGeocodeTrackerResultSuggestions s 
                        ON r.GeocodeTrackerResults_ID = s.GeocodeTrackerResults_ID
                        INNER JOIN {0} e ON r.EmployeeID = e.EMPLOYID";
            // lastChecked.ToString() uses the current culture's date format. The last extra string
            // is empty.
            return new TrackerReport(
                "Employee Geocoding Results",
                "Review per-employee Geocoding update results.",
                string.Format(reportSql, employeeView),
                string.Format("Last Inspected: {0}", lastChecked.ToString()), ""
            );
        }

        /// <summary>
        /// Gives one row per active local tax assignment of an active employee. The rate column
        /// divides the stored value by 10000000.0, so a stored 15000000 shows as 1.5.
        /// </summary>
        public static TrackerReport EmployeeLocalsReport(string employeeView)
        {
            // Code Used In Current Payrun reads Yes only when a UPR10207 row for the same employee
            // and code has a non-null TXBLWAGS.
            return new TrackerReport(
                "Employee Locals",
                "A report of each active employee and the local tax code(s) currently assigned to them.",
                string.Format("select e.EMPLOYID as EmployeeID, mstr.LASTNAME as LastName, mstr.FRSTNAME as FirstName, e.LOCALTAX as [Local Tax Code], isnull(gsl.gslocaltax, '') as [Syvetix Code], ut.DSCRIPTN as [Dynamics Code Description], ut.LCLTAXRT / 10000000.0 as [Tax Rate], ut.LCLTXAMT as [Flat Tax Amount], case when u.TXBLWAGS is null then 'No' else 'Yes' end as [Code Used In Current Payrun] from UPR00800 e left join UPR10207 u on e.EMPLOYID = u.EMPLOYID and e.LOCALTAX = u.LOCALTAX join UPR41400 ut on ut.LOCALTAX = e.LOCALTAX LEFT join gslmapping gsl on gsl.gplocaltax like e.LOCALTAX join {0} mstr on e.EMPLOYID = mstr.EMPLOYID where e.INACTIVE = 0 and mstr.INACTIVE = 0 order by e.EMPLOYID", employeeView), "", "");
        }

        /// <summary>
        /// Unlike EmployeeLocalsReport, the inner join on UPR10207 keeps only codes that have rows
        /// in the loaded payroll.
        /// </summary>
        public static TrackerReport PayrollLocalsReport(string employeeView)
        {
            // Null amounts are shown as 0 through coalesce.
            return new TrackerReport(
                "Payroll Locals",
                "A report of the local withholdings present in currently-loaded payroll transactions.",
                string.Format("select e.EMPLOYID as EmployeeID,  mstr.LASTNAME as LastName, mstr.FRSTNAME as FirstName, e.LOCALTAX as [Local Tax], ut.LCLTAXRT/10000000.0 as [Tax Rate], coalesce(u.TXBLWAGS,0) as [Taxable Wages],  coalesce(u.TTLLCLTX,0) as [Total Local Tax],   coalesce(u.TXBLTIPS,0) as [Taxable Tips],coalesce(u.LOTXTIPS,0) as [Local Tax On Tips] from UPR00800 e join UPR10207 u on e.EMPLOYID = u.EMPLOYID and e.LOCALTAX = u.LOCALTAX join UPR41400 ut on ut.LOCALTAX = e.LOCALTAX join {0} mstr on e.EMPLOYID = mstr.EMPLOYID where e.INACTIVE = 0 and mstr.INACTIVE = 0 order by e.EMPLOYID", employeeView), "", "");
        }

        /// <summary>
        /// Returns null, and opens no report, when the settings table holds no home PSD expression;
        /// callers must handle a null report.
        /// </summary>
        public static TrackerReport EmployeePSDReport(string sqlConnectionString, string employeeView)
        {
            // The connection is used only to read the two hash values and is closed when the
            // report is returned.
            using (SqlConnection conn = new SqlConnection(sqlConnectionString))
            {
                conn.Open();
                var homehash = Act32Utils.GetValueFromAct32Hash("EEPSDField", conn);
                // This value is the fallback work PSD for a location with no WORKLOCPSD entry.
                var worklochash = Act32Utils.GetValueFromAct32Hash("HQPSD", conn);
                // Checked after both reads. A missing HQPSD value is allowed and becomes an empty
                // default in the SQL.
                if (homehash == null) return null;
                // The stored expression refers to columns by full table name, so those prefixes
                // are rewritten to the aliases used below: UPR00100 to e, UPR00102 to a, SY01200
                // to inet. The inet join exists so that the expression can resolve.
                var homehashFixed = homehash.Replace("UPR00100.", "e.").Replace("UPR00102.", "a.").Replace("SY01200.", "inet.");
                // All spaces are stripped from the home expression, including any inside its
                // literals. Apostrophes in the HQPSD value are doubled, so AB'C is written as
                // 'AB''C'. WORKSTATE falls back to PA when the location row is missing. DISTINCT
                // merges rows from an employee's unmapped local codes, since they all show an
                // empty CurrentGPEITCode, but each mapped PC, PN, PS or PR code still gives its
                // own row.
                var sql = "  "
                 + " select "
                 + "  DISTINCT "
                 + "  e.EMPLOYID, "
                 + "  e.LASTNAME as LastName,  "
                 + "  e.FRSTNAME as FirstName , "
                 + "  a.ADDRESS1 as HomeAddress,  "
                 + "  a.CITY as HomeCity,  "
                 + "  a.[STATE] as HomeState, "
                 + "" + homehashFixed.Replace(" ", "") + " as HomePSDCode ,"
                 + "  e.LOCATNID as WorkLocationID,  "
                 + "  ISNULL(l.[STATE], 'PA') as WORKSTATE,  "
                 + "  ISNULL(ghash.[Value], '" + (worklochash ?? "").Replace("'", "''") + "') as WorkPSDCode ,"
                 + "  case when gsls.gslocaltax is null then '' else els.LOCALTAX end as CurrentGPEITCode "
                 + ""
                 + "  from {0}  e with (nolock) "
                 + " join UPR00102  a with (nolock) on e.EMPLOYID = a.EMPLOYID and e.ADRSCODE = a.ADRSCODE "
                 + "  left join UPR00800  els with (nolock) on els.EMPLOYID = e.EMPLOYID and els.INACTIVE = 0 "
                 + "  left join gslmapping  gsls with (nolock) on gsls.gplocaltax = els.LOCALTAX and (gsls.gslocaltax like 'PC%' OR gsls.gslocaltax like 'PN%' or gsls.gslocaltax like 'PS%' or gsls.gslocaltax like 'PR%') left join "
                 + "  UPR41400 (nolock) ltmaster on ltmaster.LOCALTAX = gsls.gplocaltax and ltmaster.DSCRIPTN like '% EIT%' "
                 + "  left join SY00600  (nolock) l on l.LOCATNID = e.LOCATNID "
                 + "  left join GSACT32HASH (nolock) ghash on 'WORKLOCPSD:'+ e.LOCATNID = ghash.Name  "
                 + "  left join SY01200 inet with (nolock) on inet.Master_Type = 'Emp' and inet.Master_ID = a.EMPLOYID and inet.ADRSCODE = a.ADRSCODE "
                 + "  where e.INACTIVE = 0 "
                 + "  order by e.EMPLOYID";
                // The view name is pasted into the SQL text as is, not passed as a parameter. Any
                // brace in the hash values would make string.Format throw.
                sql = string.Format(sql, employeeView);

                // The report carries only the built SQL. The hash values are fixed into it when
                // this method runs.
                return new TrackerReport(
                    "Employee PSDs",
                    "A listing of each PA employee and the Political Sub Divisions (PSD) that have jurisdiction over their home and work addresses.",
                    sql, "", "");
            }
        }

        /// <summary>
        /// The join on GSCompanyView also limits the rows to locations whose company appears in
        /// that view.
        /// </summary>
        public static TrackerReport LocationPSDReport(string employeeView)
        {
            // Only PA locations used by at least one active employee are listed. DISTINCT removes
            // the repeat row that each such employee would otherwise add.
            var sql = "select DISTINCT loc.LOCATNID as LocationID, loc.LOCATNNM as LocationName, ISNULL(gshash.Value, '') as [PSD Code], loc.ADDRESS1 as Address1, loc.ADDRESS2 as Address2, loc.ADDRESS3 as Address3, loc.CITY as City, loc.STATE as State, loc.ZIPCODE as Zip "
                + " from SY00600 loc "
                + " join {0} emp on loc.LOCATNID = emp.LOCATNID "
                + " left join GSACT32HASH  gshash with (nolock) on 'WORKLOCPSD:'+ loc.LOCATNID = gshash.Name "
                + " join GSCompanyView c with (nolock) on loc.CMPANYID = c.CMPANYID "
                + " where emp.INACTIVE = 0 "
                + " and loc.STATE = 'PA' "
                + " order by loc.LOCATNNM;";
            // The SQL has no braces other than {0}, so only the view name is filled in.
            sql = string.Format(sql, employeeView);

            // Both extra strings are empty, as in the other reports that take no timestamp.
            return new TrackerReport(
                "Location PSDs",
                "A listing of each PA worksite and the currently associated Political Sub Division (PSD).",
                sql, "", "");
        }
    }
}
