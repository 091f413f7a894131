-- Stand-in for the BioStar fingerprint server's database (Microsoft SQL Server): its TB_* tables
-- with only the columns LANVATIA reads and writes. Times are seconds since 1970-01-01.
-- LANVATIA's schema update adds isSyncToLANVATIA to TB_USER, TB_EVENT_LOG and TB_EVENT_LOG_MODIFY;
-- its TB_TA_RESULT.isSyncToLANVATIA is never added by the update (its table list leaves TB_TA_RESULT
-- out), so it is here, as on the sites where the program runs.
CREATE TABLE [TB_USER] (
	[nUserIdn] [int] NOT NULL PRIMARY KEY,
	[sUserID] [nvarchar](32) NOT NULL,
	[sUserName] [nvarchar](64) NULL,
	[nDepartmentIdn] [int] NULL,
	[sTelNumber] [nvarchar](32) NULL,
	[sEmail] [nvarchar](64) NULL,
	[nStartDate] [int] NULL,
	[nEndDate] [int] NULL
)
CREATE TABLE [TB_USER_DEPT] (
	[nDepartmentIdn] [int] NOT NULL PRIMARY KEY,
	[nParentIdn] [int] NOT NULL,
	[sName] [nvarchar](64) NULL,
	[sDepartment] [nvarchar](64) NULL
)
CREATE TABLE [TB_USER_CUSTOMINFO] (
	[nUserIdn] [int] NOT NULL PRIMARY KEY,
	[sFieldValue1] [nvarchar](64) NULL, [sFieldValue2] [nvarchar](64) NULL, [sFieldValue3] [nvarchar](64) NULL,
	[sFieldValue4] [nvarchar](64) NULL, [sFieldValue5] [nvarchar](64) NULL, [sFieldValue6] [nvarchar](64) NULL,
	[sFieldValue7] [nvarchar](64) NULL, [sFieldValue8] [nvarchar](64) NULL, [sFieldValue9] [nvarchar](64) NULL,
	[sFieldValue10] [nvarchar](64) NULL, [sFieldValue11] [nvarchar](64) NULL, [sFieldValue12] [nvarchar](64) NULL,
	[sFieldValue13] [nvarchar](64) NULL, [sFieldValue14] [nvarchar](64) NULL, [sFieldValue15] [nvarchar](64) NULL,
	[sFieldValue16] [nvarchar](64) NULL, [sFieldValue17] [nvarchar](64) NULL, [sFieldValue18] [nvarchar](64) NULL,
	[sFieldValue19] [nvarchar](64) NULL, [sFieldValue20] [nvarchar](64) NULL
)
CREATE TABLE [TB_READER] (
	[nReaderIdn] [int] NOT NULL PRIMARY KEY,
	[sName] [nvarchar](64) NULL
)
CREATE TABLE [TB_EVENT_LOG] (
	[nEventLogIdn] [int] NOT NULL PRIMARY KEY,
	[nDateTime] [int] NOT NULL,
	[nReaderIdn] [int] NOT NULL,
	[nUserID] [int] NOT NULL,
	[nTNAEvent] [int] NOT NULL
)
CREATE TABLE [TB_EVENT_LOG_MODIFY] (
	[nEventLogIdn] [int] NOT NULL PRIMARY KEY,
	[nDateTime] [int] NOT NULL,
	[nReaderIdn] [int] NOT NULL,
	[nUserID] [int] NOT NULL,
	[nTNAEvent] [int] NOT NULL,
	[nFlag] [int] NOT NULL
)
CREATE TABLE [TB_TA_RESULT] (
	[nDateTime] [int] NOT NULL,
	[nUserIdn] [int] NOT NULL,
	[nShiftIdn] [int] NOT NULL,
	[nStartTime] [int] NULL,
	[nTAResult] [int] NULL,
	[isSyncToLANVATIA] [bit] NULL,
	PRIMARY KEY ([nDateTime], [nUserIdn], [nShiftIdn])
)
