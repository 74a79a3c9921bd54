USE <COMPANY_DB>
GO
/* Inactive Tracker */
if not exists (select * from SYSOBJECTS where id = object_id(N'[DPITRACKERS]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[DPITRACKERS](
	[TrackerID] [varchar](50) NOT NULL PRIMARY KEY,
	[TrackerName] [varchar](50) NOT NULL,
	[Frequency] [varchar](15) NOT NULL,
	[IsActive] [bit] NOT NULL,
	[StandaloneRun] [bit] NOT NULL,
	[FilterType] [varchar](50) NOT NULL,
	[FilterName] [varchar](255) NOT NULL,
	[Description] [varchar](max) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_OverloadDates]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)CREATE TABLE [dbo].[GS_OverloadDates](
	[DepartmentID] [varchar](15) NOT NULL,
	[StartDate] [datetime] NOT NULL,
	[EndDate] [datetime] NOT NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GSHASH]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GSHASH](
	[KEY] [varchar](100) NOT NULL PRIMARY KEY,
	[VALUE] [varchar](max) NOT NULL DEFAULT ('')
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GSACT32HASH]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GSACT32HASH](
	[Name] [varchar](255) NOT NULL PRIMARY KEY,
	[Value] [varchar](max) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GSDPIChecksums]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GSDPIChecksums](
	[PrimaryID] [varchar](50) NOT NULL,
	[SecondaryID] [varchar](50) NOT NULL DEFAULT (''),
	[ChecksumKey] [varchar](100) NOT NULL,
	[CachedChecksum] [int] NULL,
	[LastChangedReason] [varchar](50) NULL,
	[LastChangedDateOffset] [datetimeoffset](7) NULL,
	[LastCompareDateOffset] [datetimeoffset](7) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GSEVENTLOG]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GSEVENTLOG](
	[EVENTID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[EVENTTIME] [datetime] NULL,
	[APPNAME] [varchar](100) NULL,
	[APPVERSION] [varchar](50) NULL,
	[WINDOWSUSER] [varchar](100) NULL,
	[MACHINENAME] [varchar](100) NULL,
	[AUTHENTICATEDUSER] [varchar](100) NULL,
	[PARENTCOMPANYID] [int] NULL,
	[THEIRCOMPANYID] [varchar](100) NULL,
	[DBSERVER] [varchar](100) NULL,
	[DBCATALOG] [varchar](100) NULL,
	[NATIVEEMPLOYEEID] [varchar](50) NULL,
	[PRODUCTAREA] [varchar](100) NULL,
	[TRACKERID] [varchar](100) NULL,
	[BATCH] [varchar](100) NULL,
	[INITIATOR] [varchar](50) NULL,
	[TITLE] [varchar](500) NULL,
	[DETAILS] [varchar](max) NULL,
	[TECHNICALDETAILS] [varchar](max) NULL,
	[EVENTREPORTVISIBILITY] [varchar](50) NULL,
	[EXCEPTION] [varchar](max) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GSAUDITTRAIL]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GSAUDITTRAIL](
	[ACTIONID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ACTIONMODULE] [varchar](50) NULL,
	[TIMESTAMPUTC] [datetime] NULL,
	[USERID] [varchar](100) NULL,
	[DESCRIPTION] [varchar](max) NULL,
	[GPCODEREFERENCED] [varchar](100) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GSEMPLOYEELOCATIONCHANGES]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GSEMPLOYEELOCATIONCHANGES](
	[EMPLOYID] [varchar](15) NULL,
	[LOCATNID] [varchar](100) NULL,
	[NEWLOCATNID] [varchar](15) NULL,
	[CHANGEDATE] [datetime] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[gslmapping]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[gslmapping](
	[gplocaltax] [char](7) NOT NULL,
	[gslocaltax] [char](7) NOT NULL,
	[lastresolveddto] [datetimeoffset](7) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GO_TAXCODEMAPPING]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GO_TAXCODEMAPPING](
	[SpecialTaxCode] [varchar](50) NULL,
	[LocalMapping] [varchar](50) NULL,
	[Type] [int] NULL
) ON [PRIMARY]
GO


