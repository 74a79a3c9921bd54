using Syvetix.GSUtils;

namespace IDpiDataSource.Models
{
    /// <summary>
    /// A GP pay code and whether its hours count as hours of service; piecework codes count their
    /// units divided by the pieces per hour.
    /// </summary>
    public class EligibilityPaycode
    {
        public bool IncludeRow { get; set; }

        public int? PaycodeID { get; set; }

        public string Paycode { get; set; }

        public GreatPlains.PayType PayType { get; set; }

        public string Description { get; set; }

        public bool IsPiecework { get; set; }

        public decimal? PiecesPerHour { get; set; }
    }
}
