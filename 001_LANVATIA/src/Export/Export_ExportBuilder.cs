/*
 * Builds an export table from an export batch definition, with one row for each employee who is
 * active in the chosen period and one value for each configured column. Execute stores the batch
 * and period, BuildDataTable creates the empty column layout through CAccess, and SetupReportData
 * either loads report data and builds when loading completes, or builds at once from a supplied
 * ucReportData. BuildAllData computes each column's hours from shift registry values, leave and
 * bonus-time log entries, and keeps them in the user's ExportColumnValues. It then moves hours
 * between normal (rate 1) and overtime columns, formats and rounds each value into the row, shows
 * collected warnings and raises Completed.
 */
namespace LANVATIA.Export
{
    using System.Data;
    using System;
    using LANVATIA.Class;
    using LANVATIA.Class.Global;
    using System.Collections;
    using System.Collections.Generic;
    using LANVATIA.Class.Reporting;
    using LANVATIA.Reports;
    using System.Linq;
    /// <summary>
    /// ExportRow
    /// </summary>
    public class ExportRow
    {
        public ExportRow()
        {

        }

    }
    /// <summary>
    /// ExportBuilder
    /// </summary>
    public class ExportBuilder
    {
        /// <summary>
        /// Per-employee warnings gathered by BuildAllData. The string is reset at the start of each
        /// build and shown in a single message box once all employees are done.
        /// </summary>
        string sWarnings = "";
        #region EventHandler DataTableChanged
        public event Action<DataTable> DataTableChanged;

        /// <summary>
        /// The start and end times of day are copied in by Execute. SetupReportData passes them on
        /// as two-digit strings, so 7 becomes "07".
        /// </summary>
        private int intStartHour;
        public int StartHour
        {
            get { return intStartHour; }
            set { intStartHour = value; }
        }
        private int intStartMinute;
        public int StartMinute
        {
            get { return intStartMinute; }
            set { intStartMinute = value; }
        }

        private int intEndHour;
        public int EndHour
        {
            get { return intEndHour; }
            set { intEndHour = value; }
        }
        private int intEndMinute;
        public int EndMinute
        {
            get { return intEndMinute; }
            set { intEndMinute = value; }
        }

        /// <summary>
        /// Start of the export period. It drives the activity check, the department looked up for
        /// the warning, the hours-required range in AddNormaltimeToOvertime and the first day of
        /// the working-day count.
        /// </summary>
        private DateTime dtDateStart;
        public DateTime DateStart
        {
            get { return dtDateStart; }
            set { dtDateStart = value; }
        }

        /// <summary>
        /// Requested end of the period. BuildAllData may use an earlier per-employee end date
        /// (dtTo) in its place.
        /// </summary>
        private DateTime dtDateEnd;
        public DateTime DateEnd
        {
            get
            {
                return dtDateEnd;
            }
            set
            {
                dtDateEnd = value;
            }
        }

        /// <summary>
        /// Supplies the column definitions, the MultiplyNumbersBy factor for leave and the
        /// departments passed to SelectData.
        /// </summary>
        private CExportBatch _ExportBatch;
        public CExportBatch ExportBatch
        {
            get { return _ExportBatch; }
            set { _ExportBatch = value; }
        }
        #endregion
        #region EventHandler Completed
        /// <summary>
        /// Raised at the end of BuildAllData, even when no table exists. Execute raises it at once
        /// when it is given no batch.
        /// </summary>
        public event Action Completed;
        #endregion
        #region !Property DataTable

        /// <summary>
        /// Reads the table from the CAccess result created by BuildDataTable. It is null until that
        /// method has run with at least one column.
        /// </summary>
        public DataTable DataTable
        {
            get
            {
                if (obj != null)
                    return obj.GetDataTable();
                else
                    return null;
            }
        }
        #endregion
        #region ~ExportBuilder
        public ExportBuilder()
        {
        }
        #endregion

        /// <summary>
        /// Execute
        /// </summary>
        public void Execute(CExportBatch batch, int FromHour, int FromMinute, int ToHour, int ToMinute, DateTime dtFrom, DateTime dtTo, ucReportData ucreportdata = null, string semployeeid = "All")
        {
            // With no batch, nothing is built and only Completed fires, so a caller waiting on it
            // still continues. Otherwise the fields are set first because BuildDataTable reads
            // ExportBatch and SetupReportData reads the period.
            if (batch != null)
            {
                this.ExportBatch = batch;
                this.StartHour = FromHour;
                this.StartMinute = FromMinute;
                this.EndHour = ToHour;
                this.EndMinute = ToMinute;
                this.DateStart = dtFrom;
                this.DateEnd = dtTo;
                // Must run before SetupReportData, because BuildAllData, which SetupReportData may
                // call at once, needs obj in order to reach DataTable.
                BuildDataTable();
                SetupReportData(ucreportdata, semployeeid);
            }
            else
            {
                if (Completed != null)
                    Completed();
            }
        }
        #region !Property ucReportData

