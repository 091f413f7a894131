/*
 * Collects one employee's time for a report period into per-shift registry entries, and derives
 * daily totals, lunch, overtime and leave from them for reporting and payroll export. The
 * constructor books fixed public-holiday hours day by day and then tallies leave. Callers then
 * pass clock-in and clock-out row pairs to AddValue, which may move part of an interval onto a
 * weekend, holiday or standard-day shift. Every booking goes through AddLogValueToShiftRegistry:
 * CalculateLogValues rounds the ends, the log joins a matching ShiftRegistryValue or a new one
 * inside the range, and AddLogShiftRegistryvalue updates running minutes, lunch and overtime.
 * Results are kept in dictionaries keyed by salary multiplier, leave name and leave type, and are
 * read back through public properties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ReportLibrary;
using LANVATIA.Export;

namespace LANVATIA.Class.Reporting
{
    public class ReportUser
    {
        /// <summary>
        /// One entry per shift occurrence: a shift plus the time window it covers from one start
        /// date. Every accepted log is attached to exactly one entry, which carries that
        /// occurrence's running minutes, lunch and overtime.
        /// </summary>
        private List<ShiftRegistryValue> lstShiftRegistryValues = new List<ShiftRegistryValue>();
        private List<LogValue> m_lstLogValues;
        private string m_Code = "";

        /// <summary>
        /// Every LogValue accepted into a registry entry, in the order booked. Logs whose date
        /// falls outside the range never reach this list.
        /// </summary>
        private List<LogValue> _AllValues = new List<LogValue>();
        private CShift _lastShift = null;
        private DateTime? dtLastEnd = null;
        public List<ExportColumnValue> ExportColumnValues = new List<ExportColumnValue>();
        /// <summary>
        /// Sums the minutes of every registry entry whose start date string equals dtDate's short
        /// date, and returns hours rounded to two places. For example, entries of 450 and 45
        /// minutes give 495 / 60 = 8.25. The match is made on strings, so StartDateString must use
        /// the same short date format.
        /// </summary>
        public double getTotal(DateTime dtDate)
        {
            double dRes = 0;
            foreach (ShiftRegistryValue item in lstShiftRegistryValues)
            {
                if (item.StartDateString == dtDate.ToShortDateString())
                    dRes += item.TotalMinutes;
            }
            dRes = dRes / 60;
            return Math.Round(dRes, 2);
        }
        /// <summary>
        /// Hours of leave per leave type ID, as read from the leave rows (nTAResult) and summed
        /// across all days. Exposed as LeaveValues.
        /// </summary>
        private Dictionary<int, double> dictDateLeaveHours = new Dictionary<int, double>();
        /// <summary>
        /// Overtime per overtime multiplier. ValidateShiftAdded seeds each booked shift's
        /// multiplier with 0, and only AddOvertimeAmounts adds to it. Exposed as OvertimeValues.
        /// </summary>
        private Dictionary<double, double> dictOvertimeValues = new Dictionary<double, double>();
        private int m_UserID = 0;
        private int m_nUserID = 0;
        /// <summary>
        /// Leave hours by leave name, then by calendar date. CalculateLeave creates the SickLeave,
        /// MonthlyLeave and AnnualLeave keys, and readers such as isOnLeave index them directly, so
        /// those keys must be present.
        /// </summary>
        private Dictionary<string, Dictionary<DateTime, double>> dictLeaveValues = new Dictionary<string, Dictionary<DateTime, double>>();
        /// <summary>
        /// Distinct names of shifts that received time, in first-use order.
        /// </summary>
        private List<String> lstShifts = new List<String>();
        /// <summary>
        /// Distinct shifts by ShiftID, kept alongside the names list by ValidateShiftAdded.
        /// </summary>
        private List<CShift> lstShiftObejcts = new List<CShift>();
        /// <summary>
        /// Minutes per salary multiplier for export. Each booked log's NormalDuration goes under
        /// its shift's SalaryMultiplier and its overtime under SalaryMultiplier_Overtime, both in
        /// this one dictionary. Equal multipliers from different shifts or roles therefore share
        /// one total.
        /// </summary>
        private Dictionary<decimal, double> dictExportOvertimeValues = new Dictionary<decimal, double>();
        public string PayrollCompanyCode
        {
            get 
            {
                return LanvatiaEmployee.PayRollComapnyID;
            }
        }
        public string PayrollEmployeeCode
        {
            get
            {
                return LanvatiaEmployee.PayRollID;
            }
        }
        /// <summary>
        /// Count of leave days per leave name. CalculateLeave clears it at its start and then adds
        /// one for each matching leave row.
        /// </summary>
        public Dictionary<string, double> LeaveDayUnitsValues = new Dictionary<string, double>();
        public double AnnualLeave { get; set; }
        public double SickLeave { get; set; }
        public double FamilyLeave { get; set; }
        public double ShortTime { get; set; }
        public double BonusTime { get; set; }

        /// <summary>
        /// Searches the global department list on every read. Returns null when no department
        /// matches the one active for the employee now.
        /// </summary>
        public CLanvatiaDepartment LanvatiaDepartment
        {
            get
            {
                CLanvatiaDepartment findDepartment = LANVATIA.Class.Global.g_GlobalData.LanvatiaDepartmentList.FirstOrDefault(x => x.LanvatiaDepartmentID == LanvatiaEmployee.ActiveDepartmentIDAtDate(DateTime.Now));
                return findDepartment;
            }
        }
        public string LastDepartment { get; set; }

        /// <summary>
        /// FamilyLeave is stored under the MonthlyLeave key in both leave dictionaries.
        /// </summary>
        public enum LeaveType { AnnualLeave = 0, SickLeave = 1, FamilyLeave = 2 };
        /// <summary>
        /// Returned by DetermineTimeType to choose which rounding rule, if any, applies to a clock
        /// time.
        /// </summary>
        public enum TimeType { None = 0, ShiftStart = 1, ShiftEnd = 2, LunchStart = 3, LunchEnd = 4 };
        private string m_AdditionalWarning = "";


        /// <summary>
        /// Walks each day from dtFrom up to and including dtTo. For days on which the employee is
        /// active, it books the fixed hours of the first holiday shift that applies to that day.
        /// Holiday bookings go through the same registry path as clocked time, so they count toward
        /// daily totals, lunch and overtime.
        /// </summary>
        public ReportUser(int employeeID, DateTime dtFrom, DateTime dtTo)
        {
            if (UsedHolidayList == null)
            {
                UsedHolidayList = new List<DateTime>();
            }
            else
            {
                UsedHolidayList.Clear();
            }
            m_DateFrom = dtFrom;
            m_DateTo = dtTo;

            LanvatiaEmployee = new CLanvatiaEmployee(employeeID);
            if (LanvatiaEmployee != null)
            {
                DateTime date = m_DateFrom;

                // The comparison includes the time of day, and dtFrom's time is carried to every
                // step. With dtTo at 00:00 on the last day, a dtFrom of 00:00 includes that day,
                // while a dtFrom of 08:00 stops one day earlier.
                while (date <= m_DateTo)
                {


                    List<CGroupAllocation> findAllocationList;
                    // LanvatiaDepartment resolves the department active at DateTime.Now, not on
                    // date. Without a department, allocations for ID 0 are used.
                    if (LanvatiaDepartment != null)
                    {
                        findAllocationList = LANVATIA.Class.Global.g_GlobalData.GroupAllocationListByDepartment(LanvatiaDepartment.LanvatiaDepartmentID);
                    }
                    else
                    {
                        findAllocationList = LANVATIA.Class.Global.g_GlobalData.GroupAllocationListByDepartment(0);
                    }//now we get all the shifts added to the public holiday time.
                    // Set once a holiday shift is booked for this day. It is checked after each
                    // loop level, so at most one holiday booking is made per day.
                    bool bUsedPublicHoliday = false;
                    if (LanvatiaEmployee.IsActiveAtDate(date))//check if employee is active for date
                    {
                        CShift selectShift;
                        DateTime dtStart;
                        DateTime dtEnd;

                        // Only allocations with a nonzero HoursRequiredIntervalID and only active
                        // groups are searched, and within them only enabled shift groups whose
                        // shift is a holiday shift.
                        foreach (CGroupAllocation allocationItem in findAllocationList.Where(x => x.HoursRequiredIntervalID != 0))
                        {
                            foreach (CGroupGroupAllocation allocationGroup in allocationItem.GroupGroupAllocations.Where(x => x.isActive))
                            {
                                foreach (CShiftGroup selectItem in allocationGroup.Group.ShiftGroups.Where(x => x.isEnabled && x.Shift.IsHolidayShift))
                                {

                                    selectShift = selectItem.Shift;

                                    // A holiday shift with no HolidayNormalHours books nothing,
                                    // and the search moves on to the next shift group.
                                    if (selectShift.IsHolidayShift && selectShift.HolidayNormalHours > 0)
                                    {
                                        // The day must belong to the group's working or special
                                        // days, as judged by the global helper; otherwise the next
                                        // shift group is tried.
                                        if (LANVATIA.Class.Global.g_GlobalData.DayFallsinWorkingGroup(date.Date, selectItem.Group, selectItem.Group.SpecialDays))
                                        {
                                            bUsedPublicHoliday = true;
                                            // The block starts at the shift's start hour and
                                            // minute on this date and lasts HolidayNormalHours. A
                                            // 07:30 start with 8 hours books 07:30 to 15:30.
                                            dtStart = new DateTime(
                                                        date.Year,
                                                        date.Month,
                                                        date.Day,
                                                        (int)Convert.ToInt16(selectShift.ShiftStart_Hour),
                                                        (int)Convert.ToInt16(selectShift.ShiftStart_Minute),
                                                        0);

                                            dtEnd = dtStart.AddHours(Convert.ToDouble(selectShift.HolidayNormalHours));
                                            // When the shift names another shift to receive its
                                            // fixed holiday hours, and that shift's ID is
                                            // positive, the block is booked on that other shift
                                            // with the same start and end.
                                            if (selectShift.MoveFixedHolidayHoursToShift != null && selectShift.MoveFixedHolidayHoursToShiftID > 0)
                                            {
                                                ValidateShiftAdded(selectShift.MoveFixedHolidayHoursToShift);
                                                AddLogValueToShiftRegistry(selectShift.MoveFixedHolidayHoursToShift, dtStart, dtEnd, "", "");
                                            }
                                            else
                                            {

                                                ValidateShiftAdded(selectShift);
                                                AddLogValueToShiftRegistry(selectShift, dtStart, dtEnd, "", "");
                                            }

                                            // Both branches leave the shift-group loop after the
                                            // first booking, and the date is added to
                                            // UsedHolidayList at most once.
                                            if (UsedHolidayList.Contains(date.Date))
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                UsedHolidayList.Add(date.Date);
                                                break;
                                            }
                                        }

                                    }
                                }

                                if (bUsedPublicHoliday)
                                    break;

                            }

                            if (bUsedPublicHoliday)
                                break;


                        }
                    }
                    date = date.AddDays(1);
                }
            }
            // Leave is tallied after the holiday bookings, so days that now hold holiday minutes
            // are not also counted as leave. Time added later through AddValue does not change the
            // leave figures unless CalculateLeave is called again.
            CalculateLeave();
        }
        public List<LogValue> AllValues
        {
            get
            {
                return _AllValues;
            }
        }
        private double LunchSplit1 = 0;
        private double LunchSplit2 = 0;
        /// <summary>
        /// Books one clocked interval, read from the LoggedTime column of the two rows. It returns
        /// the main shift's LogValue, or the special-day shift's LogValue when that shift takes the
        /// whole interval, and null when neither applies. When a Saturday, Sunday, holiday or
        /// standard-day split applies and the interval crosses midnight, the part after midnight
        /// goes to the special-day shift and the rest stays on shift. The rounded times are written
        /// back to each row's Computed_Time column.
        /// </summary>
        public LogValue AddValue(CShift shift, DataRow rowStart, DataRow rowEnd, CLogEntry entryIn, CLogEntry entryOut)
        {
            DateTime startTime = DateTime.Parse(rowStart["LoggedTime"].ToString());
            DateTime endTime = DateTime.Parse(rowEnd["LoggedTime"].ToString());
            string inSite = "";
            string outSite = "";
            bool isSameDay = startTime.Day == endTime.Day;
            LunchSplit1 = 0;
            LunchSplit2 = 0;
            LogValue logValue1 = null;
            LogValue logValue2 = null;
            // Each split needs both the shift option and the day. For weekends, either end of the
            // interval must fall on that weekday; for holidays, either end's date must be in the
            // shift's HolidayDaysList.
            bool isSaturday = shift.Split_OnSaturdays && (startTime.DayOfWeek == DayOfWeek.Saturday || endTime.DayOfWeek == DayOfWeek.Saturday);
            bool isSunday = shift.Split_OnSundays && (startTime.DayOfWeek == DayOfWeek.Sunday || endTime.DayOfWeek == DayOfWeek.Sunday);
            bool isHoliday = shift.Split_OnHolidays && (shift.HolidayDaysList.Contains(startTime.Date) || shift.HolidayDaysList.Contains(endTime.Date));
            bool isStandardShift = false;
            bool addRecord = true;
            CShift timesShift = null;
            // A standard-day split is considered only when the interval passes midnight, that is,
            // when the end time of day is earlier than the start. DetermineShift then looks for
            // the shift covering midnight of the end date, and the split applies only if that
            // shift is a standard shift.
            if (shift.Split_OnStandardDays)
            {
                if (endTime.TimeOfDay < startTime.TimeOfDay)
                {
                    //the shift stradles midnight
                    DateTime currDateTime = new DateTime(endTime.Year, endTime.Month, endTime.Day, 0, 0, 0);
                    timesShift = DetermineShift(currDateTime, endTime);
                    if (timesShift != null && timesShift.IsStandardShift)
                    {
                        isStandardShift = true;
                    }
                }
            }
            if (isSaturday || isSunday || isHoliday||isStandardShift)
            {
                CShift saturdayShift = null;
                // The first true flag picks the day type, in the order Saturday, Sunday, holiday,
                // standard day. The variable holds whichever special-day shift is found, not only
                // Saturday's.
                if (isSaturday)
                {
                    saturdayShift = Class.Global.g_GlobalData.GetShiftForSetDay(Class.Global.g_GlobalData.DayType.Saturday, LanvatiaEmployee.LanvatiaEmployeeID);
                }
                else if (isSunday)
                {
                    saturdayShift = Class.Global.g_GlobalData.GetShiftForSetDay(Class.Global.g_GlobalData.DayType.Sunday, LanvatiaEmployee.LanvatiaEmployeeID);
                }
                else if (isHoliday)
                {
                    saturdayShift = Class.Global.g_GlobalData.GetShiftForSetDay(Class.Global.g_GlobalData.DayType.Holiday, LanvatiaEmployee.LanvatiaEmployeeID);
                }
                else if (isStandardShift)
                {
                    saturdayShift = Class.Global.g_GlobalData.GetShiftForSetDay(Class.Global.g_GlobalData.DayType.StandardDay, LanvatiaEmployee.LanvatiaEmployeeID, timesShift);
                }
                DateTime dtStartTime = startTime;
                DateTime dtEndTime = endTime;

                // For an interval crossing midnight, the special-day part runs from midnight of
                // the end date to the original end, and the main part is cut to 23:59:59 of the
                // start date. For example, Friday 22:00 to Saturday 06:00 with Saturday splitting
                // gives Saturday 00:00 to 06:00 on the Saturday shift and Friday 22:00 to 23:59:59
                // on shift. The cut end is also written into the caller's row.
                if (!isSameDay)
                {
                    dtStartTime = new DateTime(endTime.Year, endTime.Month, endTime.Day, 0, 0, 0);
                    endTime = new DateTime(startTime.Year, startTime.Month, startTime.Day, 23, 59, 59);
                    rowEnd["LoggedTime"] = endTime.ToString();

                }
                else
                {
                    // Within one date, the whole interval belongs to the special-day shift. If no
                    // such shift is found, nothing is booked and null is returned.
                    addRecord = false;
                }

                if (saturdayShift != null)
                {
                    // The special-day part is booked with empty site names and without the log
                    // entries. For a same-day interval its result is returned at once, and that
                    // result may be null when the date is outside the range.
                    ValidateShiftAdded(saturdayShift);
                    logValue2 = AddLogValueToShiftRegistry(saturdayShift, dtStartTime, dtEndTime, inSite, outSite);
                    if (!addRecord)
                    {
                        return logValue2;
                    }
                }
            }

            if (addRecord)
            {
                ValidateShiftAdded(shift);
                {
                    // The main part keeps the original start and the possibly cut end. Only this
                    // part gets the in and out log entries.
                    LogValue logValue = AddLogValueToShiftRegistry(shift, startTime, endTime, inSite, outSite);
                    if (logValue != null)
                    {
                        logValue.LogEntryIn = entryIn;
                        logValue.LogEntryOut = entryOut;
                    }

                    // Lunch is shared between the two parts only when both were booked and the
                    // shift's split option ID is above 1.
                    if (logValue2 != null && logValue != null)
                    {
                        logValue1 = logValue;
                        if (shift.SplitLunch_OptionID > 1)
                        {
                            UpdateLunchTimeSplit(logValue1, logValue2, shift.SplitLunch_Option, shift);
                        }
                    }


                    // The rounded start and end strings go back into the rows only when the main
                    // part was booked.
                    if (logValue != null)
                    {
                        rowStart["Computed_Time"] = logValue.Computed_TimeStart;
                        rowEnd["Computed_Time"] = logValue.Computed_TimeEnd;

                        return logValue;
                    }
                }
            }

            return null;

        }



        /// <summary>
        /// Pools the lunch minutes of both parts and hands them back by rule. Option 2 splits by
        /// each part's share of the combined Duration: parts of 360 and 120 minutes with 40 lunch
        /// minutes get 30 and 10. Option 3 uses the shift's two fixed percentages: 60 and 40 with
        /// 30 lunch minutes give 18 and 12. Any other option leaves both parts unchanged.
        /// </summary>
        private void UpdateLunchTimeSplit(LogValue split1, LogValue split2, CSplitLunch_Option splitOption, CShift shift)
        {


            double lunchTimeInMin = split1.LunchTimeUsedInMinutes + split2.LunchTimeUsedInMinutes;

            double totalDuration = split1.Duration + split2.Duration;

            if (splitOption.SplitLunch_OptionID == 2)
            {
                double percentageOne = split1.Duration/totalDuration;
                double percentageTwo = split2.Duration/totalDuration;

                split1.LunchTimeUsedInMinutes = lunchTimeInMin * Convert.ToDouble(percentageOne);
                split2.LunchTimeUsedInMinutes = lunchTimeInMin * Convert.ToDouble(percentageTwo);
            }
            else if (splitOption.SplitLunch_OptionID == 3)
            {
                split1.LunchTimeUsedInMinutes = lunchTimeInMin * (Convert.ToDouble(shift.SplitLunch_PercentageOne) / 100);
                split2.LunchTimeUsedInMinutes = lunchTimeInMin * (Convert.ToDouble(shift.SplitLunch_PercentageTwo) / 100);
            }

        }

        /// <summary>
        /// Registers a shift as used: its name once, its object once by ShiftID, and its overtime
        /// multiplier with 0 if absent. Repeat calls change nothing, so it can run before every
        /// booking.
        /// </summary>
        private void ValidateShiftAdded(CShift shiftItem)
        {
            if (!lstShifts.Contains(shiftItem.Name))
            {
                lstShifts.Add(shiftItem.Name);
            }
            if (lstShiftObejcts.Where(x => x.ShiftID == shiftItem.ShiftID).Count() == 0)
            {
                lstShiftObejcts.Add(shiftItem);
            }
            if (!dictOvertimeValues.ContainsKey(Convert.ToDouble(shiftItem.SalaryMultiplier_Overtime)))
            {
                dictOvertimeValues.Add(Convert.ToDouble(shiftItem.SalaryMultiplier_Overtime), 0);
            }
        }
        /// <summary>
        /// Builds a LogValue for the interval, rounds its ends, then attaches it to a registry
        /// entry. Rounding must come first because the entry is chosen by the rounded start. When
        /// no entry can be found or created, because the start date falls outside the report range,
        /// it returns null and AllValues is left unchanged.
        /// </summary>
        private LogValue AddLogValueToShiftRegistry(CShift shift, DateTime dtMainStart, DateTime dtMainEnd, string siteIn, string siteOut)
        {
            LogValue lValue = new LogValue(shift, dtMainStart, dtMainEnd, siteIn, siteOut);
            CalculateLogValues(lValue);

            bool selected = AddLogShiftRegistryvalue(lValue);

            if (!selected)
            {
                return null;
            }
            else
            {

                // When the entry already holds earlier logs, break times are worked out against
                // the end of the log just before this one. The current log is the last item, so
                // the previous one is at Count - 2.
                if (lValue.ShiftRegistryValue.Logvalues.Count > 1)
                {

                    lValue.DetermineBreakTimes(true, lValue.ShiftRegistryValue.Logvalues[lValue.ShiftRegistryValue.Logvalues.Count - 2].New_EndTime);

                }

                _lastShift = shift;
                _AllValues.Add(lValue);
                return lValue;
            }
        }
        /// <summary>
        /// Adds a rounded log to its registry entry and updates the entry's running totals in this
        /// order: worked minutes, export minutes, fixed lunch, extra lunch tiers, then overtime.
        /// Each step reads totals that earlier steps changed, so the order matters. Returns false
        /// only when no entry could be found or created.
        /// </summary>
        private bool AddLogShiftRegistryvalue(LogValue logValue)
        {
            ShiftRegistryValue registryObj = getActiveRegistryForValue(lstShiftRegistryValues, logValue);
            if (registryObj == null)
            {
                return false;
            }
            // The log takes its entry's start date as its shift day. A log that joins an entry
            // which began the previous evening is therefore reported under that earlier date.
            logValue.ShiftDay = registryObj.StartDateString;

            if (registryObj != null)
            {
                //Add log to registry object
                logValue.ShiftRegistryValue = registryObj;
                registryObj.Logvalues.Add(logValue);
                // Length of the shift, used below as the point where overtime begins.
                double shiftTotalMins = registryObj.Shift.GetShiftTotalMinutes();

                //Increment the total for the shift (for overtime calculations)
                registryObj.TotalMinutes += logValue.NormalDuration;
                // Worked minutes for export go under the shift's normal SalaryMultiplier, and the
                // key starts at 0 the first time it is seen.
                if (!dictExportOvertimeValues.ContainsKey(registryObj.Shift.SalaryMultiplier))
                {
                    dictExportOvertimeValues.Add(registryObj.Shift.SalaryMultiplier, 0);
                }
                dictExportOvertimeValues[registryObj.Shift.SalaryMultiplier] = dictExportOvertimeValues[registryObj.Shift.SalaryMultiplier] + logValue.NormalDuration;
                // Running worked minutes of the entry, including this log.
                logValue.CumulativeDuration = registryObj.TotalMinutes;

                //Validate if need to add fixed lunch hours.

                if (registryObj.Shift.isFixedLunch && registryObj.TotalMinutes >= registryObj.Shift.IncludeFixedLunchIfLessThanMinutes)//total is greater than or equal to what is required for fixed lunch
                {
                    // Once running minutes reach IncludeFixedLunchIfLessThanMinutes and the
                    // entry's lunch is still below the fixed lunch length, the fixed lunch is
                    // added to this log. The log's whole lunch figure is then added to the entry.
                    // For example, with a fixed lunch of 0 h 30 and a threshold of 300, when the
                    // total reaches 320 with no lunch yet, the log gets 30 and the entry's lunch
                    // becomes 30.
                    if (registryObj.TotalLunch < Convert.ToDouble(registryObj.Shift.FixedLunch_Hours * 60 + registryObj.Shift.FixedLunch_Minutes))
                    {
                        logValue.LunchTimeUsedInMinutes += Convert.ToDouble(registryObj.Shift.FixedLunch_Hours) * 60 + Convert.ToDouble(registryObj.Shift.FixedLunch_Minutes);
                        registryObj.TotalLunch += logValue.LunchTimeUsedInMinutes;
                    }
                }

                //If fixed lunch and has additional hours etc
                if (registryObj.Shift.isFixedLunch && registryObj.Shift.FixedLunch_AdditionalMinutesWorked > 0)
                {
                    // Extra lunch tiers. The lunch cap starts at the fixed lunch plus one
                    // additional amount, and every further FixedLunch_AdditionalMinutesWorked
                    // worked raises it by another additional amount. The entry's lunch is topped
                    // up to each cap passed, and the difference is charged to this log. For
                    // example, with a fixed lunch of 30, 15 more per 120 worked, a threshold of
                    // 300 and a total of 560, the lunch rises from 30 to 45 at 420 and to 60 at
                    // 540, and the loop stops at 660.
                    double totalLunch = Convert.ToDouble(registryObj.Shift.FixedLunch_Hours * 60 + registryObj.Shift.FixedLunch_Minutes) + registryObj.Shift.FixedLunch_AdditionalHours * 60 + registryObj.Shift.FixedLunch_AdditionalMinutes;

                    double mins = registryObj.Shift.IncludeFixedLunchIfLessThanMinutes + registryObj.Shift.FixedLunch_AdditionalMinutesWorked;

                    // The loop ends because FixedLunch_AdditionalMinutesWorked is positive, so
                    // mins grows on each pass.
                    while (mins <= registryObj.TotalMinutes)
                    {
                        if (registryObj.TotalLunch < totalLunch)
                        {
                            logValue.LunchTimeUsedInMinutes += totalLunch - registryObj.TotalLunch;
                            registryObj.TotalLunch += totalLunch - registryObj.TotalLunch;
                        }
                        totalLunch += registryObj.Shift.FixedLunch_AdditionalHours * 60 + registryObj.Shift.FixedLunch_AdditionalMinutes;
                        mins += registryObj.Shift.FixedLunch_AdditionalMinutesWorked;

                    }
                }

                //validate if there if sufficient time
                if (registryObj.TotalMinutes > shiftTotalMins)
                {
                    // Overtime is the running total minus the shift length, minus lunch, minus the
                    // overtime counted before this log. Example: shift 540, lunch 30, earlier total
                    // 580 (overtime 10), new total 640 gives 640 - 570 - 10 = 60.
                    double overtimeML = registryObj.TotalMinutes - (shiftTotalMins + registryObj.TotalLunch) - registryObj.TotalOverTime;
                    // A shortfall caused by lunch means no overtime; the lunch stays as taken.
                    if (overtimeML < 0 && registryObj.TotalLunch > 0)
                    {
                        overtimeML = 0;
                    }


                    // Overtime minutes for export go under SalaryMultiplier_Overtime, and the key
                    // starts at 0 the first time it is seen.
                    if (!dictExportOvertimeValues.ContainsKey(registryObj.Shift.SalaryMultiplier_Overtime))
                    {
                        dictExportOvertimeValues.Add(registryObj.Shift.SalaryMultiplier_Overtime, 0);
                    }
                    dictExportOvertimeValues[registryObj.Shift.SalaryMultiplier_Overtime] = dictExportOvertimeValues[registryObj.Shift.SalaryMultiplier_Overtime] + overtimeML;

                    // The log keeps its own share of overtime. The entry keeps the running total,
                    // so the next log subtracts what is already counted.
                    logValue.Overtime = overtimeML;
                    registryObj.TotalOverTime += overtimeML;

                    logValue.CumulativeOvertime = registryObj.TotalOverTime;

                }



            }

            return true;
        }






        /// <summary>
        /// Returns the live export dictionary of minutes per multiplier, not a copy, so changes
        /// made by callers carry into later bookings.
        /// </summary>
        public Dictionary<decimal, double> ExportOvertimeValues
        {
            get
            {
                return dictExportOvertimeValues;
            }
        }

        /// <summary>
        /// Returns the first entry for the same ShiftID whose window, bounds included, holds the
        /// log's rounded start. Otherwise it asks for a new entry, which may be null.
        /// </summary>
        private ShiftRegistryValue getActiveRegistryForValue(List<ShiftRegistryValue> lstShiftRegistry, LogValue logValue)
        {

            foreach (ShiftRegistryValue inst in lstShiftRegistry.Where(x => x.Shift.ShiftID == logValue.Shift.ShiftID))
            {
                if (logValue.New_StartTime >= inst.StartTime && logValue.New_StartTime <= inst.EndTime)
                {
                    return inst;
                }
            }

            return GetNewShiftRegistry(logValue);

        }

        /// <summary>
        /// Builds the shift's window on the date of the log's rounded start. The window runs from
        /// the shift start minus Include_IfMinutesBeforeStart to the shift end at second 59 minus
        /// Include_IfMinutesAfterEnd. A window whose end is not after its start is moved to end the
        /// next day. For example, 22:00 to 06:00 with 30 minutes before and 0 after gives 21:30 to
        /// 06:00:59 the next day.
        /// </summary>
        private ShiftRegistryValue GetNewShiftRegistry(LogValue logValue)
        {
            DateTime date = logValue.New_StartTime.Date;

            ShiftRegistryValue newInst = new ShiftRegistryValue();

            CShift shiftDay = logValue.Shift;
            DateTime startDate = new DateTime(date.Year, date.Month, date.Day, shiftDay.Time_ShiftStart.Hour, shiftDay.Time_ShiftStart.Minute, 0).AddMinutes(-shiftDay.Include_IfMinutesBeforeStart);
            DateTime endDate = new DateTime(date.Year, date.Month, date.Day, shiftDay.Time_ShiftEnd.Hour, shiftDay.Time_ShiftEnd.Minute, 59).AddMinutes(-shiftDay.Include_IfMinutesAfterEnd);

            if (endDate <= startDate)
            {
                endDate = endDate.AddDays(1);
            }


            newInst.StartTime = startDate;
            newInst.EndTime = endDate;
            newInst.Shift = shiftDay;

            // The entry is kept and returned only when its start date lies within the report
            // range. Dates are compared without time by reparsing short date strings, so a range
            // ending at 17:00 still includes an entry starting at 21:30 that day.
            if (DateTime.Parse(newInst.StartDateString) >= DateTime.Parse(m_DateFrom.ToShortDateString()) && DateTime.Parse(newInst.StartDateString) <= DateTime.Parse(m_DateTo.ToShortDateString()))
            {
                lstShiftRegistryValues.Add(newInst);
                return newInst;
            }
            return null;
        }

        /// <summary>
        /// Total worked minutes of every entry for the given shift, with lunch and overtime
        /// included.
        /// </summary>
        public double GetShiftTotal(CShift shift)
        {
            double dTotal = 0;
            foreach (ShiftRegistryValue item in ShiftRegistryValues)
            {
                if (item.Shift.ShiftID == shift.ShiftID)
                {
                    dTotal += item.TotalMinutes;
                }
            }
            return dTotal;
        }
        /// <summary>
        /// Worked minutes of the shift's entries with overtime and lunch taken out. For example,
        /// 600 worked, 60 overtime and 30 lunch give 510.
        /// </summary>
        public double GetShiftTotalWihtoutOvertime(CShift shift)
        {
            double dTotal = 0;
            foreach (ShiftRegistryValue item in ShiftRegistryValues)
            {
                if (item.Shift.ShiftID == shift.ShiftID)
                {
                    dTotal += item.TotalMinutes - item.TotalOverTime - item.TotalLunch;
                }
            }
            return dTotal;
        }
        /// <summary>
        /// Sums the lunch minutes of every registry entry.
        /// </summary>
        public double GetTotalLunch(CShift shift)
        {
            double dTotal = 0;
            foreach (ShiftRegistryValue item in ShiftRegistryValues)
            {
                dTotal += item.TotalLunch;
            }
            return dTotal;

        }
        private double GetTimeSpanInt(double minutes)
        {

            TimeSpan tSpan = new TimeSpan(0, int.Parse(Math.Ceiling(minutes).ToString()), 0);
            return tSpan.TotalMinutes;

        }
        /// <summary>
        /// Rounds a log's original start and end by the shift's rules, and stores the results in
        /// New_StartTime, New_EndTime and the display strings. A start is rounded only when it
        /// classes as a shift start or lunch start, and an end only when it classes as a shift end
        /// or lunch end. Any other time is kept unchanged. CalculateValues repeats these same steps
        /// for stored logs.
        /// </summary>
        private void CalculateLogValues(LogValue lv)
        {
            {
                DateTime newDate = lv.Original_StartTime;
                TimeType dateTimeType = DetermineTimeType(lv.Shift, lv.Original_StartTime);
                if (dateTimeType == TimeType.ShiftStart)
                {
                    newDate = RoundTime(
                        lv.Shift.From_ShiftRoundingID,
                        lv.Original_StartTime,
                        lv.Shift.Time_ShiftStart,
                        true,
                        lv.Shift.From_ShiftRoundingMinutes);
                }
                else if (dateTimeType == TimeType.LunchStart)
                {
                    newDate = RoundTime(
                        lv.Shift.From_LunchRoundingID,
                        lv.Original_StartTime,
                        lv.Shift.Time_LunchStart,
                        true, lv.Shift.From_LunchRoundingMinutes);
                }
                lv.New_StartTime = newDate;
                lv.Computed_TimeStart = newDate.ToShortDateString() + " " + lv.New_StartTime.ToString("HH:mm") + " - Start";

                /*Compute End Date*/

                DateTime newEndDate = lv.Original_EndTime;
                TimeType dateTimeTypeEnd = DetermineTimeType(lv.Shift, lv.Original_EndTime);
                if (dateTimeTypeEnd == TimeType.ShiftEnd)
                {
                    newEndDate = RoundTime(
                        lv.Shift.To_ShiftRoundingID,
                        lv.Original_EndTime,
                        lv.Shift.Time_ShiftEnd,
                        false, lv.Shift.To_ShiftRoundingMinutes);
                }
                else if (dateTimeTypeEnd == TimeType.LunchEnd)
                {
                    newEndDate = RoundTime(
                        lv.Shift.To_LunchRoundingID,
                        lv.Original_EndTime,
                        lv.Shift.Time_LunchEnd,
                        false, lv.Shift.To_LunchRoundingMinutes);
                }
                lv.New_EndTime = newEndDate;
                lv.Computed_TimeEnd = newEndDate.ToShortDateString() + " " + lv.New_EndTime.ToString("HH:mm") + " - End";

                // Duration is set only after both rounded ends are in place.
                lv.Duration = lv.ActualDuration;






            }
        }


        /// <summary>
        /// Reruns the rounding for every log already held in the registry. This method itself
        /// changes only the logs' times, strings and Duration; it does not touch entry totals,
        /// lunch, overtime or the export dictionaries.
        /// </summary>
        public void CalculateValues()
        {

            foreach (ShiftRegistryValue item in ShiftRegistryValues)
            {
                foreach (LogValue lv in item.Logvalues)
                {

                    DateTime newDate = lv.Original_StartTime;
                    TimeType dateTimeType = DetermineTimeType(lv.Shift, lv.Original_StartTime);
                    if (dateTimeType == TimeType.ShiftStart)
                    {
                        newDate = RoundTime(
                            lv.Shift.From_ShiftRoundingID,
                            lv.Original_StartTime,
                            lv.Shift.Time_ShiftStart,
                            true,
                            lv.Shift.From_ShiftRoundingMinutes);
                    }
                    else if (dateTimeType == TimeType.LunchStart)
                    {
                        newDate = RoundTime(
                            lv.Shift.From_LunchRoundingID,
                            lv.Original_StartTime,
                            lv.Shift.Time_LunchStart,
                            true, lv.Shift.From_LunchRoundingMinutes);
                    }

                    lv.New_StartTime = newDate;
                    lv.Computed_TimeStart = newDate.ToShortDateString() + " " + lv.New_StartTime.ToString("HH:mm") + " - Start";


                    /*Compute End Date*/

                    DateTime newEndDate = lv.Original_EndTime;
                    TimeType dateTimeTypeEnd = DetermineTimeType(lv.Shift, lv.Original_EndTime);
                    if (dateTimeTypeEnd == TimeType.ShiftEnd)
                    {
                        newEndDate = RoundTime(
                            lv.Shift.To_ShiftRoundingID,
                            lv.Original_EndTime,
                            lv.Shift.Time_ShiftEnd,
                            false, lv.Shift.To_ShiftRoundingMinutes);
                    }
                    else if (dateTimeTypeEnd == TimeType.LunchEnd)
                    {
                        newEndDate = RoundTime(
                            lv.Shift.To_LunchRoundingID,
                            lv.Original_EndTime,
                            lv.Shift.Time_LunchEnd,
                            false, lv.Shift.To_LunchRoundingMinutes);
                    }

                    lv.New_EndTime = newEndDate;
                    lv.Computed_TimeEnd = newEndDate.ToShortDateString() + " " + lv.New_EndTime.ToString("HH:mm") + " - End";

                    lv.Duration = lv.ActualDuration;
                }
            }
        }


        public Dictionary<string, Dictionary<DateTime, double>> LeaveDailyValues
        {
            get
            {
                return dictLeaveValues;
            }
        }

        /// <summary>
        /// Adds up the daily hours of one leave kind, with FamilyLeave reading MonthlyLeave. The
        /// keys exist once CalculateLeave has run, which the constructor does. A leaveType outside
        /// the three values looks up an empty key, and the indexer throws KeyNotFoundException.
        /// </summary>
        public double GetTotalLeave(LeaveType leaveType)
        {
            double dReturn = 0;
            string leaveValue = "";
            switch (leaveType)
            {
                case LeaveType.AnnualLeave:
                    leaveValue = "AnnualLeave";
                    break;
                case LeaveType.SickLeave:
                    leaveValue = "SickLeave";
                    break;
                case LeaveType.FamilyLeave:
                    leaveValue = "MonthlyLeave";
                    break;
                default:
                    break;
            }
            foreach (KeyValuePair<DateTime, double> leavePair in dictLeaveValues[leaveValue])
            {
                dReturn += leavePair.Value;
            }
            return dReturn;
        }
        /// <summary>
        /// Returns the number of leave days counted for the kind, or 0 for any other value.
        /// </summary>
        public double GetTotalLeaveDayValue(LeaveType leaveType)
        {
            switch (leaveType)
            {
                case LeaveType.AnnualLeave:
                    return LeaveDayUnitsValues["AnnualLeave"];
                case LeaveType.SickLeave:
                    return LeaveDayUnitsValues["SickLeave"];
                case LeaveType.FamilyLeave:
                    return LeaveDayUnitsValues["MonthlyLeave"];
                default:
                    return 0;
            }

        }
        /// <summary>
        /// Reads the leave rows for the report range. For each row belonging to this employee on a
        /// working day with no booked minutes, it counts one leave day and adds the day's expected
        /// shift hours. Only the day counts are reset here; the hours in dictLeaveValues and
        /// dictDateLeaveHours add onto what they already hold.
        /// </summary>
        public void CalculateLeave()
        {
            LeaveDayUnitsValues.Clear();
            if (!dictLeaveValues.ContainsKey("SickLeave"))
                dictLeaveValues.Add("SickLeave", new Dictionary<DateTime, double>());

            if (!dictLeaveValues.ContainsKey("MonthlyLeave"))
                dictLeaveValues.Add("MonthlyLeave", new Dictionary<DateTime, double>());

            if (!dictLeaveValues.ContainsKey("AnnualLeave"))
                dictLeaveValues.Add("AnnualLeave", new Dictionary<DateTime, double>());

            if (!LeaveDayUnitsValues.ContainsKey("SickLeave"))
                LeaveDayUnitsValues.Add("SickLeave", 0);

            if (!LeaveDayUnitsValues.ContainsKey("MonthlyLeave"))
                LeaveDayUnitsValues.Add("MonthlyLeave", 0);

            if (!LeaveDayUnitsValues.ContainsKey("AnnualLeave"))
                LeaveDayUnitsValues.Add("AnnualLeave", 0);



            // Rows come from the shared leave instance built for this range. Each row is matched
            // to the employee by comparing nUserIdn with the clock system ID as strings.
            CAccess acLeaveAccess = LANVATIA.Class.Global.g_Leave.Instance(m_DateFrom, m_DateTo).LeaveAccessObject;
            CLeaveList lstLeave = new CLeaveList(false);
            lstLeave.AddFilter(CLeave.Fields.LeaveTakenFrom, FieldComparer.GreaterOrEqual, m_DateFrom);
            lstLeave.AddFilter(CLeave.Fields.LeaveTakenTo, FieldComparer.SmallerOrEqual, m_DateTo);
            lstLeave.Reload();
            for (int i = 0; i < acLeaveAccess.RowCount; i++)
            {
                if (acLeaveAccess.GetCellValue(i, "nUserIdn") == LanvatiaEmployee.ClockSystemID.ToString())
                {
                    {
                        DateTime dtUse = DateTime.Parse(acLeaveAccess.GetCellValue(i, "LoggedTime"));
                        int typeID = int.Parse(acLeaveAccess.GetCellValue(i, "nTAResult"));
                        double totalHoursInMins = 0;
                        // Expected minutes for the day come from the first matching group's first
                        // shift. A result of 0 means no group applies, and a warning is added.
                        totalHoursInMins = GetShiftTotalHoursOnDay(LANVATIA.Class.Global.g_Leave.Instance().GroupAllocationList, dtUse);

                        // Leave counts only on a normal working day with expected time. The next
                        // test adds a further condition: no registry entry for that date may
                        // already hold minutes.
                        if ((LANVATIA.Class.Global.g_GlobalData.IsDayFallsinWorkingGroupNormal(this.LanvatiaEmployee, dtUse)) && totalHoursInMins > 0)
                        {
                            if (ShiftRegistryValues.Where(x => x.StartDateString == dtUse.ToShortDateString() && x.TotalMinutes > 0).Count() <= 0)
                            {
                                //Sick Leave = 8, Annual Leave = 9, Monthly Leave = 10, Holiday Hours = 11
                                string leaveValue = "SickLeave";
                                // typeID 8, 9 and 10 each count a day under their kind. Any other
                                // typeID adds its hours under SickLeave without counting a day.
                                if (typeID == 8)
                                {
                                    LeaveDayUnitsValues["SickLeave"] = LeaveDayUnitsValues["SickLeave"] + 1;
                                    leaveValue = "SickLeave";
                                }
                                else if (typeID == 9)
                                {
                                    LeaveDayUnitsValues["AnnualLeave"] = LeaveDayUnitsValues["AnnualLeave"] + 1;
                                    leaveValue = "AnnualLeave";
                                }
                                else if (typeID == 10)
                                {
                                    LeaveDayUnitsValues["MonthlyLeave"] = LeaveDayUnitsValues["MonthlyLeave"] + 1;
                                    leaveValue = "MonthlyLeave";
                                }

                                if (!dictLeaveValues[leaveValue].ContainsKey(dtUse.Date))
                                {
                                    dictLeaveValues[leaveValue].Add(dtUse.Date, 0);
                                }
                                // Hours are expected minutes over 60, so a 480-minute shift gives
                                // 8, and several rows for one date add together. The same hours
                                // are also summed per typeID across all dates.
                                dictLeaveValues[leaveValue][dtUse.Date] = dictLeaveValues[leaveValue][dtUse.Date] + totalHoursInMins / 60;
                                /*leave per day portion*/

                                if (!dictDateLeaveHours.ContainsKey(typeID))
                                {
                                    dictDateLeaveHours.Add(typeID, totalHoursInMins / 60);
                                }
                                else
                                {
                                    dictDateLeaveHours[typeID] = dictDateLeaveHours[typeID] + totalHoursInMins / 60;
                                }

                            }
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Dates are stored without time, so dtDate must be a midnight date to match. Sick leave is
        /// checked first, then monthly, then annual. An empty string means no leave on that date.
        /// </summary>
        public string isOnLeave(DateTime dtDate)
        {
            if(dictLeaveValues["SickLeave"].ContainsKey(dtDate))
                return "Sick Leave";
            if(dictLeaveValues["MonthlyLeave"].ContainsKey(dtDate))
                return "Monthly Leave";
            if(dictLeaveValues["AnnualLeave"].ContainsKey(dtDate))
                return "Annual Leave";
            return "";
        }


        /// <summary>
        /// Classes a clock time by time of day only, checking in this order: shift start, shift
        /// end, lunch start, lunch end, else None. Shift start covers the
        /// Include_IfMinutesBeforeStart minutes up to the start, bounds included. Shift end covers
        /// every time from the end onward: with an end of 17:00 and 15 minutes after, 17:05 and
        /// 19:30 are both ShiftEnd. Lunch start and lunch end each cover Lunch_IncludeLimit minutes
        /// on either side.
        /// </summary>
        private TimeType DetermineTimeType(CShift shift, DateTime dtTime)
        {
            DateTime dtTimeLunchStart = shift.Time_LunchStart;
            DateTime dtTimeLunchEnd = shift.Time_LunchEnd;
            DateTime dtTimeShiftStart = shift.Time_ShiftStart;
            DateTime dtTimeShiftEnd = shift.Time_ShiftEnd;

            if (dtTime.TimeOfDay >= dtTimeShiftStart.AddMinutes(-shift.Include_IfMinutesBeforeStart).TimeOfDay && dtTime.TimeOfDay <= dtTimeShiftStart.TimeOfDay)
            {
                return TimeType.ShiftStart;
            }
            if (dtTime.TimeOfDay <= dtTimeShiftEnd.AddMinutes(shift.Include_IfMinutesAfterEnd).TimeOfDay && dtTime.TimeOfDay >= dtTimeShiftEnd.TimeOfDay ||
                dtTime.TimeOfDay > dtTimeShiftEnd.TimeOfDay && (dtTime.TimeOfDay >= dtTimeShiftEnd.AddMinutes(shift.Include_IfMinutesAfterEnd).TimeOfDay && dtTime.TimeOfDay >= dtTimeShiftEnd.TimeOfDay))
            {
                return TimeType.ShiftEnd;
            }
            if (dtTime.TimeOfDay >= dtTimeLunchStart.AddMinutes(-shift.Lunch_IncludeLimit).TimeOfDay)
            {
                if (dtTime.TimeOfDay <= dtTimeLunchStart.AddMinutes(shift.Lunch_IncludeLimit).TimeOfDay)
                {
                    return TimeType.LunchStart;
                }
            }
            if (dtTime.TimeOfDay >= dtTimeLunchEnd.AddMinutes(-shift.Lunch_IncludeLimit).TimeOfDay)
            {
                if (dtTime.TimeOfDay <= dtTimeLunchEnd.AddMinutes(shift.Lunch_IncludeLimit).TimeOfDay)
                {
                    return TimeType.LunchEnd;
                }
            }
            return TimeType.None;
        }

        /// <summary>
        /// Determines the time required to use for segment
        /// </summary>
        /// <param name="RoundingID">Rounding Option (Off 1, Round Up 2, Round Down 3, To Shift Time 4)</param>
        /// <param name="dtCurrentTime">Current Time</param>
        /// <param name="dtShiftTime">Original Shift Time</param>
        /// <param name="isStartTime">If start time it gets removed else added.</param>
        /// <param name="RoundingValue">Amount of minutes to round from.</param>
        /// <returns>Current Time Rounded</returns>
        private DateTime RoundTime(int RoundingID, DateTime dtCurrentTime, DateTime dtShiftTime, bool isStartTime, int RoundingValue = 0)
        {
            DateTime dtNewTime = dtCurrentTime;
            // Option 1, or any ID not handled below, returns the time unchanged, seconds included.
            switch (RoundingID)
            {
                // Moves the minute up to the next multiple of RoundingValue. An exact multiple
                // stays where it is: 10:20 with 10 stays 10:20, 10:27 with 15 becomes 10:30, and
                // 10:50 with 15 becomes 11:00. Seconds are dropped.
                case 2:
                    {
                        double tMin = double.Parse(dtCurrentTime.Minute.ToString());
                        double roundValue = double.Parse(RoundingValue.ToString());
                        if (tMin % roundValue != 0)
                            tMin = roundValue - (tMin % roundValue) + tMin;
                        // With a RoundingValue of 0, the modulo gives NaN and the step above makes
                        // tMin NaN. This test then sets tMin to 0, so the time falls to the start
                        // of its hour.
                        if (!(tMin > 0) || tMin == 0)
                        {
                            tMin = 0;
                        }
                        int tHour = dtNewTime.Hour;
                        // A minute of 60 carries into the hour, and hour 24 carries into the next
                        // day: 23:55 with 10 becomes 00:00 the next day.
                        if (tMin == 60)
                        {
                            tHour++;
                            tMin = 0;
                            if (tHour == 24)
                            {
                                tHour = 0;
                                dtNewTime = dtNewTime.AddDays(1);
                            }
                        }

                        dtNewTime = new DateTime(dtNewTime.Year, dtNewTime.Month, dtNewTime.Day, tHour, int.Parse(tMin.ToString()), 0);
                    }
                    break;
                // Moves the minute down to the previous multiple of RoundingValue and drops
                // seconds: 10:27 with 15 becomes 10:15. With a RoundingValue of 0, the minute
                // becomes 0.
                case 3:
                    {

                        int minutesAdjust = dtCurrentTime.Minute;
                        if (RoundingValue == 0)
                        {
                            minutesAdjust = 0;
                        }
                        else
                        {
                            minutesAdjust = minutesAdjust - (minutesAdjust % RoundingValue);
                        }

                        dtNewTime = new DateTime(dtNewTime.Year, dtNewTime.Month, dtNewTime.Day, dtNewTime.Hour, minutesAdjust, 0);
                    }
                    break;

                // Snaps to the shift time when the clock time lies within RoundingValue minutes
                // before it for a start, or after it for an end; times further out are unchanged.
                // With a start of 08:00 and 10, 07:52 becomes 08:00 and 07:45 stays. The second
                // and third tests handle a window that wraps past midnight, such as 23:50 to
                // 00:05.
                case 4:
                    {
                        if (isStartTime)
                        {
                            if (dtCurrentTime.TimeOfDay >= dtShiftTime.AddMinutes(-RoundingValue).TimeOfDay && dtCurrentTime.TimeOfDay <= dtShiftTime.TimeOfDay
                                || (dtShiftTime.AddMinutes(-RoundingValue).TimeOfDay > dtShiftTime.TimeOfDay && dtCurrentTime.TimeOfDay <= dtShiftTime.AddMinutes(-RoundingValue).TimeOfDay && dtCurrentTime.TimeOfDay <= dtShiftTime.TimeOfDay)
                                || (dtShiftTime.AddMinutes(-RoundingValue).TimeOfDay > dtShiftTime.TimeOfDay && dtCurrentTime.TimeOfDay >= dtShiftTime.AddMinutes(-RoundingValue).TimeOfDay && dtCurrentTime.TimeOfDay >= dtShiftTime.TimeOfDay))
                            {

                                dtNewTime = new DateTime(dtNewTime.Year, dtNewTime.Month, dtNewTime.Day, dtShiftTime.Hour, dtShiftTime.Minute, dtShiftTime.Second);
                            }
                        }
                        else
                        {
                            if (dtCurrentTime.TimeOfDay <= dtShiftTime.AddMinutes(RoundingValue).TimeOfDay && dtCurrentTime.TimeOfDay >= dtShiftTime.TimeOfDay
                                || (dtShiftTime.AddMinutes(RoundingValue).TimeOfDay < dtShiftTime.TimeOfDay && dtCurrentTime.TimeOfDay >= dtShiftTime.AddMinutes(RoundingValue).TimeOfDay && dtCurrentTime.TimeOfDay >= dtShiftTime.TimeOfDay)
                                || (dtShiftTime.AddMinutes(RoundingValue).TimeOfDay < dtShiftTime.TimeOfDay && dtCurrentTime.TimeOfDay <= dtShiftTime.AddMinutes(RoundingValue).TimeOfDay && dtCurrentTime.TimeOfDay <= dtShiftTime.TimeOfDay))
                            {

                                dtNewTime = new DateTime(dtNewTime.Year, dtNewTime.Month, dtNewTime.Day, dtShiftTime.Hour, dtShiftTime.Minute, dtShiftTime.Second);
                            }
                        }
                    }
                    break;
            }
            return dtNewTime;
        }

        /// <summary>
        /// Rounds to the given number of places, then steps up one unit when rounding dropped more
        /// than a tenth of a unit. 2.123 at two places rounds to 2.12, leaves 0.003 above the 0.001
        /// limit, and becomes 2.13, while 2.1205 stays 2.12.
        /// </summary>
        public double RoundUp(double figure, int precision)
        {
            double roundedFigure = Math.Round(figure, precision);
            double div = 1 / Math.Pow(10, (precision + 1));

            double remainder = figure - roundedFigure;
            if (remainder > div)
            {
                double stepup = 1 / Math.Pow(10, precision);
                roundedFigure += stepup;
            }

            return roundedFigure;
        }

        /// <summary>
        /// Adds hours to the total for an overtime rate, creating the rate with 0 first if needed.
        /// </summary>
        public void AddOvertimeAmounts(double dOvertimeRate, double dOvertimeHours)
        {
            if (!dictOvertimeValues.ContainsKey(dOvertimeRate))
            {
                dictOvertimeValues.Add(dOvertimeRate, 0);
            }
            dictOvertimeValues[dOvertimeRate] = dictOvertimeValues[dOvertimeRate] + dOvertimeHours;
        }



        public Dictionary<double, double> OvertimeValues
        {
            get
            {
                return dictOvertimeValues;
            }
        }

        public Dictionary<int, double> LeaveValues
        {
            get
            {
                return dictDateLeaveHours;
            }
        }

        public List<String> ShiftList
        {
            get
            {
                return lstShifts;
            }
        }

        public List<CShift> ShiftObjects
        {
            get
            {
                return lstShiftObejcts;
            }
        }

        /// <summary>
        /// Returns the live registry list that getTotal, CalculateLeave and the total methods all
        /// read.
        /// </summary>
        public List<ShiftRegistryValue> ShiftRegistryValues
        {
            get
            {
                return lstShiftRegistryValues;
            }
        }

        public CLanvatiaEmployee LanvatiaEmployee { get; set; }

        public string Code
        {
            get
            {
                return m_Code;
            }
        }

        /// <summary>
        /// Report range set by the constructor. Registry entries are clipped by date only, while
        /// the constructor's day loop compares full times.
        /// </summary>
        private DateTime m_DateFrom;
        private DateTime m_DateTo;
        public bool WorkingOnDay(DateTime dtSelected)
        {
            if (LanvatiaEmployee.WorkingShiftOnDay(LANVATIA.Class.Global.g_Leave.Instance().GroupAllocationList, dtSelected))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Dates on which the constructor booked holiday hours, each recorded once.
        /// </summary>
        public List<DateTime> UsedHolidayList { get; set; }

        /// <summary>
        /// Warning text built by GetShiftTotalHoursOnDay. Each department message is appended once,
        /// with no separator between messages.
        /// </summary>
        public string AdditionalWarnings {
            get
            {
                return m_AdditionalWarning;
            }
            set
            {
                m_AdditionalWarning = value;
            }
        }

        /// <summary>
        /// Returns the total minutes of the first shift of the first active group that fits the
        /// day, searching the allocations of the department active on that day. A group fits when
        /// its weekday flag is set, its special days are empty or contain the day, and its
        /// exception days are empty or omit it. Only the first fit counts; nothing is summed across
        /// groups.
        /// </summary>
        private double GetShiftTotalHoursOnDay(CGroupAllocationList lstGroupAllocations, DateTime dtDay)
        {

            List<CGroupAllocation> lstAllocationGroups = lstGroupAllocations.Where(x => x.LanvatiaDepartmentID == LanvatiaEmployee.ActiveDepartmentIDAtDate(dtDay)).ToList<CGroupAllocation>();
            double dResult = 0;

            foreach (CGroupAllocation groupAllocation in lstAllocationGroups)
            {
                foreach (CGroupGroupAllocation groupGroup in groupAllocation.GroupGroupAllocations)
                {
                    if (groupGroup.isActive && DayFallsinGroup(dtDay, groupGroup.Group))
                    {
                        if (groupGroup.Group.SpecialDays == null || groupGroup.Group.SpecialDays.Count == 0 || groupGroup.Group.SpecialDays.Contains(dtDay))
                        {
                            if (groupGroup.Group.ExceptionDays == null || groupGroup.Group.ExceptionDays.Count == 0 || !groupGroup.Group.ExceptionDays.Contains(dtDay))
                            {
                                CShiftGroup shiftGroup = groupGroup.Group.ShiftGroups.FirstOrDefault();
                                dResult += shiftGroup.Shift.GetShiftTotalMinutes();
                                return dResult;
                            }
                        }
                    }

                }
            }

            // No group fitted, so a warning is added for the department active on that day and 0
            // is returned.
            CLanvatiaDepartment findDepartment = LANVATIA.Class.Global.g_GlobalData.LanvatiaDepartmentList.FirstOrDefault(x => x.LanvatiaDepartmentID == LanvatiaEmployee.ActiveDepartmentIDAtDate(dtDay));

            if (findDepartment != null && !AdditionalWarnings.Contains(findDepartment.Name.ToUpper() + " HAS NO GROUP ALLOCATED TO IT."))
            {
                AdditionalWarnings = (AdditionalWarnings + findDepartment.Name.ToUpper() + " HAS NO GROUP ALLOCATED TO IT.");
            }
            return dResult;
        }

        /// <summary>
        /// True when the group's flag for the date's weekday is set.
        /// </summary>
        private bool DayFallsinGroup(DateTime dtDate, CGroup group)
        {
            if ((dtDate.DayOfWeek == DayOfWeek.Monday && group.Day_Monday)
                 || (dtDate.DayOfWeek == DayOfWeek.Tuesday && group.Day_Tuesday)
                 || (dtDate.DayOfWeek == DayOfWeek.Wednesday && group.Day_Wednesday)
                 || (dtDate.DayOfWeek == DayOfWeek.Thursday && group.Day_Thursday)
                 || (dtDate.DayOfWeek == DayOfWeek.Friday && group.Day_Friday)
                 || (dtDate.DayOfWeek == DayOfWeek.Saturday && group.Day_Saturday)
                 || (dtDate.DayOfWeek == DayOfWeek.Sunday && group.Day_Sunday)
                 )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Finds the first shift covering dtStart's time of day among the active groups of the
        /// department active at dtStart. A group is skipped when dtEnd's date is one of its
        /// exception days. It is used when dtStart's weekday is a group day or dtStart's date is a
        /// special day. The shift must be enabled, not disabled, and active at dtStart. Returns
        /// null when no shift fits.
        /// </summary>
        private CShift DetermineShift(DateTime dtStart, DateTime dtEnd)
        {
            List<CGroupAllocation> lstAllocationGroups = LANVATIA.Class.Global.g_GlobalData.GroupAllocationList.Where(x => x.LanvatiaDepartmentID == LanvatiaEmployee.ActiveDepartmentIDAtDate(dtStart)).ToList<CGroupAllocation>();
            foreach (CGroupAllocation groupAllocation in lstAllocationGroups)
            {
                foreach (CGroupGroupAllocation groupGroup in groupAllocation.GroupGroupAllocations)
                {
                    if (groupGroup.isActive)
                    {
                        bool dateFallsinGroup = DayFallsinGroup(dtStart, groupGroup.Group);
                        bool isSpecialDay = false;
                        if (groupGroup.Group.SpecialDays != null && groupGroup.Group.SpecialDays.Count > 0)
                        {
                            isSpecialDay = groupGroup.Group.SpecialDays.Contains(DateTime.Parse(dtStart.ToShortDateString()));
                        }
                        bool isExceptionDay = false;
                        if (groupGroup.Group.ExceptionDays != null && groupGroup.Group.ExceptionDays.Count > 0)
                        {
                            isExceptionDay = groupGroup.Group.ExceptionDays.Contains(DateTime.Parse(dtEnd.ToShortDateString()));
                        }
                        if (!isExceptionDay)
                        {
                            if (dateFallsinGroup || isSpecialDay)
                            {
                                foreach (CShiftGroup selectedItem in groupGroup.Group.ShiftGroups.Where(x => !x.Shift.isDisabled))
                                {

                                    DateTime dtActiveFrom = selectedItem.Shift.Date_ActiveFrom;
                                    // Active-from is set to its hour and minute at second 1, and
                                    // active-to at second 59, so both bounds carry a time of day.
                                    dtActiveFrom = new DateTime(dtActiveFrom.Year, dtActiveFrom.Month, dtActiveFrom.Day, selectedItem.Shift.ActiveFrom_Hour, selectedItem.Shift.ActiveFrom_Minute, 1);
                                    DateTime dtActiveTo = selectedItem.Shift.Date_ActiveTo;
                                    dtActiveTo = new DateTime(dtActiveTo.Year, dtActiveTo.Month, dtActiveTo.Day, selectedItem.Shift.ActiveTo_Hour, selectedItem.Shift.ActiveTo_Minute, 59);
                                    // An active-to earlier than this fixed cutoff counts as having
                                    // no end, so such a shift stays active from its start onward.
                                    DateTime dtDefaultActiveTo = new DateTime(2000, 1, 1);

                                    if (selectedItem.isEnabled && dtActiveFrom <= dtStart && (dtActiveTo >= dtStart || dtActiveTo < dtDefaultActiveTo))
                                    {

                                        CShift shiftDay = selectedItem.Shift;
                                        if (ShiftEncapsulateTimes(shiftDay, dtStart, dtEnd))
                                        {
                                            return shiftDay;
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }
            return null;
        }

        /// <summary>
        /// Tests only dtStart's time of day against the shift's boundary times, bounds included. A
        /// boundary whose end is earlier than its start wraps past midnight: with 20:00 to 06:00,
        /// 00:00 and 21:00 fit but 12:00 does not.
        /// </summary>
        private bool ShiftEncapsulateTimes(CShift shift, DateTime dtStart, DateTime dtEnd)
        {
            bool blnEncapsulates = false;
            double shiftStart, shiftEnd, dateTime;
            shiftStart = shift.ShiftStart_Boundary.TimeOfDay.Ticks;
            shiftEnd = shift.ShiftEnd_Boundary.TimeOfDay.Ticks;
            dateTime = dtStart.TimeOfDay.Ticks;
            if ((shiftEnd < shiftStart && ((dateTime <= shiftEnd) || (dateTime >= shiftStart))) ||
                (dateTime >= shiftStart && dateTime <= shiftEnd))
            {
                blnEncapsulates = true;
            }
            return blnEncapsulates;
        }


    }
}
