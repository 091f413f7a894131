using System.Collections.Generic;
using LANVATIA.Class.DataBaseUpdate;

namespace LANVATIA.General.Updates
{
    /// <summary>
    /// The tables the program uses that no update step creates, in the shape vs1231 expects before
    /// it adds, alters and drops their columns, and the one step that brings a database to the
    /// current schema.
    /// </summary>
    public class BaseSchema
    {
        /// <summary>
        /// Brings a new or older database to the current schema. Every step is skipped where it
        /// was already done, so running it again changes nothing. The update classes do their work
        /// in their constructors, as g_DataBaseUpdate runs each query when it is added.
        /// </summary>
        public static void UpdateDatabase()
        {
            // The table, column and key lists must be loaded before any step reads them.
            g_DataBaseUpdate.LoadTableLists();

            AddCreateTableQueries();
            AddInsertStatements();

            new vs0211();
            new vs0213();
            new vs0221();
            new vs0228();
            new vs1231();
        }

        /// <summary>
        /// tblGroupAllocation keeps DepartmentID for UpdateDepartmentIDs and the three
        /// SubtractMissingHours columns that vs1231 drops; vs1231 also turns HoursRequired into
        /// decimal(18,2). The composite keys of tblGroupGroupAllocation and tblShiftGroup are
        /// part of their CREATE statements.
        /// </summary>
        private static void AddCreateTableQueries()
        {
            g_DataBaseUpdate.AddCreateTableQuery(new Dictionary<string, string>()
            {
                {
                    "tblShift",
                    @"
create table tblShift
(
	ShiftID								int				PRIMARY KEY,
	Name								nvarchar(250)	NULL,
	Description							nvarchar(250)	NULL,
	Time_ShiftStart						datetime		NULL,
	Time_ShiftEnd						datetime		NULL,
	From_ShiftRoundingID				int				NULL,
	From_ShiftRoundingMinutes			int				NULL,
	To_ShiftRoundingID					int				NULL,
	To_ShiftRoundingMinutes				int				NULL,
	isLunch								bit				NULL,
	Time_LunchStart						datetime		NULL,
	Time_LunchEnd						datetime		NULL,
	From_LunchRoundingID				int				NULL,
	From_LunchRoundingMinutes			int				NULL,
	Lunch_IncludeLimit					int				NULL,
	Include_IfMinutesBeforeStart		int				NULL,
	Include_IfMinutesAfterEnd			int				NULL,
	To_LunchRoundingID					int				NULL,
	To_LunchRoundingMinutes				int				NULL,
	TotalTime_Hours						int				NULL,
	TotalTime_Minutes					int				NULL,
	isBreak								bit				NULL,
	Break_Hours							int				NULL,
	Break_Minutes						int				NULL,
	SalaryMultiplier					decimal(18,2)	NULL,
	SalaryMultiplier_Overtime			decimal(18,2)	NULL,
	OvertimeRateCarriesOver				bit				NULL,
	isDisabled							bit				NULL,
	isFixedLunch						bit				NULL,
	Date_ActiveFrom						datetime		NULL,
	Date_ActiveTo						datetime		NULL,
	Split_OnSaturdays					bit				NULL,
	Split_OnSundays						bit				NULL,
	Split_OnHolidays					bit				NULL,
	Split_HolidayList					text			NULL,
	FixedLunch_Hours					decimal(18,2)	NULL,
	FixedLunch_Minutes					decimal(18,2)	NULL,
	ActiveTo_Hour						int				NULL,
	ActiveTo_Minute						int				NULL,
	ActiveFrom_Hour						int				NULL,
	ActiveFrom_Minute					int				NULL,
	IsSaturdayShift						bit				NULL,
	IsSundayShift						bit				NULL,
	IsHolidayShift						bit				NULL,
	IncludeFixedLunchIfLessThanMinutes	int				NULL
)
"
                },
                {
                    "tblGroup",
                    @"
create table tblGroup
(
	GroupID				int				PRIMARY KEY,
	Name				nvarchar(100)	NULL,
	Description			nvarchar(250)	NULL,
	Day_Monday			bit				NULL,
	Day_Tuesday			bit				NULL,
	Day_Wednesday		bit				NULL,
	Day_Thursday		bit				NULL,
	Day_Friday			bit				NULL,
	Day_Saturday		bit				NULL,
	Day_Sunday			bit				NULL,
	List_Special		text			NULL,
	List_Exception		text			NULL,
	isDisabled			bit				NULL,
	WorkDay_Monday		bit				NULL,
	WorkDay_Tuesday		bit				NULL,
	WorkDay_Wednesday	bit				NULL,
	WorkDay_Thursday	bit				NULL,
	WorkDay_Friday		bit				NULL,
	WorkDay_Saturday	bit				NULL,
	WorkDay_Sunday		bit				NULL
)
"
                },
                {
                    "tblGroupAllocation",
                    @"
create table tblGroupAllocation
(
	GroupAllocationID						int				PRIMARY KEY,
	HoursRequiredIntervalID					int				NULL,
	HoursRequired							decimal(18,0)	NULL,
	DepartmentID							int				NULL,
	SubtractMissingHours_BeforeMultiplier	bit				NULL,
	SubtractMissingHours_FromTotalHours		bit				NULL,
	SubtractMissingHours_FromOverTime		bit				NULL
)
"
                },
                {
                    "tblGroupGroupAllocation",
                    @"
create table tblGroupGroupAllocation
(
	GroupAllocationID	int		NOT NULL,
	GroupID				int		NOT NULL,
	isActive			bit		NULL,
	PRIMARY KEY (GroupAllocationID, GroupID)
)
"
                },
                {
                    "tblShiftGroup",
                    @"
create table tblShiftGroup
(
	ShiftID			int		NOT NULL,
	GroupID			int		NOT NULL,
	isEnabled		bit		NULL,
	PRIMARY KEY (ShiftID, GroupID)
)
"
                },
                {
                    "tblHoursRequiredInterval",
                    @"
create table tblHoursRequiredInterval
(
	HoursRequiredIntervalID		int				PRIMARY KEY,
	Description					nvarchar(50)	NULL
)
"
                },
                {
                    "tblShiftRounding",
                    @"
create table tblShiftRounding
(
	ShiftRoundingID		int				PRIMARY KEY,
	Description			nvarchar(50)	NULL
)
"
                },
                {
                    "tblLanvatiaUserDepartment",
                    @"
create table tblLanvatiaUserDepartment
(
	LanvatiaUserDepartmentID	int		PRIMARY KEY,
	LanvatiaUserID				int		NULL,
	DepartmentID				int		NULL
)
"
                },
            });
        }

