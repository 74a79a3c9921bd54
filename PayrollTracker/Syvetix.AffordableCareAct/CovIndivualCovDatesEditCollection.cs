using System.Collections.Generic;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// The covered individuals of an employee as shown (with user edits applied) and as read from
    /// the payroll data alone.
    /// </summary>
    public class CovIndivualCovDatesEditCollection
    {
        public CovIndivualCovDatesEditCollection(List<AcaCoveredIndividualUserEdit> resultsToShow, List<AcaCoveredIndividualUserEdit> rawFromGpData)
        {
            ResultsToShow = resultsToShow;
            RawFromGpData = rawFromGpData;
        }

        public List<AcaCoveredIndividualUserEdit> ResultsToShow { get; }

        public List<AcaCoveredIndividualUserEdit> RawFromGpData { get; }
    }
}
