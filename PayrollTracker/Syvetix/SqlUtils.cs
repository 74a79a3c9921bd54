using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Syvetix.GSUtils;

namespace Syvetix
{
    /// <summary>
    /// The SQL helpers of the older code, on top of SqlUtils2: readers, scripts, row inserts and
    /// updates from parameter lists, and the spreadsheet export of reports.
    /// </summary>
    public class SqlUtils : SqlUtils2
    {
        /// <summary>
        /// A line holding only GO ends a batch of a script.
        /// </summary>
        private static readonly Regex goLine = new Regex(@"^\s*GO\s*$", RegexOptions.IgnoreCase | RegexOptions.Multiline);

        public static GSSqlDataReader GetReader(string sql, SqlConnection con)
        {
            return GetReader(sql, con, 30);
        }

        public static GSSqlDataReader GetReader(string sql, SqlConnection con, int timeoutSeconds)
        {
            OpenIfClosed(con);
            using (var cmd = new SqlCommand(sql, con))
            {
                cmd.CommandTimeout = timeoutSeconds;
                return new GSSqlDataReader(cmd.ExecuteReader());
            }
        }

        public static void ExecuteNonQuery(string sql, SqlConnection con)
        {
            OpenIfClosed(con);
            using (var cmd = new SqlCommand(sql, con))
                cmd.ExecuteNonQuery();
        }

        public static object ExecuteScalar(string sql, SqlConnection con)
        {
            OpenIfClosed(con);
            using (var cmd = new SqlCommand(sql, con))
                return cmd.ExecuteScalar();
        }

        /// <summary>
        /// The first column of the first row as text; null for no row or NULL.
        /// </summary>
        public static string ExecuteAndGetString(string sql, SqlConnection con)
        {
            object value = ExecuteScalar(sql, con);
            return value == null || value == DBNull.Value ? null : value.ToString();
        }

        /// <summary>
        /// Runs a script batch by batch (batches end at GO lines); a failing batch is logged and
        /// the rest still run.
        /// </summary>
        public static void ExecuteSqlFile(string filePath, SqlConnection con)
        {
            ExecuteDPISqlFile(filePath, con);
        }

        /// <summary>
        /// Runs one of the program's install scripts batch by batch. A failing batch is logged
        /// and the rest still run; true only when every batch succeeded.
        /// </summary>
        public static bool ExecuteDPISqlFile(string filePath, SqlConnection con)
        {
            bool allSucceeded = true;
            foreach (string batch in ScriptBatches(filePath, con))
            {
                try
                {
                    RunBatch(batch, con);
                }
                catch (SqlException ex)
                {
                    allSucceeded = false;
                    Logger.WriteToLog("A batch of " + Path.GetFileName(filePath) + " failed:\r\n" + batch, ex);
                }
            }
            return allSucceeded;
        }

        /// <summary>
        /// Rebuilds a row sent by the web service as parallel name and value lists; each column
        /// takes its value's type, so the values unbox as they were sent.
        /// </summary>
        public static DataRow GetDataRowFromWSDataInformation(object[] names, object[] vals)
        {
            var table = new DataTable();
            for (int i = 0; i < names.Length; i++)
                table.Columns.Add(names[i].ToString(), vals[i] == null ? typeof(object) : vals[i].GetType());

            DataRow row = table.NewRow();
            for (int i = 0; i < names.Length; i++)
                row[i] = vals[i] ?? DBNull.Value;
            table.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// INSERT INTO table with one column per parameter, named as the parameter without "@".
        /// </summary>
        public static void TableInsert(string table, SqlParameter[] values, SqlCommand cmd)
        {
            cmd.Parameters.Clear();
            var columns = values.Select(p => AddParameter(cmd, p, "")).ToList();
            cmd.CommandText = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", table,
                string.Join(", ", columns.Select(c => "[" + c + "]")),
                string.Join(", ", columns.Select(c => "@" + c)));
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// UPDATE table SET the set columns WHERE every where column equals its value.
        /// </summary>
        public static void TableUpdate(string table, SqlParameter[] set, SqlParameter[] where, SqlCommand cmd)
        {
            cmd.Parameters.Clear();
            var setColumns = set.Select(p => AddParameter(cmd, p, "")).ToList();
            var whereColumns = where.Select(p => AddParameter(cmd, p, "w_")).ToList();
            cmd.CommandText = string.Format("UPDATE {0} SET {1} WHERE {2}", table,
                string.Join(", ", setColumns.Select(c => "[" + c + "] = @" + c)),
                string.Join(" AND ", whereColumns.Select(c => "[" + c + "] = @w_" + c)));
            cmd.ExecuteNonQuery();
        }

        public static void WriteTableToExcel(DataTable table, string fileName, string title, string description)
        {
            WriteTableToExcel(table, fileName, title, description, null, null);
        }

        public static void WriteTableToExcel(DataTable table, string fileName, string title, string description, ProgressBar progress)
        {
            WriteTableToExcel(table, fileName, title, description, null, progress);
        }

        /// <summary>
        /// Writes the table as an Excel XML spreadsheet (title, description lines, a header row,
        /// then the rows) and opens it with the desktop's handler. A bare file name goes to the
        /// temp folder; the file is written under the ".xls" name of its format (".xlsx" becomes
        /// ".xls", ".xls" is added to a name without it). The progress bar ends full.
        /// </summary>
        public static void WriteTableToExcel(DataTable table, string fileName, string title, string description, string description2, ProgressBar progress)
        {
            if (!Path.IsPathRooted(fileName))
            {
                foreach (char c in Path.GetInvalidFileNameChars())
                    fileName = fileName.Replace(c, '-');
                fileName = Path.Combine(Path.GetTempPath(), fileName);
            }
            if (fileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase))
                fileName = fileName.Remove(fileName.Length - 1);
            else if (!fileName.EndsWith(".xls", StringComparison.OrdinalIgnoreCase))
                fileName += ".xls";

            SetProgress(progress, Math.Max(1, table.Rows.Count), 0);
            const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
            using (XmlWriter w = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true }))
            {
                w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement("Workbook", ss);
                w.WriteAttributeString("xmlns", "ss", null, ss);

                w.WriteStartElement("Styles", ss);
                WriteStyle(w, ss, "title", true, "14", null);
                WriteStyle(w, ss, "header", true, null, null);
                WriteStyle(w, ss, "date", false, null, "Short Date");
                w.WriteEndElement();

                w.WriteStartElement("Worksheet", ss);
                w.WriteAttributeString("Name", ss, SheetName(title));
                w.WriteStartElement("Table", ss);

                WriteRow(w, ss, "title", title);
                if (!string.IsNullOrEmpty(description))
                    WriteRow(w, ss, null, description);
                if (!string.IsNullOrEmpty(description2))
                    WriteRow(w, ss, null, description2);
                WriteRow(w, ss, null);
                WriteRow(w, ss, "header", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());

                for (int r = 0; r < table.Rows.Count; r++)
                {
                    w.WriteStartElement("Row", ss);
                    foreach (object value in table.Rows[r].ItemArray)
                        WriteCell(w, ss, value);
                    w.WriteEndElement();
                    if ((r + 1) % 100 == 0)
                        SetProgress(progress, table.Rows.Count, r + 1);
                }

                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }
            SetProgress(progress, Math.Max(1, table.Rows.Count), Math.Max(1, table.Rows.Count));