        /// <summary>
        /// The IDs are the ones the code tests for: g_GlobalData.HoursRequired takes interval 1
        /// per working day, 2 per week and 3 per month (both spread over the working days) and 4
        /// as a fixed total; RoundTime leaves times as clocked for rounding 1, which edit_shift
        /// shows for a shift without one, rounds the minute up (2) or down (3) to a multiple of
        /// the shift's minutes, and for 4 snaps a clocking within those minutes before the start
        /// or after the end to the shift time.
        /// </summary>
        private static void AddInsertStatements()
        {
            Dictionary<int, List<string>> HoursRequiredInterval = new Dictionary<int, List<string>>()
            {
                { 1, new List<string>() { "Per Day" } },
                { 2, new List<string>() { "Per Week" } },
                { 3, new List<string>() { "Per Month" } },
                { 4, new List<string>() { "Fixed" } },
            };

            Dictionary<int, List<string>> ShiftRounding = new Dictionary<int, List<string>>()
            {
                { 1, new List<string>() { "Off" } },
                { 2, new List<string>() { "Round Up" } },
                { 3, new List<string>() { "Round Down" } },
                { 4, new List<string>() { "To Shift Time" } },
            };

            g_DataBaseUpdate.AddInsertStatements(HoursRequiredInterval, "tblHoursRequiredInterval", "HoursRequiredIntervalID");
            g_DataBaseUpdate.AddInsertStatements(ShiftRounding, "tblShiftRounding", "ShiftRoundingID");
        }
    }
}
