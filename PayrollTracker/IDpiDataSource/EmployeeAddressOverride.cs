/*
 * Holds one replacement home address for an employee, split into street, city, state and zip,
 * along with when and by whom the change was made.
 */
using System;

namespace IDpiDataSource
{
    public class EmployeeAddressOverride
    {
        public Int32 HomeAddressOverrideID { get; set; }
        public String EmployeeID        { get; set; }
        public String EmployeeAddress   { get; set; }
        public String HomeAddressOne    { get; set; }
        public String City              { get; set; }
        public String State             { get; set; }
        public String Zip               { get; set; }
        public DateTimeOffset ChangeDate { get; set; }
        public String ChangeBy          { get; set; }
    }
}
