namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// One row of the coverage code settings: a benefit code, its coverage level and the
    /// employee-only code of its plan group.
    /// </summary>
    public class AcaSettingsCoverageCodes
    {
        public AcaSettingsCoverageCodes(string benCode, bool providesMinimumValue, CoverageCategory categoryLevel, string eeOnlyGroupCode, bool selfInsuredCoverage, bool providesMEC, bool offersConditionalSpousalCoverage)
        {
            BenCode = benCode;
            ProvidesMinimumValue = providesMinimumValue;
            CategoryLevel = categoryLevel;
            EEOnlyGroupCode = eeOnlyGroupCode;
            SelfInsuredCoverage = selfInsuredCoverage;
            ProvidesMEC = providesMEC;
            OffersConditionalSpousalCoverage = offersConditionalSpousalCoverage;
        }

        public string BenCode { get; }

        public bool ProvidesMinimumValue { get; }

        public CoverageCategory CategoryLevel { get; }

        public string EEOnlyGroupCode { get; }

        public bool SelfInsuredCoverage { get; set; }

        public bool ProvidesMEC { get; }

        public bool OffersConditionalSpousalCoverage { get; }
    }
}
