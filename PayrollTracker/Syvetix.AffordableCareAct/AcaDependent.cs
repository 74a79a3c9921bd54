using System;
using System.Globalization;
using static Syvetix.SqlUtils2;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// A dependent of an employee (spouse, child, ...) as kept in GS_AcaDependents, for 1095-C
    /// Part III.
    /// </summary>
    public class AcaDependent
    {
        public AcaDependent()
        {
        }

        /// <summary>
        /// Reads one GS_AcaDependents row.
        /// </summary>
        public AcaDependent(GSSqlDataReader2 reader)
        {
            DependentID = reader.GetInt("DependentID");
            RelativeEmployeeID = reader.GetString("EmployeeID")?.Trim();
            DependentNumber = reader.GetInt("DependentNumber");
            FirstName = reader.GetString("FirstName")?.Trim();
            LastName = reader.GetString("LastName")?.Trim();
            SocialSecurityNumber = reader.GetString("SocialSecurityNumber")?.Trim();
            BirthDate = reader.GetDateTime("BirthDate");
            if (Enum.TryParse((reader.GetString("Relationship") ?? string.Empty).Trim(), true, out Relationships relationship))
            {
                Relationship = relationship;
            }
            else
            {
                Relationship = Relationships.Other;
            }
        }

        public int DependentID { get; set; }

        /// <summary>
        /// The company database the dependent is stored in.
        /// </summary>
        public string SourceID { get; set; }

        public string RelativeEmployeeID { get; set; }

        public int DependentNumber { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string SocialSecurityNumber { get; set; }

        public DateTime BirthDate { get; set; }

        public Relationships Relationship { get; set; }

        public AcaDependent Clone()
        {
            return (AcaDependent)MemberwiseClone();
        }

        /// <summary>
        /// One stretch of a dependent's payroll coverage flag, from one effective date to the next.
        /// </summary>
        public class DependantCoverageState
        {
            public bool covered { get; set; }

            public int DepID { get; set; }

            public DateTime startDate { get; set; }

            public DateTime endDate { get; set; }

            /// <summary>
            /// The INSERT of this stretch into GS_AcaDependentCoverages. Only an int and two dates
            /// are placed in the text.
            /// </summary>
            public string ToSQLString()
            {
                return string.Format(CultureInfo.InvariantCulture,
                    "INSERT INTO GS_AcaDependentCoverages (DependentID, BenefitCode, CoverageStartDate, CoverageEndDate) VALUES ({0}, '', '{1:yyyy-MM-dd}', '{2:yyyy-MM-dd}')",
                    DepID, startDate, endDate);
            }
        }
    }
}
