/*
 * Brings a SQL Server database up to the schema this program expects, then seeds lookup rows and a
 * first admin user. The vs1231 constructor runs the whole upgrade. It hands CREATE, ALTER, DELETE
 * and DROP work to g_DataBaseUpdate in a fixed order, and after most batches it calls the
 * g_DataBaseUpdate Load method named for the kind of object just changed. The order follows SQL
 * Server's rules: tables come before the columns and keys that use them, column types are set
 * before keys are added, and a key is removed before its column is dropped. One step also copies
 * export batch department links into a new link table through CAccess and entity classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANVATIA.Class;
using LANVATIA.Class.DataBaseUpdate;
using LANVATIA.Class.Global;

namespace LANVATIA.General.Updates
{
    /// <summary>
    /// Holds no fields and exposes nothing but its constructor. Every effect lands in the database
    /// through g_DataBaseUpdate, CAccess and the entity classes it saves, so the instance has no
    /// further use once construction returns.
    /// </summary>
    public class vs1231
    {
        /// <summary>
        /// The private Add methods mostly gather one kind of change each, and this constructor
        /// fixes their order. Moving a call can break a SQL Server rule.
        /// AddCreateForeignKeysQueries names columns that the early AddColumnsQuery calls and
        /// AddAddColumnQueries add. AddAlterColumnQueries must come before any key on the columns
        /// it retypes. AddDropColumns has to follow both the export batch migration and the foreign
        /// keys queued on the LanvatiaEmployeeID columns.
        /// </summary>
        public vs1231()
        {
            // tblSetting is created ahead of everything else because its LanvatiaUserID column is
            // added in the next block.
            g_DataBaseUpdate.AddCreateTableQuery(new Dictionary<string, string>()
            {
                {
                    "tblSetting",
                    @"
CREATE TABLE [tblSetting]
(
	[SettingID]		[int]			PRIMARY KEY,
	[SettingKey]	[nvarchar](150)	NOT NULL,
	[Value]			[nvarchar](150)	NULL
)
"
                },
            });

            // Both lists are read again after tblSetting is queued, so the AddColumnsQuery on
            // tblSetting.LanvatiaUserID below does not work from lists taken before that table was
            // handled.
            g_DataBaseUpdate.LoadTableList();
            g_DataBaseUpdate.LoadTableColumnList();

            // Create new fields
            g_DataBaseUpdate.AddColumnsQuery("tblSetting", "LanvatiaUserID", @"
alter table tblSetting 
	add LanvatiaUserID		INT			NULL
");
            // This column is queued in the early block, ahead of UpdateDepartmentIDs and of the
            // main column batch. It is also the column that
            // FK_tblGroupAllocation_LanvatiaDepartmentID points from, so it must exist before
            // AddCreateForeignKeysQueries runs.
            g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "LanvatiaDepartmentID", @"
alter table tblGroupAllocation
	add LanvatiaDepartmentID		int		NULL
");

            // Sits after the two early columns and before AddCreateTableQueries. It comes after
            // tblSetting.LanvatiaUserID and tblGroupAllocation.LanvatiaDepartmentID are queued,
            // and before tblLanvatiaDepartment and the other new tables are queued for creation.
            g_DataBaseUpdate.UpdateDepartmentIDs();

            // Creating the tables first lets AddAddColumnQueries add columns to them and migrate
            // rows into tblExportBatchLanvatiaDepartment.
            AddCreateTableQueries();
            // The table list is reloaded before AddAddColumnQueries. That method's TableExists
            // check and many of its column additions concern tables queued just above, such as
            // tblLeaveType, tblExportBatchColumnShift and tblLanvatiaDepartment.
            g_DataBaseUpdate.LoadTableList();
            g_DataBaseUpdate.LoadTableColumnList();

            // Besides queuing columns, this call reads and saves data. It copies
            // tblExportBatchDepartment links into tblExportBatchLanvatiaDepartment, so that table
            // has to be created first, and then it queues the old table's drop.
            AddAddColumnQueries();


            // The old employee-to-department key is removed before AddDropColumns drops
            // tblLanvatiaEmployee.LanvatiaDepartmentID. SQL Server will not drop a column that a
            // constraint still refers to.
            AddDeleteForeignKeysQueries();
            g_DataBaseUpdate.LoadForeignKeyList();

            // Row deletes come after AddAddColumnQueries because one of them filters tblLogEntry
            // on LanvatiaEmployeeID. AddAddColumnQueries adds that column to a tblLogEntry that
            // lacks it, so the delete has a column to test.
            AddDeleteRows();

            // Column types are changed before any key is added. SQL Server refuses ALTER COLUMN on
            // a column that a key constraint already uses, and a foreign key column must match the
            // type of the key it references. For example, tblSetting.LanvatiaUserID is set to INT
            // before FK_tblSetting_LanvatiaUserID ties it to the INT
            // tblLanvatiaUser.LanvatiaUserID.
            AddAlterColumnQueries();
            g_DataBaseUpdate.LoadTableColumnList();

            // The composite keys follow the alters because SQL Server rejects ALTER COLUMN on a
            // column that sits in a primary key. Retyping a link-table column after this point
            // would first require dropping its key.
            AddCreatePrimaryKeysQueries();
            g_DataBaseUpdate.LoadPrimaryKeyList();

            // Foreign keys come after the columns they name have been queued. Several of those
            // columns exist only through AddAddColumnQueries, such as tblShift.SplitLunch_OptionID
            // and tblLogEntry.ChildLogEntryID, so this call cannot move above it. SQL Server also
            // checks existing rows when a key is added, so a value with no matching parent row
            // makes that ALTER fail.
            AddCreateForeignKeysQueries();
            g_DataBaseUpdate.LoadForeignKeyList();

            // Old tables are dropped after the new keys are queued and before the seed inserts.
            // tblExportBatchDepartment is not in this list because AddAddColumnQueries queues its
            // drop itself, once its rows are copied.
            AddDropTables();
            g_DataBaseUpdate.LoadTableList();
            // Seed inserts follow the table creation, the added columns and the alters, since
            // several seed rows fill columns that exist only through AddAddColumnQueries. Examples
            // are tblVIPColumn.VIPColumnName and the six extra tblLeaveType columns.
            AddInsertStatements();

            // The data updates run after the seed inserts and before the column drops. They set
            // tblShift.IsStandardShift and tblLanvatiaCustomField.DisplayIndex, both of which are
            // columns added earlier in this class.
            AddExecuteUpdates();
            // Column drops are the last schema change in the sequence. By this point the export
            // batch links have been read out of the old link table, and tblLeave and tblLogEntry
            // each hold LanvatiaEmployeeID with its foreign key queued, so EmployeeID and the old
            // tblLogEntry ID columns can go.
            AddDropColumns();
            g_DataBaseUpdate.LoadTableColumnList();
        }

        /// <summary>
        /// Each call gives a table, a column and the condition text for that column. Both
        /// conditions here pick rows where the column is null.
        /// </summary>
        private void AddDeleteRows()
        {
            // Rows of tblgroupAllocation with a null hoursrequiredintervalid are deleted outright
            // rather than given a value, so those rows and everything stored on them are gone
            // after the update.
            g_DataBaseUpdate.AddDeleteFieldQuery("tblgroupAllocation", "hoursrequiredintervalid", " is null");

            // Deleting these rows leaves every remaining tblLogEntry row with a LanvatiaEmployeeID
            // before FK_tblLogEntry_LanvatiaEmployeeID ties that column to tblLanvatiaEmployee.
            g_DataBaseUpdate.AddDeleteFieldQuery("tblLogEntry", "LanvatiaEmployeeID", "is null");
        }

        /// <summary>
        /// The link tables tblLanvatiaUserPageAccess, tblLanvatiaEmployeeCustomField and
        /// tblLanvatiaCustomFieldBioStarField are declared NOT NULL with no key of their own. Their
        /// composite primary keys are added in AddCreatePrimaryKeysQueries, and SQL Server requires
        /// primary-key columns to be non-null.
        /// </summary>
        private void AddCreateTableQueries()
        {
            // Each entry pairs a table name with its CREATE statement. The full shape of a table
            // is this CREATE plus whatever AddAddColumnQueries adds to it. Some columns created
            // here are later dropped by AddDropColumns, such as tblLogEntry.nUserIdn and
            // tblLeave.EmployeeID. tblLanvatiaDepartment.ParentLanvatiaDepartmentID later gets a
            // foreign key back to its own table, so a department can name a parent department.
            g_DataBaseUpdate.AddCreateTableQuery(new Dictionary<string, string>()
            {
                {
                    "tblImage",
                    @"
CREATE TABLE [tblImage]
(
	[ImageName] [nvarchar](150) NULL,
	[ActualImage] [image] NULL
) 
"
                },
                {
                    "tblGroupAllocationSubtractRate",
                    @"
create table tblGroupAllocationSubtractRate
(
	GroupAllocationSubtractRateID			int				Primary Key,
	GroupAllocationID						int				NULL,
	Rate									decimal(18,2)	NULL
)
"
                },
                {
                    "tblExportBatchType",
                    @"
create table tblExportBatchType
(
    ExportBatchTypeID       INT     Primary Key,
    Description             nvarchar(50)    NULL
)
"
                },
                {
                    "tblLeaveType",
                    @"
create table tblLeaveType
(
    LeaveTypeID         INT             Primary Key,
    Name                nvarchar(75)    NULL,
    Description         text            NULL
)"
                },
                {
                    "tblReasonCode",
                    @"
create table tblReasonCode
(
    ReasonCodeID        INT             Primary Key,
    Code                nvarchar(4)     NULL,
    Description         text            NULL
)
"
                },
                {
                    "tblExportRounding",
                    @"
create table tblExportRounding
(
	ExportRoundingID	int				Primary Key,
	Description			nvarchar(50)	NULL
)"
                },
                {
                    "tblExportBatch",
                    @"
create table tblExportBatch
(
	ExportBatchID								int				Primary	Key,
	BatchNo										nvarchar(10)	NULL,
	CompanyNo									nvarchar(15)	NULL,
	DepartmentID								nvarchar(5)		NULL,
	MultiplyNumbersBy							decimal(18,2)	NULL,
	IsDelimeted									bit				NULL,
	DelimeterValue								nvarchar(5)		NULL,
)
"
                },
                {
                    "tblExportBatchColumn",
                    @"
create table tblExportBatchColumn
(
    ExportBatchColumnID                         int             Primary Key,
    ExportBatchID                               int             NULL,
    ColumnName									nvarchar(50)	NULL,
    ColumnHeading								nvarchar(50)	NULL,
    ExportDataTypeID							int				NULL,
    ExportRoundingID							int				NULL,
    ExportRoundingValueID						int				NULL,
    ExceptionTime_LessThan						decimal(18,2)	NULL,
    ExceptionTime_LessThanEqual					decimal(18,2)	NULL,
    ExceptionTime_GreaterThan					decimal(18,2)	NULL,
    ExceptionTime_GreaterThanMultiplyFirst		decimal(18,2)	NULL,
    ExceptionTime_GreaterThanMultiplyFirstBy	decimal(18,2)	NULL,
    ExceptionTime_GreaterThanRestBy				decimal(18,2)	NULL,
    BonusTime_FromHour							int				NULL,
    BonusTime_FromMinute						int				NULL,
    BonusTime_ToHour							int				NULL,
    BonusTime_ToMinute							int				NULL,
    BonusTime_Monday							bit				NULL,
    BonusTime_Tuesday							bit				NULL,
    BonusTime_Wednesday							bit				NULL,
    BonusTime_Thursday							bit				NULL,
    BonusTime_Friday							bit				NULL,
    BonusTime_Saturday							bit				NULL,
    BonusTime_Sunday							bit				NULL,
    BonusTime_DayList							text			NULL
)
"
                },
                {
                    "tblExportDataType",
                    @"
create table tblExportDataType
(
	ExportDataTypeID	int				Primary Key,
	Description			nvarchar(50)	NULL
)
"
                },
                {
                    "tblExportRoundingValue",
                    @"
create table tblExportRoundingValue
(
	ExportRoundingValueID	int				Primary Key,
	ExportDataTypeID		int				NULL,
	Description				decimal(18,2)	NULL
)
"
                },
                {
                    "tblExportBatchColumnShift",
                    @"
create table tblExportBatchColumnShift
(
	ExportBatchColumnShiftID					int				Primary Key,
	ExportBatchColumnID					        int				NULL,
	ShiftID							            int				NULL,
	UseNormalRate					            bit				NULL
)
"
                },
                {
                    "tblExportBatchColumnShiftType",
                    @"
create table [tblExportBatchColumnShiftType]
(
	ExportBatchColumnShiftTypeID		Int				Primary Key,
	Description							nvarchar(50)	NULL
)"
                },
                {
                    "tblLeave",
                    @"
 CREATE TABLE [tblLeave](
	[LeaveID] [int] PRIMARY KEY ,
	[LeaveLineNr] [nvarchar] (4) NOT NULL,
	[LeaveTypeID] [int] NOT NULL,
	[EmployeeID] [int] NOT NULL,
    [LeaveTakenFrom] [DateTime] NOT NULL,
    [LeaveTakenTo] [DateTime] NOT NULL,
	[DaysTaken] [int] NOT NULL,
	[ReasonCodeID] [int] NOT NULL ,
	[LeaveReason] [nvarchar] (100) NOT NULL,
	[DoctorName] [nvarchar] (50) NOT NULL,
	[DoctorPracticeNr] [nvarchar] (20) NOT NULL,
    [NoteRecieved] [Bit] NOT NULL ,
	[LeaveRefNr] [nvarchar] (20) NOT NULL ,
	[Comments] [nvarchar] (500) NULL
)
"
                },
                {
                    "tblTnAEventCode",
                    @"
create table tblTnAEventCode
(
	TnAEventCode	INT				PRIMARY KEY,
	Number			int				NULL,
	Description		nvarchar(150)	NULL
)
"
                },
                {
                    "tblLanvatiaUser",
                    @"
create table tblLanvatiaUser
(
	LanvatiaUserID		int				PRIMARY KEY,
	Firstname		nvarchar(75)	NULL,
	Lastname		nvarchar(75)	NULL,
	Username		nvarchar(75)	NULL,
	Password		nvarchar(75)	NULL,
	CellphoneNr		nvarchar(75)	NULL,
	EMailAddress	nvarchar(75)	NULL
)
"
                },
                {
                    "tblPageAccess",
                    @"
create table tblPageAccess
(
	PageAccessID		int				PRIMARY KEY,
	[Name]				nvarchar(100)	NULL
)
"
                },
                {
                    "tblLanvatiaUserPageAccess",
                    @"
create table tblLanvatiaUserPageAccess
(
	LanvatiaUserID			int		NOT NULL,
	PageAccessID		int		NOT NULL
)
"
                },
                {
                    "tblVIPPayrolCompany",
                    @"
create table tblVIPPayrolCompany
(
	VIPPayrolCompanyID			INT				Primary Key,
	[Name]						nvarchar(10)	NULL,
	Username					nvarchar(25)	NULL,
	PasswordHashed				nvarchar(100)	NULL
)
"
                },
                {
                    "tblVIPColumnType",
                    @"
create table tblVIPColumnType
(
	VIPColumnTypeID				INT				PRIMARY KEY,
	[Name]						nvarchar(50)	NULL
)
"
                },
                {
                    "tblVIPColumn",
                    @"
create table tblVIPColumn
(
	VIPColumnID			INT				PRIMARY KEY,
	VIPColumnTypeID		INT				NULL,		
	[Name]				nvarchar(100)	NULL
)
"
                },
                {
                    "tblSplitLunch_Option",
                    @"
create table tblSplitLunch_Option
(
	SplitLunch_OptionID				INT					PRIMARY KEY,
	Description						nvarchar(75)		NULL
)
"
                },
                {
                    "tblLogEntry",
                    @" 
create table tblLogEntry
(
	LogEntryID				INT				PRIMARY KEY,
	nUserIdn				int				NULL,
	LoggedTime				datetime		NULL,
	LogEntryEventID			int				NULL,
	nReaderIdn				int				NULL,
	ReaderName				nvarchar(100)	NULL,
	IsDisabled				bit				NULL
)
"
                },
                {
                    "tblLogEntryEvent",
                    @"
create table tblLogEntryEvent
(
	LogEntryEventID			INT				PRIMARY KEY,
	Description				nvarchar(100)	NULL
)
"
                },
                {
                    "tblLanvatiaDepartment",
                    @"
create table tblLanvatiaDepartment
(
	LanvatiaDepartmentID			int				Primary Key,
	ClockSystemID				nvarchar(40)	null,
	ParentLanvatiaDepartmentID		int				NULL,
	[Name]						nvarchar(100)	NULL,
	DisplayName					nvarchar(100)	NULL
)
"
                },
                {
                    "tblLanvatiaEmployee",
                    @"
create table tblLanvatiaEmployee
(
	LanvatiaEmployeeID				int				Primary Key,
	ClockSystemID				nvarchar(40)	NULL,
	EmployeeCode				nvarchar(50)	NULL,
	IDNumber					nvarchar(50)	NULL,
	Title						nvarchar(50)	NULL,
	Firstname					nvarchar(50)	NULL,
	Lastname					nvarchar(100)	NULL,
	KnownAsName					nvarchar(100)	NULL,
	JobGrade					nvarchar(100)	NULL,
	JobTitle					nvarchar(100)	NULL,
	TelNumber					nvarchar(30)	NULL,
	CellNumber					nvarchar(30)	NULL,
	FaxNumber					nvarchar(30)	NULL,
	Email						nvarchar(75)	NULL,
	Date_BirthDate				datetime		NULL
)
"
                },
                {
                    "tblLanvatiaDepartmentLanvatiaEmployee",
                    @"
create table tblLanvatiaDepartmentLanvatiaEmployee
(
	LanvatiaDepartmentLanvatiaEmployeeID		int			Primary Key,
	LanvatiaDepartmentID					int			NULL,
	LanvatiaEmployeeID						int			NULL,
	Date_From							datetime	NULL,
	Date_To								datetime	NULL
)
"
                },
                {
                    "tblLanvatiaEmployeeEmployementHistory",
                    @"
create table tblLanvatiaEmployeeEmployementHistory
(
	LanvatiaEmployeeEmployementHistoryID			int				PRIMARY KEY,
	LanvatiaEmployeeID								int				NULL,
	Date_FromEmployed							datetime		NULL,
	Date_ToEmployed								datetime		NULL,
	CancelReason								text			NULL
)
"
                },
                {
                    "tblLanvatiaCustomField",
                    @"
create table tblLanvatiaCustomField
(
	LanvatiaCustomFieldID			int				PRIMARY KEY,
	[Name]						nvarchar(150)	NULL
)
"
                },
                {
                    "tblLanvatiaEmployeeCustomField",
                    @"
create table tblLanvatiaEmployeeCustomField
(
	LanvatiaEmployeeID				int				NOT NULL,
	LanvatiaCustomFieldID			int				NOT NULL,
	[Value]						text			NULL
)
"
                },
                {
                    "tblBioStarField",
                    @"
create table tblBioStarField
(
	BioStarFieldID			int				Primary Key,
	Description				nvarchar(150)	null
)
"
                },
                {
                    "tblLanvatiaCustomFieldBioStarField",
                    @"
create table tblLanvatiaCustomFieldBioStarField
(
	LanvatiaCustomFieldID		int				NOT NULL,
	BioStarFieldID			int				NOT NULL
)
"
                },
                {
                    "tblLanvatiaUserLanvatiaDepartment",
                    @"
create table tblLanvatiaUserLanvatiaDepartment
(
	LanvatiaUserLanvatiaDepartmentID	INT		Primary Key,
	LanvatiaUserID					int		NULL,
	LanvatiaDepartmentID			int		NULL
)
"
                },
                {
                    "tblExportBatchLanvatiaDepartment",
                    @"
create table tblExportBatchLanvatiaDepartment
(
	ExportBatchLanvatiaDepartmentID		int				PRIMARY KEY,
	ExportBatchID					int				NULL,
	LanvatiaDepartmentID				int				NULL
)
"
                },
                {
                    "tblLanvatiaCustomFieldVIPColumn",
                    @"
create table tblLanvatiaCustomFieldVIPColumn
(
	LanvatiaCustomFieldVIPColumnID	int				PRIMARY KEY,
	VIPPayrolCompanyID			int				NULL,	
	VIPColumnID					int				NULL,
	LanvatiaCustomFieldID			int				NULL
)"
                },

                {
                    "tblLanvatiaReportField",
                    @"
create table tblLanvatiaReportField
(
	LanvatiaReportFieldID		INT		Primary Key,
	Description				nvarchar(100)		NULL
)
"
                },
                {
                    "tblReportCustomField",
                    @"
create table tblReportCustomField
(
	ReportCustomFieldID		int				Primary Key,
	FieldNumber				int				NULL,
	Title					nvarchar(75)	NULL,
	LanvatiaReportFieldID		int				NULL,
	LanvatiaCustomFieldID		int				NULL
)
"
                },
            });            
        }

        /// <summary>
        /// Maps each constraint name to the ALTER that adds it. Each of the three keys spans both
        /// ID columns of a link table. A user can therefore hold a given page once, an employee a
        /// given custom field once, and a custom field a given BioStar field once.
        /// </summary>
        private void AddCreatePrimaryKeysQueries()
        {
            // pk_tblLanvatiaUserPageAccess covers the (LanvatiaUserID, PageAccessID) pairs that
            // InsertMainAdminUser writes, so saving the same pair twice breaks this key.
            g_DataBaseUpdate.AddCreatePrimaryQuery(new Dictionary<string, string>()
            {
                {
                    "pk_tblLanvatiaUserPageAccess",
                    @"
ALTER TABLE tblLanvatiaUserPageAccess 
ADD CONSTRAINT pk_tblLanvatiaUserPageAccess 
PRIMARY KEY (LanvatiaUserID, PageAccessID)"
                },
                {
                    "pk_tblLanvatiaEmployeeCustomField",
                    @"
ALTER TABLE tblLanvatiaEmployeeCustomField 
ADD CONSTRAINT pk_tblLanvatiaEmployeeCustomField 
PRIMARY KEY (LanvatiaEmployeeID, LanvatiaCustomFieldID)"
                },
                {
                    "pk_tblLanvatiaCustomFieldBioStarField",
                    @"
ALTER TABLE tblLanvatiaCustomFieldBioStarField 
    ADD CONSTRAINT pk_tblLanvatiaCustomFieldBioStarField 
PRIMARY KEY (LanvatiaCustomFieldID, BioStarFieldID)"
                },
            });
        }

        /// <summary>
        /// Maps each constraint name to its ALTER TABLE ... ADD CONSTRAINT statement. Three are
        /// self-references: tblShift.MoveFixedHolidayHoursToShiftID to tblShift.ShiftID,
        /// tblLogEntry.ChildLogEntryID to tblLogEntry.LogEntryID, and
        /// tblLanvatiaDepartment.ParentLanvatiaDepartmentID to tblLanvatiaDepartment. Any value in
        /// such a column must therefore name an existing row of the same table, or be null.
        /// </summary>
        private void AddCreateForeignKeysQueries()
        {
            // Several columns named here come from AddColumnsQuery calls rather than from the
            // CREATE statements. These are tblExportBatch.ExportBatchTypeID,
            // tblLeave.LanvatiaEmployeeID, tblExportBatchColumnShift.ExportBatchColumnShiftTypeID,
            // tblSetting.LanvatiaUserID and tblGroupAllocation.LanvatiaDepartmentID. Each must be
            // queued before this step.
            g_DataBaseUpdate.AddCreateForeignQuery(new Dictionary<string, string>()
            {
                {
                    "FK_tblShift_MoveFixedHolidayHoursToShiftID",
                    @"
ALTER TABLE tblShift
ADD CONSTRAINT [FK_tblShift_MoveFixedHolidayHoursToShiftID]
FOREIGN KEY (MoveFixedHolidayHoursToShiftID) REFERENCES tblShift (ShiftID)
"
                },
                {
                    "FK_tblLanvatiaCustomFieldVIPColumn_VIPPayrolCompanyID",
                    @"
ALTER TABLE tblLanvatiaCustomFieldVIPColumn
ADD CONSTRAINT [FK_tblLanvatiaCustomFieldVIPColumn_VIPPayrolCompanyID]
FOREIGN KEY (VIPPayrolCompanyID) REFERENCES tblVIPPayrolCompany (VIPPayrolCompanyID)
"
                },
                {
                    "FK_tblLanvatiaCustomFieldVIPColumn_VIPColumnID",
                    @"
ALTER TABLE tblLanvatiaCustomFieldVIPColumn
ADD CONSTRAINT [FK_tblLanvatiaCustomFieldVIPColumn_VIPColumnID]
FOREIGN KEY (VIPColumnID) REFERENCES tblVIPColumn (VIPColumnID)
"
                },
                {
                    "FK_tblLanvatiaCustomFieldVIPColumn_LanvatiaCustomFieldID",
                    @"
ALTER TABLE tblLanvatiaCustomFieldVIPColumn
ADD CONSTRAINT [FK_tblLanvatiaCustomFieldVIPColumn_LanvatiaCustomFieldID]
FOREIGN KEY (LanvatiaCustomFieldID) REFERENCES tblLanvatiaCustomField (LanvatiaCustomFieldID)
"
                },
                {
                    "FK_tblGroupAllocationSubtractRate_GroupAllocationID",
                    @"
ALTER TABLE tblGroupAllocationSubtractRate
ADD CONSTRAINT [FK_tblGroupAllocationSubtractRate_GroupAllocationID]
FOREIGN KEY ([GroupAllocationID]) REFERENCES [tblGroupAllocation] ([GroupAllocationID])
"
                },
                {
                    "FK_tblExportBatch_ExportBatchTypeID",
                    @" 
ALTER TABLE tblExportBatch
ADD CONSTRAINT [FK_tblExportBatch_ExportBatchTypeID]
FOREIGN KEY ([ExportBatchTypeID]) REFERENCES [tblExportBatchType] ([ExportBatchTypeID])
"
                },
                {
                    "FK_tblLeave_LanvatiaEmployeeID",
                    @"
            ALTER TABLE tblLeave
ADD CONSTRAINT [FK_tblLeave_LanvatiaEmployeeID]
FOREIGN KEY (LanvatiaEmployeeID) REFERENCES tblLanvatiaEmployee (LanvatiaEmployeeID)
"
                },
                {
                    "FK_tblExportRoundingValue_ExportDataTypeID",
                    @"
            ALTER TABLE tblExportRoundingValue
ADD CONSTRAINT [FK_tblExportRoundingValue_ExportDataTypeID]
FOREIGN KEY ([ExportDataTypeID]) REFERENCES [tblExportDataType] ([ExportDataTypeID])
"
                },
                {
                    "FK_tblExportBatchColumnShift_ShiftID",
                    @"
ALTER TABLE tblExportBatchColumnShift
ADD CONSTRAINT [FK_tblExportBatchColumnShift_ShiftID]
FOREIGN KEY ([ShiftID]) REFERENCES [tblShift] ([ShiftID])
"},
                {
                    "FK_tblExportBatchColumnShift_ExportBatchColumnID",
                    @"
ALTER TABLE tblExportBatchColumnShift
ADD CONSTRAINT [FK_tblExportBatchColumnShift_ExportBatchColumnID]
FOREIGN KEY ([ExportBatchColumnID])
REFERENCES [tblExportBatchColumn] ([ExportBatchColumnID])
"
                },
                {
                    "FK_tblExportBatchColumn_ExportBatchID",
                    @"
ALTER TABLE tblExportBatchColumn
ADD CONSTRAINT [FK_tblExportBatchColumn_ExportBatchID]
FOREIGN KEY ([ExportBatchID])
REFERENCES [tblExportBatch] ([ExportBatchID])
"
                },
                {
                    "FK_tblExportBatchColumn_ExportRoundingValueID",
                    @"
ALTER TABLE tblExportBatchColumn
ADD CONSTRAINT [FK_tblExportBatchColumn_ExportRoundingValueID]
FOREIGN KEY ([ExportRoundingValueID])
REFERENCES [tblExportRoundingValue] ([ExportRoundingValueID])
"
                },
                {
                    "FK_tblExportBatchColumn_ExportRoundingID",
                    @"
ALTER TABLE tblExportBatchColumn
ADD CONSTRAINT [FK_tblExportBatchColumn_ExportRoundingID]
FOREIGN KEY ([ExportRoundingID])
REFERENCES [tblExportRounding] ([ExportRoundingID])
"
                },
                {
                    "FK_tblExportBatchColumn_ExportDataTypeID",
                    @"
ALTER TABLE tblExportBatchColumn
ADD CONSTRAINT [FK_tblExportBatchColumn_ExportDataTypeID]
FOREIGN KEY ([ExportDataTypeID])
REFERENCES [tblExportDataType] ([ExportDataTypeID])
"
                },
                {
                    "FK_tblExportBatchColumnShift_ExportBatchColumnShiftTypeID",
                    @"
ALTER TABLE tblExportBatchColumnShift
ADD CONSTRAINT [FK_tblExportBatchColumnShift_ExportBatchColumnShiftTypeID]
FOREIGN KEY ([ExportBatchColumnShiftTypeID]) 
REFERENCES [tblExportBatchColumnShiftType] ([ExportBatchColumnShiftTypeID])
"
                },
                {
                    "FK_tblShift_SplitLunch_OptionID",
                    @"
ALTER TABLE tblShift
ADD CONSTRAINT [FK_tblShift_SplitLunch_OptionID]
FOREIGN KEY (SplitLunch_OptionID) REFERENCES tblSplitLunch_Option (SplitLunch_OptionID)
"
                },
                {
                    "FK_tblSetting_LanvatiaUserID",
                    @"
ALTER TABLE tblSetting
ADD CONSTRAINT [FK_tblSetting_LanvatiaUserID]
FOREIGN KEY (LanvatiaUserID) REFERENCES tblLanvatiaUser (LanvatiaUserID)
"
                },
                {
                    "FK_tblLeave_tblLeaveType",
                    @"
ALTER TABLE [tblLeave]
ADD CONSTRAINT [FK_tblLeave_tblLeaveType]
FOREIGN KEY ([LeaveTypeID]) REFERENCES [tblLeaveType] ([LeaveTypeID])
"
                },
                {
                    "FK_tblLeave_tblReasonCode",
                    @"
ALTER TABLE [tblLeave]
ADD CONSTRAINT [FK_tblLeave_tblReasonCode]
FOREIGN KEY ([ReasonCodeID]) REFERENCES [tblReasonCode] ([ReasonCodeID])
"
                },
                {
                    "FK_tblLanvatiaUserPageAccess_LanvatiaUserID",
                    @"
ALTER TABLE tblLanvatiaUserPageAccess
ADD CONSTRAINT [FK_tblLanvatiaUserPageAccess_LanvatiaUserID]
FOREIGN KEY (LanvatiaUserID) REFERENCES [tblLanvatiaUser] (LanvatiaUserID)
"
                },
                {
                    "FK_tblLanvatiaUserPageAccess_PageAccessID",
                    @"
ALTER TABLE tblLanvatiaUserPageAccess
ADD CONSTRAINT [FK_tblLanvatiaUserPageAccess_PageAccessID]
FOREIGN KEY (PageAccessID) REFERENCES [tblPageAccess] (PageAccessID)
"
                },
                {
                    "FK_tblVIPColumn_VIPColumnTypeID",
                    @"
ALTER TABLE tblVIPColumn
ADD CONSTRAINT [FK_tblVIPColumn_VIPColumnTypeID]
FOREIGN KEY (VIPColumnTypeID) REFERENCES tblVIPColumnType (VIPColumnTypeID)
"
                },
                {
                    "FK_tblLogEntry_LogEntryEventID",
                    @"
ALTER TABLE tblLogEntry
ADD CONSTRAINT [FK_tblLogEntry_LogEntryEventID]
FOREIGN KEY (LogEntryEventID) REFERENCES tblLogEntryEvent (LogEntryEventID)
"
                },
                {
                    "FK_tblLogEntry_ChildLogEntryID",
                    @"
ALTER TABLE tblLogEntry
ADD CONSTRAINT [FK_tblLogEntry_ChildLogEntryID]
FOREIGN KEY (ChildLogEntryID) REFERENCES tblLogEntry (LogEntryID)
"
                },
                {
                    "FK_tblLanvatiaDepartment_ParentLanvatiaDepartmentID",
                    @"
ALTER TABLE tblLanvatiaDepartment
ADD CONSTRAINT [FK_tblLanvatiaDepartment_ParentLanvatiaDepartmentID]
FOREIGN KEY (ParentLanvatiaDepartmentID) REFERENCES tblLanvatiaDepartment (LanvatiaDepartmentID)
"
                },
                {
                    "FK_tblLanvatiaDepartmentLanvatiaEmployee_LanvatiaDepartmentID",
                    @"
ALTER TABLE tblLanvatiaDepartmentLanvatiaEmployee
ADD CONSTRAINT [FK_tblLanvatiaDepartmentLanvatiaEmployee_LanvatiaDepartmentID]
FOREIGN KEY (LanvatiaDepartmentID) REFERENCES tblLanvatiaDepartment (LanvatiaDepartmentID)
"
                },
                {
                    "FK_tblLanvatiaDepartmentLanvatiaEmployee_LanvatiaEmployeeID",
                    @"
ALTER TABLE tblLanvatiaDepartmentLanvatiaEmployee
ADD CONSTRAINT [FK_tblLanvatiaDepartmentLanvatiaEmployee_LanvatiaEmployeeID]
FOREIGN KEY (LanvatiaEmployeeID) REFERENCES tblLanvatiaEmployee (LanvatiaEmployeeID)
"
                },
                {
                    "FK_tblLanvatiaEmployeeEmployementHistory_LanvatiaEmployeeID",
                    @"
ALTER TABLE tblLanvatiaEmployeeEmployementHistory
ADD CONSTRAINT [FK_tblLanvatiaEmployeeEmployementHistory_LanvatiaEmployeeID]
FOREIGN KEY (LanvatiaEmployeeID) REFERENCES tblLanvatiaEmployee (LanvatiaEmployeeID)
"
                },
                {
                    "FK_tblLanvatiaEmployeeCustomField_LanvatiaEmployeeID",
                    @"
ALTER TABLE tblLanvatiaEmployeeCustomField
ADD CONSTRAINT [FK_tblLanvatiaEmployeeCustomField_LanvatiaEmployeeID]
FOREIGN KEY (LanvatiaCustomFieldID) REFERENCES tblLanvatiaCustomField (LanvatiaCustomFieldID)
"
                },
                {
                    "FK_tblLanvatiaEmployeeCustomField_LanvatiaCustomFieldID",
                    @"
ALTER TABLE tblLanvatiaEmployeeCustomField
ADD CONSTRAINT [FK_tblLanvatiaEmployeeCustomField_LanvatiaCustomFieldID]
FOREIGN KEY (LanvatiaEmployeeID) REFERENCES tblLanvatiaEmployee (LanvatiaEmployeeID)
"
                },
                {
                    "FK_tblLanvatiaCustomFieldBioStarField_LanvatiaCustomFieldID",
                    @"
ALTER TABLE tblLanvatiaCustomFieldBioStarField
ADD CONSTRAINT [FK_tblLanvatiaCustomFieldBioStarField_LanvatiaCustomFieldID]
FOREIGN KEY (LanvatiaCustomFieldID) REFERENCES tblLanvatiaCustomField (LanvatiaCustomFieldID)
"
                },
                {
                    "FK_tblLanvatiaCustomFieldBioStarField_BioStarFieldID",
                    @"
ALTER TABLE tblLanvatiaCustomFieldBioStarField
ADD CONSTRAINT [FK_tblLanvatiaCustomFieldBioStarField_BioStarFieldID]
FOREIGN KEY (BioStarFieldID) REFERENCES tblBioStarField (BioStarFieldID)
"
                },
                {
                    "FK_tblLanvatiaUserLanvatiaDepartment_LanvatiaUserID",
                    @"
ALTER TABLE tblLanvatiaUserLanvatiaDepartment
ADD CONSTRAINT [FK_tblLanvatiaUserLanvatiaDepartment_LanvatiaUserID]
FOREIGN KEY (LanvatiaUserID) REFERENCES tblLanvatiaUser (LanvatiaUserID)
"
                },
                {
                    "FK_tblLanvatiaUserLanvatiaDepartment_LanvatiaDepartmentID",
                    @"
ALTER TABLE tblLanvatiaUserLanvatiaDepartment
ADD CONSTRAINT [FK_tblLanvatiaUserLanvatiaDepartment_LanvatiaDepartmentID]
FOREIGN KEY (LanvatiaDepartmentID) REFERENCES tblLanvatiaDepartment (LanvatiaDepartmentID)
"
                },
                {
                    "FK_tblExportBatchLanvatiaDepartment_ExportBatchID",
                    @"
ALTER TABLE tblExportBatchLanvatiaDepartment
ADD CONSTRAINT [FK_tblExportBatchLanvatiaDepartment_ExportBatchID]
FOREIGN KEY (ExportBatchID) REFERENCES [tblExportBatch] (ExportBatchID)
"
                },
                {
                    "FK_tblExportBatchLanvatiaDepartment_LanvatiaDepartmentID",
                    @"
ALTER TABLE tblExportBatchLanvatiaDepartment
ADD CONSTRAINT [FK_tblExportBatchLanvatiaDepartment_LanvatiaDepartmentID]
FOREIGN KEY (LanvatiaDepartmentID) REFERENCES [tblLanvatiaDepartment] (LanvatiaDepartmentID)
"
                },
                {
                    "FK_tblLogEntry_LanvatiaEmployeeID",
                    @"
ALTER TABLE tblLogEntry
ADD CONSTRAINT [FK_tblLogEntry_LanvatiaEmployeeID]
FOREIGN KEY (LanvatiaEmployeeID) REFERENCES tblLanvatiaEmployee (LanvatiaEmployeeID)
"
                },
                {
                    "FK_tblGroupAllocation_LanvatiaDepartmentID",
                    @"
ALTER TABLE tblGroupAllocation
ADD CONSTRAINT [FK_tblGroupAllocation_LanvatiaDepartmentID]
FOREIGN KEY (LanvatiaDepartmentID) REFERENCES tblLanvatiaDepartment (LanvatiaDepartmentID)
"
                },
                {
                    "FK_tblReportCustomField_LanvatiaCustomFieldID",
                    @"
ALTER TABLE tblReportCustomField
ADD CONSTRAINT [FK_tblReportCustomField_LanvatiaCustomFieldID]
FOREIGN KEY (LanvatiaCustomFieldID) REFERENCES tblLanvatiaCustomField (LanvatiaCustomFieldID)
"
                },
                {
                    "FK_tblReportCustomField_LanvatiaReportFieldID",
                    @"
ALTER TABLE tblReportCustomField
ADD CONSTRAINT [FK_tblReportCustomField_LanvatiaReportFieldID]
FOREIGN KEY (LanvatiaReportFieldID) REFERENCES tblLanvatiaReportField (LanvatiaReportFieldID)
"
                },
            });
        }

        /// <summary>
        /// Removes the only key that uses tblLanvatiaEmployee.LanvatiaDepartmentID, so
        /// AddDropColumns can drop that column. Employee-to-department links are held in
        /// tblLanvatiaDepartmentLanvatiaEmployee, with a Date_From and Date_To on each row.
        /// </summary>
        private void AddDeleteForeignKeysQueries()
        {
            g_DataBaseUpdate.AddDeleteForeignQuery(new Dictionary<string, string>()
            {
                {
                    "FK_tblLanvatiaEmployee_LanvatiaDepartmentID",
                    @"
alter table tblLanvatiaEmployee
	drop constraint FK_tblLanvatiaEmployee_LanvatiaDepartmentID
"
                },
            });
        }

        /// <summary>
        /// Each call gives the table, the new column's name and the ALTER that adds it. Every
        /// column added here is declared NULL, which lets SQL Server add it to a table that already
        /// holds rows without needing a default. The batch also reaches TB_EVENT_LOG,
        /// TB_EVENT_LOG_MODIFY, TB_TA_RESULT and TB_USER, tables this class does not create, and
        /// gives each of them an isSyncToLANVATIA bit.
        /// </summary>
        private void AddAddColumnQueries()
        {
            // IsTerminated is added to both the department-employee link rows and the employment
            // history rows, so each of the two records can carry its own flag.
            g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaDepartmentLanvatiaEmployee", "IsTerminated", @" 
alter table tblLanvatiaDepartmentLanvatiaEmployee
	add IsTerminated	bit		NULL
");

            g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaEmployeeEmployementHistory", "IsTerminated", @" 
alter table tblLanvatiaEmployeeEmployementHistory
	add IsTerminated	bit		NULL
");
            // Lets one tblShift row name another shift. FK_tblShift_MoveFixedHolidayHoursToShiftID
            // later restricts the column to existing ShiftID values or null.
            g_DataBaseUpdate.AddColumnsQuery("tblShift", "MoveFixedHolidayHoursToShiftID", @" 
alter table tblShift
	add MoveFixedHolidayHoursToShiftID	int		null
");
            g_DataBaseUpdate.AddColumnsQuery("tblShift", "Split_OnStandardDays", @" 
alter table tblShift
	add		Split_OnStandardDays	bit			NULL
");
            // Starts out null on existing shifts. The update in AddExecuteUpdates then sets it to
            // 1 from the Sunday, Saturday and holiday flags.
            g_DataBaseUpdate.AddColumnsQuery("tblShift", "IsStandardShift", @" 
alter table tblShift
	add		IsStandardShift	bit			NULL
");

            g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "IgnoreMissingHours", @"  
alter table tblGroupAllocation
	add	IgnoreMissingHours		bit		NULL
");

            g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "TakeHoursFromOvertime", @" 
alter table tblGroupAllocation
	add	TakeHoursFromOvertime	bit		NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "TakeFromSmallest", @" 
alter table tblGroupAllocation
	add	TakeFromSmallest		bit		NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "TakeFromLargest", @" 
alter table tblGroupAllocation
	add	TakeFromLargest			bit		NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "BatchName", @" 
alter table tblExportBatch
	add		BatchName				nvarchar(50)	NULL
");
            // Links a batch to one of the three tblExportBatchType rows seeded in
            // AddInsertStatements, through FK_tblExportBatch_ExportBatchTypeID.
            g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "ExportBatchTypeID", @"
alter table tblExportBatch
	add		ExportBatchTypeID				int	NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblLeaveType", "IsDisabled", @"
alter table tblLeaveType
    add     IsDisabled      bit       NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblShift", "HolidayNormalHours", @"
alter table tblShift
    add     HolidayNormalHours      decimal(18,2)       NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblReasonCode", "IsDisabled", @"
alter table tblReasonCode
	add     IsDisabled      bit       NULL
");
            // The type is declared INT here and set to INT again in AddAlterColumnQueries. That
            // way a table that already had this column with another type also matches
            // tblExportBatchColumnShiftType's INT key before the foreign key is added.
            g_DataBaseUpdate.AddColumnsQuery("tblExportBatchColumnShift", "ExportBatchColumnShiftTypeID", @"
alter table tblExportBatchColumnShift 
	add ExportBatchColumnShiftTypeID		INT			NULL
");
            // tblLeave gains a nullable LanvatiaEmployeeID next to its NOT NULL EmployeeID, and
            // only EmployeeID is dropped later. Leave rows reach tblLanvatiaEmployee through this
            // column and FK_tblLeave_LanvatiaEmployeeID.
            g_DataBaseUpdate.AddColumnsQuery("tblLeave", "LanvatiaEmployeeID", @"
alter table tblLeave 
	add LanvatiaEmployeeID		INT			NULL
");
            // The same nullable isSyncToLANVATIA bit is added to TB_EVENT_LOG here and to
            // TB_EVENT_LOG_MODIFY, TB_TA_RESULT and TB_USER below. Rows that existed before the
            // update start with null in it.
            g_DataBaseUpdate.AddColumnsQuery("TB_EVENT_LOG", "isSyncToLANVATIA", @"
alter table TB_EVENT_LOG
	add			isSyncToLANVATIA		BIT			NULL
");
            g_DataBaseUpdate.AddColumnsQuery("TB_EVENT_LOG_MODIFY", "isSyncToLANVATIA", @"
alter table TB_EVENT_LOG_MODIFY
	add			isSyncToLANVATIA		BIT			NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblLogEntry", "nEventLogIdn", @"
alter table tblLogEntry
	add		nEventLogIdn		int			NULL
");
            g_DataBaseUpdate.AddColumnsQuery("TB_TA_RESULT", "isSyncToLANVATIA", @"
alter table TB_TA_RESULT
    add     isSyncToLANVATIA    bit     null");
            // Holds one of the three tblSplitLunch_Option rows seeded in AddInsertStatements,
            // enforced by FK_tblShift_SplitLunch_OptionID.
            g_DataBaseUpdate.AddColumnsQuery("tblShift", "SplitLunch_OptionID", @"
alter table tblShift
	Add SplitLunch_OptionID				INT				NULL
");
            // A decimal with no precision given is decimal(18,0) in SQL Server, so these three
            // split lunch columns keep whole numbers only. A value such as 12.5 is rounded to 13
            // when stored.
            g_DataBaseUpdate.AddColumnsQuery("tblShift", "SplitLunch_PercentageOne", @"
alter table tblShift
	Add SplitLunch_PercentageOne		decimal			NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblShift", "SplitLunch_PercentageTwo", @"
alter table tblShift
	Add SplitLunch_PercentageTwo		decimal			NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblShift", "SplitLunch_IfMoreThanMinutes", @"
alter table tblShift
	Add SplitLunch_IfMoreThanMinutes	decimal			NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "MultiplyOvertimeByMultiplierFirst", @"
alter table tblGroupAllocation
	Add	MultiplyOvertimeByMultiplierFirst			bit			NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblGroup", "MinimumWorkingMinutes", @"
alter table tblGroup
    Add MinimumWorkingMinutes                       int         NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblLeaveType", "UnpaidLeave", @"
alter table tblLeaveType
    Add UnpaidLeave                       bit         NULL
");
            // A second self-reference on tblLogEntry: FK_tblLogEntry_ChildLogEntryID ties this
            // column to LogEntryID of the same table.
            g_DataBaseUpdate.AddColumnsQuery("tblLogEntry", "ChildLogEntryID", @"
alter table tblLogEntry
	add	ChildLogEntryID			int			null
");
            g_DataBaseUpdate.AddColumnsQuery("tblLogEntry", "Date_Updated", @"
alter table tblLogEntry
	add     Date_Updated        datetime        NULL
");
            // Filled for existing rows by the VIPColumnName updates in AddExecuteUpdates, and for
            // new rows by the third value of each tblVIPColumn seed entry.
            g_DataBaseUpdate.AddColumnsQuery("tblVIPColumn", "VIPColumnName", @"
alter table tblVIPColumn
	Add	VIPColumnName			nvarchar(75)			NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblVIPPayrolCompany", "NTL", @"
alter table tblVIPPayrolCompany
	add NTL		nvarchar(50)		NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblVIPPayrolCompany", "LLU", @"
alter table tblVIPPayrolCompany
	add LLU		nvarchar(50)		NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblVIPPayrolCompany", "RDB", @"
alter table tblVIPPayrolCompany
	add RDB		nvarchar(50)		NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblVIPPayrolCompany", "PC", @"
alter table tblVIPPayrolCompany
	add PC		nvarchar(50)		NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblVIPPayrolCompany", "DS", @"
alter table tblVIPPayrolCompany
	add DS		nvarchar(50)		NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblVIPPayrolCompany", "RO", @"
alter table tblVIPPayrolCompany
	add RO		nvarchar(50)		NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "AddNormalTimeToOvertime", @"
alter table tblGroupAllocation 
	add		AddNormalTimeToOvertime		BIT			NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblShift", "FixedLunch_AdditionalHours", @"
alter table tblShift 
	add		FixedLunch_AdditionalHours				int			NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblShift", "FixedLunch_AdditionalMinutes", @"
alter table tblShift 
	add		FixedLunch_AdditionalMinutes			int			NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblShift", "FixedLunch_AdditionalMinutesWorked", @"
alter table tblShift 
	add		FixedLunch_AdditionalMinutesWorked		int			NULL
");
            // MethodNr, LeaveLineNr, LeaveType and Earning are added in this order after
            // IsDisabled and UnpaidLeave. The eight-value tblLeaveType seed rows in
            // AddInsertStatements follow that same order.
            g_DataBaseUpdate.AddColumnsQuery("tblLeaveType", "MethodNr", @"
ALTER TABLE tblLeaveType 
    ADD MethodNr nvarchar(1) NULL
");

            g_DataBaseUpdate.AddColumnsQuery("tblLeaveType", "LeaveLineNr", @"
ALTER TABLE tblLeaveType 
    ADD LeaveLineNr int NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblLeaveType", "LeaveType", @"
ALTER TABLE tblLeaveType 
    ADD LeaveType nvarchar(1) NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblLeaveType", "Earning", @"
ALTER TABLE tblLeaveType 
    ADD Earning int NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblLeave", "AutoCalculateDays", @"
ALTER TABLE tblLeave 
    Add AutoCalculateDays Bit NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblShift", "AddFixedHolidayHoursToRate", @"
alter table tblShift
	add AddFixedHolidayHoursToRate	decimal(18,2)	NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblExportBatchColumn", "BonusHours", @"
alter table tblExportBatchColumn
	add BonusHours			int			NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblExportBatchColumn", "BonusMinutes", @"
alter table tblExportBatchColumn
	add BonusMinutes		int			NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblExportBatchColumn", "HasBonusTime", @"
alter table tblExportBatchColumn
    add HasBonusTime		bit			NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "SubtractShortTimeFromNormalHours", @"
alter table tblGroupAllocation
	add SubtractShortTimeFromNormalHours	bit		NULL
");
            // Field1 to Field4 are TEXT, which has no length limit; the fixed-size columns around
            // them are nvarchar.
            g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaDepartment", "Field1", @"
alter table tblLanvatiaDepartment
	add		Field1				TEXT			NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaDepartment", "Field2", @"
alter table tblLanvatiaDepartment
	add		Field2				TEXT			NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaDepartment", "Field3", @"
alter table tblLanvatiaDepartment
	add		Field3				TEXT			NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaDepartment", "Field4", @"
alter table tblLanvatiaDepartment
	add		Field4				TEXT			NULL
");

            g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaDepartment", "LogoName", @"
alter table tblLanvatiaDepartment
	add		LogoName			nvarchar(50)	NULL
");
            // Custom field 13, seeded with the name ClockSystemCode, matches this column's name,
            // and report field 1 in tblReportCustomField points at that custom field.
            g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaEmployee", "ClockSystemCode", @"
alter table tblLanvatiaEmployee
	add		ClockSystemCode		nvarchar(50)	NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaCustomField", "IsFixed", @"
alter table tblLanvatiaCustomField
	add		IsFixed			BIT				NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaEmployee", "VIPCompanyID", @"
alter table tblLanvatiaEmployee
	add VIPCompanyID		nvarchar(10)			NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaEmployee", "VIPEmployeeID", @"
alter table tblLanvatiaEmployee
	add VIPEmployeeID		nvarchar(50)			NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaEmployee", "FirstnameAndSurname", @"
alter table tblLanvatiaEmployee
	add FirstnameAndSurname	nvarchar(100)			NULL
");
            g_DataBaseUpdate.AddColumnsQuery("TB_USER", "isSyncToLANVATIA", @"
alter table TB_USER
	add			isSyncToLANVATIA		BIT			NULL
");
            // This column must be queued here because AddDeleteRows deletes tblLogEntry rows by it
            // and FK_tblLogEntry_LanvatiaEmployeeID later references it.
            g_DataBaseUpdate.AddColumnsQuery("tblLogEntry", "LanvatiaEmployeeID", @"
alter table tblLogEntry
	add	LanvatiaEmployeeID		int			NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblLogEntry", "ClockSystemID", @"
alter table tblLogEntry
	add	ClockSystemID		int			NULL
");
            g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "NoOvertime", @"
alter table tblGroupAllocation
	add NoOvertime		bit			null
");
            // Declared int here and altered to INT in AddAlterColumnQueries, as ColumnIndex below
            // is, so an existing column of another type also ends up INT.
            g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "MinCompanyNoLength", @"
alter table tblExportBatch
    add MinCompanyNoLength  int         null
");
            g_DataBaseUpdate.AddColumnsQuery("tblExportBatchColumn", "ColumnIndex", @"
alter table tblExportBatchColumn
    add ColumnIndex  int         null
");
            // Old batch-to-department rows are moved to tblExportBatchLanvatiaDepartment now, by a
            // direct select, while the old table is only queued for dropping. The data is read
            // before the table goes.
            if (g_DataBaseUpdate.TableExists("tblExportBatchDepartment"))
            {
                // Update the data from tblExportBatchDepartment to tblExportBatchLanvatiaDepartment
                var sqlData = @"select * from tblExportBatchDepartment";

                // CAccess runs the select on its own, outside the g_DataBaseUpdate queue. RowCount
                // and GetCellValue then read the result by row index and column name.
                CAccess ExportBatchDepartment = new CAccess();
                ExportBatchDepartment.ExecuteSelect(sqlData);

                // Holds the tblExportBatchLanvatiaDepartment links that the duplicate test inside
                // the loop compares against.
                var ExportBatchLanvatiaDepartmentList = new CExportBatchLanvatiaDepartmentList();

                // Each row of the old table is handled on its own. A row adds at most one link,
                // and a row that fails a test below adds none.
                for (int i = 0; i < ExportBatchDepartment.RowCount; i++)
                {
                    // A row is matched to a department by comparing its DepartmentId cell with
                    // ClockSystemID in g_GlobalData.LanvatiaDepartmentList, and the first match
                    // wins. For example, a cell holding 12 picks the department whose
                    // ClockSystemID is 12 and uses that department's LanvatiaDepartmentID.
                    var dept = g_GlobalData.LanvatiaDepartmentList
                        .FirstOrDefault(x2 => x2.ClockSystemID == ExportBatchDepartment.GetCellValue(i, "DepartmentId"));

                    // Rows with no matching department are not copied, since a link row needs a
                    // LanvatiaDepartmentID.
                    if (dept == null) continue;

                    // A batch and department pair already present in
                    // ExportBatchLanvatiaDepartmentList is not saved again. int.Parse throws if
                    // the ExportBatchID cell is empty or not numeric, and that stops the
                    // migration.
                    if (ExportBatchLanvatiaDepartmentList.FirstOrDefault(x =>
                        x.ExportBatchID == int.Parse(ExportBatchDepartment.GetCellValue(i, "ExportBatchID"))
                        && x.LanvatiaDepartmentID == dept.LanvatiaDepartmentID) == null)
                    {
                        // Saved through the entity's own Save rather than through
                        // g_DataBaseUpdate. The ExportBatchID comes from the same int.Parse of the
                        // same cell as in the duplicate test above.
                        new CExportBatchLanvatiaDepartment()
                        {
                            ExportBatchID = int.Parse(ExportBatchDepartment.GetCellValue(i, "ExportBatchID")),
                            LanvatiaDepartmentID = dept.LanvatiaDepartmentID,
                        }.Save();
                    }

                }

                // Drop the table tblExportBatchDepartment
                g_DataBaseUpdate.AddDropTableQuery("tblExportBatchDepartment");
            }
            // Added after the migration block. AddExecuteUpdates gives each of the sixteen seeded
            // custom fields its own DisplayIndex from 0 to 15.
            g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaCustomField", "DisplayIndex", @"
alter table tblLanvatiaCustomField 
	add		DisplayIndex		int				NULL
");
        }


        /// <summary>
        /// Each call names a table, a column, a type from g_DataBaseUpdate.ColumnType and the size
        /// in SQL form, left empty for INT, BIT and TEXT. The tblLeave text columns get the same
        /// lengths as in the tblLeave CREATE, so an older copy of that table ends up with the same
        /// widths.
        /// </summary>
        private void AddAlterColumnQueries()
        {
            // ColumnIndex, ExportBatchColumnShiftTypeID and MinCompanyNoLength are forced to INT.
            // ExportBatchColumnShiftTypeID must be INT to match the key that
            // FK_tblExportBatchColumnShift_ExportBatchColumnShiftTypeID points at.
            g_DataBaseUpdate.AddAlterColumnQuery("tblExportBatchColumn", "ColumnIndex", g_DataBaseUpdate.ColumnType.INT, "");
            g_DataBaseUpdate.AddAlterColumnQuery("tblExportBatchColumnShift", "ExportBatchColumnShiftTypeID", g_DataBaseUpdate.ColumnType.INT, "");
            g_DataBaseUpdate.AddAlterColumnQuery("tblExportBatch", "MinCompanyNoLength", g_DataBaseUpdate.ColumnType.INT, "");

            g_DataBaseUpdate.AddAlterColumnQuery("tblLeave", "DoctorName", g_DataBaseUpdate.ColumnType.NVARCHAR, "(50)");
            g_DataBaseUpdate.AddAlterColumnQuery("tblLeave", "DoctorName", g_DataBaseUpdate.ColumnType.NVARCHAR, "(50)");
            g_DataBaseUpdate.AddAlterColumnQuery("tblLeave", "DoctorPracticeNr", g_DataBaseUpdate.ColumnType.NVARCHAR, "(20)");
            // NoteRecieved is set to BIT, the type the tblLeave CREATE uses, without a size.
            g_DataBaseUpdate.AddAlterColumnQuery("tblLeave", "NoteRecieved", g_DataBaseUpdate.ColumnType.BIT, "");
            g_DataBaseUpdate.AddAlterColumnQuery("tblLeave", "LeaveRefNr", g_DataBaseUpdate.ColumnType.NVARCHAR, "(20)");
            g_DataBaseUpdate.AddAlterColumnQuery("tblLeave", "LeaveReason", g_DataBaseUpdate.ColumnType.NVARCHAR, "(100)");
            // Must stay before AddCreateForeignKeysQueries. FK_tblSetting_LanvatiaUserID needs
            // this column to be INT like tblLanvatiaUser.LanvatiaUserID, and SQL Server will not
            // alter it once the key exists.
            g_DataBaseUpdate.AddAlterColumnQuery("tblSetting", "LanvatiaUserID", g_DataBaseUpdate.ColumnType.INT, "");
            // With precision (18,2), HoursRequired keeps two decimal places; a value of 7.5 is
            // stored as 7.50.
            g_DataBaseUpdate.AddAlterColumnQuery("tblGroupAllocation", "HoursRequired", g_DataBaseUpdate.ColumnType.DECIMAL, "(18,2)");
            // SettingKey and Value are created as nvarchar(150) in the tblSetting CREATE and are
            // changed here to TEXT, which has no length limit.
            g_DataBaseUpdate.AddAlterColumnQuery("tblSetting", "SettingKey", g_DataBaseUpdate.ColumnType.TEXT, "");

            g_DataBaseUpdate.AddAlterColumnQuery("tblSetting", "Value", g_DataBaseUpdate.ColumnType.TEXT, "");

        }

        /// <summary>
        /// Mostly queues column drops, but it also calls ExecuteUpdateQuery twice so that
        /// tblLogEntry.ParentLogEntryID loses its key and its values before that column's drop is
        /// queued.
        /// </summary>
        private void AddDropColumns()
        {
            g_DataBaseUpdate.AddDropColumnQuery("tblGroupAllocation", "SubtractMissingHours_BeforeMultiplier");
            g_DataBaseUpdate.AddDropColumnQuery("tblGroupAllocation", "SubtractMissingHours_FromTotalHours");
            g_DataBaseUpdate.AddDropColumnQuery("tblGroupAllocation", "SubtractMissingHours_FromOverTime");

            // The seeded leave types carry IsDisabled, their third value, as 0.
            g_DataBaseUpdate.AddDropColumnQuery("tblLeaveType", "isEnabled");

            // The IF EXISTS test looks the constraint up in sys.foreign_keys. The statement
            // therefore does nothing on a database where FK_tblLogEntry_ParentLogEntryID is
            // absent, and the constructor can run again without an error here. The key must go
            // before ParentLogEntryID is dropped, because SQL Server will not drop a column that a
            // constraint still uses.
            g_DataBaseUpdate.ExecuteUpdateQuery(@"
IF  EXISTS (SELECT * FROM sys.foreign_keys WHERE object_id = OBJECT_ID(N'[FK_tblLogEntry_ParentLogEntryID]') 
AND parent_object_id = OBJECT_ID(N'tblLogEntry'))
ALTER TABLE tblLogEntry DROP CONSTRAINT [FK_tblLogEntry_ParentLogEntryID]
");
            // Clears ParentLogEntryID on every tblLogEntry row, ahead of the drop of that column
            // below.
            g_DataBaseUpdate.ExecuteUpdateQuery("update tblLogEntry set ParentLogEntryID = null");

            // Export batch departments now live in tblExportBatchLanvatiaDepartment.
            g_DataBaseUpdate.AddDropColumnQuery("tblExportBatch", "DepartmentId");
            // tblLogEntry loses nUserIdn, nLogEventIdn, ParentLogEntryID and nEventLogIdn. Its
            // rows refer to employees through the LanvatiaEmployeeID and ClockSystemID columns
            // added in AddAddColumnQueries.
            g_DataBaseUpdate.AddDropColumnQuery("tblLogEntry", "nUserIdn");
            g_DataBaseUpdate.AddDropColumnQuery("tblLogEntry", "nLogEventIdn");
            g_DataBaseUpdate.AddDropColumnQuery("tblLogEntry", "ParentLogEntryID");
            g_DataBaseUpdate.AddDropColumnQuery("tblLogEntry", "nEventLogIdn");
            // tblLeave now links to an employee through LanvatiaEmployeeID, added in
            // AddAddColumnQueries and covered by FK_tblLeave_LanvatiaEmployeeID.
            g_DataBaseUpdate.AddDropColumnQuery("tblLeave", "EmployeeID");
            g_DataBaseUpdate.AddDropColumnQuery("tblLanvatiaEmployee", "LanvatiaDepartmentID");
        }

        /// <summary>
        /// Four tables are queued for dropping by name. Any foreign key from another table into one
        /// of them would have to be removed first, since SQL Server will not drop a table that a
        /// foreign key references.
        /// </summary>
        private void AddDropTables()
        {
            g_DataBaseUpdate.AddDropTableQuery("tblDepartment");
            g_DataBaseUpdate.AddDropTableQuery("tblBioStarFixedSyncColumnVIPColumn");
            g_DataBaseUpdate.AddDropTableQuery("tblBioStarFixedSyncColumn");
            g_DataBaseUpdate.AddDropTableQuery("tblTB_User_CustomFieldVIPColumn");
        }

        /// <summary>
        /// Runs plain UPDATE statements through ExecuteUpdateQuery. Each statement sets fixed
        /// values on rows picked by fixed IDs or flags, so running it again writes the same values
        /// and changes nothing further.
        /// </summary>
        private void AddExecuteUpdates()
        {
            // A shift is marked standard only when all three flags are 0. A shift with
            // IsSundayShift = 0, IsSaturdayShift = 0 and IsHolidayShift = 0 gets 1. A shift where
            // any of the three is 1 or null keeps its IsStandardShift unchanged, because a null
            // never compares equal to 0 in SQL.
            g_DataBaseUpdate.ExecuteUpdateQuery(@"
update tblShift 
set IsStandardShift = 1
where 
IsSundayShift = 0 and 
IsSaturdayShift = 0 and 
IsHolidayShift = 0
");

            // Gives row 1 the same Description as the tblBioStarField seed in AddInsertStatements,
            // so a row 1 that already holds other text matches the seed.
            g_DataBaseUpdate.ExecuteUpdateQuery(@"
update tblBioStarField set Description = 'sUserName' where BioStarFieldID = 1
");

            // Sets the same VIPColumnName values as the third value of each tblVIPColumn seed
            // entry. For example, ID 20 gets HomeTelNo and ID 25 gets EmployeeCode. IDs 1 and 19,
            // seeded with an empty name, are not touched.
            g_DataBaseUpdate.ExecuteUpdateQuery(@"
update tblVIPColumn set VIPColumnName = 'EmployeeCode' where VIPColumnID = 2
update tblVIPColumn set VIPColumnName = 'EmployeeTitle' where VIPColumnID = 3
update tblVIPColumn set VIPColumnName = 'Initials' where VIPColumnID = 4
update tblVIPColumn set VIPColumnName = 'FullNames' where VIPColumnID = 5
update tblVIPColumn set VIPColumnName = 'KnownAsName' where VIPColumnID = 6
update tblVIPColumn set VIPColumnName = 'Surname' where VIPColumnID = 7
update tblVIPColumn set VIPColumnName = 'Department' where VIPColumnID = 8
update tblVIPColumn set VIPColumnName = 'Paypoint' where VIPColumnID = 9
update tblVIPColumn set VIPColumnName = 'JobGradeCode' where VIPColumnID = 10
update tblVIPColumn set VIPColumnName = 'JobTitleCode' where VIPColumnID = 11
update tblVIPColumn set VIPColumnName = 'Category' where VIPColumnID = 12
update tblVIPColumn set VIPColumnName = 'RSCCode' where VIPColumnID = 13
update tblVIPColumn set VIPColumnName = 'Manager' where VIPColumnID = 14
update tblVIPColumn set VIPColumnName = 'IDNumber' where VIPColumnID = 15
update tblVIPColumn set VIPColumnName = 'DateOfBirth' where VIPColumnID = 16
update tblVIPColumn set VIPColumnName = 'DateEngaged' where VIPColumnID = 17
update tblVIPColumn set VIPColumnName = 'TerminationDate' where VIPColumnID = 18
update tblVIPColumn set VIPColumnName = 'HomeTelNo' where VIPColumnID = 20
update tblVIPColumn set VIPColumnName = 'WorkTelNo' where VIPColumnID = 21
update tblVIPColumn set VIPColumnName = 'CellPhoneNo' where VIPColumnID = 22
update tblVIPColumn set VIPColumnName = 'EMailAddress' where VIPColumnID = 24
update tblVIPColumn set VIPColumnName = 'EmployeeCode' where VIPColumnID = 25
");

            // Each of the sixteen seeded custom fields receives a different index from 0 to 15.
            // For example, ID 15 (VIP Company ID) gets 0, ID 16 gets 1, ID 13 (ClockSystemCode)
            // gets 2 and ID 1 (IDNumber) gets 8.
            g_DataBaseUpdate.ExecuteUpdateQuery(@"
update tblLanvatiaCustomField set DisplayIndex = 8 where LanvatiaCustomFieldID = 1
update tblLanvatiaCustomField set DisplayIndex = 5 where LanvatiaCustomFieldID = 2
update tblLanvatiaCustomField set DisplayIndex = 6 where LanvatiaCustomFieldID = 3
update tblLanvatiaCustomField set DisplayIndex = 7 where LanvatiaCustomFieldID = 4
update tblLanvatiaCustomField set DisplayIndex = 3 where LanvatiaCustomFieldID = 5
update tblLanvatiaCustomField set DisplayIndex = 9 where LanvatiaCustomFieldID = 6
update tblLanvatiaCustomField set DisplayIndex = 10 where LanvatiaCustomFieldID = 7
update tblLanvatiaCustomField set DisplayIndex = 11 where LanvatiaCustomFieldID = 8
update tblLanvatiaCustomField set DisplayIndex = 12 where LanvatiaCustomFieldID = 9
update tblLanvatiaCustomField set DisplayIndex = 13 where LanvatiaCustomFieldID = 10
update tblLanvatiaCustomField set DisplayIndex = 14 where LanvatiaCustomFieldID = 11
update tblLanvatiaCustomField set DisplayIndex = 15 where LanvatiaCustomFieldID = 12
update tblLanvatiaCustomField set DisplayIndex = 2 where LanvatiaCustomFieldID = 13
update tblLanvatiaCustomField set DisplayIndex = 4 where LanvatiaCustomFieldID = 14
update tblLanvatiaCustomField set DisplayIndex = 0 where LanvatiaCustomFieldID = 15
update tblLanvatiaCustomField set DisplayIndex = 1 where LanvatiaCustomFieldID = 16
");
        }

        /// <summary>
        /// Each dictionary maps a row ID to the values of the following columns, in order. Parent
        /// lookups are queued before the tables whose seed rows point at them: tblExportDataType
        /// before tblExportRoundingValue, tblVIPColumnType before tblVIPColumn, and
        /// tblLanvatiaReportField before tblReportCustomField.
        /// </summary>
        private void AddInsertStatements()
        {
            // tblExportBatchType has only ExportBatchTypeID and Description, so each row carries a
            // single value. These three IDs are the ones tblExportBatch.ExportBatchTypeID may hold
            // under FK_tblExportBatch_ExportBatchTypeID.
            Dictionary<int, List<string>> ExportBatchTypeValues = new Dictionary<int, List<string>>();
            AddFieldsToDictionary(ExportBatchTypeValues, 1, new string[]{
                "VIP Classic"
            });
            AddFieldsToDictionary(ExportBatchTypeValues, 2, new string[]{
                "VIP Premier",
            });
            AddFieldsToDictionary(ExportBatchTypeValues, 3, new string[]{
                "Other"
            });


            // IDs 1 to 3 here are the ExportDataTypeID values used as the first value of every
            // tblExportRoundingValue row below.
            Dictionary<int, List<string>> ExportDataType = new Dictionary<int, List<string>>();
            AddFieldsToDictionary(ExportDataType, 1, new string[]{
                "HH:DD",
            });
            AddFieldsToDictionary(ExportDataType, 2, new string[]{
                "HH:MM",
            });
            AddFieldsToDictionary(ExportDataType, 3, new string[]{
                "Units",
            });

            // Descriptions for tblExportRounding; tblExportBatchColumn.ExportRoundingID points at
            // these three IDs.
            Dictionary<int, List<string>> ExportRounding = new Dictionary<int, List<string>>();
            AddFieldsToDictionary(ExportRounding, 1, new string[]{
                "Up",
            });
            AddFieldsToDictionary(ExportRounding, 2, new string[]{
                "Down",
            });
            // The doubled quote is SQL literal syntax for a single apostrophe inside a quoted
            // string.
            AddFieldsToDictionary(ExportRounding, 3, new string[]{
                "Don''t Round",
            });

            // Each row holds ExportDataTypeID followed by a Description stored as decimal(18,2).
            // Rows 1 to 7 use type 1 (HH:DD), rows 8 to 13 type 2 (HH:MM), and rows 14 to 20 type
            // 3 (Units). For example, row 10 is type 2 with 30, stored as 30.00.
            Dictionary<int, List<string>> ExportRoundingValue = new Dictionary<int, List<string>>();
            AddFieldsToDictionary(ExportRoundingValue, 1, new string[]{
                "1",
                "1.00",
            });
            AddFieldsToDictionary(ExportRoundingValue, 2, new string[]{
                "1",
                "0.75",
            });
            AddFieldsToDictionary(ExportRoundingValue, 3, new string[]{
                "1",
                "0.50",
            });
            AddFieldsToDictionary(ExportRoundingValue, 4, new string[]{
                "1",
                "0.25",
            });
            AddFieldsToDictionary(ExportRoundingValue, 5, new string[]{
                "1",
                "0.15",
            });
            AddFieldsToDictionary(ExportRoundingValue, 6, new string[]{
                "1",
                "0.05",
            });
            AddFieldsToDictionary(ExportRoundingValue, 7, new string[]{
                "1",
                "0.00",
            });
            // From here on, rows 8 to 13 use type 2 and carry whole numbers where type 1 used
            // fractions of 1; the Description column stores them with two decimal places.
            AddFieldsToDictionary(ExportRoundingValue, 8, new string[]{
                "2",
                "60",
            });
            AddFieldsToDictionary(ExportRoundingValue, 9, new string[]{
                "2",
                "45",
            });
            AddFieldsToDictionary(ExportRoundingValue, 10, new string[]{
                "2",
                "30",
            });
            AddFieldsToDictionary(ExportRoundingValue, 11, new string[]{
                "2",
                "15",
            });
            AddFieldsToDictionary(ExportRoundingValue, 12, new string[]{
                "2",
                "5",
            });
            AddFieldsToDictionary(ExportRoundingValue, 13, new string[]{
                "2",
                "0",
            });
            AddFieldsToDictionary(ExportRoundingValue, 14, new string[]{
                "3",
                "1.00",
            });
            AddFieldsToDictionary(ExportRoundingValue, 15, new string[]{
                "3",
                "0.75",
            });
            AddFieldsToDictionary(ExportRoundingValue, 16, new string[]{
                "3",
                "0.50",
            });
            AddFieldsToDictionary(ExportRoundingValue, 17, new string[]{
                "3",
                "0.25",
            });
            AddFieldsToDictionary(ExportRoundingValue, 18, new string[]{
                "3",
                "0.15",
            });
            AddFieldsToDictionary(ExportRoundingValue, 19, new string[]{
                "3",
                "0.05",
            });
            AddFieldsToDictionary(ExportRoundingValue, 20, new string[]{
                "3",
                "0.00",
            });

            // The nine rows of tblExportBatchColumnShiftType, which
            // tblExportBatchColumnShift.ExportBatchColumnShiftTypeID references through its
            // foreign key.
            Dictionary<int, List<string>> ExportBatchColumnShiftTypeValues = new Dictionary<int, List<string>>();
            AddFieldsToDictionary(ExportBatchColumnShiftTypeValues, 1, new string[]{
                "Standard",
            });
            AddFieldsToDictionary(ExportBatchColumnShiftTypeValues, 2, new string[]{
                "Biostar Company",
            });
            AddFieldsToDictionary(ExportBatchColumnShiftTypeValues, 3, new string[]{
                "Biostar Employee",
            });
            AddFieldsToDictionary(ExportBatchColumnShiftTypeValues, 4, new string[]{
                "Annual Leave",
            });
            AddFieldsToDictionary(ExportBatchColumnShiftTypeValues, 5, new string[]{
                "Sick Leave",
            });
            AddFieldsToDictionary(ExportBatchColumnShiftTypeValues, 6, new string[]{
                "Family Leave",
            });
            AddFieldsToDictionary(ExportBatchColumnShiftTypeValues, 7, new string[]{
                "Short Time",
            });
            AddFieldsToDictionary(ExportBatchColumnShiftTypeValues, 8, new string[]{
                "Bonus Time",
            });
            AddFieldsToDictionary(ExportBatchColumnShiftTypeValues, 9, new string[]{
                "Total",
            });

            // The dictionary key is the PageAccessID, so numbers may be skipped: 21, 22 and 24 are
            // not seeded, and 41 rows result. InsertMainAdminUser leaves out page 1 (Shifts) when
            // granting the first admin, and separately grants page 17 (User Access Control) to
            // user ID 1.
            Dictionary<int, List<string>> PageAccess = new Dictionary<int, List<string>>();
            AddFieldsToDictionary(PageAccess, 1, new string[]{
                "Shifts",
            });
            AddFieldsToDictionary(PageAccess, 2, new string[]{
                "Groups",
            });
            AddFieldsToDictionary(PageAccess, 3, new string[]{
                "Departments",
            });
            AddFieldsToDictionary(PageAccess, 4, new string[]{
                "Daily Attendance Register Report",
            });
            AddFieldsToDictionary(PageAccess, 5, new string[]{
                "Attendance Register Report",
            });
            AddFieldsToDictionary(PageAccess, 6, new string[]{
                "Employee Summary Report",
            });
            AddFieldsToDictionary(PageAccess, 7, new string[]{
                "Employee Report Report",
            });
            AddFieldsToDictionary(PageAccess, 8, new string[]{
                "Export Setup",
            });
            AddFieldsToDictionary(PageAccess, 9, new string[]{
                "Export Batches",
            });
            AddFieldsToDictionary(PageAccess, 10, new string[]{
                "Export",
            });
            AddFieldsToDictionary(PageAccess, 11, new string[]{
                "Leave",
            });
            AddFieldsToDictionary(PageAccess, 12, new string[]{
                "Leave Types",
            });
            AddFieldsToDictionary(PageAccess, 13, new string[]{
                "Reason Codes",
            });
            AddFieldsToDictionary(PageAccess, 14, new string[]{
                "Export Leave",
            });
            AddFieldsToDictionary(PageAccess, 15, new string[]{
                "Job Costing Report",
            });
            AddFieldsToDictionary(PageAccess, 16, new string[]{
                "Event Setup",
            });
            AddFieldsToDictionary(PageAccess, 17, new string[]{
                "User Access Control",
            });
            AddFieldsToDictionary(PageAccess, 18, new string[]{
                "User Access Log",
            });
            AddFieldsToDictionary(PageAccess, 19, new string[]{
                "Proxy Settings",
            });
            AddFieldsToDictionary(PageAccess, 20, new string[]{
                "Change Client Key",
            });
            AddFieldsToDictionary(PageAccess, 23, new string[]{
                "VIP Payroll Sync",
            });
            AddFieldsToDictionary(PageAccess, 25, new string[]{
                "Edit Shifts",
            });
            AddFieldsToDictionary(PageAccess, 26, new string[]{
                "Edit Groups",
            });
            AddFieldsToDictionary(PageAccess, 27, new string[]{
                "Edit Departments",
            });
            AddFieldsToDictionary(PageAccess, 28, new string[]{
                "Edit Department Rules",
            });
            AddFieldsToDictionary(PageAccess, 29, new string[]{
                "Edit Event Setup",
            });
            AddFieldsToDictionary(PageAccess, 30, new string[]{
                "Edit Time Entries",
            });
            AddFieldsToDictionary(PageAccess, 31, new string[]{
                "Edit Company Details",
            });
            AddFieldsToDictionary(PageAccess, 32, new string[]{
                "Run Lanvatia Command",
            });
            AddFieldsToDictionary(PageAccess, 33, new string[]{
                "Biostar Sync Setup",
            });
            AddFieldsToDictionary(PageAccess, 34, new string[]{
                "Employee Management",
            });
            AddFieldsToDictionary(PageAccess, 35, new string[]{
                "Edit Custom Fields",
            });
            AddFieldsToDictionary(PageAccess, 36, new string[]{
                "Basic Employee Report",
            });
            AddFieldsToDictionary(PageAccess, 37, new string[]{
                "Basic Employee Summary",
            });
            AddFieldsToDictionary(PageAccess, 38, new string[]{
                "Stats Monthly Summary",
            });
            AddFieldsToDictionary(PageAccess, 39, new string[]{
                "Stats Departmental Summary",
            });
            AddFieldsToDictionary(PageAccess, 40, new string[]{
                "Stats Employee Workload"
            });
            AddFieldsToDictionary(PageAccess, 41, new string[]{
                "Import Export Time Entries"
            });
            AddFieldsToDictionary(PageAccess, 42, new string[]{
                "BioStar Sync"
            });
            AddFieldsToDictionary(PageAccess, 43, new string[]{
                "BioStar Sync Leave"
            });
            AddFieldsToDictionary(PageAccess, 44, new string[]{
                "Customize Report Fields"
            });
            // Despite its name, this dictionary is inserted into tblTnAEventCode, whose columns
            // after the ID are Number and Description. The separate tblLogEntryEvent dictionary
            // below fills tblLogEntryEvent.
            Dictionary<int, List<string>> LogEntryEvent = new Dictionary<int, List<string>>();
            AddFieldsToDictionary(LogEntryEvent, 1, new string[] { "0", "Clock In" });
            AddFieldsToDictionary(LogEntryEvent, 2, new string[] { "1", "Clock Out" });
            // i runs from 3 through 20. Together with rows 1 and 2, this gives IDs 1 to 20, each
            // with a Number one below its ID. For example, i = 3 gives Number 2 and Description
            // Open3, and i = 20 gives 19 and Open20.
            for (int i = 3; i < 21; i++)
            {
                AddFieldsToDictionary(LogEntryEvent, i, new string[] { Convert.ToString(i - 1), "Open" + i });
            }

            // Twenty-eight single-value rows for tblBioStarField's Description. Rows 8 to 27 hold
            // CustomField1 to CustomField20, and row 28 holds None.
            Dictionary<int, List<string>> tblBioStarField = new Dictionary<int, List<string>>();
            AddFieldsToDictionary(tblBioStarField, 1, new string[] { "sUserName" });
            AddFieldsToDictionary(tblBioStarField, 2, new string[] { "Department" });
            AddFieldsToDictionary(tblBioStarField, 3, new string[] { "sTelNumber" });
            AddFieldsToDictionary(tblBioStarField, 4, new string[] { "sEmail" });
            AddFieldsToDictionary(tblBioStarField, 5, new string[] { "sUserID" });
            AddFieldsToDictionary(tblBioStarField, 6, new string[] { "nStartDate" });
            AddFieldsToDictionary(tblBioStarField, 7, new string[] { "nEndDate" });
            AddFieldsToDictionary(tblBioStarField, 8, new string[] { "CustomField1" });
            AddFieldsToDictionary(tblBioStarField, 9, new string[] { "CustomField2" });
            AddFieldsToDictionary(tblBioStarField, 10, new string[] { "CustomField3" });
            AddFieldsToDictionary(tblBioStarField, 11, new string[] { "CustomField4" });
            AddFieldsToDictionary(tblBioStarField, 12, new string[] { "CustomField5" });
            AddFieldsToDictionary(tblBioStarField, 13, new string[] { "CustomField6" });
            AddFieldsToDictionary(tblBioStarField, 14, new string[] { "CustomField7" });
            AddFieldsToDictionary(tblBioStarField, 15, new string[] { "CustomField8" });
            AddFieldsToDictionary(tblBioStarField, 16, new string[] { "CustomField9" });
            AddFieldsToDictionary(tblBioStarField, 17, new string[] { "CustomField10" });
            AddFieldsToDictionary(tblBioStarField, 18, new string[] { "CustomField11" });
            AddFieldsToDictionary(tblBioStarField, 19, new string[] { "CustomField12" });
            AddFieldsToDictionary(tblBioStarField, 20, new string[] { "CustomField13" });
            AddFieldsToDictionary(tblBioStarField, 21, new string[] { "CustomField14" });
            AddFieldsToDictionary(tblBioStarField, 22, new string[] { "CustomField15" });
            AddFieldsToDictionary(tblBioStarField, 23, new string[] { "CustomField16" });
            AddFieldsToDictionary(tblBioStarField, 24, new string[] { "CustomField17" });
            AddFieldsToDictionary(tblBioStarField, 25, new string[] { "CustomField18" });
            AddFieldsToDictionary(tblBioStarField, 26, new string[] { "CustomField19" });
            AddFieldsToDictionary(tblBioStarField, 27, new string[] { "CustomField20" });
            AddFieldsToDictionary(tblBioStarField, 28, new string[] { "None" });


            // Names 1 to 14 are the same as the tblLanvatiaEmployee column names.
            // tblReportCustomField below refers to IDs 13 (ClockSystemCode) and 14
            // (FirstnameAndSurname).
            Dictionary<int, List<string>> tblLanvatiaCustomField = new Dictionary<int, List<string>>();
            // The three values are Name, IsFixed = 1 and DisplayIndex = 0, following the order in
            // which AddAddColumnQueries adds IsFixed and then DisplayIndex. AddExecuteUpdates then
            // gives each ID its own DisplayIndex.
            AddFieldsToDictionary(tblLanvatiaCustomField, 1, new string[] { "IDNumber", "1", "0" });
            AddFieldsToDictionary(tblLanvatiaCustomField, 2, new string[] { "Title", "1", "0" });
            AddFieldsToDictionary(tblLanvatiaCustomField, 3, new string[] { "Firstname", "1", "0" });
            AddFieldsToDictionary(tblLanvatiaCustomField, 4, new string[] { "Lastname", "1", "0" });
            AddFieldsToDictionary(tblLanvatiaCustomField, 5, new string[] { "KnownAsName", "1", "0" });
            AddFieldsToDictionary(tblLanvatiaCustomField, 6, new string[] { "JobGrade", "1", "0" });
            AddFieldsToDictionary(tblLanvatiaCustomField, 7, new string[] { "JobTitle", "1", "0" });
            AddFieldsToDictionary(tblLanvatiaCustomField, 8, new string[] { "TelNumber", "1", "0" });
            AddFieldsToDictionary(tblLanvatiaCustomField, 9, new string[] { "CellNumber", "1", "0" });
            AddFieldsToDictionary(tblLanvatiaCustomField, 10, new string[] { "FaxNumber", "1", "0" });
            AddFieldsToDictionary(tblLanvatiaCustomField, 11, new string[] { "Email", "1", "0" });
            AddFieldsToDictionary(tblLanvatiaCustomField, 12, new string[] { "Date_BirthDate", "1", "0" });
            AddFieldsToDictionary(tblLanvatiaCustomField, 13, new string[] { "ClockSystemCode", "1", "0" });
            AddFieldsToDictionary(tblLanvatiaCustomField, 14, new string[] { "FirstnameAndSurname", "1", "0" });
            AddFieldsToDictionary(tblLanvatiaCustomField, 15, new string[] { "VIP Company ID", "1", "0" });
            AddFieldsToDictionary(tblLanvatiaCustomField, 16, new string[] { "VIP Employee ID", "1", "0" });

            // Only ID 4 is seeded for tblHoursRequiredInterval. That table is not created in this
            // class, so its other rows are left as they are.
            Dictionary<int, List<string>> HoursRequiredInterval = new Dictionary<int, List<string>>();
            AddFieldsToDictionary(HoursRequiredInterval, 4, new string[] { "Fixed" });

            // IDs 1 to 5 are the VIPColumnTypeID values used as the first value of each
            // tblVIPColumn row below.
            Dictionary<int, List<string>> VIPColumnType = new Dictionary<int, List<string>>();
            AddFieldsToDictionary(VIPColumnType, 1, new string[] { "Select One" });
            AddFieldsToDictionary(VIPColumnType, 2, new string[] { "Ignore" });
            AddFieldsToDictionary(VIPColumnType, 3, new string[] { "Full List" });
            AddFieldsToDictionary(VIPColumnType, 4, new string[] { "Telephone List" });
            AddFieldsToDictionary(VIPColumnType, 5, new string[] { "Email List" });

            // Each row holds VIPColumnTypeID, Name and the added VIPColumnName. For example, row
            // 22 is type 4 (Telephone List) with the name VIP Employee Cellphone Number and the
            // column name CellPhoneNo. ID 23 is not seeded, and rows 1 and 19 have an empty
            // VIPColumnName.
            Dictionary<int, List<string>> VIPColumn = new Dictionary<int, List<string>>();
            AddFieldsToDictionary(VIPColumn, 1, new string[] { "1", "Select One", "" });
            AddFieldsToDictionary(VIPColumn, 2, new string[] { "3", "Employee Code", "EmployeeCode" });
            AddFieldsToDictionary(VIPColumn, 3, new string[] { "3", "Employee Title", "EmployeeTitle" });
            AddFieldsToDictionary(VIPColumn, 4, new string[] { "3", "Initials", "Initials" });
            AddFieldsToDictionary(VIPColumn, 5, new string[] { "3", "Firstname", "FullNames" });
            AddFieldsToDictionary(VIPColumn, 6, new string[] { "3", "Known as Name", "KnownAsName" });
            AddFieldsToDictionary(VIPColumn, 7, new string[] { "3", "Secondname", "Surname" });
            AddFieldsToDictionary(VIPColumn, 8, new string[] { "3", "desc_department", "Department" });
            AddFieldsToDictionary(VIPColumn, 9, new string[] { "3", "desc_paypoint", "Paypoint" });
            AddFieldsToDictionary(VIPColumn, 10, new string[] { "3", "Job Grade", "JobGradeCode" });
            AddFieldsToDictionary(VIPColumn, 11, new string[] { "3", "Job Title", "JobTitleCode" });
            AddFieldsToDictionary(VIPColumn, 12, new string[] { "3", "Category", "Category" });
            AddFieldsToDictionary(VIPColumn, 13, new string[] { "3", "RSC Code", "RSCCode" });
            AddFieldsToDictionary(VIPColumn, 14, new string[] { "3", "Manager", "Manager" });
            AddFieldsToDictionary(VIPColumn, 15, new string[] { "3", "ID Nr", "IDNumber" });
            AddFieldsToDictionary(VIPColumn, 16, new string[] { "3", "Date of Birth", "DateOfBirth" });
            AddFieldsToDictionary(VIPColumn, 17, new string[] { "3", "Date Engaged (start date)", "DateEngaged" });
            AddFieldsToDictionary(VIPColumn, 18, new string[] { "3", "Date Terminated", "TerminationDate" });
            AddFieldsToDictionary(VIPColumn, 19, new string[] { "2", "Ignore", "" });
            AddFieldsToDictionary(VIPColumn, 20, new string[] { "4", "VIP Employee Home Number", "HomeTelNo" });
            AddFieldsToDictionary(VIPColumn, 21, new string[] { "4", "VIP Employee Work Number", "WorkTelNo" });
            AddFieldsToDictionary(VIPColumn, 22, new string[] { "4", "VIP Employee Cellphone Number", "CellPhoneNo" });
            AddFieldsToDictionary(VIPColumn, 24, new string[] { "4", "VIP Employee E-Mail", "EMailAddress" });
            AddFieldsToDictionary(VIPColumn, 25, new string[] { "5", "VIP Employee Code", "EmployeeCode" });


            // The eight values follow Name and Description from the CREATE, then the columns
            // AddAddColumnQueries adds in this order: IsDisabled, UnpaidLeave, MethodNr,
            // LeaveLineNr, LeaveType and Earning. The empty strings land in the two nvarchar(1)
            // columns, and the zeros land in the bit and int columns.
            Dictionary<int, List<string>> LeaveType = new Dictionary<int, List<string>>();
            AddFieldsToDictionary(LeaveType, 1, new string[] {
                "Annual Leave", "Standard Annual Leave", "0", "0","","0","","0"
            });
            AddFieldsToDictionary(LeaveType, 2, new string[] {
                "Sick Leave", "Standard Sick Leave", "0", "0","","0","","0"
            });
            AddFieldsToDictionary(LeaveType, 3, new string[] {
                "Family Leave", "Standard Family Leave", "0", "0","","0","","0"
            });


            // The three rows that tblShift.SplitLunch_OptionID may point at under
            // FK_tblShift_SplitLunch_OptionID.
            Dictionary<int, List<string>> tblSplitLunch_Option = new Dictionary<int, List<string>>();
            AddFieldsToDictionary(tblSplitLunch_Option, 1, new string[]{
                "Standard Distribution",
            });
            AddFieldsToDictionary(tblSplitLunch_Option, 2, new string[]{
                "As % of total clocking time",
            });
            AddFieldsToDictionary(tblSplitLunch_Option, 3, new string[]{
                "Custom distribution",
            });

            // Fills tblLogEntryEvent, which holds only a Description, with the same Clock In and
            // Clock Out texts as rows 1 and 2 of the tblTnAEventCode set above.
            Dictionary<int, List<string>> tblLogEntryEvent = new Dictionary<int, List<string>>();
            AddFieldsToDictionary(tblLogEntryEvent, 1, new string[]{
                "Clock In",
            });
            AddFieldsToDictionary(tblLogEntryEvent, 2, new string[]{
                "Clock Out"
            });
            // IDs 1 and 2 here are the LanvatiaReportFieldID values that report fields 3 and 4
            // below use.
            Dictionary<int, List<string>> tblLanvatiaReportField = new Dictionary<int, List<string>>();
            AddFieldsToDictionary(tblLanvatiaReportField, 1, new string[]
            {
                "Department"
            });
            AddFieldsToDictionary(tblLanvatiaReportField, 2, new string[]
            {
                "Report Date Period"
            });

            // The values are FieldNumber, Title, LanvatiaReportFieldID and LanvatiaCustomFieldID.
            // Field 1 shows custom field 13 (ClockSystemCode), field 3 shows report field 1
            // (Department), and field 4 shows report field 2 (Report Date Period).
            Dictionary<int, List<string>> tblReportCustomField = new Dictionary<int, List<string>>();
            AddFieldsToDictionary(tblReportCustomField, 1, new string[] { "1", "User ID", "null", "13" });
            AddFieldsToDictionary(tblReportCustomField, 2, new string[] { "2", "Name", "null", "14" });
            AddFieldsToDictionary(tblReportCustomField, 3, new string[] { "3", "Department", "1", "null" });
            AddFieldsToDictionary(tblReportCustomField, 4, new string[] { "4", "Date", "2", "null" });
            AddFieldsToDictionary(tblReportCustomField, 5, new string[] { "5", "", "null", "null" });
            AddFieldsToDictionary(tblReportCustomField, 6, new string[] { "6", "", "null", "null" });
            AddFieldsToDictionary(tblReportCustomField, 7, new string[] { "7", "", "null", "null" });

            // Each call names the table and its ID column. tblPageAccess is queued here, before
            // InsertMainAdminUser reads the page list to grant access.
            g_DataBaseUpdate.AddInsertStatements(tblLogEntryEvent, "tblLogEntryEvent", "LogEntryEventID");
            g_DataBaseUpdate.AddInsertStatements(tblSplitLunch_Option, "tblSplitLunch_Option", "SplitLunch_OptionID");
            g_DataBaseUpdate.AddInsertStatements(ExportBatchTypeValues, "tblExportBatchType", "ExportBatchTypeID");
            g_DataBaseUpdate.AddInsertStatements(LeaveType, "tblLeaveType", "LeaveTypeID");
            g_DataBaseUpdate.AddInsertStatements(ExportDataType, "tblExportDataType", "ExportDataTypeID");
            g_DataBaseUpdate.AddInsertStatements(ExportRounding, "tblExportRounding", "ExportRoundingID");
            g_DataBaseUpdate.AddInsertStatements(ExportRoundingValue, "tblExportRoundingValue", "ExportRoundingValueID");
            g_DataBaseUpdate.AddInsertStatements(VIPColumnType, "tblVIPColumnType", "VIPColumnTypeID");
            g_DataBaseUpdate.AddInsertStatements(PageAccess, "tblPageAccess", "PageAccessID");
            g_DataBaseUpdate.AddInsertStatements(ExportBatchColumnShiftTypeValues, "tblExportBatchColumnShiftType", "ExportBatchColumnShiftTypeID");
            g_DataBaseUpdate.AddInsertStatements(VIPColumn, "tblVIPColumn", "VIPColumnID");
            // tblHoursRequiredInterval receives its single row under HoursRequiredIntervalID; it
            // is the one seeded table that this class does not create.
            g_DataBaseUpdate.AddInsertStatements(HoursRequiredInterval, "tblHoursRequiredInterval", "HoursRequiredIntervalID");
            g_DataBaseUpdate.AddInsertStatements(LogEntryEvent, "tblTnAEventCode", "TnAEventCode");
            g_DataBaseUpdate.AddInsertStatements(tblBioStarField, "tblBioStarField", "BioStarFieldID");
            g_DataBaseUpdate.AddInsertStatements(tblLanvatiaCustomField, "tblLanvatiaCustomField", "LanvatiaCustomFieldID");
            g_DataBaseUpdate.AddInsertStatements(tblLanvatiaReportField, "tblLanvatiaReportField", "LanvatiaReportFieldID");
            g_DataBaseUpdate.AddInsertStatements(tblReportCustomField, "tblReportCustomField", "ReportCustomFieldID");

            // Runs last, after tblPageAccess has been queued for seeding, because it walks
            // CPageAccessList to decide which pages the new admin receives.
            InsertMainAdminUser();
        }

        /// <summary>
        /// Copies the values into a new list under the given ID, keeping their order.
        /// Dictionary.Add throws ArgumentException when the ID is already present, so reusing an ID
        /// in a seed block stops the update. An empty array gives a row with no values.
        /// </summary>
        private void AddFieldsToDictionary(Dictionary<int, List<string>> dict, int ID, string[] values)
        {
            dict.Add(ID, new List<string>());

            for (int j = 0; j < values.Length; j++)
            {
                dict[ID].Add(values[j]);
            }
        }

        /// <summary>
        /// Creates a first user only when no user exists yet, and gives that user every page except
        /// ID 1. It then tries, on every run, to give user 1 the User Access Control page.
        /// </summary>
        private void InsertMainAdminUser()
        {
            CLanvatiaUserList LanvatiaUserList = new CLanvatiaUserList();
            // A database that already has any user skips creating one, so running the update again
            // does not add a second admin.
            if (LanvatiaUserList.Count == 0)
            {
                CLanvatiaUser LanvatiaUser = new CLanvatiaUser();
                LanvatiaUser.Firstname = "Master";
                LanvatiaUser.Lastname = "Admin";
                LanvatiaUser.Username = "admin";
                LanvatiaUser.Password = "mYH1TrdRyLLPWC1msXGDZ+IAq38NWaXakyVkYRQMBMw=";
                // The page grants below read LanvatiaUser.LanvatiaUserID after this call, so Save
                // must have assigned the new user's ID.
                LanvatiaUser.Save();

                // Give access to all pages except the first
                CPageAccessList PageAccessList = new CPageAccessList();

                // With the 41 seeded pages, the new user receives 40 grants, one for every page
                // except ID 1. Each grant is saved on its own.
                foreach (CPageAccess PageAccess in PageAccessList)
                {
                    // Page 1 is seeded as Shifts; it is the only page that this loop leaves out.
                    if (PageAccess.PageAccessID == 1) continue; 

                    CLanvatiaUserPageAccess LanvatiaUserPageAccess = new CLanvatiaUserPageAccess(LanvatiaUser.LanvatiaUserID, PageAccess.PageAccessID);
                    LanvatiaUserPageAccess.Save();
                }
            }

            // Give access to the user access control page
            try
            {
                // Runs whether or not an admin was just created, with fixed IDs rather than the
                // new user's ID: user 1 and page 17, seeded as User Access Control. Any exception
                // from the constructor or from Save is swallowed, so a pair that already exists,
                // which pk_tblLanvatiaUserPageAccess would reject, does not stop the update.
                CLanvatiaUserPageAccess LanvatiaUserPageAccess = new CLanvatiaUserPageAccess(1, 17);
                LanvatiaUserPageAccess.Save();
            }
            catch
            {
                
            }
        }
    }
}