        /// <summary>
        /// Source of UserReportList for BuildAllData. It is either supplied by the caller or
        /// created in SetupReportData.
        /// </summary>
        public ucReportData ucReportData;
        #endregion
        private void SetupReportData(ucReportData ucreportdata = null, string sEmployeeId = "All")
        {
            if (ucreportdata == null)
            {
                // A new instance gets the period and times before SelectData is called.
                // BuildAllData is hooked to SelectDataCompleted, so building waits for the
                // selection to finish.
                ucReportData = new ucReportData();
                ucReportData.StartHour = StartHour.ToString().PadLeft(2, '0');
                ucReportData.StartMinute = StartMinute.ToString().PadLeft(2, '0');
                ucReportData.EndHour = EndHour.ToString().PadLeft(2, '0');
                ucReportData.EndMinute = EndMinute.ToString().PadLeft(2, '0');

                ucReportData.DateStart = DateStart;
                ucReportData.DateEnd = DateEnd;

                ucReportData.SelectedEmployee = null;
                ucReportData.SelectData(ExportBatch.ExportBatchLanvatiaDepartments);
                ucReportData.SelectDataCompleted += new Action(() => { BuildAllData(); });
            }
            else
            {
                // A supplied instance is used as it is, and the build runs immediately.
                this.ucReportData = ucreportdata;
                BuildAllData();
            }
        }

