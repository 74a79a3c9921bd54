/*
 * Holds one employee address as a value object. The constructor normalizes each instance: it trims
 * most text fields, splits a ZIP+4 postal code into code and extension, and turns a country of
 * "USA" into "US". Equality, through both the operators and Equals, compares the address text
 * rather than identity or IDs, so a suggestion can be matched against another Address holding the
 * same street, city and postal data. Clone rebuilds the object through the constructor, and
 * ToString and EmployeeAndAddressNativeIDs format the fields for display.
 */
using System;
using System.Linq;
using static Syvetix.PayrollInspector.Utils;
using System.Windows.Forms;
using Syvetix.PayrollInspector.Utilities;
using System.Data.SqlClient;


namespace Syvetix.PayrollInspector.Trackers.TrackerEEAddresses
{
    /// <summary>
    /// Besides the address fields, instances carry user-choice flags; these take no part in
    /// equality, and Clone does not carry them over.
    /// </summary>
    public class Address : ICloneable
    {
        public int EmployeeDexID;

        public int AddressDexID;

        public bool IsSureAboutThisSuggestion = false;

        /// <summary>
        /// Checks reference identity first, so two nulls compare equal. If exactly one side is null
        /// it returns false; otherwise it defers to the field comparison in Equals.
        /// </summary>
        public static bool operator ==(Address a, Address b)
        {
            if (object.ReferenceEquals(a, b)) { return true; }
            if (((object)a == null) || ((object)b == null)) { return false; }
            
            return a.Equals(b);
        }

        public static bool operator !=(Address a, Address b)
        {
            return !(a == b);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Compares Street1, City, State, Country, County, PostalCode, PostalExtension and Street2
        /// with String.Compare, which is case- and culture-sensitive and treats two nulls as equal.
        /// Street3, the IDs, the employee name, the checksum and the flags are not compared, and
        /// the first mismatch returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            Address other = (Address)obj;
            if (object.ReferenceEquals(this, other)) { return true; }
            if ((object)other == null) { return false; }

            if (String.Compare(other.Street1, this.Street1) != 0) { return false; }
            if (String.Compare(other.City, this.City) != 0) { return false; }
            if (String.Compare(other.State, this.State) != 0) { return false; }
            if (String.Compare(other.Country, this.Country) != 0) { return false; }
            if (String.Compare(other.County, this.County) != 0) { return false; }
            if (String.Compare(other.PostalCode, this.PostalCode) != 0) { return false; }
            if (String.Compare(other.PostalExtension, this.PostalExtension) != 0) { return false; }
            if (String.Compare(other.Street2, this.Street2) != 0) { return false; }

            return true;
        }


        public bool UserHasEditedThisAddress
        {
            get;
            set;
        }
        public bool UserWantsToApplyThisAddress
        {
            get;
            set;
        }
        public bool UserWantsToIgnoreTheseAddressProblems
        {
            get;
            set;
        }


        //- the employee native id of the employee
        public string EmployeeNativeID
        {
            get;
            set;
        }

        //the native id of this address
        public string AddressNativeID
        {
            get;
            set;
        }

        public string Street1
        {
            get;
            set;
        }

        public string Street2
        {
            get;
            set;
        }

        public string Street3
        {
            get;
            set;
        }

        public string City
        {
            get;
            set;
        }

        public string State
        {
            get;
            set;
        }

        public string PostalCode
        {
            get;
            set;
        }

        public string PostalExtension
        {
            get;
            set;
        }

        public string County
        {
            get;
            set;
        }

        public string Country
        {
            get;
            set;
        }

        public string EmployeeName
        {
            get;
            set;
        }

        public int ThisAddressChecksum
        {
            get;
            set;
        }
                
        /// <summary>
        /// Joins the two native IDs with one space, e.g. "E100" and "2" give "E100 2"; a null ID
        /// becomes an empty piece.
        /// </summary>
        public string EmployeeAndAddressNativeIDs
        {
            get
            {
                return this.EmployeeNativeID + " " + this.AddressNativeID;
            }
        }

