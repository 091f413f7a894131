/*
 * Builds a day-by-day employee summary: for each day in the chosen range it writes one row per
 * employee, with up to four In/Out pairs, a leave, absent or "-" marker and a total time, plus an
 * optional grand-total row. The same rows go into one combined table bound to the Report grid and
 * into a separate table per day, keyed by date, that is handed to the printing control. The
 * constructor puts the shared ucReportData on the first tab and a ucPrinting on the print tab,
 * then wires three triggers: the report-data BuildReport event, preview and print. Preview and
 * print attach a one-shot SelectDataCompleted handler, which sets PREVIEW and calls BuildReport.
 * BuildReport may first run an ExportBuilder whose Completed callback calls CompleteReport.
 * CompleteReport loads leave rows, fills the tables day by day through AddRows and ends in
 * DisplayReport.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LANVATIA.Class;
using LANVATIA.Class.CustomEntities;
using LANVATIA.Class.Reporting;
using LANVATIA.Export;
using Global = LANVATIA.Class.Global;

namespace LANVATIA.Reports
{
    public partial class ucBasicEmployeeSummary : UserControl
    {
        /// <summary>
        /// Owns the table behind ReportDataTable; CompleteReport replaces it on every run, and it
        /// stays null until the first run.
        /// </summary>
        CAccess m_objReport;
        CGroupAllocationList gal;
        /// <summary>
        /// Taken from Global.ActiveScreens, so this control works on a shared ucReportData instance
        /// rather than one of its own.
        /// </summary>
        ucReportData ucReportData = Global.ActiveScreens.ucReportData;

        List<string> lstReportShfitList, lstReportOvertimeList;
        /// <summary>
        /// Holds the leave rows loaded by CompleteReport's first query; isOnLeave scans it once for
        /// every employee and day.
        /// </summary>
        CAccess objLeave = new CAccess();
        private string m_sOvertimePrefix = "O/Time ";


        DataGridViewCellStyle styleTotal = new DataGridViewCellStyle();
        ucPrinting printReport;
        /// <summary>
        /// Set from the ExportBuilder's Completed callback, just before CompleteReport runs.
        /// </summary>
        ExportBuilder m_ExportBuilder;
        BackgroundWorker bw_BuildForPrinting = new BackgroundWorker();

        /// <summary>
        /// Employee list fetched by CompleteReport before its day loop; AddRows iterates it, so it
        /// must be loaded before any AddRows call.
        /// </summary>
        CLanvatiaEmployeeList logEntriesDistrinct;

        /// <summary>
        /// Read by DisplayReport to choose between previewing and printing; each trigger sets it
        /// before calling BuildReport.
        /// </summary>
        bool PREVIEW = true;

        public ucBasicEmployeeSummary()
        {
            InitializeComponent();

            // Index 2 is the "Print Report" tab, by the designer's order Settings, Report, Print
            // Report.
            tcMain.SelectedIndex = 2;

            // The Settings tab's designer content is replaced by the shared report-data control.
            tcMain.TabPages[0].Controls.Clear();
            tcMain.TabPages[0].Controls.Add(ucReportData);
            ucReportData.Dock = DockStyle.Fill;

            printReport = new ucPrinting();
            // The print control receives the one summary column, "Total Time", from
            // GetColumnArray.
            printReport.UpdateColumns(this.GetColumnArray());
            printReport.SetForBasicReports();
            // Restores the saved checkbox state; bool.Parse throws FormatException on a stored
            // value that is not "True" or "False", and that would leave the constructor.
            if (!String.IsNullOrEmpty(CSetting.GetValue("EmployeeReport_ShowExportBatchValues")))
                printReport.ShowExportBatchValues = bool.Parse(CSetting.GetValue("EmployeeReport_ShowExportBatchValues"));


            tpPrinting.Controls.Clear();
            tpPrinting.Controls.Add(printReport);
            printReport.Dock = DockStyle.Fill;



            // Builds the report, binds the grid to this control's table property, then switches to
            // the Report tab (index 1).
            this.ucReportData.BuildReport += () =>
                {
                    try
                    {

                        PREVIEW = true;
                        BuildReport();

                        dgvExportView.DataBindings.Clear();
                        dgvExportView.DataBindings.Add(new Binding("DataSource", this, "ReportDatatable"));
                        dgvExportView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvExportView_DataBindingComplete);

                        tcMain.SelectedIndex = 1;

                        tcMain.SelectedIndex = 1;

                    }
                    catch (Exception exception)
                    {
                        // Errors are shown to the user and not rethrown, so the control stays
                        // usable after a failed build.
                        MessageBox.Show("An error as occurred. Please report this to Northwind Support: " + exception.Message);
                    }
                };


            // Saves the checkbox state, shows the busy state, then reloads the selection; the
            // completion handler is attached before SelectData so that the reload's completion
            // reaches BuildReport.
            printReport.ExecutePreviewReport += () =>
                {
                    try
                    {
                        CSetting.SetValue("EmployeeReport_ShowExportBatchValues", this.printReport.ShowExportBatchValues.ToString());
                        printReport.ShowBusy = true;

                        this.ucReportData.SelectDataCompleted += new Action(ucReportData_SelectDataCompleted);
                        printReport.SyncReportDataAndPrintData(this.ucReportData);
                        this.ucReportData.SelectData(null);


                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show("An error as occurred. Please report this to Northwind Support: " + exception.Message);
                    }
                };

            // Same sequence as preview; only the completion handler differs, and it sets PREVIEW
            // to false so DisplayReport prints.
            printReport.ExecutePrint += () =>
                {
                    try
                    {
                        CSetting.SetValue("EmployeeReport_ShowExportBatchValues", this.printReport.ShowExportBatchValues.ToString());
                        printReport.ShowBusy = true;

                        this.ucReportData.SelectDataCompleted += new Action(ucReportData_SelectDataCompletedForPrinting);
                        printReport.SyncReportDataAndPrintData(this.ucReportData);
                        this.ucReportData.SelectData(null);

                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show("An error as occurred. Please report this to Northwind Support: " + exception.Message);
                    }
                };
        }


        /// <summary>
        /// Picks an export batch in three tiers: the batch linked to the selected department; else
        /// the batch linked to the department the first listed user has active on dtStart; else the
        /// batch linked to department ID 0. It then runs an ExportBuilder whose Completed callback
        /// stores it and calls CompleteReport.
        /// </summary>
        ExportBuilder BuildExportBuilder(DateTime dtStart)
        {
            var exportBatchlist = new CExportBatchList();
            CExportBatch exportBatch = null;

            if (this.ucReportData.SelectedLanvatiaDepartment != null)
                exportBatch = exportBatchlist.FirstOrDefault(x => x.ExportBatchLanvatiaDepartments.FirstOrDefault(x2 => x2.LanvatiaDepartmentID == ucReportData.SelectedLanvatiaDepartment.LanvatiaDepartmentID) != null);

            // If UserReportList is empty, FirstOrDefault returns null and reading LanvatiaEmployee
            // throws; the catch swallows that, so the search falls through to the department-0
            // tier.
            try
            {
                if (exportBatch == null)
                {
                    exportBatch = exportBatchlist.FirstOrDefault(x => x.ExportBatchLanvatiaDepartments.FirstOrDefault(x2 => x2.LanvatiaDepartmentID == ucReportData.UserReportList.FirstOrDefault().LanvatiaEmployee.ActiveDepartmentIDAtDate(dtStart)) != null);
                }

            }
            catch (Exception)
            {

            }



            if (exportBatch == null)
            {
                exportBatch = exportBatchlist.FirstOrDefault(x => x.ExportBatchLanvatiaDepartments.FirstOrDefault(x2 => x2.LanvatiaDepartmentID == 0) != null);
            }

            if (exportBatch != null)
            {
                ExportBuilder exportBuilder = new ExportBuilder();
                exportBuilder.Completed += () =>
                    {
                        this.m_ExportBuilder = exportBuilder;
                        this.CompleteReport();
                    };
                // The hour and minute strings go through int.Parse, so a non-numeric entry throws
                // FormatException here.
                exportBuilder.Execute(exportBatch, int.Parse(this.ucReportData.StartHour), int.Parse(this.ucReportData.StartMinute), int.Parse(this.ucReportData.EndHour), int.Parse(this.ucReportData.EndMinute), this.ucReportData.DateStart, this.ucReportData.DateEnd, ucReportData, "All");

                return exportBuilder;
            }
            else
            {
                // Returning null tells BuildReport to run CompleteReport itself, without batch
                // values.
                MessageBox.Show("Could not find an export batch to use for this report.", "Export Batch Not Found");
                return null;
            }
        }



        void ucReportData_SelectDataCompletedForPrinting()
        {
            PREVIEW = false;
            // Removing through a new Action works because delegates to the same method on the same
            // target compare equal, so the handler runs once per trigger.
            this.ucReportData.SelectDataCompleted -= new Action(ucReportData_SelectDataCompletedForPrinting);

            BuildReport();
        }

        void ucReportData_SelectDataCompleted()
        {
            PREVIEW = true;
            this.ucReportData.SelectDataCompleted -= new Action(ucReportData_SelectDataCompleted);

            BuildReport();
        }

        /// <summary>
        /// Rounds up to whole minutes and formats the result as hours:minutes; hours come from
        /// TotalHours, so they can pass 24. Example: 125.2 becomes 126, which gives "02:06"; 1500
        /// gives "25:00".
        /// </summary>
        private string GetTimeSpanString(double minutes)
        {
            TimeSpan ts = new TimeSpan(0, int.Parse(Math.Ceiling(minutes).ToString()), 0);
            return string.Format("{0:00}:{1:00}", (int)ts.TotalHours, ts.Minutes);
        }

        /// <summary>
        /// Rounds up to whole minutes, for example 59.1 to 60; int.Parse throws OverflowException
        /// above int.MaxValue.
        /// </summary>
        private double GetTimeSpanInt(decimal minutes)
        {
            TimeSpan ts = new TimeSpan(0, int.Parse(Math.Ceiling(minutes).ToString()), 0);
            return ts.TotalMinutes;
        }

        private double GetTimeSpanInt(double minutes)
        {
            TimeSpan ts = new TimeSpan(0, int.Parse(Math.Ceiling(minutes).ToString()), 0);
            return ts.TotalMinutes;
        }


        #region Datagrid builder event

        /// <summary>
        /// Hands the bound table to the print control for CSV export and sets fixed widths; the
        /// column names must match those built by the schema query in CompleteReport.
        /// </summary>
        void dgvExportView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {

            printReport.DataTableForCSVExport = this.ReportDataTable;

            styleTotal.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);

            dgvExportView.Columns["Code"].Width = 35;
            dgvExportView.Columns["Name"].Width = 180;
            dgvExportView.Columns["Department"].Width = 100;
            dgvExportView.Columns["Date"].Width = 150;

            dgvExportView.Columns["Total Time"].Width = 80;

        }
        #endregion

        #region Methods




        /// <summary>
        /// Does nothing until CompleteReport has run once and created m_objReport.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (m_objReport == null)
                return;
            LANVATIA.Class.Reporting.ExportDataTable.ExportFile(this.ReportDataTable);
        }

        /// <summary>
        /// Scans the leave rows in order for one whose LoggedTime equals midnight of dtDate and
        /// whose user id matches. Codes "8", "9" and "10" return their labels, and the first such
        /// row wins. An empty string means no leave, and AddRows tests for exactly that value.
        /// </summary>
        private string isOnLeave(int UserId, DateTime dtDate)
        {
            for (int i = 0; i < objLeave.RowCount; i++)
            {
                // Both sides are parsed as DateTime in the current culture; reparsing the short
                // date string drops the time of day.
                if (DateTime.Parse(objLeave.GetCellValue(i, "LoggedTime")) == DateTime.Parse(dtDate.ToShortDateString())
                    && objLeave.GetCellValue(i, "nUserIdn").ToString() == UserId.ToString())
                {
                    if (objLeave.GetCellValue(i, "nTAResult") == "8")
                    {
                        return "Sick Leave";
                    }
                    else if (objLeave.GetCellValue(i, "nTAResult") == "9")
                    {
                        return "Annual Leave";
                    }
                    else if (objLeave.GetCellValue(i, "nTAResult") == "10")
                    {
                        return "Monthly Leave";
                    }
                }
            }
            return "";
        }

        private void ppcMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Column list passed to the print control in the constructor.
        /// </summary>
        public List<string> GetColumnArray()
        {
            return new List<string> { "Total Time" };
        }

        /// <summary>
        /// With batch values on, CompleteReport runs from the ExportBuilder's Completed callback,
        /// or directly when no batch is found; with them off it runs at once.
        /// </summary>
        private void BuildReport()
        {
            if (this.printReport.ShowExportBatchValues)
            {
                ExportBuilder eb = BuildExportBuilder(this.ucReportData.DateStart);
                if (eb == null)
                    this.CompleteReport();
                   
            }
            else
            {
                CompleteReport();
            }


 
         }


        private void CompleteReport()
        {
            #region SQL String Building
            // Stored times are seconds counted from 1970-01-01, so DATEADD turns them into
            // datetimes; only results 8 to 10 inside the chosen range are kept, which are the
            // codes isOnLeave maps.
            string strSQL = @"
select DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) As LoggedTime,
nUserIdn, nTAResult from TB_TA_Result
where nTAResult > 7 and nTAResult < 11 and
DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) >= '" + Global.g_GlobalData.CorrectDateTime(this.ucReportData.DateStart) + @"' and
DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) <= '" + Global.g_GlobalData.CorrectDateTime(this.ucReportData.DateEnd) + @"' 
order by loggedtime
";

            // The per-day maps must be emptied because Dictionary.Add throws ArgumentException on
            // a key left over from an earlier run.
            this.dictUserDataTables.Clear();
            this.dictUserDataKeyValues.Clear();
            this.dictUserDataKeyValues2.Clear();



            objLeave.ExecuteSelect(strSQL);


            // A new CAccess replaces the object behind ReportDataTable, so the grid and the Export
            // button see only this run's rows.
            m_objReport = new CAccess();
            gal = new CGroupAllocationList();
            lstReportShfitList = new List<string>();
            lstReportOvertimeList = new List<string>();

            string STRSQL;
            // Selects a single row of empty strings; this only gives the table its columns, Code
            // through Total Time. The text is kept in m_SQL_Complete so each day can build a table
            // with the same columns.
            STRSQL = "select " + Environment.NewLine;
            STRSQL += "'' as Code," + Environment.NewLine;
            STRSQL += "'' as Name," + Environment.NewLine;
            STRSQL += "'' as Department," + Environment.NewLine;
            STRSQL += "'' as Date," + Environment.NewLine;
            STRSQL += "'' as [In1]," + Environment.NewLine;
            STRSQL += "'' as [Out1]," + Environment.NewLine;
            STRSQL += "'' as [In2]," + Environment.NewLine;
            STRSQL += "'' as [Out2]," + Environment.NewLine;
            STRSQL += "'' as [In3]," + Environment.NewLine;
            STRSQL += "'' as [Out3]," + Environment.NewLine;
            STRSQL += "'' as [In4]," + Environment.NewLine;
            STRSQL += "'' as [Out4]," + Environment.NewLine;
            STRSQL += "'' As [Total Time]";
            #endregion

            m_SQL_Complete = STRSQL;

            m_objReport.ExecuteSelect(STRSQL);

            // Removes the placeholder row that the schema query returned.
            this.ReportDataTable.Rows.Clear();


            // Stays 0 unless department selection is on and a department is chosen.
            int departmentId = 0;
            if (this.ucReportData.SelectDepartment && this.ucReportData.SelectedLanvatiaDepartment != null)
                departmentId = this.ucReportData.SelectedLanvatiaDepartment.LanvatiaDepartmentID;

            // Employee mode passes department 0 plus the employee's ID, and department mode passes
            // employee 0. Both combine the start and end dates with the chosen hour and minute.
            if (this.ucReportData.SelectEmployee)
            {
                logEntriesDistrinct = Global.g_GlobalData.GetDistinctEmployeeList(0,
                        new DateTime(this.ucReportData.DateStart.Year, this.ucReportData.DateStart.Month, this.ucReportData.DateStart.Day, int.Parse(this.ucReportData.StartHour), int.Parse(this.ucReportData.StartMinute), 0),
                        new DateTime(this.ucReportData.DateEnd.Year, this.ucReportData.DateEnd.Month, this.ucReportData.DateEnd.Day, int.Parse(this.ucReportData.EndHour), int.Parse(this.ucReportData.EndMinute), 0), this.ucReportData.SelectedEmployee.LanvatiaEmployeeID);
            }
            else
            {
                logEntriesDistrinct = Global.g_GlobalData.GetDistinctEmployeeList(departmentId,
                        new DateTime(this.ucReportData.DateStart.Year, this.ucReportData.DateStart.Month, this.ucReportData.DateStart.Day, int.Parse(this.ucReportData.StartHour), int.Parse(this.ucReportData.StartMinute), 0),
                        new DateTime(this.ucReportData.DateEnd.Year, this.ucReportData.DateEnd.Month, this.ucReportData.DateEnd.Day, int.Parse(this.ucReportData.EndHour), int.Parse(this.ucReportData.EndMinute), 0), 0);
            }

            // One pass per day from DateStart to DateEnd inclusive, so a three-day range runs
            // three times.
            for (DateTime dtCurrent = this.ucReportData.DateStart; dtCurrent <= this.ucReportData.DateEnd; dtCurrent = dtCurrent.AddDays(1))
            {
                // Each day gets its own empty table with the same columns, so printed days do not
                // share rows.
                CAccess objReport = new CAccess();
                objReport.ExecuteSelect(this.m_SQL_Complete);
                objReport.GetDataTable().Rows.Clear();
                System.Data.DataTable dtUser = objReport.GetDataTable();

                // Rows are built twice: once into the day's table for printing and once into the
                // combined table for the grid. AddRows also appends a total row to each when grand
                // totals are on.
                this.AddRows(
                    dtCurrent,
                    dtUser);

                this.AddRows(
                    dtCurrent,
                    this.ReportDataTable);


                // Encodes the day as yyyymmdd, for example day 5 of month 3 in year Y gives
                // Y*10000 + 305, so each day in the range has a distinct key.
                int iKey = dtCurrent.Date.Year * 10000 + dtCurrent.Date.Month * 100 + dtCurrent.Date.Day;
                this.dictUserDataTables.Add(iKey, dtUser);
                this.dictUserDataKeyValues.Add(iKey, new Dictionary<string, string>());
                // The Department header value is added only when a department is selected.
                if (this.ucReportData.SelectedLanvatiaDepartment != null)
                    this.dictUserDataKeyValues[iKey].Add("Department", this.ucReportData.SelectedLanvatiaDepartment.DisplayName);

                // The header shows the whole range, taken from the print control's dates, and the
                // value is the same for every day.
                this.dictUserDataKeyValues[iKey].Add("Date", printReport.DateStart.ToShortDateString() + " - " + printReport.DateEnd.ToShortDateString());
            }


            this.DisplayReport();

        }

        /// <summary>
        /// Rebinds the grid and sends the per-day tables and header maps to the print control. The
        /// fourth argument is the second map when it has entries, otherwise null.
        /// </summary>
        private void DisplayReport()
        {
            dgvExportView.DataBindings.Clear();
            dgvExportView.DataBindings.Add(new Binding("DataSource", this, "ReportDatatable"));
            dgvExportView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvExportView_DataBindingComplete);

            if (this.dictUserDataKeyValues2.Keys.Count > 0)
            {
                if (PREVIEW)
                {
                    this.printReport.PreviewReport("Basic Employee Summary", this.dictUserDataTables, this.dictUserDataKeyValues, this.dictUserDataKeyValues2);
                }
                else
                {
                    this.printReport.PrintCurrentDocument("Basic Employee Summary", this.dictUserDataTables, this.dictUserDataKeyValues, this.dictUserDataKeyValues2);
                }
            }
            else
            {
                if (PREVIEW)
                {
                    this.printReport.PreviewReport("Basic Employee Summary", this.dictUserDataTables, this.dictUserDataKeyValues, null);
                }
                else
                {
                    this.printReport.PrintCurrentDocument("Basic Employee Summary", this.dictUserDataTables, this.dictUserDataKeyValues, null);
                }
            }
        }

        /// <summary>
        /// Adds one row per employee for dtCurrent. Each employee is matched to their entry in
        /// UserReportList, and a new ReportUser is built for the range when none is found.
        /// </summary>
        private void AddRows(DateTime dtCurrent, System.Data.DataTable dtAddToThisOne)
        {
            double overallTotalMinutes = 0;

            foreach (CLanvatiaEmployee employee in logEntriesDistrinct)
            {
                ReportUser user = ucReportData.UserReportList.FirstOrDefault(x => x.LanvatiaEmployee.LanvatiaEmployeeID == employee.LanvatiaEmployeeID);
                if (user == null)
                {
                    user = new ReportUser(employee.LanvatiaEmployeeID, ucReportData.DateStart, ucReportData.DateEnd);
                }


                double totalMinutes = 0;
                double totalLunchMinutes = 0;


                #region Row Data

                // Shift values are matched to the day by comparing short date strings.
                ShiftRegistryValue srv = user.ShiftRegistryValues.FirstOrDefault(x => x.StartDateString == dtCurrent.ToShortDateString());

                DataRow drData = dtAddToThisOne.NewRow();
                drData["Code"] = user.LanvatiaEmployee.ClockSystemCode;
                drData["Name"] = user.LanvatiaEmployee.FirstnameAndSurname;
                if (user.LanvatiaEmployee.ActiveDepartmentAtDate(dtCurrent) != null)
                    drData["Department"] = user.LanvatiaEmployee.ActiveDepartmentAtDate(dtCurrent).Name;
                else
                    drData["Department"] = "N/A";
                string dateAsAndPPH = "";
                // Marks days found in the user's UsedHolidayList; the day name is cut to its first
                // three letters, such as "Mon".
                if (user.UsedHolidayList.Contains(dtCurrent.Date)) dateAsAndPPH = " - PPH";
                drData["Date"] = dtCurrent.ToShortDateString() + " - " +
                      dtCurrent.DayOfWeek.ToString().Substring(0, 3) + dateAsAndPPH;

                int logIndex = 1;

                // ClockSystemID goes through int.Parse, so a non-numeric ID throws FormatException
                // here.
                string onLeave = this.isOnLeave(int.Parse(user.LanvatiaEmployee.ClockSystemID), dtCurrent);


                // Cells are filled in this order of priority: leave on a normal working day;
                // otherwise logged shifts; otherwise "Absent" on a working day; otherwise "-". In
                // the leave and no-shift cases the total stays 0.
                if (Global.g_GlobalData.IsDayFallsinWorkingGroupNormal(user.LanvatiaEmployee, dtCurrent) && onLeave != "")
                {
                    for (int a = 1; a < 5; a++)
                    {
                        drData["In" + a] = onLeave;
                        drData["Out" + a] = onLeave;
                    }
                }
                else
                {
                    if (srv != null)
                    {
                        totalMinutes += srv.TotalMinutes;
                        totalLunchMinutes += srv.TotalLunch;
                        // Only the first four log entries are shown, but the total comes from
                        // srv's totals, so later entries still count.
                        foreach (LogValue lv in srv.Logvalues)
                        {
                            if (logIndex < 5)
                            {
                                drData["In" + logIndex] = lv.New_StartTime.ToShortTimeString();
                                drData["Out" + logIndex] = lv.New_EndTime.ToShortTimeString();
                                logIndex++;
                            }
                        }
                    }
                    else
                    {
                        if (Global.g_GlobalData.IsDayFallsinWorkingGroupNormal(user.LanvatiaEmployee, dtCurrent))
                        {
                            for (int a = 1; a < 5; a++)
                            {
                                drData["In" + a] = "Absent";
                                drData["Out" + a] = "Absent";
                            }
                        }
                        else
                        {
                            for (int a = 1; a < 5; a++)
                            {
                                drData["In" + a] = "-";
                                drData["Out" + a] = "-";
                            }

                        }
                    }
                }
                // Turns minutes into hours minus lunch, despite the name: 510 minutes with 30
                // minutes of lunch gives 8.5 - 0.5 = 8.0.
                if (totalMinutes > 0)
                {
                    totalMinutes = (totalMinutes / 60 - totalLunchMinutes / 60);
                }


                overallTotalMinutes += totalMinutes;
                drData["Total Time"] = Global.g_GlobalData.ConvertDecimalToHours(totalMinutes);
                dtAddToThisOne.Rows.Add(drData);
                #endregion

            }
            // The grand-total row is added once per call, so ReportDataTable gets one per day. Only
            // Code and Total Time are set on that row.
            if (bool.Parse(CSetting.GetValue("Print_ShowGrandTotals", g_Login.CurrentUser.LanvatiaUserID)))
            {
                //adding last row of total
                DataRow dr = dtAddToThisOne.NewRow();
                dr["Code"] = "Total";
                // The day's grand total is the sum of the per-employee hour values added in the
                // loop above.
                dr["Total Time"] = Global.g_GlobalData.ConvertDecimalToHours(overallTotalMinutes);
                dtAddToThisOne.Rows.Add(dr);
            }
        }

        #endregion

        /// <summary>
        /// Per-day tables and header values for printing, keyed by the yyyymmdd integer built in
        /// CompleteReport.
        /// </summary>
        private Dictionary<int, DataTable> dictUserDataTables = new Dictionary<int, DataTable>();
        private Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues = new Dictionary<int, Dictionary<string, string>>();
        private Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues2 = new Dictionary<int, Dictionary<string, string>>();
        /// <summary>
        /// Text of the schema query, set by CompleteReport and reused for every day's table.
        /// </summary>
        private string m_SQL_Complete = "";



        /// <summary>
        /// Property for Print Report/ Report Data Table.
        /// </summary>
        public DataTable ReportDataTable
        {
            // Returns the live table of m_objReport, which is null until CompleteReport has run,
            // so reading it earlier throws NullReferenceException.
            get { return m_objReport.GetDataTable(); }
        }
    }

}
