/*
 * Lets a user pick a date and time range and a scope (all, one department or one employee), loads
 * log entries for it on a background worker, and shows them in a coloured grid with their
 * warnings. SelectData saves the choices per user, sets the scope ids iDept and iUser, and starts
 * bgwMain, whose DoWork runs UpdateReport to build a BiostarLogEntries object. When the worker
 * ends, bgwMain_RunWorkerCompleted binds the grid and warnings and enables Build Report, and then
 * bgwMain_SelectDataCompleted raises SelectDataCompleted. Build Report hands off to the handler
 * the owning screen registered through BuildReport, and the LogEntries, myLogEntries and
 * UserReportList properties expose the loaded data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using LANVATIA.Class;
using LANVATIA.Class.Global;
using LANVATIA.Class.CustomEntities;


using System.ComponentModel;
using LANVATIA.Class.Reporting;
using System.Configuration;
using System.Globalization;
using System.IO;


namespace LANVATIA.Reports
{
    public partial class ucReportData : UserControl 
    {
        #region Members
        /// <summary>
        /// Row styles chosen by UpdateColours; UpdateReport sets their colours each time a load
        /// starts, so they are ready before any row is coloured.
        /// </summary>
        DataGridViewCellStyle styleStart = new DataGridViewCellStyle();
        DataGridViewCellStyle styleEnd = new DataGridViewCellStyle();
        DataGridViewCellStyle styleInvalid = new DataGridViewCellStyle();

        CGroupAllocationList m_GroupALlocations = new CGroupAllocationList();
        CGroupAllocationList gal;
        /// <summary>
        /// Result of the last load, replaced by UpdateReport on the worker thread; null until the
        /// first load has built it.
        /// </summary>
        BiostarLogEntries logEntries;
        /// <summary>
        /// Export batch list passed to SelectData; UpdateReport forwards it to BiostarLogEntries,
        /// and it is null when SelectData is called without one.
        /// </summary>
        CExportBatchLanvatiaDepartmentList m_ExportBatchDepartmentList;
        /// <summary>
        /// Time of day added to each picked date; the combo bindings and saved settings write these
        /// strings, and UpdateReport parses them, turning an empty string into "0".
        /// </summary>
        string m_startHour = "00";
        string m_startMinute = "00";
        string m_endHour = "23";
        string m_endMinute = "59";
        #endregion

        #region Properties
        /// <summary>
        /// Every report screen takes this shared control into its Setup tab and adds its handler
        /// when it is created, so only the last handler, that of the screen shown, is kept.
        /// </summary>
        public event Action BuildReport { add { m_BuildReport = value; } remove { m_BuildReport -= value; } }
        /// <summary>
        /// Holds one handler at most, since the event's add accessor overwrites it rather than
        /// combining.
        /// </summary>
        Action m_BuildReport;
        
        /// <summary>
        /// Opened from the running program's own config file; SetAppSettingsValue edits and saves
        /// it.
        /// </summary>
        Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        

       public string StartHour
        {
            get { return m_startHour; }
            set { m_startHour = value; }
        }
        public string StartMinute 
        {
            get { return m_startMinute; }
            set { m_startMinute = value; }
        }
        public string EndHour
        {
            get { return m_endHour; }
            set { m_endHour =value; }
        }
        public string EndMinute
        {
            get { return m_endMinute; }
            set { m_endMinute = value; }
        }

        /// <summary>
        /// Only the date part of these values reaches the range; UpdateReport takes the time of day
        /// from the hour and minute properties.
        /// </summary>
        public DateTime DateStart { get { return dtpStart.Value; } set { dtpStart.Value = value; } }
        public DateTime DateEnd { get { return dtpEnd.Value; } set { dtpEnd.Value = value; } }
        #region SelectedLanvatiaDepartment (get/set)
        CLanvatiaDepartment m_SelectedLanvatiaDepartment = null;
        public CLanvatiaDepartment SelectedLanvatiaDepartment
        {
            get
            {
                return m_SelectedLanvatiaDepartment;
            }
            set
            {
                m_SelectedLanvatiaDepartment = value;
            }
        }
        #endregion

        #region SelectedEmployee (get/set)
        CLanvatiaEmployee m_SelectedLanvatiaEmployee = null;
        public CLanvatiaEmployee SelectedEmployee
        {
            get
            {
                return m_SelectedLanvatiaEmployee;
            }
            set
            {
                m_SelectedLanvatiaEmployee = value;
            }
        }
        #endregion
      

        /// <summary>
        /// Employee IDs of the entries in the loaded user report list, in list order, or null while
        /// nothing has been loaded.
        /// </summary>
        public List<int> LogEntries
        {
            get
            {
                if (logEntries != null)
                    return logEntries.UserReportList.Select(x => x.LanvatiaEmployee.LanvatiaEmployeeID).ToList();
                return null;
            }
        }

        public BiostarLogEntries myLogEntries
        {
            get { return logEntries; }
        }
        /// <summary>
        /// Needs a finished load; before one, logEntries is null and reading this throws.
        /// </summary>
        public List<ReportUser> UserReportList
        {
            get { return logEntries.UserReportList; }
        }

        #endregion

        #region ctor
        public ucReportData()
        {
            InitializeComponent();

            SetDefaultHourMinutes();
            // Subscribed before SelectData adds bgwMain_SelectDataCompleted, so on completion this
            // handler binds the grid first and SelectDataCompleted listeners see the loaded data.
            bgwMain.ProgressChanged += new ProgressChangedEventHandler(bgwMain_ProgressChanged);
            bgwMain.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwMain_RunWorkerCompleted);

            string Date_From = CSetting.GetValue("DateFrom", g_Login.CurrentUser.LanvatiaUserID);
            string Date_To = CSetting.GetValue("DateTo", g_Login.CurrentUser.LanvatiaUserID);

            DateTime startDateDate;DateTime endDateDate;
    
                DateTimeFormatInfo dateTimeFormatInfo = new DateTimeFormatInfo();
                dateTimeFormatInfo.LongDatePattern = "dd-MM-yyyy hh:mm:ss tt";
                // Each saved date is tried first in the fixed "dd-MM-yyyy hh:mm:ss tt" form, then
                // with DateTime.Parse in the current culture, the form SaveSettings writes through
                // Convert.ToString. If Parse throws, the setting is overwritten with today's short
                // date and the picker shows the current time.
                try
                {
                    if (!DateTime.TryParseExact(Date_From, "dd-MM-yyyy hh:mm:ss tt", 
                        dateTimeFormatInfo,DateTimeStyles.AllowInnerWhite,out startDateDate ))
                    { startDateDate = DateTime.Parse(Date_From); }
                } 
                catch (Exception ex) { CSetting.SetValue("DateFrom", g_Login.CurrentUser.LanvatiaUserID, DateTime.Now.ToShortDateString()); startDateDate = DateTime.Now; } 
                try
                {
                    if (!DateTime.TryParseExact(Date_To,"dd-MM-yyyy hh:mm:ss tt", 
                        dateTimeFormatInfo, DateTimeStyles.AllowInnerWhite,out endDateDate))
                    { endDateDate = DateTime.Parse(Date_To); }
                }
                catch (Exception ex) { CSetting.SetValue("DateTo", g_Login.CurrentUser.LanvatiaUserID, DateTime.Now.ToShortDateString()); endDateDate = DateTime.Now; } 
           
            dtpStart.Value = startDateDate; dtpEnd.Value = endDateDate;
        }

        /// <summary>
        /// Each combo's SelectedItem is bound to the matching property, so a pick in the list
        /// updates the string UpdateReport reads; the saved per-user values are then loaded into
        /// those properties.
        /// </summary>
        private void SetDefaultHourMinutes()
        {
            // populate comboboxes
            cbFromHour.DataSource = g_GlobalData.HoursList;
            cbFromHour.DataBindings.Add( new Binding ("SelectedItem",this, "StartHour"));
            cbToHour.DataSource = g_GlobalData.HoursList;
            cbToHour.DataBindings.Add( new Binding ("SelectedItem",this, "EndHour"));

            cbFromMinute.DataSource = g_GlobalData.MinutesList;
            cbFromMinute.DataBindings.Add( new Binding ("SelectedItem",this, "StartMinute"));
            cbToMinute.DataSource = g_GlobalData.MinutesList;
            cbToMinute.DataBindings.Add (new Binding ("SelectedItem",this, "EndMinute"));

            StartHour = CSetting.GetValue ("Hour_From", g_Login.CurrentUser.LanvatiaUserID);
            EndHour = CSetting.GetValue ("Hour_To", g_Login.CurrentUser.LanvatiaUserID);
            StartMinute = CSetting.GetValue ("Minute_From", g_Login.CurrentUser.LanvatiaUserID);
            EndMinute = CSetting.GetValue ("Minute_To", g_Login.CurrentUser.LanvatiaUserID);
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// An exception thrown in DoWork, such as Int32.Parse rejecting an hour string, arrives
        /// here as e.Error; in that case, or when no entries were built, the handler only shows any
        /// message, hides the busy controls and returns.
        /// </summary>
        void bgwMain_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null || logEntries == null)
            {
                if (e.Error != null)
                    MessageBox.Show(e.Error.Message);
                lblBusy.Visible = false;
                pbMain.Visible = false;
                btnCancel.Visible = false;
                return;
            }
            dgvResults.DataBindings.Clear();
            // The grid's DataSource is bound to the GetDataTable property of logEntries; when that
            // binding completes, dgvResults_DataBindingComplete colours the rows again.
            dgvResults.DataBindings.Add(new Binding("DataSource", logEntries, "GetDataTable"));
            dgvResults.DataBindingComplete +=new DataGridViewBindingCompleteEventHandler(dgvResults_DataBindingComplete);
            UpdateColours();
            
            // The warnings panel shows the additional warnings, a dashed separator line, then the
            // loader's own warnings; Save Warnings writes this same text.
            lblWarning.Text = logEntries.AdditionalWarnings + "\r\n--------------------------------------------\r\n" + logEntries.Warnings;


            // Build Report can be clicked only when the load produced at least one row.
            if (logEntries.GetDataTable.Rows.Count > 0)
                btnBuildReport.Enabled = true;
            else
                btnBuildReport.Enabled = false;


            lblBusy.Visible = false;
            pbMain.Visible = false;
            btnCancel.Visible = false;
        }

        /// <summary>
        /// A report of 1 is an ordinary step; any other value is taken as a new total, becoming the
        /// bar's Maximum and being appended to the busy text. For example ReportProgress(250) turns
        /// "Building Data..." into "Building Data...250" and sets Maximum to 250, after which each
        /// report of 1 moves the bar one step, as Step is 1. When the value reaches the maximum it
        /// wraps to 0.
        /// </summary>
        void bgwMain_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pbMain.PerformStep();
            if (e.ProgressPercentage != 1)
            {
                lblBusy.Text += e.ProgressPercentage;
                pbMain.Maximum = e.ProgressPercentage;
            }
            if (pbMain.Value >= pbMain.Maximum)
                pbMain.Value = 0;
            
        }

        void dgvResults_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Binding the grid counts as one more step on the bar. The rows are new, so they are
            // coloured again.
            pbMain.PerformStep();
            UpdateColours();
        }
        #endregion
        
        #region Methods
        /// <summary>
        /// Expects the bound table to have every column named here; the name indexer gives null for
        /// a missing column, and setting Width on that would throw.
        /// </summary>
        private void UpdateColours()
        {
            if (dgvResults.Columns.Count > 0)
            {
                dgvResults.Columns["LanvatiaEmployeeID"].Width = 50;
                dgvResults.Columns["FirstnameAndSurname"].Width = 200;
                dgvResults.Columns["Shift"].Width = 150;
                dgvResults.Columns["LoggedTime"].Width = 150;
                dgvResults.Columns["Computed_Time"].Width = 150;
                dgvResults.Columns["nTNAEvent"].Width = 75;
                dgvResults.Columns["nReaderIdn"].Width = 75;
                dgvResults.Columns["Deleted"].Visible = false;
                dgvResults.Columns["Duration"].Width = 60;


                // A row with no Shift value gets the invalid style, one whose nTNAEvent is "0"
                // gets the start style, and any other gets the end style; for example a row with a
                // Shift and nTNAEvent 1 gets styleEnd.
                foreach (DataGridViewRow oRow in dgvResults.Rows)
                {
                    if (oRow.Cells["Shift"].Value == null || oRow.Cells["Shift"].Value.ToString() == "")
                        oRow.DefaultCellStyle = styleInvalid;
                    else if (oRow.Cells["nTNAEvent"].Value != null && oRow.Cells["nTNAEvent"].Value.ToString() == "0")
                        oRow.DefaultCellStyle = styleStart;
                    else
                        oRow.DefaultCellStyle = styleEnd;
                }
            }
            
        }

        #endregion
        

        #region Config settings
        /// <summary>
        /// Adds the key or overwrites its value, saves only modified settings to the config file,
        /// then refreshes the appSettings section so later ConfigurationManager.AppSettings reads
        /// see the new value.
        /// </summary>
        private void SetAppSettingsValue(string key, string value)
        {
            if (config.AppSettings.Settings[key] == null)
            {
                config.AppSettings.Settings.Add(new KeyValueConfigurationElement(key, value));
            }
            else
            {
                config.AppSettings.Settings[key].Value = value;
            }

            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        #endregion

        #region LOAD_FORM

        private void ucReportData_Load(object sender, EventArgs e)
        {
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            SelectData();
        }

        public bool SelectAll { get; set; }

        public bool SelectDepartment { get; set; }

        public bool SelectEmployee { get; set; }

        /// <summary>
        /// Stores the current range under the logged-in user's id, with dates written by
        /// Convert.ToString in the current culture's format. The department or employee id is
        /// stored only in its matching mode and when one is selected; the no-department message
        /// does not stop the save.
        /// </summary>
        private void SaveSettings()
        {
            CSetting.SetValue("Hour_From", g_Login.CurrentUser.LanvatiaUserID, StartHour);
            CSetting.SetValue("Hour_To", g_Login.CurrentUser.LanvatiaUserID, EndHour);
            CSetting.SetValue("Minute_From", g_Login.CurrentUser.LanvatiaUserID, StartMinute);
            CSetting.SetValue("Minute_To", g_Login.CurrentUser.LanvatiaUserID, EndMinute);
            CSetting.SetValue("DateFrom", g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(DateStart));
            CSetting.SetValue("DateTo", g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(DateEnd));

            if (g_Login.CurrentUser.LanvatiaUserLanvatiaDepartments.Count == 0)
            {
                MessageBox.Show("There is no department linked to your account. Please contact your system administrator.");
            }

            
            if (SelectDepartment
                && SelectedLanvatiaDepartment!=null)
                CSetting.SetValue("LanvatiaDepartmentID", g_Login.CurrentUser.LanvatiaUserID, SelectedLanvatiaDepartment.LanvatiaDepartmentID.ToString());

            if (SelectEmployee
                && SelectedEmployee != null)
                CSetting.SetValue("EmployeeId", g_Login.CurrentUser.LanvatiaUserID, SelectedEmployee.LanvatiaEmployeeID.ToString());
        }
        

        #endregion

#region SelectData event handling
        /// <summary>
        /// Called by the Select button without a list, or by other code passing an export batch
        /// list that UpdateReport forwards to the loader.
        /// </summary>
        public void SelectData(CExportBatchLanvatiaDepartmentList ebdl = null)
        {
            m_ExportBatchDepartmentList = ebdl;
            
            // save settings
            SaveSettings();

            dgvResults.DataBindings.Clear();

            lblBusy.Visible = true;
            pbMain.Visible = true;
            btnCancel.Visible = false;
            lblBusy.Text = "Building Data...";
            pbMain.Value = 0;

            // Scope ids for UpdateReport, where -1 leaves a dimension unset. Employee mode sets
            // iUser to the employee's id, or 0 with none picked, and leaves iDept at -1;
            // department mode does the same for iDept; with neither mode both become 0. For
            // example department mode with department 12 picked gives iDept 12 and iUser -1.
            iUser = -1;
            iDept = -1;

            if (SelectEmployee)
            {
                if (SelectedEmployee != null)
                    iUser = SelectedEmployee.LanvatiaEmployeeID;
                else
                    iUser = 0;
            }
            else if (SelectDepartment)
            {
                if (SelectedLanvatiaDepartment != null)
                    iDept = SelectedLanvatiaDepartment.LanvatiaDepartmentID;
                else
                    iDept = 0;
            }
            else
            {
                iDept = 0;
                iUser = 0;
            }
            
            // Removing before adding keeps a single subscription however often SelectData is
            // called.
            bgwMain.RunWorkerCompleted -= bgwMain_SelectDataCompleted;
            bgwMain.RunWorkerCompleted += bgwMain_SelectDataCompleted;
            try
            {
                // While the worker is still running, RunWorkerAsync throws
                // InvalidOperationException, which is swallowed, so the running load goes on; the
                // settings are saved and the busy controls reset either way.
                bgwMain.RunWorkerAsync();
            }
            catch (Exception) { }
            }//select data

                /// <summary>
                /// Raised only after a successful load, once the grid has been bound by the handler
                /// added in the constructor.
                /// </summary>
                public event Action SelectDataCompleted;

                private void bgwMain_SelectDataCompleted(object sender, RunWorkerCompletedEventArgs e)
                {
                    // A failed load has no data to build from; bgwMain_RunWorkerCompleted shows the error.
                    if (e.Error != null || logEntries == null)
                        return;
                    if (SelectDataCompleted != null)
                        SelectDataCompleted();
                }

                /// <summary>
                /// Runs on a worker thread; an exception here is handed to both completed handlers
                /// as e.Error.
                /// </summary>
                private void bgwMain_DoWork_1(object sender, DoWorkEventArgs e)
                {
                    UpdateReport(iDept, iUser);
                }
#endregion


#region Update Report

        /// <summary>
        /// Scope ids set by SelectData just before the worker starts and read once by
        /// bgwMain_DoWork_1.
        /// </summary>
        int iDept;
        int iUser;
        /// <summary>
        /// Builds the range from the date part of each picker plus the hour and minute strings,
        /// with seconds 0: a start hour "07" and minute "30" give 07:30:00 on the start day, and an
        /// end of "23" and "59" gives 23:59:00 on the end day. The loader also gets bgwMain, which
        /// it can use to report progress. A non-numeric hour or minute makes Int32.Parse throw,
        /// ending the run with an error.
        /// </summary>
        private void UpdateReport(int DeptId, int UserId)
        {
            styleStart.BackColor = System.Drawing.ColorTranslator.FromHtml("#DAEDD8");
            styleEnd.BackColor = System.Drawing.ColorTranslator.FromHtml("#EDD8D8");

            styleInvalid.BackColor = System.Drawing.ColorTranslator.FromHtml("#7D7D7D");
            styleInvalid.ForeColor = Color.White;

            if (m_startHour == "")
                m_startHour = "0";
            if (m_startMinute == "")
                m_startMinute = "0";
            if (m_endHour == "")
                m_endHour = "0";
            if (m_endMinute == "")
                m_endMinute = "0";

            if (m_ExportBatchDepartmentList != null)
                logEntries = new BiostarLogEntries(
                    new DateTime(dtpStart.Value.Year, dtpStart.Value.Month, dtpStart.Value.Day, Int32.Parse(m_startHour), Int32.Parse(m_startMinute), 0),
                    new DateTime(dtpEnd.Value.Year, dtpEnd.Value.Month, dtpEnd.Value.Day, Int32.Parse(m_endHour), Int32.Parse(m_endMinute), 0),
                    DeptId, UserId, bgwMain, false, m_ExportBatchDepartmentList);
            else
                logEntries = new BiostarLogEntries(
                    new DateTime(dtpStart.Value.Year, dtpStart.Value.Month, dtpStart.Value.Day, Int32.Parse(m_startHour), Int32.Parse(m_startMinute), 0),
                    new DateTime(dtpEnd.Value.Year, dtpEnd.Value.Month, dtpEnd.Value.Day, Int32.Parse(m_endHour), Int32.Parse(m_endMinute), 0),
                    DeptId, UserId, bgwMain, false, null);
        }
#endregion

        #region Event Handlers
        /// <summary>
        /// Runs the handler of the screen that last subscribed to BuildReport; the button is
        /// enabled only after a load that produced rows.
        /// </summary>
        private void btnBuildReport_Click_1(object sender, EventArgs e)
        {
            if (m_BuildReport != null)
                m_BuildReport();
        }

        /// <summary>
        /// Only sets the worker's cancellation request; the load stops only if the loader, which
        /// holds bgwMain, checks it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            bgwMain.CancelAsync();
        }

        /// <summary>
        /// The text is written in the FileOk handler, so only when the user confirms a file name;
        /// cancelling the dialog writes nothing.
        /// </summary>
        private void btnSaveException_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd = new SaveFileDialog();

            sfd.Filter = "TXT|*.txt";
            sfd.FileOk += ((object ss, CancelEventArgs ee) =>
                {
                    File.WriteAllText(sfd.FileName, lblWarning.Text);
                });

            sfd.ShowDialog();
        }

        private void cbFromHour_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
