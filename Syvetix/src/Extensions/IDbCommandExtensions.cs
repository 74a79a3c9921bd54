/*
 * Splits a SQL script into batches at separator lines and runs each batch in turn on the same
 * command, reusing it by overwriting its CommandText each time. A failing batch does not stop the
 * run: its exception is collected and the buffer is cleared for the next batch. Text after the
 * last separator runs as a final batch. The method returns true only when no batch threw.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace Syvetix.Extensions
{
    public static class IDbCommandExtensions
    {
        /// <summary>
        /// Extracts all sql blocks of code from long queries with GO statements and returns any errors.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static bool ExecuteSqlBlocks(this IDbCommand command, string sql, out IReadOnlyList<Exception> errors)
        {
            var ex = new List<Exception>();

            using (var reader = new StringReader(sql))
            {

                string sqlLine = "";
                StringBuilder sqlPart = new StringBuilder();
                while ((sqlLine = reader.ReadLine()) != null)
                {
                    // Only a line holding nothing but "go", in any case and with surrounding
                    // whitespace, counts as a separator; "GO;" or "GO 2" stays in the batch text.
                    if (sqlLine.Trim().ToLower() == "go")
                    {
                        command.CommandText = sqlPart.ToString();
                        try
                        {
                            command.ExecuteNonQuery();
                        }
                        catch(Exception e) { ex.Add(e); }
                        sqlPart.Clear();
                    }
                    else
                    {
                        // Each line is prefixed with CRLF, so every batch starts with a line
                        // break.
                        sqlPart.Append(string.Format("\r\n{0}", sqlLine));
                    }
                }

                string lastCommand = sqlPart.ToString();
                // A trailing part that is only whitespace, such as one built from blank lines, is
                // not executed.
                if (!string.IsNullOrWhiteSpace(lastCommand.Trim()))
                {
                    command.CommandText = lastCommand; // run commands that don't end w/ Go
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch(Exception e) { ex.Add(e); }
                }
            }

            errors = ex.AsReadOnly();

            return errors.Count == 0;
        }

    }
}