            try
            {
                Process.Start(fileName);
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(ex, "The report " + fileName + " was written but could not be opened.");
            }
        }

        private static void OpenIfClosed(SqlConnection con)
        {
            if (con.State == ConnectionState.Closed)
                con.Open();
        }

        /// <summary>
        /// The script's batches, with its database placeholders naming the connection's database.
        /// </summary>
        private static string[] ScriptBatches(string filePath, SqlConnection con)
        {
            string script = File.ReadAllText(filePath).Replace("<COMPANY_DB>", "[" + con.Database + "]").Replace("<SYSTEM_DB>", "[" + con.Database + "]");
            return goLine.Split(script).Where(b => b.Trim().Length > 0).ToArray();
        }

        private static void RunBatch(string batch, SqlConnection con)
        {
            OpenIfClosed(con);
            using (var cmd = new SqlCommand(batch, con))
            {
                cmd.CommandTimeout = 600;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Adds the parameter as "@{prefix}{column}" and returns the column name.
        /// </summary>
        private static string AddParameter(SqlCommand cmd, SqlParameter p, string prefix)
        {
            string column = p.ParameterName.TrimStart('@');
            p.ParameterName = "@" + prefix + column;
            if (p.Value == null)
                p.Value = DBNull.Value;
            cmd.Parameters.Add(p);
            return column;
        }

        private static void WriteStyle(XmlWriter w, string ss, string id, bool bold, string size, string numberFormat)
        {
            w.WriteStartElement("Style", ss);
            w.WriteAttributeString("ID", ss, id);
            if (bold || size != null)
            {
                w.WriteStartElement("Font", ss);
                if (bold)
                    w.WriteAttributeString("Bold", ss, "1");
                if (size != null)
                    w.WriteAttributeString("Size", ss, size);
                w.WriteEndElement();
            }
            if (numberFormat != null)
            {
                w.WriteStartElement("NumberFormat", ss);
                w.WriteAttributeString("Format", ss, numberFormat);
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        private static void WriteRow(XmlWriter w, string ss, string style, params string[] texts)
        {
            w.WriteStartElement("Row", ss);
            foreach (string text in texts)
            {
                w.WriteStartElement("Cell", ss);
                if (style != null)
                    w.WriteAttributeString("StyleID", ss, style);
                w.WriteStartElement("Data", ss);
                w.WriteAttributeString("Type", ss, "String");
                w.WriteString(text ?? string.Empty);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        private static void WriteCell(XmlWriter w, string ss, object value)
        {
            w.WriteStartElement("Cell", ss);
            if (value != null && value != DBNull.Value)
            {
                string type = "String";
                string text;
                if (value is DateTime || value is DateTimeOffset)
                {
                    DateTime date = value is DateTimeOffset ? ((DateTimeOffset)value).DateTime : (DateTime)value;
                    w.WriteAttributeString("StyleID", ss, "date");
                    type = "DateTime";
                    text = date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
                }
                else if (value is byte || value is short || value is int || value is long || value is decimal || value is double || value is float)
                {
                    type = "Number";
                    text = Convert.ToString(value, CultureInfo.InvariantCulture);
                }
                else
                    text = value.ToString();

                w.WriteStartElement("Data", ss);
                w.WriteAttributeString("Type", ss, type);
                w.WriteString(text);
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        /// <summary>
        /// Excel sheet names are at most 31 characters, without []:*?/\.
        /// </summary>
        private static string SheetName(string title)
        {
            string name = Regex.Replace(title ?? string.Empty, @"[\[\]:*?/\\]", "").Trim();
            if (name.Length == 0)
                name = "Report";
            return name.Length > 31 ? name.Substring(0, 31) : name;
        }

        private static void SetProgress(ProgressBar progress, int maximum, int value)
        {
            if (progress == null)
                return;
            Action set = () =>
            {
                progress.Maximum = maximum;
                progress.Value = Math.Min(value, maximum);
            };
            if (progress.InvokeRequired)
                progress.Invoke(set);
            else
                set();
        }
    }
}