        private void BuildAllData()
        {
            this.sWarnings = "";
            if (DataTable != null)
            {
                // The rows are cleared so that a repeated build, or the blank row returned by the
                // query in BuildDataTable, does not stay in the output.
                DataTable.Rows.Clear();
                // Leave totals are scaled by this batch factor. For example, 2 units of leave with
                // a factor of 8 become 16.
                double dDouble = Convert.ToDouble(ExportBatch.MultiplyNumbersBy);

                foreach (ReportUser user in ucReportData.myLogEntries.UserReportList)
                {
                    // Employees who are not active anywhere in the period get no row at all.
                    if (user.LanvatiaEmployee.IsActiveAtPeriod(this.DateStart, this.DateEnd))
                    {
                        double Total = 0;
                        bool bNoOvertime = false;
                        DateTime dtTo = this.DateEnd;
                        // If the employee's next expire date after DateStart falls before DateEnd,
                        // later steps use that date as the end. With a period from the 1st to the
                        // 31st and expiry on the 20th, dtTo is the 20th. It limits the department
                        // lookups, the hours required and the working-day count.
                        DateTime? firstexpiredate = user.LanvatiaEmployee.NextExpireDateAfterDate(this.DateStart);
                        if (firstexpiredate != null && firstexpiredate.Value < DateEnd)
                        {
                            dtTo = firstexpiredate.Value;
                        }
                        
                        DataRow row = DataTable.NewRow();
                        // First pass over the registry values. Any shift that starts on a date
                        // whose active department has NoOvertime loses its overtime before the
                        // columns are computed. Setting bNoOvertime also stops
                        // AddNormaltimeToOvertime from running for this employee.
                        foreach (ShiftRegistryValue srv in user.ShiftRegistryValues)
                        {
                            CLanvatiaDepartment nakodepartment = user.LanvatiaEmployee.ActiveDepartmentAtDate(DateTime.Parse(srv.StartDateString));
                            if (nakodepartment != null)
                            {
                                if (nakodepartment.GroupAllocation.NoOvertime)
                                {
                                    srv.TotalOverTime = 0;
                                    bNoOvertime = true;
                                }
                            }
                        }
                        // A missing department at DateStart only adds a warning; the employee's
                        // row is still built.
                        if (user.LanvatiaEmployee.ActiveDepartmentAtDate(this.DateStart) != null)
                        {
                            Convert.ToDouble(user.LanvatiaEmployee.ActiveDepartmentAtDate(this.DateStart).GroupAllocation.HoursRequired);
                        }
                        else
                        {
                            sWarnings += user.LanvatiaEmployee.FirstnameAndSurname + ": No department for " + this.DateStart.ToShortDateString();
                        }

                        // Columns are handled in ColumnIndex order, the same order BuildDataTable
                        // uses for the headings. Each column adds exactly one ExportColumnValue
                        // for the user.
                        foreach (CExportBatchColumn ebc in ExportBatch.ExportBatchColumns.OrderBy(x => x.ColumnIndex))
                        {
                            // Rate stays 0 unless a branch sets it. Later steps treat a rate of 1
                            // as normal time and any rate above 1 as overtime.
                            double dLocalTotal = 0;
                            decimal Rate = 0;
                            double TotalShiftMinutes = 0;
                            CShift sh = null;
                            bool bBonusAdded = false;
                            // Type-2 and type-3 entries write the payroll company or employee code
                            // into the row as text. The formatting loop skips such columns so the
                            // text is not overwritten.
                            if (ebc.ExportBatchColumnShifts.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == 2) != null)
                            {
                                int id = user.LanvatiaEmployee.LanvatiaEmployeeID;
                                row[ebc.ColumnHeading] = user.PayrollCompanyCode;
                            }
                            if (ebc.ExportBatchColumnShifts.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == 3) != null)
                            {
                                int id = user.LanvatiaEmployee.LanvatiaEmployeeID;
                                row[ebc.ColumnHeading] = user.PayrollEmployeeCode;
                            }


                            // Types 4, 5 and 6 add annual, sick and family leave multiplied by the
                            // batch factor. A column holding several of these adds them together,
                            // and Rate 1 makes it a normal-time column in the rebalancing.
                            if (ebc.ExportBatchColumnShifts.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == 4) != null)
                            {
                                dLocalTotal += user.GetTotalLeave(ReportUser.LeaveType.AnnualLeave) * dDouble;
                                Rate = 1;
                            }

                            if (ebc.ExportBatchColumnShifts.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == 5) != null)
                            {
                                dLocalTotal += user.GetTotalLeave(ReportUser.LeaveType.SickLeave) * dDouble;
                                Rate = 1;
                            }

                            if (ebc.ExportBatchColumnShifts.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == 6) != null)
                            {
                                dLocalTotal += user.GetTotalLeave(ReportUser.LeaveType.FamilyLeave) * dDouble;
                                Rate = 1;
                            }
                            // Type-8 columns hold only bonus time. Rate 99999 is set even when
                            // HasBonusTime is false, which keeps such columns out of the rate-1
                            // group. In AddNormaltimeToOvertime they sort after every other column
                            // with a rate above 1.
                            if (ebc.ExportBatchColumnShifts.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == 8) != null)
                            {
                                double rm = 0;
                                int id = user.LanvatiaEmployee.LanvatiaEmployeeID;
                                if (ebc.HasBonusTime)
                                {
                                    List<string> list = new List<string>();
                                    foreach (LogValue value in user.AllValues)
                                    {
                                        double mins = 0;
                                        bool ok = true;
                                        // When a fixed bonus (BonusHours or BonusMinutes) is
                                        // configured, list records the days that have already
                                        // earned it. Any further log entry on the same day then
                                        // contributes 0.
                                        if (ebc.BonusHours > 0 || ebc.BonusMinutes > 0)
                                        {
                                            if (list.Contains(value.ShiftDay))
                                            {
                                                ok = false;
                                            }
                                        }
                                        if (ok && g_GlobalData.DayFallsInBonusDayGroup(DateTime.Parse(value.ShiftDay), ebc))
                                        {
                                            // mins is the overlap between the column's bonus
                                            // window and the entry's New_StartTime to New_EndTime,
                                            // counted only on days in the column's bonus day
                                            // group.
                                            mins = g_GlobalData.CalculateClashingTimes(new DateTime(1901, 1, 1, ebc.BonusTime_FromHour, ebc.BonusTime_FromMinute, 0), new DateTime(1900, 1, 1, ebc.BonusTime_ToHour, ebc.BonusTime_ToMinute, 0), value.New_StartTime, value.New_EndTime, ebc);
                                        }
                                        if (ebc.BonusHours > 0 || ebc.BonusMinutes > 0)
                                        {
                                            // With a fixed bonus, any overlap is replaced by the
                                            // whole bonus for that day. For example, a 10-minute
                                            // overlap with a bonus of 1 h 30 counts as 90 minutes,
                                            // or 1.5 h. Without a fixed bonus, the actual overlap
                                            // minutes are summed.
                                            if (mins > 0)
                                            {
                                                mins = (new TimeSpan(ebc.BonusHours, ebc.BonusMinutes, 0).TotalMinutes);
                                                if (mins > 0)
                                                {
                                                    if (ebc.BonusHours > 0 || ebc.BonusMinutes > 0)
                                                    {
                                                        list.Add(value.ShiftDay);
                                                    }
                                                }
                                            }
                                        }
                                        // Converts minutes to hours, so rm and dLocalTotal are in
                                        // hours.
                                        rm += mins / 60;
                                    }
                                    dLocalTotal += rm;
                                }
                                Rate = 99999;
                            }

