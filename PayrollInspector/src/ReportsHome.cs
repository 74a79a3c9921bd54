/*
 * Runs the payroll reports behind this control's buttons and writes each result to an Excel file.
 * Each button handler builds a SQL query and passes it to RunExcel. RunExcel fills a DataTable
 * over MainForm.Scon1 and, when asked, adds a friendly name and a state tax code for each row from
 * MainForm.gsLocalCodeLibrary. It then writes the table to an .xls file in the temp folder through
 * SqlUtils.WriteTableToExcel. Meanwhile a thread-pool worker, MatchBars, copies progressBar1's
 * Maximum and Value into the visible progReport every half second. The worker and the UI thread
 * share the alreadyMatching and matchError flags.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using System.Drawing;
using Microsoft.Win32;

namespace Syvetix.PayrollInspector
{
    public partial class ReportsHome : UserControl
    {
        /// <summary>
        /// Tells whether this form is already running the progress-bar updater for the export progress bar. Makes sure I don't start two of them running simultaneously.
        /// </summary>
        private bool alreadyMatching = false;

        /// <summary>
        /// Tells whether there was an error when exporting a report to Excel
        /// </summary>
        private bool matchError = false; 

        public ReportsHome()
        {
            // Creates the buttons and wires their Click and Enter handlers, so it must run before
            // any handler can fire.
            InitializeComponent();
        }

        /// <summary>
        /// Lists every local tax code in UPR41400 whose INACTIVE is 0, turning its numeric settings
        /// into readable text.
        /// </summary>
        private void bAllLocalCodes_Click(object sender, EventArgs e)
        {
            string sql = "";
            // The left join leaves gslocaltax NULL when no mapping row exists, which gives 'No'
            // and an empty Syvetix Code. RunExcel needs the [Syvetix Code] column for its lookup
            // because true is passed below.
            sql += "select LOCALTAX, DSCRIPTN as Description, case when gslocaltax is null then 'No' else 'Yes' end as [Mapped To Syvetix?], isnull(gsl.gslocaltax, '') as [Syvetix Code], ";

            //convert the method numbers to words
            sql += "case LCLTXCAL_1 ";
            // This is a simple CASE: values 1 through 9 become labels and any other value gives a
            // NULL cell. For example, LCLTXCAL_1 = 3 shows 'Apply Tax Rate'.
            sql += "when 1 then 'Subtract Exemption' ";
            sql += "when 2 then 'Check Min. Annualized Taxable Wages' ";
            sql += "when 3 then 'Apply Tax Rate' ";
            sql += "when 4 then 'Apply Tax Table' ";
            sql += "when 5 then 'Subtract Flat Tax Amount' ";
            sql += "when 6 then 'Check Maximum Withholding' ";
            sql += "when 7 then 'Check Minimum YTD Taxable Wages' ";
            sql += "when 8 then 'Subtract Standard Deduction' ";
            sql += "when 9 then 'Check Maximum YTD Taxable Wages' ";
            sql += "when null then 'None' ";
            sql += "end as [First Calculation Step], ";
            sql += " ";

            //convert the method numbers to words
            sql += "case LCLTXCAL_2 ";
            sql += "when 1 then 'Subtract Exemption' ";
            sql += "when 2 then 'Check Min. Annualized Taxable Wages' ";
            sql += "when 3 then 'Apply Tax Rate' ";
            sql += "when 4 then 'Apply Tax Table' ";
            sql += "when 5 then 'Subtract Flat Tax Amount' ";
            sql += "when 6 then 'Check Maximum Withholding' ";
            sql += "when 7 then 'Check Minimum YTD Taxable Wages' ";
            sql += "when 8 then 'Subtract Standard Deduction' ";
            sql += "when 9 then 'Check Maximum YTD Taxable Wages' ";
            sql += "when null then 'None' ";
            sql += "end as [Second Calculation Step], ";
            sql += " ";

            //convert the method numbers to words
            sql += "case LCLTXCAL_3 ";
            sql += "when 1 then 'Subtract Exemption' ";
            sql += "when 2 then 'Check Min. Annualized Taxable Wages' ";
            sql += "when 3 then 'Apply Tax Rate' ";
            sql += "when 4 then 'Apply Tax Table' ";
            sql += "when 5 then 'Subtract Flat Tax Amount' ";
            sql += "when 6 then 'Check Maximum Withholding' ";
            sql += "when 7 then 'Check Minimum YTD Taxable Wages' ";
            sql += "when 8 then 'Subtract Standard Deduction' ";
            sql += "when 9 then 'Check Maximum YTD Taxable Wages' ";
            sql += "end as [Third Calculation Step], ";
            sql += " ";

            //convert the method numbers to words
            sql += "case LCLTXCAL_4 ";
            sql += "when 1 then 'Subtract Exemption' ";
            sql += "when 2 then 'Check Min. Annualized Taxable Wages' ";
            sql += "when 3 then 'Apply Tax Rate' ";
            sql += "when 4 then 'Apply Tax Table' ";
            sql += "when 5 then 'Subtract Flat Tax Amount' ";
            sql += "when 6 then 'Check Maximum Withholding' ";
            sql += "when 7 then 'Check Minimum YTD Taxable Wages' ";
            sql += "when 8 then 'Subtract Standard Deduction' ";
            sql += "when 9 then 'Check Maximum YTD Taxable Wages' ";
            sql += "end as [Fourth Calculation Step], ";
            sql += " ";

            //convert the method numbers to words
            sql += "case LCLTXCAL_5 ";
            sql += "when 1 then 'Subtract Exemption' ";
            sql += "when 2 then 'Check Min. Annualized Taxable Wages' ";
            sql += "when 3 then 'Apply Tax Rate' ";
            sql += "when 4 then 'Apply Tax Table' ";
            sql += "when 5 then 'Subtract Flat Tax Amount' ";
            sql += "when 6 then 'Check Maximum Withholding' ";
            sql += "when 7 then 'Check Minimum YTD Taxable Wages' ";
            sql += "when 8 then 'Subtract Standard Deduction' ";
            sql += "when 9 then 'Check Maximum YTD Taxable Wages' ";
            sql += "end as [Fifth Calculation Step], ";
            sql += " ";


            // Each fragment ends in a space, so keywords and aliases stay apart when the fragments
            // are joined.
            sql += " ";
            sql += "EXMTAMNT as [Exemption Amount], ";
            sql += "MNTXBLWG as [Minimum Taxable Wages], ";
            sql += "MYTDTXWG as [YTD Taxable Wage Limit], ";
            sql += "LCLTAXRT as [Local Tax Rate], ";
            sql += "LCLTXAMT as [Local Tax Amount], ";
            sql += "MAXPERYR as [Maximum Per Year], ";

            //convert the method numbers to words
            sql += "case STDDMTHD ";
            // A value of 1 gives 'Use Amount' and 0 gives 'Use Percentage'. Any other value,
            // including NULL, falls to 'Unknown'.
            sql += "when 1 then 'Use Amount' ";
            sql += "when 0 then 'Use Percentage' ";
            sql += "else 'Unknown' ";//docs didn't say, should never get here
            sql += "end as [Standard Deduction Method], ";

            sql += "STDDPCNT as [Standard Deduction Percent], ";
            sql += "STDDEDAM as [Standard Deduction Amount], ";
            sql += "STDEDMAX as [Standard Deduction Maximum], ";
            sql += "STDEDMIN as [Standard Deduction Minimum], ";

            //convert the method numbers to words
            sql += "case TAXTYPE  ";
            // Codes 1 to 3 name the tax level and anything else shows 'Other'. [Tax Type] is the
            // last column, so it has no trailing comma before FROM.
            sql += "when 1 then 'City Income Tax' ";
            sql += "when 2 then 'County Income Tax' ";
            sql += "when 3 then 'School District Income Tax' ";
            sql += "else 'Other'  "; //docs didn't say, should never get here
            sql += "end as [Tax Type] ";
            
            // The alias locals is needed because the join below refers to locals.LOCALTAX.
            sql += "from UPR41400 locals ";
            // 'Mapped To Syvetix?' is 'Yes' only when gslmapping has a gplocaltax equal to this
            // local code.
            sql += "left join gslmapping gsl on gsl.gplocaltax = locals.LOCALTAX ";
            // Only codes with INACTIVE = 0 are listed.
            sql += "where INACTIVE = 0 ";

            // Passing true adds Friendly Name and State's Tax Code, looked up from the Syvetix
            // Code column.
            RunExcel(sql,
                "All Local Codes",
                "All Local Tax Codes available within Dynamics",
                true); 
        }

        /// <summary>
        /// Updates the progress bar in the Workarea.
        /// </summary>
        /// <param name="o">Unused.</param>
        private void MatchBars(object o)
        {
            // Runs on a thread-pool thread that RunExcel queues. Any exception here is logged
            // rather than raised.
            try
            {
                // If a previous worker is still polling, this one returns at once, so two loops
                // never drive progReport together.
                if (alreadyMatching) return; //Don't run this more than once.
                alreadyMatching = true;

                // Polls every 500 ms until the export reports an error or the bar is full.
                do
                {
                    System.Threading.Thread.Sleep(500);
                    // Invoke on a disposed control throws, so the loop stops before that happens.
                    if (this.IsDisposed == true) return; // the form is being closed, stop updating.
                    // The copy runs on the UI thread, because only that thread may touch the
                    // controls.
                    this.Invoke((MethodInvoker)delegate()
                    {
                        progReport.Maximum = progressBar1.Maximum;
                        progReport.Value = progressBar1.Value;
                        progReport.Visible = true;
                        Application.DoEvents();
                    });
                }
                while (!matchError && !(progReport.Value != 0 && progReport.Value == progReport.Maximum));
                // Both flags are reset so that the next report can start a fresh worker. The reset
                // also stops an earlier error from ending the next loop at once. The loop ends
                // only when Value is nonzero and equals Maximum: 50 of 50 ends it, while 0 of 0
                // keeps it polling.
                matchError = false;
                alreadyMatching = false;
                // Hides the bar on the UI thread once polling has finished.
                this.Invoke((MethodInvoker)delegate()
                {
                    progReport.Visible = false;
                });
            }
            catch (Exception wre)
            {
                GSUtils.Logger.WriteToLog(wre, "Error while matching report progress bars.");
            } 
        }

        /// <summary>
        /// Calls the full overload with a null description and without the lookup columns.
        /// </summary>
        private void RunExcel(string sql, string name)
        {
            RunExcel(sql, name, null);
        }

        /// <summary>
        /// Generates the report and opens it in Excel.
        /// </summary>
        private void RunExcel(string sql, string name, string description, bool andCombineWithGSLocalTaxInfo = false)
        {
            
            try
            {
                // progReport starts at 0 of 50 and shows until the worker begins copying
                // progressBar1's real values.
                labMSG.Text = "Producing report...";
                labMSG.ForeColor = System.Drawing.Color.Black;
                progReport.Value = 0;
                progReport.Visible = true;
                progReport.Maximum = 50;
                this.Cursor = Cursors.WaitCursor;
               
                // Pumping messages lets the label, the bar and the wait cursor repaint before the
                // query blocks the UI thread.
                Application.DoEvents();
                Application.DoEvents();

                // The command uses the shared MainForm.Scon1 connection. SqlDataAdapter.Fill opens
                // a closed connection and closes it again afterwards.
                SqlCommand sc1 = new SqlCommand(sql, MainForm.Scon1);
                // The worker is queued before the query and the export, so it can follow
                // progressBar1 while WriteTableToExcel advances it.
                ThreadPool.QueueUserWorkItem(new WaitCallback(MatchBars));

                DataTable tab = new DataTable();
                SqlDataAdapter adapt = new SqlDataAdapter(sc1);

                // The query runs synchronously here on the UI thread.
                adapt.Fill(tab);

                //here we're going to add the Friendly Name column if the SQL we received is for an OnDemand report that calls for more data
                if (andCombineWithGSLocalTaxInfo)
                {
                    // The two columns are added as string columns. A row with no matching library
                    // entry keeps DBNull in both.
                    tab.Columns.Add("Friendly Name");
                    tab.Columns.Add("State's Tax Code");

                    foreach (DataRow row in tab.Rows)
                    {
                        // This requires the SQL to alias a column as [Syvetix Code] whenever
                        // andCombineWithGSLocalTaxInfo is true. A NULL becomes an empty string
                        // before the lookup.
                        string gscode = row["Syvetix Code"] == DBNull.Value ? "" : (string)row["Syvetix Code"];

                        if (gscode != null)
                            gscode = gscode.Trim();

                        // Finds the library entry whose LocalTax equals the trimmed code.
                        // SingleOrDefault throws if two entries share the code, and the catch
                        // below handles that as a report error.
                        GSClientSecurityCommon.GSSecureService.BriefLocalCode4 brief = MainForm.gsLocalCodeLibrary.Where(localCode => localCode.LocalTax == gscode).SingleOrDefault();

                        if (brief != null)
                        {
                            row["Friendly Name"] = brief.FullFriendlyName.Trim();
                            row["State's Tax Code"] = brief.PSDCode;
                        }
                    }

                    // The raw Syvetix Code column is dropped once the lookup is done, so it never
                    // reaches the workbook.
                    tab.Columns.Remove("Syvetix Code"); 
                    
                }

                // Picks an unused file name in the temp folder. If "Employee Locals.xls" exists,
                // the next tries are "Employee Locals2.xls", then "Employee Locals3.xls", and so
                // on.
                string pathx = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name + ".xls");
                int counter = 2;
                while (File.Exists(pathx))
                {
                    pathx = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name + counter + ".xls");
                    counter++;
                }

                // progressBar1 is handed to the writer, and it is the bar that MatchBars mirrors
                // into progReport.
                Syvetix.SqlUtils.WriteTableToExcel(tab, pathx, name, description, this.progressBar1);

                labMSG.Text = "";
            }
            catch (Exception rer)
            {
                // Logs the error and shows a red message. Setting matchError makes the polling
                // worker stop on its next check.
                Syvetix.GSUtils.Logger.WriteToLog(rer, "Reports error");
                labMSG.Text = "Error while producing report.";
                labMSG.ForeColor = System.Drawing.Color.Red;
                matchError = true;
            }
            finally
            {
                // Runs after success or failure, so the wait cursor never stays on.
                progReport.Visible = false;
                this.Cursor = Cursors.Default;
            }
            
        }

        /// <summary>
        /// Lists each active employee's active local codes. Tax Rate divides LCLTAXRT by
        /// 10,000,000.0, so a stored 25000000 shows as 2.5.
        /// </summary>
        private void bEmployee_Click(object sender, EventArgs e)
        {
            // The left join to UPR10207 decides [Code Used In Current Payrun]: it shows 'Yes' only
            // when a row exists for that employee and code with a non-NULL TXBLWAGS.
            string sql = "select e.EMPLOYID as EmployeeID,  mstr.LASTNAME as LastName, mstr.FRSTNAME as FirstName, e.LOCALTAX as [Local Tax Code], isnull(gsl.gslocaltax, '') as [Syvetix Code],  ut.DSCRIPTN as [Dynamics Code Description], ut.LCLTAXRT/10000000.0 as [Tax Rate],  ut.LCLTXAMT as [Flat Tax Amount], case when u.TXBLWAGS is null then 'No' else 'Yes' end as [Code Used In Current Payrun] from UPR00800 e left join UPR10207 u on e.EMPLOYID = u.EMPLOYID and e.LOCALTAX = u.LOCALTAX join UPR41400 ut on ut.LOCALTAX = e.LOCALTAX LEFT join gslmapping gsl on gsl.gplocaltax like e.LOCALTAX join UPR00100 mstr on e.EMPLOYID = mstr.EMPLOYID where e.INACTIVE = 0 and mstr.INACTIVE = 0 order by e.EMPLOYID";
            // Passing true works only because the query aliases [Syvetix Code].
            RunExcel(sql, "Employee Locals", "A listing of each employee and the local tax codes assigned to them.", true);
            return;
        }

        /// <summary>
        /// This is the Enter handler for four buttons: Available Locals, Employee Locals, Employee
        /// PSDs and Location PSDs. When one of them gains focus, it calls Focus on label1.
        /// </summary>
        private void bAllLocalCodes_Enter(object sender, EventArgs e)
        {
            label1.Focus();
        }
        private void bEEPSDs_Click(object sender, EventArgs e)
        {
            try
            {
                // Looks up the companies master table name with its prefix, so it can read the row
                // for the current database.
                string masterTable = Syvetix.GSUtils.GreatPlains.GetMasterCompaniesTableWithPrefix(MainForm.Scon1);
                string state;
                // Selects the company row whose INTERID equals the connection's database name. The
                // name's quotes are doubled before it goes into the SQL text.
                using (Syvetix.GSSqlDataReader read = Syvetix.SqlUtils.GetReader("select* from " + masterTable + " WHERE INTERID = '" + MainForm.Scon1.Database.Replace("'", "''") + "'", MainForm.Scon1))
                {
                    read.Read();
                    state = read.GetString("STATE");
                }

                // EEPSDField holds a column expression that says where the employee's home PSD is
                // stored. HQPSD is the work PSD used when a location has no PSD of its own.
                string eePSD = Syvetix.GSUtils.Act32Utils.GetValueFromAct32Hash("EEPSDField", MainForm.Scon1);
                string hqPSD = Syvetix.GSUtils.Act32Utils.GetValueFromAct32Hash("HQPSD", MainForm.Scon1);

                // Without a storage location there is no home PSD column to select, so the report
                // stops here with a warning.
                if (eePSD == null)
                {
                    System.Windows.Forms.MessageBox.Show("You have not set a GP location to store the Empolyee's PSD field and so this report can not be generated. Please run through the PA Act32 Wizard or Geocode Wizard, choose a PSD storage location, and then return to this report.", "No PSD Location Specified", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Rewrites table prefixes into the query's aliases. For example,
                // "UPR00102.ADDRESS3" becomes "a.ADDRESS3". Spaces are then removed when the
                // expression is spliced into the query.
                string eepsqlUpdatedToPSDTabs = eePSD.Replace("UPR00100.", "e.").Replace("UPR00102.", "a.").Replace("SY01200.", "inet.");
                // The work PSD comes from the GSACT32HASH row named 'WORKLOCPSD:' plus the
                // location ID, or from HQPSD when there is none. The work state defaults to 'PA'.
                // CurrentGPEITCode is filled only when the code maps to a gslocaltax starting with
                // PC, PN, PS or PR.
                string sql = @"  select  DISTINCT e.EMPLOYID, e.LASTNAME as LastName, e.FRSTNAME as FirstName , a.ADDRESS1 as HomeAddress, a.CITY as HomeCity, a.[STATE] as HomeState, " + eepsqlUpdatedToPSDTabs.Replace(" ", "") + @" as HomePSDCode 
,e.LOCATNID as WorkLocationID, ISNULL(l.[STATE], 'PA') as WORKSTATE, ISNULL(ghash.[Value], '" + (hqPSD ?? "").Replace("'", "''") + @"') as WorkPSDCode 
,case when gsls.gslocaltax is null then '' else  els.LOCALTAX end as CurrentGPEITCode
 from UPR00100  e with (nolock)
 join UPR00102  a with (nolock) on e.EMPLOYID = a.EMPLOYID and e.ADRSCODE = a.ADRSCODE 
 left join UPR00800  els with (nolock) on els.EMPLOYID = e.EMPLOYID and els.INACTIVE = 0 
 left join gslmapping  gsls with (nolock) on gsls.gplocaltax = els.LOCALTAX and (gsls.gslocaltax like 'PC%' OR gsls.gslocaltax like 'PN%'
		or gsls.gslocaltax like 'PS%' or gsls.gslocaltax like 'PR%') left join UPR41400 (nolock) ltmaster on ltmaster.LOCALTAX = gsls.gplocaltax 
		and ltmaster.DSCRIPTN like '% EIT%' left join SY00600  (nolock) l on l.LOCATNID = e.LOCATNID 
 left join GSACT32HASH (nolock) ghash on 'WORKLOCPSD:'+ e.LOCATNID = ghash.Name  

 left join SY01200 inet with (nolock) on inet.Master_Type = 'Emp' and inet.Master_ID = a.EMPLOYID and inet.ADRSCODE = a.ADRSCODE

 where e.INACTIVE = 0 
 order by e.EMPLOYID";

                // Passing false is needed because this query has no [Syvetix Code] column to look
                // up.
                RunExcel(sql,
                    "Employee PSDs",
                     "A listing of each active employee along with the Political SubDivision (PSD) code that's been assigned to their home address and also work location.",
                    false);
            }
            catch (Exception we)
            {
                // This catches failures in the company lookup and the hash lookups that run before
                // RunExcel. RunExcel handles its own errors.
                GSUtils.Logger.WriteToLog(we, "Error while creating the EE PSD Report");
            }
        }

        /// <summary>
        /// Lists each PA location of the current company that has at least one active employee.
        /// DISTINCT stops a location from repeating once for every employee on it.
        /// </summary>
        private void bLocPSDs_Click(object sender, EventArgs e)
        {
            try
            {
                string masterTable = Syvetix.GSUtils.GreatPlains.GetMasterCompaniesTableWithPrefix(MainForm.Scon1);

                // Joining the master table on INTERID and CMPANYID keeps the list to locations of
                // the company behind MainForm.Scon1.
                string sql =
 @"select DISTINCT loc.LOCATNID as LocationID,
loc.LOCATNNM as LocationName, ISNULL(gshash.Value, '') as [PSD Code], loc.ADDRESS1 as Address1, loc.ADDRESS2 as Address2, loc.ADDRESS3 
as Address3, loc.CITY as City, loc.STATE as State, loc.ZIPCODE as Zip 

 from SY00600 loc
 join UPR00100 emp on loc.LOCATNID = emp.LOCATNID
 left join GSACT32HASH  gshash with (nolock) on 'WORKLOCPSD:'+ loc.LOCATNID = gshash.Name
 join " + masterTable + @"  c with (nolock) on c.INTERID= '" + MainForm.Scon1.Database.Replace("'", "''") + @"' and loc.CMPANYID = c.CMPANYID
 where emp.INACTIVE = 0 
 and loc.STATE = 'PA'
 order by loc.LOCATNNM;";

                RunExcel(sql,
                    "Location PSDs",
                     "A listing of each Pennsylvania work location along with the Political SubDivision (PSD) code that's been assigned.",
                    false);
            }
            catch (Exception we)
            {
                // The logged error is the same text the employee PSD report uses.
                GSUtils.Logger.WriteToLog(we, "Error while creating the EE PSD Report");
            }
        }

        /// <summary>
        /// The inner join to UPR10207 keeps only employee and code pairs that appear in the loaded
        /// payroll data. Missing amounts are shown as 0.
        /// </summary>
        private void bPayrollLocals_Click(object sender, EventArgs e)
        {
            string sql = "select e.EMPLOYID as EmployeeID,  mstr.LASTNAME as LastName, mstr.FRSTNAME as FirstName, e.LOCALTAX as [Local Tax], ut.LCLTAXRT/10000000.0 as [Tax Rate], coalesce(u.TXBLWAGS,0) as [Taxable Wages],  coalesce(u.TTLLCLTX,0) as [Total Local Tax],   coalesce(u.TXBLTIPS,0) as [Taxable Tips],coalesce(u.LOTXTIPS,0) as [Local Tax On Tips] from UPR00800 e join UPR10207 u on e.EMPLOYID = u.EMPLOYID and e.LOCALTAX = u.LOCALTAX join UPR41400 ut on ut.LOCALTAX = e.LOCALTAX join UPR00100 mstr on e.EMPLOYID = mstr.EMPLOYID where e.INACTIVE = 0 and mstr.INACTIVE = 0 order by e.EMPLOYID";
            RunExcel(sql, "Employee Locals", "A listing of each local withholding tax codes present in the currently-loaded batch of payroll transactions.", false);
            return;
        }

        /// <summary>
        /// Reports the ACA rows with ActiveResult = 1, ordered by GroupID and then EmployeeID. Last
        /// Day Worked falls back to DEMPINAC when LASTDAYWORKED_I is '1900-1-1'.
        /// </summary>
        private void bAcaEligibilityReport_Click(object sender, EventArgs e)
        {
            string sql = @"SELECT EmployeeID, EmployeeName, EmployeeClass, u.DEPRTMNT as [Department], Description, GroupName as [Measurement Group Name], 
            StatusForThisMeasurementPeriod as [Current Full Time Status], StatusForLastMeasurementPeriod as [Previous Full-Time Status], 
            StatusVerificationDate as [Last Changed], [LastInspected] as [Last Verification Date], StabilityPeriodStart as [Stability Start], 
            StabilityPeriodEnd as [Stability End],  MeasurementPeriodStart as [Measurement Period Start], MeasurementPeriodEnd as [Measurement Period End], 
            AverageHours as [Most Recent Measurement Period Avg Hours], NextVerificationDate as [Next Verification Date], CalculatedHireDate as [Calculated Aca Hire Date],
            u.STRTDATE as [Hire Date], u.BENADJDATE as [Adjusted Hire Date],
            CASE WHEN u.LASTDAYWORKED_I = '1900-1-1' THEN u.DEMPINAC ELSE u.LASTDAYWORKED_I END as [Last Day Worked] 
            from GS_AcaEligibilityStatuses s (NOLOCK)  
            JOIN UPR00100 u (NOLOCK) on u.EMPLOYID = s.EmployeeID 
            where ActiveResult = 1 order by GroupID, EmployeeID";
            // Passing false is needed because this query has no [Syvetix Code] column to look up.
            RunExcel(sql, "Eligibility Status", "A listing of the employment eligibility status of each employee that is a member of a defined measurement group.", false);
        }
    }
}
