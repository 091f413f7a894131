/*
 * Builds a one-day attendance register: for each employee in the chosen department, it marks
 * whether they were clocked in at a chosen time on a chosen date. The result is shown in a grid,
 * exported as CSV and handed to an embedded print control. BuildReport saves the filter choices,
 * fixes the department ID and starts bwMain, whose DoWork runs LoadData off the UI thread;
 * LoadData queries log entries from the start time on the previous day to 23:59 on the chosen day
 * and fills dtReport. Completion handlers bind the grid to ReportDataTable and, when the print tab
 * started the run, fill the printer dictionaries and preview or print. The print tab's events copy
 * its choices into this control before calling BuildReport, because the build reads only this
 * control's own fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LANVATIA.Class.CustomEntities;
using LANVATIA.Class.Global;
using LANVATIA.Class.Reporting;

namespace LANVATIA.Reports
{
    public partial class ucDailyAttendanceRegister : UserControl
    {
        #region Util

        List<string> m_ListHours;
        /// <summary>
        /// Builds a fresh list of two-digit hour strings, "00" through "23", on every read and
        /// overwrites the field; PadLeft turns 7 into "07". cbFromHour binds its SelectedItem to
        /// StartHour against these items, so StartHour must use the same two-digit form to match
        /// one.
        /// </summary>
        public List<string> HoursList
        {
            get
            {
                m_ListHours = new List<string>();

                for (int i = 0; i < 24; i++)
                {
                    m_ListHours.Add(i.ToString().PadLeft(2, '0'));
                }

                return m_ListHours;
            }
        }

        List<string> m_ListMinutes;
        /// <summary>
        /// Same pattern as HoursList for minutes: a new list "00" through "59" on each read, with 5
        /// becoming "05".
        /// </summary>
        public List<string> MinutesList
        {
            get
            {
                m_ListMinutes = new List<string>();

                for (int i = 0; i < 60; i++)
                {
                    m_ListMinutes.Add(i.ToString().PadLeft(2, '0'));
                }

                return m_ListMinutes;
            }

        }

        string m_startHour = "00";
        /// <summary>
        /// Bound to cbFromHour.SelectedItem by SetTimeDefaults and also set directly by
        /// SetReportDataToPrinting. LoadData parses it with Convert.ToInt16, so "08" becomes hour
        /// 8; a value that is not a number throws inside the worker and reaches
        /// bwMain_RunWorkerCompleted as e.Error.
        /// </summary>
        public string StartHour
        {
            get { return m_startHour; }
            set
            {
                m_startHour = value;
            }
        }


        string m_startMinute = "00";
        /// <summary>
        /// Bound to cbFromMinute.SelectedItem; parsed the same way as StartHour, so "30" gives
        /// minute 30. The "00" default stays in force until the box or the print tab changes it.
        /// </summary>
        public string StartMinute
        {
            get { return m_startMinute; }
            set
            {
                m_startMinute = value;
            }
        }

        private int m_LanvatiaDepartmentID;
        /// <summary>
        /// Set by BuildReport from the department box, with 0 standing for every department.
        /// LoadData passes it to GetDepartmentWhere and GetDistinctEmployeeList to narrow both the
        /// log query and the list of employees.
        /// </summary>
        public int LanvatiaDepartmentID
        {
            get { return m_LanvatiaDepartmentID; }
            set { m_LanvatiaDepartmentID = value; }
        }

        /// <summary>
        /// Reads the date picker on each access, so it always reflects the picker's current value
        /// rather than a copy taken when the build started.
        /// </summary>
        public DateTime DateStart
        {
            get
            {
                return dtpStart.Value;
            }
        }

        private DataTable dtReport;
        /// <summary>
        /// Exposes the table that the latest build created. The grid's DataSource binding, the CSV
        /// export, SetPrinterValues and the print control's CSV table all read it from here, and
        /// each run of LoadData replaces it with a new table.
        /// </summary>
        public DataTable ReportDataTable
        {
            get
            {
                return dtReport;
            }
        }

        /// <summary>
        /// Source rows for bwBuildReport_DoWork, read through GetDataTable with the columns
        /// sUsername, UserID, Department and Computed_Time.
        /// </summary>
        private BiostarLogEntries logEntries = null;

        private CAccess m_objReport;

        private CGroupAllocationList m_GroupALlocations = new CGroupAllocationList();

        private Dictionary<ReportUser, Dictionary<string, string>> dictUserClockDateTimes = new Dictionary<ReportUser, Dictionary<string, string>>();
        /// <summary>
        /// Filled only by SetPrinterValues, with a single table under key 0, and passed to the
        /// print control together with dictUserDataKeyValues.
        /// </summary>
        private Dictionary<int, DataTable> dictUserDataTables = new Dictionary<int, DataTable>();
        private Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues = new Dictionary<int, Dictionary<string, string>>();

        #endregion

        #region Constructor

        ucPrinting printReport = null;

        public ucDailyAttendanceRegister()
        {
            InitializeComponent();

            // Index 1 is "Print Report", since tpPrinting is the second page added to tcMain, so
            // the control opens on the print tab.
            tcMain.SelectedIndex = 1;

            printReport = new ucPrinting();

            // The print page is emptied before the print control is added, so it ends up as that
            // page's only child and fills it through Dock.
            tpPrinting.Controls.Clear();

            tpPrinting.Controls.Add(printReport);

            printReport.Dock = DockStyle.Fill;

            printReport.SetForDailyRegister();

            // Runs before the other setup so StartHour is "08" when the binding is created; the
            // hour box therefore opens on "08" and the minute box on "00".
            SetTimeDefaults();

            PopulateDepartmentsDropdownList();

            SetStartDates();

            // Preview path: SetReportDataToPrinting moves the print tab's date, time and
            // department into this control before BuildReport reads them. The preview handler is
            // attached to bwMain after bwMain_RunWorkerCompleted was attached below, so it runs
            // second once the load ends. If bwMain is already busy, BuildReport starts nothing,
            // and this handler fires when the job already running completes.
            printReport.ExecutePreviewReport += new Action(
                () =>
                {
                    printReport.ShowBusy = true;

                    SetReportDataToPrinting();

                    bwMain.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwBuildReport_RunWorkerCompletedForPrintingPreview);

                    BuildReport();
                }
            );

            // Print path: same order of steps as the preview path, but it ends by printing instead
            // of previewing and does not set the busy indicator.
            printReport.ExecutePrint += new Action(
                () =>
                {
                    SetReportDataToPrinting();

                    bwMain.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwBuildReport_RunWorkerCompletedForPrinting);

                    BuildReport();
                }
            );

            // ReportProgress throws InvalidOperationException unless WorkerReportsProgress is
            // true, and bwMain_DoWork calls it twice.
            bwMain.WorkerReportsProgress = true;

            bwMain.DoWork += new DoWorkEventHandler(bwMain_DoWork);
            bwMain.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwMain_RunWorkerCompleted);
            bwMain.ProgressChanged += new ProgressChangedEventHandler(bwMain_ProgressChanged);

            bwBuildReport.WorkerReportsProgress = true;

            bwBuildReport.DoWork += new DoWorkEventHandler(bwBuildReport_DoWork);
            bwBuildReport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwBuildReport_RunWorkerCompleted);
            bwBuildReport.ProgressChanged += new ProgressChangedEventHandler(bwBuildReport_ProgressChanged);

            dgvExportView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvExportView_DataBindingComplete);
        }

       
        /// <summary>
        /// Defaults to midnight on day 1 of the current month. A saved "DateFrom" overrides that
        /// default. BuildReport writes it with Convert.ToString and it is read back here with
        /// DateTime.Parse, both under the current culture; a stored value that fails to parse
        /// throws here during construction.
        /// </summary>
        private void SetStartDates()
        {
            DateTime dtStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            if (CSetting.GetValue("DateFrom") != "")
            {
                dtStart = DateTime.Parse(CSetting.GetValue("DateFrom"));
            }

            dtpStart.Value = dtStart;
        }

        /// <summary>
        /// Restores the last department saved for the logged-in user by selecting the stored value
        /// as the box's item, which only has an effect when that value matches one of the items.
        /// </summary>
        private void PopulateDepartmentsDropdownList()
        {
            g_GlobalData.PopulateCombobox_DepartmentList(cbDepartment, false, true, true, false);
            if (!string.IsNullOrEmpty(CSetting.GetValue("LanvatiaDepartmentID", g_Login.CurrentUser.LanvatiaUserID)))
            {
                cbDepartment.SelectedItem = CSetting.GetValue("LanvatiaDepartmentID", g_Login.CurrentUser.LanvatiaUserID);
            }
        }

        #endregion

        #region Building logic

        private void btnBuildReport_Click(object sender, EventArgs e)
        {
            BuildReport();
        }

        /// <summary>
        /// Resets the progress counter, shows the progress box and detaches the grid's binding; a
        /// completion handler binds it again once the table has been rebuilt. The date and
        /// department are saved before the worker starts so they are restored the next time the
        /// control is built.
        /// </summary>
        public void BuildReport()
        {
            iCount = 0;
            gbProgress.Visible = true;
            dgvExportView.DataBindings.Clear();

            CSetting.SetValue("DateFrom", g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(DateStart));

            CLanvatiaDepartment selectedDepartment = cbDepartment.SelectedItem as CLanvatiaDepartment;
            // "All" (any item that is not a department) gives ID 0, every department.
            if (cbDepartment.SelectedItem is CLanvatiaDepartment)
            {
                CSetting.SetValue("LanvatiaDepartmentID", g_Login.CurrentUser.LanvatiaUserID, selectedDepartment.LanvatiaDepartmentID.ToString());
                LanvatiaDepartmentID = selectedDepartment.LanvatiaDepartmentID;
            }
            else
            {
                LanvatiaDepartmentID = 0;
            }

            // Only one load runs at a time; a click during a run is ignored, although any
            // completion handler added by the print tab stays attached.
            if (!bwMain.IsBusy)
            {
                bwMain.RunWorkerAsync();
            }
        }
        #endregion

        
        #region Background worker

        /// <summary>
        /// A single counter shared by both workers' ProgressChanged handlers, which use it to tell
        /// the first reports of a run apart. BuildReport and bwMain_RunWorkerCompleted reset it to
        /// 0.
        /// </summary>
        int iCount = 0;
        BackgroundWorker bwMain = new BackgroundWorker();
        private CGroupAllocationList lstGroupAllocations;


        /// <summary>
        /// Runs on a pool thread. The two negative reports mark the stages around LoadData, and any
        /// exception LoadData throws ends up in e.Error of the completion handlers.
        /// </summary>
        private void bwMain_DoWork(object sender, DoWorkEventArgs e)
        {
            bwMain.ReportProgress(-1);
            LoadData();
            bwMain.ReportProgress(-2);
        }

        /// <summary>
        /// These removals affect later runs only: the handler list for this completion was fixed
        /// when the event was raised, so a preview or print handler attached for this run still
        /// executes once after this one.
        /// </summary>
        private void bwMain_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bwMain.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(bwBuildReport_RunWorkerCompletedForPrintingPreview);
            bwMain.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(bwBuildReport_RunWorkerCompletedForPrinting);

            iCount = 0;
            // A failed load leaves a partial table: it is not shown, and the preview or print
            // handlers of this run stop on e.Error as well.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                gbProgress.Visible = false;
                printReport.ShowBusy = false;
                return;
            }
            dgvExportView.DataBindings.Clear();
            // Binds the grid by property name, so each new dtReport is picked up the next time the
            // binding is rebuilt.
            dgvExportView.DataBindings.Add("DataSource", this, "ReportDatatable");
            gbProgress.Visible = false;
        }

        int iTotal;

        /// <summary>
        /// The second report of each run is taken as the total before the sign checks. With the two
        /// reports bwMain_DoWork makes, -1 arrives first (iCount 1) and sets "Retrieving Data...",
        /// then -2 arrives second (iCount 2) and is stored in iTotal. Positive counts are shown
        /// only from the fourth report onwards.
        /// </summary>
        void bwMain_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            iCount++;

            if (iCount == 2)
            {
                iTotal = e.ProgressPercentage;
                return;
            }

            if (e.ProgressPercentage == -1)
            {
                lblProgress.Text = "Retrieving Data...";
                return;
            }

            if (e.ProgressPercentage == -2)
            {
                lblProgress.Text = "Building Report...";
                return;
            }

            if (e.ProgressPercentage >= 1)
            {
                if (iCount > 3)
                {
                    lblProgress.Text = "Retrieving Data...\r\n" + e.ProgressPercentage + " of " + iTotal;
                }
            }


        }
        #endregion

        #region Load data

        void btnExport_Click(object sender, EventArgs e)
        {
            ExportDataTable.ExportFile(ReportDataTable);
        }

        /// <summary>
        /// The DataSource is set before each binding so the bound string, such as "08", can be
        /// found among the items when the binding pushes it to SelectedItem.
        /// </summary>
        void SetTimeDefaults()
        {
            StartHour = "08";
            cbFromHour.DataSource = HoursList;
            cbFromHour.DataBindings.Add("SelectedItem", this, "StartHour");

            cbFromMinute.DataSource = MinutesList;
            cbFromMinute.DataBindings.Add("SelectedItem", this, "StartMinute");
        }

        /// <summary>
        /// Copies the print tab's choices into this control so LoadData uses them instead of the
        /// Report tab's; BuildReport takes the department from the Report tab's box. No department
        /// gives "All", ID 0.
        /// </summary>
        private void SetReportDataToPrinting()
        {
            StartHour = printReport.StartHour;
            StartMinute = printReport.StartMinute;
            this.dtpStart.Value = printReport.DateStart;

            if (printReport.SelectedDepartment != null)
            {
                this.cbDepartment.SelectedItem = printReport.SelectedDepartment;
            }
            else
            {
                this.cbDepartment.SelectedItem = "All";
            }
        }

        #endregion

        #region bwBuildReport

        BackgroundWorker bwBuildReport = new BackgroundWorker();
        int iProgressTotal;

        /// <summary>
        /// The first report (iCount 1) is taken as the total and shown as "0 of" that total, later
        /// reports show their count against it, and -2 switches the label to the final message
        /// regardless of the count.
        /// </summary>
        void bwBuildReport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            iCount++;

            if (e.ProgressPercentage == -2)
            {
                lblProgress.Text = "Finally building report...";
                return;
            }

            if (iCount == 1)
            {
                iProgressTotal = e.ProgressPercentage;
                lblProgress.Text = "Identifying Start Times...\r\n0 of " + iProgressTotal;
            }
            else
            {
                lblProgress.Text = "Identifying Start Times...\r\n" + e.ProgressPercentage + " of " + iProgressTotal;
            }
        }

        void bwBuildReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            dgvExportView.DataBindings.Clear();
            dgvExportView.DataBindings.Add("DataSource", this, "ReportDatatable");
            gbProgress.Visible = false;
        }

        /// <summary>
        /// Stops when the load failed, because the error has already been shown. Otherwise it
        /// rebinds the grid, hides the progress box, builds the printer dictionaries from the new
        /// table and opens the preview.
        /// </summary>
        void bwBuildReport_RunWorkerCompletedForPrintingPreview(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                return;

            dgvExportView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvExportView_DataBindingComplete);

            dgvExportView.DataBindings.Clear();
            dgvExportView.DataBindings.Add("DataSource", this, "ReportDatatable");
            gbProgress.Visible = false;

            bwBuildReport.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(bwBuildReport_RunWorkerCompletedForPrintingPreview);

            SetPrinterValues();

            printReport.PreviewReport("Daily Attendance Register", dictUserDataTables, dictUserDataKeyValues, null);
        }

        void bwBuildReport_RunWorkerCompletedForPrinting(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                return;

            dgvExportView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvExportView_DataBindingComplete);

            dgvExportView.DataBindings.Clear();
            dgvExportView.DataBindings.Add("DataSource", this, "ReportDatatable");
            gbProgress.Visible = false;
            bwBuildReport.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(bwBuildReport_RunWorkerCompletedForPrinting);

            SetPrinterValues();

            printReport.PrintCurrentDocument("Daily Attendance Register", dictUserDataTables, dictUserDataKeyValues, null);
        }

        /// <summary>
        /// The printer takes one table and one set of header values, both under key 0. "Department"
        /// holds the department's name, or "All" when none is chosen. "Time" is the two-digit
        /// strings joined, e.g. "08:30".
        /// </summary>
        private void SetPrinterValues()
        {
            // Both dictionaries are fields reused across print runs, and Add throws on a duplicate
            // key, so they are cleared before key 0 is added again.
            dictUserDataTables.Clear();
            dictUserDataKeyValues.Clear();

            dictUserDataTables.Add(0, this.ReportDataTable);
            dictUserDataKeyValues.Add(0, new Dictionary<string, string>());

            if (printReport.SelectedDepartment != null)
            {
                dictUserDataKeyValues[0].Add("Department", printReport.SelectedDepartment.DisplayName);
            }
            else
            {
                dictUserDataKeyValues[0].Add("Department", "All");
            }

            // ToShortDateString follows the current culture's short date pattern.
            dictUserDataKeyValues[0].Add("Date", dtpStart.Value.ToShortDateString());
            dictUserDataKeyValues[0].Add("Time", StartHour + ":" + StartMinute);
        }

        /// <summary>
        /// Runs each time the grid's binding finishes. It hands the current table to the print
        /// control for its CSV export, then sets the widths of the named columns that exist;
        /// columns from index 4 onwards get a fixed width of 90.
        /// </summary>
        void dgvExportView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            printReport.DataTableForCSVExport = this.ReportDataTable;

            if (dgvExportView.Columns.Contains("Code"))
            {
                dgvExportView.Columns["Code"].Width = 100;
            }

            if (dgvExportView.Columns.Contains("Employee"))
            {
                dgvExportView.Columns["Employee"].Width = 180;
            }
            if (dgvExportView.Columns.Contains("Department"))
            {
                dgvExportView.Columns["Department"].Width = 100;
            }
            for (int i = 4; i < dgvExportView.Columns.Count; i++)
            {
                dgvExportView.Columns[i].Width = 90;
            }

        }


        /// <summary>
        /// Builds a four-column table from logEntries, whose rows must come in pairs: row i has
        /// Computed_Time ending " - Start" and row i + 1 ending " - End", grouped by user. An odd
        /// row count makes the Rows[i + 1] read go out of range. A new report row begins whenever
        /// the username differs from the previous pair's.
        /// </summary>
        void bwBuildReport_DoWork(object sender, DoWorkEventArgs e)
        {
            iCount = 0;

            DataRow row = null;
            string lastUser = "";
            Dictionary<string, string> dictUsers = new Dictionary<string, string>();

            // The chosen date combined with the bound hour and minute gives the moment being
            // tested, for example 08:30 on the picked day.
            DateTime dtTimeStart = new DateTime(DateStart.Year, DateStart.Month, DateStart.Day, int.Parse(StartHour.ToString()), int.Parse(StartMinute.ToString()), 0);
            dictUsers = new Dictionary<string, string>();

            dtReport = new DataTable();
            dtReport.Columns.Add("Code");
            dtReport.Columns.Add("Employee");
            dtReport.Columns.Add("Department");

            dtReport.Columns.Add("Present");

            lastUser = "";

            row = null;

            for (int i = 0; i < this.logEntries.GetDataTable.Rows.Count; i += 2)
            {
                if (lastUser != logEntries.GetDataTable.Rows[i]["sUsername"].ToString())
                {
                    lastUser = logEntries.GetDataTable.Rows[i]["sUsername"].ToString();
                    row = dtReport.NewRow();
                    row["Code"] = this.logEntries.GetDataTable.Rows[i]["UserID"].ToString();
                    row["Employee"] = logEntries.GetDataTable.Rows[i]["sUsername"].ToString();
                    row["Department"] = logEntries.GetDataTable.Rows[i]["Department"].ToString();

                    dtReport.Rows.Add(row);
                }

                // The first pair seen for a user marks them "NO"; any later pair for the same user
                // can only raise that to "YES".
                if (!dictUsers.ContainsKey(logEntries.GetDataTable.Rows[i]["sUsername"].ToString()))
                {
                    dictUsers.Add(lastUser, "NO");
                    row["Present"] = "NO";
                }

                DateTime dateCurrentClockInTime = DateTime.Parse(logEntries.GetDataTable.Rows[i]["Computed_Time"].ToString().Replace(" - Start", ""));
                DateTime dateCurrentClockOutTime = DateTime.Parse(logEntries.GetDataTable.Rows[i + 1]["Computed_Time"].ToString().Replace(" - End", ""));

                // A pair counts only when it spans the start moment: with a start of 08:00, the
                // pair 07:55 to 17:02 gives "YES", while 08:05 to 17:02 leaves "NO".
                if (dateCurrentClockInTime <= dtTimeStart && dateCurrentClockOutTime >= dtTimeStart)
                {
                    dictUsers[lastUser] = "YES";
                    row["Present"] = "YES";
                }
            }
        }

        #endregion

        #region Load data
        /// <summary>
        /// Window example: with a start of 08:00, dtTimeBefore is 08:00 on the day before the
        /// chosen date and dtTimeEnd is 23:59 on the chosen date. This catches shifts that began
        /// the previous day and are still open at the start time.
        /// </summary>
        void LoadData()
        {
            DateTime dtTimeStart = new DateTime(dtpStart.Value.Year, dtpStart.Value.Month, dtpStart.Value.Day, Convert.ToInt16(StartHour), Convert.ToInt16(StartMinute), 0);
            DateTime dtTimeEnd = new DateTime(dtpStart.Value.Year, dtpStart.Value.Month, dtpStart.Value.Day, 23, 59, 0);

            DateTime dtTimeBefore = new DateTime(dtTimeEnd.Year, dtTimeEnd.Month, dtTimeEnd.Day,
            Convert.ToInt16(StartHour),
            Convert.ToInt16(StartMinute), 0);

            dtTimeBefore = dtTimeBefore.AddDays(-1);

            CLanvatiaEmployeeList lstAllEmployees = new CLanvatiaEmployeeList();

            string sWhere = LANVATIA.Class.Global.g_GlobalData.GetDepartmentWhere(LanvatiaDepartmentID, "");


            // Only log entries inside the window are loaded. The employee's department membership
            // and employment must both cover the window, and a '1900/1/1' end date is accepted as
            // open-ended. sWhere adds the department filter. Each entry appears once however many
            // department links pass.
            string sqlAllEmployees = @"
select * from tblLogEntry
inner join tblLanvatiaEmployee on tblLogEntry.LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
inner join tblLanvatiaEmployeeEmployementHistory on tblLanvatiaEmployee.LanvatiaEmployeeID = tblLanvatiaEmployeeEmployementHistory.LanvatiaEmployeeID
Where 
exists (select tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployeeID from tblLanvatiaDepartmentLanvatiaEmployee
inner join tblLanvatiaDepartment on tblLanvatiaDepartment.LanvatiaDepartmentID = tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID 
where tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID and
(tblLanvatiaDepartmentLanvatiaEmployee.Date_From <= '" + LANVATIA.Class.Global.g_GlobalData.CorrectDateTime(dtTimeBefore) + " " + dtTimeBefore.Hour + ":" + dtTimeBefore.Minute + @"' and (Date_To = '1900/1/1' or Date_To >= '" + LANVATIA.Class.Global.g_GlobalData.CorrectDateTime(dtTimeEnd) + @" 23:59'))
" + sWhere + @") and
(Date_FromEmployed <= '" + LANVATIA.Class.Global.g_GlobalData.CorrectDateTime(dtTimeBefore) + " " + dtTimeBefore.Hour + ":" + dtTimeBefore.Minute + @"' and (Date_ToEmployed = '1900/1/1' or Date_ToEmployed >= '" + LANVATIA.Class.Global.g_GlobalData.CorrectDateTime(dtTimeEnd) + @" 23:59')) and
LoggedTime between '" + LANVATIA.Class.Global.g_GlobalData.CorrectDateTime(dtTimeBefore) + " " + dtTimeBefore.Hour + ":" + dtTimeBefore.Minute + "' and '" + LANVATIA.Class.Global.g_GlobalData.CorrectDateTime(dtTimeEnd) + @" 23:59'
";

            Dictionary<int, DateTime> dictUsers = new Dictionary<int, DateTime>();
            Dictionary<int, string> dictUserNames = new Dictionary<int, string>();

            CLogEntryList lstAllLogEntries = new CLogEntryList(sqlAllEmployees);
            // Its keys decide which employees get a report row, so employees with no log entries
            // in the window are still listed, marked "NO". Add throws if the list holds the same
            // employee twice.
            CLanvatiaEmployeeList lstProcessedEmployees = g_GlobalData.GetDistinctEmployeeList(
                LanvatiaDepartmentID, dtTimeBefore, 
                dtTimeEnd, 0);

            foreach (CLanvatiaEmployee employee in lstProcessedEmployees)
            {
                dictUserNames.Add(
                    employee.LanvatiaEmployeeID,
                    employee.FirstnameAndSurname + ";" + employee.GetLastDepartmentNameForPeriod(dtTimeBefore, dtTimeEnd));
            }

            // Walks the entries in the order CLogEntryList gives them and pairs an event-1 entry
            // with the entry straight after it. Only event-1 entries logged at or before
            // dtTimeStart are considered; later event-1 entries and event-2 entries left unpaired
            // are skipped.
            for (int i = 0; i < lstAllLogEntries.Count; i++)
            {
                CLogEntry logEntry = lstAllLogEntries[i];
                CLogEntry nextLogEntry = null;

                if (i + 1 < lstAllLogEntries.Count)
                {
                    nextLogEntry = lstAllLogEntries[i + 1];
                }
                if (logEntry.LogEntryEventID == 1 && logEntry.LoggedTime <= dtTimeStart)
                {
                    if (nextLogEntry != null &&
                        nextLogEntry.LogEntryEventID == 2 &&
                        logEntry.LanvatiaEmployeeID == nextLogEntry.LanvatiaEmployeeID)
                    {
                        //normal
                        if (logEntry.LoggedTime <= dtTimeStart && nextLogEntry.LoggedTime >= dtTimeStart)
                        {
                            CheckUser(dictUsers, logEntry.LanvatiaEmployeeID, logEntry.LoggedTime);
                        }
                        // Skips the event-2 entry just consumed so it is not looked at again as
                        // the next entry's partner.
                        i++;
                    }
                    else
                    {
                        //no end time yet
                        CheckUser(dictUsers, logEntry.LanvatiaEmployeeID, logEntry.LoggedTime);
                    }

                    if (nextLogEntry != null &&
                        nextLogEntry.LogEntryEventID == 1)
                    {
                        CheckUser(dictUsers, logEntry.LanvatiaEmployeeID, logEntry.LoggedTime);
                    }
                }
            }

            dtReport = new DataTable();
            dtReport.Columns.Add("Employee");
            dtReport.Columns.Add("Department");

            dtReport.Columns.Add("Present");


            DataRow dr = null;

            // One row per employee from the distinct list. Name and code come from
            // lstAllEmployees; if an employee is missing there, FirstOrDefault returns null and
            // the property read throws, which fails the whole run.
            foreach (var kvUser in dictUserNames)
            {
                dr = dtReport.NewRow();
                // Example: clock code "17" gives "17. " followed by the employee's first name and
                // surname.
                dr["Employee"] = 
                    lstAllEmployees.FirstOrDefault(x => x.LanvatiaEmployeeID == kvUser.Key).ClockSystemCode +
                    ". " +
                    lstAllEmployees.FirstOrDefault(x => x.LanvatiaEmployeeID == kvUser.Key).FirstnameAndSurname;

                // The department shown is the one active on the chosen date, or, for an employee
                // whose department ended the day before, the one active at the window's start.
                dr["Department"] = (lstAllEmployees.FirstOrDefault(x => x.LanvatiaEmployeeID == kvUser.Key).ActiveDepartmentAtDate(dtpStart.Value) ?? lstAllEmployees.FirstOrDefault(x => x.LanvatiaEmployeeID == kvUser.Key).ActiveDepartmentAtDate(dtTimeBefore)).Name;

                if (dictUsers.ContainsKey(kvUser.Key))
                {
                    dr["Present"] = "YES";
                }
                else
                {
                    dr["Present"] = "NO";
                }

                dtReport.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Records that an employee was present and keeps the latest qualifying event-1 time. For
        /// example, entries at 07:30 and then 07:55 leave 07:55 stored. LoadData checks only
        /// whether the key exists, so the stored time does not affect the report.
        /// </summary>
        private void CheckUser(Dictionary<int, DateTime> dictUsers, int LanvatiaEmployeeID, DateTime dtActual)
        {
            if (!dictUsers.ContainsKey(LanvatiaEmployeeID))
            {
                dictUsers.Add(LanvatiaEmployeeID, dtActual);
                return;
            }

            if (dtActual > dictUsers[LanvatiaEmployeeID])
            {
                dictUsers[LanvatiaEmployeeID] = dtActual;
            }
            return;
        }

        #endregion
    }
}