if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_DPITrackerFilters]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_DPITrackerFilters](
	[TrackerName] [varchar](50) NULL,
	[FilterType] [varchar](50) NULL,
	[FilterValue] [varchar](255) NULL,
	[EntityID] [varchar](50) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_ActiveEmployees]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_ActiveEmployees](
	[TrackerEntity] [varchar](100) NULL,
	[EmployeeID] [varchar](15) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_TrackerBatching]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_TrackerBatching](
	[BatchRecordID] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[TrackerID] [varchar](100) NULL,
	[PrimaryInspectionKey] [varchar](50) NULL,
	[SecondaryInspectionKey] [varchar](50) NULL,
	[TertiaryInspectionIntKey] [int] NULL,
	[InspectionEntityID] [varchar](50) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GSNewUpdatedWorkLocations]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GSNewUpdatedWorkLocations](
	[LocationID] [varchar](15) NOT NULL PRIMARY KEY,
	[DateFound] [datetime] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_EEGeocodeTrackerResults]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_EEGeocodeTrackerResults](
	[GeocodeTrackerResults_ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[EmployeeID] [varchar](15) NULL,
	[DexID] [varchar](20) NULL,
	[HomeCity] [varchar](35) NULL,
	[HomeState] [varchar](29) NULL,
	[WorkCity] [varchar](35) NULL,
	[WorkState] [varchar](29) NULL,
	[WorkLocationWithExplicitJuris] [varchar](100) NULL,
	[InspectedBy] [varchar](50) NULL,
	[DPIChecksum] [int] NULL,
	[IsGood] [int] NULL,
	[HasError] [int] NULL,
	[HasAlert] [bit] NULL,
	[HasUncertains] [int] NULL,
	[ShouldBeUpdated] [int] NULL,
	[HasExtraCodes] [int] NULL,
	[HasMissingCodes] [int] NULL,
	[HasIncorrectCodes] [int] NULL,
	[Modified] [datetime] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_EEGeocodeTrackerResultSuggestions]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_EEGeocodeTrackerResultSuggestions](
	[GeocodeTrackerResultSuggestions_ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[GeocodeTrackerResults_ID] [int] NULL,
	[EmployeeID] [varchar](15) NULL,
	[ConflictType] [varchar](50) NULL,
	[GeoExplanation] [varchar](500) NULL,
	[ShortDescription] [varchar](500) NULL,
	[TaxType] [varchar](50) NULL,
	[TaxSubType] [varchar](50) NULL,
	[CurrentGSTaxCodeID] [varchar](50) NULL,
	[CurrentGSTaxCodeDescriptionReadable] [varchar](255) NULL,
	[CurrentTheirTaxCodeID] [varchar](50) NULL,
	[CurrentTheirTaxCodeDescriptionReadable] [varchar](255) NULL,
	[CurrentJurisdictionType] [varchar](50) NULL,
	[SuggestedGSTaxCodeID] [varchar](50) NULL,
	[SuggestedGSTaxCodeDescriptionReadable] [varchar](255) NULL,
	[SuggestedTheirTaxCodeID] [varchar](50) NULL,
	[SuggestedTheirTaxCodeDescriptionReadable] [varchar](255) NULL,
	[SuggestedJurisdictionType] [varchar](50) NULL,
	[IsCertain] [bit] NULL,
	[Modified] [datetime] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_EEGeocodeTrackerResultUncertainPossibilities]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_EEGeocodeTrackerResultUncertainPossibilities](
	[GS_EEGeocodeTrackerResultUncertainPossibilities_ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[GeocodeTrackerSuggestion_ID] [int] NULL,
	[EmployeeID] [varchar](15) NULL,
	[GSTaxCodeID] [varchar](50) NULL,
	[GSTaxCodeDescriptionReadable] [varchar](255) NULL,
	[JurisdictionType] [varchar](50) NULL,
	[TheirTaxCodeID] [varchar](50) NULL,
	[TheirTaxCodeDescriptionReadable] [varchar](255) NULL,
	[Modified] [datetime] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_EEGeocodeTrackerResultJurisdictions]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_EEGeocodeTrackerResultJurisdictions](
	[GS_EEGeocodeTrackerResultJurisdiction_ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[GeocodeTrackerResults_ID] [int] NULL,
	[EmployeeID] [varchar](15) NULL,
	[DexID] [varchar](20) NULL,
	[Jurisdiction] [varchar](100) NULL,
	[JurisAbbreviation] [varchar](50) NULL,
	[JurisName] [varchar](100) NULL,
	[JurisType] [varchar](50) NULL,
	[Segment] [varchar](50) NULL,
	[IsCertain] [bit] NULL,
	[Modified] [datetime] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_EEGeocodeIgnoredCodes]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_EEGeocodeIgnoredCodes](
	[GeocodeIgnoreID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[EmployeeID] [varchar](15) NULL,
	[GSTaxCode] [varchar](50) NULL,
	[Checksum] [int] NULL,
	[LastChangedDateOffset] [datetime] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_EEGeocodeResultResolutions]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_EEGeocodeResultResolutions](
	[GS_EEGeocodeResultResolutions_ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[EmployeeID] [varchar](15) NULL,
	[InspectedBy] [varchar](50) NULL,
	[ConflictType] [varchar](50) NULL,
	[QueuedAction] [varchar](100) NULL,
	[RepairError] [varchar](max) NULL,
	[Checksum] [int] NULL,
	[LastChangedDateOffset] [datetimeoffset](7) NULL,
	[GeocodeTrackerResults_ID] [int] NULL,
	[GeocodeTrackerResultsSuggestion_ID] [int] NULL,
	[GS_EEGeocodeTrackerResultUncertainPossibilities_ID] [int] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_EEGeocodeResultResolutionsW4Info]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_EEGeocodeResultResolutionsW4Info](
	[GS_EEGeocodeResultResolutionsW4Info_ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[GS_EEGeocodeResultResolutions_ID] [int] NULL,
	[ExemptionForBlind] [bit] NULL,
	[ExemptionForBlindSpouse] [bit] NULL,
	[ExemptionForOver65] [bit] NULL,
	[ExemptionForSelf] [bit] NULL,
	[ExemptionForSpecialAllowance] [bit] NULL,
	[ExemptionForSpouse] [bit] NULL,
	[ExemptionForSpouseOver65] [bit] NULL,
	[NumberOfExemptions] [int] NULL,
	[NumberOfDependents] [int] NULL,
	[AdditionalAllowances] [int] NULL,
	[FilingStatusCode] [varchar](10) NULL,
	[AdditionalWithholding] [decimal](19, 5) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_EEGeocodeWorkLocationsManuallyUpdated]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_EEGeocodeWorkLocationsManuallyUpdated](
	[WorkLocationID] [varchar](255) NULL,
	[manuallyUpdated] [bit] NULL,
	[LastChangedDateOffset] [datetimeoffset](7) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_IndianaHomeAddressHistory]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_IndianaHomeAddressHistory](
	[HomeAddressHistoryID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[EmployeeID] [varchar](15) NULL,
	[HomeAddressOne] [varchar](61) NULL,
	[City] [varchar](35) NULL,
	[State] [varchar](29) NULL,
	[Zip] [varchar](11) NULL,
	[Timestamp] [datetimeoffset](7) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_EmployeeAddressOverrides]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_EmployeeAddressOverrides](
	[HomeAddressOverrideID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[EmployeeID] [varchar](15) NULL,
	[HomeAddressOne] [varchar](61) NULL,
	[City] [varchar](35) NULL,
	[State] [varchar](29) NULL,
	[Zip] [varchar](11) NULL,
	[ChangeDate] [datetimeoffset](7) NULL,
	[ChangeBy] [varchar](100) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_EEAddressTrackerResults]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_EEAddressTrackerResults](
	[AddressTrackerResults_ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[EmployeeID] [varchar](15) NULL,
	[Result] [varchar](50) NULL,
	[CurrentAddressCode] [varchar](15) NULL,
	[CurrentAddressString] [varchar](500) NULL,
	[CurrentAddress1] [varchar](61) NULL,
	[CurrentAddress2] [varchar](61) NULL,
	[CurrentAddress3] [varchar](61) NULL,
	[CurrentCity] [varchar](35) NULL,
	[CurrentState] [varchar](29) NULL,
	[CurrentZipCode] [varchar](11) NULL,
	[CurrentZipExt] [varchar](6) NULL,
	[CurrentCounty] [varchar](61) NULL,
	[CurrentCountry] [varchar](61) NULL,
	[Modified] [datetime] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_EEAddressTrackerResultSuggestions]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_EEAddressTrackerResultSuggestions](
	[AddressTrackerResultSuggestions_ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[AddressTrackerResults_ID] [int] NULL,
	[EmployeeID] [varchar](15) NULL,
	[SuggestedAddressCode] [varchar](15) NULL,
	[SuggestedAddressString] [varchar](500) NULL,
	[SuggestedAddress1] [varchar](61) NULL,
	[SuggestedAddress2] [varchar](61) NULL,
	[SuggestedAddress3] [varchar](61) NULL,
	[SuggestedCity] [varchar](35) NULL,
	[SuggestedState] [varchar](29) NULL,
	[SuggestedZipCode] [varchar](11) NULL,
	[SuggestedZipExt] [varchar](6) NULL,
	[SuggestedCounty] [varchar](61) NULL,
	[SuggestedCountry] [varchar](61) NULL,
	[Modified] [datetime] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_SSNVTrackerResults]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_SSNVTrackerResults](
	[SSNVTrackerResults_ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[EmployeeID] [varchar](15) NULL,
	[CommonEmployeeID] [varchar](50) NULL,
	[BatchID] [int] NULL,
	[ErrorCode] [varchar](50) NULL,
	[ErrorString] [varchar](500) NULL,
	[Modified] [datetime] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_TrackerTaxRatesResults]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_TrackerTaxRatesResults](
	[TrackerTaxRatesResultsID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[GPLocalTaxCodeID] [varchar](7) NULL,
	[GSLocalTaxCodeID] [varchar](7) NULL,
	[Description] [varchar](100) NULL,
	[State] [varchar](29) NULL,
	[ReadableLocalTaxName] [varchar](255) NULL,
	[FirstCalculationStep] [varchar](50) NULL,
	[SecondCalculationStep] [varchar](50) NULL,
	[ThirdCalculationStep] [varchar](50) NULL,
	[FourthCalculationStep] [varchar](50) NULL,
	[FifthCalculationStep] [varchar](50) NULL,
	[ExemptionAmount] [decimal](19, 5) NULL,
	[MinimumTaxableWages] [decimal](19, 5) NULL,
	[YTDTaxableWageLimit] [decimal](19, 5) NULL,
	[LocalTaxRate] [decimal](19, 5) NULL,
	[LocalTaxAmount] [decimal](19, 5) NULL,
	[MaximumPerYear] [decimal](19, 5) NULL,
	[StandardDeductionMethod] [varchar](50) NULL,
	[StandardDeductionPercent] [decimal](19, 5) NULL,
	[StandardDeductionAmount] [decimal](19, 5) NULL,
	[StandardDeductionMaximum] [decimal](19, 5) NULL,
	[StandardDeductionMinimum] [decimal](19, 5) NULL,
	[TaxType] [varchar](50) NULL,
	[Differences] [varchar](max) NULL,
	[PerfectMatch] [bit] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_TrackerTaxRateResultsTaxTable]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_TrackerTaxRateResultsTaxTable](
	[ResultTaxTableID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[TrackerTaxRatesResultsID] [int] NULL,
	[SequenceNumber] [int] NULL,
	[TaxBracketUpperLimit] [decimal](19, 5) NULL,
	[TaxBracketAmount] [decimal](19, 5) NULL,
	[TaxBracketRate] [decimal](19, 5) NULL,
	[TaxBracketExcessWages] [decimal](19, 5) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_SickLeaveRuleSettings]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_SickLeaveRuleSettings](
	[RuleName] [varchar](100) NOT NULL PRIMARY KEY,
	[Tracking] [bit] NULL,
	[EnforceCalendarYearMax] [bit] NULL,
	[CalendarYearMaxAmount] [int] NULL,
	[EnforceCarryOverMax] [bit] NULL,
	[CarryOverMaxAmount] [int] NULL,
	[SickLeaveCode] [varchar](15) NULL,
	[SickLeaveCodeSource] [varchar](50) NULL,
	[EffectiveDate] [datetime] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_SickLeaveRuleAccrualCodes]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_SickLeaveRuleAccrualCodes](
	[RuleName] [varchar](100) NULL,
	[TimeCode] [varchar](15) NULL,
	[TimeCodeSource] [varchar](50) NULL,
	[IsMainSickLeaveCode] [bit] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_SickLeaveLocals]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_SickLeaveLocals](
	[RuleName] [varchar](100) NULL,
	[LocalCode] [varchar](15) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_SickLeaveLocations]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_SickLeaveLocations](
	[RuleName] [varchar](100) NULL,
	[WorkLocationID] [varchar](15) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_SickLeaveResults]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_SickLeaveResults](
	[EmployeeID] [varchar](15) NULL,
	[EmployeeName] [varchar](100) NULL,
	[InspectedDate] [datetime] NULL,
	[RuleName] [varchar](100) NULL,
	[RuleState] [varchar](29) NULL,
	[TimeOffCode] [varchar](15) NULL,
	[CurrentBeginningBalance] [int] NULL,
	[CurrentBalance] [int] NULL,
	[MainCodeBeginningBalance] [int] NULL,
	[MainCodeEndingBalance] [int] NULL,
	[CurrentYTDAccrual] [int] NULL,
	[CurrentYTDSickAccrual] [int] NULL,
	[RecommendedBeginningBalance] [int] NULL,
	[RecommendedBalance] [int] NULL,
	[RecommendedYTDAccrual] [int] NULL,
	[EligibilityStatus] [varchar](100) NULL,
	[ResultDescription] [varchar](max) NULL,
	[Ignored] [bit] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_SickLeaveBeginningBalances]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_SickLeaveBeginningBalances](
	[EmployeeID] [varchar](15) NULL,
	[TimeOffCode] [varchar](15) NULL,
	[YEAR] [int] NULL,
	[BeginningBalance] [int] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_EEWorkLocationHistory]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_EEWorkLocationHistory](
	[EmployeeID] [varchar](15) NULL,
	[LOCATNID] [varchar](15) NULL,
	[DateObserved] [datetime] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_WorkLocationPayHistory]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_WorkLocationPayHistory](
	[EmployeeID] [varchar](15) NULL,
	[YEAR1] [int] NULL,
	[QUARTER1] [int] NULL,
	[LOCATNID] [varchar](15) NULL,
	[PAYROLCD] [varchar](15) NULL,
	[TRXBEGDT] [datetime] NULL,
	[TRXENDDT] [datetime] NULL,
	[Hours] [decimal](19, 5) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaEligibilitySettings]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaEligibilitySettings](
	[Name] [varchar](100) NULL,
	[Value] [varchar](100) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaEligibilityPaycodes]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaEligibilityPaycodes](
	[PayCodeID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[Name] [varchar](50) NULL,
	[IsPiecework] [bit] NULL,
	[PiecesPerHour] [decimal](19, 5) NULL,
	[IsSelected] [bit] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaEligibilityStatuses]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaEligibilityStatuses](
	[StatusID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[GroupID] [int] NULL,
	[GroupName] [varchar](75) NULL,
	[EmployeeID] [varchar](20) NULL,
	[EmployeeName] [varchar](75) NULL,
	[EmployeeClass] [varchar](20) NULL,
	[EmploymentType] [varchar](20) NULL,
	[Position] [varchar](50) NULL,
	[Location] [varchar](50) NULL,
	[StatusVerificationDate] [datetime] NULL,
	[NextVerificationDate] [datetime] NULL,
	[CalculatedHireDate] [datetime] NULL,
	[StatusForThisMeasurementPeriod] [varchar](15) NULL,
	[StatusForLastMeasurementPeriod] [varchar](15) NULL,
	[DateOfStatusForLastMeasurementPeriod] [datetime] NULL,
	[EmployeeType] [varchar](50) NULL,
	[MeasurementPeriodStart] [datetime] NULL,
	[MeasurementPeriodEnd] [datetime] NULL,
	[AdministrativePeriodStart] [datetime] NULL,
	[AdministrativePeriodEnd] [datetime] NULL,
	[StabilityPeriodStart] [datetime] NULL,
	[StabilityPeriodEnd] [datetime] NULL,
	[AverageHours] [decimal](19, 5) NULL,
	[Description] [varchar](max) NULL,
	[CalculationDescription] [varchar](max) NULL,
	[Ignore] [bit] NULL,
	[ActiveResult] [bit] NULL,
	[InsertedDate] [datetime] NULL,
	[UpdatedDate] [datetime] NULL,
	[UpdatedByUser] [varchar](75) NULL,
	[LastInspected] [datetime] NULL,
	[InspectedByMachine] [varchar](100) NULL,
	[InspectedByUser] [varchar](100) NULL,
	[HoursWorkedPerWeek] [varchar](2000) NULL,
	[IsAutomaticallyFullTime] [bit] NULL,
	[IsInInitialMeasurementPeriod] [bit] NULL,
	[Acknowledged] [bit] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaEmployeeStatusesGroupInfo]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaEmployeeStatusesGroupInfo](
	[GS_AcaEligibilityStatusID] [int] NULL,
	[CompanyID] [varchar](20) NULL,
	[EmployeeID] [varchar](20) NULL,
	[EmployeeName] [varchar](75) NULL,
	[EmployeeClass] [varchar](20) NULL,
	[EmploymentType] [varchar](20) NULL,
	[GroupID] [int] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaMeasurementGroups]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaMeasurementGroups](
	[GroupID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[Name] [varchar](75) NULL,
	[CalculationPeriodUnits] [varchar](25) NULL,
	[PeriodLength] [int] NULL,
	[StartDate] [datetime] NULL,
	[WeekdayStart] [varchar](10) NULL,
	[AdministrativePeriodLength] [int] NULL,
	[StabilityStartOnMonthAfterAdminLength] [bit] NULL,
	[StabilityLengthFullTime] [int] NULL,
	[StabilityLengthNonFullTime] [int] NULL,
	[AggMeasurementGroupID] [int] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaMeasurementGroupValues]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaMeasurementGroupValues](
	[GroupID] [int] NULL,
	[ValueCategory] [varchar](50) NULL,
	[Value] [varchar](100) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_EEFullTimeGroupHistory]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_EEFullTimeGroupHistory](
	[EmployeeID] [varchar](20) NULL,
	[EmployeeClass] [varchar](20) NULL,
	[EmploymentType] [varchar](20) NULL,
	[DateObserved] [datetime] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaDependents]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaDependents](
	[DependentID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[EmployeeID] [varchar](20) NULL,
	[DependentNumber] [int] NULL,
	[Active] [bit] NULL,
	[FirstName] [varchar](30) NULL,
	[LastName] [varchar](50) NULL,
	[MiddleName] [varchar](30) NULL,
	[SocialSecurityNumber] [varchar](15) NULL,
	[BirthDate] [datetime] NULL,
	[Gender] [varchar](10) NULL,
	[Relationship] [varchar](20) NULL,
	[HomePhone] [varchar](21) NULL,
	[WorkPhone] [varchar](21) NULL,
	[WorkPhoneExt] [varchar](10) NULL,
	[Address1] [varchar](61) NULL,
	[Address2] [varchar](61) NULL,
	[Address3] [varchar](61) NULL,
	[City] [varchar](35) NULL,
	[State] [varchar](29) NULL,
	[ZipCode] [varchar](11) NULL,
	[FullTimeStudent] [bit] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaDependentCoverages]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaDependentCoverages](
	[DependentID] [int] NULL,
	[BenefitCode] [varchar](15) NULL,
	[CoverageStartDate] [datetime] NULL,
	[CoverageEndDate] [datetime] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaCoveredIndividualUserEdit]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaCoveredIndividualUserEdit](
	[DependentID] [int] NULL,
	[CoverageStartDate] [date] NULL,
	[CoverageEndDate] [date] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_Aca1095]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_Aca1095](
	[AcaYear] [int] NULL,
	[EmployeeID] [varchar](20) NULL,
	[Month1Coverage] [int] NULL,
	[Month2Coverage] [int] NULL,
	[Month3Coverage] [int] NULL,
	[Month4Coverage] [int] NULL,
	[Month5Coverage] [int] NULL,
	[Month6Coverage] [int] NULL,
	[Month7Coverage] [int] NULL,
	[Month8Coverage] [int] NULL,
	[Month9Coverage] [int] NULL,
	[Month10Coverage] [int] NULL,
	[Month11Coverage] [int] NULL,
	[Month12Coverage] [int] NULL,
	[Month1MVCost] [varchar](20) NULL,
	[Month2MVCost] [varchar](20) NULL,
	[Month3MVCost] [varchar](20) NULL,
	[Month4MVCost] [varchar](20) NULL,
	[Month5MVCost] [varchar](20) NULL,
	[Month6MVCost] [varchar](20) NULL,
	[Month7MVCost] [varchar](20) NULL,
	[Month8MVCost] [varchar](20) NULL,
	[Month9MVCost] [varchar](20) NULL,
	[Month10MVCost] [varchar](20) NULL,
	[Month11MVCost] [varchar](20) NULL,
	[Month12MVCost] [varchar](20) NULL,
	[Month1SafeHarbor] [varchar](10) NULL,
	[Month2SafeHarbor] [varchar](10) NULL,
	[Month3SafeHarbor] [varchar](10) NULL,
	[Month4SafeHarbor] [varchar](10) NULL,
	[Month5SafeHarbor] [varchar](10) NULL,
	[Month6SafeHarbor] [varchar](10) NULL,
	[Month7SafeHarbor] [varchar](10) NULL,
	[Month8SafeHarbor] [varchar](10) NULL,
	[Month9SafeHarbor] [varchar](10) NULL,
	[Month10SafeHarbor] [varchar](10) NULL,
	[Month11SafeHarbor] [varchar](10) NULL,
	[Month12SafeHarbor] [varchar](10) NULL,
	[SelfInsuredIndicator] [bit] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_Aca1095Dependents]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_Aca1095Dependents](
	[AcaDependentID] [int] NULL,
	[EmployeeID] [varchar](20) NULL,
	[DependentNumber] [int] NULL,
	[FirstName] [varchar](30) NULL,
	[MiddleName] [varchar](30) NULL,
	[LastName] [varchar](50) NULL,
	[SocialSecurityNumber] [varchar](15) NULL,
	[BirthDate] [datetime] NULL,
	[Gender] [varchar](10) NULL,
	[Relationship] [varchar](20) NULL,
	[Year] [int] NULL,
	[Month1Covered] [bit] NULL,
	[Month2Covered] [bit] NULL,
	[Month3Covered] [bit] NULL,
	[Month4Covered] [bit] NULL,
	[Month5Covered] [bit] NULL,
	[Month6Covered] [bit] NULL,
	[Month7Covered] [bit] NULL,
	[Month8Covered] [bit] NULL,
	[Month9Covered] [bit] NULL,
	[Month10Covered] [bit] NULL,
	[Month11Covered] [bit] NULL,
	[Month12Covered] [bit] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaEmployeeCoverageResults]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaEmployeeCoverageResults](
	[EmployeeId] [varchar](20) NULL,
	[Year] [int] NULL,
	[IgnoredDate] [datetime] NULL,
	[FullTimeStatus] [varchar](50) NULL,
	[CoverageOffered] [varchar](10) NULL,
	[CoverageStatus] [varchar](50) NULL,
	[MemberOfAutomaticFullTimeGroup] [bit] NULL,
	[EmployeeType] [varchar](50) NULL,
	[FullTimeStartDate] [datetime] NULL,
	[StabilityStart] [datetime] NULL,
	[StabilityEnd] [datetime] NULL,
	[MECSelfDesc] [varchar](255) NULL,
	[MECDepDesc] [varchar](255) NULL,
	[MinValDesc] [varchar](255) NULL,
	[AffordDesc] [varchar](255) NULL,
	[MeasurementPeriodEnd] [datetime] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaCoverageOfferOverrides]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaCoverageOfferOverrides](
	[GS_AcaCoverageOfferOverridesID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[EmployeeID] [varchar](20) NULL,
	[BenefitCode] [varchar](15) NULL,
	[Deleted] [bit] NULL,
	[StartDate] [datetime] NULL,
	[EndDate] [datetime] NULL,
	[EmployeeOnlyMonthlyCost] [decimal](19, 5) NULL,
	[IsEnrolled] [tinyint] NULL,
	[IsPayroll] [tinyint] NULL,
	[AssociatedHistoryRow] [int] NULL,
	[RowCreated] [datetime] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaPayrollBenefitHistory]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaPayrollBenefitHistory](
	[BenefitHistoryID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[EmployeeID] [varchar](20) NULL,
	[BenefitCode] [varchar](15) NULL,
	[StartDate] [datetime] NULL,
	[EndDate] [datetime] NULL,
	[EmployeeAmount] [decimal](19, 5) NULL,
	[EnrollmentOption] [varchar](50) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaHistoricalDefaultCosts]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaHistoricalDefaultCosts](
	[Code] [varchar](15) NULL,
	[Start] [datetime] NULL,
	[End] [datetime] NULL,
	[EmployeeCost] [decimal](19, 5) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaSettings_PlanGroups]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaSettings_PlanGroups](
	[PlanGroupID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[PlanGroupName] [varchar](100) NULL,
	[employeeOnlyCode] [varchar](15) NULL,
	[AutoAssign] [bit] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaSettings_PlanGroupAutoOptions]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaSettings_PlanGroupAutoOptions](
	[PlanGroupID] [int] NULL,
	[Category] [varchar](50) NULL,
	[Value] [varchar](100) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaSettings_CoverageCodes]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaSettings_CoverageCodes](
	[CODE] [varchar](15) NULL,
	[MEC] [bit] NULL,
	[MV] [bit] NULL,
	[CoverageLevel] [varchar](50) NULL,
	[EmployeeOnlyCode] [varchar](15) NULL,
	[IsSelfInsured] [bit] NULL,
	[OffersConditionalSpousalCoverage] [bit] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaSafeHarborGroups]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaSafeHarborGroups](
	[SafeHarborGroupID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[SafeHarborGroupName] [varchar](100) NULL,
	[SafeHarborType] [varchar](50) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaSafeHarborGroupValues]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaSafeHarborGroupValues](
	[SafeHarborGroupID] [int] NULL,
	[SafeHarborGroupValueType] [varchar](50) NULL,
	[SafeHarborGroupValue] [varchar](100) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaSafeHarborPayCodes]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaSafeHarborPayCodes](
	[SafeHarborGroupID] [int] NULL,
	[SafeHarborPayCode] [varchar](15) NULL
) ON [PRIMARY]
GO

