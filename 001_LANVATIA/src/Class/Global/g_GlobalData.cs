/*
 * Keeps program-wide static state and helpers: cached lists of group allocations, departments and
 * shifts, an active-shift table, the licence client, and the sync timer and flags. LoadAllLists
 * fills the shift caches that ActiveShiftList, ShiftList and GetShiftForSetDay read, so it has to
 * run before them. The working-day and hours-required methods walk department allocations down to
 * groups and shifts, while the time helpers round, add and intersect clock times for exports.
 * ShowUpdater arms the timer, whose tick calls PerformSync, which prompts the user and then calls
 * ShowUpdater again. The department and employee helpers build SQL text and fill list controls
 * from the logged-in user's department access.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.ComponentModel;
using System.Linq;
using System.Management;
using System.Net;
using System.Windows.Forms;
using LANVATIA.Class.CustomEntities;
using LANVATIA.LANVATIA_LicenseServer;
using LANVATIA.Sync;
using Lanvatia.Licence;
using System.Drawing;

namespace LANVATIA.Class.Global
{
    public class g_GlobalData
    {
        #region ENUMS

        /// <summary>
        /// Read by GetShiftForSetDay to pick which shift flag column is tested. StandardDay is
        /// never compared there: the standard branch runs for any day type whenever a shift
        /// argument is passed.
        /// </summary>
        public enum DayType
        {
            Saturday, Sunday, Holiday, StandardDay
        }

        /// <summary>
        /// Chooses the sort in PopulateCombobox_EmployeeList. FirstnameAndSurname reaches the SQL
        /// through ToString as a column name, so renaming that member changes the query.
        /// ClockSystemCode is replaced there by a padded expression.
        /// </summary>
        public enum EmployeesOrderBy
        {
            ClockSystemCode, FirstnameAndSurname
        }
        #endregion

        #region Fields
        /// <summary>
        /// Set only by LoadAllLists, and ShiftList returns it as it is, so it stays null until that
        /// call.
        /// </summary>
        private static CShiftList m_ShiftList;
        /// <summary>
        /// Result table of the joined query in LoadAllLists, ordered by ClockSystemCode.
        /// GetShiftForSetDay scans it row by row, and it stays null until LoadAllLists runs.
        /// </summary>
        private static CAccess m_ActiveShiftCompleteList;
        /// <summary>
        /// Filled on the first read of DepartmentsAccessClass with every row of TB_USER_DEPT, and
        /// not refreshed after that.
        /// </summary>
        private static CAccess m_objDepartments;
        /// <summary>
        /// Created lazily by GroupAllocationList and replaced on each LoadAllLists call.
        /// </summary>
        private static CGroupAllocationList m_GroupAllocationList;
        private static CLanvatiaUserDepartmentList m_UserDepartmentAccessList;
        /// <summary>
        /// Created on first use by SetLicenseProxyDetails and reused until a call passes forceNew.
        /// </summary>
        private static LANVATIA.LANVATIA_LicenseServer.LANVATIALicesnseServerSoapClient ls_LicenseServer;
        /// <summary>
        /// Decrypts the stored proxy user name and password in SetLicenseProxyDetails.
        /// </summary>
        private static CEncrypt encProxy = new CEncrypt("PROXY_KEY_PLACEHOLDER");
        /// <summary>
        /// Data type IDs compared with ExportDataTypeID in RoundNumber. HHDD and UNITS both take
        /// the decimal-hours branch; HHMM takes the hours-and-minutes branch.
        /// </summary>
        public static int ExportDataType_HHDD = 1;
        public static int ExportDataType_HHMM = 2;
        public static int ExportDataType_UNITS = 3;
        /// <summary>
        /// Rounding IDs compared with ExportRoundingID in RoundNumber. ID 3 skips rounding, and any
        /// ID other than 1 or 3 rounds down.
        /// </summary>
        public static int ExportRounding_Up = 1;
        public static int ExportRounding_Down = 2;
        #endregion

        #region PROPERTIES
        /// <summary>
        /// stores whether or not lanvatia is online
        /// </summary>
        public static bool IsOnline
        {
            get;
            set;
        }
        /// <summary>
        /// returns a list of departments that hte user has access to
        /// </summary>
        public static CLanvatiaUserDepartmentList LanvatiaUserDepartmentList
        {
            set
            {
                m_UserDepartmentAccessList = value;
            }
            get
            {
                return m_UserDepartmentAccessList;
            }
        }
        /// <summary>
        /// Every read re-applies the proxy settings through SetLicenseProxyDetails(false). Proxy
        /// values saved in settings therefore take effect on the next call, while the same client
        /// instance is kept.
        /// </summary>
        public static LANVATIALicesnseServerSoapClient LicenseServer
        {
            get
            {
                SetLicenseProxyDetails(false);

                return ls_LicenseServer;
            }
        }
        #endregion

        /// <summary>
        /// Builds the SOAP client when none exists or forceNew is set. Then, only when a proxy user
        /// name is stored and decrypts to non-empty text, it installs a process-wide proxy built
        /// from the Proxy_ settings. With no user name stored, a proxy installed by an earlier call
        /// stays in place.
        /// </summary>
        public static void SetLicenseProxyDetails(bool forceNew)
        {
            if (ls_LicenseServer == null || forceNew)
                ls_LicenseServer = new LANVATIA_LicenseServer.LANVATIALicesnseServerSoapClient();
            if ( !String.IsNullOrEmpty(CSetting.GetValue("Proxy_UserName")) && !String.IsNullOrEmpty( encProxy.DecreyptText( CSetting.GetValue("Proxy_UserName"))))
            {
                // Proxy_Port must hold a whole number, because int.Parse throws otherwise.
                WebProxy myProxy = new WebProxy(CSetting.GetValue("Proxy_Address"), int.Parse(CSetting.GetValue("Proxy_Port")));
                WebRequest.DefaultWebProxy = myProxy;
                // These credentials reach the default proxy as well, because both names refer to
                // this one WebProxy object. GlobalProxySelection.Select then sets the same proxy
                // through the older API.
                myProxy.Credentials = new NetworkCredential(encProxy.DecreyptText( CSetting.GetValue("Proxy_UserName")), encProxy.DecreyptText( CSetting.GetValue("Proxy_Password")), CSetting.GetValue("Proxy_Domain"));
                GlobalProxySelection.Select = myProxy;
            }
        }
        /// <summary>
        /// Runs the TB_USER_DEPT select on the first read only; later reads return the same CAccess
        /// with its cached rows.
        /// </summary>
        public static CAccess DepartmentsAccessClass
        {
            get
            {
                if (m_objDepartments == null)
                {
                    m_objDepartments = new CAccess();
                    m_objDepartments.ExecuteSelect("select * from TB_USER_DEPT");
                }

                return m_objDepartments;
            }

        }

        /// <summary>
        /// Creates the list on the first read if LoadAllLists has not already done so.
        /// </summary>
        public static CGroupAllocationList GroupAllocationList
        {
            get
            {
                if (m_GroupAllocationList == null)
                    m_GroupAllocationList = new CGroupAllocationList();

                return m_GroupAllocationList;
            }

        }
        /// <summary>
        /// An ID above 0 gives a new list holding only that department's allocations. An ID of 0 or
        /// below gives the shared allocation list, unfiltered.
        /// </summary>
        public static List<CGroupAllocation> GroupAllocationListByDepartment(int iDeptID)
        {
            if(iDeptID > 0)
               return GroupAllocationList.Where(x => x.LanvatiaDepartmentID == iDeptID).ToList();
            else
                return GroupAllocationList;
        }
        /// <summary>
        /// Reloads the caches in this order: group allocations, departments, the active-shift table
        /// from the join below, then the full shift list. ActiveShiftList and ShiftList have no
        /// lazy fallback, so any code that reads them must run after this.
        /// </summary>
        public static void LoadAllLists()
        {

            m_GroupAllocationList = new CGroupAllocationList();
            m_DepartmentList = new CLanvatiaDepartmentList();
            m_ActiveShiftCompleteList = new CAccess();
            // Each row pairs an employee with a shift of a group that is linked, through an
            // allocation, to a department the employee belongs to. ShiftID and the Is...Shift
            // flags that GetShiftForSetDay reads must come from tblShift.*, the only other columns
            // selected.
            m_ActiveShiftCompleteList.ExecuteSelect(@"select ClockSystemCode, tblLanvatiaEmployee.LanvatiaEmployeeID, FirstnameAndSurname, tblShift.* from tblShiftGroup
inner join tblGroup on tblShiftGroup.GroupID = tblGroup.GroupID
inner join tblGroupGroupAllocation on tblGroupGroupAllocation.GroupID = tblGroup.GroupID
inner join tblGroupAllocation on tblGroupAllocation.GroupAllocationID = tblGroupGroupAllocation.GroupAllocationID
inner join tblLanvatiaDepartment on tblGroupAllocation.LanvatiaDepartmentID = tblLanvatiaDepartment.LanvatiaDepartmentID
inner join tblLanvatiaDepartmentLanvatiaEmployee on tblLanvatiaDepartment.LanvatiaDepartmentID = tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID
inner join tblLanvatiaEmployee on tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
inner join tblShift on tblShiftGroup.ShiftId = tblShift.ShiftId
where isEnabled = 1
order by ClockSystemCode
");

            //Get full list of shifts here so that i can filter later as all code looks at this list
            m_ShiftList = new CShiftList();
        }

        public static CShiftList ShiftList
        {
            get
            {
                return m_ShiftList;
            }
        }

        /// <summary>
        /// Builds a new list on every read: 24 entries, "00" to "23", each padded to two digits.
        /// </summary>
        public static List<String> HoursList
        {
            get
            {
                List<String> returnList = new List<String>();
                for (int i = 0; i < 24; i++)
                {
                    returnList.Add(i.ToString().PadLeft(2, '0'));
                }

                return returnList;
            }
        }

        /// <summary>
        /// Builds a new list on every read: 60 entries, "00" to "59".
        /// </summary>
        public static List<String> MinutesList
        {
            get
            {
                List<String> returnList = new List<String>();
                for (int i = 0; i < 60; i++)
                {
                    returnList.Add(i.ToString().PadLeft(2, '0'));
                }

                return returnList;
            }
        }

        public static CAccess ActiveShiftList
        {
            get
            {
                return m_ActiveShiftCompleteList;
            }
        }

        /// <summary>
        /// Scans the active-shift rows in order and returns the shift of the first row for
        /// employeeID whose Saturday, Sunday or Holiday flag matches dayType. Alternatively it
        /// takes a row flagged IsStandardShift whose ShiftID equals the given shift's. The shift is
        /// looked up in ShiftList by ID, so a matching row whose shift is missing there returns
        /// null at once; no match at all also gives null.
        /// </summary>
        public static CShift GetShiftForSetDay(DayType dayType, int employeeID, CShift shift = null)
        {
            for (int i = 0; i < ActiveShiftList.RowCount; i++)
            {
                // LanvatiaEmployeeID must parse as an int on every row scanned, including rows of
                // other employees.
                int iTempEmployeeID = int.Parse(ActiveShiftList.GetCellValue(i, "LanvatiaEmployeeID"));

                // Flags are compared as upper-case text, so "True" and "TRUE" both match and any
                // other value counts as false.
                if (iTempEmployeeID == employeeID && ActiveShiftList.GetCellValue(i, "IsSaturdayShift").ToUpper() == "TRUE" && dayType == DayType.Saturday)
                    return ShiftList.FirstOrDefault(x => x.ShiftID == Convert.ToInt32(ActiveShiftList.GetCellValue(i, "ShiftID")));
                if (iTempEmployeeID == employeeID && ActiveShiftList.GetCellValue(i, "IsSundayShift").ToUpper() == "TRUE" && dayType == DayType.Sunday)
                    return ShiftList.FirstOrDefault(x => x.ShiftID == Convert.ToInt32(ActiveShiftList.GetCellValue(i, "ShiftID")));
                if (iTempEmployeeID == employeeID && ActiveShiftList.GetCellValue(i, "IsHolidayShift").ToUpper() == "TRUE"  && dayType == DayType.Holiday)
                    return ShiftList.FirstOrDefault(x => x.ShiftID == Convert.ToInt32(ActiveShiftList.GetCellValue(i, "ShiftID")));
                // The two IDs are compared as strings, so shift 12 matches a cell holding "12".
                if (iTempEmployeeID == employeeID && ActiveShiftList.GetCellValue(i, "IsStandardShift").ToUpper() == "TRUE" && shift != null)
                    if (shift.ShiftID.ToString() == ActiveShiftList.GetCellValue(i, "ShiftID").ToString())
                        return ShiftList.FirstOrDefault(x => x.ShiftID == Convert.ToInt32(ActiveShiftList.GetCellValue(i, "ShiftID")));
            }

            return null;
        }

        /// <summary>
        /// Treats the fraction as part of an hour and returns "H:MM" with the hour unpadded.
        /// Example: 7.5 gives hour 7 and fraction 50, and 60 × 0.5 = 30, so the result is "7:30".
        /// For 7.999 the fraction becomes 99.9, and 0.999 × 60 = 59.94 rounds to 60, which carries
        /// to "8:00".
        /// </summary>
        public static string ConvertDecimalToHours(double Value)
        {
            double hour = Math.Floor(Value);
            double remainder = Value % 1;
            remainder = (remainder * 100);
            // Keeps the fraction to four decimal places of an hour, dropping floating point noise
            // from the modulo before the minutes are rounded to the nearest minute.
            remainder = Math.Round(remainder, 2);
            double minute = remainder / 100;
            remainder = Math.Round((double)60 * minute);
            // Only 60 can reach here, since 60 × 0.9999 rounds to 60. It carries into the hour.
            if (remainder >= 60)
            {
                hour = hour + 1;
                remainder = remainder - 60;
            }
            string returnValue = hour + ":" + remainder.ToString().PadLeft(2, '0');
            return returnValue;
        }

        /// <summary>
        /// Adds two "H:MM" strings and pads both parts to two digits. Example: "07:45" plus "01:30"
        /// sums to 8 hours and 75 minutes, which carries to 9 and 15, giving "09:15". Each input
        /// needs a colon with a number on both sides, or the split or conversion throws.
        /// </summary>
        public static string AddTwoTimes(string sTime1, string sTime2)
        {
            string[] sTimes1 = sTime1.Split(':');
            string[] sTimes2 = sTime2.Split(':');
            // Time1Minutes holds the summed hours and time2Minutes the summed minutes.
            int Time1Minutes = Convert.ToInt32(sTimes1[0]) + Convert.ToInt32(sTimes2[0]);
            int time2Minutes = Convert.ToInt32(sTimes1[1]) + Convert.ToInt32(sTimes2[1]);
            // One carry is enough while both minute parts are below 60, because their sum is then
            // at most 118.
            if (time2Minutes >= 60)
            {
                Time1Minutes++;
                time2Minutes = time2Minutes - 60;
            }
            return Time1Minutes.ToString().PadLeft(2, '0') + ":" + time2Minutes.ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// Returns the total minutes of the first enabled shift whose group works on dtUse. The
        /// search covers allocations of the employee's department at that date that have a non-zero
        /// HoursRequiredIntervalID, then the active group links of those allocations. An inactive
        /// employee, or no working group, gives 0. Unlike DayFallsinWorkingGroup(employee, date),
        /// shifts are not limited to holiday shifts.
        /// </summary>
        public static double DayFallsinWorkingGroupNormal(CLanvatiaEmployee employee, DateTime dtUse)
        {
            // An active department ID of 0 or below widens the search to every allocation.
            List<CGroupAllocation> filteredList = GroupAllocationListByDepartment(employee.ActiveDepartmentIDAtDate(dtUse));
            if (employee.IsActiveAtDate(dtUse))
            {
                foreach (CGroupAllocation room in filteredList.Where(x => x.HoursRequiredIntervalID != 0))
                {
                    foreach (CGroupGroupAllocation rel in room.GroupGroupAllocations.Where(x => x.isActive))
                    {

                        foreach (CShiftGroup shRel in rel.Group.ShiftGroups.Where(x => x.isEnabled == true))
                        {
                            CShift shift = shRel.Shift;

                            if (DayFallsinWorkingGroup(dtUse.Date, shRel.Group, shRel.Group.SpecialDays))
                                return shift.GetShiftTotalMinutes();
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Runs the same search as DayFallsinWorkingGroupNormal and reports only whether a matching
        /// shift exists.
        /// </summary>
        public static bool IsDayFallsinWorkingGroupNormal(CLanvatiaEmployee employee, DateTime dtUse)
        {
            List<CGroupAllocation> filteredList = GroupAllocationListByDepartment(employee.ActiveDepartmentIDAtDate(dtUse));
            if (employee.IsActiveAtDate(dtUse))
            {
                foreach (CGroupAllocation room in filteredList.Where(x => x.HoursRequiredIntervalID != 0))
                {
                    foreach (CGroupGroupAllocation rel in room.GroupGroupAllocations.Where(x => x.isActive))
                    {

                        foreach (CShiftGroup shRel in rel.Group.ShiftGroups.Where(x => x.isEnabled == true))
                        {
                            CShift shift = shRel.Shift;

                            if (DayFallsinWorkingGroup(dtUse.Date, shRel.Group, shRel.Group.SpecialDays))
                                return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Works like DayFallsinWorkingGroupNormal, but only enabled shifts flagged IsHolidayShift
        /// are considered. It returns that shift's total minutes, or 0.
        /// </summary>
        public static double DayFallsinWorkingGroup(CLanvatiaEmployee employee, DateTime dtUse)
        {
            List<CGroupAllocation> filteredList = GroupAllocationListByDepartment(employee.ActiveDepartmentIDAtDate(dtUse));

            if (employee.IsActiveAtDate(dtUse))
            {
                foreach (CGroupAllocation room in filteredList.Where(x => x.HoursRequiredIntervalID != 0))
                {
                    foreach (CGroupGroupAllocation rel in room.GroupGroupAllocations.Where(x => x.isActive))
                    {
                        foreach (CShiftGroup shRel in rel.Group.ShiftGroups.Where(x => x.isEnabled == true && x.Shift.IsHolidayShift == true))
                        {
                            CShift shift = shRel.Shift;
                            if (DayFallsinWorkingGroup(dtUse.Date, shRel.Group, shRel.Group.SpecialDays))
                                return shift.GetShiftTotalMinutes();
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Boolean twin of DayFallsinWorkingGroup(employee, date), so it is also limited to holiday
        /// shifts.
        /// </summary>
        public static bool IsDayFallsinWorkingGroup(CLanvatiaEmployee employee, DateTime dtUse)
        {
            List<CGroupAllocation> filteredList = GroupAllocationListByDepartment(employee.ActiveDepartmentIDAtDate(dtUse));

            if (employee.IsActiveAtDate(dtUse))
            {
                foreach (CGroupAllocation room in filteredList.Where(x => x.HoursRequiredIntervalID != 0))
                {
                    foreach (CGroupGroupAllocation rel in room.GroupGroupAllocations.Where(x => x.isActive))
                    {
                        foreach (CShiftGroup shRel in rel.Group.ShiftGroups.Where(x => x.isEnabled == true && x.Shift.IsHolidayShift == true))
                        {
                            CShift shift = shRel.Shift;
                            if (DayFallsinWorkingGroup(dtUse.Date, shRel.Group, shRel.Group.SpecialDays))
                                return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True when the date's weekday is a working day of the group, or the date is in lstDates,
        /// and the minimum-minutes test passes. calculatedTotalHours stays 0, so either path
        /// returns true only when MinimumWorkingMinutes is 0 or below.
        /// </summary>
        public static bool DayFallsinWorkingGroup(DateTime dtDate, CGroup group, List<DateTime> lstDates = null)
        {
            int calculatedTotalHours = 0;
            // && binds tighter than ||, so each line pairs one weekday with its own flag.
            if (dtDate.DayOfWeek == DayOfWeek.Monday && group.WorkDay_Monday
                || dtDate.DayOfWeek == DayOfWeek.Tuesday && group.WorkDay_Tuesday
                || dtDate.DayOfWeek == DayOfWeek.Wednesday && group.WorkDay_Wednesday
                || dtDate.DayOfWeek == DayOfWeek.Thursday && group.WorkDay_Thursday
                || dtDate.DayOfWeek == DayOfWeek.Friday && group.WorkDay_Friday
                || dtDate.DayOfWeek == DayOfWeek.Saturday && group.WorkDay_Saturday
                || dtDate.DayOfWeek == DayOfWeek.Sunday && group.WorkDay_Sunday)
                if (group.MinimumWorkingMinutes == 0 || calculatedTotalHours > group.MinimumWorkingMinutes)
                    return true;

            // List.Contains compares the full DateTime, so a special date matches only when both
            // values carry the same time of day. The callers here pass dtUse.Date.
            if (lstDates != null && lstDates.Contains(dtDate))
                if (group.MinimumWorkingMinutes == 0 || calculatedTotalHours > group.MinimumWorkingMinutes)
                    return true;

            return false;
        }

        /// <summary>
        /// True when the export column's BonusTime flag is set for dtDay's weekday, or when dtDay's
        /// date appears in BonusTime_DayList.
        /// </summary>
        public static bool DayFallsInBonusDayGroup(DateTime dtDay, CExportBatchColumn ebc)
        {
            if (dtDay.DayOfWeek == DayOfWeek.Monday && ebc.BonusTime_Monday
                || dtDay.DayOfWeek == DayOfWeek.Tuesday && ebc.BonusTime_Tuesday
                || dtDay.DayOfWeek == DayOfWeek.Wednesday && ebc.BonusTime_Wednesday
                || dtDay.DayOfWeek == DayOfWeek.Thursday && ebc.BonusTime_Thursday
                || dtDay.DayOfWeek == DayOfWeek.Friday && ebc.BonusTime_Friday
                || dtDay.DayOfWeek == DayOfWeek.Saturday && ebc.BonusTime_Saturday
                || dtDay.DayOfWeek == DayOfWeek.Sunday && ebc.BonusTime_Sunday)
                return true;

            // A date in the bonus-day list (one date per line, as loaded with Browse) is a bonus
            // day too; an empty line is no date.
            using (System.IO.StringReader objReader = new System.IO.StringReader(ebc.BonusTime_DayList))
            {
                string strLine;
                // DateTime.Parse uses the current culture and throws on a non-empty line that is
                // not a date. The parsed value is compared with dtDay.Date, so a line carrying a
                // time other than midnight never matches.
                while ((strLine = objReader.ReadLine()) != null)
                    if (strLine.Trim() != "" && DateTime.Parse(strLine) == dtDay.Date)
                        return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the minutes in which the CompareWith range overlaps the daily window
        /// dtCompareTo_Start to dtCompareTo_End, counting clock times only. The window is moved
        /// onto a fixed date. When its end time is not after its start time, it wraps midnight and
        /// is split into start to 23:59 and 00:00 to end. The CompareWith range is cut at each
        /// midnight, and every piece is measured against both window parts.
        /// </summary>
        public static double CalculateClashingTimes(DateTime dtCompareTo_Start, DateTime dtCompareTo_End, DateTime dtCompareWith_Start, DateTime dtCompareWith_End, CExportBatchColumn ebc)
        {
            double dClashingTotals = 0;
            DateTime dtBase = new DateTime(1901, 01, 01, dtCompareTo_Start.Hour, dtCompareTo_Start.Minute, 0);
            DateTime dtBaseCompT = new DateTime(1901, 01, 01, dtCompareTo_End.Hour, dtCompareTo_End.Minute, 0);

            DateTime? dtBase_2 = null;
            DateTime? dtBaseCompT_2 = null;

            // Equal start and end times also take this branch, so a window of 08:00 to 08:00
            // covers 08:00 to 23:59 plus 00:00 to 08:00.
            if (dtCompareTo_End.TimeOfDay <= dtCompareTo_Start.TimeOfDay)
            {
                dtBase_2 = new DateTime(1901, 01, 01, 0, 0, 0);
                dtBaseCompT_2 = new DateTime(1901, 01, 01, dtCompareTo_End.Hour, dtCompareTo_End.Minute, 0);
                dtBaseCompT = new DateTime(1901, 01, 01, 23, 59, 0);
            }


            DateTime dtCompareWithEndInner = dtCompareWith_End;
            DateTime dtCurrentStart = dtCompareWith_Start;
            DateTime dtCurrentEnd = dtCompareWith_End;
            DateTime? dtCompareWithStartInner = dtCurrentStart;
            DateTime? dtCompareWithEndReal = dtCurrentEnd;

            // Example: a window of 22:00 to 06:00 against a range from 21:00 to 07:00 the next
            // day. The first piece, 21:00 to 23:59, meets 22:00 to 23:59 for 119 minutes and
            // misses 00:00 to 06:00. The second piece, 00:00 to 07:00, misses the first part and
            // meets 00:00 to 06:00 for 360 minutes, so the total is 479. The loop then ends,
            // because the next start, 07:01, is past the range end.
            while (dtCompareWithStartInner <= dtCompareWithEndInner)
            {
                // The pieces are split where the day-of-month of start and end differ. A crossing
                // piece ends at 23:59 and the next one starts at the following midnight; otherwise
                // the next start is set past the real end, which ends the loop.
                if (dtCurrentStart.Day != dtCurrentEnd.Day)
                {
                    dtCurrentEnd = new DateTime(dtCurrentStart.Year, dtCurrentStart.Month, dtCurrentStart.Day, 23, 59, 00);
                    DateTime dtNextDay = dtCurrentStart.AddDays(1);
                    dtCompareWithStartInner = new DateTime(dtNextDay.Year, dtNextDay.Month, dtNextDay.Day, 0, 0, 00);
                }
                else
                {
                    dtCompareWithStartInner = dtCompareWithEndReal.Value.AddMinutes(1);
                }

                dClashingTotals = dClashingTotals + CalculateOverlap(dtCurrentStart, dtCurrentEnd, dtBase, dtBaseCompT);

                // When the column carries bonus hours or minutes, the first positive total returns
                // at once, before the overnight part of that piece is added. In the example above,
                // that returns 119.
                if (dClashingTotals > 0)
                    if (ebc.BonusHours > 0 || ebc.BonusMinutes > 0)
                        return dClashingTotals;

                // Here I Check the TIMES Again if there is OVERNIGHT overlap
                if (dtBase_2 != null)
                {
                    dClashingTotals = dClashingTotals + CalculateOverlap(dtCurrentStart, dtCurrentEnd, dtBase_2.Value, dtBaseCompT_2.Value);
                }

                dtCurrentStart = dtCompareWithStartInner.Value;
                dtCurrentEnd = dtCompareWithEndReal.Value;
            }

            return dClashingTotals;

        }

        /// <summary>
        /// Clamps range 1 to range 2 by time of day, keeping range 1's date, and returns the
        /// minutes left, or 0 when they do not overlap. Example: 08:00 to 17:00 against 12:00 to
        /// 13:30 clamps to 12:00 to 13:30 and returns 90.
        /// </summary>
        public static double CalculateOverlap(DateTime dtTime1_From, DateTime dtTime1_To, DateTime dtTime2_From, DateTime dtTime2_To)
        {
            double Overlap = 0;
            if (TimeIsEncapsulatedByTimes(dtTime2_From, dtTime2_To, dtTime1_From, dtTime1_To))
            {
                if (dtTime1_From.TimeOfDay < dtTime2_From.TimeOfDay) { dtTime1_From = new DateTime(dtTime1_From.Year, dtTime1_From.Month, dtTime1_From.Day, dtTime2_From.Hour, dtTime2_From.Minute, 0); }
                if (dtTime1_To.TimeOfDay > dtTime2_To.TimeOfDay) { dtTime1_To = new DateTime(dtTime1_To.Year, dtTime1_To.Month, dtTime1_To.Day, dtTime2_To.Hour, dtTime2_To.Minute, 0); }

                // A clamped range whose start time is not before its end time counts as 0.
                if (dtTime1_From.TimeOfDay < dtTime1_To.TimeOfDay)
                    Overlap = dtTime1_To.Subtract(dtTime1_From).TotalMinutes;

                if (Overlap < 0) { Overlap = 0; }
            }
            return Overlap;
        }
        /// <summary>
        /// This function tests if the time of day range dtCompareWith_Start to dtCompareWith_End overlaps the range dtCompareTo_Start to dtCompareTo_End
        /// </summary>
        public static bool TimeIsEncapsulatedByTimes(DateTime dtCompareTo_Start, DateTime dtCompareTo_End, DateTime dtCompareWith_Start, DateTime dtCompareWith_End)
        {
            // Both comparisons are strict, so ranges that only touch, such as one ending at 12:00
            // and another starting at 12:00, are not treated as overlapping.
            if (dtCompareWith_Start.TimeOfDay < dtCompareTo_End.TimeOfDay && dtCompareWith_End.TimeOfDay > dtCompareTo_Start.TimeOfDay)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Asks WMI for network adapter configurations and returns the MacAddress of the first
        /// adapter, in enumeration order, that has IPEnabled set. It returns an empty string when
        /// no adapter has it. Each management object is disposed as the loop passes it.
        /// </summary>
        public static string GetMACAddress()
        {
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            string macAddress = String.Empty;
            foreach (ManagementObject mo in moc)
            {

                if (macAddress == String.Empty)
                {
                    if ((bool)mo["IPEnabled"] == true) macAddress = mo["MacAddress"].ToString();
                }

                mo.Dispose();
            }

            return macAddress;
        }


        /// <summary>
        /// The MAC setting holds entries separated by semicolons. Each entry is decrypted with
        /// DCKEY and compared, case-sensitively, with the address from GetMACAddress. Any exact
        /// match returns true, and an empty setting returns false at once.
        /// </summary>
        public static bool IsMACLocallyRegistered()
        {
            //Get Mac Address and verify
            if (CSetting.GetValue("MAC") == "") return false;

            List<String> MACList = new List<string>(CSetting.GetValue("MAC").Split(';'));
            string sMacAddress = GetMACAddress();

            CEncrypt cMACEncrypt = new CEncrypt(DCKEY);
            foreach (string sMAC in MACList)
            {
                if (cMACEncrypt.DecreyptText(sMAC) == sMacAddress)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only a 0 returned by the license server's VerifyComputerMACAddress counts as registered.
        /// Any exception, including a failed call, leaves -1 and so gives false.
        /// </summary>
        public static bool IsMacRemoteRegistered()
        {
            int returnValue = -1;
            try
            {
                string LanvatiaClientId = CSetting.GetValue("ClientKey");
                string locallyRegisteredMac = GetMACAddress();

                returnValue = g_GlobalData.LicenseServer.VerifyComputerMACAddress(LanvatiaClientId, locallyRegisteredMac);
            }
            catch (Exception)
            {
            }
            if (returnValue == 0)
                return true;
            else
                return false;

        }

        /// <summary>
        /// Rounds an export total. For HHDD and UNITS, sTotal is decimal hours and the rounding
        /// description is a decimal step, both scaled by 100 with a maximum of 100. Example: step
        /// 0.25 and total 7.83 give whole part 7, fraction 83 and step 25. Rounding up gives 83 +
        /// (25 − 8) = 100, which reaches the maximum and carries to "8.00"; rounding down gives 75,
        /// so "7.75".
        /// </summary>
        public static string RoundNumber(CExportDataType edt, CExportRounding er, CExportRoundingValue erv, string sTotal)
        {
            string returnValue = sTotal;
            if (er.ExportRoundingID != 3) //else it's no rounding - the returnValue is already in place
            {
                bool bIsRoundingUp = (er.ExportRoundingID == ExportRounding_Up);

                if (edt.ExportDataTypeID == ExportDataType_HHDD || edt.ExportDataTypeID == ExportDataType_UNITS)
                {
                    int iCurTime = Convert.ToInt32(Math.Floor(double.Parse(sTotal)));
                    double dCurMinutes = (double.Parse(sTotal) - (double)iCurTime) * 100;
                    int dRoundVal = Convert.ToInt32(Convert.ToDouble(erv.Description) * 100);

                    returnValue = RoundTime(bIsRoundingUp, dRoundVal, 100, iCurTime, Convert.ToInt16(dCurMinutes)).Replace(":", ".");
                }
                else if (edt.ExportDataTypeID == ExportDataType_HHMM)
                {
                    // For HHMM, the hours are the text before the first colon and the minutes are
                    // exactly the two characters after it. Example: "07:47" with description "15"
                    // rounds down to "7:45", and the hour loses its padding.
                    int indexOfColon = sTotal.IndexOf(':');

                    returnValue = RoundTime(bIsRoundingUp, Convert.ToInt32(erv.Description), 60, Convert.ToInt16(sTotal.Substring(0, sTotal.IndexOf(':'))), Convert.ToInt16(sTotal.Substring(sTotal.IndexOf(':') + 1, 2)));
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Rounds minute to a multiple of RoundingValue. Upward, a non-multiple moves to the next
        /// multiple, and reaching max carries one hour with the minutes set to 0: 47 with step 15
        /// and max 60 becomes 60, so the hour goes up by 1 and the minutes show ":00". Downward,
        /// the remainder is dropped, so 47 becomes 45, and a step of 0 gives 0.
        /// </summary>
        public static string RoundTime(bool RoundUp, int RoundingValue, int max, int hour, int minute)
        {
            if (RoundUp)
            {
                double dMins = double.Parse(minute.ToString());
                double dRounder = double.Parse(RoundingValue.ToString());

                double remainder = dMins % dRounder;
                if (remainder != 0)
                    dMins = dRounder - (dMins % dRounder) + dMins;

                // With a RoundingValue of 0, the modulo above yields NaN, and NaN > 0 is false, so
                // this sets the minutes to 0. Negative values are also set to 0 here.
                if (!(dMins > 0) || dMins == 0)
                    dMins = 0;

                if (dMins >= max)
                {
                    hour = hour + 1;
                    dMins = 0;
                }

                // dMins is a whole number here, because only whole values take part in the
                // arithmetic, so its text parses as an int.
                minute = int.Parse(dMins.ToString());
            }
            else
            {
                int tmpMinutes = minute;
                if (RoundingValue == 0.0)
                    tmpMinutes = 0;
                else
                    tmpMinutes = tmpMinutes - (tmpMinutes % RoundingValue);

                minute = tmpMinutes;
            }

            return hour + ":" + minute.ToString().PadLeft(2, '0');
        }
        // IF YOU CHANGE THIS THE ORDER OF THE NUMBERS THE PWD WILL NOT DECRYPT -- AND WE WILL BE SCREWED
        public static string DCKEY = "MAC_KEY_PLACEHOLDER";

        /// <summary>
        /// Fires when there is an Update that the Main LanvatiaUI Form must fire
        /// </summary>
        public static event Action TimerRestarted;
        /// <summary>
        /// A Windows Forms timer, so Tick is raised on the UI thread's message loop. ShowUpdater
        /// attaches the one Tick handler, and RestartTimes sets the interval.
        /// </summary>
        public static Timer Timer_NextUpdate = new Timer();

        /// <summary>
        /// Last sync type chosen by ShowUpdater: 1 every X minutes, 2 daily, 3 weekly.
        /// </summary>
        public static int UpdateType { get; set; }

        /// <summary>
        /// Interval in whole seconds at the last restart, set by RestartTimes. Nothing here counts
        /// it down.
        /// </summary>
        public static int SecondsRemaining = 0;

        /// <summary>
        /// int.Parse throws when ID is not a whole number.
        /// </summary>
        public static bool HasAccessToDepartment(string ID, CLanvatiaUserLanvatiaDepartmentList accessList)
        {
            return HasAccessToDepartment(int.Parse(ID), accessList);
        }

        /// <summary>
        /// With no list given, the current user's access rows are used. ID 0 stands for all
        /// departments and passes only when the user has as many access rows as there are
        /// departments in total; the counts alone decide this. Any other ID passes when an access
        /// row names it.
        /// </summary>
        public static bool HasAccessToDepartment(int ID, CLanvatiaUserLanvatiaDepartmentList accessList = null)
        {
            if (accessList == null)
                accessList = g_Login.CurrentUser.LanvatiaUserLanvatiaDepartments;

            if (ID == 0 && accessList.Count == LanvatiaDepartmentList.Count)
                return true;

            return (accessList.FirstOrDefault(x => x.LanvatiaDepartmentID == ID) != null);
        }

        /// <summary>
        /// Writes the date as year/month/day without zero padding, so month 3 and day 9 end in
        /// "/3/9", and the time is dropped. The queries below splice this text into SQL date
        /// literals.
        /// </summary>
        public static string CorrectDateTime(DateTime dtSelection)
        {
            return dtSelection.Year + "/" + dtSelection.Month + "/" + dtSelection.Day;
        }

        /// <summary>
        /// Builds a DSN connection string: the data source name is "VIP_Company" followed by the
        /// company name, and the password is decrypted from PasswordHashed. Each optional key is
        /// appended only when its value is not an empty string.
        /// </summary>
        public static string VIPCompanyConnectionString(CVIPPayrolCompany Company)
        {
            CEncrypt CryptLib =
                new CEncrypt("VIP_KEY_PLACEHOLDER");

            string ConnectionString = "DSN=VIP_Company" + Company.Name + ";GR_UID=" + Company.Username + ";GR_PWD=" + CryptLib.DecreyptText(Company.PasswordHashed);
            if (Company.LLU != "") { ConnectionString = ConnectionString + ";LLU=" + Company.LLU; }
            if (Company.NTL != "") { ConnectionString = ConnectionString + ";NTL=" + Company.NTL; }
            if (Company.RO != "") { ConnectionString = ConnectionString + ";RO=" + Company.RO; }
            if (Company.DS != "") { ConnectionString = ConnectionString + ";DS=" + Company.DS; }
            if (Company.PC != "") { ConnectionString = ConnectionString + ";PC=" + Company.PC; }
            if (Company.RDB != "") { ConnectionString = ConnectionString + ";RDB=" + Company.RDB; }

            return ConnectionString;
        }

        /// <summary>
        /// False when the setting is missing, empty or "0". Any other value, even "FALSE", counts
        /// as updated.
        /// </summary>
        public static bool HasBeenUpdated(string sCode)
        {
            if (String.IsNullOrEmpty(CSetting.GetValue(sCode)) || CSetting.GetValue(sCode) == "0")
                return false;

            return true;
        }


        /// <summary>
        /// Schedules the next sync prompt from the current user's settings. With no user, or auto
        /// sync off, AutoSync is left false; auto sync off also stops the timer. A missing sync
        /// type is read as 1. A type other than 1, 2 or 3 sets AutoSync but schedules nothing.
        /// </summary>
        public static void ShowUpdater()
        {
            AutoSync = false;

            if (g_Login.CurrentUser != null)
            {
                // A missing value, or exactly "FALSE", turns auto sync off. Other spellings, such
                // as "False", leave it on.
                if (String.IsNullOrEmpty(CSetting.GetValue("VIPSync_AutoSync", g_Login.CurrentUser.LanvatiaUserID)) || CSetting.GetValue("VIPSync_AutoSync", g_Login.CurrentUser.LanvatiaUserID) == "FALSE") // Auto Basis Only
                {
                    AutoSync = false;
                    Timer_NextUpdate.Stop();
                    return;
                }

                AutoSync = true;

                int iType = (CSetting.GetValue("VIPSync_SyncType", g_Login.CurrentUser.LanvatiaUserID) != "") ? int.Parse(CSetting.GetValue("VIPSync_SyncType", g_Login.CurrentUser.LanvatiaUserID)) : 1;
                UpdateType = iType;
                // Detaching first means repeated ShowUpdater calls leave only one handler
                // attached. Removing a handler that was never attached does nothing.
                Timer_NextUpdate.Tick -= Timer_NextUpdate_Tick;

                // 1 for EVERY X MINUTES
                if (iType == 1)
                {
                    Timer_NextUpdate.Tick += Timer_NextUpdate_Tick;
                    // Minutes become milliseconds: a setting of 15 gives 15 × 60 × 1000 = 900000.
                    RestartTimes(int.Parse(CSetting.GetValue("VIPSync_EveryXMinutes", g_Login.CurrentUser.LanvatiaUserID)) * 60 * 1000);
                }
                else if (iType == 2) // Daily
                {

                    // Targets today at the set hour and minute, and a time already passed moves to
                    // tomorrow. Example: at 14:00 with 09:30 set, the target is 09:30 tomorrow,
                    // 19.5 hours ahead.
                    DateTime dtTargetTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, int.Parse(CSetting.GetValue("VIPSync_EveryDayHour", g_Login.CurrentUser.LanvatiaUserID)), int.Parse(CSetting.GetValue("VIPSync_EveryDayMinute", g_Login.CurrentUser.LanvatiaUserID)), 0);

                    if (dtTargetTime.TimeOfDay < DateTime.Now.TimeOfDay)
                        dtTargetTime = dtTargetTime.AddDays(1);

                    TimeSpan tsFrom = dtTargetTime.Subtract(DateTime.Now);

                    Timer_NextUpdate.Tick += Timer_NextUpdate_Tick;
                    RestartTimes((int)tsFrom.TotalMilliseconds);
                }
                else if (iType == 3) // weekly
                {
                    // VIPSync_WeeklyDay must match a DayOfWeek name exactly, such as "Friday",
                    // because it is compared with DayOfWeek.ToString().
                    string sWeeklyDay = CSetting.GetValue("VIPSync_WeeklyDay", g_Login.CurrentUser.LanvatiaUserID);
                    int iHour = int.Parse(CSetting.GetValue("VIPSync_WeeklyHour", g_Login.CurrentUser.LanvatiaUserID));
                    int iMinutes = int.Parse(CSetting.GetValue("VIPSync_WeeklyMinute", g_Login.CurrentUser.LanvatiaUserID));



                    DateTime dtTargetTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, iHour, iMinutes, 0);

                    // Steps forward one day at a time until the target lies ahead and falls on the
                    // named weekday. Example: on a Wednesday at 10:00 with Friday 09:00 set,
                    // Wednesday 09:00 has passed and Thursday 09:00 is the wrong day. Friday
                    // 09:00, 47 hours ahead, ends the loop.
                    while (dtTargetTime < DateTime.Now || (dtTargetTime > DateTime.Now && dtTargetTime.DayOfWeek.ToString() != sWeeklyDay))
                        dtTargetTime = dtTargetTime.AddDays(1);

                    TimeSpan tsFrom = dtTargetTime.Subtract(DateTime.Now);

                    Timer_NextUpdate.Tick += Timer_NextUpdate_Tick;
                    RestartTimes((int)tsFrom.TotalMilliseconds);

                }


            }
        }



        /// <summary>
        /// Each tick opens the sync prompt. The timer keeps running until the user answers, and
        /// only Yes stops it.
        /// </summary>
        static void Timer_NextUpdate_Tick(object sender, EventArgs e)
        {
            PerformSync();
        }

        /// <summary>
        /// Shws the file updater form to update the VIP file modified by Lanvatia
        /// </summary>
        public static void PerformSync()
        {
            // The worker has no work of its own. Started on Yes once the prompt has closed, its
            // completion comes back on the caller's thread and shows the sync form modally there.
            // Once the sync form closes, the schedule resumes.
            BackgroundWorker bwShowSync = new BackgroundWorker();
            bwShowSync.RunWorkerCompleted += (ss, ee) =>
            {
                frmVIPSync objVIPSync = new frmVIPSync();
                objVIPSync.ShowDialog();
                ShowUpdater();
            };
            bool blnSync = false;

            frmPendingSync frmConfirm = new frmPendingSync();
            frmConfirm.Yes += () =>
                {
                    Timer_NextUpdate.Stop();
                    AutoSync = false;
                    blnSync = true;
                    frmConfirm.CloseMe();
                };

            // No reschedules through ShowUpdater, so the countdown starts again from a full
            // interval.
            frmConfirm.No += () =>
            {
                ShowUpdater();
                frmConfirm.CloseMe();
            };
            // ShowDialog blocks until the prompt closes. If it closes any way other than Yes,
            // blnSync stays false and no sync runs.
            frmConfirm.ShowDialog();
            if (blnSync)
                bwShowSync.RunWorkerAsync();
        }

        /// <summary>
        /// Stops the timer before changing the interval, so the countdown restarts from the new
        /// value. It records the interval in seconds (90500 ms gives 90), starts the timer, and
        /// raises TimerRestarted if anything subscribed.
        /// </summary>
        private static void RestartTimes(int iMiliSeconds)
        {
            Timer_NextUpdate.Stop();
            Timer_NextUpdate.Interval = iMiliSeconds;
            SecondsRemaining = Timer_NextUpdate.Interval / 1000; // To Convert it to  Seconds to display in the About form
            Timer_NextUpdate.Start();
            if (TimerRestarted != null)
            {
                TimerRestarted();
            }
        }

        /// <summary>
        /// Returns the full interval last set, in milliseconds, not the time left until the next
        /// tick.
        /// </summary>
        public static int MiliSecondsRemainingTillUpdate()
        {
            return Timer_NextUpdate.Interval;
        }

        /// <summary>
        /// Set true by ShowUpdater when auto sync is on, and cleared when the user accepts a sync
        /// prompt.
        /// </summary>
        public static bool AutoSync = false;

        #region Departments and Employees
        /// <summary>
        /// Filled by LoadAllLists or on the first read of LanvatiaDepartmentList, whose setter can
        /// also replace it.
        /// </summary>
        private static CLanvatiaDepartmentList m_DepartmentList;

        public static CLanvatiaUserLanvatiaDepartmentList LanvatiaUserLanvatiaDepartmentList { get; set; }

        /// <summary>
        /// returns a list of all lanvatia departments
        /// </summary>
        public static CLanvatiaDepartmentList LanvatiaDepartmentList
        {
            set
            {
                m_DepartmentList = value;
            }
            get
            {
                if (m_DepartmentList == null)
                    m_DepartmentList = new CLanvatiaDepartmentList();

                return m_DepartmentList;
            }
        }
        /// <summary>
        /// Holds the list from the last read of LanvatiaDepartmentList_Parents; each read runs the
        /// query again.
        /// </summary>
        private static CLanvatiaDepartmentList m_listSub;
        /// <summary>
        /// returns a list of all lanvatia parent departments
        /// </summary>
        public static CLanvatiaDepartmentList LanvatiaDepartmentList_Parents
        {
            get
            {
                m_listSub = new CLanvatiaDepartmentList(false);
                // Keeps only departments whose ParentLanvatiaDepartmentID is null, and Reload then
                // loads them.
                m_listSub.AddFilter(CLanvatiaDepartment.Fields.ParentLanvatiaDepartmentID, FieldComparer.IsNull, 0);
                m_listSub.Reload();
                return m_listSub;
            }
        }


        /// <summary>
        /// Lists optional "All" and "None" entries, then the user's top-level departments, each
        /// followed by its ParentLanvatiaDepartments. Access rows not reached that way are then
        /// added as entries of their own.
        /// </summary>
        public static void PopulateCombobox_DepartmentList(ComboBox cb, bool ParentsOnly, bool IncludeAccess, bool ShowAllOption = true, bool ShowNone = false)
        {
            // The current user's access rows, ordered by department ID, decide both the "All"
            // entry and which departments are listed.
            CLanvatiaUserLanvatiaDepartmentList LanvatiaUserDepartmentList = new CLanvatiaUserLanvatiaDepartmentList(false);
            LanvatiaUserDepartmentList.AddFilter(CLanvatiaUserLanvatiaDepartment.Fields.LanvatiaUserID, FieldComparer.Equal, g_Login.CurrentUser.LanvatiaUserID);
            LanvatiaUserDepartmentList.OrderBy = CLanvatiaUserLanvatiaDepartment.Fields.LanvatiaDepartmentID;
            LanvatiaUserDepartmentList.Reload();

            cb.Items.Clear();

            if (ShowAllOption)
            {
                // With IncludeAccess, "All" needs access to every department, as
                // HasAccessToDepartment decides for ID 0. Without IncludeAccess, "All" is always
                // added.
                if ((IncludeAccess && HasAccessToDepartment(0, LanvatiaUserDepartmentList)) || !IncludeAccess)
                    cb.Items.Add("All");
            }

            if (ShowNone)
            {
                cb.Items.Add("None");
            }

            // Top-level access rows come first, each followed by its subtree unless ParentsOnly is
            // set.
            foreach (CLanvatiaUserLanvatiaDepartment access in LanvatiaUserDepartmentList.Where(x => x.LanvatiaDepartment.ParentLanvatiaDepartmentID == 0))
            {
                if ((IncludeAccess && HasAccessToDepartment(access.LanvatiaDepartmentID, LanvatiaUserDepartmentList)) || !IncludeAccess)
                    AddDepartment(access.LanvatiaDepartment, cb, ParentsOnly);
            }
            // Runs until every access row's department is listed.
            while (FindDepartmentNotInList(LanvatiaUserDepartmentList, cb) != null)
            {
                // Each pass adds at least the department found missing, so the loop runs at most
                // once per access row. Unless ParentsOnly is set, that department's subtree comes
                // with it.
                CLanvatiaDepartment addDept = FindDepartmentNotInList(LanvatiaUserDepartmentList, cb);
                AddDepartment(addDept, cb, ParentsOnly);
            }

            // The first entry is "All" or "None" when either is shown, otherwise the first
            // department.
            if (cb.Items.Count > 0)
                cb.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns the department of the first access row that has no matching department item in
        /// the box, or null. Text entries such as "All" fail the cast and are skipped.
        /// </summary>
        private static CLanvatiaDepartment FindDepartmentNotInList(CLanvatiaUserLanvatiaDepartmentList lanvatiaList, ComboBox cb)
        {
            foreach (var access in lanvatiaList)
            {
                bool exists = false;
                foreach (var item in cb.Items)
                {
                    CLanvatiaDepartment itemDept = item as CLanvatiaDepartment;
                    if (itemDept != null && itemDept.LanvatiaDepartmentID == access.LanvatiaDepartmentID)
                        exists = true;
                }

                if (!exists)
                    return access.LanvatiaDepartment;
            }

            return null;
        }

        /// <summary>
        /// Adds the department, then, unless ParentsOnly is set, recurses depth-first into
        /// ParentLanvatiaDepartments. Each department is thus followed by the whole tree under it
        /// in that collection.
        /// </summary>
        private static void AddDepartment(CLanvatiaDepartment dept, ComboBox cb, bool ParentsOnly)
        {
            cb.Items.Add(dept);
            if (!ParentsOnly)
            {
                foreach (CLanvatiaDepartment childDept in dept.ParentLanvatiaDepartments)
                {
                    AddDepartment(childDept, cb, ParentsOnly);
                }
            }
        }


        /// <summary>
        /// Unlike the ComboBox version, the candidates are all top-level departments rather than
        /// the user's access rows, "All" depends only on IncludeAccess, and nothing is selected.
        /// With IncludeAccess, a top-level department without access is skipped together with its
        /// whole subtree.
        /// </summary>
        public static void PopulateCheckboxList_DepartmentList(CheckedListBox cb, bool ParentsOnly, bool IncludeAccess)
        {
            CLanvatiaUserLanvatiaDepartmentList LanvatiaUserDepartmentList = new CLanvatiaUserLanvatiaDepartmentList(false);
            LanvatiaUserDepartmentList.AddFilter(CLanvatiaUserLanvatiaDepartment.Fields.LanvatiaUserID, FieldComparer.Equal, g_Login.CurrentUser.LanvatiaUserID);
            LanvatiaUserDepartmentList.Reload();

            cb.Items.Clear();

            if ((IncludeAccess && HasAccessToDepartment(0, LanvatiaUserDepartmentList)) || !IncludeAccess)
                cb.Items.Add("All");

            foreach (CLanvatiaDepartment ND in LanvatiaDepartmentList.Where(x => x.ParentLanvatiaDepartmentID == 0))
            {
                if ((IncludeAccess && HasAccessToDepartment(ND.LanvatiaDepartmentID, LanvatiaUserDepartmentList)) || !IncludeAccess)
                    AddDepartment(ND, cb, ParentsOnly);
            }
        }

        /// <summary>
        /// The same depth-first add as the ComboBox version, for a CheckedListBox.
        /// </summary>
        private static void AddDepartment(CLanvatiaDepartment dept, CheckedListBox cb, bool ParentsOnly)
        {

            cb.Items.Add(dept);
            if (!ParentsOnly)
            {
                foreach (CLanvatiaDepartment childDept in dept.ParentLanvatiaDepartments)
                {
                    AddDepartment(childDept, cb, ParentsOnly);
                }
            }
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, turning it's
        /// into it''s; null becomes "". The % and _ characters are left alone, so in the LIKE
        /// filters below they still act as wildcards.
        /// </summary>
        private static string EscapeSqlText(string sValue)
        {
            if (sValue == null)
                return "";

            return sValue.Replace("'", "''");
        }

        public static void PopulateCombobox_EmployeeList(ComboBox cb, CLanvatiaDepartment department, EmployeesOrderBy orderby, string sFilterEmployeeCode, string sFilterEmployeeName)
        {
            cb.Items.Clear();
            // An empty department list would leave the where clause from
            // GetLanvatiaUserDepartmentWhere blank, so nothing is loaded then.
            if (g_Login.CurrentUser.LanvatiaUserLanvatiaDepartments.Count > 0)
            {
                string sOrderBy = "";

                // Any order other than ClockSystemCode uses the enum member's name as the ORDER BY
                // column.
                sOrderBy = orderby.ToString();
                // Pads the code to four characters so that codes sort as numbers: 7 becomes "0007"
                // and 123 becomes "0123". A five-digit code keeps only its last four digits.
                if (orderby == EmployeesOrderBy.ClockSystemCode)
                    sOrderBy = "RIGHT('000' + CONVERT(VARCHAR,ClockSystemCode), 4)";

                CLanvatiaEmployeeList lstEmployee = null;
                // With a department, only employees linked directly to it are listed, without its
                // sub-departments and without an access check. Without one, any department the
                // user can access qualifies. Neither query looks at membership dates, and an empty
                // filter becomes '%%', which matches any non-null value.
                if (department != null)
                {
                    lstEmployee = new CLanvatiaEmployeeList(@"
select * from tblLanvatiaEmployee
where exists (select LanvatiaEmployeeID from tblLanvatiaDepartmentLanvatiaEmployee where LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID and tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = " + department.LanvatiaDepartmentID + @" )
and FirstnameAndSurname like '%" + EscapeSqlText(sFilterEmployeeName) + @"%'
and EmployeeCode like '%" + EscapeSqlText(sFilterEmployeeCode) + @"%'
Order by " + sOrderBy + @"
");
                }
                else
                {
                    lstEmployee = new CLanvatiaEmployeeList(@"
select * from tblLanvatiaEmployee
where FirstnameAndSurname like '%" + EscapeSqlText(sFilterEmployeeName) + @"%'
and EmployeeCode like '%" + EscapeSqlText(sFilterEmployeeCode) + @"%'
and exists (select LanvatiaEmployeeID from tblLanvatiaDepartmentLanvatiaEmployee where LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID and (" + GetLanvatiaUserDepartmentWhere() + @") )
Order by " + sOrderBy + @"
");
                }

                foreach (CLanvatiaEmployee emp in lstEmployee)
                {
                    cb.Items.Add(emp);
                }

                if (cb.Items.Count > 0)
                    cb.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Appends "And (" plus the department and all its descendants joined by "Or", then ")", to
        /// sAndUser. An ID of 0 returns sAndUser unchanged. Example: department 5 with one child 8
        /// adds "And ( ...LanvatiaDepartmentID = 5 Or ...LanvatiaDepartmentID = 8)".
        /// </summary>
        public static string GetDepartmentWhere(int LanvatiaDepartmentID, string sAndUser)
        {
            if (LanvatiaDepartmentID != 0)
            {
                CGroupAllocationList lstGroupAllocation = new CGroupAllocationList(false);
                lstGroupAllocation.OrderBy = CGroupAllocation.Fields.LanvatiaDepartmentID;
                lstGroupAllocation.Reload();

                CLanvatiaDepartment tmpDept = LanvatiaDepartmentList.SingleOrDefault(x => x.LanvatiaDepartmentID == LanvatiaDepartmentID);

                sAndUser = sAndUser + " And ( tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = " + LanvatiaDepartmentID;
                // The leading space and the closing bracket wrap the clause. With an employee
                // clause already in sAndUser, the result reads " and ...LanvatiaEmployeeID = 3 And
                // ( ...= 5 Or ...= 8)".
                sAndUser = " " + BuildChildrenDepartments(LanvatiaDepartmentList, tmpDept, sAndUser) + ")";
            }

            return sAndUser;
        }

        /// <summary>
        /// Example: access to departments 1 and 4 gives " LanvatiaDepartmentID = 1 or
        /// LanvatiaDepartmentID = 4".
        /// </summary>
        private static string GetLanvatiaUserDepartmentWhere()
        {
            string sIn = "";

            foreach (CLanvatiaUserLanvatiaDepartment ND in g_Login.CurrentUser.LanvatiaUserLanvatiaDepartments)
            {
                if (sIn != "")
                    sIn += " or ";

                sIn += " LanvatiaDepartmentID = " + ND.LanvatiaDepartmentID;
            }

            return sIn;
        }

        /// <summary>
        /// Walks ParentLanvatiaDepartments depth-first and appends one "Or" clause per department.
        /// So 5, with child 8 whose own child is 9, yields "= 5 Or = 8 Or = 9" before any later
        /// sibling of 8.
        /// </summary>
        private static string BuildChildrenDepartments(CLanvatiaDepartmentList deptList, CLanvatiaDepartment department, string sIn)
        {
            foreach (CLanvatiaDepartment dept in department.ParentLanvatiaDepartments)
            {
                sIn = sIn + " Or tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = " + dept.LanvatiaDepartmentID;

                sIn = BuildChildrenDepartments(deptList, dept, sIn);
            }

            return sIn;
        }

        /// <summary>
        /// Lists employees employed for the whole span, comparing dates only, whose department link
        /// also covers the whole span, from dtFrom's time to dtTo's. The list can be limited to a
        /// department tree the user can access. The inner joins return the columns of all three
        /// tables for each qualifying link and history row.
        /// </summary>
        public static CLanvatiaEmployeeList ActiveLanvatiaEmployeeListAtDateRange(int LanvatiaDepartmentID, DateTime dtFrom, DateTime dtTo, bool IncludeDepartmentAccess)
        {
            string sDeptWhere = "";

            if (LanvatiaDepartmentID > 0)
            {
                // BuildDepartmentWhere walks the department and its descendants, leaving out any
                // branch the user cannot access.
                sDeptWhere = " and (" + BuildDepartmentWhere(LanvatiaDepartmentList.FirstOrDefault(x => x.LanvatiaDepartmentID == LanvatiaDepartmentID), "", IncludeDepartmentAccess) + ") ";

                // A department the user has no access to gives an empty builder result, and so no
                // employees.
                if (sDeptWhere == " and () ")
                    sDeptWhere = " and (1 = 0) ";
            }

            // Dates come from CorrectDateTime and times as Hour:Minute without padding, so 08:05
            // is written 8:5. An end of 1900/1/1 is read as open-ended.
            CLanvatiaEmployeeList lstEmp = new CLanvatiaEmployeeList(@"
select * from tblLanvatiaEmployee
inner join tblLanvatiaDepartmentLanvatiaEmployee on tblLanvatiaEmployee.LanvatiaEmployeeID = tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployeeID
inner join tblLanvatiaEmployeeEmployementHistory on tblLanvatiaEmployee.LanvatiaEmployeeID = tblLanvatiaEmployeeEmployementHistory.LanvatiaEmployeeID
where 
    (
        Date_FromEmployed <= '" + CorrectDateTime(dtFrom) + @"' and
        (Date_ToEmployed = '1900/1/1' or Date_ToEmployed >= '" + CorrectDateTime(dtTo) + @"')
    )
and
(
    tblLanvatiaDepartmentLanvatiaEmployee.Date_From <= '" + CorrectDateTime(dtFrom) + " " + dtFrom.Hour + ":" + dtFrom.Minute + @"' 
    and 
    (
        tblLanvatiaDepartmentLanvatiaEmployee.Date_To = '1900/1/1' or 
        tblLanvatiaDepartmentLanvatiaEmployee.Date_To >= '" + CorrectDateTime(dtTo) + " " + dtTo.Hour + ":" + dtTo.Minute + @"'
    )
)
" + sDeptWhere + @"
");

            return lstEmp;
        }

        /// <summary>
        /// Single-day form: the date serves as both ends of the range.
        /// </summary>
        public static CLanvatiaEmployeeList ActiveLanvatiaEmployeeListAtDate(int LanvatiaDepartmentID, DateTime dtSelected, bool IncludeAccess)
        {
            return ActiveLanvatiaEmployeeListAtDateRange(LanvatiaDepartmentID, dtSelected, dtSelected, IncludeAccess);
        }

        /// <summary>
        /// Appends clauses joined by " or " for the department and, recursively, every descendant
        /// reached through ParentLanvatiaDepartments. Access is checked per department against the
        /// current user, so a department without access adds nothing and hides its whole subtree.
        /// </summary>
        public static string BuildDepartmentWhere(CLanvatiaDepartment department, string sSQL, bool IncludeAccess)
        {
            if(HasAccessToDepartment(department.LanvatiaDepartmentID))
            {
                if (sSQL != "")
                    sSQL += " or ";

                sSQL = sSQL + " tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = " + department.LanvatiaDepartmentID;

                foreach (CLanvatiaDepartment childDepts in department.ParentLanvatiaDepartments)
                {
                    sSQL = BuildDepartmentWhere(childDepts, sSQL, IncludeAccess);
                }
            }
            return sSQL;
        }

        /// <summary>
        /// Overlap version: lists employees with an employment period and a department link that
        /// each start by dtTo and end on or after dtFrom, times included. The department filter
        /// sits inside the link subquery, so one link row must match both the dates and the
        /// department. An empty department clause drops the filter entirely, whereas the
        /// IncludeDepartmentAccess version returns nothing in that case.
        /// </summary>
        public static CLanvatiaEmployeeList ActiveLanvatiaEmployeeListAtDateRange(int LanvatiaDepartmentID, DateTime dtFrom, DateTime dtTo)
        {
            string sDeptWhere = "";

            if (LanvatiaDepartmentID > 0)
            {
                // Calls the two-argument BuildDepartmentWhere, which covers the department and one
                // level below it.
                sDeptWhere = " and (" + BuildDepartmentWhere(LanvatiaDepartmentList.FirstOrDefault(x => x.LanvatiaDepartmentID == LanvatiaDepartmentID), "") + ") ";

                if (sDeptWhere == " and () ")
                    sDeptWhere = "";
            }

            CLanvatiaEmployeeList lstEmp = new CLanvatiaEmployeeList(@"
select * from tblLanvatiaEmployee
where 
	exists 
	(
		select LanvatiaEmployeeID from tblLanvatiaEmployeeEmployementHistory where
		LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
		and
        Date_FromEmployed <= '" + CorrectDateTime(dtTo) + " " + dtTo.Hour + ":" + dtTo.Minute + @"' 
        and 
        (Date_ToEmployed = '1900/1/1' or Date_ToEmployed >= '" + CorrectDateTime(dtFrom) + " " + dtFrom.Hour + ":" + dtFrom.Minute + @"')
    ) 
and
	exists 
	(
		select LanvatiaEmployeeID from tblLanvatiaDepartmentLanvatiaEmployee where
		LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
		and
        Date_From <= '" + CorrectDateTime(dtTo) + " " + dtTo.Hour + ":" + dtTo.Minute + @"' 
        and 
        (Date_To = '1900/1/1' or Date_To >= '" + CorrectDateTime(dtFrom) + " " + dtFrom.Hour + ":" + dtFrom.Minute + @"')
" + sDeptWhere + @"
    )
");

            return lstEmp;
        }


        public static CLanvatiaEmployeeList ActiveLanvatiaEmployeeListAtDate(int LanvatiaDepartmentID, DateTime dtSelected)
        {
            return ActiveLanvatiaEmployeeListAtDateRange(LanvatiaDepartmentID, dtSelected, dtSelected);
        }

        /// <summary>
        /// Adds the department's own clause and one clause per direct entry in
        /// ParentLanvatiaDepartments, without recursion and without checking those entries' access.
        /// The own clause is left out when sSQL already starts with the parent's clause followed by
        /// " or ". Example: department 5 with entries 8 and 9, starting from "", gives "...= 5 or
        /// ...= 8 or ...= 9".
        /// </summary>
        public static string BuildDepartmentWhere(CLanvatiaDepartment department, string sSQL)
        {
            if (HasAccessToDepartment(department.LanvatiaDepartmentID))
            {
                if (!sSQL.StartsWith(" tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = " + department.ParentLanvatiaDepartmentID + " or "))
                    sSQL = sSQL + "tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = " + department.LanvatiaDepartmentID;

                foreach (CLanvatiaDepartment childDepts in department.ParentLanvatiaDepartments)
                {
                    if (sSQL != "")
                        sSQL += " or ";

                    sSQL = sSQL + "tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = " + childDepts.LanvatiaDepartmentID;
                }
            }
            return sSQL;

        }

        /// <summary>
        /// Selecting from tblLanvatiaEmployee with exists tests returns each employee once, however
        /// many link or history rows match. Both the employee and the department filters go into
        /// the link subquery, so a single link row must satisfy the dates and the filters together.
        /// </summary>
        public static CLanvatiaEmployeeList GetDistinctEmployeeList(int LanvatiaDepartmentID, DateTime dtStart, DateTime dtEnd, int EmployeeID = 0)
        {
            string sAnd = "";
            if (EmployeeID > 0)
            {
                sAnd = " and tblLanvatiaEmployee.LanvatiaEmployeeID = " + EmployeeID;
            }

            if (LanvatiaDepartmentID > 0)
            {
                // GetDepartmentWhere appends the department and every descendant, without an
                // access check.
                sAnd = GetDepartmentWhere(LanvatiaDepartmentID, sAnd);
            }
            string sSQL = @"
select * from tblLanvatiaEmployee
Where

	exists 
	(
		select LanvatiaEmployeeID from tblLanvatiaDepartmentLanvatiaEmployee where
		LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
		and
        Date_From <= '" + CorrectDateTime(dtEnd) + " " + dtEnd.Hour + ":" + dtEnd.Minute + @"' 
        and 
        (Date_To = '1900/1/1' or Date_To >= '" + CorrectDateTime(dtStart) + " " + dtStart.Hour + ":" + dtStart.Minute + @"')
" + sAnd + @"
    )
and
	exists 
	(
		select LanvatiaEmployeeID from tblLanvatiaEmployeeEmployementHistory where
		LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
		and
        Date_FromEmployed <= '" + CorrectDateTime(dtEnd) + " " + dtEnd.Hour + ":" + dtEnd.Minute + @"' 
        and 
        (Date_ToEmployed = '1900/1/1' or Date_ToEmployed >= '" + CorrectDateTime(dtStart) + " " + dtStart.Hour + ":" + dtStart.Minute + @"')
    ) 
Order By ClockSystemCode
";



            CLanvatiaEmployeeList lstEmp = new CLanvatiaEmployeeList(sSQL);
            return lstEmp;
        }
        /// <summary>
        /// As you know if a sick leave extends over two days then we need to find which days the sickness ran over. I need a generic routine to determine if a specific date is captured by one or two dates
        /// This routine will return true if the employee was busy working ( meaning not yet applied for and leave for)
        /// </summary>
        public static bool IsEmployeeWorkingOnDay(CLanvatiaEmployee employee, DateTime dtDay)
        {
            // True when an employment history entry started on or before the day and either ends
            // on or after it or has an end in year 1900, which is read as still employed. Only
            // dates are compared, and only employment history is checked.
            if (employee.LanvatiaEmployeeEmployementHistories.FirstOrDefault(x => x.Date_FromEmployed.Date <= dtDay.Date && (x.Date_ToEmployed.Year == 1900 || x.Date_ToEmployed.Date >= dtDay.Date)) == null)
            {
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Looks up the image named by the CompanyLogo setting in tblImage. Any failure while
        /// loading or decoding is swallowed and gives null, as do an empty setting and a missing
        /// row.
        /// </summary>
        public static Image GetCompanyLogo()
        {
            if (CSetting.GetValue("CompanyLogo") != "")
            {
                try
                {
                    byte[] logo = g_GlobalData.GetLogoByteArray(CSetting.GetValue("CompanyLogo"));
                    if (logo != null)
                        return g_GlobalData.ConvertByteToImage(logo);
                }
                catch
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the minutes between the two times, rounded up, so 90.2 minutes gives 91. A
        /// negative span rounds toward zero, so −90.5 gives −90.
        /// </summary>
        public static double GetTotalTime(DateTime dtStart, DateTime dtEnd)
        {
            TimeSpan ts = dtEnd.Subtract(dtStart);
            double dTotalMinutes = ts.TotalMinutes;

            return Math.Ceiling(dTotalMinutes);
        }


        /// <summary>
        /// Scales the allocation's required hours by the working days in the range. Interval 1
        /// multiplies per working day, 2 divides by the working days of a week first, 3 by those
        /// of an average month (30.4166 days), and 4 is a fixed total. Examples on a Monday to
        /// Friday group: 40 with interval 2 over 10 working days gives 80. 160 with interval 3
        /// over 20 days gives about 147.29. Other IDs, or no working days, give 0.
        /// </summary>
        public static double HoursRequired(CLanvatiaDepartment deptUser, DateTime dtStart, DateTime dtTo)
        {
            // Counts working days in the whole range and in the seven days starting at dtStart.
            // The second count is the weekly rate that spreads weekly and monthly requirements.
            int iWorkingDays = Convert.ToInt32(g_GlobalData.WorkingDays(deptUser, dtStart, dtTo));
            int iWeekWorkingDays = Convert.ToInt32(g_GlobalData.WorkingDays(deptUser, dtStart, dtStart.AddDays(6)));

            if (iWorkingDays > 0)
            {
                if (deptUser.GroupAllocation.HoursRequiredIntervalID == 1)
                {
                    // Example: 8 hours required over 10 working days gives 80.
                    return Convert.ToDouble(deptUser.GroupAllocation.HoursRequired * Convert.ToDecimal(iWorkingDays));
                }
                else if (deptUser.GroupAllocation.HoursRequiredIntervalID == 2)
                {
                    return Convert.ToDouble((deptUser.GroupAllocation.HoursRequired / new decimal(iWeekWorkingDays)) * iWorkingDays);
                }
                else if (deptUser.GroupAllocation.HoursRequiredIntervalID == 3)
                {
                    return Convert.ToDouble((deptUser.GroupAllocation.HoursRequired)) / (30.4166 * iWeekWorkingDays / 7) * iWorkingDays;
                }
                else if (deptUser.GroupAllocation.HoursRequiredIntervalID == 4)
                {
                    return Convert.ToDouble((deptUser.GroupAllocation.HoursRequired));
                }
            }

            return 0;
        }

        /// <summary>
        /// Counts each date from DateStart to dtTo once if any active group in the allocation works on it,
        /// by weekday or special day. tmpDate keeps DateStart's time of day, so the last date
        /// counts only when that time is not after dtTo's. The count is returned as text, and
        /// HoursRequired converts it back.
        /// </summary>
        public static string WorkingDays(CLanvatiaDepartment deptUser, DateTime DateStart, DateTime dtTo)
        {
            int iWorkingDays = 0;

            if (deptUser != null)
            {
                for (DateTime tmpDate = DateStart; tmpDate <= dtTo; tmpDate = tmpDate.AddDays(1))
                {
                    foreach (CGroupGroupAllocation groupGroupAllocation in deptUser.GroupAllocation.GroupGroupAllocations.Where(x => x.isActive))
                    {
                        // Special days are compared with the date alone, so stored special days
                        // need midnight times to match.
                        if (groupGroupAllocation.Group.SpecialDays.Contains(tmpDate.Date) ||
                             (groupGroupAllocation.Group.WorkDay_Monday && tmpDate.DayOfWeek == DayOfWeek.Monday) ||
                             (groupGroupAllocation.Group.WorkDay_Tuesday && tmpDate.DayOfWeek == DayOfWeek.Tuesday) ||
                             (groupGroupAllocation.Group.WorkDay_Wednesday && tmpDate.DayOfWeek == DayOfWeek.Wednesday) ||
                             (groupGroupAllocation.Group.WorkDay_Thursday && tmpDate.DayOfWeek == DayOfWeek.Thursday) ||
                             (groupGroupAllocation.Group.WorkDay_Friday && tmpDate.DayOfWeek == DayOfWeek.Friday) ||
                             (groupGroupAllocation.Group.WorkDay_Saturday && tmpDate.DayOfWeek == DayOfWeek.Saturday) ||
                             (groupGroupAllocation.Group.WorkDay_Sunday && tmpDate.DayOfWeek == DayOfWeek.Sunday)
                           )
                        {
                            iWorkingDays++;
                            // Stops at the first group that works this date, so each date is
                            // counted once even when several groups work it.
                            break;
                        }
                    }
                }
            }

            return iWorkingDays.ToString();
        }




        #region Images

        public static Image ConvertByteToImage(byte[] array)
        {
            // The stream stays open for the image's life, as Image.FromStream requires, and is read
            // from its start.
            MemoryStream ms = new MemoryStream(array, 0, array.Length);
            // The stream wraps the array itself, so this write copies the bytes over their own
            // values and leaves the position at the end, hence the reset.
            ms.Write(array, 0, array.Length);
            ms.Position = 0;
            return Image.FromStream(ms, true);
        }

        /// <summary>
        /// Inserts a tblImage row holding the name plus ".jpg" and the image's bytes from
        /// ImageConverter. OleDb binds "?" placeholders by position, so the parameter names are
        /// ignored and the add order must match the column list.
        /// </summary>
        public static void SaveImage(string sNameWithoutExtension, Image image)
        {
            CAccess Access = new CAccess();
            // Opens the CAccess connection only when it is not already open.
            if (Access.CONNECTION.State != System.Data.ConnectionState.Open)
                Access.CONNECTION.Open();

            //Action Sql
            string Sql1 = "insert into tblImage (ImageName, ActualImage) values(?, ?)";

            //Insert Command = Sql + Connection String
            OleDbCommand InsertCmd = new System.Data.OleDb.OleDbCommand(Sql1, Access.CONNECTION);

            //Parameters With Value
            InsertCmd.Parameters.Add(new OleDbParameter("@OriginalPath", sNameWithoutExtension + ".jpg"));
            InsertCmd.Parameters.Add(new OleDbParameter("@ImageData", ReadImageToBytes(image)));

            // Ejecuta la consulta SQL
            InsertCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// ImageConverter turns the image into a byte array, the form stored in ActualImage.
        /// </summary>
        private static byte[] ReadImageToBytes(Image img)
        {
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(img, typeof(byte[]));
        }

        /// <summary>
        /// Returns the ActualImage bytes of the first tblImage row with this name, or null when
        /// there is none. The name is quoted with EscapeSqlText. A row whose ActualImage is not a
        /// byte array makes the cast throw, which GetCompanyLogo catches.
        /// </summary>
        public static byte[] GetLogoByteArray(string sLogoName)
        {
            //Query - Select Image From Database
            CAccess Access = new CAccess();

            Access.ExecuteSelect("Select * From tblImage Where ImageName = '" + EscapeSqlText(sLogoName) + "'");

            //Evaluate If Exist Data To Receive
            //By convention, the first column is column zero, the second column is column one, and so on.
            if (Access.GetDataTable().Rows.Count > 0)
            {
                return (byte[])Access.GetDataTable().Rows[0]["ActualImage"];
            }

            return null;
        }
        #endregion

    }
}
