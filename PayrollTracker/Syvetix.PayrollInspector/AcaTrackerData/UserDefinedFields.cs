/*
 * Maps the display labels of user-defined payroll and HR fields to table.column references and
 * back. Callers list the labels, then convert a chosen label to its column reference or a stored
 * reference to its label. Lookups that miss return fixed fallback strings instead of throwing.
 */
using System.Collections.Generic;
using System.Linq;
using IDpiDataSource.Models;

namespace Syvetix.PayrollInspector.AcaTrackerData
{
    public class UserDefinedFields :  IUserDefinedFields
    {
        /// <summary>
        /// Keys are the labels and values are the column references; each value is distinct, so the
        /// reverse lookup matches one entry.
        /// </summary>
        Dictionary<string, string> DefinedFields = new Dictionary<string, string>();

        public UserDefinedFields()
        {
            //Setup Valid User Defined Fields To Perform Lookups On
            DefinedFields.Add("Do not store", "");

            //Payroll Settings
            DefinedFields.Add("Payroll User Defined 1", "UPR00100.USERDEF1");
            DefinedFields.Add("Payroll User Defined 2", "UPR00100.USERDEF2");

            //HR Data
            DefinedFields.Add("HR Alpha/Numeric 1", "EX010130.STRINGS_I_1");
            DefinedFields.Add("HR Alpha/Numeric 2", "EX010130.STRINGS_I_2");
            DefinedFields.Add("HR Alpha/Numeric 3", "EX010130.STRINGS_I_3");
            DefinedFields.Add("HR Alpha/Numeric 4", "EX010130.STRINGS_I_4");
            DefinedFields.Add("HR Alpha/Numeric 5", "EX010130.STRINGS_I_5");

            DefinedFields.Add("HR Checkbox 1", "EX010130.CHECKBOXES_I_1");
            DefinedFields.Add("HR Checkbox 2", "EX010130.CHECKBOXES_I_2");
            DefinedFields.Add("HR Checkbox 3", "EX010130.CHECKBOXES_I_3");
            DefinedFields.Add("HR Checkbox 4", "EX010130.CHECKBOXES_I_4");
            DefinedFields.Add("HR Checkbox 5", "EX010130.CHECKBOXES_I_5");
        }

        public List<string> getUserSafeDataSource()
        {
            return DefinedFields.Keys.ToList();
        }

        public string GetValueFromKey(string key)
        {
            if (DefinedFields.Keys.Contains(key))
            {
                return DefinedFields[key];
            }
            // A missing key yields this text, so callers must compare against it.
            return "Error Finding Matching Key";
        }

        public string getKeyFromValue(string value)
        {
            // The Contains check ensures First finds a match; for example, "UPR00100.USERDEF2"
            // returns "Payroll User Defined 2", while null or an unknown value falls back to "Do
            // not store".
            if (value != null && DefinedFields.Values.Contains(value))
            {
                return DefinedFields.First(kvp => kvp.Value.Equals(value)).Key;
            }
            return "Do not store";
        }
    }
}
