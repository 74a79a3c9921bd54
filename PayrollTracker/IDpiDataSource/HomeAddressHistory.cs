/*
 * Records one timestamped home address entry for an employee, with the street, city, state and zip
 * stored as separate strings.
 */
using System;

namespace IDpiDataSource
{
    public class HomeAddressHistory
    {
        public Int32  HomeAddressHistoryID {get; set;}
        public String EmployeeID           {get; set;}
        public String HomeAddressOne       {get; set;} 
        public String City                 {get; set;} 
        public String State                {get; set;} 
        public String Zip                  {get; set;} 
        public DateTimeOffset Timestamp    {get; set;}   
    }
}
