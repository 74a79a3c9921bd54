USE <SYSTEM_DB>
GO
IF OBJECT_ID(N'[DF__UPR00400__USEEET__382F5661]', N'D') IS NOT NULL
 ALTER TABLE UPR00400 DROP CONSTRAINT [DF__UPR00400__USEEET__382F5661]
GO
IF OBJECT_ID(N'[DF__UPR00400__USEORS__3923FA9A]', N'D') IS NOT NULL
 ALTER TABLE UPR00400 DROP CONSTRAINT [DF__UPR00400__USEORS__3923FA9A]
GO
IF OBJECT_ID(N'[DF__UPR00400__USEESS__3A181ED3]', N'D') IS NOT NULL
 ALTER TABLE UPR00400 DROP CONSTRAINT [DF__UPR00400__USEESS__3A181ED3]
GO
 IF (SELECT COL_LENGTH('UPR00400','USEEET')) IS NOT NULL   
  	ALTER TABLE UPR00400 DROP COLUMN [USEEET]
GO
 IF (SELECT COL_LENGTH('UPR00400','USEORS')) IS NOT NULL   
  	ALTER TABLE UPR00400 DROP COLUMN [USEORS]
GO
 IF (SELECT COL_LENGTH('UPR00400','USEESS')) IS NOT NULL   
  	ALTER TABLE UPR00400 DROP COLUMN [USEESS]
GO

IF OBJECT_ID(N'[DF_UPR40401_USEEET]', N'D') IS NOT NULL
 ALTER TABLE UPR40401 DROP CONSTRAINT [DF_UPR40401_USEEET]
GO
IF OBJECT_ID(N'[DF_UPR40401_USEORS]', N'D') IS NOT NULL
 ALTER TABLE UPR40401 DROP CONSTRAINT [DF_UPR40401_USEORS]
GO
IF OBJECT_ID(N'[DF_UPR40401_USEESS]', N'D') IS NOT NULL
 ALTER TABLE UPR40401 DROP CONSTRAINT [DF_UPR40401_USEESS]
GO
 IF (SELECT COL_LENGTH('UPR40401','USEEET')) IS NOT NULL   
  	ALTER TABLE UPR40401 DROP COLUMN [USEEET]
GO
 IF (SELECT COL_LENGTH('UPR40401','USEORS')) IS NOT NULL   
  	ALTER TABLE UPR40401 DROP COLUMN [USEORS]
GO
 IF (SELECT COL_LENGTH('UPR40401','USEESS')) IS NOT NULL   
  	ALTER TABLE UPR40401 DROP COLUMN [USEESS]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaAggGroups]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaAggGroups](
	[AggGroupID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[GroupName] [varchar](100) NULL,
	[Active] [bit] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaAggGroupCompanies]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaAggGroupCompanies](
	[AggGroupID] [int] NULL,
	[DynCompanyID] [varchar](5) NULL,
	[DynCompanyName] [varchar](65) NULL,
	[DynCompanyEIN] [varchar](20) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaAggMeasurementGroups]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaAggMeasurementGroups](
	[AggMeasurementGroupID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[AggGroupID] [int] NULL,
	[Name] [varchar](75) NULL,
	[CalculationPeriodUnits] [varchar](25) NULL,
	[PeriodLength] [int] NULL,
	[StartDate] [datetime] NULL,
	[WeekdayStart] [varchar](10) NULL,
	[AdministrativePeriodLength] [int] NULL,
	[StabilityStartOnMonthAfterAdminLength] [bit] NULL,
	[StabilityLengthFullTime] [int] NULL,
	[StabilityLengthNonFullTime] [int] NULL,
	[IsAnySalaryStatus] [bit] NULL,
	[IsAnyUnionCode] [bit] NULL,
	[IsAnyWorkState] [bit] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaAggSafeHarborGroups]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaAggSafeHarborGroups](
	[SafeHarborGroupID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[SafeHarborGroupName] [varchar](100) NULL,
	[SafeHarborType] [varchar](50) NULL,
	[SafeHarborAggregateGroupID] [int] NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaAggSafeHarborGroupValues]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaAggSafeHarborGroupValues](
	[SafeHarborGroupID] [int] NULL,
	[SafeHarborGroupValueType] [varchar](50) NULL,
	[SafeHarborGroupValue] [varchar](100) NULL,
	[SafeHarborCompanyID] [varchar](5) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaAggSafeHarborPayCodes]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaAggSafeHarborPayCodes](
	[SafeHarborGroupID] [int] NULL,
	[SafeHarborPayCode] [varchar](15) NULL,
	[SafeHarborCompanyID] [varchar](5) NULL
) ON [PRIMARY]
GO

if not exists (select * from SYSOBJECTS where id = object_id(N'[GS_AcaEligibilitySettings]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
CREATE TABLE [dbo].[GS_AcaEligibilitySettings](
	[Name] [varchar](100) NULL,
	[Value] [varchar](100) NULL
) ON [PRIMARY]
GO