/* Company row of the system database's company list, for joins from this company database */
IF OBJECT_ID(N'[dbo].[GSCompanyView]', N'V') IS NOT NULL DROP VIEW [dbo].[GSCompanyView]
GO
DECLARE @SystemDB sysname
IF OBJECT_ID(N'[dbo].[SY00100]', N'U') IS NOT NULL
	SELECT TOP 1 @SystemDB = RTRIM(DBNAME) FROM SY00100
IF ISNULL(@SystemDB, '') = ''
	SET @SystemDB = 'DYNAMICS'
EXEC('CREATE VIEW [dbo].[GSCompanyView] AS SELECT CMPANYID, INTERID, CMPNYNAM, LOCATNID, CITY, STATE FROM [' + @SystemDB + ']..SY01500 WHERE INTERID = DB_NAME()')
GO

/* Employees' work locations joined with their pay history, for the sick leave tracker */
IF OBJECT_ID(N'[dbo].[GS_WorkLocationPayHistoryView]', N'V') IS NOT NULL DROP VIEW [dbo].[GS_WorkLocationPayHistoryView]
GO
CREATE VIEW [dbo].[GS_WorkLocationPayHistoryView] AS
SELECT h.EMPLOYID AS EmployeeID, h.YEAR1 AS YEAR1, (MONTH(h.TRXENDDT) - 1) / 3 + 1 AS QUARTER1,
	ISNULL((SELECT TOP 1 w.LOCATNID FROM GS_EEWorkLocationHistory w WHERE w.EmployeeID = h.EMPLOYID AND w.DateObserved <= h.TRXENDDT ORDER BY w.DateObserved DESC), e.LOCATNID) AS LOCATNID,
	h.PAYROLCD AS PAYROLCD, h.TRXBEGDT AS TRXBEGDT, h.TRXENDDT AS TRXENDDT, h.UNTSTOPY AS Hours
