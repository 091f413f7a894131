/*
 * Builds an employee time report from clockings, shifts and leave, shows it in a grid, and passes
 * per-employee tables to the print control for preview or printing. A request comes either from
 * the report-settings control's BuildReport event or from the print control's preview and print
 * events. The print control's events first reload data and then continue through a one-shot
 * SelectDataCompleted handler. BuildReport can run an ExportBuilder first, and then continues in
 * CompleteReport once that builder completes. CompleteReport loads leave records, creates the
 * column layout, and fills one shared table plus one table per employee through AddRows;
 * DisplayReport then binds the grid and calls the print control. The PREVIEW flag set before each
 * build decides preview or print at the end, and CompleteReport clears and refills the
 * per-employee dictionaries on every build.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LANVATIA.Class;
using System.Data.SqlClient;
using LANVATIA.Class.Global;
using LANVATIA.Class.CustomEntities;
using LANVATIA.Class.Reporting;
using LANVATIA.Export;

namespace LANVATIA.Reports
{
    public partial class ucEmployeeTransactionList : UserControl
    {
        /// <summary>
        /// Holds the leave rows (result codes 8 to 10 in the report's date range) that
        /// CompleteReport selects and isOnLeave scans.
        /// </summary>
        CAccess objLeave = new CAccess();

        public ucEmployeeTransactionList()
        {
            InitializeComponent();
            // Opens on the print tab (index 2) rather than on the settings tab.
            tcMain.SelectedIndex = 2;

            // The settings tab's designer content is replaced by the application-wide ucReportData
            // instance; the field initializer assigns it before this constructor body runs.
            tcMain.TabPages[0].Controls.Clear();
            tcMain.TabPages[0].Controls.Add(ucReportData);
            ucReportData.Dock = DockStyle.Fill;

            printReport = new ucPrinting();
            // The print control gets the column names from GetColumnArray, each of which
            // CompleteReport creates.
            printReport.UpdateColumns(GetColumnArray());
            printReport.SetForEmployeeReport();

            // The setting is parsed only when it has a value, so a user with no stored preference
            // keeps the print control's default; a stored value other than True or False would
            // make Boolean.Parse throw.
            if (CSetting.GetValue("EmployeeReport_ShowExportBatchValues", g_Login.CurrentUser.LanvatiaUserID) != null &&
                CSetting.GetValue("EmployeeReport_ShowExportBatchValues", g_Login.CurrentUser.LanvatiaUserID) != "")
            {
                printReport.ShowExportBatchValues = Boolean.Parse(CSetting.GetValue("EmployeeReport_ShowExportBatchValues", g_Login.CurrentUser.LanvatiaUserID));
            }

            tpPrinting.Controls.Clear();
            tpPrinting.Controls.Add(printReport);
            printReport.Dock = DockStyle.Fill;

            // Settings-tab path: always a preview, after which the grid is rebound and the Report
            // tab is selected.
            ucReportData.BuildReport += () =>
            {
                try
                {
                    PREVIEW = true;
                    BuildReport();
                    // Bindings are cleared first because adding a second binding to the same
                    // DataSource property of the grid would throw.
                    dgvExportView.DataBindings.Clear();
                    dgvExportView.DataBindings.Add(new Binding ("DataSource", this, "ReportDatatable"));
                    dgvExportView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvExportView_DataBindingComplete);
                    tcMain.SelectedIndex = 1;
                    
                    tcMain.SelectedIndex = 1;  // REQUIRED, FOR SOME REASON THE FIRST TIME IT GOES TO 0 BUT THE SECOND TIME IT WORKS
                }
                catch (Exception err)
                {
                    MessageBox.Show("An error as occurred. Please report this to Dalnonix: " + err.Message);
                }
            };

            // Preview path: saves the export-batch choice, selects fresh data, and lets
            // ucReportData_SelectDataCompleted build the report once selection finishes.
            printReport.ExecutePreviewReport += () =>
            {
                try
                {
                    CSetting.SetValue("EmployeeReport_ShowExportBatchValues", g_Login.CurrentUser.LanvatiaUserID, printReport.ShowExportBatchValues.ToString());
                    printReport.ShowBusy = true;
                    // The handler is attached before SelectData starts so it is in place for
                    // completion; it removes itself, so each preview runs it once.
                    ucReportData.SelectDataCompleted += new Action(ucReportData_SelectDataCompleted);
                    printReport.SyncReportDataAndPrintData(ucReportData);
                    ucReportData.SelectData(null);
                }
                catch (Exception err)
                {
                    MessageBox.Show("An error as occurred. Please report this to Dalnonix: " + err.Message);
                }
            };

            // Print path: same steps as preview, but completion goes to the printing handler,
            // which clears PREVIEW so DisplayReport prints.
            printReport.ExecutePrint += () =>
            {
                try
                {

                    CSetting.SetValue("EmployeeReport_ShowExportBatchValues", g_Login.CurrentUser.LanvatiaUserID, printReport.ShowExportBatchValues.ToString());
                    printReport.ShowBusy = true;
                    ucReportData.SelectDataCompleted += new Action(ucReportData_SelectDataCompletedForPrinting);
                    printReport.SyncReportDataAndPrintData(ucReportData);
                    ucReportData.SelectData(null);
                }
                catch (Exception err)
                {
                    MessageBox.Show("An error as occurred. Please report this to Dalnonix: " + err.Message);
                }
            };
        }

        /// <summary>
        /// Picks an export batch in three tries: the batch covering the selected department, then
        /// the one covering the first report user's department at dtStart, then the batch listed
        /// for department ID 0. It then starts an ExportBuilder with that batch. The report
        /// continues through the builder's Completed event; a null return means no batch was found
        /// and a message was shown.
        /// </summary>
        private Export.ExportBuilder BuildExportBuilder(DateTime dtStart)
        {
            CExportBatchList lst = new CExportBatchList();

            CExportBatch objExport = null;

            if (ucReportData.SelectedLanvatiaDepartment != null)
            {
                // Takes the first batch, in list order, whose department list contains the
                // selected department.
                objExport = lst.FirstOrDefault(x => x.ExportBatchLanvatiaDepartments.FirstOrDefault(x2 => x2.LanvatiaDepartmentID == ucReportData.SelectedLanvatiaDepartment.LanvatiaDepartmentID) != null);
            }

            try
            {
                if (objExport == null)
                {
                    // Any exception here is swallowed and the default batch is tried next; for
                    // example, an empty UserReportList makes FirstOrDefault return null.
                    objExport = lst.FirstOrDefault(x => x.ExportBatchLanvatiaDepartments.FirstOrDefault(x2 => x2.LanvatiaDepartmentID == ucReportData.UserReportList.FirstOrDefault().LanvatiaEmployee.ActiveDepartmentIDAtDate(dtStart)) != null);
                }
            }
            catch (Exception) { }


            if (objExport == null)
            {
                // IF THAT DOES'NT WORK, A DEFAULT EXPORT BATCH
                objExport = lst.FirstOrDefault(x => x.ExportBatchLanvatiaDepartments.FirstOrDefault(x2 => x2.LanvatiaDepartmentID == 0) != null);
            }

            if (objExport != null)
            {
                var builder = new ExportBuilder();
                // m_ExportBuilder is assigned only when the builder completes, so CompleteReport
                // reads the finished builder's per-user values.
                builder.Completed += () =>
                {
                    m_ExportBuilder = builder;
                    CompleteReport();
                };
                // The hour and minute strings from the settings control are parsed here; a
                // non-numeric value throws before the builder runs.
                builder.Execute(objExport,
                  int.Parse(ucReportData.StartHour),
                  int.Parse(ucReportData.StartMinute),
                  int.Parse(ucReportData.EndHour),
                  int.Parse(ucReportData.EndMinute),
                  ucReportData.DateStart,
                  ucReportData.DateEnd,
                  ucReportData,
                  "All");
                return builder;
            }

            MessageBox.Show("Could not find an export batch to use for this report.", "Export Batch Not Found");

            return null;
        }


        /// <summary>
        /// One-shot handler for printing: sets PREVIEW false, removes itself (delegates with the
        /// same target and method compare equal, so -= finds it), then builds.
        /// </summary>
        void ucReportData_SelectDataCompletedForPrinting()
        {
            PREVIEW = false;
            ucReportData.SelectDataCompleted -= new Action(ucReportData_SelectDataCompletedForPrinting);

            BuildReport();
        }

        /// <summary>
        /// One-shot handler for preview, mirroring the printing handler but with PREVIEW true.
        /// </summary>
        void ucReportData_SelectDataCompleted()
        {
            PREVIEW = true;
            ucReportData.SelectDataCompleted -= new Action(ucReportData_SelectDataCompleted);
            BuildReport();
        }

        /// <summary>
        /// Formats minutes as hours:minutes after rounding up to a whole minute, without wrapping
        /// at 24 hours. For example, 90.2 becomes 91 minutes and prints 01:31, while 1500 prints
        /// 25:00.
        /// </summary>
        private string GetTimeSpanString(decimal minutes)
        {
            TimeSpan t = new TimeSpan(0, Int32.Parse(Math.Ceiling(minutes).ToString()), 0);
            return string.Format("{0:00}:{1:00}",
                                 (int)t.TotalHours,
                                 t.Minutes);
        }

        /// <summary>
        /// Double overload with the same rounding and format.
        /// </summary>
        private string GetTimeSpanString(double minutes)
        {
            TimeSpan t = new TimeSpan(0, Int32.Parse(Math.Ceiling(minutes).ToString()), 0);
            return string.Format("{0:00}:{1:00}",
                                 (int)t.TotalHours,
                                 t.Minutes);
        }

        /// <summary>
        /// Returns minutes rounded up to a whole number, so 12.1 gives 13; the TimeSpan only
        /// carries the rounded value back as TotalMinutes.
        /// </summary>
        private double GetTimeSpanInt(decimal minutes)
        {
            TimeSpan t = new TimeSpan(0, Int32.Parse(Math.Ceiling(minutes).ToString()), 0);
            return t.TotalMinutes;
        }

        /// <summary>
        /// Double overload of the same whole-minute rounding.
        /// </summary>
        private double GetTimeSpanInt(double minutes)
        {
            TimeSpan t = new TimeSpan(0, Int32.Parse(Math.Ceiling(minutes).ToString()), 0);
            return t.TotalMinutes;
        }

        /// <summary>
        /// The table lives inside m_objReport, so reading this before CompleteReport has created
        /// m_objReport throws; btnExport_Click checks for that.
        /// </summary>
        public System.Data.DataTable ReportDataTable
        {
            get
            {
                return m_objReport.GetDataTable();
            }
        }

        /// <summary>
        /// Shared style for total rows in the grid; its font is set on each binding completion.
        /// </summary>
        System.Windows.Forms.DataGridViewCellStyle styleTotal = new DataGridViewCellStyle();

        /// <summary>
        /// Runs after the grid binds. It hands the same table to the print control for CSV export,
        /// sets widths of the fixed columns, and bolds rows whose Clocked IN cell is null or holds
        /// a total label. Every column named here is created by the select in CompleteReport, so
        /// the name lookups find it.
        /// </summary>
        void dgvExportView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            printReport.DataTableForCSVExport = ReportDataTable;

            styleTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Bold);


            dgvExportView.Columns["Code"].Width = 35;
            dgvExportView.Columns["Name"].Width = 180;
            dgvExportView.Columns["Department"].Width = 100;
            dgvExportView.Columns["Date"].Width = 150;
            dgvExportView.Columns["Clocked IN"].Width = 80;
            dgvExportView.Columns["Clocked OUT"].Width = 80;
            dgvExportView.Columns["Site IN"].Width = 80;
            dgvExportView.Columns["Site OUT"].Width = 80;
            dgvExportView.Columns["Total Time"].Width = 80;
            dgvExportView.Columns["Other Break"].Width = 80;
            dgvExportView.Columns["Lunch Break"].Width = 80;
            dgvExportView.Columns["SickLeave"].Width = 80;
            dgvExportView.Columns["MonthlyLeave"].Width = 80;
            dgvExportView.Columns["AnnualLeave"].Width = 80;

            for (int x = 0; x < dgvExportView.Rows.Count; x++)
            {
                if (dgvExportView.Rows[x].Cells["Clocked IN"].Value == null || dgvExportView.Rows[x].Cells["Clocked IN"].Value.ToString() == "Total:" || dgvExportView.Rows[x].Cells["Clocked IN"].Value.ToString() == "Grand Total:")
                {
                    dgvExportView.Rows[x].DefaultCellStyle = styleTotal;
                }
            }
        }

        /// <summary>
        /// Exports nothing until a report has been built, because ReportDataTable needs
        /// m_objReport.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (m_objReport == null)
                return;
            LANVATIA.Class.Reporting.ExportDataTable.ExportFile(ReportDataTable);
        }

        /// <summary>
        /// Looks up a leave type for a user on a day in the rows CompleteReport loaded into
        /// objLeave. A row matches only when LoggedTime equals midnight of dtDate, because dtDate
        /// is cut to its short date before parsing. Code 8 returns sick leave, 9 annual and 10
        /// monthly; anything else returns an empty string.
        /// </summary>
        private string isOnLeave(int UserId, DateTime dtDate)
        {
            for (int x = 0; x < objLeave.RowCount; x++)
            {
                if (DateTime.Parse(objLeave.GetCellValue(x, "LoggedTime")) == DateTime.Parse(dtDate.ToShortDateString()) && objLeave.GetCellValue(x, "nUserIdn").ToString() == UserId.ToString())
                {
                    if (objLeave.GetCellValue(x, "nTAResult") == "8")
                    {
                        return "Sick Leave";
                    }
                    else if (objLeave.GetCellValue(x, "nTAResult") == "9")
                    {
                        return "Annual Leave";
                    }
                    else if (objLeave.GetCellValue(x, "nTAResult") == "10")
                    {
                        return "Monthly Leave";
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Holds the shared report table; each CompleteReport replaces it.
        /// </summary>
        CAccess m_objReport = null;
        CGroupAllocationList gal = null;
        List<string> lstReportShfitList = null;
        /// <summary>
        /// Distinct overtime multipliers, formatted with two decimals, collected while building the
        /// column list.
        /// </summary>
        List<string> lstReportOvertimeList = null;
        /// <summary>
        /// Prefix that joins an overtime multiplier into a column name, so multiplier 1.5 gives
        /// column "O/Time 1.50"; CompleteReport, AddRows and AddTotalRow must all build the same
        /// name.
        /// </summary>
        const string m_sOvertimePrefix = "O/Time ";

        LANVATIA.Reports.ucPrinting printReport;
        /// <summary>
        /// Taken from a global holder, so this control reads whatever selection that instance
        /// currently holds.
        /// </summary>
        ucReportData ucReportData = LANVATIA.Class.Global.ActiveScreens.ucReportData;
        CReportCustomFieldList lstReportCustField = null;

        private void ppcMain_Click(object sender, EventArgs e)
        {

        }

        #region Report Build Data Sets

        /// <summary>
        /// Assigned by the ExportBuilder's Completed handler; CompleteReport reads per-user export
        /// values from it.
        /// </summary>
        Export.ExportBuilder m_ExportBuilder;

        public List<string> GetColumnArray()
        {
            return new List<string>() { "Clocked IN", "Clocked OUT", "Total Time", "Other Break", "Lunch Break", "SickLeave", "MonthlyLeave", "AnnualLeave", "Site IN", "Site OUT" };
        }

        BackgroundWorker bw_BuildForPrinting = new BackgroundWorker();
        /// <summary>
        /// True for preview and false for printing; the handlers set it before each build and
        /// DisplayReport reads it.
        /// </summary>
        bool PREVIEW = true;

        /// <summary>
        /// When export-batch values are wanted, CompleteReport runs from the builder's Completed
        /// event, and is called here directly only when no batch was found; otherwise it runs at
        /// once.
        /// </summary>
        private void BuildReport()
        {
            if (printReport.ShowExportBatchValues)
            {
                var builder = BuildExportBuilder(ucReportData.DateStart);

                if (builder == null)
                {
                    CompleteReport();
                    return;
                }
            }
            else
            {
                CompleteReport();
            }
        }
        /// <summary>
        /// Per employee ID, a table with the same columns as the shared report holding only that
        /// employee's rows; these tables go to the print control.
        /// </summary>
        Dictionary<int, DataTable> dictUserDataTables = new Dictionary<int, DataTable>();
        /// <summary>
        /// Per employee ID, a map from custom report field title to value (department, date range
        /// or an employee field).
        /// </summary>
        Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues = new Dictionary<int, Dictionary<string, string>>();
        /// <summary>
        /// Per employee ID, a map from export column name to display value; every processed
        /// employee gets an entry, even when its inner map stays empty.
        /// </summary>
        Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues2 = new Dictionary<int, Dictionary<string, string>>();
        /// <summary>
        /// The last column-layout select, reused to create each per-employee table with identical
        /// columns.
        /// </summary>
        string m_SQL_Complete = "";

        /// <summary>
        /// Loads leave records and builds the column layout from the print settings. For each
        /// listed employee it adds rows to the shared table and to that employee's own table,
        /// collecting custom-field and export values on the way. It then hands everything to
        /// DisplayReport.
        /// </summary>
        private void CompleteReport()
        {
            // Selects leave results 8 to 10 in the date range; nDateTime holds seconds since 1970
            // and is turned into a datetime in SQL, with the bounds written into the text after
            // CorrectDateTime.
            string strSQL = @"
select DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) As LoggedTime,
nUserIdn, nTAResult from TB_TA_Result
where nTAResult > 7 and nTAResult < 11 and
DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) >= '" + g_GlobalData.CorrectDateTime(ucReportData.DateStart) + @"' and
DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) <= '" + g_GlobalData.CorrectDateTime(ucReportData.DateEnd) + @"' 
order by loggedtime
";

            // Cleared before refilling so a rebuild keeps no employees from the previous run and
            // Add does not meet an ID that is already present.
            dictUserDataTables.Clear();
            dictUserDataKeyValues.Clear();
            dictUserDataKeyValues2.Clear();

            objLeave.ExecuteSelect(strSQL);

            m_objReport = new CAccess();

            gal = new CGroupAllocationList();

            lstReportShfitList = new List<string>();
            lstReportOvertimeList = new List<string>();

            // The select reads no table; it returns one row of placeholders whose aliases set the
            // column order: fixed columns, optional shift and overtime columns, then breaks,
            // total, leave and site.
            string strNewSQL = @"select 
'' as Code,
'' as Name,
'' as Department,
'' as Date,
'' as [Clocked IN],
'' as [Clocked OUT],
";

            // The print tab saves every Print_ setting read below when it is created or previews.
            if (Boolean.Parse(CSetting.GetValue("Print_ShowShifts", g_Login.CurrentUser.LanvatiaUserID)))
            {
                foreach (string str in ucReportData.myLogEntries.ShiftList)
                {
                    // Any ] in a shift name is doubled so the bracketed alias stays valid; the
                    // resulting column keeps the raw shift name that AddRows writes to.
                    strNewSQL += "\r\n'0.00' As [" + str.Replace("]", "]]") + "], ";
                }
            }

            if (Boolean.Parse(CSetting.GetValue("Print_ShowOvertimes", g_Login.CurrentUser.LanvatiaUserID)))
            {
                foreach (string str in ucReportData.myLogEntries.OvertimeList)
                {
                    // Each entry is parsed as a multiplier and formatted with two decimals, so
                    // "1.5" gives column "O/Time 1.50", matching the key AddRows builds from
                    // SalaryMultiplier_Overtime; a non-numeric entry throws.
                    decimal ovtPriority = decimal.Parse(str);
                    if (!lstReportOvertimeList.Contains(ovtPriority.ToString("f2")))
                    {
                        lstReportOvertimeList.Add(ovtPriority.ToString("f2"));
                    }
                    strNewSQL += @"
                        '0.00' As [" + m_sOvertimePrefix + ovtPriority.ToString("f2") + @"], ";
                }
            }

            strNewSQL += @"'' As [Lunch Break],
'' As [Other Break],
'' As [Total Time],
'' as [SickLeave],
'' as [MonthlyLeave],
'' as [AnnualLeave],
'' as [Site IN],
'' as [Site OUT]";

            m_SQL_Complete = strNewSQL;

            m_objReport.ExecuteSelect(strNewSQL);

            // The placeholder row from the select is removed so only real rows follow.
            ReportDataTable.Rows.Clear();

            // Department 0 is passed when no department filter applies.
            int nWorkGroupID = 0;
            if (ucReportData.SelectDepartment && ucReportData.SelectedLanvatiaDepartment != null)
                nWorkGroupID = ucReportData.SelectedLanvatiaDepartment.LanvatiaDepartmentID;

            CLanvatiaEmployeeList employeeList;

            // For a single chosen employee, the department is passed as 0 and the employee ID
            // filters; otherwise the department filters and employee 0 is passed. Both ranges
            // combine the chosen dates with the parsed hour and minute strings.
            if (ucReportData.SelectEmployee)
            {
                employeeList = LANVATIA.Class.Global.g_GlobalData.GetDistinctEmployeeList(0,
                    new DateTime(ucReportData.DateStart.Year, ucReportData.DateStart.Month, ucReportData.DateStart.Day, int.Parse(ucReportData.StartHour), int.Parse(ucReportData.StartMinute), 0),
                    new DateTime(ucReportData.DateEnd.Year, ucReportData.DateEnd.Month, ucReportData.DateEnd.Day, int.Parse(ucReportData.EndHour), int.Parse(ucReportData.EndMinute), 0),
                    ucReportData.SelectedEmployee.LanvatiaEmployeeID);
            }
            else
            {
                employeeList = LANVATIA.Class.Global.g_GlobalData.GetDistinctEmployeeList(nWorkGroupID,
                    new DateTime(ucReportData.DateStart.Year, ucReportData.DateStart.Month, ucReportData.DateStart.Day, int.Parse(ucReportData.StartHour), int.Parse(ucReportData.StartMinute), 0),
                    new DateTime(ucReportData.DateEnd.Year, ucReportData.DateEnd.Month, ucReportData.DateEnd.Day, int.Parse(ucReportData.EndHour), int.Parse(ucReportData.EndMinute), 0),
                    0);
            }

            foreach (CLanvatiaEmployee employee in employeeList)
            {
                // Reuses the ReportUser the settings control prepared; an employee missing from
                // that list gets a new ReportUser for the same date range.
                ReportUser ru = ucReportData.UserReportList.FirstOrDefault(x => x.LanvatiaEmployee.LanvatiaEmployeeID == employee.LanvatiaEmployeeID);

                if (ru == null)
                {
                    ru = new ReportUser(employee.LanvatiaEmployeeID, ucReportData.DateStart, ucReportData.DateEnd);
                }

                // Rows go into the shared table first; this call also sets ru.LastDepartment,
                // which the department custom field below reads.
                AddRows(ru, ReportDataTable);

                // Per-employee state is set up only the first time an ID appears in this build.
                if (!dictUserDataTables.ContainsKey(ru.LanvatiaEmployee.LanvatiaEmployeeID))
                {
                    CAccess objNewAccess = new CAccess();
                    objNewAccess.ExecuteSelect(m_SQL_Complete);

                    // Clearing the placeholder row leaves an empty table with the same columns as
                    // the shared one.
                    objNewAccess.GetDataTable().Rows.Clear();

                    dictUserDataTables.Add(ru.LanvatiaEmployee.LanvatiaEmployeeID, objNewAccess.GetDataTable());
                    dictUserDataKeyValues.Add(ru.LanvatiaEmployee.LanvatiaEmployeeID, new Dictionary<string, string>());
                    dictUserDataKeyValues2.Add(ru.LanvatiaEmployee.LanvatiaEmployeeID, new Dictionary<string, string>());

                    // Fields with a non-zero report field ID give a built-in value and skip the
                    // employee custom-field lookup; the others read an employee field. Two fields
                    // with the same title would make Add throw.
                    lstReportCustField = new CReportCustomFieldList();
                    foreach (CReportCustomField objReportCustField in lstReportCustField)
                    {
                        if (objReportCustField.Title != "")
                        {
                            if (objReportCustField.LanvatiaReportFieldID != 0)
                            {
                                switch (objReportCustField.LanvatiaReportFieldID)
                                {
                                    case 1:
                                        //Department
                                        dictUserDataKeyValues[ru.LanvatiaEmployee.LanvatiaEmployeeID].Add(
                                            objReportCustField.Title,
                                            ru.LastDepartment);
                                        break;
                                    case 2:
                                        //DateRange
                                        dictUserDataKeyValues[ru.LanvatiaEmployee.LanvatiaEmployeeID].Add(
                                            objReportCustField.Title,
                                            printReport.DateStart.ToShortDateString() + " - " + printReport.DateEnd.ToShortDateString());
                                        break;
                                    default:
                                        break;
                                }

                                continue;
                            }

                            if (objReportCustField.LanvatiaCustomFieldID != 0)
                            {
                                string sInputValue = GetLanvatiaEmployeeFieldValue(ru.LanvatiaEmployee, new CLanvatiaCustomField(objReportCustField.LanvatiaCustomFieldID));
                                dictUserDataKeyValues[ru.LanvatiaEmployee.LanvatiaEmployeeID].Add(objReportCustField.Title, sInputValue);
                            }
                        }
                    }


                    // Export values come from the finished builder's copy of the report data;
                    // values with a Rate of 0 or below are left out, and the rest are added in
                    // rising Rate order. Any exception, such as a missing builder or a repeated
                    // name, is swallowed and the remaining values are not added.
                    if (printReport.ShowExportBatchValues)
                    {
                        //ADD EXPORT BATCH
                        try
                        {
                            var user = m_ExportBuilder.ucReportData.UserReportList.FirstOrDefault(x => x.LanvatiaEmployee.LanvatiaEmployeeID == ru.LanvatiaEmployee.LanvatiaEmployeeID);
                            if (user != null)
                            {
                                var lst = user.ExportColumnValues.OrderBy(x2 => x2.Rate).ToList<ExportColumnValue>();

                                foreach (var item in lst)
                                {
                                    if (item.Rate > 0)
                                    {
                                        dictUserDataKeyValues2[ru.LanvatiaEmployee.LanvatiaEmployeeID].Add(item.Name, item.DisplayValue);
                                    }
                                }
                            }
                        }
                        catch (Exception) { }
                    }
                }

                // The same rows are built again into this employee's own table.
                AddRows(ru, dictUserDataTables[ru.LanvatiaEmployee.LanvatiaEmployeeID]);
                
                //WHITE SPACE
                DataRow myNewRow = ReportDataTable.NewRow();
                // The blank row separates employees only in the shared table.
                ReportDataTable.Rows.Add(myNewRow);
            }

            DisplayReport();
        }

        /// <summary>
        /// A value stored for the employee under this custom field wins. When that value is empty,
        /// the field's name picks a built-in employee property, and an unknown name gives an empty
        /// string.
        /// </summary>
        private string GetLanvatiaEmployeeFieldValue(CLanvatiaEmployee objLanvatiaEmployee, CLanvatiaCustomField objLanvatiaCustomField)
        {
            CLanvatiaEmployeeCustomField objLanvatiaEmployeeCustomField = new CLanvatiaEmployeeCustomField(objLanvatiaEmployee.LanvatiaEmployeeID, objLanvatiaCustomField.LanvatiaCustomFieldID);
            if (objLanvatiaEmployeeCustomField.Value != "")
            {
                return objLanvatiaEmployeeCustomField.Value;
            }

            switch (objLanvatiaCustomField.Name)
            {
                case "IDNumber":
                    return objLanvatiaEmployee.IDNumber;
                case "Title":
                    return objLanvatiaEmployee.Title;
                case "Firstname":
                    return objLanvatiaEmployee.Firstname;
                case "Lastname":
                    return objLanvatiaEmployee.Lastname;
                case "KnownAsName":
                    return objLanvatiaEmployee.KnownAsName;
                case "JobGrade":
                    return objLanvatiaEmployee.JobGrade;
                case "JobTitle":
                    return objLanvatiaEmployee.JobTitle;
                case "TelNumber":
                    return objLanvatiaEmployee.TelNumber;
                case "CellNumber":
                    return objLanvatiaEmployee.CellNumber;
                case "FaxNumber":
                    return objLanvatiaEmployee.FaxNumber;
                case "Email":
                    return objLanvatiaEmployee.Email;
                case "Date_BirthDate":
                    return objLanvatiaEmployee.Date_BirthDate.ToShortDateString();
                case "ClockSystemCode":
                    return objLanvatiaEmployee.ClockSystemCode;
                case "FirstnameAndSurname":
                    return objLanvatiaEmployee.FirstnameAndSurname;
                case "VIP Company ID":
                    return objLanvatiaEmployee.VIPCompanyID;
                case "VIP Employee ID":
                    return objLanvatiaEmployee.VIPEmployeeID;
                default:
                    return "";
            }
        }



        /// <summary>
        /// Rebinds the grid to the rebuilt table, then previews or prints through the print control
        /// according to PREVIEW.
        /// </summary>
        private void DisplayReport()
        {
            dgvExportView.DataBindings.Clear();
            dgvExportView.DataBindings.Add(new Binding("DataSource", this, "ReportDatatable"));
            dgvExportView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvExportView_DataBindingComplete);

            // Every processed employee adds a key, so null export values are passed only when the
            // employee list was empty.
            if (dictUserDataKeyValues2.Keys.Count > 0)
            {
                if (PREVIEW)
                {
                    printReport.PreviewReport("Employee Report", dictUserDataTables, dictUserDataKeyValues, dictUserDataKeyValues2);
                }
                else
                {
                    printReport.PrintCurrentDocument("Employee Report", dictUserDataTables, dictUserDataKeyValues, dictUserDataKeyValues2);
                }
            }
            else
            {
                if (PREVIEW)
                {
                    printReport.PreviewReport("Employee Report", dictUserDataTables, dictUserDataKeyValues, null);
                }
                else
                {
                    printReport.PrintCurrentDocument("Employee Report", dictUserDataTables, dictUserDataKeyValues, null);
                }
            }
        }

        /// <summary>
        /// ADD A ROW FOR A SHIFT REGISTRYVALUE
        /// </summary>
        /// <param name="ru"></param>
        private void AddRows(ReportUser ru, DataTable dtAddToThisOne)
        {
            // SET THE DATES TO BE THE START DATETIME OF SELECTED DATES
            DateTime dtCurrent = ucReportData.DateStart;

            // Walks each day from DateStart to DateEnd inclusive and adds one row per LogValue of
            // each shift registry value that starts that day. Days when the employee is not
            // employed, or normal working days without clockings, get a placeholder row. An
            // employed day that is neither a normal working day nor has clockings adds no row at
            // all.
            double dTotalLunch = 0;
            double dTotalBreaks = 0;
            double dGrandTotalLunch = 0;
            double dGrandTotalBreaks = 0;
            decimal dRowTotal = 0;

            double dTotalTotalForDay = 0;
            double dGrandTotalTotal = 0;

            // Per-slot sums keyed by shift name and by overtime multiplier; the Grand dictionaries
            // keep the same sums across all days for the final row.
            Dictionary<string, double> dictSlotCounts = new Dictionary<string, double>();
            Dictionary<string, double> dictOvertimeCounts = new Dictionary<string, double>();
            Dictionary<string, double> dictGrandSlotCounts = new Dictionary<string, double>();
            Dictionary<string, double> dictGrandOvertimeCounts = new Dictionary<string, double>();

            // REPEAT SELECTED DATES
            for (; dtCurrent <= ucReportData.DateEnd; dtCurrent = dtCurrent.AddDays(1))
            {
                // LastDepartment ends as the department active on the last day in the range that
                // had one.
                if (ru.LanvatiaEmployee.ActiveDepartmentAtDate(dtCurrent) != null)
                {
                    ru.LastDepartment = ru.LanvatiaEmployee.ActiveDepartmentAtDate(dtCurrent).DisplayName;
                }

                if (!g_GlobalData.IsEmployeeWorkingOnDay(ru.LanvatiaEmployee, dtCurrent))
                {
                    AddEmptyRowWithDescription(dtAddToThisOne, ru, dtCurrent, "Not Employed", false);
                    continue;
                }

                // A day counts as having no clocking only when it is a normal working day for the
                // employee's group and no shift registry value starts on it; days are matched by
                // comparing short date strings.
                if (g_GlobalData.IsDayFallsinWorkingGroupNormal(ru.LanvatiaEmployee, dtCurrent) && ru.ShiftRegistryValues.FirstOrDefault(x => x.StartDateString == dtCurrent.ToShortDateString()) == null)
                {
                    AddEmptyRowWithDescription(dtAddToThisOne, ru, dtCurrent, "No Clocking Time", true);
                    continue;
                }

                // REPEAT SELECTED SLOTS
                foreach (ShiftRegistryValue srv in ru.ShiftRegistryValues.Where(x => x.StartDateString == dtCurrent.ToShortDateString()))
                {
                    //REPEAT LOGS FOR SLOT
                    dRowTotal = 0;
                    dTotalLunch = 0;
                    dTotalBreaks = 0;

                    dTotalTotalForDay = 0;

                    foreach (LogValue logvalue in srv.Logvalues)
                    {
                        // ADD ROW
                        dRowTotal = 0;

                        DataRow myRow = dtAddToThisOne.NewRow();
                        myRow["Code"] = ru.LanvatiaEmployee.ClockSystemCode;
                        myRow["Name"] = ru.LanvatiaEmployee.FirstnameAndSurname;
                        myRow["Department"] = ru.LanvatiaEmployee.ActiveDepartmentAtDate(dtCurrent).Name;

                        string holiday = "";
                        if (ru.UsedHolidayList.Contains(dtCurrent.Date))
                        {
                            holiday = " - PPH";
                        }
                        // For example, a Monday start on a used holiday shows the short date
                        // followed by " - Mon - PPH".
                        myRow["Date"] = logvalue.Original_StartTime.ToShortDateString() + " - " + logvalue.Original_StartTime.DayOfWeek.ToString().Substring(0, 3) + holiday;
                        // Clocked times use the New_ values, while the date comes from
                        // Original_StartTime.
                        myRow["Clocked IN"] = logvalue.New_StartTime.ToString("HH:mm");
                        myRow["Clocked OUT"] = logvalue.New_EndTime.ToString("HH:mm");

                        if (logvalue.LogEntryIn != null)
                            myRow["Site IN"] = logvalue.LogEntryIn.ReaderName;

                        if (logvalue.LogEntryOut != null)
                            myRow["Site OUT"] = logvalue.LogEntryOut.ReaderName;

                        //  GET LUNCH TIMES
                        double lunchtimeUsed = GetTimeSpanInt(logvalue.LunchTimeUsedInMinutes);
                        // Break minutes are rounded up to whole minutes before being summed, so
                        // two 0.5-minute breaks count as 2.
                        double otherbreaktimeUsed = GetTimeSpanInt(logvalue.OtherBreakTimeUsedInMinutes);

                        double overtime = logvalue.Overtime;
                        double duration = logvalue.ActualDuration;
                        // Shift columns get the duration without overtime and lunch, while
                        // overtime goes to its own multiplier column.
                        double totalMinusOvertimeMinusLunch = logvalue.DurataionMinusOvertimeLunch;

                        #region Totals

                        /////  ADD SHIFT
                        if (!dictSlotCounts.ContainsKey(logvalue.Shift.Name))
                        {
                            dictSlotCounts.Add(logvalue.Shift.Name, totalMinusOvertimeMinusLunch);
                        }
                        else
                        {
                            dictSlotCounts[logvalue.Shift.Name] = dictSlotCounts[logvalue.Shift.Name] + totalMinusOvertimeMinusLunch;
                        }

                        /////  ADD GRAND TOTAL OF SHIFTS
                        if (!dictGrandSlotCounts.ContainsKey(logvalue.Shift.Name))
                        {
                            dictGrandSlotCounts.Add(logvalue.Shift.Name, totalMinusOvertimeMinusLunch);
                        }
                        else
                        {
                            dictGrandSlotCounts[logvalue.Shift.Name] = dictGrandSlotCounts[logvalue.Shift.Name] + totalMinusOvertimeMinusLunch;
                        }

                        /////  ADD OUR OVERTIME PRIORITIES
                        string keyPriority = logvalue.Shift.SalaryMultiplier_Overtime.ToString("f2");
                        // The two-decimal key matches the overtime column names from
                        // CompleteReport; if overtimes are shown and no column exists for a
                        // multiplier, the row indexer throws.
                        if (!dictOvertimeCounts.ContainsKey(keyPriority))
                        {
                            dictOvertimeCounts.Add(keyPriority, overtime);
                        }
                        else
                        {
                            dictOvertimeCounts[keyPriority] = dictOvertimeCounts[keyPriority] + overtime;
                        }

                        /////  ADD OUR OVERTIME PRIORITIES
                        if (!dictGrandOvertimeCounts.ContainsKey(keyPriority))
                        {
                            dictGrandOvertimeCounts.Add(keyPriority, overtime);
                        }
                        else
                        {
                            dictGrandOvertimeCounts[keyPriority] = dictGrandOvertimeCounts[keyPriority] + overtime;
                        }

                        if (Boolean.Parse(CSetting.GetValue("Print_ShowOvertimes", g_Login.CurrentUser.LanvatiaUserID)))
                        {
                            myRow[m_sOvertimePrefix + keyPriority] = GetTimeSpanString(overtime);
                        }
                        //ADD DURATION TIME NOT INCLUDING BREAK TIMES
                        if (Boolean.Parse(CSetting.GetValue("Print_ShowShifts", g_Login.CurrentUser.LanvatiaUserID)))
                        {
                            myRow[logvalue.Shift.Name] = GetTimeSpanString(totalMinusOvertimeMinusLunch);
                        }


                        dRowTotal += decimal.Parse(duration.ToString());
                        // The Total Time column and the daily and grand totals sum ActualDuration;
                        // break and shift figures are tallied separately.
                        dTotalTotalForDay += duration;
                        #endregion

                        //CHECK IF LEAVE ON THIS DAY
                        AddLeaveToRow(ru, myRow, dtCurrent);


                        // Break sums are kept both per slot and for the grand total.
                        dTotalLunch += lunchtimeUsed;
                        dTotalBreaks += otherbreaktimeUsed;
                        dGrandTotalLunch += lunchtimeUsed;
                        dGrandTotalBreaks += otherbreaktimeUsed;

                        myRow["Other Break"] = GetTimeSpanString(otherbreaktimeUsed);
                        myRow["Lunch Break"] = GetTimeSpanString(lunchtimeUsed);
                        myRow["Total Time"] = GetTimeSpanString(duration);

                        dtAddToThisOne.Rows.Add(myRow);
                    }

                    // With daily totals on, one total row labelled Daily follows each shift
                    // registry value; its sums are then reset and its total is added to the grand
                    // total.
                    if (Boolean.Parse(CSetting.GetValue("Print_ShowDailyTotals", g_Login.CurrentUser.LanvatiaUserID)))
                    {
                        AddTotalRow(dtCurrent, dTotalTotalForDay, dictSlotCounts, dictOvertimeCounts, dTotalLunch, dTotalBreaks, ru, dtAddToThisOne);
                    }

                    dictSlotCounts.Clear();
                    dictOvertimeCounts.Clear();
                    dGrandTotalTotal += dTotalTotalForDay;
                }

            }

            // SHOW GRAND TOTAL TOO
            if (Boolean.Parse(CSetting.GetValue("Print_ShowGrandTotals", g_Login.CurrentUser.LanvatiaUserID)))
            {
                // The grand row passes no date, so AddTotalRow fills leave from the whole-range
                // LeaveValues.
                AddTotalRow(null, dGrandTotalTotal, dictGrandSlotCounts, dictGrandOvertimeCounts, dGrandTotalLunch, dGrandTotalBreaks, ru, dtAddToThisOne);
            }
        }

        /// <summary>
        /// Adds a placeholder row where Name holds the description and the clocked times show "-".
        /// With IncludeLeave the leave columns are filled and breaks show 00:00; otherwise those
        /// columns and Department stay empty.
        /// </summary>
        private void AddEmptyRowWithDescription(DataTable dtAddToThisOne, ReportUser ru, DateTime dtCurrent, string sDescription, bool IncludeLeave)
        {
            DataRow myNewRow = dtAddToThisOne.NewRow();
            myNewRow["Code"] = ru.LanvatiaEmployee.ClockSystemCode;
            myNewRow["Date"] = dtCurrent.ToShortDateString() + " - " + dtCurrent.DayOfWeek.ToString().Substring(0, 3);
            myNewRow["Name"] = sDescription;     // "No Clocking Time"
            myNewRow["Clocked IN"] = "-";
            myNewRow["Clocked OUT"] = "-";
            myNewRow["Site IN"] = "";
            myNewRow["Site OUT"] = "";
            myNewRow["Total Time"] = GetTimeSpanString(double.Parse("0"));

            if (IncludeLeave)
            {
                AddLeaveToRow(ru, myNewRow, dtCurrent);
                myNewRow["Other Break"] = GetTimeSpanString(double.Parse("0"));
                myNewRow["Lunch Break"] = GetTimeSpanString(double.Parse("0"));
            }

            dtAddToThisOne.Rows.Add(myNewRow);
        }

        /// <summary>
        /// Fills the three leave columns for one day with two decimals (8 gives 8.00), or 0.00 when
        /// there is none. When leave exists, Clocked IN and OUT show its name; the checks run sick,
        /// monthly, annual, so with several leaves on one day annual wins. dtCurrent must have a
        /// value, and LeaveDailyValues must hold all three keys.
        /// </summary>
        private void AddLeaveToRow(ReportUser ruUser, DataRow rowTotal, DateTime? dtCurrent)
        {
            //CHECK IF LEAVE ON THIS DAY
            if (ruUser.LeaveDailyValues["SickLeave"].ContainsKey(dtCurrent.Value.Date))
            {
                rowTotal["SickLeave"] = ruUser.LeaveDailyValues["SickLeave"][dtCurrent.Value.Date].ToString("f2");
                rowTotal["Clocked IN"] = "Sick Leave";
                rowTotal["Clocked OUT"] = "Sick Leave";
            }
            else
            {
                rowTotal["SickLeave"] = "0.00";
            }

            if (ruUser.LeaveDailyValues["MonthlyLeave"].ContainsKey(dtCurrent.Value.Date))
            {
                rowTotal["MonthlyLeave"] = ruUser.LeaveDailyValues["MonthlyLeave"][dtCurrent.Value.Date].ToString("f2");
                rowTotal["Clocked IN"] = "Monthly Leave";
                rowTotal["Clocked OUT"] = "Monthly Leave";
            }
            else
            {
                rowTotal["MonthlyLeave"] = "0.00";
            }

            if (ruUser.LeaveDailyValues["AnnualLeave"].ContainsKey(dtCurrent.Value.Date))
            {
                rowTotal["AnnualLeave"] = ruUser.LeaveDailyValues["AnnualLeave"][dtCurrent.Value.Date].ToString("f2");
                rowTotal["Clocked IN"] = "Annual Leave";
                rowTotal["Clocked OUT"] = "Annual Leave";
            }
            else
            {
                rowTotal["AnnualLeave"] = "0.00";
            }
        }

        /// <summary>
        /// Adds a total row. With a date it is a daily row using that day's leave; without one it
        /// is the grand row using LeaveValues, where key 8 fills sick, 9 annual and 10 monthly, the
        /// same codes isOnLeave maps. Shift and overtime breakdowns are written only for keys in
        /// the given dictionaries, and only when those settings are on.
        /// </summary>
        private void AddTotalRow(DateTime? dtCurrent, double dCurrentTotal, Dictionary<string, double> dictSlotCounts, Dictionary<string, double> dictOvertimeCounts, double dTotalLunch, double dTotalOtherBreaks, ReportUser ruUser, DataTable dtAddToThisOne)
        {
            DataRow rowTotal = dtAddToThisOne.NewRow();
            string sPreText = "";
            rowTotal["Code"] = ruUser.LanvatiaEmployee.ClockSystemCode;
            if (dtCurrent != null)
            {
                rowTotal["Date"] = dtCurrent.Value.ToShortDateString() + " - " + dtCurrent.Value.DayOfWeek.ToString().Substring(0, 3);

                AddLeaveToRow(ruUser, rowTotal, dtCurrent);
                
                sPreText = "Daily ";
            }
            else
            {
                if (ruUser.LeaveValues.ContainsKey(8))
                {
                    rowTotal["SickLeave"] = ruUser.LeaveValues[8].ToString("f2");
                }
                else
                {
                    rowTotal["SickLeave"] = "0.00";
                }

                if (ruUser.LeaveValues.ContainsKey(10))
                {
                    rowTotal["MonthlyLeave"] = ruUser.LeaveValues[10].ToString("f2");
                }
                else
                {
                    rowTotal["MonthlyLeave"] = "0.00";
                }

                if (ruUser.LeaveValues.ContainsKey(9))
                {
                    rowTotal["AnnualLeave"] = ruUser.LeaveValues[9].ToString("f2");
                }
                else
                {
                    rowTotal["AnnualLeave"] = "0.00";
                }

                sPreText = "Grand ";
            }
            // Name carries the label, giving "Daily Total:" or "Grand Total:".
            rowTotal["Name"] = sPreText + "Total:";

            
            rowTotal["Other Break"] = GetTimeSpanString(dTotalOtherBreaks);
            rowTotal["Lunch Break"] = GetTimeSpanString(dTotalLunch);
            //SHOWING THREE'S BREAKDOWN FOR THE TOTALS
            if (Boolean.Parse(CSetting.GetValue("Print_ShowShifts", g_Login.CurrentUser.LanvatiaUserID)))
            {
                foreach (KeyValuePair<string, double> kvp in dictSlotCounts)
                {
                    rowTotal[kvp.Key] = GetTimeSpanString(kvp.Value);
                }
            }

            if (Boolean.Parse(CSetting.GetValue("Print_ShowOvertimes", g_Login.CurrentUser.LanvatiaUserID)))
            {
                foreach (KeyValuePair<string, double> kvp in dictOvertimeCounts)
                {
                    // Keys are bare multipliers, so the prefix rebuilds the column name; "1.50"
                    // writes to "O/Time 1.50".
                    rowTotal[m_sOvertimePrefix + kvp.Key] = GetTimeSpanString(kvp.Value);
                }
            }

            rowTotal["Total Time"] = GetTimeSpanString(dCurrentTotal);

            dtAddToThisOne.Rows.Add(rowTotal);
        }
        #endregion
    }
}
