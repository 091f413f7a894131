/*
 * Builds a time and attendance report from clock log entries. LoadData fills a CAccess table with
 * one row per log entry for the selected employees and period, sorted by employee and time.
 * BuildRemoveWarnings then walks the rows in pairs, reading each accepted pair as a clock in and a
 * clock out. It matches the pair to a shift through the department's group allocations, writes
 * computed columns into the rows and collects per-employee totals in ReportUser objects. Rows that
 * cannot be paired or matched get Deleted set to "1" and a warning line, and RemoveDeletedRows
 * then drops them from the table that GetDataTable exposes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.ComponentModel;
using LANVATIA.Class;
using LANVATIA;
using LANVATIA.Class.Global;
using LANVATIA.Class.Reporting;


namespace LANVATIA.Class.Reporting
{
    public class BiostarLogEntries
    {
        /// <summary>
        /// Filled only by BuildRemoveWarnings, so it stays empty when the constructor is called
        /// with ignoreEndValues.
        /// </summary>
        public List<ReportUser> UserReportList { get { return lstReportUsers; } }
        /// <summary>
        /// Distinct shift strings over all report users, in the order they are first met.
        /// </summary>
        public List<string> ShiftList
        {
            get
            {
                List<string> lstString = new List<string>();
                foreach (ReportUser rUser in lstReportUsers)
                {
                    foreach (string shiftString in rUser.ShiftList)
                    {
                        if (!lstString.Contains(shiftString))
                        {
                            lstString.Add(shiftString);
                        }
                    }
                }
                return lstString;
            }
        }
        /// <summary>
        /// Distinct keys of every user's OvertimeValues, converted with double.ToString, in the
        /// order they are first met.
        /// </summary>
        public List<string> OvertimeList
        {
            get
            {
                List<string> lstString = new List<string>();
                foreach (ReportUser rUser in lstReportUsers)
                {
                    foreach (KeyValuePair<double, double> OvertimeValue in rUser.OvertimeValues)
                    {
                        if (!lstString.Contains(OvertimeValue.Key.ToString()))
                        {
                            lstString.Add(OvertimeValue.Key.ToString());
                        }
                    }
                }
                return lstString;
            }
        }
        /// <summary>
        /// Returns the working table itself; after construction it holds only rows whose Deleted
        /// value is not "1", unless ignoreEndValues skipped the cleanup.
        /// </summary>
        public DataTable GetDataTable { get { return obj.GetDataTable(); } }
        public string Warnings { get { return m_Warnings; } }
        /// <summary>
        /// Gains one line, ending in CRLF, for each rejected or unmatched row.
        /// </summary>
        private String m_Warnings = "";

        private CAccess obj;
        /// <summary>
        /// Loaded once in the constructor and ordered by department ID; DetermineShift filters it
        /// for each pair, so this order decides which matching allocation is tried first.
        /// </summary>
        private CGroupAllocationList lstGroupAllocations;
        private List<ReportUser> lstReportUsers = new List<ReportUser>();
        /// <summary>
        /// Collects warning text passed up from each new ReportUser and skips text it already
        /// contains.
        /// </summary>
        private string m_AdditionalWarning = "";
        private BackgroundWorker bgMain;
        /// <summary>
        /// Counts the loop passes in BuildRemoveWarnings and is sent as the progress value.
        /// </summary>
        private int iActionCount = 0;

        /// <summary>
        /// Order matters: the group allocations must be loaded before pairing because
        /// DetermineShift reads them, and LoadData must fill the table before it is walked. An
        /// iDeptID or iUserID of 0 means that filter is not applied. With ignoreEndValues the rows
        /// stay as loaded, no pairing is done and Warnings stays empty.
        /// </summary>
        public BiostarLogEntries(DateTime dtStart, DateTime dtEnd, int iDeptID = 0, int iUserID = 0, BackgroundWorker bgWorker = null, bool ignoreEndValues = false, CExportBatchLanvatiaDepartmentList ebdl = null)
        {
            iActionCount = 0;

            bgMain = bgWorker;
            lstGroupAllocations = new CGroupAllocationList(false);
            lstGroupAllocations.OrderBy = CGroupAllocation.Fields.LanvatiaDepartmentID;
            lstGroupAllocations.Reload();
            
            LoadData(dtStart, dtEnd, iDeptID, iUserID,ebdl);

            if (!ignoreEndValues)
            {
                BuildRemoveWarnings(iUserID, dtStart, dtEnd);
                RemoveDeletedRows(iUserID);
            }
        }
        public string AdditionalWarnings { get { return m_AdditionalWarning; } set { m_AdditionalWarning = value; } }
        /// <summary>
        /// These helpers read a column of row i of the working table as a string.
        /// </summary>
        private string GetEmployeeID(int i) { return obj.GetCellValue(i, "LanvatiaEmployeeID"); }
        private string GetClockSystemCode(int i) { return obj.GetCellValue(i, "ClockSystemCode"); }
        private string GetFirstnameSurname(int i) { return obj.GetCellValue(i, "FirstnameAndSurname"); }
        private string GetLoggedTime(int i) { return obj.GetCellValue(i, "LoggedTime"); }
        
        private void BuildRemoveWarnings(int iEmployeeID,DateTime dtFrom, DateTime dtTo)
        {
            CLogEntryList lstLogEntries = new CLogEntryList(false);
            lstLogEntries.AddFilter(CLogEntry.Fields.LoggedTime, FieldComparer.GreaterOrEqual, dtFrom);
            lstLogEntries.AddFilter(CLogEntry.Fields.LoggedTime, FieldComparer.SmallerOrEqual, dtTo);
            if (iEmployeeID > 0)
            {
                lstLogEntries.AddFilter(CLogEntry.Fields.LanvatiaEmployeeID, FieldComparer.Equal, iEmployeeID);
            }
            lstLogEntries.Reload();

            // A placeholder user with ID 0 that is never added to UserReportList; it is replaced
            // once the valid branch finds that its employee is set and differs from row i's
            // employee.
            ReportUser lastRUser = new ReportUser(0, dtFrom, dtTo);
            

            // Rows arrive sorted by employee and time, so row i is read as a clock in and row i+1
            // as its clock out. Each branch either flags row i alone, so the next pass tries row
            // i+1 as a new start, or uses both rows and advances i one extra step. For events 0,
            // 1, 0, 1 of one employee, rows 0 and 1 form a pair and rows 2 and 3 form the next.
            for (int i = 0; i < obj.RowCount; i++)
            {
                iActionCount++;
                if (bgMain != null) { bgMain.ReportProgress(iActionCount); }
                //Assuming i is the starting time and i+1 is the end.
                
                
                if (i + 1 < obj.RowCount)
                {
                    //If i is not the last value
                    //If this is the case then check if the there are any valid inouts that we dont have a pair with
                    //These rows must be deleted as no time can be computed
                    if (obj.GetCellValue(i, "nTNAEvent") == "0" && obj.GetCellValue(i + 1, "nTNAEvent") == "0")
                    {
                        // Two starts in a row: only the first is dropped, and the second can still
                        // pair with the row after it.
                        m_Warnings += GetLoggedTime(i) + ": " + GetClockSystemCode(i) + " - " + GetFirstnameSurname(i) + " @ Missing end time.\r\n";
                        obj.GetDataTable().Rows[i]["Deleted"] = "1";
                    }
                    else if (obj.GetCellValue(i, "nTNAEvent") == "1" && obj.GetCellValue(i + 1, "nTNAEvent") == "0" || obj.GetCellValue(i, "nTNAEvent") == "1" && obj.GetCellValue(i + 1, "nTNAEvent") == "1")
                    {
                        // Row i has event 1 and row i+1 has event 0 or 1, so row i cannot open a
                        // pair and is dropped on its own.
                        m_Warnings += GetLoggedTime(i) + ": " + GetClockSystemCode(i) + " - " + GetFirstnameSurname(i) + " @ Missing end time.\r\n";
                        obj.GetDataTable().Rows[i]["Deleted"] = "1";                        
                    }
                    else if (obj.GetCellValue(i, "nTNAEvent") == "0" && int.Parse(obj.GetCellValue(i+1, "nTNAEvent")) >= 2)
                    {
                        // int.Parse on row i+1 is reached only when row i is 0; a start followed
                        // by an event of 2 or more flags both rows and skips row i+1, e.g. events
                        // 0 then 3 record the 3 in the warning.
                        m_Warnings += GetLoggedTime(i) + ": " + GetClockSystemCode(i) + " - " + GetFirstnameSurname(i) + " @ Invalid end parameter ( " + obj.GetCellValue(i+1, "nTNAEvent") + ").\r\n";
                        obj.GetDataTable().Rows[i]["Deleted"] = "1";
                        obj.GetDataTable().Rows[i+1]["Deleted"] = "1";
                        i++;
                    }
                    else if (int.Parse(obj.GetCellValue(i, "nTNAEvent")) >= 2)
                    {
                        // Row i has event 2 or more and is dropped; a following event 1 is dropped
                        // with it, while any other next event is left to open the next pass.
                        m_Warnings += GetLoggedTime(i) + ": " + GetClockSystemCode(i) + " - " + GetFirstnameSurname(i) + " @ Event " + obj.GetCellValue(i, "nTNAEvent") + " not supported.\r\n";
                        obj.GetDataTable().Rows[i]["Deleted"] = "1";

                        if (obj.GetCellValue(i + 1, "nTNAEvent") == "1")
                        {
                            obj.GetDataTable().Rows[i + 1]["Deleted"] = "1";
                            i++;
                        }
                    }
                    else if (GetEmployeeID(i) != GetEmployeeID(i + 1))
                    {
                        // The events would fit but belong to two employees, e.g. employee 7 with
                        // event 0 followed by employee 8 with event 1, so row i has no end of its
                        // own.
                        m_Warnings += GetLoggedTime(i) + ": " + GetClockSystemCode(i) + " - " + GetFirstnameSurname(i) + " @ Missing end time.\r\n";
                        obj.GetDataTable().Rows[i]["Deleted"] = "1";
                    }
                    else //Valid values
                    {
                        // Reached when none of the checks above matched, e.g. 0 then 1 for the
                        // same employee. A new ReportUser is created and added when the current
                        // user's employee is set and has a different ID from row i; its additional
                        // warnings are appended unless they are already contained.
                        if (lastRUser.LanvatiaEmployee != null && lastRUser.LanvatiaEmployee.LanvatiaEmployeeID != int.Parse(obj.GetCellValue(i,"LanvatiaEmployeeID")))
                        {
                            lastRUser = new ReportUser(int.Parse(obj.GetCellValue(i,"LanvatiaEmployeeID")), dtFrom, dtTo);
                            lstReportUsers.Add(lastRUser);
                            if (!AdditionalWarnings.Contains(lastRUser.AdditionalWarnings))
                            {
                                AdditionalWarnings += lastRUser.AdditionalWarnings;
                            }
                        }

                        DateTime clock_in_time = DateTime.Parse(GetLoggedTime(i));

                        //If the employee is not active at the logged day, then continue to next.
                        if (!lastRUser.LanvatiaEmployee.IsActiveAtDate(clock_in_time))
                        {
                            // The employee is not active at the clock in time, so both rows are
                            // dropped and the warning uses the employee's own clock system code.
                            obj.GetDataTable().Rows[i]["Deleted"] = "1";
                            obj.GetDataTable().Rows[i + 1]["Deleted"] = "1";

                            m_Warnings += GetLoggedTime(i) + ": " + lastRUser.LanvatiaEmployee.ClockSystemCode + " - " + GetFirstnameSurname(i) + " @ User expired.\r\n";
                        }
                        else
                        {
                            //Determine the shift object being used
                            CShift workingShift = DetermineShift(lastRUser, obj.GetDataTable().Rows[i], obj.GetDataTable().Rows[i + 1]);

                            // A null shift means DetermineShift has already flagged both rows and
                            // written its warning.
                            if (workingShift != null)
                            {
                                // AddValue receives the shift, both rows and CLogEntry objects
                                // built from each row's LogEntryID; a null result drops both rows
                                // here without a warning line.
                                LogValue value = lastRUser.AddValue(workingShift, obj.GetDataTable().Rows[i], obj.GetDataTable().Rows[i + 1], new CLogEntry(int.Parse(obj.GetCellValue(i, "LogEntryID"))), new CLogEntry(int.Parse(obj.GetCellValue(i + 1, "LogEntryID"))));
                                if (value != null)
                                {
                                    // Shift_TotalHours below receives this GetShiftTotalMinutes
                                    // value as it is.
                                    double total = workingShift.GetShiftTotalMinutes();
                                    double overtime = value.Overtime;

                                    obj.GetDataTable().Rows[i]["ShiftDay"] = value.ShiftDay;

                                    // Negative overtime is shown and totalled as 0, and the shown
                                    // value is rounded to two places: -12.5 becomes 0 and 37.456
                                    // becomes 37.46. CumulativeOvertime is copied from value
                                    // without this adjustment.
                                    if (overtime < 0) { overtime = 0; }

                                    // Both rows get the name of the department that is active at
                                    // value.New_StartTime, not at the logged start time.
                                    obj.GetDataTable().Rows[i]["Department"] = lastRUser.LanvatiaEmployee.ActiveDepartmentAtDate(value.New_StartTime).Name;
                                    obj.GetDataTable().Rows[i + 1]["Department"] = lastRUser.LanvatiaEmployee.ActiveDepartmentAtDate(value.New_StartTime).Name;
                                    
                                    // Totals go on the end row, while the shift day goes on the
                                    // start row.
                                    obj.GetDataTable().Rows[i + 1]["Shift_TotalHours"] = total;
                                    obj.GetDataTable().Rows[i + 1]["Overtime"] = Math.Round(overtime,2);
                                    obj.GetDataTable().Rows[i + 1]["Duration"] = value.ActualDuration;
                                    obj.GetDataTable().Rows[i + 1]["CumulativeDuration"] = value.CumulativeDuration;
                                    obj.GetDataTable().Rows[i + 1]["CumulativeOvertime"] = value.CumulativeOvertime;

                                    // The overtime multiplier goes through ToString and
                                    // double.Parse before it is added together with the adjusted
                                    // overtime.
                                    lastRUser.AddOvertimeAmounts(double.Parse(workingShift.SalaryMultiplier_Overtime.ToString()), overtime);
                                }
                                else
                                {
                                    obj.GetDataTable().Rows[i]["Deleted"] = "1";
                                    obj.GetDataTable().Rows[i + 1]["Deleted"] = "1";
                                }
                            }
                        }
                        
                        // Row i+1 is skipped after every pair that reaches this branch, whatever
                        // the outcome, because it was used as the end.
                        i++;
                    }
                }
                else
                {
                    //If this happens, then it is the last value and it remains unpaired.
                    m_Warnings += obj.GetCellValue(i, "LoggedTime") + ": " + GetFirstnameSurname(i) + " @ Missing end time.\r\n";
                    // A final row that no pair used has nothing left to pair with.
                    obj.GetDataTable().Rows[i]["Deleted"] = "1";
                }
            }
        }

        /// <summary>
        /// Walks backwards so that removing row i does not shift rows that are still to be checked;
        /// only rows whose Deleted value is exactly "1" are removed.
        /// </summary>
        private void RemoveDeletedRows  (int iEmployeeID)
        {
            for (int i = obj.RowCount - 1; i >= 0; i--)
            {
                if (obj.GetCellValue(i, "Deleted") == "1")
                {
                    obj.GetDataTable().Rows.Remove(obj.GetDataTable().Rows[i]);
                }
            }
        }

        private CShift DetermineShift(ReportUser rUser, DataRow rowStart, DataRow rowEnd)
        {
            DateTime dtStart = DateTime.Parse(rowStart["LoggedTime"].ToString());
            DateTime dtEnd = DateTime.Parse(rowEnd["LoggedTime"].ToString());

            //Select group allocations for the department the employee is in at the start time.
            List<CGroupAllocation> lstLinqGroupAllocs = lstGroupAllocations.Where(x => x.LanvatiaDepartmentID == rUser.LanvatiaEmployee.ActiveDepartmentIDAtDate(dtStart)).ToList();

            // Set once any enabled shift is active at the start time, so the warning can tell a
            // time of day that fits no boundary apart from having no active shift at all.
            bool bTimeLinked = false;

            foreach (CGroupAllocation groupAlloc in lstLinqGroupAllocs)
            {
                // Only active links take part; allocations come in department ID order, so the
                // first match in that order wins.
                List<CGroupGroupAllocation> lstLinqGroupGroupAllocation = groupAlloc.GroupGroupAllocations.Where(x => x.isActive == true).ToList();

                foreach (CGroupGroupAllocation groupGroup in lstLinqGroupGroupAllocation)
                {
                    // Each link tried clears the flags; they stay cleared only if a shift is
                    // returned, and a failure sets them again below.
                    rowStart["Deleted"] = "";
                    rowEnd["Deleted"] = "";

                        bool bDayFallsinGroup = DayFallsinGroup(dtStart, groupGroup.Group);

                        bool bDayFallsInSpecialDays = false;
                        if (groupGroup.Group.SpecialDays != null && groupGroup.Group.SpecialDays.Count > 0)
                        {
                            // The start is reduced to its date through ToShortDateString and back,
                            // so only midnight entries in SpecialDays can match it; ExceptionDays
                            // is compared the same way.
                            bDayFallsInSpecialDays = groupGroup.Group.SpecialDays.Contains(DateTime.Parse(dtStart.ToShortDateString()));
                        }

                        bool bDayFallsInExceptionDays = false;
                        if (groupGroup.Group.ExceptionDays != null && groupGroup.Group.ExceptionDays.Count > 0)
                        {
                            bDayFallsInExceptionDays = groupGroup.Group.ExceptionDays.Contains(DateTime.Parse(dtStart.ToShortDateString()));
                        }


                        // A group applies when the date is not an exception day and is either a
                        // ticked weekday or a special day.
                        if (bDayFallsInExceptionDays == false && (bDayFallsinGroup || bDayFallsInSpecialDays))
                        {
                            var lstLinqshifts = from s in groupGroup.Group.ShiftGroups
                                                where s.Shift.isDisabled == false
                                                select s;

                            foreach (var shift in lstLinqshifts)
                            {
                                DateTime sActiveFrom = shift.Shift.Date_ActiveFrom;
                                // The active window opens at second 1 of the ActiveFrom hour and
                                // minute on Date_ActiveFrom and closes at second 59 of the
                                // ActiveTo time, e.g. ActiveFrom 08:00 on the start date rejects a
                                // clock in logged at exactly 08:00:00.
                                sActiveFrom = new DateTime(sActiveFrom.Year, sActiveFrom.Month, sActiveFrom.Day, shift.Shift.ActiveFrom_Hour, shift.Shift.ActiveFrom_Minute, 1);

                                DateTime sActiveTo = shift.Shift.Date_ActiveTo;
                                sActiveTo = new DateTime(sActiveTo.Year, sActiveTo.Month, sActiveTo.Day, shift.Shift.ActiveTo_Hour, shift.Shift.ActiveTo_Minute, 59);

                                if (shift.isEnabled && sActiveFrom <= dtStart)
                                {
                                    // An ActiveTo date before the year 2000 is treated as having
                                    // no end.
                                    if (sActiveTo < new DateTime(2000, 1, 1) || sActiveTo >= dtStart)
                                    {
                                        bTimeLinked = true;
                                        CShift val = shift.Shift;
                                        // The first enabled, active shift whose boundaries enclose
                                        // the clock in time is returned, and its name is written
                                        // to both rows.
                                        if (ShiftEncapsulateTimes(val, dtStart, dtEnd))
                                        {
                                            rowStart["Shift"] = val.Name;
                                            rowEnd["Shift"] = val.Name;
                                            return val;
                                        }
                                    }
                                }
                            }
                        }
                }
            }

            // Reached when no shift fit; the warning depends on whether any shift was active, and
            // both rows are flagged for removal.
            if (bTimeLinked)
            {
                m_Warnings += rowStart["LoggedTime"] + ": " + rUser.LanvatiaEmployee.ClockSystemCode + " - " + rUser.LanvatiaEmployee.FirstnameAndSurname + " @ Active shifts but time not linked.\r\n";
            }
            else
            {
                m_Warnings += rowStart["LoggedTime"] + ": " + rUser.LanvatiaEmployee.ClockSystemCode + " - " + rUser.LanvatiaEmployee.FirstnameAndSurname + " @ Active shift not found for starting/end period combination.\r\n";
            }
            rowStart["Deleted"] = "1";
            rowEnd["Deleted"] = "1";
            return null;
        }

        private bool ShiftEncapsulateTimes(CShift shift, DateTime dtStart, DateTime dtEnd)
        {
            bool ok = false;
            // Only the time of day of the two boundaries and of the start is compared, as ticks.
            double shift_start = shift.ShiftStart_Boundary.TimeOfDay.Ticks;
            double shift_end = shift.ShiftEnd_Boundary.TimeOfDay.Ticks;
            double shift_logged = dtStart.TimeOfDay.Ticks;

            // An end boundary earlier than the start marks a shift that crosses midnight: with
            // 22:00 to 06:00, 23:30 and 05:00 fit and 12:00 does not. Both ends are inclusive.
            if (shift_end < shift_start)
            {
                if ((shift_logged <= shift_end) || (shift_logged >= shift_start))
                {
                    ok = true;
                }
            }
            else if ((shift_logged >= shift_start) && (shift_logged <= shift_end))
            {
                ok = true;
            }

            return ok;
        }

        private bool DayFallsinGroup(DateTime dtDate, CGroup group)
        {
            // True when the weekday flag for the date's day of the week is set on the group.
            if ((dtDate.DayOfWeek == DayOfWeek.Monday && group.Day_Monday)
                    || (dtDate.DayOfWeek == DayOfWeek.Tuesday && group.Day_Tuesday)
                    || (dtDate.DayOfWeek == DayOfWeek.Wednesday && group.Day_Wednesday)
                    || (dtDate.DayOfWeek == DayOfWeek.Thursday && group.Day_Thursday)
                    || (dtDate.DayOfWeek == DayOfWeek.Friday && group.Day_Friday)
                    || (dtDate.DayOfWeek == DayOfWeek.Saturday && group.Day_Saturday)
                    || (dtDate.DayOfWeek == DayOfWeek.Sunday && group.Day_Sunday))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Appends an "Or" clause for every department reachable through ParentLanvatiaDepartments,
        /// recursively. The relation must have no cycles, or the recursion does not end.
        /// </summary>
        private string BuildChildrenDepartments(CLanvatiaDepartment department, string sIn)
        {
            foreach (CLanvatiaDepartment ndParent in department.ParentLanvatiaDepartments)
            {
                // sIn is passed down, so deeper levels follow their parent: department 4 whose
                // list holds 7, with 7's list holding 9, yields "= 4 Or ... = 7 Or ... = 9".
                sIn += " Or tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = " + ndParent.LanvatiaDepartmentID;
                sIn = BuildChildrenDepartments(ndParent, sIn);
            }
            return sIn;
        }

        /// <summary>
        /// Applies the export batch departments when ebdl has items, otherwise iUserId, otherwise
        /// iDeptId; only one of these filters is ever used.
        /// </summary>
        private void LoadData(DateTime dtStart, DateTime dtEnd, int iDeptId, int iUserId, CExportBatchLanvatiaDepartmentList ebdl = null)
        {
            obj = new CAccess();

            string strSqlUserDept = "";

            // Each department with an ID above 0 adds a bracket with its own ID and its
            // ParentLanvatiaDepartments chain joined by Or, and the whole list is closed after the
            // loop. IDs 4 and 9 with empty lists give ( ( ... = 4) Or ( ... = 9) ). Departments
            // with ID 0 are skipped, and if all of them are, no department filter is added.
            if (ebdl != null && ebdl.Count > 0)
            {
                foreach (CExportBatchLanvatiaDepartment ebd in ebdl)
                {
                    if (ebd.LanvatiaDepartmentID > 0)
                    {
                        CLanvatiaDepartment dept = ebd.LanvatiaDepartment;
                        if (strSqlUserDept == "")
                        {
                            strSqlUserDept += " ( ( tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = " + ebd.LanvatiaDepartmentID;
                        }
                        else
                        {
                            strSqlUserDept += " Or ( tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = " + ebd.LanvatiaDepartmentID;
                        }
                        strSqlUserDept = " " + BuildChildrenDepartments(dept, strSqlUserDept) + ")";
                    }
                }
                if (strSqlUserDept != "")
                {
                    strSqlUserDept += " )";
                }
            }
            else if (iUserId > 0)
            {
                if (strSqlUserDept != "") { strSqlUserDept += " And "; }
                strSqlUserDept = " tblLanvatiaEmployee.LanvatiaEmployeeID = " + iUserId + "\r\n";
            }
            else if (iDeptId > 0)
            {
                // A single department filter: its ID and its chain joined by Or inside one
                // bracket.
                CLanvatiaDepartment dept = new CLanvatiaDepartment(iDeptId);
                if (strSqlUserDept != "") { strSqlUserDept += " And "; }
                strSqlUserDept = " ( tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = " + iDeptId;
                strSqlUserDept = " " + BuildChildrenDepartments(dept, strSqlUserDept) + ")"; 
            }

            // The trailing and joins the filter to the date overlap test that follows it in the
            // subquery.
            if (strSqlUserDept != "") { strSqlUserDept += "  and "; }
            // Each log entry appears once if any department link passes the filters. nTNAEvent
            // is the event ID minus 1. A Date_To of 1900/1/1 means open-ended. Times are cut to
            // the minute, and "between" includes both ends. The sort order is what the pairing
            // depends on.
            string strSql = @"
select
tblLanvatiaEmployee.*,
'' as Department,
'' as Shift,
'' as ShiftDay,
LoggedTime,
'' as Computed_Time,
'' as Duration,
'' as CumulativeDuration,
'' as Shift_TotalHours,
'' as Overtime,
'' as CumulativeOvertime,
(tblLogEntry.LogEntryEventID - 1) as nTNAEvent,
nReaderIdn,
ReaderName,
'0' as Deleted,
tblLogEntry.LogEntryID
from tblLogEntry
inner join tblLanvatiaEmployee on tblLogEntry.LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
inner join tblLogEntryEvent on tblLogEntry.LogEntryEventID = tblLogEntryEvent.LogEntryEventID
where
exists
(
select tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployeeID from tblLanvatiaDepartmentLanvatiaEmployee
inner join tblLanvatiaDepartment on tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = tblLanvatiaDepartment.LanvatiaDepartmentID
where tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
and
"+strSqlUserDept + @"
    (
        tblLanvatiaDepartmentLanvatiaEmployee.Date_From <= '" + Global.g_GlobalData.CorrectDateTime(dtEnd) + " " + dtEnd.Hour + ":" + dtEnd.Minute + @"' 
        and (tblLanvatiaDepartmentLanvatiaEmployee.Date_To = '1900/1/1' or tblLanvatiaDepartmentLanvatiaEmployee.Date_To >= '" + Global.g_GlobalData.CorrectDateTime(dtStart) + " " + dtStart.Hour + ":" + dtStart.Minute + @"')
    )
)
and
	exists 
	(
		select LanvatiaEmployeeID from tblLanvatiaEmployeeEmployementHistory where
		LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
		and
        Date_FromEmployed <= '" + Global.g_GlobalData.CorrectDateTime(dtEnd) + " " + dtEnd.Hour + ":" + dtEnd.Minute + @"' 
        and 
        (Date_ToEmployed = '1900/1/1' or Date_ToEmployed >= '" + Global.g_GlobalData.CorrectDateTime(dtStart) + " " + dtStart.Hour + ":" + dtStart.Minute + @"')
    ) 
and
LoggedTime between '" + dtStart.Year + @"/" + dtStart.Month + @"/" + dtStart.Day + " " + dtStart.Hour + ":" + dtStart.Minute + @"' and '" + dtEnd.Year + @"/" + dtEnd.Month + @"/" + dtEnd.Day + " " + dtEnd.Hour + ":" + dtEnd.Minute + @"'
Order By tblLanvatiaEmployee.LanvatiaEmployeeID, LoggedTime
";
            // The result table held in obj is what every later step reads and edits.
            obj.ExecuteSelect(strSql);
            // Reports the row count through the worker unless it is exactly 1.
            if (bgMain != null && obj.RowCount != 1) { bgMain.ReportProgress(obj.RowCount); }
        }
    }
}