FROM UPR30300 h
JOIN UPR00100 e ON e.EMPLOYID = h.EMPLOYID
WHERE h.PYRLRTYP = 1
GO

/* One batch of a tracker's queued inspections */
IF OBJECT_ID(N'[dbo].[GS_TrackerBatch]', N'IF') IS NOT NULL DROP FUNCTION [dbo].[GS_TrackerBatch]
GO
CREATE FUNCTION [dbo].[GS_TrackerBatch] (@TrackerID varchar(100), @EntityID varchar(50))
RETURNS TABLE
AS
RETURN (
	SELECT BatchRecordID, TrackerID, PrimaryInspectionKey AS PrimaryInspectionID, SecondaryInspectionKey AS SecondaryInspectionID,
		TertiaryInspectionIntKey AS TertiaryInspectionIntID, InspectionEntityID
	FROM GS_TrackerBatching
	WHERE TrackerID = @TrackerID AND InspectionEntityID = @EntityID
)
GO

/* Queued tax code inspections whose results match a results filter ('All' keeps every result) */
IF OBJECT_ID(N'[dbo].[GS_EEGeocodeFilteredResults]', N'IF') IS NOT NULL DROP FUNCTION [dbo].[GS_EEGeocodeFilteredResults]
GO
CREATE FUNCTION [dbo].[GS_EEGeocodeFilteredResults] (@trackerID varchar(100), @inspectedByUser varchar(50), @filterText varchar(50))
RETURNS TABLE
AS
RETURN (
	SELECT b.BatchRecordID, b.PrimaryInspectionKey AS PrimaryInspectionID, b.SecondaryInspectionKey AS SecondaryInspectionID, b.TertiaryInspectionIntKey AS TertiaryInspectionIntID
	FROM GS_TrackerBatching b
	JOIN GS_EEGeocodeTrackerResults r ON r.EmployeeID = b.PrimaryInspectionKey
	WHERE b.TrackerID = @trackerID AND b.InspectionEntityID = @inspectedByUser AND r.InspectedBy = ''
		AND (@filterText = 'All'
			OR (@filterText = 'IsGood' AND r.IsGood = 1)
			OR (@filterText = 'HasError' AND r.HasError = 1)
			OR (@filterText = 'HasAlert' AND r.HasAlert = 1)
			OR (@filterText = 'HasUncertains' AND r.HasUncertains = 1)
			OR (@filterText = 'ShouldBeUpdated' AND r.ShouldBeUpdated = 1)
			OR (@filterText = 'HasExtraCodes' AND r.HasExtraCodes = 1)
			OR (@filterText = 'HasMissingCodes' AND r.HasMissingCodes = 1)
			OR (@filterText = 'HasIncorrectCodes' AND r.HasIncorrectCodes = 1))
)
GO

