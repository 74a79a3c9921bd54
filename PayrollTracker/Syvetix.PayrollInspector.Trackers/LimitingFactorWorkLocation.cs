/*
 * Supplies the work locations a user can pick as a limiting filter, matched on the LOCATNID
 * column. PossibleLimitingWorkLocations fills on first read by calling FillPossibleLimitingValues.
 * That method queries SY00600 joined to GSCompanyView and builds two parallel lists: the base
 * class's string list of IDs and a WorkLocation list carrying city, state and zip. Unlike the
 * state filter, it does not open the connection, so the connection must already be open.
 */
using Syvetix.GSUtils;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Syvetix.PayrollInspector.Trackers
{
    public class LimitingFactorWorkLocation : LimitingFactorFilter
    {
        /// <summary>
        /// Null means not yet loaded, which triggers the fill in the property getter.
        /// </summary>
        List<WorkLocation> _possibleLimitingWorkLocations;


        public LimitingFactorWorkLocation(string trackerName, SqlConnection con) : base(trackerName, con)
        {
            columnName = "LOCATNID";
            filterType = "WorkLocation";
        }

        public List<WorkLocation> PossibleLimitingWorkLocations
        {
            get
            {
                if (_possibleLimitingWorkLocations == null)
                {
                    FillPossibleLimitingValues();
                }
                return _possibleLimitingWorkLocations;
            }
        }

        internal override void FillPossibleLimitingValues()
        {
            // Both lists are rebuilt on every call, so refilling never duplicates entries.
            _possibleLimitingValues = new List<string>();
            _possibleLimitingValues.Add("[Blank]");
            _possibleLimitingWorkLocations = new List<WorkLocation>();
            // Matches the "[Blank]" string entry, so index i refers to the same location in both
            // lists.
            _possibleLimitingWorkLocations.Add(new WorkLocation("[Blank]", "", "", ""));
            using (SqlCommand command = new SqlCommand($"select l.LOCATNID, l.CITY, l.STATE, l.ZIPCODE from SY00600 l inner join GSCompanyView s on s.CMPANYID = l.CMPANYID order by l.LOCATNID", connection))
            {
                using (GSSqlDataReader reader = (GSSqlDataReader)command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Values are trimmed before storing, so padded IDs compare as plain text.
                        string id = reader.GetString("LOCATNID").Trim();
                        string city = reader.GetString("CITY").Trim();
                        string state = reader.GetString("STATE").Trim();
                        string zip = reader.GetString("ZIPCODE").Trim();
                        _possibleLimitingValues.Add(id);
                        _possibleLimitingWorkLocations.Add(new WorkLocation(id, city, state, zip));
                    }
                }
            }
        }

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
    }
}
