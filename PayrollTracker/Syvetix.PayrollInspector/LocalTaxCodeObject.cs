/*
 * Maps local tax code records between database rows and objects and writes them back. A
 * LocalTaxCodeObject is built from a DataRow, or from a web-service row converted to one, and the
 * two-character state prefix is split off its description. Its bracket rows are loaded separately,
 * through AddAllTableRows or AddTableRow, into a LocalTaxTable created on first use. UpdateDB then
 * pushes the object to UPR41400 under a caller-supplied ID, creating the header row if needed. It
 * also replaces every UPR41401 bracket row for that ID with the object's in-memory rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using GSClientSecurityCommon.GSSecureService;
using Syvetix.GSUtils;

namespace Syvetix.PayrollInspector
{
    /// <summary>
    /// CompareTo orders rows by SequenceNumber alone, so two rows with equal sequence numbers
    /// compare as equal whatever their other values.
    /// </summary>
    public class LocalTaxTableRow : IComparable<LocalTaxTableRow>
    {
        public int SequenceNumber;
        public decimal TaxBracketUpperLimit;
        public decimal TaxBracketAmount;
        public decimal TaxBracketRate;
        public decimal TaxBracketExcessWages;

        public LocalTaxTableRow()
        {
        }

        /// <summary>
        /// Each unbox must match the column's stored type exactly: TXTBLSEQ as Int16, RXBRKTRT as
        /// int, and the rest as decimal. Any other type, or DBNull, throws InvalidCastException.
        /// </summary>
        public LocalTaxTableRow(DataRow dr)
        {
            this.SequenceNumber = (Int16)dr["TXTBLSEQ"];
            this.TaxBracketUpperLimit = (decimal)dr["TXBRULMT"];
            this.TaxBracketAmount = (decimal)dr["TXBRKTAM"];
            this.TaxBracketRate = (int)dr["RXBRKTRT"];
            this.TaxBracketExcessWages = (decimal)dr["TXBREXWG"];
        }

        public int CompareTo(LocalTaxTableRow other)
        {
            return this.SequenceNumber.CompareTo(other.SequenceNumber);
        }
    }
    /// <summary>
    /// Holds bracket rows in the order they were added, and UpdateDB inserts them in that same
    /// order.
    /// </summary>
    public class LocalTaxTable
    {
        public List<LocalTaxTableRow> Rows;

        public void AddRow(LocalTaxTableRow row)
        {
            Rows.Add(row);
        }

        public LocalTaxTable()
        {
            Rows = new List<LocalTaxTableRow>();
        }
    }


    public class LocalTaxCodeObject
    {

        private string localTaxCodeID;
        public string Description;
        public string State;
        public string ReadableLocalTaxName;
        public CalculationSteps FirstCalculationStep;
        public CalculationSteps SecondCalculationStep;
        public CalculationSteps ThirdCalculationStep;
        public CalculationSteps FourthCalculationStep;
        public CalculationSteps FifthCalculationStep;
        public decimal ExemptionAmount;
        public decimal MinimumTaxableWages;
        public decimal YTDTaxableWageLimit;
        public decimal LocalTaxRate;
        public decimal LocalTaxAmount;
        public decimal MaximumPerYear;
        public DeductionMethods StandardDeductionMethod;
        public decimal StandardDeductionPercent;
        public decimal StandardDeductionAmount;
        public decimal StandardDeductionMaximum;
        public decimal StandardDeductionMinimum;
        public TaxTypes TaxType;
        public int ChecksumOfThisData;
        public LocalTaxTable LocalTaxTable;

        /// <summary>
        /// The setter trims surrounding whitespace, so "PHL   " is stored as "PHL"; null is stored
        /// unchanged.
        /// </summary>
        public string LocalTaxCodeID
        {
            get { return localTaxCodeID; }
            set
            {
                if (value != null)
                    localTaxCodeID = value.Trim();
                else
                    localTaxCodeID = value;
            }
        }

        /// <summary>
        /// Shows the rate as a percentage when LocalTaxRate is positive, and otherwise the flat
        /// amount as currency; both are first divided by 10000000. For example, LocalTaxRate
        /// 2500000 gives 0.25, which the "p" format renders as 25 percent. LocalTaxCodeID and
        /// Description must be non-null, or Trim throws.
        /// </summary>
        public override string ToString()
        {
            return LocalTaxCodeID.Trim() + ": " + Description.Trim() + " (" + (LocalTaxRate > decimal.Zero ? (LocalTaxRate / 10000000).ToString("p") : (LocalTaxAmount / 10000000).ToString("c")) + ")";
        }


        /// <summary>
        /// Writes this object under the GPLocalID argument, not under LocalTaxCodeID. The
        /// connection must already be open, since every command here executes directly on it.
        /// </summary>
        public void UpdateDB(string GPLocalID, SqlConnection scon)
        {
            if (GPLocalID == null)
                throw new Exception("You must provide a valid ID to update; we can't assume it's the one on this code.");

            string reg = Regex.Replace(GPLocalID, "[^a-zA-Z0-9]", string.Empty);

            SqlCommand countCommand = new SqlCommand("select count(*) from UPR41400 where LOCALTAX = @GPLocalID", scon);
            countCommand.Parameters.AddWithValue("@GPLocalID", GPLocalID);
            // Inserts a header row holding only the ID and description when none exists, so the
            // UPDATE below always has a row to change.
            if ((int)countCommand.ExecuteScalar() == 0)
            {
                SqlCommand objCommand = new SqlCommand("insert into UPR41400 (LOCALTAX, DSCRIPTN) VALUES (@GPLocalID, @Desc)", scon);
                objCommand.Parameters.AddWithValue("@GPLocalID",GPLocalID);
                objCommand.Parameters.AddWithValue("@Desc", Description);
                objCommand.ExecuteNonQuery();

            }

            Logger.WriteToLog("GP Package is adding local tax code code '"+GPLocalID+"' to Dynamics with description '"+Description+"'");
            
            // Also marks the code active by setting INACTIVE to 0. Enum fields are written as
            // their int values.
            SqlCommand dbwriteSQL = new SqlCommand("update UPR41400 set  LCLTXCAL_1 = @LCLTXCAL_1, LCLTXCAL_2 = @LCLTXCAL_2,\n                    LCLTXCAL_3 = @LCLTXCAL_3, LCLTXCAL_4 = @LCLTXCAL_4, LCLTXCAL_5 = @LCLTXCAL_5, EXMTAMNT = @EXMTAMNT, MNTXBLWG = @MNTXBLWG,\n                    MYTDTXWG = @MYTDTXWG, LCLTAXRT = @LCLTAXRT, LCLTXAMT = @LCLTXAMT, MAXPERYR = @MAXPERYR, INACTIVE = 0,\n                    STDDMTHD = @STDDMTHD, STDDPCNT = @STDDPCNT, STDDEDAM = @STDDEDAM, STDEDMAX = @STDEDMAX, STDEDMIN = @STDEDMIN, TAXTYPE = @TAXTYPE\n                    WHERE LOCALTAX = @GPLocalID", scon);
            dbwriteSQL.Parameters.AddWithValue("@LCLTXCAL_1", (int)this.FirstCalculationStep);
            dbwriteSQL.Parameters.AddWithValue("@LCLTXCAL_2", (int)this.SecondCalculationStep);
            dbwriteSQL.Parameters.AddWithValue("@LCLTXCAL_3", (int)this.ThirdCalculationStep);
            dbwriteSQL.Parameters.AddWithValue("@LCLTXCAL_4", (int)this.FourthCalculationStep);
            dbwriteSQL.Parameters.AddWithValue("@LCLTXCAL_5", (int)this.FifthCalculationStep);
            dbwriteSQL.Parameters.AddWithValue("@EXMTAMNT", this.ExemptionAmount);
            dbwriteSQL.Parameters.AddWithValue("@MNTXBLWG", this.MinimumTaxableWages);
            dbwriteSQL.Parameters.AddWithValue("@MYTDTXWG", this.YTDTaxableWageLimit);
            dbwriteSQL.Parameters.AddWithValue("@LCLTAXRT", this.LocalTaxRate);
            dbwriteSQL.Parameters.AddWithValue("@LCLTXAMT", this.LocalTaxAmount);
            dbwriteSQL.Parameters.AddWithValue("@MAXPERYR", this.MaximumPerYear);

            dbwriteSQL.Parameters.AddWithValue("@STDDMTHD", (int)this.StandardDeductionMethod);
            dbwriteSQL.Parameters.AddWithValue("@STDDPCNT", StandardDeductionPercent);
            dbwriteSQL.Parameters.AddWithValue("@STDDEDAM", StandardDeductionAmount);
            dbwriteSQL.Parameters.AddWithValue("@STDEDMAX", StandardDeductionMaximum);
            dbwriteSQL.Parameters.AddWithValue("@STDEDMIN", StandardDeductionMinimum);

            dbwriteSQL.Parameters.AddWithValue("@TAXTYPE", (int)this.TaxType);

            // This parameter is typed as Char with size 7 rather than inferred, so SqlParameter
            // sends at most the first seven characters of the ID.
            dbwriteSQL.Parameters.Add("@GPLocalID", SqlDbType.Char, 7).Value = GPLocalID;
            
            dbwriteSQL.ExecuteNonQuery();

            // Deleting every existing bracket first makes the loop below a full replacement. If
            // LocalTaxTable is null, the code ends up with no bracket rows at all.
            SqlCommand deleteCommand = new SqlCommand(@"delete from UPR41401 where LOCALTAX = @GPLocalID", scon);
            deleteCommand.Parameters.AddWithValue("@GPLocalID", GPLocalID);
            deleteCommand.ExecuteNonQuery();

            if(this.LocalTaxTable != null)
            foreach (LocalTaxTableRow ltr in this.LocalTaxTable.Rows)
            {
                SqlCommand SQLWrite = new SqlCommand();

                SQLWrite.CommandText = @"insert into UPR41401 (LOCALTAX,TXTBLSEQ,TXBRULMT,TXBRKTAM,RXBRKTRT,TXBREXWG) VALUES (@LOCALTAX,@TXTBLSEQ,@TXBRULMT,@TXBRKTAM,@RXBRKTRT,@TXBREXWG)";

                SQLWrite.Connection = scon;

                SQLWrite.Parameters.AddWithValue("@LOCALTAX", GPLocalID);
                SQLWrite.Parameters.AddWithValue("@TXTBLSEQ", ltr.SequenceNumber);
                SQLWrite.Parameters.AddWithValue("@TXBRULMT", ltr.TaxBracketUpperLimit);
                SQLWrite.Parameters.AddWithValue("@TXBRKTAM", ltr.TaxBracketAmount);
                SQLWrite.Parameters.AddWithValue("@RXBRKTRT", ltr.TaxBracketRate);
                SQLWrite.Parameters.AddWithValue("@TXBREXWG", ltr.TaxBracketExcessWages);
                SQLWrite.ExecuteNonQuery();

            }
            

        }




        public LocalTaxCodeObject()
        {
            //Parameterless Constructor for Serialization
        }



        /// <summary>
        /// Converts the web-service names and vals arrays into a DataRow, then follows the same
        /// path as the DataRow constructor.
        /// </summary>
        public LocalTaxCodeObject(WSDataRow wdr)
        {
            DataRow dr = SqlUtils.GetDataRowFromWSDataInformation((object[])wdr.names, (object[])wdr.vals);

            ConstructFromRow(dr);

            // The first two characters of the stored description become State. For example, "PA
            // Philadelphia" yields State "PA" and Description "Philadelphia". A description
            // shorter than two characters makes Substring throw.
            State = Description.Substring(0, 2).Trim();
            Description = Description.Substring(2).Trim();

        }


        public LocalTaxCodeObject(DataRow coderow)
        {
            ConstructFromRow(coderow);

            State = Description.Substring(0, 2).Trim();
            Description = Description.Substring(2).Trim();
        }

        /// <summary>
        /// Unboxes each column to its exact stored type: Int16 for the step, method and type
        /// columns before the enum cast, int for LCLTAXRT and STDDPCNT, and decimal for the
        /// amounts. A mismatch or DBNull throws InvalidCastException.
        /// </summary>
        public void ConstructFromRow(DataRow dr)
        {
            LocalTaxCodeID = (string)dr["LOCALTAX"];
            Description = (string)dr["DSCRIPTN"];
            
            FirstCalculationStep = (CalculationSteps)(Int16)dr["LCLTXCAL_1"];
            SecondCalculationStep = (CalculationSteps)(Int16)dr["LCLTXCAL_2"];
            ThirdCalculationStep = (CalculationSteps)(Int16)dr["LCLTXCAL_3"];
            FourthCalculationStep = (CalculationSteps)(Int16)dr["LCLTXCAL_4"];
            FifthCalculationStep = (CalculationSteps)(Int16)dr["LCLTXCAL_5"];
            
            ExemptionAmount = (decimal)dr["EXMTAMNT"];
            MinimumTaxableWages = (decimal)dr["MNTXBLWG"];
            YTDTaxableWageLimit = (decimal)dr["MYTDTXWG"];
            LocalTaxRate = (int)dr["LCLTAXRT"];
            LocalTaxAmount = (decimal)dr["LCLTXAMT"];
            MaximumPerYear = (decimal)dr["MAXPERYR"];
            
            StandardDeductionMethod = (DeductionMethods)(Int16) dr["STDDMTHD"];
            StandardDeductionPercent = (int)dr["STDDPCNT"];
            StandardDeductionAmount = (decimal)dr["STDDEDAM"];
            StandardDeductionMaximum = (decimal)dr["STDEDMAX"];
            StandardDeductionMinimum = (decimal)dr["STDEDMIN"];
            
            TaxType = (TaxTypes)(Int16)dr["TAXTYPE"];
            // ReadableLocalTaxName is set only when the row has that column; otherwise it keeps
            // its prior value. The fallback copies Description before the constructors strip the
            // state prefix, so it still begins with the two state characters.
            if (dr.Table.Columns.Contains("ReadableLocalTaxName"))
            {
                object o = dr["ReadableLocalTaxName"];
                if (o == null || o == DBNull.Value)
                    ReadableLocalTaxName = this.Description;
                else
                    ReadableLocalTaxName = (string)o;
            }


        }

        /// <summary>
        /// Appends rather than replaces, so calling it twice for the same code duplicates every
        /// bracket. A null ID is sent as DBNull, and LOCALTAX = NULL matches no rows, so nothing is
        /// added.
        /// </summary>
        public void AddAllTableRows(string GPLocalTax, SqlConnection scon)
        {
            string SQLQuery = @"select * from UPR41401 where LOCALTAX = @LOCALTAX";
            DataTable dt = new DataTable();
            using (SqlCommand selectCommand = new SqlCommand(SQLQuery, scon))
            {
                selectCommand.Parameters.AddWithValue("@LOCALTAX", (object)GPLocalTax ?? DBNull.Value);
                using (SqlDataAdapter adapter = new SqlDataAdapter(selectCommand))
                {
                    adapter.Fill(dt);
                }
            }
            foreach (DataRow tableRow in dt.Rows)
            {
                AddTableRow(tableRow);
            }
        }

        /// <summary>
        /// Creates the table on first use, so LocalTaxTable stays null for a code that has no
        /// brackets, and UpdateDB then writes none.
        /// </summary>
        public void AddTableRow(DataRow dr)
        {
            if (this.LocalTaxTable == null)
                this.LocalTaxTable = new LocalTaxTable();

            this.LocalTaxTable.AddRow(new LocalTaxTableRow(dr));
        }
    }
}