/* Sick leave hours and balances per employee and rule for a payroll year (balances and accruals in hundredths of an hour); when GP holds the balance of the rule's time off code (payroll sick or vacation), that balance is the ending balance and counts as accrued */
IF OBJECT_ID(N'[dbo].[GS_EmployeeSickLeaveInfo]', N'IF') IS NOT NULL DROP FUNCTION [dbo].[GS_EmployeeSickLeaveInfo]
GO
CREATE FUNCTION [dbo].[GS_EmployeeSickLeaveInfo] (@Year int)
RETURNS TABLE
AS
RETURN (
	SELECT @Year AS YEAR1, r.EmployeeID, r.RuleName,
		CAST(ISNULL((SELECT SUM(bb.BeginningBalance) FROM GS_SickLeaveBeginningBalances bb JOIN GS_SickLeaveRuleAccrualCodes ac ON ac.RuleName = r.RuleName AND ac.TimeCode = bb.TimeOffCode
			WHERE bb.EmployeeID = r.EmployeeID AND bb.[YEAR] = @Year), 0) AS decimal(19, 5)) AS BeginningBalance,
		CAST(ISNULL(CASE s.SickLeaveCode WHEN 'PR_SICK' THEN e.SIKTIMAV WHEN 'PR_VACATION' THEN e.VACAVLBL END, ISNULL((SELECT SUM(bb.BeginningBalance) FROM GS_SickLeaveBeginningBalances bb JOIN GS_SickLeaveRuleAccrualCodes ac ON ac.RuleName = r.RuleName AND ac.TimeCode = bb.TimeOffCode
			WHERE bb.EmployeeID = r.EmployeeID AND bb.[YEAR] = @Year), 0)
			+ ISNULL((SELECT SUM(h.UNTSTOPY) * 100 FROM UPR30300 h JOIN GS_SickLeaveRuleAccrualCodes ac ON ac.RuleName = r.RuleName AND ac.TimeCode = h.PAYROLCD
			WHERE h.EMPLOYID = r.EmployeeID AND h.YEAR1 = @Year AND h.PYRLRTYP = 1), 0)) AS decimal(19, 5)) AS EndingBalance,
		CAST(ISNULL((SELECT SUM(bb.BeginningBalance) FROM GS_SickLeaveBeginningBalances bb JOIN GS_SickLeaveRuleAccrualCodes ac ON ac.RuleName = r.RuleName AND ac.TimeCode = bb.TimeOffCode AND ac.IsMainSickLeaveCode = 1
			WHERE bb.EmployeeID = r.EmployeeID AND bb.[YEAR] = @Year), 0) AS decimal(19, 5)) AS MainCodeBeginningBalance,
		CAST(ISNULL((SELECT SUM(bb.BeginningBalance) FROM GS_SickLeaveBeginningBalances bb JOIN GS_SickLeaveRuleAccrualCodes ac ON ac.RuleName = r.RuleName AND ac.TimeCode = bb.TimeOffCode AND ac.IsMainSickLeaveCode = 1
			WHERE bb.EmployeeID = r.EmployeeID AND bb.[YEAR] = @Year), 0)
			+ ISNULL((SELECT SUM(h.UNTSTOPY) * 100 FROM UPR30300 h JOIN GS_SickLeaveRuleAccrualCodes ac ON ac.RuleName = r.RuleName AND ac.TimeCode = h.PAYROLCD AND ac.IsMainSickLeaveCode = 1
			WHERE h.EMPLOYID = r.EmployeeID AND h.YEAR1 = @Year AND h.PYRLRTYP = 1), 0) AS decimal(19, 5)) AS MainCodeEndingBalance,
		CAST(ISNULL((SELECT SUM(h.UNTSTOPY) * 100 FROM UPR30300 h JOIN GS_SickLeaveRuleAccrualCodes ac ON ac.RuleName = r.RuleName AND ac.TimeCode = h.PAYROLCD AND ac.IsMainSickLeaveCode = 1
			WHERE h.EMPLOYID = r.EmployeeID AND h.YEAR1 = @Year AND h.PYRLRTYP = 1 AND h.UNTSTOPY > 0), 0) AS decimal(19, 5)) AS YTDMainCodeAccrued,
		CAST(ISNULL(CASE s.SickLeaveCode WHEN 'PR_SICK' THEN e.SIKTIMAV WHEN 'PR_VACATION' THEN e.VACAVLBL END, 0) + ISNULL((SELECT SUM(h.UNTSTOPY) * 100 FROM UPR30300 h JOIN GS_SickLeaveRuleAccrualCodes ac ON ac.RuleName = r.RuleName AND ac.TimeCode = h.PAYROLCD
			WHERE h.EMPLOYID = r.EmployeeID AND h.YEAR1 = @Year AND h.PYRLRTYP = 1 AND h.UNTSTOPY > 0), 0) AS decimal(19, 5)) AS YTDTotalSickLeaveHoursAccrued,
		CAST(ISNULL((SELECT SUM(w.Hours) FROM GS_WorkLocationPayHistory w WHERE w.EmployeeID = r.EmployeeID AND w.YEAR1 = @Year AND w.QUARTER1 = 1), 0) AS decimal(19, 5)) AS Quarter1HoursWorked,
		CAST(ISNULL((SELECT SUM(w.Hours) FROM GS_WorkLocationPayHistory w WHERE w.EmployeeID = r.EmployeeID AND w.YEAR1 = @Year AND w.QUARTER1 = 2), 0) AS decimal(19, 5)) AS Quarter2HoursWorked,
		CAST(ISNULL((SELECT SUM(w.Hours) FROM GS_WorkLocationPayHistory w WHERE w.EmployeeID = r.EmployeeID AND w.YEAR1 = @Year AND w.QUARTER1 = 3), 0) AS decimal(19, 5)) AS Quarter3HoursWorked,
		CAST(ISNULL((SELECT SUM(w.Hours) FROM GS_WorkLocationPayHistory w WHERE w.EmployeeID = r.EmployeeID AND w.YEAR1 = @Year AND w.QUARTER1 = 4), 0) AS decimal(19, 5)) AS Quarter4HoursWorked,
		CAST(ISNULL((SELECT SUM(w.Hours) FROM GS_WorkLocationPayHistory w WHERE w.EmployeeID = r.EmployeeID AND w.YEAR1 = @Year - 1 AND w.QUARTER1 = 4), 0) AS decimal(19, 5)) AS LastYearQuarter4HoursWorked,
		CAST(ISNULL((SELECT SUM(w.Hours) FROM GS_WorkLocationPayHistory w WHERE w.EmployeeID = r.EmployeeID), 0) AS decimal(19, 5)) AS TotalHoursOfEmployment,
		CAST(ISNULL((SELECT SUM(w.Hours) FROM GS_WorkLocationPayHistory w JOIN GS_SickLeaveLocations sl ON sl.RuleName = r.RuleName AND sl.WorkLocationID = w.LOCATNID WHERE w.EmployeeID = r.EmployeeID), 0) AS decimal(19, 5)) AS TotalRuleHoursWorked,
		CAST(ISNULL((SELECT SUM(w.Hours) FROM GS_WorkLocationPayHistory w WHERE w.EmployeeID = r.EmployeeID AND w.TRXENDDT < DATEADD(day, 90, e.STRTDATE)), 0) AS decimal(19, 5)) AS First90DaysHoursWorked,
		CAST(ISNULL((SELECT SUM(w.Hours) FROM GS_WorkLocationPayHistory w JOIN GS_SickLeaveLocations sl ON sl.RuleName = r.RuleName AND sl.WorkLocationID = w.LOCATNID WHERE w.EmployeeID = r.EmployeeID AND w.TRXENDDT < DATEADD(day, 90, e.STRTDATE)), 0) AS decimal(19, 5)) AS First90DaysRuleHoursWorked
	FROM GS_EmployeeSickRules r
	JOIN UPR00100 e ON e.EMPLOYID = r.EmployeeID
	JOIN GS_SickLeaveRuleSettings s ON s.RuleName = r.RuleName
)
GO

