namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// One month of Form 1095-C Part II: the offer code (line 14) and the safe harbor or relief
    /// code (line 16). Line 15 (the employee's lowest monthly cost) is reported only for the offer
    /// codes that require it.
    /// </summary>
    public class Aca1095Lines14To16Results
    {
        public Aca1095Lines14To16Results(string line14Code, string line16Code)
        {
            Line14Code = line14Code;
            Line16Code = line16Code;
        }

        public string Line14Code { get; }

        public string Line16Code { get; }

        public bool IsRequiredToReportEmployeeCost
        {
            get
            {
                switch (Line14Code)
                {
                    case "1B":
                    case "1C":
                    case "1D":
                    case "1E":
                    case "1J":
                    case "1K":
                        return true;
                    default:
                        return false;
                }
            }
        }
    }
}
