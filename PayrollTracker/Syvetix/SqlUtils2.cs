/*
 * Wraps ADO.NET SqlClient calls against SQL Server: typed scalar reads, copying a command's
 * results into a DataTable, rewriting a SELECT as a COUNT query, and probing what the connection's
 * login may do. Each scalar type has a nullable form, which runs ExecuteScalar and maps no row or
 * SQL NULL to null, and a plain form, which swaps that null for the per-type fallback in
 * DefaultParameterValues. The nested GSSqlDataReader2 wraps a SqlDataReader and copies each row
 * into a dictionary keyed by column name on Read. Its typed getters use the same fallback table,
 * and ExecuteToDataTable reads through it. The command helpers expect an open connection, except
 * CheckFullSqlAccess, which opens a closed one itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace Syvetix
{
    public class SqlUtils2
    {
        /// <summary>
        /// The fallback for NULL or missing DateTime values, reached through DefaultParameterValues
        /// by the plain DateTime scalar helpers and getters. Each read builds a new value, always
        /// midnight on 1 January 1900.
        /// </summary>
        public static DateTime DateMinValue
        {
            get
            {
                return new DateTime(1900, 1, 1);
            }
        }

        /// <summary>
        /// Take a select *query and turn it into a select count(*) query. Does not alter order by or parameters.
        /// Note: This function is very basic.  It does not check if the string is a valid query.
        /// The expected input is a query of the form: "SELECT ..... FROM .... [WHERE ...]  [ORDER BY ...]"
        /// </summary>
        public static string GetCountSql(string sql)
        {
            // Everything before the first occurrence of "FROM" is replaced, so the select list can
            // hold anything. The match is case-sensitive. For a query written with lowercase
            // "from", IndexOf returns -1 and Substring throws ArgumentOutOfRangeException. A FROM
            // inside the select list, such as in a subquery, becomes the cut point.
            sql = "SELECT COUNT(*) " + sql.Substring(sql.IndexOf("FROM"));

            // ORDER BY and everything after it are dropped, so the count query ends without a sort
            // clause. Example: "SELECT a, b FROM T WHERE x = 1 ORDER BY a" becomes "SELECT
            // COUNT(*) FROM T WHERE x = 1 ", keeping the trailing space.
            if (sql.IndexOf("ORDER BY") != -1)
                sql = sql.Substring(0, sql.IndexOf("ORDER BY"));

            return sql;
        }

        
        #region ExecuteToDataTable

        /// <summary>
        /// Uses a select command to generate a dataTable object.  Optimized for large selects so datatable does not have to infer schema.
        /// This function should not be used for updates etc, just selects
        /// </summary>
        public static System.Data.DataTable ExecuteToDataTable(System.Data.SqlClient.SqlCommand cmd)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // The explicit cast runs the implicit conversion operator of GSSqlDataReader2, which
            // wraps the SqlDataReader. Disposing the wrapper at the end of the using block closes
            // the underlying reader.
            using (GSSqlDataReader2 dataReader = (GSSqlDataReader2)cmd.ExecuteReader())
            {
                // Columns are defined once, from the first result set's names and field types, so
                // the DataTable never has to infer a schema from the values.
                for (int i = 0; i < dataReader.FieldCount; i++)
                {
                    string columnName = dataReader.GetName(i);

                    // DataTable column names must be unique, so a repeated name gets dots appended
                    // until it is free. Two columns named Id become "Id" and "Id.", and a third
                    // becomes "Id..".
                    while (dt.Columns.Contains(columnName))
                    {
                        columnName += ".";
                    }

                    System.Data.DataColumn myDataColumn = new System.Data.DataColumn(columnName, dataReader.GetFieldType(i));

                    dt.Columns.Add(myDataColumn);
                }

                // This do-while loop is allowing us to handle query batches (multiple select statements).  Typically there will only be one select, but
                // if this function is used to execute a sql statment with multiple selects, we will handle it.
                do
                {
                    // Every result set in the batch, including later ones, fills the same table by
                    // position. Each result set therefore needs the same column count as the
                    // first, with compatible types, for dr[i] to accept its values.
                    while (dataReader.Read())
                    {
                        System.Data.DataRow dr = dt.NewRow();
                        for (int i = 0; i < dataReader.FieldCount; i++)
                        {
                            // The indexer goes through Get(int), which turns DBNull into null. It
                            // is turned back into DBNull.Value here because DataRow stores missing
                            // values that way.
                            if (dataReader[i] == null)
                            {
                                dr[i] = System.DBNull.Value;
                            }
                            else
                            {
                                dr[i] = dataReader[i];
                            }
                        }
                        dt.Rows.Add(dr);

                    }
                } while (dataReader.NextResult());
            }

            // An empty result set still returns a table with its columns defined and zero rows.
            return dt;
        }
        #endregion ExecuteToDataTable


        #region ExecuteScalar<String> Functions

        /// <summary>
        /// Builds a command on the given connection, which must already be open, and disposes it
        /// after the SqlCommand overload has read the value. The other scalar types follow this
        /// same pairing.
        /// </summary>
        public static string ExecuteScalarString(string sql, SqlConnection con)
        {
            using (SqlCommand cmd = new SqlCommand(sql, con))
                return ExecuteScalarString(cmd);
        }

        public static string ExecuteScalarString(SqlCommand cmd)
        {
            // ExecuteScalar gives the first column of the first row. It returns null when the
            // query returns no rows and DBNull.Value when that cell is SQL NULL, and both become
            // null here.
            object obj = cmd.ExecuteScalar();
            if (obj == null || obj == System.DBNull.Value)
                return null;

            // This is a cast, not a conversion, so a non-string result such as an int column
            // throws InvalidCastException.
            return (string)obj;
        }
        #endregion ExecuteScalar<String> Functions


        #region ExecuteScalar<Int32> Functions

        /// <summary>
        /// A missing row or SQL NULL yields 0 from DefaultParameterValues, which callers cannot
        /// tell apart from a real zero. ExecuteScalarIntNullable keeps the difference.
        /// </summary>
        public static int ExecuteScalarInt(string sql, SqlConnection con)
        {
            int? value = ExecuteScalarIntNullable(sql, con);
            return value.HasValue ? value.GetValueOrDefault() : (int)DefaultParameterValues[typeof(int)];
        }

        public static int ExecuteScalarInt(SqlCommand cmd)
        {
            int? value = ExecuteScalarIntNullable(cmd);
            return value.HasValue ? value.GetValueOrDefault() : (int)DefaultParameterValues[typeof(int)];
        }

        public static int? ExecuteScalarIntNullable(string sql, SqlConnection con)
        {
            using (SqlCommand cmd = new SqlCommand(sql, con))
                return ExecuteScalarIntNullable(cmd);
        }

        public static int? ExecuteScalarIntNullable(SqlCommand cmd)
        {
            object obj = cmd.ExecuteScalar();
            if (obj == null || obj == System.DBNull.Value)
                return null;

            // Unboxing needs an exact int. COUNT(*) and int columns work, as with the queries
            // GetCountSql builds. Bigint (long), smallint (short) and tinyint (byte) results throw
            // InvalidCastException.
            return (int)obj;
        }
        #endregion ExecuteScalar<Int32> Functions


        #region ExecuteScalar<DateTime> Functions

        /// <summary>
        /// No row or NULL yields 1900-01-01 from DateMinValue, not DateTime.MinValue.
        /// </summary>
        public static System.DateTime ExecuteScalarDateTime(string sql, SqlConnection con)
        {
            DateTime? value = ExecuteScalarDateTimeNullable(sql, con);
            return value.HasValue ? value.GetValueOrDefault() : (DateTime)DefaultParameterValues[typeof(DateTime)];
        }

        public static System.DateTime ExecuteScalarDateTime(SqlCommand cmd)
        {
            DateTime? value = ExecuteScalarDateTimeNullable(cmd);
            return value.HasValue ? value.GetValueOrDefault() : (DateTime)DefaultParameterValues[typeof(DateTime)];
        }

        public static System.DateTime? ExecuteScalarDateTimeNullable(string sql, SqlConnection con)
        {
            using (SqlCommand cmd = new SqlCommand(sql, con))
                return ExecuteScalarDateTimeNullable(cmd);
        }

        public static System.DateTime? ExecuteScalarDateTimeNullable(SqlCommand cmd)
        {
            object obj = cmd.ExecuteScalar();
            if (obj == null || obj == System.DBNull.Value)
                return null;

            // The boxed result must already be a DateTime, otherwise the cast throws
            // InvalidCastException.
            return (DateTime)obj;
        }
        #endregion ExecuteScalar<DateTime> Functions


        #region ExecuteScalar<Decimal> Functions

        /// <summary>
        /// No row or NULL yields 0M.
        /// </summary>
        public static decimal ExecuteScalarDecimal(string sql, SqlConnection con)
        {
            decimal? value = ExecuteScalarDecimalNullable(sql, con);
            return value.HasValue ? value.GetValueOrDefault() : (decimal)DefaultParameterValues[typeof(decimal)];
        }

        public static decimal ExecuteScalarDecimal(SqlCommand cmd)
        {
            decimal? value = ExecuteScalarDecimalNullable(cmd);
            return value.HasValue ? value.GetValueOrDefault() : (decimal)DefaultParameterValues[typeof(decimal)];
        }

        public static decimal? ExecuteScalarDecimalNullable(string sql, SqlConnection con)
        {
            using (SqlCommand cmd = new SqlCommand(sql, con))
                return ExecuteScalarDecimalNullable(cmd);
        }

        public static decimal? ExecuteScalarDecimalNullable(SqlCommand cmd)
        {
            object obj = cmd.ExecuteScalar();
            if (obj == null || obj == System.DBNull.Value)
                return null;

            // Decimal, numeric and money columns arrive as decimal. A float column arrives as
            // double and throws at this unboxing.
            return (decimal)obj;
        }
        #endregion ExecuteScalar<Decimal> Functions


        #region ExecuteScalar<Boolean> Functions

        /// <summary>
        /// No row or NULL yields false, so a NULL bit reads the same as 0.
        /// </summary>
        public static bool ExecuteScalarBool(string sql, SqlConnection con)
        {
            bool? value = ExecuteScalarBoolNullable(sql, con);
            return value.HasValue ? value.GetValueOrDefault() : (bool)DefaultParameterValues[typeof(bool)];
        }

        public static bool ExecuteScalarBool(SqlCommand cmd)
        {
            bool? value = ExecuteScalarBoolNullable(cmd);
            return value.HasValue ? value.GetValueOrDefault() : (bool)DefaultParameterValues[typeof(bool)];
        }

        public static bool? ExecuteScalarBoolNullable(string sql, SqlConnection con)
        {
            using (SqlCommand cmd = new SqlCommand(sql, con))
                return ExecuteScalarBoolNullable(cmd);
        }

        public static bool? ExecuteScalarBoolNullable(SqlCommand cmd)
        {
            object obj = cmd.ExecuteScalar();
            if (obj == null || obj == System.DBNull.Value)
                return null;

            // Expects a bit column. An int result such as 1 throws InvalidCastException rather
            // than becoming true.
            return (bool)obj;
        }
        #endregion ExecuteScalar<Boolean> Functions


        #region ExecuteScalar<Char> Functions

        public static char ExecuteScalarChar(string sql, SqlConnection con)
        {
            char? value = ExecuteScalarCharNullable(sql, con);
            // No row or NULL yields a single space, the char entry in DefaultParameterValues.
            return value.HasValue ? value.GetValueOrDefault() : (char)DefaultParameterValues[typeof(char)];
        }

        public static char ExecuteScalarChar(SqlCommand cmd)
        {
            char? value = ExecuteScalarCharNullable(cmd);
            return value.HasValue ? value.GetValueOrDefault() : (char)DefaultParameterValues[typeof(char)];
        }

        public static char? ExecuteScalarCharNullable(string sql, SqlConnection con)
        {
            using (SqlCommand cmd = new SqlCommand(sql, con))
                return ExecuteScalarCharNullable(cmd);
        }

        /// <summary>
        /// An empty string result makes the [0] index below throw IndexOutOfRangeException, while a
        /// longer string keeps only its first character.
        /// </summary>
        public static char? ExecuteScalarCharNullable(SqlCommand cmd)
        {
            object obj = cmd.ExecuteScalar();
            if (obj == null || obj == System.DBNull.Value)
                return null;

            // SqlClient returns char and nchar columns as string: the value is its first character.
            return ((string)obj)[0];
        }
        #endregion ExecuteScalar<Char> Functions


        #region ExecuteScalar<Short> Functions

        public static short ExecuteScalarShort(string sql, SqlConnection con)
        {
            short? value = ExecuteScalarShortNullable(sql, con);
            // No row or NULL yields (short)0. Expects a smallint column, because unboxing an int
            // as short throws.
            return value.HasValue ? value.GetValueOrDefault() : (short)DefaultParameterValues[typeof(short)];
        }

        public static short ExecuteScalarShort(SqlCommand cmd)
        {
            short? value = ExecuteScalarShortNullable(cmd);
            return value.HasValue ? value.GetValueOrDefault() : (short)DefaultParameterValues[typeof(short)];
        }

        public static short? ExecuteScalarShortNullable(string sql, SqlConnection con)
        {
            using (SqlCommand cmd = new SqlCommand(sql, con))
                return ExecuteScalarShortNullable(cmd);
        }

        public static short? ExecuteScalarShortNullable(SqlCommand cmd)
        {
            object obj = cmd.ExecuteScalar();
            if (obj == null || obj == System.DBNull.Value)
                return null;

            return (short)obj;
        }
        #endregion ExecuteScalar<Short> Functions


        #region ExecuteScalar<Long> Functions

        public static long ExecuteScalarLong(string sql, SqlConnection con)
        {
            long? value = ExecuteScalarLongNullable(sql, con);
            // No row or NULL yields (long)0. Expects bigint, so an int result such as COUNT(*)
            // throws when unboxed as long.
            return value.HasValue ? value.GetValueOrDefault() : (long)DefaultParameterValues[typeof(long)];
        }

        public static long ExecuteScalarLong(SqlCommand cmd)
        {
            long? value = ExecuteScalarLongNullable(cmd);
            return value.HasValue ? value.GetValueOrDefault() : (long)DefaultParameterValues[typeof(long)];
        }

        public static long? ExecuteScalarLongNullable(string sql, SqlConnection con)
        {
            using (SqlCommand cmd = new SqlCommand(sql, con))
                return ExecuteScalarLongNullable(cmd);
        }

        public static long? ExecuteScalarLongNullable(SqlCommand cmd)
        {
            object obj = cmd.ExecuteScalar();
            if (obj == null || obj == System.DBNull.Value)
                return null;

            return (long)obj;
        }
        #endregion ExecuteScalar<Long> Functions


        #region ExecuteScalar<Double> Functions

        public static double ExecuteScalarDouble(string sql, SqlConnection con)
        {
            double? value = ExecuteScalarDoubleNullable(sql, con);
            // No row or NULL yields 0.0. Expects a float column; a real column arrives as Single
            // and fails the double unboxing.
            return value.HasValue ? value.GetValueOrDefault() : (double)DefaultParameterValues[typeof(double)];
        }

        public static double ExecuteScalarDouble(SqlCommand cmd)
        {
            double? value = ExecuteScalarDoubleNullable(cmd);
            return value.HasValue ? value.GetValueOrDefault() : (double)DefaultParameterValues[typeof(double)];
        }

        public static double? ExecuteScalarDoubleNullable(string sql, SqlConnection con)
        {
            using (SqlCommand cmd = new SqlCommand(sql, con))
                return ExecuteScalarDoubleNullable(cmd);
        }

        public static double? ExecuteScalarDoubleNullable(SqlCommand cmd)
        {
            object obj = cmd.ExecuteScalar();
            if (obj == null || obj == System.DBNull.Value)
                return null;

            return (double)obj;
        }
        #endregion ExecuteScalar<Double> Functions



        #region ExecuteScalar<Guid> Functions

        public static Guid ExecuteScalarGuid(string sql, SqlConnection con)
        {
            Guid? value = ExecuteScalarGuidNullable(sql, con);
            // No row or NULL yields Guid.Empty, which callers cannot tell apart from a stored
            // empty GUID.
            return value.HasValue ? value.GetValueOrDefault() : (Guid)DefaultParameterValues[typeof(Guid)];
        }

        public static Guid ExecuteScalarGuid(SqlCommand cmd)
        {
            Guid? value = ExecuteScalarGuidNullable(cmd);
            return value.HasValue ? value.GetValueOrDefault() : (Guid)DefaultParameterValues[typeof(Guid)];
        }

        public static Guid? ExecuteScalarGuidNullable(string sql, SqlConnection con)
        {
            using (SqlCommand cmd = new SqlCommand(sql, con))
                return ExecuteScalarGuidNullable(cmd);
        }

        public static Guid? ExecuteScalarGuidNullable(SqlCommand cmd)
        {
            object obj = cmd.ExecuteScalar();
            if (obj == null || obj == System.DBNull.Value)
                return null;

            return (Guid)obj;
        }
        #endregion ExecuteScalar<Guid> Functions



        #region ExecuteScalar<byte[]> Functions

        /// <summary>
        /// Unlike the other scalar helpers this has no fallback: no row or NULL returns null, and a
        /// non-binary result fails the byte[] cast.
        /// </summary>
        public static byte[] ExecuteScalarFile(string sql, SqlConnection con)
        {
            using (SqlCommand cmd = new SqlCommand(sql, con))
                return ExecuteScalarFile(cmd);
        }

        public static byte[] ExecuteScalarFile(SqlCommand cmd)
        {
            object obj = cmd.ExecuteScalar();
            if (obj == null || obj == System.DBNull.Value)
                return null;

            return (byte[])obj;
        }
        #endregion


        #region SQL Permission Validation

        /// <summary>
        /// Returns nothing and either succeeds or throws. The count is discarded, and a missing
        /// table or denied SELECT surfaces as a SqlException from ExecuteScalar. Spaces are
        /// stripped, so "dbo.My Table" queries "dbo.MyTable". The name is placed into the SQL text
        /// as written, without brackets.
        /// </summary>
        public static void CheckTableReadAccess(SqlConnection con, string tableName)
        {
            // Yank any spaces.  We want the SQL string to run 
            tableName = tableName.Replace(" ", "");
            using (SqlCommand cmd = new SqlCommand(string.Format("SELECT COUNT(*) FROM {0}", tableName), con))
            {
                cmd.ExecuteScalar();
            }
        }

        public static void CheckTableCRUDPermissions(SqlConnection con)
        {
            // Creates, fills, updates, empties and drops a scratch table whose name ends with this
            // machine's name, so checks run from different machines use different tables. Any
            // denied step throws SqlException, and the steps after it do not run.
            using (SqlCommand cmd = new SqlCommand(
                string.Format(@"
IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'GS_AccessCheckTableTemp_{0}')
BEGIN
DROP TABLE dbo.[GS_AccessCheckTableTemp_{0}]
END
", System.Environment.MachineName), con))
            {
                // Drops a scratch table left behind by an earlier run that threw between CREATE
                // and DROP. Without this step the CREATE below would fail because the table
                // already exists.
                cmd.ExecuteNonQuery();


                // The same command object is reused and only its CommandText changes, so every
                // step runs in order on the same connection.
                cmd.CommandText = string.Format(@"CREATE TABLE dbo.[GS_AccessCheckTableTemp_{0}]
                                    (
                                        Temp1 varchar(50),
                                        Temp2 varchar(50),
                                    )", System.Environment.MachineName);
                cmd.ExecuteNonQuery();

                cmd.CommandText = string.Format(@"INSERT INTO dbo.[GS_AccessCheckTableTemp_{0}]
                                        VALUES ('HELLO','WORLD')", System.Environment.MachineName);
                cmd.ExecuteNonQuery();

                cmd.CommandText = string.Format(@"UPDATE dbo.[GS_AccessCheckTableTemp_{0}] SET Temp1 = 'hello', Temp2 = 'world'", System.Environment.MachineName);
                cmd.ExecuteNonQuery();

                cmd.CommandText = string.Format(@"DELETE FROM dbo.[GS_AccessCheckTableTemp_{0}]", System.Environment.MachineName);
                cmd.ExecuteNonQuery();

                cmd.CommandText = string.Format(@"DROP TABLE dbo.[GS_AccessCheckTableTemp_{0}]", System.Environment.MachineName);
                // The final drop leaves no scratch table behind when every step succeeds.
                cmd.ExecuteNonQuery();
            }
        }

        public static void CheckCreateExecDropProcPermissions(SqlConnection con)
        {
            // Same drop-leftover, create, use, drop pattern as CheckTableCRUDPermissions, applied
            // to a stored procedure found through sysobjects with type 'P'.
            using (SqlCommand cmd = new SqlCommand(
                string.Format(@"
                    IF EXISTS (SELECT * FROM sysobjects WHERE type = 'P' and name = 'GS_AccessCheckProcTemp_{0}')
                    BEGIN
                        DROP PROC dbo.[GS_AccessCheckProcTemp_{0}]
                    END", System.Environment.MachineName), con))
            {
                cmd.ExecuteNonQuery();


                cmd.CommandText = string.Format(@" CREATE PROC dbo.[GS_AccessCheckProcTemp_{0}] AS
                                            BEGIN
                                            SELECT 'Hello World'
                                            END", System.Environment.MachineName);
                cmd.ExecuteNonQuery();

                cmd.CommandText = string.Format(@"EXEC[GS_AccessCheckProcTemp_{0}]", System.Environment.MachineName);
                // ExecuteNonQuery runs the procedure and discards the row it selects. Only whether
                // EXEC is permitted matters.
                cmd.ExecuteNonQuery();

                cmd.CommandText = string.Format(@"DROP PROC[GS_AccessCheckProcTemp_{0}]", System.Environment.MachineName);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs all three checks in order and stops at the first SqlException, so it only ever
        /// returns true. A connection that is
        /// Closed is opened here and left open for the caller to close. Other states are passed on
        /// unchanged.
        /// </summary>
        public static bool CheckFullSqlAccess(SqlConnection con, string tableName)
        {
            // Yank any spaces.  We want the SQL string to run 
            tableName = tableName.Replace(" ", "");

            // Open the connection if not already open.
            if (con.State == ConnectionState.Closed)
            {
                // The three checks below open nothing themselves, so the connection must be usable
                // before they run. A connection in any other state is passed on unchanged.
                con.Open();
            }

            CheckTableReadAccess(con, tableName);

            // The CRUD and procedure checks do not use tableName; they work on their own scratch
            // objects named after the machine.
            CheckTableCRUDPermissions(con);

            CheckCreateExecDropProcPermissions(con);
            return true;
        }

        #endregion SQL Permission Validation

        #region DefaultParameters

        /// <summary>
        /// Built on first access and kept for the process. The plain getters unbox these entries
        /// with a direct cast, so each boxed value must have exactly its key's type. That is why
        /// the entries are written as (short)0, (long)0, 0M and 0.0. Adding typeof(long) with a
        /// bare 0 would box an int and make the (long) unboxing throw InvalidCastException. String
        /// and byte[] have no entry, and their getters return null instead.
        /// </summary>
        protected static Dictionary<System.Type, object> DefaultParameterValues
        {
            get
            {
                if (defaultParameterValues == null)
                {
                    defaultParameterValues = new Dictionary<Type, object>();
                    defaultParameterValues.Add(typeof(int), 0);
                    defaultParameterValues.Add(typeof(short), (short)0);
                    defaultParameterValues.Add(typeof(long), (long)0);
                    defaultParameterValues.Add(typeof(DateTime), DateMinValue);
                    defaultParameterValues.Add(typeof(decimal), 0M);
                    defaultParameterValues.Add(typeof(double), 0.0);
                    defaultParameterValues.Add(typeof(bool), false);
                    defaultParameterValues.Add(typeof(char), ' ');
                    defaultParameterValues.Add(typeof(Guid), Guid.Empty);
                    defaultParameterValues.Add(typeof(byte), (byte)0);
                }

                return defaultParameterValues;
            }
        }
        
        /// <summary>
        /// Backing store for DefaultParameterValues, null until the first access fills it.
        /// </summary>
        private static Dictionary<System.Type, object> defaultParameterValues = null;
        
        #endregion DefaultParameters




        /// <summary>
        /// Wraps a SqlDataReader and keeps the values of the current row
        /// by column name, so fields can be fetched by name or by index
        /// with typed getters that fall back to default values for nulls.
        /// </summary>
        public class GSSqlDataReader2 : IDisposable
        {
            /// <summary>
            /// A reference to the actual SqlDataReader being encapsulated.
            /// </summary>
            private SqlDataReader dataReader = null;

            /// <summary>
            /// Values of the current row keyed by column name, with SQL NULL stored as null. It is
            /// null before the first Read, after a Read that returns false, and after NextResult,
            /// which is what makes Get throw in those states.
            /// </summary>
            private Dictionary<string, object> currentRow = null;
            /// <summary>
            /// Column name to field type, filled once by whichever comes first, Read or
            /// GetFieldType(string). NextResult does not reset it, so it keeps describing the
            /// result set it was first built from.
            /// </summary>
            private Dictionary<string, Type> dataTypes = null;

            public GSSqlDataReader2(SqlDataReader sqlDataReader)
            {
                dataReader = sqlDataReader;
            }

            /// <summary>
            /// Lets a SqlDataReader be assigned or cast straight to the wrapper, as
            /// ExecuteToDataTable does with the result of ExecuteReader.
            /// </summary>
            public static implicit operator GSSqlDataReader2(SqlDataReader sdr)
            {
                return new GSSqlDataReader2(sdr);
            }

            /// <summary>
            /// Returns the index of the named field.
            /// </summary>
            /// <param name="name">Name of the field.</param>
            /// <returns>The index of the named field.</returns>
            public int GetOrdinal(string name)
            {
                return dataReader.GetOrdinal(name);
            }


            public int RecordsAffected
            {
                get
                {
                    return dataReader.RecordsAffected;
                }
            }

            public int FieldCount
            {
                get
                {
                    return dataReader.FieldCount;
                }
            }

            /// <summary>
            /// Gets the Type that is the data type of the object.
            /// </summary>
            /// <param name="index">The index of the object.</param>
            /// <returns>The Type object of the desired object.</returns>
            public Type GetFieldType(int index)
            {
                return dataReader.GetFieldType(index);
            }

            /// <summary>
            /// Gets the Type that is the data type of the object.
            /// </summary>
            /// <param name="name">The name of the column.</param>
            /// <returns>The Type object of the desired object.</returns>
            public Type GetFieldType(string name)
            {
                // Builds the shared type map from the current result set if Read has not already
                // done so. Unlike Read, this loop does not check for repeated names, so two
                // columns with the same name make Add throw ArgumentException.
                if (dataTypes == null)
                {
                    dataTypes = new Dictionary<string, Type>();
                    for (int i = 0; i < dataReader.FieldCount; i++)
                    {
                        string columnName = dataReader.GetName(i);
                        Type dataType = dataReader.GetFieldType(i);

                        dataTypes.Add(columnName, dataType);
                    }
                }

                // The key match is exact and case-sensitive, so "ID" does not find a column named
                // "Id".
                if (dataTypes.ContainsKey(name))
                    return dataTypes[name];
                else
                    throw new Exception(string.Format("The column '{0}' does not exist in the GSSqlDataReader2.", name));
            }

            /// <summary>
            /// Gets all the attribute fields in the collection for the current row.
            /// </summary>
            /// <param name="values">Not used.</param>
            public object[] GetValues(object[] values)
            {
                // Ignores its argument and returns the values stored by the last Read, with null
                // for SQL NULL. Repeated column names keep only their first column, so the array
                // can be shorter than FieldCount. With no current row, currentRow is null and the
                // call throws.
                return currentRow.Values.ToArray<object>();
            }

            /// <summary>
            /// Returns a System.Data.DataTable that describes the System.Data.SqlClient.SqlDataReader column metadata.
            /// </summary>
            public DataTable GetSchemaTable()
            {
                return dataReader.GetSchemaTable();
            }

            /// <summary>
            /// Advances the data reader to the next result, when reading the results of batch
            /// </summary>
            /// <returns>true If there are more rows; otherwise false.</returns>
            public bool NextResult()
            {
                // Clears the current row so that values from the previous result set cannot be
                // read. Get then requires a Read on the new set.
                currentRow = null;
                return dataReader.NextResult();
            }

            /// <summary>
            ///     This function get called a lot, especially if you're getting a bunch of 
            /// data back.  Since these names are just going to be returned from the reader, 
            /// they'll all be exactly the same objects -- no need to dupe them.
            /// </summary>
            /// <param name="index">The index of the name you want returned.</param>
            /// <returns>The name of the attribute at the given index.</returns>
            public string GetName(int index)
            {
                return dataReader.GetName(index);
            }

            /// <summary>
            /// Closes the SqlDataReader object.
            /// </summary>
            public void Close()
            {
                dataReader.Close();
            }

            /// <summary>
            /// Advances the data reader to the next row.
            /// </summary>
            /// <returns>true If there are more rows; otherwise false.</returns>
            public bool Read()
            {
                bool moreRows = dataReader.Read();
                // Cleared before refilling, so when the reader is exhausted the wrapper holds no
                // row and Get reports it instead of returning stale values.
                currentRow = null;

                if (moreRows)
                {
                    // Types are recorded only during the first Read that finds the map empty.
                    // Later rows and later result sets reuse it.
                    bool setDataTypes = false;
                    if (dataTypes == null)
                    {
                        dataTypes = new Dictionary<string, Type>();
                        setDataTypes = true;
                    }

                    currentRow = new Dictionary<string, object>();
                    for (int i = 0; i < dataReader.FieldCount; i++)
                    {
                        string columnName = dataReader.GetName(i);

                        // When names repeat, only the first column with that name is kept. For
                        // columns Id, Name, Id, Get("Id") returns index 0, while Get(2) still
                        // reads the third column from the reader.
                        if (!currentRow.ContainsKey(columnName))              
                        {
                            Type dataType = dataReader.GetFieldType(i);

                            // I pull the data type from this row, because the SQL server driver may not return the expected size.
                            if (setDataTypes)
                            {
                                dataTypes.Add(columnName, dataType);
                            }

                            object dataValue = null;
                            // SQL NULL is stored as null, the value the typed getters test for
                            // before choosing their fallback.
                            if (!dataReader.IsDBNull(i))
                            {
                                dataValue = dataReader.GetValue(i);
                            }

                            currentRow.Add(columnName, dataValue);
                        }
                    }
                }

                return moreRows;
            }

            /// <summary>
            /// Gets the Object that is the object corresponding to the specified Name
            /// from the current row.
            /// </summary>
            /// <param name="name">The name of the object.</param>
            /// <returns>The Object object of the desired object.</returns>
            public object Get(string name)
            {
                // Name lookups read the stored row, so they need a Read that returned true on the
                // current result set.
                if (currentRow == null)
                {
                    throw new Exception("The GSSqlDataReader2 did not retrieve a row of data on the last Read().  Either you have not called Read() or there are no more rows of data available.");
                }

                if (currentRow.ContainsKey(name))
                {
                    return currentRow[name];
                }
                else
                {
                    throw new Exception(string.Format("The column '{0}' does not exist in the GSSqlDataReader2.", name));
                }
            }

            /// <summary>
            /// Get the value for the specified index.  If the value is DBNull, return null
            /// </summary>
            /// <param name="index">Index of the attribute to retrieve.</param>
            /// <returns>The value of the specified attribute.  Null if DBNull.</returns>
            public object Get(int index)
            {
                // Index lookups read the reader directly rather than currentRow, so every position
                // works even when names repeat. The currentRow check still requires a successful
                // Read first.
                if (currentRow == null)
                {
                    throw new Exception("The GSSqlDataReader2 did not retrieve a row of data on the last Read().  Either you have not called Read() or there are no more rows of data available.");
                }

                // Out-of-range indexes throw here with the index in the message instead of
                // reaching the reader. For a three-column result, 3 and -1 both fail.
                if (index >= dataReader.FieldCount || index < 0)
                {
                    throw new Exception(string.Format("The index '{0}' does not exist in the GSSqlDataReader2.", index));
                }

                object result = dataReader.GetValue(index);
                if (result == DBNull.Value)
                {
                    return null;
                }

                return result;
            }

            #region Indexer

            /// <summary>
            /// Both indexers route through Get, so they follow its null-for-DBNull rule and its
            /// check for a current row.
            /// </summary>
            public object this[string name]
            {
                get { return Get(name); }
            }

            public object this[int index]
            {
                get { return Get(index); }
            }
            #endregion


            #region Data Fetching Functions
            /// <summary>
            /// The value is trimmed when read by name, so "  abc " returns "abc". Non-string values
            /// go through ToString before trimming. The index overload below does not trim.
            /// </summary>
            public String GetString(string name)
            {
                object obj = Get(name);
                if (obj == null)
                {
                    return null;
                }
                else if (obj is String)
                {
                    return ((string)obj).Trim();
                }
                return obj.ToString().Trim();
            }

            /// <summary>
            /// Unlike the name overload, no trimming is done: "  abc " comes back unchanged.
            /// </summary>
            public String GetString(int index)
            {
                object obj = Get(index);
                if (obj == null)
                {
                    return null;
                }
                else if (obj is String)
                {
                    return (string)obj;
                }
                return obj.ToString();
            }

            /// <summary>
            /// NULL yields 0. The value must be boxed as int, so a tinyint column (byte) or bigint
            /// column (long) throws InvalidCastException; GetByte or GetLong fit those columns.
            /// </summary>
            public int GetInt(string name)
            {
                object obj = Get(name);
                if (obj == null)
                {
                    return (int)DefaultParameterValues[typeof(int)];
                }

                return (int)obj;
            }

            public int GetInt(int index)
            {
                object obj = Get(index);
                if (obj == null)
                {
                    return (int)DefaultParameterValues[typeof(int)];
                }

                return (int)obj;
            }

            public int? GetIntNullable(string name)
            {
                // Null from Get becomes an empty int?. A boxed int unboxes normally, and any other
                // boxed type throws InvalidCastException.
                return (int?)Get(name);
            }

            public int? GetIntNullable(int index)
            {
                return (int?)Get(index);
            }

            /// <summary>
            /// Matches tinyint columns, which arrive as byte. NULL yields (byte)0 from
            /// DefaultParameterValues.
            /// </summary>
            public byte GetByte(string name)
            {
                object obj = Get(name);
                if (obj == null)
                {
                    return (byte)DefaultParameterValues[typeof(byte)];
                }

                return (byte)obj;
            }

            public byte GetByte(int index)
            {
                object obj = Get(index);
                if (obj == null)
                {
                    return (byte)DefaultParameterValues[typeof(byte)];
                }

                return (byte)obj;
            }

            public byte? GetByteNullable(string name)
            {
                return (byte?)Get(name);
            }

            public byte? GetByteNullable(int index)
            {
                return (byte?)Get(index);
            }

            /// <summary>
            /// NULL yields 1900-01-01 through DefaultParameterValues and DateMinValue.
            /// </summary>
            public DateTime GetDateTime(string name)
            {
                object obj = Get(name);
                if (obj == null)
                {
                    return (DateTime)DefaultParameterValues[typeof(DateTime)];
                }

                return (DateTime)obj;
            }

            public DateTime GetDateTime(int index)
            {
                object obj = Get(index);
                if (obj == null)
                {
                    return (DateTime)DefaultParameterValues[typeof(DateTime)];
                }

                return (DateTime)obj;
            }

            public DateTime? GetDateTimeNullable(string name)
            {
                return (DateTime?)Get(name);
            }

            public DateTime? GetDateTimeNullable(int index)
            {
                return (DateTime?)Get(index);
            }

            public decimal GetDecimal(string name)
            {
                object obj = Get(name);
                if (obj == null)
                {
                    return (decimal)DefaultParameterValues[typeof(decimal)];
                }

                return (decimal)obj;
            }

            public decimal GetDecimal(int index)
            {
                object obj = Get(index);
                if (obj == null)
                {
                    return (decimal)DefaultParameterValues[typeof(decimal)];
                }

                return (decimal)obj;
            }

            public decimal? GetDecimalNullable(string name)
            {
                return (decimal?)Get(name);
            }

            public decimal? GetDecimalNullable(int index)
            {
                return (decimal?)Get(index);
            }

            /// <summary>
            /// NULL yields false, so a NULL bit reads the same as 0.
            /// </summary>
            public bool GetBool(string name)
            {
                object obj = Get(name);
                if (obj == null)
                {
                    return (bool)DefaultParameterValues[typeof(bool)];
                }

                return (bool)obj;
            }

            public bool GetBool(int index)
            {
                object obj = Get(index);
                if (obj == null)
                {
                    return (bool)DefaultParameterValues[typeof(bool)];
                }

                return (bool)obj;
            }

            public bool? GetBoolNullable(string name)
            {
                return (bool?)Get(name);
            }

            public bool? GetBoolNullable(int index)
            {
                return (bool?)Get(index);
            }

            public char GetChar(string name)
            {
                object obj = Get(name);
                if (obj == null)
                {
                    // NULL gives a space.
                    return (char)DefaultParameterValues[typeof(char)];
                }

                // Char columns arrive as strings and only the first character is returned. An
                // empty string throws IndexOutOfRangeException.
                return ((string)obj)[0];
            }

            public char GetChar(int index)
            {
                object obj = Get(index);
                if (obj == null)
                {
                    // NULL yields a single space, as in the name overload.
                    return (char)DefaultParameterValues[typeof(char)];
                }

                return ((string)obj)[0];
            }

            public char? GetCharNullable(string name)
            {
                // The null-conditional index turns NULL into an empty char?. An empty string still
                // throws IndexOutOfRangeException, and a non-string value fails the cast.
                return ((string)Get(name))?[0];
            }

            public char? GetCharNullable(int index)
            {
                return ((string)Get(index))?[0];
            }

            /// <summary>
            /// Matches smallint columns; NULL yields (short)0.
            /// </summary>
            public short GetShort(string name)
            {
                object obj = Get(name);
                if (obj == null)
                {
                    return (short)DefaultParameterValues[typeof(short)];
                }

                return (short)obj;
            }

            public short GetShort(int index)
            {
                object obj = Get(index);
                if (obj == null)
                {
                    return (short)DefaultParameterValues[typeof(short)];
                }

                return (short)obj;
            }

            public short? GetShortNullable(string name)
            {
                return (short?)Get(name);
            }

            public short? GetShortNullable(int index)
            {
                return (short?)Get(index);
            }

            /// <summary>
            /// Matches bigint columns; NULL yields (long)0, and an int value throws when unboxed as
            /// long.
            /// </summary>
            public long GetLong(string name)
            {
                object obj = Get(name);
                if (obj == null)
                {
                    return (long)DefaultParameterValues[typeof(long)];
                }

                return (long)obj;
            }

            public long GetLong(int index)
            {
                object obj = Get(index);
                if (obj == null)
                {
                    return (long)DefaultParameterValues[typeof(long)];
                }

                return (long)obj;
            }

            public long? GetLongNullable(string name)
            {
                return (long?)Get(name);
            }

            public long? GetLongNullable(int index)
            {
                return (long?)Get(index);
            }

            /// <summary>
            /// Matches float columns; NULL yields 0.0, while a real column arrives as Single and
            /// fails this unboxing.
            /// </summary>
            public double GetDouble(string name)
            {
                object obj = Get(name);
                if (obj == null)
                {
                    return (double)DefaultParameterValues[typeof(double)];
                }

                return (double)obj;

            }

            public double GetDouble(int index)
            {
                object obj = Get(index);
                if (obj == null)
                {
                    return (double)DefaultParameterValues[typeof(double)];
                }

                return (double)obj;
            }

            public double? GetDoubleNullable(string name)
            {
                return (double?)Get(name);
            }

            public double? GetDoubleNullable(int index)
            {
                return (double?)Get(index);
            }

            /// <summary>
            /// Matches uniqueidentifier columns; NULL yields Guid.Empty.
            /// </summary>
            public Guid GetGuid(string name)
            {
                object obj = Get(name);
                if (obj == null)
                {
                    return (Guid)DefaultParameterValues[typeof(Guid)];
                }

                return (Guid)obj;
            }

            public Guid GetGuid(int index)
            {
                object obj = Get(index);
                if (obj == null)
                {
                    return (Guid)DefaultParameterValues[typeof(Guid)];
                }

                return (Guid)obj;
            }

            public Guid? GetGuidNullable(string name)
            {
                return (Guid?)Get(name);
            }

            public Guid? GetGuidNullable(int index)
            {
                return (Guid?)Get(index);
            }

            /// <summary>
            /// No fallback: NULL returns null, and a non-binary value throws InvalidCastException
            /// at the cast.
            /// </summary>
            public byte[] GetFile(string name)
            {
                object obj = Get(name);

                return (byte[])obj;
            }

            public byte[] GetFile(int index)
            {
                object obj = Get(index);

                return (byte[])obj;
            }
            #endregion Data Fetching Functions

            #region IDisposable Members

            /// <summary>
            /// Closes the underlying reader and swallows any exception from Close, so the using
            /// block in ExecuteToDataTable cannot throw from disposal. Calling it again calls Close
            /// again.
            /// </summary>
            public void Dispose()
            {
                if (dataReader != null)
                {
                    try
                    {
                        dataReader.Close();
                    }
                    catch
                    {
                    }
                }
            }

            #endregion
        }
    }



}