/* Upsert of one cached checksum */
IF OBJECT_ID(N'[dbo].[GSUpdateDPIChecksum]', N'P') IS NOT NULL DROP PROCEDURE [dbo].[GSUpdateDPIChecksum]
GO
CREATE PROCEDURE [dbo].[GSUpdateDPIChecksum]
	@PrimaryID varchar(50), @SecondaryID varchar(50), @ChecksumKey varchar(100), @NewChecksum int, @ReasonForChange varchar(50)
AS
BEGIN
	SET NOCOUNT ON
	IF EXISTS (SELECT 1 FROM GSDPIChecksums WHERE PrimaryID = @PrimaryID AND SecondaryID = ISNULL(@SecondaryID, '') AND ChecksumKey = @ChecksumKey)
		UPDATE GSDPIChecksums SET CachedChecksum = @NewChecksum, LastChangedReason = @ReasonForChange, LastChangedDateOffset = SYSDATETIMEOFFSET(), LastCompareDateOffset = SYSDATETIMEOFFSET()
		WHERE PrimaryID = @PrimaryID AND SecondaryID = ISNULL(@SecondaryID, '') AND ChecksumKey = @ChecksumKey
	ELSE
		INSERT INTO GSDPIChecksums (PrimaryID, SecondaryID, ChecksumKey, CachedChecksum, LastChangedReason, LastChangedDateOffset, LastCompareDateOffset)
		VALUES (@PrimaryID, ISNULL(@SecondaryID, ''), @ChecksumKey, @NewChecksum, @ReasonForChange, SYSDATETIMEOFFSET(), SYSDATETIMEOFFSET())
END
GO

/* Empties a tracker's inspection queue for one entity before a new inspection */
IF OBJECT_ID(N'[dbo].[GS_ResetTrackerForEntityInspection]', N'P') IS NOT NULL DROP PROCEDURE [dbo].[GS_ResetTrackerForEntityInspection]
GO
CREATE PROCEDURE [dbo].[GS_ResetTrackerForEntityInspection]
	@TrackerID varchar(100), @InspectionEntityID varchar(50)
AS
BEGIN
	SET NOCOUNT ON
	DELETE FROM GS_TrackerBatching WHERE TrackerID = @TrackerID AND InspectionEntityID = @InspectionEntityID
END
GO

/* Latest audit trail row of an action module */
IF OBJECT_ID(N'[dbo].[GSGetLatestAuditForAction]', N'P') IS NOT NULL DROP PROCEDURE [dbo].[GSGetLatestAuditForAction]
GO
CREATE PROCEDURE [dbo].[GSGetLatestAuditForAction]
	@ACTIONMODULE varchar(50)
AS
BEGIN
	SET NOCOUNT ON
	SELECT TOP 1 ACTIONID, ACTIONMODULE, DESCRIPTION, TIMESTAMPUTC, USERID, GPCODEREFERENCED
	FROM GSAUDITTRAIL WHERE ACTIONMODULE = @ACTIONMODULE ORDER BY TIMESTAMPUTC DESC, ACTIONID DESC
END
GO

/* Stores a tax code inspection result, replacing the employee's unfinalized one, and returns its ID */
IF OBJECT_ID(N'[dbo].[GS_RefreshEEGeocodeTrackerResultsFiltered]', N'P') IS NOT NULL DROP PROCEDURE [dbo].[GS_RefreshEEGeocodeTrackerResultsFiltered]
GO
CREATE PROCEDURE [dbo].[GS_RefreshEEGeocodeTrackerResultsFiltered]
	@EmployeeID varchar(15), @DexID int, @HomeCity varchar(35), @HomeState varchar(29), @WorkCity varchar(35), @WorkState varchar(29),
	@WorkLocationWithExplicitJuris varchar(100), @InspectedBy varchar(50), @DPIChecksum int, @IsGood int, @HasError int, @HasAlert bit,
	@HasUncertains int, @ShouldBeUpdated int, @HasExtraCodes int, @HasMissingCodes int, @HasIncorrectCodes int
AS
BEGIN
	SET NOCOUNT ON
	DELETE u FROM GS_EEGeocodeTrackerResultUncertainPossibilities u
		JOIN GS_EEGeocodeTrackerResultSuggestions s ON s.GeocodeTrackerResultSuggestions_ID = u.GeocodeTrackerSuggestion_ID
		JOIN GS_EEGeocodeTrackerResults r ON r.GeocodeTrackerResults_ID = s.GeocodeTrackerResults_ID
		WHERE r.EmployeeID = @EmployeeID AND r.InspectedBy = @InspectedBy
	DELETE s FROM GS_EEGeocodeTrackerResultSuggestions s
		JOIN GS_EEGeocodeTrackerResults r ON r.GeocodeTrackerResults_ID = s.GeocodeTrackerResults_ID
		WHERE r.EmployeeID = @EmployeeID AND r.InspectedBy = @InspectedBy
	DELETE j FROM GS_EEGeocodeTrackerResultJurisdictions j
		JOIN GS_EEGeocodeTrackerResults r ON r.GeocodeTrackerResults_ID = j.GeocodeTrackerResults_ID
		WHERE r.EmployeeID = @EmployeeID AND r.InspectedBy = @InspectedBy
	DELETE FROM GS_EEGeocodeTrackerResults WHERE EmployeeID = @EmployeeID AND InspectedBy = @InspectedBy
	INSERT INTO GS_EEGeocodeTrackerResults (EmployeeID, DexID, HomeCity, HomeState, WorkCity, WorkState, WorkLocationWithExplicitJuris, InspectedBy, DPIChecksum,
		IsGood, HasError, HasAlert, HasUncertains, ShouldBeUpdated, HasExtraCodes, HasMissingCodes, HasIncorrectCodes, Modified)
	VALUES (@EmployeeID, CAST(@DexID AS varchar(20)), @HomeCity, @HomeState, @WorkCity, @WorkState, @WorkLocationWithExplicitJuris, @InspectedBy, @DPIChecksum,
		@IsGood, @HasError, @HasAlert, @HasUncertains, @ShouldBeUpdated, @HasExtraCodes, @HasMissingCodes, @HasIncorrectCodes, GETDATE())
	SELECT CAST(SCOPE_IDENTITY() AS int)
END
GO