        /// <summary>
        /// Joins and trims the three street lines, so blank Street2 and Street3 leave no trailing
        /// spaces. The extension gets a dash only when it is non-blank, e.g. 12345 and 6789 give
        /// "12345-6789". Null fields become empty text between the separators.
        /// </summary>
        public override string ToString()
        {

            return (this.Street1 + " " + this.Street2 + " " + this.Street3).Trim() + ", "
                + this.City + " "
                + this.State + " "
                + this.PostalCode + (String.IsNullOrWhiteSpace(this.PostalExtension) ? "" : "-" + this.PostalExtension) + " "
                + this.County + " "
                + this.Country;
        }


        /// <summary>
        /// Country is taken from countryFIPSCode. County, Country and EmployeeName are stored as
        /// given, while the other text fields are trimmed when non-null.
        /// </summary>
        public Address(string employeeName, string employeeNativeID, int employeeDexID, int addressDexID, string addressNativeID, string street1, string street2, string street3, string city, string state, string postalcode, string postalext, string countryFIPSCode, string county, int thisAddressChecksum = 0)
        {
            this.EmployeeNativeID = employeeNativeID;
            this.EmployeeDexID = employeeDexID;
            this.AddressDexID = addressDexID;

            this.AddressNativeID = addressNativeID;
            this.State = state;
            this.Street1 = street1;
            this.Street2 = street2;
            this.Street3 = street3;
            this.City = city;
            this.PostalCode = postalcode;
            this.PostalExtension = postalext;
            this.EmployeeName = employeeName;
            this.Country = countryFIPSCode;
            this.County = county;
            this.ThisAddressChecksum = thisAddressChecksum;


            // Trimming runs before the postal checks, so a padded code such as " 12345-6789 "
            // still splits cleanly.
            if (this.AddressNativeID != null) { this.AddressNativeID = this.AddressNativeID.Trim(); }
            if (this.State != null) { this.State = this.State.Trim(); }
            if (this.Street1 != null) { this.Street1 = this.Street1.Trim(); }
            if (this.Street2 != null) { this.Street2 = this.Street2.Trim(); }
            if (this.Street3 != null) { this.Street3 = this.Street3.Trim(); }
            if (this.City != null) { this.City = this.City.Trim(); }
            if (this.PostalCode != null) { this.PostalCode = this.PostalCode.Trim(); }
            if (this.PostalExtension != null) { this.PostalExtension = this.PostalExtension.Trim(); }
            if (this.EmployeeNativeID != null) { this.EmployeeNativeID = this.EmployeeNativeID.Trim(); }

            //separate postal codes
            if (this.PostalCode != null && this.PostalCode.Contains("-"))
            {
                // Splits a hyphenated code on '-': "12345-6789" leaves PostalCode "12345" and sets
                // PostalExtension to "6789", overriding any extension passed in. Only the first
                // two pieces are used.
                string[] split = this.PostalCode.Split('-');
                this.PostalCode = split[0];
                if (this.PostalExtension != split[1])
                {
                    this.PostalExtension = split[1];
                }
            }

            //separate postal codes, 2
            if (this.PostalCode != null && this.PostalCode.Length == 9 && String.IsNullOrWhiteSpace(postalext))
            {
                // Applies only to a nine-character code with no extension argument, e.g.
                // "123456789" becomes "12345" and "6789". The extension is cut from the postalcode
                // argument as passed in. A hyphenated code was already shortened above and never
                // reaches this step.
                this.PostalCode = this.PostalCode.Substring(0, 5);
                this.PostalExtension = postalcode.Substring(5, 4);
            }

            //convert USA to US here so it doesn't have to be done everywhere
            if (this.Country == "USA")
            {
                this.Country = "US";
            }
        }

        #region ICloneable Members

        /// <summary>
        /// Builds the copy through the constructor, so normalization runs again on values that are
        /// already normalized. IsSureAboutThisSuggestion and the user-choice flags are not copied
        /// and start at their defaults.
        /// </summary>
        public object Clone()
        {
            return new Address(this.EmployeeName, this.EmployeeNativeID, this.EmployeeDexID, this.AddressDexID, this.AddressNativeID, this.Street1, this.Street2, this.Street3, this.City, this.State, this.PostalCode, this.PostalExtension, this.Country, this.County, this.ThisAddressChecksum);
        }
        #endregion
    }
}