                            if (ebc.ExportBatchColumnShifts.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == 1) != null)
                            {
                                int id = user.LanvatiaEmployee.LanvatiaEmployeeID;

                                foreach (CExportBatchColumnShift ecshift in ebc.ExportBatchColumnShifts.Where(x => x.ExportBatchColumnShiftTypeID == 1))
                                {
                                    // TotalShiftMinutes ends up as the length of the last type-1
                                    // shift, while sh keeps the first. Both go into
                                    // ExportColumnValue and are used by UNITS formatting.
                                    TotalShiftMinutes = ecshift.Shift.GetShiftTotalMinutes();
                                    if (sh == null)
                                    {
                                        sh = ecshift.Shift;
                                    }
                                    int ShiftCount = 0;
                                    // Only the first type-1 entry sets the rate: SalaryMultiplier
                                    // for normal-rate entries, otherwise
                                    // SalaryMultiplier_Overtime. If a leave branch has already set
                                    // Rate to 1, that value is kept.
                                    if (Rate == 0 && ecshift.UseNormalRate == true)
                                    {
                                        Rate = ecshift.Shift.SalaryMultiplier;
                                    }
                                    else if (Rate == 0 && ecshift.UseNormalRate == false)
                                    {
                                        Rate = ecshift.Shift.SalaryMultiplier_Overtime;
                                    }

                                    // Each registry value of the matching shift adds either its
                                    // normal minutes (total minus overtime minus lunch) or its
                                    // overtime minutes, in hours after ApplyColumnRules. For
                                    // example, 540 total, 60 overtime and 30 lunch give 450
                                    // minutes, which is 7.5 h at the normal rate.
                                    foreach (ShiftRegistryValue srv in user.ShiftRegistryValues)
                                    {
                                        if (srv.Shift.ShiftID == ecshift.ShiftID)
                                        {
                                            ShiftCount += 1;
                                            double res = 0;
                                            double overt = srv.TotalOverTime;
                                            if (ecshift.UseNormalRate)
                                            {
                                                res = ApplyColumnRules(srv, ecshift.ExportBatchColumn, srv.TotalMinutes - srv.TotalOverTime - srv.TotalLunch);
                                            }
                                            else
                                            {
                                                res = ApplyColumnRules(srv, ecshift.ExportBatchColumn, srv.TotalOverTime);
                                            }
                                            dLocalTotal = dLocalTotal + res;
                                        }
                                    }
                                    // Runs inside the per-shift loop, but only for the first
                                    // type-1 entry of the column.
                                    if (ebc.HasBonusTime && !bBonusAdded)
                                    {
                                        bBonusAdded = true;
                                        double dd = 0;
                                        List<string> list = new List<string>();
                                        foreach (LogValue value in user.AllValues)
                                        {
                                            bool ok = true;
                                            if (ebc.BonusHours > 0 || ebc.BonusMinutes > 0)
                                            {
                                                if (list.Contains(value.ShiftDay))
                                                {
                                                    ok = false;
                                                }
                                            }
                                            if (ok)
                                            {
                                                if (g_GlobalData.DayFallsInBonusDayGroup(DateTime.Parse(value.ShiftDay), ebc))
                                                {
                                                    dd += g_GlobalData.CalculateClashingTimes(new DateTime(1901, 1, 1, ebc.BonusTime_FromHour, ebc.BonusTime_FromMinute, 0), new DateTime(1900, 1, 1, ebc.BonusTime_ToHour, ebc.BonusTime_ToMinute, 0), value.New_StartTime, value.New_EndTime, ebc);
                                                    if (ebc.BonusHours > 0 || ebc.BonusMinutes > 0)
                                                    {
                                                        list.Add(value.ShiftDay);
                                                    }
                                                }
                                            }
                                        }
                                        // Unlike the type-8 branch, the fixed bonus here replaces
                                        // the sum over all days. Three qualifying days with a 1 h
                                        // bonus therefore give 1 h, where the type-8 branch gives
                                        // 3 h.
                                        if (ebc.BonusHours > 0 || ebc.BonusMinutes > 0)
                                        {
                                            if (dd > 0)
                                            {
                                                dd = (new TimeSpan(ebc.BonusHours, ebc.BonusMinutes, 0).TotalMinutes);
                                            }
                                        }
                                        dd = dd / 60;
                                        dLocalTotal += dd;
                                    }
                                }
                            }
                            // The column's total in hours is stored with its rate. The rebalancing
                            // methods then change DecimalCalculatedValue before it is formatted.
                            user.ExportColumnValues.Add(new ExportColumnValue(ebc.ColumnHeading, dLocalTotal, Rate, ebc, TotalShiftMinutes, ebc.ExportDataTypeID, sh));
                            Total += dLocalTotal;
                        }
                        // Overtime fills any normal-hour shortfall first. Extra normal hours move
                        // to overtime afterwards, unless a NoOvertime department was seen in the
                        // first pass.
                        this.AddOvertimeToNormaltime(user, dtTo);
                        if (!bNoOvertime) this.AddNormaltimeToOvertime(user, dtTo);

                        // The columns written earlier as type-2 or type-3 text are skipped here.
                        foreach (ExportColumnValue ecv in user.ExportColumnValues)
                        {
                            if (ecv.ExportBatchColumn.ExportBatchColumnShifts.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == 2) == null)
                            {
                                if (ecv.ExportBatchColumn.ExportBatchColumnShifts.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == 3) == null)
                                {
                                    int id = user.LanvatiaEmployee.LanvatiaEmployeeID;
                                    // Columns without a shift pass 60 minutes and 60 working days,
                                    // which only matters for UNITS, where the value is divided by
                                    // 60. Type-7 columns show the user's ShortTime in place of
                                    // their own total.
                                    if (ecv.Shift == null)
                                    {
                                        if (ecv.ExportBatchColumn.ExportBatchColumnShifts.FirstOrDefault(x2 => x2.ExportBatchColumnShiftTypeID == 7) != null)
                                        {
                                            ecv.DisplayValue = FormatShiftNumber(60, ecv.ExportDataTypeID, user.ShortTime, 60);
                                        }
                                        else if (ecv.ExportBatchColumn.ExportBatchColumnShifts.FirstOrDefault(x2 => x2.ExportBatchColumnShiftTypeID == 8) != null)
                                        {
                                            ecv.DisplayValue = FormatShiftNumber(60, ecv.ExportDataTypeID, ecv.DecimalCalculatedValue, 60);
                                        }
                                        else
                                        {
                                            ecv.DisplayValue = FormatShiftNumber(60, ecv.ExportDataTypeID, ecv.DecimalCalculatedValue, 60);
                                        }
                                    }
                                    else
                                    {
                                        // Shift columns in UNITS divide by the first shift's hours
                                        // times its working days between DateStart and dtTo.
                                        ecv.DisplayValue = FormatShiftNumber(Convert.ToInt32(ecv.TotalShiftMinutes), ecv.ExportDataTypeID, ecv.DecimalCalculatedValue, ecv.Shift.WorkingDayCount(this.DateStart.Date, dtTo.Date));
                                    }
                                    // Rounding follows the column's data type and rounding
                                    // settings. The rounded string is written under the column's
                                    // heading.
                                    ecv.DisplayValue = g_GlobalData.RoundNumber(ecv.ExportBatchColumn.ExportDataType, ecv.ExportBatchColumn.ExportRounding, ecv.ExportBatchColumn.ExportRoundingValue, ecv.DisplayValue);
                                    row[ecv.Name] = ecv.DisplayValue;
                                }
                            }
                        }
                        DataTable.Rows.Add(row);
                    }
                }
                // All warnings are shown together in one message box after every employee has been
                // processed.
                if (this.sWarnings != "")
                    System.Windows.Forms.MessageBox.Show(this.sWarnings);
            }
            if (Completed != null) Completed();
        }


        /// <summary>
        /// Fills a shortfall in the normal (rate-1) columns from the overtime columns. Any
        /// shortfall that remains is stored as ShortTime and may be deducted from normal hours. The
        /// department used is the one active at dtTo, looked up in the global list.
        /// </summary>
        private void AddOvertimeToNormaltime(ReportUser user, DateTime dtTo)
        {
            CLanvatiaDepartment nakodepartment = g_GlobalData.LanvatiaDepartmentList.SingleOrDefault(x => x.LanvatiaDepartmentID == user.LanvatiaEmployee.ActiveDepartmentIDAtDate(dtTo));
            int id = user.LanvatiaEmployee.LanvatiaEmployeeID;
            if (nakodepartment != null)
            {
                // norms is a deferred query and is evaluated again at each use. Rates do not
                // change in this method, so it always yields the same columns.
                IEnumerable<ExportColumnValue> norms = user.ExportColumnValues.Where(x => x.Rate == 1);
                double totalcal = 0;
                double totalhourrequired = 0;
                double toshiftoshaaf = 0;
                int iCountNorm = norms.Count();
                if (norms.Count() > 0)
                {
                    foreach (ExportColumnValue ecv in norms)
                    {
                        totalcal += ecv.DecimalCalculatedValue;
                    }
                    // The shortfall is the hours required over the month ending at dtTo minus the
                    // summed normal hours. For example, 173 required against 160 normal gives 13.
                    totalhourrequired = g_GlobalData.HoursRequired(user.LanvatiaEmployee.ActiveDepartmentAtDate(dtTo), dtTo.AddMonths(-1), dtTo);
                    toshiftoshaaf = totalhourrequired - totalcal;
                }

                // Overtime is only taken when the department allows it. Subtract rates are tried
                // from the largest or from the smallest; with neither flag set, subtractlist stays
                // null and nothing is moved.
                if (nakodepartment.GroupAllocation.TakeHoursFromOvertime == true)
                {
                    IEnumerable<CGroupAllocationSubtractRate> subtractlist = null;
                    if (nakodepartment.GroupAllocation.TakeFromLargest)
                    {
                        subtractlist = nakodepartment.GroupAllocation.GroupAllocationSubtractRates.OrderByDescending(x => x.Rate);
                    }
                    else if (nakodepartment.GroupAllocation.TakeFromSmallest)
                    {
                        subtractlist = nakodepartment.GroupAllocation.GroupAllocationSubtractRates.OrderBy(x => x.Rate);
                    }

                    if (norms.Count() > 0)
                    {
                        if (subtractlist != null)
                        {
                            if (toshiftoshaaf > 0)
                            {
                                foreach (CGroupAllocationSubtractRate srate in subtractlist)
                                {
                                    // Every user column whose rate equals the subtract rate is
                                    // drawn from until the shortfall reaches 0.
                                    foreach (ExportColumnValue ecv in user.ExportColumnValues.Where(x => x.Rate == srate.Rate))
                                    {
                                        double dCalc = ecv.DecimalCalculatedValue;

                                        // With this flag, the overtime hours are weighted by their
                                        // rate before being compared with the shortfall.
                                        if (srate.GroupAllocation.MultiplyOvertimeByMultiplierFirst)
                                        {
                                            dCalc *= Convert.ToDouble(srate.Rate);
                                        }

                                        // If the overtime value fits within the shortfall, all of
                                        // it moves and the column drops to 0. Otherwise only the
                                        // shortfall moves, and a multiplied rest is divided by the
                                        // rate again. Example with MultiplyOvertimeByMultiplierFirst:
                                        // shortfall 4, two normal columns, 6 h at rate 1.5 gives
                                        // dCalc 9; each normal column gains 2 and the column keeps
                                        // (9-4)/1.5 = 3.33.
                                        if (dCalc <= toshiftoshaaf && toshiftoshaaf > 0)
                                        {
                                            totalcal += dCalc;
                                            // Moved hours are split evenly over all normal
                                            // columns. For example, 3 h across 2 normal columns
                                            // adds 1.5 h to each.
                                            double dPer = dCalc / iCountNorm;
                                            foreach (ExportColumnValue dr in norms)
                                            {
                                                dr.DecimalCalculatedValue += dPer;
                                            }
                                            ecv.DecimalCalculatedValue = 0;
                                            toshiftoshaaf -= dCalc;
                                            dCalc = 0;
                                        }
                                        else if (toshiftoshaaf > 0)
                                        {
                                            totalcal += toshiftoshaaf;
                                            double dPer = toshiftoshaaf / iCountNorm;
                                            foreach (ExportColumnValue dr in norms)
                                            {
                                                dr.DecimalCalculatedValue += dPer;
                                            }
                                            dCalc = dCalc - toshiftoshaaf;
                                            ecv.DecimalCalculatedValue = srate.GroupAllocation.MultiplyOvertimeByMultiplierFirst ? dCalc / Convert.ToDouble(ecv.Rate) : dCalc;
                                            toshiftoshaaf = 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                } // Take Hours from Overtime end

                // ShortTime is only assigned when a shortfall remains. Otherwise its existing
                // value is used by the check below and by type-7 columns.
                if (toshiftoshaaf > 0)
                {
                    user.ShortTime = toshiftoshaaf;
                }

                if (user.ShortTime > 0)
                {
                    // Short time is taken from the normal columns in order until it is used up.
                    // For example, short time 3 against columns holding 2 and 5 leaves 0 and 4.
                    if (nakodepartment.GroupAllocation.SubtractShortTimeFromNormalHours)
                    {
                        double temp = user.ShortTime;
                        foreach (ExportColumnValue ecv in norms)
                        {
                            if (ecv.DecimalCalculatedValue > 0)
                            {
                                if (temp > 0)
                                {
                                    if (temp <= ecv.DecimalCalculatedValue)
                                    {
                                        ecv.DecimalCalculatedValue -= temp;
                                        temp = 0;
                                    }
                                    else
                                    {
                                        temp -= ecv.DecimalCalculatedValue;
                                        ecv.DecimalCalculatedValue = 0;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When the department at dtTo allows it, normal hours above the hours required for
        /// DateStart to dtTo move into the overtime column with the lowest rate above 1. Nothing
        /// moves if the user has no such column.
        /// </summary>
        private void AddNormaltimeToOvertime(ReportUser user, DateTime dtTo)
        {
            CLanvatiaDepartment nakodepartment = g_GlobalData.LanvatiaDepartmentList.SingleOrDefault(x => x.LanvatiaDepartmentID == user.LanvatiaEmployee.ActiveDepartmentIDAtDate(dtTo));
            if (nakodepartment != null)
            {
                if (nakodepartment.GroupAllocation.AddNormalTimeToOvertime)
                {
                    IEnumerable<ExportColumnValue> norms = user.ExportColumnValues.Where(x => x.Rate == 1);
                    // Type-8 columns (rate 99999) are chosen here only when no column has a lower
                    // rate above 1.
                    ExportColumnValue ov = user.ExportColumnValues.Where(x => x.Rate > 1).OrderBy(x => x.Rate).FirstOrDefault();
                    if (ov != null)
                    {
                        double totalcal = 0;
                        double totalhourrequired = g_GlobalData.HoursRequired(user.LanvatiaEmployee.ActiveDepartmentAtDate(dtTo), this.DateStart, dtTo);
                        double toshiftoshaaf = 0;
                        int iCountNorm = norms.Count();
                        if (norms.Count() > 0)
                        {
                            foreach (ExportColumnValue ecv in norms)
                            {
                                totalcal += ecv.DecimalCalculatedValue;
                            }
                            // The excess is summed normal hours minus required hours. For example,
                            // 170 normal against 160 required gives 10.
                            toshiftoshaaf = totalcal - totalhourrequired;
                        }
                        if (toshiftoshaaf > 0)
                        {
                            if (totalcal > 0)
                            {
                                if (toshiftoshaaf > 0)
                                {
                                    // Each pass drains the first normal column that still holds
                                    // hours. With an excess of 10 and columns of 6 and 8, the
                                    // first pass moves 6 (that column becomes 0), the second moves
                                    // 4 (8 becomes 4), and ov gains 10.
                                    while (totalcal > totalhourrequired && toshiftoshaaf > 0)
                                    {
                                        ExportColumnValue ecv = user.ExportColumnValues.Where(x => x.Rate == 1 && x.DecimalCalculatedValue > 0).FirstOrDefault();
                                        if (ecv.DecimalCalculatedValue >= toshiftoshaaf && toshiftoshaaf > 0)
                                        {
                                            totalcal -= toshiftoshaaf;
                                            ecv.DecimalCalculatedValue -= toshiftoshaaf;
                                            ov.DecimalCalculatedValue += toshiftoshaaf;
                                            toshiftoshaaf = 0;
                                        }
                                        else if (toshiftoshaaf > 0)
                                        {
                                            double dd = ecv.DecimalCalculatedValue;
                                            toshiftoshaaf -= dd;
                                            ecv.DecimalCalculatedValue = 0;
                                            ov.DecimalCalculatedValue += dd;
                                            totalcal -= dd;
                                        }
                                    }
                                }
                            }
                        }
                    } // Ov Not Null
                } // Add Normal Time to Overime end
            }
        }

        /// <summary>
        /// ApplyColumnRules
        /// </summary>
        private double ApplyColumnRules(ShiftRegistryValue srv, CExportBatchColumn ExportBatchColumn, double Amount)
        {
            // Converts minutes to hours in decimal. Both rules below act on hours, and each is
            // turned off when its threshold is 0.
            decimal dResult = (Convert.ToDecimal(Amount)) / 60;

            // Values under the LessThan threshold are replaced by ExceptionTime_LessThanEqual. For
            // example, with a threshold of 0.5, 0.25 h becomes that configured value.
            if (ExportBatchColumn.ExceptionTime_LessThan > 0)
            {
                if (dResult < ExportBatchColumn.ExceptionTime_LessThan)
                {
                    dResult = ExportBatchColumn.ExceptionTime_LessThanEqual;
                }
            }

            // Above the GreaterThan threshold, the first MultiplyFirst hours are scaled by
            // MultiplyFirstBy and the rest by RestBy. For example, 10 h with MultiplyFirst 8,
            // MultiplyFirstBy 1 and RestBy 1.5 gives 2*1.5+8 = 11. This runs after the LessThan
            // rule.
            if (ExportBatchColumn.ExceptionTime_GreaterThan > 0)
            {
                if (dResult > ExportBatchColumn.ExceptionTime_GreaterThan)
                {
                    decimal left = ((dResult - (ExportBatchColumn.ExceptionTime_GreaterThanMultiplyFirst))
                        * ExportBatchColumn.ExceptionTime_GreaterThanRestBy);
                    decimal right = (ExportBatchColumn.ExceptionTime_GreaterThanMultiplyFirst
                        * ExportBatchColumn.ExceptionTime_GreaterThanMultiplyFirstBy);

                    dResult = left + right;
                }
            }
            return Convert.ToDouble(dResult);
        }

        /// <summary>
        /// FormatShiftNumber
        /// </summary>
        private string FormatShiftNumber(int TotalShiftMinutes, int exportDataTypeID, double dTotal, int WorkingDays)
        {
            string result = "";
            // An unrecognised data type gives an empty string. Only the units need working days:
            // with none in the period they are 0 rather than a division by zero.
            if (WorkingDays != 0 || exportDataTypeID != g_GlobalData.ExportDataType_UNITS)
            {
                // HHDD gives two decimals in the current culture's format, and HHMM is converted
                // by ConvertDecimalToHours.
                if (exportDataTypeID == g_GlobalData.ExportDataType_HHDD)
                {
                    result = dTotal.ToString("f2");
                }
                else if (exportDataTypeID == g_GlobalData.ExportDataType_HHMM)
                {
                    result = g_GlobalData.ConvertDecimalToHours(dTotal);
                }
                else if (exportDataTypeID == g_GlobalData.ExportDataType_UNITS)
                {
                    // UNITS divides hours by shift hours times working days. For example, 80 h
                    // with a 480-minute shift over 10 working days gives 80/(8*10) = 1.00.
                    dTotal = dTotal / (TotalShiftMinutes / 60 * WorkingDays);
                    result = dTotal.ToString("f2");
                }
            }
            else
            {
                result = 0.0.ToString("f2");
            }
            return result;
        }
        #region BuildDataTable()
        /// <summary>
        /// Builds a query that selects an empty string aliased as each heading, in ColumnIndex
        /// order, so the result has one column per heading. Headings "Code" and "Hours" give Select
        /// '' as [Code], '' as [Hours]. A ']' is doubled to stay valid inside brackets, and a null
        /// heading becomes empty.
        /// </summary>
        private void BuildDataTable()
        {
            string sSQL = "Select ";
            foreach (CExportBatchColumn ebc in ExportBatch.ExportBatchColumns.OrderBy(x => x.ColumnIndex))
            {
                sSQL += "'' as [" + (ebc.ColumnHeading ?? "").Replace("]", "]]") + "], ";
            }

            if (sSQL != "Select ")
            {
                // Removes the trailing ", " left after the last column.
                sSQL = sSQL.Substring(0, sSQL.Length - 2);
                // A new CAccess replaces any earlier one, so DataTable reflects the current batch.
                obj = new CAccess();
                obj.ExecuteSelect(sSQL);
            }
            else
                System.Windows.Forms.MessageBox.Show("This export batch has no columns set up.");
        }
        /// <summary>
        /// Holds the query result that the DataTable property reads. Without columns it is not
        /// replaced, so on a first run DataTable stays null and BuildAllData only raises Completed.
        /// </summary>
        private CAccess obj;

        #endregion
    }
}
