namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// Wage data of one employee, used for the W-2 and rate-of-pay safe harbors.
    /// </summary>
    public abstract class AcaHoursModelStub
    {
        public string EmployeeID { get; set; }
    }

    /// <summary>
    /// Monthly federal (box 1) wages and tips of one year, January first.
    /// </summary>
    public class AcaW2HoursSummaryModel : AcaHoursModelStub
    {
        public decimal[] FederalWages { get; } = new decimal[12];

        public decimal[] Tips { get; } = new decimal[12];
    }

    /// <summary>
    /// One pay rate of an employee in one month.
    /// </summary>
    public class AcaRateOfPayHoursModel : AcaHoursModelStub
    {
        public short Year { get; set; }

        public string Paycode { get; set; }

        public int Month { get; set; }

        /// <summary>
        /// The period the rate is stated for (an hourly rate has no period).
        /// </summary>
        public AcaFrequency PayPeriodForPayrate { get; set; }

        public AcaFrequency PayPeriodForCheck { get; set; }

        public MonthlyWage.PayType PayType { get; set; }

        public decimal PayRate { get; set; }
    }

    public class MonthlyWage
    {
        /// <summary>
        /// Dynamics GP pay types (UPR40600.PAYTYPE).
        /// </summary>
        public enum PayType
        {
            Hourly = 1,
            Salary = 2,
            Piecework = 3,
            Commission = 4,
            BusinessExpense = 5,
            Overtime = 6,
            DoubleTime = 7,
            Vacation = 8,
            Sick = 9,
            Holiday = 10
        }
    }
}
