/*
 * Installs and upgrades the program's database objects from two embedded SQL scripts: one for the
 * system database and one for each company database. IsCompanySqlUpToDate compares the version
 * stored in a company's GSHASH table with CurrentDPIInitSQLVersion, and LoadAndRunSQL uses that
 * check to decide which companies need the company script. On one connection, LoadAndRunSQL
 * handles the original company first, then the system database, then the other companies, and
 * writes the new version to GSHASH for each company it upgraded. If that pass fails, it asks the
 * user for other credentials through the Login dialog and reruns both scripts with them.
 */
using System;
using System.IO;

using System.Windows.Forms;

using System.Data.SqlClient;
using Syvetix.GSUtils;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using SyvetixUtilities;

namespace Syvetix.PayrollInspector
{
    public static class SqlScriptManager
    {
        /* Load internal sql scripts and strings 
         */

        // these are like the image values where each is a string constant that can be retrieved as needed
        public static string CompanyInstallSql => Syvetix.PayrollInspector.Properties.Resources.GPInitSQL;

        /// <summary>
        /// Both script properties read embedded resources; LoadAndRunSQL copies them to temp files
        /// because the script runners are given a file path.
        /// </summary>
        public static string SystemInstallSql => Syvetix.PayrollInspector.Properties.Resources.DynSysInitSQL;

        /// <summary>
        /// The version of the company script. LoadAndRunSQL writes it to GSHASH after an upgrade,
        /// and IsCompanySqlUpToDate treats any company storing a lower value as needing the script,
        /// so raising this value makes every company run the script again.
        /// </summary>
        private static Version CurrentDPIInitSQLVersion { get; } = new Version(2023, 11, 13);

        /// <summary>
        /// Reads the CurrentDPISQLInitVersion row from GSHASH and falls back to 1900.1.1 when the
        /// table is missing, the row is missing or the value does not parse; for example, a stored
        /// 2023.6.1 gives false, while 2023.11.13 or later gives true.
        /// </summary>
        public static bool IsCompanySqlUpToDate(SqlConnection Scon)
        {
            var com = new SqlCommand("", Scon);
            com.CommandText = @"IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'GSHASH')
                                BEGIN
                                select VALUE from GSHASH where [KEY] = 'CurrentDPISQLInitVersion'
                                END
                                ELSE
                                select NULL";
            Version sdl;
            try
            {
                // ExecuteScalar returns null when GSHASH has no such row, which leads straight to
                // the fallback; the select NULL branch yields DBNull, whose empty text makes the
                // Version constructor throw and reach the catch below.
                sdl = new Version(com.ExecuteScalar()?.ToString() ?? "1900.1.1");
            }
            catch
            {
                sdl = new Version("1900.1.1");
            }
            return  sdl >= CurrentDPIInitSQLVersion;
        }