/* Records a new row whenever an Indiana employee's home address differs from the last one recorded */
IF OBJECT_ID(N'[dbo].[GS_LogIndianaHomeAddressHistory]', N'P') IS NOT NULL DROP PROCEDURE [dbo].[GS_LogIndianaHomeAddressHistory]
GO
CREATE PROCEDURE [dbo].[GS_LogIndianaHomeAddressHistory]
AS
BEGIN
	SET NOCOUNT ON
	INSERT INTO GS_IndianaHomeAddressHistory (EmployeeID, HomeAddressOne, City, State, Zip, [Timestamp])
	SELECT e.EMPLOYID, RTRIM(a.ADDRESS1), RTRIM(a.CITY), RTRIM(a.STATE), RTRIM(a.ZIPCODE), SYSDATETIMEOFFSET()
	FROM UPR00100 e
	JOIN UPR00102 a ON a.EMPLOYID = e.EMPLOYID AND a.ADRSCODE = e.ADRSCODE
	WHERE RTRIM(a.STATE) IN ('IN', 'INDIANA')
		AND NOT EXISTS (SELECT 1 FROM GS_IndianaHomeAddressHistory h
			WHERE h.EmployeeID = e.EMPLOYID
				AND h.HomeAddressHistoryID = (SELECT MAX(h2.HomeAddressHistoryID) FROM GS_IndianaHomeAddressHistory h2 WHERE h2.EmployeeID = e.EMPLOYID)
				AND h.HomeAddressOne = RTRIM(a.ADDRESS1) AND h.City = RTRIM(a.CITY) AND h.State = RTRIM(a.STATE) AND h.Zip = RTRIM(a.ZIPCODE))
END
GO

/* An employee's Indiana home addresses in effect during a payroll year */
IF OBJECT_ID(N'[dbo].[GS_GetIndianaHomeAddressHistory]', N'P') IS NOT NULL DROP PROCEDURE [dbo].[GS_GetIndianaHomeAddressHistory]
GO
CREATE PROCEDURE [dbo].[GS_GetIndianaHomeAddressHistory]
	@PayrollYear int, @EmployeeId varchar(15)
AS
BEGIN
	SET NOCOUNT ON
	SELECT HomeAddressHistoryID, EmployeeID, HomeAddressOne, City, State, Zip, [Timestamp]
	FROM GS_IndianaHomeAddressHistory
	WHERE EmployeeID = @EmployeeId AND YEAR([Timestamp]) <= @PayrollYear
	ORDER BY [Timestamp]
END
GO

/* Every employee with the home address and the override the user entered for the tax code recommendations, if any */
IF OBJECT_ID(N'[dbo].[GS_GetEmployeeAddressOverrides]', N'P') IS NOT NULL DROP PROCEDURE [dbo].[GS_GetEmployeeAddressOverrides]
GO
CREATE PROCEDURE [dbo].[GS_GetEmployeeAddressOverrides]
AS
BEGIN
	SET NOCOUNT ON
	SELECT ISNULL(o.HomeAddressOverrideID, 0) AS HomeAddressOverrideID, RTRIM(e.EMPLOYID) AS EmployeeID,
		RTRIM(a.ADDRESS1) + ', ' + RTRIM(a.CITY) + ', ' + RTRIM(a.STATE) + ' ' + RTRIM(a.ZIPCODE) AS EmployeeAddress,
		o.HomeAddressOne, o.City, o.State, o.Zip, o.ChangeDate, o.ChangeBy
	FROM UPR00100 e
	LEFT JOIN UPR00102 a ON a.EMPLOYID = e.EMPLOYID AND a.ADRSCODE = e.ADRSCODE
	LEFT JOIN GS_EmployeeAddressOverrides o ON o.EmployeeID = e.EMPLOYID
	ORDER BY e.EMPLOYID
END
GO

IF OBJECT_ID(N'[dbo].[GS_GetEmployeeAddressOverride]', N'P') IS NOT NULL DROP PROCEDURE [dbo].[GS_GetEmployeeAddressOverride]
GO
CREATE PROCEDURE [dbo].[GS_GetEmployeeAddressOverride]
	@EmployeeId varchar(15)
AS
BEGIN
	SET NOCOUNT ON
	SELECT TOP 1 o.HomeAddressOverrideID, o.EmployeeID, RTRIM(e.FRSTNAME) + ' ' + RTRIM(e.LASTNAME) AS EmployeeAddress, o.HomeAddressOne, o.City, o.State, o.Zip, o.ChangeDate, o.ChangeBy
	FROM GS_EmployeeAddressOverrides o
	LEFT JOIN UPR00100 e ON e.EMPLOYID = o.EmployeeID
	WHERE o.EmployeeID = @EmployeeId
	ORDER BY o.ChangeDate DESC
END
GO

IF OBJECT_ID(N'[dbo].[GS_SetEmployeeAddressOverride]', N'P') IS NOT NULL DROP PROCEDURE [dbo].[GS_SetEmployeeAddressOverride]
GO
CREATE PROCEDURE [dbo].[GS_SetEmployeeAddressOverride]
	@EmployeeId varchar(15), @HomeAddressOne varchar(61), @City varchar(35), @State varchar(29), @Zip varchar(11), @ChangeBy varchar(100)
AS
BEGIN
	SET NOCOUNT ON
	DELETE FROM GS_EmployeeAddressOverrides WHERE EmployeeID = @EmployeeId
	INSERT INTO GS_EmployeeAddressOverrides (EmployeeID, HomeAddressOne, City, State, Zip, ChangeDate, ChangeBy)
	VALUES (@EmployeeId, @HomeAddressOne, @City, @State, @Zip, SYSDATETIMEOFFSET(), @ChangeBy)
END
GO

IF OBJECT_ID(N'[dbo].[GS_DeleteEmployeeAddressOverrides]', N'P') IS NOT NULL DROP PROCEDURE [dbo].[GS_DeleteEmployeeAddressOverrides]
GO
CREATE PROCEDURE [dbo].[GS_DeleteEmployeeAddressOverrides]
	@EmployeeId varchar(15)
AS
BEGIN
	SET NOCOUNT ON
	DELETE FROM GS_EmployeeAddressOverrides WHERE EmployeeID = @EmployeeId
END
GO

/* Work locations whose address or jurisdictions changed since their checksum was cached */
IF OBJECT_ID(N'[dbo].[GSGetNewUpdatedWorkLocations]', N'P') IS NOT NULL DROP PROCEDURE [dbo].[GSGetNewUpdatedWorkLocations]
GO
CREATE PROCEDURE [dbo].[GSGetNewUpdatedWorkLocations]
AS
BEGIN
	SET NOCOUNT ON
	DELETE FROM GSNewUpdatedWorkLocations
	INSERT INTO GSNewUpdatedWorkLocations (LocationID, DateFound)
	SELECT DISTINCT RTRIM(l.LOCATNID), GETDATE()
	FROM SY00600 l
	JOIN GSCompanyView c ON c.CMPANYID = l.CMPANYID
	LEFT JOIN GSDPIChecksums h ON h.ChecksumKey = 'WorkLocationsGeocoder' AND h.PrimaryID = RTRIM(l.LOCATNID) AND h.SecondaryID = ''
	WHERE LEN(RTRIM(l.LOCATNID)) > 0
		AND (h.CachedChecksum IS NULL OR h.CachedChecksum <> CHECKSUM(LTRIM(RTRIM(l.ADDRESS1)), LTRIM(RTRIM(l.STATE)), LEFT(LTRIM(RTRIM(l.ZIPCODE)), 5)))
	SELECT LocationID FROM GSNewUpdatedWorkLocations ORDER BY LocationID
END
GO

/* Caches a work location's address checksum and takes it off the changed list */
IF OBJECT_ID(N'[dbo].[GSRefreshWorkLocationChecksums]', N'P') IS NOT NULL DROP PROCEDURE [dbo].[GSRefreshWorkLocationChecksums]
GO
CREATE PROCEDURE [dbo].[GSRefreshWorkLocationChecksums]
	@LocationID varchar(15)
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @Checksum int
	SELECT TOP 1 @Checksum = CHECKSUM(LTRIM(RTRIM(l.ADDRESS1)), LTRIM(RTRIM(l.STATE)), LEFT(LTRIM(RTRIM(l.ZIPCODE)), 5))
	FROM SY00600 l JOIN GSCompanyView c ON c.CMPANYID = l.CMPANYID
	WHERE l.LOCATNID = @LocationID
	IF @Checksum IS NOT NULL
		EXEC GSUpdateDPIChecksum @PrimaryID = @LocationID, @SecondaryID = '', @ChecksumKey = 'WorkLocationsGeocoder', @NewChecksum = @Checksum, @ReasonForChange = 'WorkLocationJurisdictionUpdate'
	DELETE FROM GSNewUpdatedWorkLocations WHERE LocationID = @LocationID
END
GO

