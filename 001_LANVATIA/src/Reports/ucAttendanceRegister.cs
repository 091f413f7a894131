/*
 * Builds an attendance register grid with one row per employee and one column per day of the
 * chosen date range, for screen display, CSV export, preview and printing. A shared report-setup
 * control supplies the dates and the employee or department choice, and a printing control asks
 * for previews and prints. Both paths load data and then call BuildReport, which reads leave
 * records into objLeave and rebuilds dtReport. It then fills the two dictionaries that are passed
 * on under key 0. The grid is bound to ReportDatatable, and its binding-complete event hands the
 * same table to the printing control for CSV export.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LANVATIA.Reports
{
    public class ucAttendanceRegister : UserControl
    {
        private IContainer components;
        private TabControl tcMain;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Button btnExport;
        private DataGridView dgvExportView;
        private BackgroundWorker bgwMain;
        private TabPage tpPrinting;
        private ucPrinting printReport;

        /// <summary>
        /// Holds the rows of the leave query run at the start of BuildReport; isOnLeave scans these
        /// rows, so it is only meaningful after that query has run.
        /// </summary>
        CAccess objLeave = new CAccess();
        private DataGridViewCellStyle styleStart = new DataGridViewCellStyle();
        private DataGridViewCellStyle styleEnd = new DataGridViewCellStyle();
        private DataGridViewCellStyle styleInvalid = new DataGridViewCellStyle();
        /// <summary>
        /// Passed to every ActiveShiftOnDay check in BuildReport.
        /// </summary>
        CGroupAllocationList m_GroupALlocations = new CGroupAllocationList();
        /// <summary>
        /// Takes the application-wide report-setup instance, so the dates and selections it holds
        /// are shared with whatever else uses that instance.
        /// </summary>
        private ucReportData ucReportData = LANVATIA.Class.Global.ActiveScreens.ucReportData;
        private DataTable dtReport;
        /// <summary>
        /// BuildReport fills both dictionaries with a single entry under key 0: the report table
        /// and its heading values.
        /// </summary>
        private Dictionary<int, DataTable> dictUserDataTables = new Dictionary<int, DataTable>();
        private Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues = new Dictionary<int, Dictionary<string, string>>();

        public ucAttendanceRegister()
        {
            InitializeComponent();

            // Opens on the third tab, Print Report, as laid out in InitializeComponent.
            tcMain.SelectedIndex = 2;

            tcMain.TabPages[0].Controls.Clear();
            // Adding the shared control here moves it under this tab, because a WinForms control
            // has only one parent.
            tcMain.TabPages[0].Controls.Add(ucReportData);
            ucReportData.Dock = DockStyle.Fill;

            printReport = new ucPrinting();
            // GetColumnArray returns an empty list, so the printing control gets no column names
            // from here.
            printReport.UpdateColumns(GetColumnArray());
            tpPrinting.Controls.Clear();
            tpPrinting.Controls.Add(printReport);
            printReport.Dock = DockStyle.Fill;

            // Setup-screen path: rebuild the table, bind the grid to it and switch to the Report
            // tab.
            ucReportData.BuildReport += delegate()
            {
                BuildReport();
                dgvExportView.DataBindings.Clear();
                // The binding is recreated after each build because BuildReport replaces dtReport
                // with a new DataTable instance.
                dgvExportView.DataBindings.Add(new Binding("DataSource", this, "ReportDatatable"));
                dgvExportView.DataBindingComplete += dgvExportView_DataBindingComplete;
                tcMain.SelectedIndex = 1;
            };
            
            printReport.ExecutePreviewReport += delegate()
            {
                printReport.ShowBusy = true;
                // The handler is attached before SelectData starts so the completion is caught;
                // the handler then detaches itself.
                ucReportData.SelectDataCompleted += ucReportData_SelectDataCompleted;
                printReport.SyncReportDataAndPrintData(ucReportData);
                ucReportData.SelectData(null);
            };

            printReport.ExecutePrint += delegate()
            {
                printReport.ShowBusy = true;
                ucReportData.SelectDataCompleted += ucReportData_SelectDataCompletedForPrinting;
                printReport.SyncReportDataAndPrintData(ucReportData);
                ucReportData.SelectData(null);
            };
        }

        private void ucReportData_SelectDataCompletedForPrinting()
        {
            // Detaching first makes each print request run once; otherwise handlers would pile up
            // and repeat the build and print on later loads.
            ucReportData.SelectDataCompleted -= ucReportData_SelectDataCompletedForPrinting;
            BuildReport();
            dgvExportView.DataBindings.Clear();
            dgvExportView.DataBindings.Add(new Binding("DataSource", this, "ReportDatatable"));
            dgvExportView.DataBindingComplete += dgvExportView_DataBindingComplete;
            // Prints the dictionaries that BuildReport has just refilled.
            printReport.PrintCurrentDocument("Attendance Register", dictUserDataTables, dictUserDataKeyValues, null);
        }

        private void ucReportData_SelectDataCompleted()
        {
            // One-shot detach, as in the print path, so each preview request builds and previews
            // once.
            ucReportData.SelectDataCompleted -= ucReportData_SelectDataCompleted;
            BuildReport();
            dgvExportView.DataBindings.Clear();
            dgvExportView.DataBindings.Add(new Binding("DataSource", this, "ReportDatatable"));
            dgvExportView.DataBindingComplete += dgvExportView_DataBindingComplete;
            printReport.PreviewReport("Attendance Register", dictUserDataTables, dictUserDataKeyValues, null);
        }

        /// <summary>
        /// Binding target for dgvExportView and the table given to the CSV export.
        /// </summary>
        public DataTable ReportDatatable
        {
            get
            {
                return dtReport;
            }
        }


        private void BuildReport()
        {
            dictUserDataTables.Clear();
            dictUserDataKeyValues.Clear();
            // Converts nDateTime, read as seconds after 1970-01-01, to a datetime and keeps
            // nTAResult values 8, 9 and 10 within the selected dates, ordered by time.
            string sqlLeave = @"
select DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) As LoggedTime,
nUserIdn, nTAResult from TB_TA_Result
where nTAResult > 7 and nTAResult < 11 and
DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) >= '" + Class.Global.g_GlobalData.CorrectDateTime(ucReportData.DateStart) + @"' and
DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) <= '" + Class.Global.g_GlobalData.CorrectDateTime(ucReportData.DateEnd) + @"' 
order by loggedtime
";
            objLeave.ExecuteSelect(sqlLeave);

            // dtUse is the day cursor, reset to dtFrom for each employee row.
            DateTime dtUse = ucReportData.DateStart;
            DateTime dtFrom = ucReportData.DateStart;
            DateTime dtTo = ucReportData.DateEnd;
            //construct columns datatable
            dtReport = new DataTable();
            dtReport.Columns.Add("User ID");
            dtReport.Columns.Add("Name");
            dtReport.Columns.Add("Department");
            // Adds one column per day with the range ends included; for example, a
            // Monday-to-Wednesday range gives day columns 3, 4 and 5 after the three fixed
            // columns.
            while (dtUse <= dtTo)
            {
                dtReport.Columns.Add(dtUse.ToShortDateString() + " " + dtUse.DayOfWeek.ToString());
                dtUse = dtUse.AddDays(1);
            }
            DataRow headerRow = dtReport.NewRow();
            headerRow["User ID"] = "";
            headerRow["Name"] = "";
            headerRow["Department"] = "";
            int icol = 3;
            while (dtUse <= dtTo)
            {
                headerRow[icol] = dtUse.ToShortDateString() + " - " + dtUse.DayOfWeek.ToString();
                icol++;
                dtUse = dtUse.AddDays(1);
            }
            CLanvatiaEmployeeList employeeList = null;
            // Department selection wins over employee selection; with neither, the list is fetched
            // with department ID 0.
            if (ucReportData.SelectDepartment && ucReportData.SelectedLanvatiaDepartment != null)
            {
                employeeList = LANVATIA.Class.Global.g_GlobalData.ActiveLanvatiaEmployeeListAtDateRange(ucReportData.SelectedLanvatiaDepartment.LanvatiaDepartmentID, dtFrom, dtTo, true);
            }
            else if (ucReportData.SelectEmployee && ucReportData.SelectedEmployee != null)
            {
                employeeList = new CLanvatiaEmployeeList(false);
                employeeList.AddFilter(CLanvatiaEmployee.Fields.LanvatiaEmployeeID, FieldComparer.Equal, ucReportData.SelectedEmployee.LanvatiaEmployeeID);
                employeeList.Reload();
            }
            else
            {
                employeeList = LANVATIA.Class.Global.g_GlobalData.ActiveLanvatiaEmployeeListAtDateRange(0, dtFrom, dtTo, true);
            }
            foreach (CLanvatiaEmployee employee in employeeList)
            {
                // Uses a ReportUser already prepared by the setup control when one matches the
                // employee ID; otherwise it builds one for the same date range.
                List<LANVATIA.Class.Reporting.ReportUser> tmplist = ucReportData.UserReportList;
                LANVATIA.Class.Reporting.ReportUser reportUser = tmplist.FirstOrDefault(x => x.LanvatiaEmployee.LanvatiaEmployeeID == employee.LanvatiaEmployeeID);
                if (reportUser == null)
                {
                    reportUser = new Class.Reporting.ReportUser(employee.LanvatiaEmployeeID, ucReportData.DateStart, ucReportData.DateEnd);
                }

                DataRow dr = dtReport.NewRow();
                dr[0] = employee.ClockSystemCode;
                dr[1] = employee.FirstnameAndSurname;
                // The department shown is the one active on the last day of the range.
                dr[2] = employee.ActiveDepartmentAtDate(dtTo).Name;
                dtUse = dtFrom;
                icol = 3;
                while (dtUse <= dtTo)
                {
                    Class.Reporting.ShiftRegistryValue shiftRegistryValue = null;
                    if (reportUser != null)
                    {
                        List<Class.Reporting.ShiftRegistryValue> tmplist2 = reportUser.ShiftRegistryValues;
                        // Days are matched by short date string, so both sides depend on the same
                        // culture format.
                        shiftRegistryValue = tmplist2.FirstOrDefault(x => x.StartDateString == dtUse.ToShortDateString());
                    }
                    if (shiftRegistryValue != null)
                    {
                        // Net hours are total minutes minus lunch, in hours and rounded to two
                        // places; for example, 540 and 30 minutes give 9.0 − 0.5 = 8.5 before
                        // ConvertDecimalToHours formats it.
                        dr[icol] = Class.Global.g_GlobalData.ConvertDecimalToHours(Math.Round(shiftRegistryValue.TotalMinutes / 60.0 - shiftRegistryValue.TotalLunch / 60.0, 2));
                    }
                    else if (reportUser != null && reportUser.LanvatiaEmployee.ActiveShiftOnDay(m_GroupALlocations, dtUse))
                    {
                        // With a shift active but no logged shift, a working-group day shows a
                        // leave label or "Absent", and any other day shows "-".
                        if (Class.Global.g_GlobalData.IsDayFallsinWorkingGroupNormal(reportUser.LanvatiaEmployee, dtUse))
                        {
                            // int.Parse throws a FormatException if ClockSystemID is not numeric.
                            string Leave = isOnLeave(int.Parse(reportUser.LanvatiaEmployee.ClockSystemID), dtUse);
                            if (Leave != "")
                            {
                                dr[icol] = Leave;
                            }
                            else
                            {
                                dr[icol] = "Absent";
                            }
                        }
                        else
                        {
                            dr[icol] = "-";
                        }
                    }
                    else
                    {
                        // With no active shift, only the working-group check decides between
                        // "Absent" and "-"; leave is not checked here.
                        if (Class.Global.g_GlobalData.IsDayFallsinWorkingGroupNormal(reportUser.LanvatiaEmployee, dtUse))
                        {
                            dr[icol] = "Absent";
                        }
                        else
                        {
                            dr[icol] = "-";
                        }
                    }

                    icol++;
                    dtUse = dtUse.AddDays(1);
                }
                dtReport.Rows.Add(dr);
            }
            dictUserDataTables.Add(0, dtReport);
            dictUserDataKeyValues.Add(0, new Dictionary<string, string>());

            // The heading values come from the printing control's own selections, with "All" when
            // none is set.
            string department = "All";
            if (printReport.SelectedDepartment != null)
                department = printReport.SelectedDepartment.DisplayName;

            string employee1 = "All";
            if (printReport.SelectedEmployee != null)
                employee1 = printReport.SelectedEmployee.FirstnameAndSurname;

            dictUserDataKeyValues[0].Add("Department", department);
            dictUserDataKeyValues[0].Add("Employee", employee1);
            dictUserDataKeyValues[0].Add("Date", printReport.DateStart.ToShortDateString() + " - " + printReport.DateEnd.ToShortDateString());
        }

        /// <summary>
        /// Returns a label for the first leave row that matches the user and day, or an empty
        /// string when no row matches.
        /// </summary>
        private string isOnLeave(int UserId, DateTime dtDate)
        {
            for (int i = 0; i < objLeave.RowCount; i++)
            {
                // LoggedTime keeps its time of day, so a row matches only when it equals midnight
                // of dtDate exactly and its nUserIdn equals UserId as a string.
                if (DateTime.Parse(objLeave.GetCellValue(i, "LoggedTime")) == DateTime.Parse(dtDate.ToShortDateString()) &&
                    objLeave.GetCellValue(i, "nUserIdn").ToString() == UserId.ToString())
                {
                    // Codes 8, 9 and 10 map to sick, annual and monthly leave; any other matching
                    // row is passed over and the scan continues.
                    if (objLeave.GetCellValue(i, "nTAResult") == "8")
                    {
                        return "Sick Leave";
                    }
                    if (objLeave.GetCellValue(i, "nTAResult") == "9")
                    {
                        return "Annual Leave";
                    }
                    if (objLeave.GetCellValue(i, "nTAResult") == "10")
                    {
                        return "Monthly Leave";
                    }
                }
            }
            return "";
        }

        void dgvExportView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after each binding completes, so the CSV export gets the table most recently
            // bound to the grid.
            printReport.DataTableForCSVExport = ReportDatatable;
        }

        private void ucAttendanceRegister_Load(object sender, EventArgs e)
        {
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports the table from the last build, which is null until BuildReport has run.
            Class.Reporting.ExportDataTable.ExportFile(ReportDatatable);
        }

        /// <summary>
        /// Returns a new empty list on every call.
        /// </summary>
        public List<string> GetColumnArray()
        {
            List<string> strList = new List<string>();

            return strList;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the tabs are Setup (filled by the constructor), Report (grid and Export
        /// CSV button) and Print Report.
        /// </summary>
        private void InitializeComponent()
        {
            this.tcMain = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.btnExport = new Button();
            this.dgvExportView = new DataGridView();
            this.tpPrinting = new TabPage();
            this.bgwMain = new BackgroundWorker();
            this.tcMain.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((ISupportInitialize)(this.dgvExportView)).BeginInit();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tabPage1);
            this.tcMain.Controls.Add(this.tabPage2);
            this.tcMain.Controls.Add(this.tpPrinting);
            this.tcMain.Dock = DockStyle.Fill;
            this.tcMain.Location = new Point(0, 0);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new Size(1000, 680);
            this.tcMain.TabIndex = 6;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(992, 651);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Setup";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnExport);
            this.tabPage2.Controls.Add(this.dgvExportView);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(992, 654);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Report";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExport.Location = new Point(911, 6);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(75, 23);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "Export CSV";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // dgvExportView
            // 
            this.dgvExportView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvExportView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExportView.Location = new Point(6, 35);
            this.dgvExportView.Name = "dgvExportView";
            this.dgvExportView.Size = new Size(980, 613);
            this.dgvExportView.TabIndex = 3;
            // 
            // tpPrinting
            // 
            this.tpPrinting.Location = new Point(4, 22);
            this.tpPrinting.Name = "tpPrinting";
            this.tpPrinting.Size = new Size(992, 651);
            this.tpPrinting.TabIndex = 2;
            this.tpPrinting.Text = "Print Report";
            this.tpPrinting.UseVisualStyleBackColor = true;
            // 
            // bgwMain
            // 
            this.bgwMain.WorkerReportsProgress = true;
            // 
            // ucAttendanceRegister
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.tcMain);
            this.Name = "ucAttendanceRegister";
            this.Size = new Size(1000, 680);
            this.Load += new EventHandler(this.ucAttendanceRegister_Load);
            this.tcMain.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvExportView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
