namespace Syvetix.PayrollInspector.PayrollInspectorPackageStuffs
{
    /// <summary>
    /// Verdict of comparing an employee's package tax code with the geocoded one. Stored by name,
    /// so the names must not change; Missing/TooMany/Incorrect (and the *Code spellings) are the
    /// same verdicts as the *MustBe* values.
    /// </summary>
    public enum GeoTaxCodeConflictType
    {
        WeBeCool,
        Errored,
        PossibleFilingStatusError,
        Uncertain,
        MissingCodeMustBeAdded,
        ExtraCodeMustBeRemoved,
        WrongCodeMustBeSwitchedOut,
        AlreadyMatches,
        NoUpdate,
        TrueUp,
        Error,
        BadAddress,
        Beta_Uncertain,
        ConflictedResult,
        ExcessiveTaxType,
        ExistingMCAButInactive,
        ExtraNonGeocodeTaxCode,
        FilingStatusFound,
        GeocodeCannotExplainOverlap,
        Inactive,
        InvalidMiscPairing,
        InvalidPairing,
        MDBlankCityFound,
        MissingDesiredTaxCode,
        NoMappingForTaxTypeIdAndSubType,
        NonProcessing,
        ReportingOnly,
        UnknownOrNoRate,
        Missing = MissingCodeMustBeAdded,
        MissingCode = MissingCodeMustBeAdded,
        TooMany = ExtraCodeMustBeRemoved,
        ExtraCode = ExtraCodeMustBeRemoved,
        Incorrect = WrongCodeMustBeSwitchedOut,
        WrongCode = WrongCodeMustBeSwitchedOut
    }
}
