/*
 * Filters out employees by work location ID (LOCATNID), loading every location of the companies in
 * GSCompanyView from SY00600. Alongside the plain ID list the base class quotes into SQL, it keeps
 * a list of WorkLocation records with city, state and zip, built in the same order.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Syvetix.PayrollInspector.Filtering
{
    public class LimitingFactorWorkLocation : LimitingFactorFilter
    {
        public class WorkLocation
        {
            public string id;
            public string city;
            public string state;
            public string zip;

            public WorkLocation(string id, string city, string state, string zip)
            {
                this.id = id;
                this.city = city;
                this.state = state;
                this.zip = zip;
            }
        }

        private List<WorkLocation> _possibleLimitingWorkLocations;

        public LimitingFactorWorkLocation(string trackerName, SqlConnection con)
            : base(trackerName, con)
        {
            columnName = "LOCATNID";
            filterType = "WorkLocation";
        }

        /// <summary>
        /// Reading this also fills the base class's ID list, since both lists are built by one
        /// query.
        /// </summary>
        public List<WorkLocation> PossibleLimitingWorkLocations
        {
            get
            {
                if (_possibleLimitingWorkLocations == null)
                {
                    this.FillPossibleLimitingValues();
                }

                return _possibleLimitingWorkLocations;
            }
        }

        internal override void FillPossibleLimitingValues()
        {
            _possibleLimitingValues = new List<string>();
            // [Blank] leads both lists; CreateTrackerEmployeesView strips the marker, so choosing
            // it excludes employees with an empty location ID.
            _possibleLimitingValues.Add("[Blank]");

            _possibleLimitingWorkLocations = new List<WorkLocation>();
            _possibleLimitingWorkLocations.Add(new WorkLocation("[Blank]", "", "", ""));

            string sqlCommand = @"select l.LOCATNID, l.CITY, l.STATE, l.ZIPCODE from SY00600 l inner join GSCompanyView s on s.CMPANYID = l.CMPANYID order by l.LOCATNID";

            using (var cmd = new SqlCommand(sqlCommand, connection))
            using (var reader = (Syvetix.GSSqlDataReader)cmd.ExecuteReader())
                while (reader.Read())
                {
                    // Every field is trimmed, so the IDs offered match the trimmed values loaded
                    // as active values.
                    var id = reader.GetString("LOCATNID").Trim();
                    var city = reader.GetString("CITY").Trim();
                    var state = reader.GetString("STATE").Trim();
                    var zip = reader.GetString("ZIPCODE").Trim();

                    _possibleLimitingValues.Add(id);
                    _possibleLimitingWorkLocations.Add(
                        new WorkLocation(id, city, state,zip));
                }
        }
    }
}