        /// <summary>
        /// Runs the system install script against the System DB and the company install script against every
        /// company DB whose stored install script version (in GSHASH) is older than the current one.
        /// If that fails, the user is asked for new credentials and the scripts are run again with them.
        /// </summary>
        public static bool LoadAndRunSQL(SqlConnection Scon, string originalDataBase, bool IsWindowsAuth)
        {
            // The server, user and password of the incoming connection are reused for every new
            // connection below; under Windows authentication, UserID and Password are empty and
            // IsWindowsAuth decides how the login is made.
            var builder = new SqlConnectionStringBuilder()
            {
                ConnectionString = Scon.ConnectionString,
            };
            
            string dbServer = builder.DataSource;
            string username = builder.UserID;
            string password = builder.Password;

            try
            {
                string companyScriptPath = Path.GetTempFileName();
                string systemScriptPath = Path.GetTempFileName();

                using (var writer = new StreamWriter(companyScriptPath))
                {
                    writer.Write(CompanyInstallSql);
                }

                using (var writer = new StreamWriter(systemScriptPath))
                {
                    writer.Write(SystemInstallSql);
                }

                string company = companyScriptPath;
                string system = systemScriptPath;
                try
                {
                    TheirCompanyLogger.For().LogTagOnEvent(null, "Running SQL File", null,
                        EventReportVisibility.NormalUserVisibility, File.ReadAllText(company));

                    // Set from ExecuteDPISqlFile on the original company, but acted on only after
                    // the system database and the other companies are done, so an exception in the
                    // system script leaves the version unrecorded and the next call runs the
                    // script again.
                    bool writeToGSHash = false;
                    using (SqlConnection sys = Syvetix.GSUtils.GreatPlains.GetSqlConnection(dbServer,
                               originalDataBase, username, password, false, IsWindowsAuth))
                    {
                        try
                        {
                            sys.ChangeDatabase(originalDataBase);
                            if (!IsCompanySqlUpToDate(sys))
                            {
                                TheirCompanyLogger.For().LogFullEvent(null, "Settings.DBSetup", null, null,
                                    EventInitiators.Automatic, "Determined SQL Updates are needed", $"Company DB {Scon.DataSource}",
                                    EventReportVisibility.NormalUserVisibility, null);
                                writeToGSHash = SqlUtils.ExecuteDPISqlFile(company, sys);
                            }

                        }
                        catch (Exception e)
                        {
                            // Wrapping and rethrowing sends a failure on the original company to
                            // the outer catch, which asks the user for new credentials.
                            throw new Exception("couldn't run sql script on main company", e);
                        }

                        // The system database is found from the original company, and the system
                        // script runs there with no version check, so it runs on every call that
                        // gets this far.
                        sys.ChangeDatabase(Syvetix.GSUtils.GreatPlains.GetSystemDB(originalDataBase, sys));
                        SqlUtils.ExecuteSqlFile(system, sys);
                        foreach (var database in PackageStuffs.GetAllCompanyDatabasesToRunInstallScriptAgainst(
                                     dbServer, originalDataBase, username, password, IsWindowsAuth))
                        {
                            // The original company was handled above and is skipped here; every
                            // other listed company is checked, upgraded with ExecuteSqlFile and
                            // has its version row written at once.
                            if (database != originalDataBase)
                            {
                                try
                                {
                                    sys.ChangeDatabase(database);
                                    if (!IsCompanySqlUpToDate(sys))
                                    {
                                        TheirCompanyLogger.For().LogFullEvent(null, "Settings.DBSetup", null, null,
                                            EventInitiators.Automatic, "Determined SQL Updates are needed", $"Company DB {Scon.DataSource}",
                                            EventReportVisibility.NormalUserVisibility, null);
                                        SqlUtils.ExecuteSqlFile(company, sys);
                                        // Deleting before inserting leaves a single
                                        // CurrentDPISQLInitVersion row per company, so
                                        // ExecuteScalar in IsCompanySqlUpToDate reads one value.
                                        using (var updateCmd = new SqlCommand(
                                                   "DELETE FROM GSHASH WHERE [KEY] = 'CurrentDPISQLInitVersion'; INSERT INTO GSHASH VALUES('CurrentDPISQLInitVersion', @VALUETOADD);",
                                                   sys))
                                        {
                                            updateCmd.Parameters.AddWithValue("@VALUETOADD",
                                                CurrentDPIInitSQLVersion.ToString());
                                            updateCmd.ExecuteNonQuery();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure on one extra company is logged and the loop
                                    // continues, so the remaining companies are still upgraded and
                                    // LoadAndRunSQL can still return true.
                                    TheirCompanyLogger.For().LogTagOnEvent(null, "Error running SQL file on Agg Company.",
                                        "(" + sys.Database + ") " + ex.Message, EventReportVisibility.NormalUserVisibility,
                                        ex.InnerException?.Message, ex.InnerException ?? ex);
                                }
                            }
                    }

                        if (writeToGSHash)
                        {
                            // Switches back because the loop left the connection on another
                            // database.
                            sys.ChangeDatabase(originalDataBase);
                            using (var updateCmd = new SqlCommand(
                                       "DELETE FROM GSHASH WHERE [KEY] = 'CurrentDPISQLInitVersion'; INSERT INTO GSHASH VALUES('CurrentDPISQLInitVersion', @VALUETOADD);",
                                       sys))
                            {
                                updateCmd.Parameters.AddWithValue("@VALUETOADD", CurrentDPIInitSQLVersion.ToString());
                                updateCmd.ExecuteNonQuery();
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Any failure of the first pass outside the per-company catch, such as one in
                    // the system script, lands here and starts the credential retry.
                    TheirCompanyLogger.For().LogTagOnEvent(null, "Error running SQL file.", ex.Message,
                        EventReportVisibility.NormalUserVisibility, ex.InnerException?.Message, ex.InnerException ?? ex);
                    VisualUtils.ShowInfo(
                        $"Dynamics Payroll Inspector ran into a database related problem that it could not recover from in the {PackageStuffs.ShortName}",
                        "SQL Server Error");
                    Login getNewLogin = new Login(true, null);
                    DialogResult r = getNewLogin.ShowDialog();
                    // A cancelled dialog or a missing connection string ends the call with false,
                    // and nothing is retried.
                    if (getNewLogin.ConnectionString == null || r == DialogResult.Cancel)
                    {
                        TheirCompanyLogger.For().LogTagOnEvent(null,
                            "User Cancelled Opportunity to provide new credentials", null,
                            EventReportVisibility.NormalUserVisibility, File.ReadAllText(company));
                        return false;
                    }
                    // Only the part of the connection string before the first occurrence of
                    // password, matched case-insensitively, is logged; for example, Server=S;User
                    // ID=u;Password=p is logged as Server=S;User ID=u;.
                    TheirCompanyLogger.For().LogTagOnEvent(null,
                        "User provided new credentials for accessing server: ", null,
                        EventReportVisibility.DevTeamVisibility,
                        getNewLogin.ConnectionString.ToLower().Contains("password")
                            ? getNewLogin.ConnectionString.Substring(0,
                                getNewLogin.ConnectionString.ToLower().IndexOf("password"))
                            : getNewLogin.ConnectionString);

                    // The new login must name the same server and database as Scon, compared
                    // case-insensitively; otherwise the user is told and false is returned without
                    // running anything.
                    if (getNewLogin.Catalog.ToLower() != Scon.Database.ToLower() ||
                        getNewLogin.Server.ToLower() != Scon.DataSource.ToLower())
                    {
                        VisualUtils.ShowInfo(
                            $"Please connect to the {Scon.DataSource + "." + Scon.Database} database with proper permissions. You provided permissions to a different database.",
                            "Provide Different Credentials");
                        return false;
                    }
                    else
                    {
                        try
                        {
                            // The retry runs the system script and then the company script on each
                            // company the list returns, without skipping the original, with no
                            // version check and no GSHASH write, so the next check still finds
                            // those companies out of date.
                            using (SqlConnection sys = new SqlConnection(getNewLogin.ConnectionString))
                            {
                                sys.Open();
                                sys.ChangeDatabase(GreatPlains.GetSystemDB(originalDataBase, sys));
                                SqlUtils.ExecuteSqlFile(system, sys);
                                // The company list is fetched with the new credentials.
                                var newBuilder = new SqlConnectionStringBuilder(getNewLogin.ConnectionString);
                                foreach (var database in PackageStuffs.GetAllCompanyDatabasesToRunInstallScriptAgainst(
                                             dbServer, originalDataBase, newBuilder.UserID, newBuilder.Password, newBuilder.IntegratedSecurity))
                                {
                                    sys.ChangeDatabase(database);
                                    SqlUtils.ExecuteSqlFile(company, sys);
                                }

                            }
                        }
                        catch (Exception ex2)
                        {
                            // A failure during the retry is logged with the same shortened
                            // connection string and ends the call with false.
                            TheirCompanyLogger.For().LogTagOnEvent(null, "Can't Install Tables",
                                "Error while trying to install necessary tables, likely bad connection information.",
                                EventReportVisibility.NormalUserVisibility,
                                "Connection String Used: " +
                                (getNewLogin.ConnectionString.ToLower()
                                    .Contains("password")
                                    ? getNewLogin.ConnectionString.Substring(0,
                                        getNewLogin.ConnectionString.ToLower().IndexOf("password"))
                                    : getNewLogin.ConnectionString), ex2);

                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the inner handlers, such as those from writing the temp
                // files or from the retry dialog, and returns false.
                TheirCompanyLogger.For().LogTagOnEvent(null, "Unexpected Error updating Database", null,
                    EventReportVisibility.NormalUserVisibility, null, ex);
                return false;
            }

            // Reached only after the first pass or the retry with new credentials has run the
            // scripts.
            return true;

        }
    }
}