/* Stores an address verification result, replacing the employee's previous one, and returns its ID */
IF OBJECT_ID(N'[dbo].[GS_RefreshEEAddressTrackerResults]', N'P') IS NOT NULL DROP PROCEDURE [dbo].[GS_RefreshEEAddressTrackerResults]
GO
CREATE PROCEDURE [dbo].[GS_RefreshEEAddressTrackerResults]
	@EmployeeID varchar(15), @CurrentAddressCode varchar(15), @Result varchar(50), @CurrentAddressString varchar(500),
	@CurrentAddress1 varchar(61), @CurrentAddress2 varchar(61), @CurrentAddress3 varchar(61), @CurrentCity varchar(35), @CurrentState varchar(29),
	@CurrentZipCode varchar(11), @CurrentZipExt varchar(6), @CurrentCounty varchar(61), @CurrentCountry varchar(61)
AS
BEGIN
	SET NOCOUNT ON
	DELETE s FROM GS_EEAddressTrackerResultSuggestions s
		JOIN GS_EEAddressTrackerResults r ON r.AddressTrackerResults_ID = s.AddressTrackerResults_ID
		WHERE r.EmployeeID = @EmployeeID AND r.CurrentAddressCode = @CurrentAddressCode
	DELETE FROM GS_EEAddressTrackerResults WHERE EmployeeID = @EmployeeID AND CurrentAddressCode = @CurrentAddressCode
	INSERT INTO GS_EEAddressTrackerResults (EmployeeID, Result, CurrentAddressCode, CurrentAddressString, CurrentAddress1, CurrentAddress2, CurrentAddress3,
		CurrentCity, CurrentState, CurrentZipCode, CurrentZipExt, CurrentCounty, CurrentCountry, Modified)
	VALUES (@EmployeeID, @Result, @CurrentAddressCode, @CurrentAddressString, @CurrentAddress1, @CurrentAddress2, @CurrentAddress3,
		@CurrentCity, @CurrentState, @CurrentZipCode, @CurrentZipExt, @CurrentCounty, @CurrentCountry, GETDATE())
	SELECT CAST(SCOPE_IDENTITY() AS int)
END
GO

/* Stores an SSN verification result, replacing the employee's previous one */
IF OBJECT_ID(N'[dbo].[GS_RefreshSSNVTrackerResults]', N'P') IS NOT NULL DROP PROCEDURE [dbo].[GS_RefreshSSNVTrackerResults]
GO
CREATE PROCEDURE [dbo].[GS_RefreshSSNVTrackerResults]
	@EmployeeID varchar(15), @ErrorCode varchar(50), @ErrorString varchar(500), @BatchID int
AS
BEGIN
	SET NOCOUNT ON
	DELETE FROM GS_SSNVTrackerResults WHERE EmployeeID = @EmployeeID
	INSERT INTO GS_SSNVTrackerResults (EmployeeID, CommonEmployeeID, BatchID, ErrorCode, ErrorString, Modified)
	SELECT @EmployeeID, ISNULL((SELECT TOP 1 RTRIM(SOCSCNUM) FROM UPR00100 WHERE EMPLOYID = @EmployeeID), ''), @BatchID, @ErrorCode, @ErrorString, GETDATE()
END
GO

/* Notes each employee's work location when it differs from the last one noted */
IF OBJECT_ID(N'[dbo].[GS_CaptureEEWorkLocationHistory]', N'P') IS NOT NULL DROP PROCEDURE [dbo].[GS_CaptureEEWorkLocationHistory]
GO
CREATE PROCEDURE [dbo].[GS_CaptureEEWorkLocationHistory]
AS
BEGIN
	SET NOCOUNT ON
	INSERT INTO GS_EEWorkLocationHistory (EmployeeID, LOCATNID, DateObserved)
	SELECT e.EMPLOYID, e.LOCATNID, CASE WHEN EXISTS (SELECT 1 FROM GS_EEWorkLocationHistory w WHERE w.EmployeeID = e.EMPLOYID) THEN GETDATE() ELSE e.STRTDATE END
	FROM UPR00100 e
	WHERE NOT EXISTS (SELECT 1 FROM GS_EEWorkLocationHistory w
		WHERE w.EmployeeID = e.EMPLOYID AND w.LOCATNID = e.LOCATNID
			AND w.DateObserved = (SELECT MAX(w2.DateObserved) FROM GS_EEWorkLocationHistory w2 WHERE w2.EmployeeID = e.EMPLOYID))
END
GO

/* Rebuilds the hours-by-work-location table from the pay history */
IF OBJECT_ID(N'[dbo].[GS_RefreshEEWorkLocationPayHistory]', N'P') IS NOT NULL DROP PROCEDURE [dbo].[GS_RefreshEEWorkLocationPayHistory]
GO
CREATE PROCEDURE [dbo].[GS_RefreshEEWorkLocationPayHistory]
AS
BEGIN
	SET NOCOUNT ON
	EXEC GS_CaptureEEWorkLocationHistory
	TRUNCATE TABLE GS_WorkLocationPayHistory
	INSERT INTO GS_WorkLocationPayHistory SELECT * FROM GS_WorkLocationPayHistoryView
END
GO

/* Beginning balances (hundredths of an hour) of each sick leave accrual code for a year: the code's net hours before it */
IF OBJECT_ID(N'[dbo].[GS_FillSickLeaveBeginningBalances]', N'P') IS NOT NULL DROP PROCEDURE [dbo].[GS_FillSickLeaveBeginningBalances]
GO
CREATE PROCEDURE [dbo].[GS_FillSickLeaveBeginningBalances]
	@Year int
AS
BEGIN
	SET NOCOUNT ON
	INSERT INTO GS_SickLeaveBeginningBalances (EmployeeID, TimeOffCode, [YEAR], BeginningBalance)
	SELECT r.EmployeeID, ac.TimeCode, @Year,
		CAST(ISNULL((SELECT SUM(h.UNTSTOPY) * 100 FROM UPR30300 h WHERE h.EMPLOYID = r.EmployeeID AND h.PAYROLCD = ac.TimeCode AND h.YEAR1 < @Year AND h.PYRLRTYP = 1), 0) AS int)
	FROM GS_EmployeeSickRules r
	JOIN GS_SickLeaveRuleAccrualCodes ac ON ac.RuleName = r.RuleName
	WHERE NOT EXISTS (SELECT 1 FROM GS_SickLeaveBeginningBalances b WHERE b.EmployeeID = r.EmployeeID AND b.TimeOffCode = ac.TimeCode AND b.[YEAR] = @Year)
	GROUP BY r.EmployeeID, ac.TimeCode
END
GO

/* Re-creates the views of the sick leave rules: their accrual pay codes and the employees each rule covers */
IF OBJECT_ID(N'[dbo].[GS_CreateSickPayCodesViews]', N'P') IS NOT NULL DROP PROCEDURE [dbo].[GS_CreateSickPayCodesViews]
GO
CREATE PROCEDURE [dbo].[GS_CreateSickPayCodesViews]
AS
BEGIN
	SET NOCOUNT ON
	IF OBJECT_ID(N'[dbo].[GS_SickPayCodes]', N'V') IS NOT NULL DROP VIEW [dbo].[GS_SickPayCodes]
	EXEC('CREATE VIEW [dbo].[GS_SickPayCodes] AS
		SELECT s.RuleName, a.TimeCode AS PAYRCORD, a.TimeCodeSource, a.IsMainSickLeaveCode
		FROM GS_SickLeaveRuleSettings s JOIN GS_SickLeaveRuleAccrualCodes a ON a.RuleName = s.RuleName
		WHERE s.Tracking = 1')
	IF OBJECT_ID(N'[dbo].[GS_EmployeeSickRules]', N'V') IS NOT NULL DROP VIEW [dbo].[GS_EmployeeSickRules]
	EXEC('CREATE VIEW [dbo].[GS_EmployeeSickRules] AS
		SELECT DISTINCT e.EMPLOYID AS EmployeeID, s.RuleName
		FROM GS_SickLeaveRuleSettings s
		JOIN UPR00100 e ON e.INACTIVE = 0
		WHERE s.Tracking = 1
			AND (EXISTS (SELECT 1 FROM GS_SickLeaveLocations l WHERE l.RuleName = s.RuleName AND l.WorkLocationID = e.LOCATNID)
				OR EXISTS (SELECT 1 FROM GS_SickLeaveLocals lc JOIN UPR00800 t ON t.LOCALTAX = lc.LocalCode AND t.INACTIVE = 0 WHERE lc.RuleName = s.RuleName AND t.EMPLOYID = e.EMPLOYID))')
END
GO

IF OBJECT_ID(N'[dbo].[GS_EmployeeSickRules]', N'V') IS NULL
	EXEC GS_CreateSickPayCodesViews
GO
