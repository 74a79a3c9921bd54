/*
 * Loads, saves and deletes safe harbor groups in SQL Server. Without an aggregate group it uses
 * the company's own GS_Aca tables; with one, it uses the GS_AcaAgg tables in that group's system
 * database. Loading joins group rows to their value rows, folds rows that share a group ID into
 * one SafeHarborGroup, then reads pay codes for rate-of-pay groups. Saving loads every group to
 * test for conflicts, inserts the group, its values and its pay codes, and then deletes the old
 * rows of a group that already had an ID. The Fill and GetAll helpers read distinct employee
 * attributes from UPR00100 and pay codes from UPR00400 in one database or in every company of an
 * aggregate, and fill checked list boxes, checking what a given group already holds.
 */
using Syvetix.AffordableCareAct;
using Syvetix.GSUtils;
using Syvetix.PayrollInspector;
using IDpiDataSource.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// Wrapper class extended from SafeHarborGroup Class that adds all the DynamicsBackend necessities, like converting types to queries, and managing saving to the database.
    /// </summary>
    public class DynamicsSafeHarborGroup : SafeHarborGroup
    {
        /// <summary>
        /// Dynamics-specific implementation of ENUM values corresponding a SafeHarborGroup's fields.
        /// </summary>
        public enum DynamicsSafeHarborGroupValues
        {
            /// <summary>
            /// Each member name is turned into a string with ToString and serves as the value-type
            /// tag stored with a group value; the selectors below also use it as the column alias
            /// they read back.
            /// </summary>
            EmployeeType = 1,
            EmployeeClass = 2,
            Position = 3,
            WorkLocation = 4,
            /// <summary>
            /// Location shares the number 4 with WorkLocation, so both names stand for the same
            /// enum value.
            /// </summary>
            Location = WorkLocation
        }

        /// <summary>
        /// This is static, so it is shared by the whole class, and each constructor call overwrites
        /// what an earlier instance set.
        /// </summary>
        private static Syvetix.PayrollInspector.IDpiDataSource dataSource;
        /// <summary>
        /// This is only assigned in the constructor, so ConfigureDefaultSafeHarborGroups, which
        /// reads it, needs an instance to have been built first.
        /// </summary>
        private static IAcaSettingsStore eligibilitySettingsStore;

        /// <summary>
        /// The constructor stores the data source and settings store in the static fields, so the
        /// instance built last decides them for every static caller. The explicit cast throws
        /// InvalidCastException if "FullTimeStatusTracker" returns an object of another type.
        /// </summary>
        public DynamicsSafeHarborGroup(Syvetix.PayrollInspector.IDpiDataSource dataSource, string name, string type, int groupID = 0) : base(name, type, groupID)
        {
            DynamicsSafeHarborGroup.dataSource = dataSource;
            eligibilitySettingsStore = (IAcaSettingsStore)dataSource.GetSettingsObject("FullTimeStatusTracker");
        }

        public List<SafeHarborGroup> currentGroups { get; set; }

        /// <summary>
        /// Returns a list of every SafeHarborGroup in the database.
        /// </summary>
        public static List<SafeHarborGroup> GetAllDynamicsSafeHarborGroups(SqlConnection con, DynamicsAcaAggregateGroup aggGroup = null)
        {
            var groups = new List<SafeHarborGroup>();

            // The caller's connection may arrive closed or open; it is opened only when needed and
            // is not closed here, so the caller still owns it.
            if (con.State != System.Data.ConnectionState.Open)
            {
                con.Open();
            }
            // The current database is remembered so the aggregate path, which switches to the
            // system database, can return the connection to where it started.
            var startingDatabase = con.Database;

            string query;
            if (aggGroup == null)
            {
                // The left join yields one row per group and value pair, and a group with no
                // values still yields one row. Ordering by ID descending puts the newest groups
                // first in the returned list.
                query = @"select * from GS_AcaSafeHarborGroups g 
                        left join GS_AcaSafeHarborGroupValues v on g.SafeHarborGroupID = v.SafeHarborGroupID
                        order by g.SafeHarborGroupID desc";
            }
            else
            {
                query = @"select * from GS_AcaAggSafeHarborGroups g 
                        left join GS_AcaAggSafeHarborGroupValues v on g.SafeHarborGroupID = v.SafeHarborGroupID
                       where g.SafeHarborAggregateGroupID = @aggGroupID
                        order by g.SafeHarborGroupID desc";

                // Aggregate tables live in the aggregate's system database, so the connection
                // switches there before the command runs; the ID filter parameter is added just
                // below.
                con.ChangeDatabase(aggGroup.DynamicsSystemDatabase);
            }
            
            var cmd = new SqlCommand(query, con);
            
            if(aggGroup != null)
            {
                cmd.Parameters.AddWithValue("@aggGroupID", aggGroup.AggGroupID);
            }

            // The reader is cast to GSSqlDataReader so columns can be read by name; the command's
            // own reader must be of that type or the cast throws.
            using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Each row carries the group's columns plus one value, so the same group ID
                    // repeats once for every value it owns.
                    var groupId = reader.GetInt("SafeHarborGroupID");
                    var name = reader.GetString("SafeHarborGroupName");
                    var safeHarborType = reader.GetString("SafeHarborType");
                    // Get the type out of database and convert it into the new object structure, with a 'type' and a string that requires parsing to get relevant info.
                    var groupValueType = reader.GetString("SafeHarborGroupValueType");
                    var groupValue = reader.GetString("SafeHarborGroupValue");

                    SafeHarborGroupValues value;

                    if(aggGroup == null)
                    {
                        value = new SafeHarborGroupValues(groupValueType, groupValue);
                    }
                    else
                    {//"includes company ID
                        // Aggregate value rows also record the company database the value came
                        // from, which keeps equal values from different companies apart.
                        value = new SafeHarborGroupValues(groupValueType, groupValue, reader.GetString("SafeHarborCompanyID"));
                    }
                    
                    SafeHarborGroup group = null;
                    // The list is searched for a group already built from an earlier row with this
                    // ID. For example, rows (7, EmployeeType), (7, Position) give one group 7 with
                    // two values.
                    foreach (var existingGroup in groups)
                    {
                        if (existingGroup.GroupID.Equals(groupId))
                        {
                            group = existingGroup;
                            break;
                        }
                    }

                    // If the group already exists, just add the value to it. This is likely to happen if concerning more than one table.
                    if (group != null)
                    {
                        // The value is added to the group's list, and the list is assigned back
                        // through the property setter.
                        var groupValues = group.GroupValues;
                        groupValues.Add(value);
                        group.GroupValues = groupValues;
                    }
                    else
                    {
                        // Name and type come from the first row seen for this ID; later rows for
                        // the same ID only add values.
                        group = new SafeHarborGroup(name, safeHarborType, groupId);

                        var groupValues = new List<SafeHarborGroupValues>();
                        groupValues.Add(value);
                        group.GroupValues = groupValues;

                        // SafeHarbor is set only when the stored text parses as an AcaSafeHarbor
                        // name or number; otherwise it keeps whatever the constructor gave it, and
                        // the pay-code pass below then treats the group by that value.
                        if(Enum.TryParse(safeHarborType, out AcaSafeHarbor type))
                        {
                            group.SafeHarbor = type;
                        }
                        groups.Add(group);
                    }
                }
            }

            // Load related pay codes.
            if(aggGroup == null)
            {
                // Pay codes are read in a second pass, after the first reader is closed, because
                // both readers use the same connection; there is one query per rate-of-pay group.
                query = @"select * from GS_AcaSafeHarborPayCodes where SafeHarborGroupID = @GroupID";
            }
            else
            {
                query = @"select * from GS_AcaAggSafeHarborPayCodes where SafeHarborGroupID = @GroupID";
            }
            
            using (cmd = new SqlCommand(query, con))
            {
                // Only groups whose SafeHarbor parsed as RateOfPay get pay codes, so a group whose
                // stored type did not parse never has its pay codes loaded.
                foreach (var group in groups.Where(x => x.SafeHarbor == AcaSafeHarbor.RateOfPay))
                {
                    // For reuse of command. Not strictly necessary, as it shouldn't make much overhead at all.
                    cmd.Parameters.Clear();
                    // Parameters are cleared before each group so the command never holds two
                    // @GroupID entries.
                    cmd.Parameters.AddWithValue("@GroupID", group.GroupID);

                    using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if(aggGroup == null)
                            {
                                string payCode = reader.GetString("SafeHarborPayCode");
                                // Company-level pay codes carry only the code; the aggregate
                                // branch below also tags each code with its company ID, matching
                                // how the values were read.
                                group.RateOfPayPaycodes.Add(new SafeHarborGroupPayCode(payCode));
                            }
                            else
                            {//include company ID
                                string payCode = reader.GetString("SafeHarborPayCode");
                                string companyId = reader.GetString("SafeHarborCompanyID");
                                group.RateOfPayPaycodes.Add(new SafeHarborGroupPayCode(payCode,companyId));
                            }
                            
                        }
                    }
                }
            }

            if(aggGroup != null)
            {
                // Switching back restores the caller's database, since the caller's connection is
                // left open for further use.
                con.ChangeDatabase(startingDatabase);
            }

            return groups;
        }

        /// <summary>
        /// Stores a DynamicsSafeHarborGroup in the database following a strict structure. The group itself is stored in the Groups table, with a GroupID, and then values are distributed among a separate table that
        /// all relate to a parent group via the GroupID.
        /// </summary>
        public static bool StoreDynamicsSafeHarborGroup(SafeHarborGroup group, string connectionString, bool isNewGroup, DynamicsAcaAggregateGroup aggregateGroup = null)
        {
            // Check if new group conflicts with existing group.
            
            // Create manager in order to test conflicts.
            SafeHarborGroupManager manager;
            // A separate short-lived connection loads every group in the same scope (company or
            // aggregate), so the conflict test sees what is stored now; it is disposed before any
            // write starts.
            using (var loadCon = new SqlConnection(connectionString))
            {
                manager = new SafeHarborGroupManager(GetAllDynamicsSafeHarborGroups(loadCon, aggregateGroup));
            }

            // On a conflict the user is shown the clashing group's name and nothing is written;
            // the method returns false.
            if(manager.DoesGroupConflictWithAnExistingGroup(group, out SafeHarborGroup conflictGroup))
            {
                System.Windows.Forms.MessageBox.Show($"This group conflicts with existing group, '{conflictGroup.GroupName}'", "Conflicting Group Definition", System.Windows.Forms.MessageBoxButtons.OK);
                return false;
            }

            try
            {
                string query;
                if (aggregateGroup == null)
                {
                    // OUTPUT inserted.SafeHarborGroupID returns the new identity as the scalar
                    // result, which is read into insertedIdentity below and becomes the parent key
                    // for the value and pay-code rows.
                    query = "insert into GS_AcaSafeHarborGroups(SafeHarborGroupName, SafeHarborType) output inserted.SafeHarborGroupID values (@Name, @SafeHarbor)";

                }
                else
                {
                    query = "insert into GS_AcaAggSafeHarborGroups(SafeHarborGroupName, SafeHarborType, SafeHarborAggregateGroupID) output inserted.SafeHarborGroupID values(@Name, @SafeHarbor, @AggGroupID)";
                }
                //Connect to DB
                int insertedIdentity;
                // The using declaration keeps the connection open to the end of the try block,
                // across all the inserts.
                using var con = new SqlConnection(connectionString);
                // Read before Open, Database gives the catalog named in the connection string;
                // that name is used to switch back after the aggregate writes.
                var startingDb = con.Database;
                con.Open();

                if(aggregateGroup != null)
                {
                    con.ChangeDatabase(aggregateGroup.DynamicsSystemDatabase);
                }


                using (var cmd = new SqlCommand(query, con))
                {
                    cmd.Parameters.AddWithValue("@Name", group.GroupName);
                    // The safe harbor is stored by enum name, which is the text
                    // GetAllDynamicsSafeHarborGroups parses back with Enum.TryParse.
                    cmd.Parameters.AddWithValue("@SafeHarbor", group.SafeHarbor.ToString());
                    if (aggregateGroup != null)
                    {
                        cmd.Parameters.AddWithValue("@AggGroupID", aggregateGroup.AggGroupID);
                    }
                    insertedIdentity = (int)cmd.ExecuteScalar();
                }

                if(aggregateGroup == null)
                {
                    query = "insert into GS_AcaSafeHarborGroupValues(SafeHarborGroupID, SafeHarborGroupValueType, SafeHarborGroupValue) values (@SafeHarborGroupID, @SafeHarborGroupValueType, @SafeHarborGroupValue)";
                }
                else
                {
                    query = "insert into GS_AcaAggSafeHarborGroupValues(SafeHarborGroupID, SafeHarborGroupValueType, SafeHarborGroupValue, SafeHarborCompanyID) values (@SafeHarborGroupID, @SafeHarborGroupValueType, @SafeHarborGroupValue, @SafeHarborCompanyID)";
                }
                // Every value row points at the newly inserted identity, not at group.GroupID,
                // which is what lets the old rows be deleted afterwards without touching the new
                // ones.
                using (var cmd = new SqlCommand(query, con))
                {
                    foreach (SafeHarborGroupValues groupValue in group.GroupValues)
                    {
                        cmd.Parameters.Clear();

                        cmd.Parameters.AddWithValue("@SafeHarborGroupID", insertedIdentity);
                        cmd.Parameters.AddWithValue("@SafeHarborGroupValueType", groupValue.ValueType);
                        cmd.Parameters.AddWithValue("@SafeHarborGroupValue", groupValue.Value);
                        if(aggregateGroup != null)
                        {
                            // Only the aggregate value table has a company column, so the
                            // parameter is added only on that path to match the query text.
                            cmd.Parameters.AddWithValue("@SafeHarborCompanyID", groupValue.CompanyID);
                        }

                        cmd.ExecuteNonQuery();
                    }
                }

                // Paycodes seare in their own separate table for relativity purposes.
                if (group.SafeHarbor == AcaSafeHarbor.RateOfPay)
                {
                    if(aggregateGroup == null)
                    {
                        query = "insert into GS_AcaSafeHarborPayCodes(SafeHarborGroupID, SafeHarborPayCode) values (@SafeHarborGroupID, @SafeHarborPayCode)";
                    }
                    else
                    {
                        query = "insert into GS_AcaAggSafeHarborPayCodes(SafeHarborGroupID, SafeHarborPayCode, SafeHarborCompanyID) values (@SafeHarborGroupID, @SafeHarborPayCode, @SafeHarborCompanyID)";
                    }
                    // One command is reused for all pay codes, with parameters cleared on each
                    // pass, the same way as for the values above.
                    using (var cmd = new SqlCommand(query, con))
                    {
                        foreach (var payCode in group.RateOfPayPaycodes)
                        {
                            cmd.Parameters.Clear();

                            cmd.Parameters.AddWithValue("@SafeHarborGroupID", insertedIdentity);
                            cmd.Parameters.AddWithValue("@SafeHarborPayCode", payCode.Code);
                            if (aggregateGroup != null)
                            {
                                cmd.Parameters.AddWithValue("@SafeHarborCompanyID", payCode.CompanyID);
                            }
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                // The connection returns to its starting database; the delete that follows opens
                // its own connection and switches again by itself.
                if(aggregateGroup != null)
                {
                    con.ChangeDatabase(startingDb);
                }

                // An existing group is saved by inserting it again and then deleting its old rows.
                // This means the group comes back with a new identity, not its old GroupID. A
                // GroupID of 0 marks a group that has never been stored.
                if (group.GroupID != 0)
                {
                    // The delete runs on its own connection, only after every insert above has
                    // succeeded, so a failed insert leaves the old rows in place.
                    RemoveDynamicsSafeHarborGroup(group, connectionString, aggregateGroup);
                }
            }
            catch (Exception e)
            {
                // Any exception from an insert or from the delete of the old rows ends here; its
                // text is discarded and the caller only receives false.
                e.ToString();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Deletes a DynamicsSafeHarborGroup from the database in addition to any related values in separate tables.
        /// </summary>
        public static bool RemoveDynamicsSafeHarborGroup(SafeHarborGroup group, string connectionString, DynamicsAcaAggregateGroup aggGroup = null)
        {
            // The deletes use their own connection, so they do not depend on the state of a
            // connection the caller holds.
            using (var con = new SqlConnection(connectionString))
            {
                con.Open();
                // The prefix chooses between the company tables and the aggregate tables, which
                // share the rest of their names. Only the table name is interpolated; the group ID
                // is always passed as a parameter.
                var prefix = "GS_Aca";

                if(aggGroup != null)
                {
                    prefix = "GS_AcaAgg";
                    con.ChangeDatabase(aggGroup.DynamicsSystemDatabase);
                }

                // Remove the paycodes.
                var query = $"delete from {prefix}SafeHarborPayCodes where SafeHarborGroupID = @groupID";
                // Rows go in child-first order, pay codes, then values, then the group row, so
                // nothing is left pointing at a group row that is gone.
                var cmd = new SqlCommand(query, con);
                cmd.Parameters.AddWithValue("@groupID", group.GroupID);
                cmd.ExecuteNonQuery();

                // Remove the groups.
                query = $"delete from {prefix}SafeHarborGroupValues where SafeHarborGroupID = @groupID";
                cmd = new SqlCommand(query, con);
                cmd.Parameters.AddWithValue("@groupID", group.GroupID);
                cmd.ExecuteNonQuery();

                // Remove the main group.
                query = $"delete from {prefix}SafeHarborGroups where SafeHarborGroupID = @groupID";
                cmd = new SqlCommand(query, con);
                cmd.Parameters.AddWithValue("@groupID", group.GroupID);
                cmd.ExecuteNonQuery();
            }

            // True is returned whatever the deletes touched; an ID with no rows still gives true,
            // and a failing command throws instead.
            return true;
        }

        /// <summary>
        /// Need to return a blank group in order to use it in group editor.
        /// </summary>
        public static SafeHarborGroup GetBlankDynamicsSafeHarborGroup()
        {
            // The GroupValues collection initializer calls Add on the list the property already
            // returns, giving one entry per attribute type with a null value, the empty slots the
            // group editor fills in. MinimumGroup is the starting safe harbor.
            var group = new SafeHarborGroup()
            {
                SafeHarbor = AcaSafeHarbor.MinimumGroup,
                GroupValues =
                {
                    new SafeHarborGroupValues(DynamicsSafeHarborGroupValues.EmployeeType.ToString(), null),
                    new SafeHarborGroupValues(DynamicsSafeHarborGroupValues.EmployeeClass.ToString(), null),
                    new SafeHarborGroupValues(DynamicsSafeHarborGroupValues.Position.ToString(), null),
                    new SafeHarborGroupValues(DynamicsSafeHarborGroupValues.WorkLocation.ToString(), null)
                }
            };

            return group;
        }

        /// <summary>
        /// Fills in checked list box with work locations if provided. If there are existing values, it compares them and checks off those that match.
        /// </summary>
        public static void FillWorkLocationOptions(string connectionString, ref System.Windows.Forms.CheckedListBox clbWorkLocations, AcaAggregateGroup aggregateGroup, SafeHarborGroup group = null)
        {
            // Each item is a SafeHarborGroupValues object, so the list box shows its ToString text
            // and keeps the object, company ID included, for later reading.
            var locations = GetAllDynamicsWorkLocations(connectionString, aggregateGroup, group);

            foreach (var location in locations)
            {
                bool isChecked = false;
                if(group != null)
                {
                    // An item starts checked only when the group being edited already holds an
                    // equal value; with no group every item starts unchecked.
                    isChecked = group.ContainsValue(location);
                }

                // Items are added to whatever the box already holds; the box is not cleared first.
                clbWorkLocations.Items.Add(location, isChecked);
            }
        }

        /// <summary>
        /// Returns a list of distinct work location values grabbed from the database.
        /// </summary>
        public static List<SafeHarborGroupValues> GetAllDynamicsWorkLocations(string connectionString, AcaAggregateGroup aggregateGroup = null, SafeHarborGroup group = null)
        {
            using var con = new SqlConnection(connectionString);
            con.Open();

            //default for single database group. If aggregate group is provided, we'll check them all.
            List<string> databases = new List<string>() { con.Database };

            // For an aggregate, the company IDs replace the single database name and are used as
            // database names in ChangeDatabase, so each company is queried in turn.
            if(aggregateGroup != null)
            {
                databases = aggregateGroup.CompaniesInGroup.Select(c => c.ID).ToList();
            }

            var workLocations = new List<SafeHarborGroupValues>();
            foreach(var db in databases)
            { 
                con.ChangeDatabase(db);
                // A blank or space-only LOCATNID is shown as 'None'. DISTINCT works per database,
                // so the same location in companies A and B gives two entries, one tagged A and
                // one tagged B.
                using (var cmd = new SqlCommand(string.Format(@"select distinct case when LEN(RTRIM(LOCATNID)) = 0 then 'None' else LOCATNID end as WorkLocation from UPR00100"), con))
                {
                    using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string location = reader.GetString(DynamicsSafeHarborGroupValues.WorkLocation.ToString());

                                // The company tag is set only in aggregate mode; for a single
                                // database it is null, which matches how company-level values are
                                // loaded.
                                var safeHarborValues = new SafeHarborGroupValues(DynamicsSafeHarborGroupValues.WorkLocation.ToString(), location, aggregateGroup != null ? db : null);
                                workLocations.Add(safeHarborValues);
                            
                        }
                    }
                }
            }

            // The connection is left on the last database queried, but the using declaration
            // disposes it when the method returns.
            return workLocations;
        }

        /// <summary>
        /// Fills in checked list box with employee class values if provided. If there are existing values, it compares them and checks off those that match.
        /// </summary>
        public static void FillEmployeeClassOptions(string connectionString, ref System.Windows.Forms.CheckedListBox clbEmployeeClass, AcaAggregateGroup aggregateGroup = null, SafeHarborGroup group = null)
        {
            var locations = GetAllDynamicsEmployeeClasses(connectionString, aggregateGroup, group);

            foreach (var location in locations)
            {
                // Compare the location with exisiting values, if provided.
                var isChecked = false;
                if(group != null)
                {
                    isChecked = group.ContainsValue(location);
                }

                clbEmployeeClass.Items.Add(location, isChecked);
            }
        }

        /// <summary>
        /// Returns a list of distinct employee class values grabbed from the database.
        /// </summary>
        public static List<SafeHarborGroupValues> GetAllDynamicsEmployeeClasses(string connectionString, AcaAggregateGroup aggregateGroup = null, SafeHarborGroup group = null)
        {
            // Database is read before Open here too, so it is the catalog named in the connection
            // string.
            using(var con = new SqlConnection(connectionString))
            {
                List<string> databases = new List<string>() { con.Database };

                if (aggregateGroup != null)
                {
                    databases = aggregateGroup.CompaniesInGroup.Select(c => c.ID).ToList();
                }
                //Dynamics adds any leading spaces to fill 6 character column.
                var query = string.Format(@"select distinct case when LEN(RTRIM(EMPLCLAS)) = 0 then 'None' else EMPLCLAS end as EmployeeClass from UPR00100 ");

                // The connection is opened only after the database list is built, and then
                // switched per database inside the loop.
                if(con.State != System.Data.ConnectionState.Open)
                {
                    con.Open();
                }

                var classes = new List<SafeHarborGroupValues>();
                foreach(string database in databases)
                {
                    // The same query text runs in each company database, and each row becomes one
                    // value tagged with that database when in aggregate mode.
                    con.ChangeDatabase(database);
                    using (var cmd = new SqlCommand(query, con))
                    {
                        using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                string location = reader.GetString(DynamicsSafeHarborGroupValues.EmployeeClass.ToString());

                                SafeHarborGroupValues safeHarborValue;
                                if(group != null)
                                {
                                    safeHarborValue = new SafeHarborGroupValues(DynamicsSafeHarborGroupValues.EmployeeClass.ToString(), location, aggregateGroup != null ? database : null);
                                }
                                else
                                {
                                    safeHarborValue = new SafeHarborGroupValues(DynamicsSafeHarborGroupValues.EmployeeClass.ToString(), location, aggregateGroup != null ? database : null);
                                }
                                
                                classes.Add(safeHarborValue);
                                
                            }
                        }
                    }
                }

                return classes;
            }
        }

        /// <summary>
        /// Fills in checked list box with employment type values if provided. If there are existing values, it compares them and checks off those that match.
        /// </summary>
        public static void FillEmploymentTypeOptions(string connectionString, ref System.Windows.Forms.CheckedListBox clbEmploymentTypes, AcaAggregateGroup aggregateGroup, SafeHarborGroup group = null)
        {
            var locations = GetAllDynamicsEmployeeTypes(connectionString,aggregateGroup, group);

            foreach (var location in locations)
            {
                // Compare the location with exisiting values, if provided.
                var isChecked = false;
                if(group != null)
                {
                    isChecked = group.ContainsValue(location);
                }

                clbEmploymentTypes.Items.Add(location, isChecked);
            }
        }

        /// <summary>
        /// Returns a list of distinct employment type values grabbed from the database.
        /// </summary>
        public static List<SafeHarborGroupValues> GetAllDynamicsEmployeeTypes(string connectionString, AcaAggregateGroup aggregateGroup = null, SafeHarborGroup group = null)
        {
            using (var con = new SqlConnection(connectionString))
            {
                // Unlike the other selectors, this one has no 'None' substitution, because
                // EMPLOYMENTTYPE is read as a number rather than text.
                var query = @"select distinct EMPLOYMENTTYPE as EmployeeType from UPR00100";

                List<string> databases = new List<string>() { con.Database };

                if (aggregateGroup != null)
                {
                    databases = aggregateGroup.CompaniesInGroup.Select(c => c.ID).ToList();
                }

                if (con.State != System.Data.ConnectionState.Open)
                {
                    con.Open();
                }

                var types = new List<SafeHarborGroupValues>();
                foreach(string database in databases)
                {
                    con.ChangeDatabase(database);
                    using (var cmd = new SqlCommand(query, con))
                    {
                        using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // The column is read as a short and cast to
                                // GreatPlains.EmploymentType, and ToString then stores the member
                                // name. A number with no matching member becomes its digits, for
                                // example 9 becomes "9".
                                GreatPlains.EmploymentType type = (GreatPlains.EmploymentType)reader.GetShort(DynamicsSafeHarborGroupValues.EmployeeType.ToString());

                                var safeHarborValue = new SafeHarborGroupValues(DynamicsSafeHarborGroupValues.EmployeeType.ToString(), type.ToString(), aggregateGroup != null ? database : null);
                                types.Add(safeHarborValue);
                                
                            }
                        }
                    }
                }

                return types;
            }
        }

        /// <summary>
        /// Fills in checked list box with employee position code values if provided. If there are existing values, it compares them and checks off those that match.
        /// </summary>
        public static void FillPositionCodeOptions(string connectionString, ref System.Windows.Forms.CheckedListBox clbEmployeePosition, AcaAggregateGroup aggregateGroup = null, SafeHarborGroup group = null)
        {
            var locations = GetAllDynamicsEmployeePositions(connectionString, aggregateGroup ,group);

            foreach (var location in locations)
            {
                var isChecked = false;
                if(group != null)
                {
                    isChecked = group.ContainsValue(location);
                }

                clbEmployeePosition.Items.Add(location, isChecked);
            }
        }

        /// <summary>
        /// Returns a list of distinct position values grabbed from the database.
        /// </summary>
        public static List<SafeHarborGroupValues> GetAllDynamicsEmployeePositions(string connectionString, AcaAggregateGroup aggregateGroup = null, SafeHarborGroup group = null)
        {
            using (var con = new SqlConnection(connectionString))
            {
                // A blank or space-only JOBTITLE becomes 'None', the same rule as for locations
                // and classes, so empty fields still give one selectable entry.
                var query = @"select distinct case when LEN(RTRIM(JOBTITLE)) = 0 then 'None' else JOBTITLE end as Position from UPR00100";

                List<string> databases = new List<string>() { con.Database };

                if (aggregateGroup != null)
                {
                    databases = aggregateGroup.CompaniesInGroup.Select(c => c.ID).ToList();
                }

                if (con.State != System.Data.ConnectionState.Open)
                {
                    con.Open();
                }

                var locations = new List<SafeHarborGroupValues>();
                foreach(string database in databases)
                {
                    con.ChangeDatabase(database);
                    using (var cmd = new SqlCommand(query, con))
                    {
                        using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                string location = reader.GetString(DynamicsSafeHarborGroupValues.Position.ToString());

                                // Position values follow the same pattern as the other attributes:
                                // the type tag, the title text, and the company database only in
                                // aggregate mode.
                                var safeHarborValue = new SafeHarborGroupValues(DynamicsSafeHarborGroupValues.Position.ToString(), location, aggregateGroup != null ? database : null);
                                locations.Add(safeHarborValue);
                                
                            }
                        }
                    }
                }

                return locations;
            }
        }

        /// <summary>
        /// Fills in checked list box with employee paycodes values if provided. If there are existing values, it compares them and checks off those that match.
        /// </summary>
        public static void FillPaycodeOptions(string connectionString, ref System.Windows.Forms.CheckedListBox clbPayCodes, AcaAggregateGroup aggregateGroup, SafeHarborGroup group = null)
        {
            using (var con = new SqlConnection(connectionString))
            {
                // Pay codes come from UPR00400 rather than the employee table, and are built as
                // SafeHarborGroupPayCode objects instead of group values.
                var query = @"select distinct PAYRCORD as PayCode from UPR00400";

                List<string> databases = new List<string>() { con.Database };

                if (aggregateGroup != null)
                {
                    databases = aggregateGroup.CompaniesInGroup.Select(c => c.ID).ToList();
                }

                if (con.State != System.Data.ConnectionState.Open)
                {
                    con.Open();
                }
                // The starting database is remembered so the connection can be switched back after
                // the per-company loop.
                var gpDatabase = con.Database;
                var systemDatabase = GreatPlains.GetSystemDB(con.Database, con);

                foreach(string database in databases)
                {
                    con.ChangeDatabase(database);
                    using (var cmd = new SqlCommand(query, con))
                    {
                        using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // In aggregate mode each code is tagged with its company database,
                                // so the same code in two companies gives two separate items.
                                var payCode = new SafeHarborGroupPayCode(reader.GetString("PayCode"), aggregateGroup != null ? database : null);

                                bool isChecked = false;
                                if(group != null)
                                {
                                    // List.Contains uses the pay code type's Equals, so an item is
                                    // checked only when the group holds a code that type counts as
                                    // equal, company included if it compares that.
                                    isChecked = group.RateOfPayPaycodes.Contains(payCode);
                                }
                                
                                clbPayCodes.Items.Add(payCode, isChecked);
                            }
                        }
                    }
                }

                // Sorting is turned on after all items are added, so codes from different
                // companies are mixed in text order instead of grouped by database.
                clbPayCodes.Sorted = true;
                // This switches the connection back to the database it started on before the using
                // block disposes it.
                con.ChangeDatabase(gpDatabase);
            }
        }

        /// <summary>
        /// All the default values are handled on the UI side of things, but we do need a way to check if this even needs to happen.
        /// </summary>
        [Obsolete("This method is possibly broken in edge-case scenarios, and is no longer necessary for migration to a new version of DPI.")]
        public static void ConfigureDefaultSafeHarborGroups(string connectionString)
        {
            
            using (var con = new SqlConnection(connectionString))
            {
                if (con.State != System.Data.ConnectionState.Open)
                    con.Open();

                int result = 0;

                // A settings row named 'SafeHarborDefaultsSet' acts as a flag; a count of zero
                // means the company defaults have not been created yet.
                var query = "select count(*) from GS_AcaEligibilitySettings where Name = 'SafeHarborDefaultsSet'";
                using (var cmd = new SqlCommand(query, con))
                {
                    try
                    {
                        result = (int)cmd.ExecuteScalar();
                    }
                    catch
                    {
                        // Any failure of the check, such as the settings table not existing, is
                        // treated as "already set", so no defaults are created.
                        result = 1;
                    }
                }

                // No defaults have been set, so we need to create them.
                if (result == 0)
                {
                    // The default group collects every class, position, type and location in the
                    // current database, so every employee falls into it.
                    var groupValues = new List<SafeHarborGroupValues>();
                    groupValues.AddRange(GetAllDynamicsEmployeeClasses(connectionString));
                    groupValues.AddRange(GetAllDynamicsEmployeePositions(connectionString));
                    groupValues.AddRange(GetAllDynamicsEmployeeTypes(connectionString));
                    groupValues.AddRange(GetAllDynamicsWorkLocations(connectionString));

                    // Insert the default group.
                    query = "insert into GS_AcaSafeHarborGroups (SafeHarborGroupName, SafeHarborType) values (@groupName, @type); SELECT CAST(SCOPE_IDENTITY() as int)";

                    int generatedId;

                    // Get the newly created ID.
                    using (var cmd = new SqlCommand(query, con))
                    {
                        // The default group is named "All: Federal W-2" and uses the W2 safe
                        // harbor.
                        cmd.Parameters.AddWithValue("@groupName", "All: Federal W-2");
                        cmd.Parameters.AddWithValue("@type", AcaSafeHarbor.W2.ToString());

                        try
                        {
                            // SCOPE_IDENTITY, cast to int in SQL, returns the new group's ID. If
                            // the insert fails the method returns before any values or the flag
                            // are written.
                            generatedId = (int)cmd.ExecuteScalar();

                        }
                        catch
                        {
                            return;
                        }
                    }

                    // Now we can finally insert the group values.
                    query = @"insert into GS_AcaSafeHarborGroupValues (SafeHarborGroupID, SafeHarborGroupValueType, SafeHarborGroupValue)
                            values (@GroupID, @ValueType, @Value)";

                    using (var cmd = new SqlCommand(query, con))
                    {
                        foreach (var value in groupValues)
                        {
                            cmd.Parameters.Clear();

                            cmd.Parameters.AddWithValue("@GroupID", generatedId);
                            cmd.Parameters.AddWithValue("@ValueType", value.ValueType);
                            cmd.Parameters.AddWithValue("@Value", value.Value);

                            // The value rows are inserted one by one on the same command, with
                            // parameters cleared each time, all under the generated group ID.
                            cmd.ExecuteNonQuery();
                        }
                    }

                    // The flag is written last, after the group and its values, so it is set only
                    // when those writes got this far.
                    query = @"insert into GS_AcaEligibilitySettings (Name, Value) values (@Key, @Value)";

                    using(var cmd = new SqlCommand(query, con))
                    {
                        cmd.Parameters.AddWithValue("@Key", "SafeHarborDefaultsSet");
                        cmd.Parameters.AddWithValue("@Value", "true");

                        cmd.ExecuteNonQuery();
                    }
                }

                result = 0;

                query = "select count(*) from GS_AcaEligibilitySettings where Name = 'SafeHarborDefaultsSet'";

                // The second phase runs in the system database, which keeps its own flag for the
                // aggregate defaults, checked apart from the company flag.
                con.ChangeDatabase(GreatPlains.GetSystemDB(con.Database, con));

                try
                {
                    using (var cmd = new SqlCommand(query, con))
                    {
                        result = (int)cmd.ExecuteScalar();
                    }
                }
                catch
                {
                    // If the aggregate check fails, the method stops without creating any
                    // aggregate defaults.
                    return;
                }

                if (result == 0)
                {                    
                    // This reads the static settings store set by the constructor, then switches
                    // to the system database again before writing.
                    List<DynamicsAcaAggregateGroup> aggregateGroups = eligibilitySettingsStore.GetDynamicsAcaAggregateGroups();
                    con.ChangeDatabase(GreatPlains.GetSystemDB(con.Database, con));

                    if (aggregateGroups == null)
                    {
                        aggregateGroups = new List<DynamicsAcaAggregateGroup>();
                    }
                    
                    foreach(var aggGroup in aggregateGroups)
                    {
                        var aggGroupId = aggGroup.AggGroupID;
                        
                        var groupValues = new List<SafeHarborGroupValues>();
                        int generatedId;
                        // An aggregate with no companies still gets a default group, but with no
                        // values.
                        if (aggGroup.CompaniesInGroup != null && aggGroup.CompaniesInGroup.Any())
                        {
                            // Each GetAll call opens its own connection from the connection string
                            // and walks every company in the aggregate, tagging each value with
                            // its company.
                            groupValues.AddRange(GetAllDynamicsEmployeeClasses(connectionString, aggGroup));
                            groupValues.AddRange(GetAllDynamicsEmployeePositions(connectionString, aggGroup));
                            groupValues.AddRange(GetAllDynamicsEmployeeTypes(connectionString, aggGroup));
                            groupValues.AddRange(GetAllDynamicsWorkLocations(connectionString, aggGroup));
                        }
                        // Insert the default group.
                        query = "insert into GS_AcaAggSafeHarborGroups (SafeHarborGroupName, SafeHarborType, SafeHarborAggregateGroupID) values (@groupName, @type, @groupID); SELECT CAST(SCOPE_IDENTITY() as int)";

                        
                        using (var cmd = new SqlCommand(query, con))
                        {
                            cmd.Parameters.AddWithValue("@groupName", "All: Federal W-2");
                            cmd.Parameters.AddWithValue("@type", AcaSafeHarbor.W2.ToString());
                            cmd.Parameters.AddWithValue("@groupID", aggGroupId);
                            // The new aggregate group ID comes back through SCOPE_IDENTITY, as in
                            // the company phase, but here a failure is not caught.
                            generatedId = (int)cmd.ExecuteScalar();
                        }

                        // Now we can finally insert the group values.
                        query = @"insert into GS_AcaAggSafeHarborGroupValues (SafeHarborGroupID, SafeHarborGroupValueType, SafeHarborGroupValue, SafeHarborCompanyID)
                            values (@GroupID, @ValueType, @Value, @Company)";

                        using (var cmd = new SqlCommand(query, con))
                        {
                            foreach (var value in groupValues)
                            {
                                cmd.Parameters.Clear();

                                cmd.Parameters.AddWithValue("@GroupID", generatedId);
                                cmd.Parameters.AddWithValue("@ValueType", value.ValueType);
                                cmd.Parameters.AddWithValue("@Value", value.Value);
                                // The company ID recorded by the GetAll helpers is stored with
                                // each value so each aggregate value stays tied to its company.
                                cmd.Parameters.AddWithValue("@Company", value.CompanyID);

                                cmd.ExecuteNonQuery();
                            }
                        }
                    }

                    // The aggregate flag is written once, after every aggregate group has been
                    // processed.
                    query = @"insert into GS_AcaEligibilitySettings (Name, Value) values (@Key, @Value)";

                    using (var cmd = new SqlCommand(query, con))
                    {
                        cmd.Parameters.AddWithValue("@Key", "SafeHarborDefaultsSet");
                        cmd.Parameters.AddWithValue("@Value", "true");

                        cmd.ExecuteNonQuery();
                    }
                }
                
            }
        }
    }
}
