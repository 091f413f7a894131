/*
 * Runs the application's main window: at load it passes through a splash, the database probe, the
 * licence and client key checks and a login, then shows one user control at a time in panContent
 * for whichever menu item or home-screen button is clicked. Menu visibility follows g_Login
 * permissions and is recomputed after each login and whenever g_Login raises ReloadAccess. A
 * BioStar time sync runs on a BackgroundWorker at start-up, on demand, and ten minutes after each
 * previous run finishes; its progress reports drive the ucSyncBiostarTimeProgress panel through a
 * phase code kept in fields. A separate one-second countdown, started through
 * g_GlobalData.TimerRestarted when AutoSync is on, writes the time left to lblAutoUpdate through
 * the TimerUpdated event. Extra menu items are built from the Menu folder beside the executable
 * and open their files with Process.Start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.ComponentModel;
using LANVATIA;
using ReportLibrary;
using LANVATIA.Class;
using LANVATIA.Class.CustomEntities;
using System.Diagnostics;
using LANVATIA.Reports;
using LANVATIA.edit_forms;
using LANVATIA.Class.Global;

using LANVATIA.Sync_BioStarLogEntries;

namespace LANVATIA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Count reported while the sync is in phase 1, the entries still to synchronize; it is
        /// shown in brackets in the headings of phases 3 to 5.
        /// </summary>
        int m_BiostarTimeSyncTotalEntriesRemaining = 0;
        /// <summary>
        /// Count reported while the sync is in phase 2, the entries loaded; it is shown first in
        /// the same headings.
        /// </summary>
        int m_BiostarTimeSyncTotalEntries = 0;
        /// <summary>
        /// m_BiostarTimeSyncStatus holds the last phase code, 1 to 7, taken from a negative
        /// progress report, and decides how the next plain count is read; it is not reset when a
        /// new run starts. The other two keep the department and employee totals as denominators
        /// for the matching progress lines.
        /// </summary>
        int m_BiostarTimeSyncStatus = 0, m_BiostarDepartments = 0, m_BiostarEmployees = 0;
        /// <summary>
        /// Set while a BioStar sync worker is in flight. It is read and written only on the UI
        /// thread, in SyncBiostarTime and in the worker's completion handler, so overlapping start
        /// requests from the timer, the menu or the home button just return.
        /// </summary>
        bool m_BiostarSyncRunning = false;

        public frmMain()
        {
            InitializeComponent();

            // IsOnline starts false and is set true only when the probe query below returns
            // without throwing.
            LANVATIA.Class.Global.g_GlobalData.IsOnline = false;
            try
            {
                CAccess access = new CAccess();
                // Any query on TB_User serves as the connection test; the rows it returns are not
                // used.
                access.ExecuteSelect("Select * from TB_User");
                LANVATIA.Class.Global.g_GlobalData.IsOnline = true;

            }
            catch (Exception exx)
            {
                // The exception text is passed on so the user sees why the connection failed
                // before deciding whether to edit the connection string.
                SetupDatabase(exx.Message);
            }
        }

        /// <summary>
        /// Returns true only when the user answers Yes and the setup dialog then reports Success;
        /// answering No, or leaving the dialog without success, returns false.
        /// </summary>
        public bool SetupDatabase(string sMessage)
        {
            if (MessageBox.Show("Error connecting to the database. Would you like to change the connection string now?\r\n\r\n" + sMessage, "Database Connection Error", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                LANVATIA.General.frmSetupDatabase frm = new LANVATIA.General.frmSetupDatabase();
                frm.ShowDialog();
                if (frm.Success)
                {
                    return true;
                }
            }

            return false;
        }
        #region " Global Modules "
        /// <summary>
        /// Application name that SetTitle puts in front of every window title.
        /// </summary>
        string sName = "LANVATIA";

        /// <summary>
        /// frmMain_Load ends the application when this is false; it starts true.
        /// </summary>
        bool SUCCESS = true;
        #endregion

        #region " Form Events "
        LANVATIA.Update_Registration.frmEnterClientKey frmRegisterProduct = new LANVATIA.Update_Registration.frmEnterClientKey();

        /// <summary>
        /// Runs start-up in a fixed order: splash, dynamic menu, licence, client key, the SUCCESS
        /// flag, login, change log, company details prompt, countdown wiring and the first BioStar
        /// sync. Several steps are modal dialogs, so each must be closed before the next begins.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {
                LANVATIA.General.frmAbout AboutForm = new LANVATIA.General.frmAbout();
                // The about form acts as a splash and is modal, so nothing below runs until it is
                // closed; a failure to show it is reported and start-up goes on.
                AboutForm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error loading splash. " + ex.Message);
            }

            //Load the dynamics menu based on what is in the menu folder
            try
            {
                // These items are added before login, and UpdateMenuAccessControl does not touch
                // them, so they stay visible for every user.
                LoadDynamicMenu();
            }
            catch (Exception eff)
            {
                MessageBox.Show("Failed to load the dynamic menu. " + eff.Message, "Dynamic Menu Error");
            }

            ValidateAccount();
            // An empty ClientKey setting ends the application. The licence check above runs first.
            // Application.Exit does not leave this handler, so it returns too.
            if (CSetting.GetValue("ClientKey") == "")
            {
                Application.Exit();
                return;
            }

            if (SUCCESS == false)
            {
                Application.Exit();
                return;
            }

            // Login is modal; the permission wiring and the per-user change log below depend on
            // the user it establishes.
            ShowLogin();

            // Subscribed once here so that whenever g_Login raises ReloadAccess the menu
            // visibility is recomputed for the current user.
            LANVATIA.Class.CustomEntities.g_Login.ReloadAccess += delegate() { UpdateMenuAccessControl(); };
            // Must run after login because it keys its seen flag by the logged-in user's
            // LanvatiaUserID.
            LoadChangeLog();
            // The prompt appears while UpdatedCompanyLogo is empty or "0", and on every start
            // while DEMO is "1".
            if ((CSetting.GetValue("UpdatedCompanyLogo") == "" || CSetting.GetValue("UpdatedCompanyLogo") == "0" || CSetting.GetValue("DEMO") == "1"))
            {
                if (MessageBox.Show("You have not yet updated your Company Logo and Details. Would you like to do so now?", "Update Company Details", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The company details editor is opened as a modal frmEditUC in CompanyDetails
                    // mode rather than as a panel screen, so start-up waits for it.
                    LANVATIA.Sync_BioStarLogEntries.frmEditUC frm = new Sync_BioStarLogEntries.frmEditUC(Sync_BioStarLogEntries.frmEditUC.EditType.CompanyDetails);
                    frm.ShowDialog();
                }
            }

            // tmrCountdown_Tick raises TimerUpdated without a null check, so this subscription has
            // to be in place before the TimerRestarted handler below can start the countdown
            // timer.
            TimerUpdated += delegate(string s) { lblAutoUpdate.Text = s; };
            // Each time g_GlobalData raises TimerRestarted, the current AutoSync value is applied
            // again: when on, the countdown label and its toggle button are shown and the
            // one-second timer is started; when off, both are hidden.
            LANVATIA.Class.Global.g_GlobalData.TimerRestarted += delegate()
            {
                if (LANVATIA.Class.Global.g_GlobalData.AutoSync)
                {
                    // Removing the handler before adding it keeps exactly one Tick subscription
                    // however often the timer is restarted; removing a handler that was never
                    // added does nothing.
                    tmrCountdown.Tick -= new System.EventHandler(tmrCountdown_Tick);
                    // One tick per second, matching the single decrement of SecondsRemaining in
                    // each tick.
                    tmrCountdown.Interval = 1000;
                    tmrCountdown.Tick += new System.EventHandler(tmrCountdown_Tick);
                    tmrCountdown.Start();

                    lblAutoUpdate.Visible = true;
                    btnCloseAutoUpdateInfo.Visible = true;
                }
                else
                {
                    // The timer is not stopped here; its ticks change nothing while AutoSync is
                    // off because tmrCountdown_Tick checks AutoSync again.
                    lblAutoUpdate.Visible = false;
                    btnCloseAutoUpdateInfo.Visible = false;

                }
            };
            LANVATIA.Class.Global.g_GlobalData.ShowUpdater();

            // The refresh timer gets its handler and interval here but is not started; the
            // completion handler of the sync below starts it, so the ten minutes count from the
            // end of each run, not from its start.
            tmrRefreshFromBiostar.Tick += new System.EventHandler(tmrRefreshFromBiostar_Tick);
            tmrRefreshFromBiostar.Interval = 600000; // 10 Minutes
            // First BioStar sync of the session, started once the window and its timers are set
            // up.
            SyncBiostarTime();
        }

        /// <summary>
        /// Both are Windows Forms timers, so their Tick handlers run on the UI thread and can touch
        /// controls and the sync flag directly.
        /// </summary>
        Timer tmrRefreshFromBiostar = new Timer();
        Timer tmrCountdown = new Timer();
        /// <summary>
        /// Shared by start-up and Logout. A failed login requests exit and returns; otherwise the
        /// global lists are reloaded, then the new user's menu permissions are applied and the home
        /// screen is shown, so the menu and home buttons match that user.
        /// </summary>
        public void ShowLogin()
        {
            LANVATIA.General.frmLogin frm = new LANVATIA.General.frmLogin();
            frm.ShowDialog();
            if (frm.SUCCESS == false)
            {
                Application.Exit();
                return;
            }

            try
            {
                // A load failure is reported but does not stop the access control and home screen
                // steps below.
                LANVATIA.Class.Global.g_GlobalData.LoadAllLists();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error loading data. " + ex.Message);
            }
            
            UpdateMenuAccessControl();
            LoadHome();

            
        }

        /// <summary>
        /// Each tick starts a sync; SyncBiostarTime stops this timer for the length of the run, so
        /// ticks do not pile up behind a slow sync.
        /// </summary>
        private void tmrRefreshFromBiostar_Tick(object sender, EventArgs e)
        {
            SyncBiostarTime();
        }

        private void SyncBiostarTime()
        {
            // A request made while a run is in flight is dropped, not queued.
            if (m_BiostarSyncRunning)
            {
                return;
            }
            m_BiostarSyncRunning = true;
            // Stopping the timer before the worker starts means the next tick comes ten minutes
            // after completion, when the completion handler starts it again.
            tmrRefreshFromBiostar.Stop();

            // A fresh sync object and a fresh worker are created for each run.
            Sync_BioStarLogEntries.Sync_BiostarTimeEntries BiostarSync = new Sync_BiostarTimeEntries();

            ucSyncBiostarTimeProgress.Visible = true;
            BackgroundWorker bwBiostarTimeSync = new BackgroundWorker();
            // Must be true before RunWorkerAsync, or ReportProgress inside SyncBiostar throws
            // InvalidOperationException.
            bwBiostarTimeSync.WorkerReportsProgress = true;
            // RunWorkerCompleted is raised on the UI thread because the worker is started from it,
            // so it can hide the panel and start the timer directly. It also runs when SyncBiostar
            // throws, so the ten-minute cycle resumes after a failed run, whose error is shown.
            bwBiostarTimeSync.RunWorkerCompleted += new RunWorkerCompletedEventHandler((s, ee) =>
            {
                ucSyncBiostarTimeProgress.Visible = false;
                if (ee.Error != null)
                    MessageBox.Show(ee.Error.Message, "BioStar Sync Error");
                m_BiostarSyncRunning = false;
                tmrRefreshFromBiostar.Start();
            });
            // The worker itself is handed to SyncBiostar so it can call ReportProgress; those
            // reports arrive in bwBiostarTimeSync_ProgressChanged on the UI thread.
            bwBiostarTimeSync.DoWork += new DoWorkEventHandler((s, ee) => { BiostarSync.SyncBiostar(bwBiostarTimeSync); });
            bwBiostarTimeSync.ProgressChanged += new ProgressChangedEventHandler(bwBiostarTimeSync_ProgressChanged);
            bwBiostarTimeSync.RunWorkerAsync();

        }

        /// <summary>
        /// Decodes the sync's progress reports. Reports whose UserState is "DepartmentsTotal",
        /// "DepartmentsProgress", "UsersTotal" or "UsersProgress" are counts for those stages and
        /// are checked first. Otherwise a ProgressPercentage of -1 to -7 or -100 is a code that
        /// sets the heading, and any other value is a count read according to the current phase, so
        /// ProgressPercentage carries counts and codes, not percentages.
        /// </summary>
        private void bwBiostarTimeSync_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState != null && e.UserState.ToString() == "DepartmentsTotal")
            {
                ucSyncBiostarTimeProgress.HeadingText = "Synchronizing Departments.";
                ucSyncBiostarTimeProgress.ProgressText = "Total: " + e.ProgressPercentage + " departments.";
                // Stored so the following DepartmentsProgress reports can print n of total; a
                // total of 12 followed by progress 5 shows "5 of 12 departments.".
                m_BiostarDepartments = e.ProgressPercentage;
            }
            else
                if (e.UserState != null && e.UserState.ToString() == "DepartmentsProgress")
                {
                    ucSyncBiostarTimeProgress.ProgressText = e.ProgressPercentage + " of " + m_BiostarDepartments + " departments.";
                }
                else
                    if (e.UserState != null && e.UserState.ToString() == "UsersTotal")
                    {
                        ucSyncBiostarTimeProgress.HeadingText = "Synchronizing Employees.";
                        ucSyncBiostarTimeProgress.ProgressText = "Total: " + e.ProgressPercentage + " employes.";
                        // Same pattern for employees: UsersTotal 80 followed by UsersProgress 30
                        // shows "30 of 80 employees.".
                        m_BiostarEmployees = e.ProgressPercentage;
                    }
                    else
                        if (e.UserState != null && e.UserState.ToString() == "UsersProgress")
                        {
                            ucSyncBiostarTimeProgress.ProgressText = e.ProgressPercentage + " of " + m_BiostarEmployees + " employees.";
                        }
                        else
            if (e.ProgressPercentage == -1)
            {
                // Codes -1 to -7 set the status that tells the next plain count what it means;
                // -100 only changes the text and keeps the previous status.
                m_BiostarTimeSyncStatus = 1;
                ucSyncBiostarTimeProgress.HeadingText = "Loading BioStar data...";
                ucSyncBiostarTimeProgress.ProgressText = "";
            }
            else
                if (e.ProgressPercentage == -2)
                {
                    m_BiostarTimeSyncStatus = 2;
                    ucSyncBiostarTimeProgress.HeadingText = "BioStar data loaded.";
                    ucSyncBiostarTimeProgress.ProgressText = "";
                }
                else
                    if (e.ProgressPercentage == -3)
                    {
                        m_BiostarTimeSyncStatus = 3;
                        // Headings for phases 3 to 5 reuse the counts captured in phases 1 and 2,
                        // so they show whatever those fields hold, which may come from an earlier
                        // run if phases 1 and 2 sent no count this time.
                        ucSyncBiostarTimeProgress.HeadingText = "Reading " + m_BiostarTimeSyncTotalEntries + " (" + m_BiostarTimeSyncTotalEntriesRemaining + ")";
                        ucSyncBiostarTimeProgress.ProgressText = "";
                    }
                    else
                        if (e.ProgressPercentage == -4)
                        {
                            m_BiostarTimeSyncStatus = 4;
                            ucSyncBiostarTimeProgress.HeadingText = "Saving " + m_BiostarTimeSyncTotalEntries + " (" + m_BiostarTimeSyncTotalEntriesRemaining + ")";
                            ucSyncBiostarTimeProgress.ProgressText = "";
                        }
                        else
                            if (e.ProgressPercentage == -5)
                            {
                                m_BiostarTimeSyncStatus = 5;
                                ucSyncBiostarTimeProgress.HeadingText = "Sync " + m_BiostarTimeSyncTotalEntries + " (" + m_BiostarTimeSyncTotalEntriesRemaining + ")";
                                ucSyncBiostarTimeProgress.ProgressText = "";
                            }
                            else
                                if (e.ProgressPercentage == -6)
                                {
                                    m_BiostarTimeSyncStatus = 6;
                                    ucSyncBiostarTimeProgress.HeadingText = "Saving sync settings...";
                                    ucSyncBiostarTimeProgress.ProgressText = "";
                                }
                                else
                                    if (e.ProgressPercentage == -7)
                                    {
                                        m_BiostarTimeSyncStatus = 7;
                                        ucSyncBiostarTimeProgress.HeadingText = "Sync Completed.";
                                        ucSyncBiostarTimeProgress.ProgressText = "";
                                    }
                                    else
                                        if (e.ProgressPercentage == -100)
                                        {
                                            ucSyncBiostarTimeProgress.HeadingText = "No records to synchronize.";
                                            ucSyncBiostarTimeProgress.ProgressText = "";
                                        }
                                        else
            {
                // Worked sequence: -1 then 250 sets remaining to 250; -2 then 240 sets the total
                // to 240 and shows "Synchronizing 240 (250)"; -3 shows "Reading 240 (250)" and a
                // following 17 shows "Read record 17". Counts arriving in phases 6 and 7 change
                // nothing.
                if (m_BiostarTimeSyncStatus == 1) // Get Total entries to synchronize
                {
                    m_BiostarTimeSyncTotalEntriesRemaining = e.ProgressPercentage;
                }
                else
                    if (m_BiostarTimeSyncStatus == 2) // Total entries loaded
                    {
                        m_BiostarTimeSyncTotalEntries = e.ProgressPercentage;
                        ucSyncBiostarTimeProgress.HeadingText = "Synchronizing " + m_BiostarTimeSyncTotalEntries + " (" + m_BiostarTimeSyncTotalEntriesRemaining + ")";
                    }
                    else
                        if (m_BiostarTimeSyncStatus == 3) // Reading entries
                        {
                            ucSyncBiostarTimeProgress.ProgressText = "Read record " + e.ProgressPercentage;
                        }
                        else
                            if (m_BiostarTimeSyncStatus == 4)//Saving entries
                            {
                                ucSyncBiostarTimeProgress.ProgressText = "Saved " + e.ProgressPercentage;
                            }
                            else
                                if (m_BiostarTimeSyncStatus == 5)//Sync entries
                                {
                                    ucSyncBiostarTimeProgress.ProgressText = "Synced " + e.ProgressPercentage;
                                }
            }

        }

        /// <summary>
        /// Lowers SecondsRemaining by one per tick and formats what is left for TimerUpdated. The
        /// seconds are turned into an expiry time from now and back into a TimeSpan, which is then
        /// split into days, hours, minutes and seconds.
        /// </summary>
        private void tmrCountdown_Tick(object sender, EventArgs e)
        {
            if (LANVATIA.Class.Global.g_GlobalData.AutoSync)
            {
                // SecondsRemaining lives in g_GlobalData, so the count is shared with whatever
                // code sets it; this handler only lowers it by one.
                LANVATIA.Class.Global.g_GlobalData.SecondsRemaining--;
                TimeSpan ts = new TimeSpan(0, 0, 0, LANVATIA.Class.Global.g_GlobalData.SecondsRemaining, 0);
                DateTime ExpiryDate = DateTime.Now;
                ExpiryDate = ExpiryDate.AddSeconds(ts.TotalSeconds);

                TimeSpan ExpiresIn = ExpiryDate.Subtract(DateTime.Now);
                // Examples: 90061 seconds is 1 day 1 hour 1 minute 1 second, TotalDays is about
                // 1.04, so the text is "1 d(s) 1 h(s) 1 m(s)" and the seconds are dropped. 3724
                // seconds falls to the next branch as "1 h(s) 2 m(s) 4 s(s)", and 125 seconds to
                // the last as "2 m(s) 5 s(s)".
                if (ExpiresIn.TotalDays > 1)
                {
                    TimerUpdated("Next BioStar Sync In:\r\n" + Math.Floor(ExpiresIn.TotalDays) + " d(s) " + ExpiresIn.Hours + " h(s) " + ExpiresIn.Minutes + " m(s) ");
                }
                else if ((ExpiresIn.Hours > 0))
                {
                    TimerUpdated("Next BioStar Sync In:\r\n" + ExpiresIn.Hours + " h(s) " + ExpiresIn.Minutes + " m(s) " + ExpiresIn.Seconds + " s(s)");
                }
                else
                {
                    TimerUpdated("Next BioStar Sync In:\r\n" + ExpiresIn.Minutes + " m(s) " + ExpiresIn.Seconds + " s(s)");
                }
            }
        }
        /// <summary>
        /// Raised once per countdown tick with the formatted text; frmMain_Load attaches the
        /// handler that writes it to lblAutoUpdate.
        /// </summary>
        public event Action<string> TimerUpdated;
        #endregion

        /// <summary>
        /// Builds extra menu entries from StartupPath\Menu, creating the folder when it is missing.
        /// Each direct subfolder becomes a new top-level item named after the folder, with one
        /// child per file inside it; deeper folders are not scanned. Files sitting directly in Menu
        /// become top-level items themselves. All of them are appended after the designer's items,
        /// so they appear at the right end of the menu bar.
        /// </summary>
        private void LoadDynamicMenu()
        {
            string sFolder = System.Windows.Forms.Application.StartupPath + "\\Menu";
            if (System.IO.Directory.Exists(sFolder) == false)
            {
                System.IO.Directory.CreateDirectory(sFolder);
            }
            foreach (String sFolderName in System.IO.Directory.GetDirectories(sFolder))
            {
                DirectoryInfo dir = new DirectoryInfo(sFolderName);
                var parentMenuDirectory = new ToolStripMenuItem();
                parentMenuDirectory.Text = dir.Name;

                foreach (FileInfo file in dir.GetFiles())
                {
                    // The label is the file name with its extension text removed, so "Rates.xlsx"
                    // becomes "Rates"; the full path is passed along to be opened on click.
                    AddMenuLink(parentMenuDirectory, file.Name.Replace(file.Extension, ""), file.FullName);
                }

                // A subfolder with no files still yields a top-level item, with an empty
                // drop-down.
                menuMain.Items.Add(parentMenuDirectory);
            }
            foreach (String sFileName in System.IO.Directory.GetFiles(sFolder))
            {
                FileInfo file = new FileInfo(sFileName);
                AddMenuLink(menuMain, file.Name.Replace(file.Extension, ""), file.FullName);
            }


        }

        /// <summary>
        /// The two AddMenuLink overloads differ only in where the item goes: this one nests it in a
        /// drop-down, the other puts it straight on the menu bar. The path is stored in Tag and
        /// read back when the item is clicked.
        /// </summary>
        private void AddMenuLink(ToolStripMenuItem menuParent, string sName, string sPath)
        {
            ToolStripMenuItem mnuChild = new ToolStripMenuItem();
            mnuChild.Text = sName;
            mnuChild.Tag = sPath;
            mnuChild.Click += delegate(object ss, EventArgs ee)
            {
                // Reads the path from Tag at click time, so whatever Tag holds then is what
                // Process.Start opens.
                Process.Start(mnuChild.Tag.ToString());
            };
            menuParent.DropDownItems.Add(mnuChild);
        }

        /// <summary>
        /// Top-level variant used for files lying directly in the Menu folder; clicking behaves the
        /// same as in the drop-down variant.
        /// </summary>
        private void AddMenuLink(MenuStrip parentMenu, string sName, string sPath)
        {
            ToolStripMenuItem mnuChild = new ToolStripMenuItem();
            mnuChild.Text = sName;
            mnuChild.Tag = sPath;
            mnuChild.Click += delegate(object ss, EventArgs ee)
            {
                Process.Start(mnuChild.Tag.ToString());
            };
            parentMenu.Items.Add(mnuChild);
        }
        #region " Menu Access Control "
        /// <summary>
        /// Sets Visible on designer menu items from the current user's permissions. Calls run in
        /// order and a later call for the same item overrides an earlier one. Items not listed
        /// here, such as Home, Change My Password, Logout and the Menu folder entries, keep their
        /// current visibility. Hiding a top-level item hides its whole drop-down whatever its
        /// children's settings.
        /// </summary>
        public void UpdateMenuAccessControl()
        {
            UpdateAccess(mnuSetup, Class.CustomEntities.g_Login.Permissions.Menu_Setup);
            UpdateAccess(mnuLeave, Class.CustomEntities.g_Login.Permissions.Menu_Leave);
            UpdateAccess(mnuReports, Class.CustomEntities.g_Login.Permissions.Menu_Reports);
            UpdateAccess(mnuExport, Class.CustomEntities.g_Login.Permissions.Menu_Export);
            UpdateAccess(mnuUserAccess, Class.CustomEntities.g_Login.Permissions.Menu_UserAccess);
            UpdateAccess(mnuStats, Class.CustomEntities.g_Login.Permissions.Menu_Stats);
            UpdateAccess(syncToolStripMenuItem, Class.CustomEntities.g_Login.Permissions.Menu_Sync);
            UpdateAccess(jobCostingToolStripMenuItem, Class.CustomEntities.g_Login.Permissions.Menu_JobCosting);



            // These three are set again in the Setup group further down, where EditShifts,
            // EditGroups and finally EditDepartmentRules decide their visibility, so the values
            // set here are overwritten.
            UpdateAccess(tsmSetup_Shifts, Class.CustomEntities.g_Login.Permissions.Shifts);
            UpdateAccess(tsmSetupGroups, Class.CustomEntities.g_Login.Permissions.Groups);
            UpdateAccess(tsmSetupDepartments, Class.CustomEntities.g_Login.Permissions.Departments);

            UpdateAccess(lvmLeave, Class.CustomEntities.g_Login.Permissions.Leave);
            UpdateAccess(lvmLeaveType, Class.CustomEntities.g_Login.Permissions.LeaveTypes);
            UpdateAccess(lvmReasonCodes, Class.CustomEntities.g_Login.Permissions.ReasonCodes);

            UpdateAccess(tsmDailyAttendanceRegister, Class.CustomEntities.g_Login.Permissions.DailyAttendanceRegisterReport);
            UpdateAccess(tsmAttendanceRegister, Class.CustomEntities.g_Login.Permissions.AttendanceRegisterReport);

            UpdateAccess(tsmEmployeeSummary, Class.CustomEntities.g_Login.Permissions.EmployeeSummaryReport);
            UpdateAccess(tsmEmployeeReport, Class.CustomEntities.g_Login.Permissions.EmployeeReportReport);
            UpdateAccess(tsmJobCostingReport, Class.CustomEntities.g_Login.Permissions.JobCostingReport);


            UpdateAccess(tsmExportBatches, Class.CustomEntities.g_Login.Permissions.ExportBatches);

            UpdateAccess(tsmExport, Class.CustomEntities.g_Login.Permissions.Export);


            UpdateAccess(mnuUserAccess_Users, Class.CustomEntities.g_Login.Permissions.UserAccessControl);
            UpdateAccess(mnuLog, Class.CustomEntities.g_Login.Permissions.UserAccessLog);


            UpdateAccess(mnuChangeClientKey, Class.CustomEntities.g_Login.Permissions.ChangeClientKey);
            UpdateAccess(mnuProxySettings, Class.CustomEntities.g_Login.Permissions.ProxySettings);



            UpdateAccess(mnuYearSummary, Class.CustomEntities.g_Login.Permissions.StatsMonthlySummary);
            UpdateAccess(mnuStatsDepartments, Class.CustomEntities.g_Login.Permissions.StatsDepartmentalSummary);

            UpdateAccess(mnuSyncVIPPayroll, Class.CustomEntities.g_Login.Permissions.VIPPayrollSync);
            UpdateAccess(mnuSyncBiostarTimeEntries, Class.CustomEntities.g_Login.Permissions.ImportExportTimeEntries);



            //Setup

            UpdateAccess(tsmSetup_Shifts, Class.CustomEntities.g_Login.Permissions.EditShifts);
            UpdateAccess(tsmSetupGroups, Class.CustomEntities.g_Login.Permissions.EditGroups);
            UpdateAccess(tsmSetupDepartments, Class.CustomEntities.g_Login.Permissions.EditDepartments);
            // Last of three calls on tsmSetupDepartments, so EditDepartmentRules alone decides
            // whether the Department Rules item shows.
            UpdateAccess(tsmSetupDepartments, Class.CustomEntities.g_Login.Permissions.EditDepartmentRules);


            UpdateAccess(mnuTimeEntries, Class.CustomEntities.g_Login.Permissions.EditTimeEntries);
            UpdateAccess(mnuLANVATIACommand, Class.CustomEntities.g_Login.Permissions.RunLanvatiaCommand);

            UpdateAccess(mnuBiostarSyncSetup, Class.CustomEntities.g_Login.Permissions.BiostarSyncSetup);

            UpdateAccess(mnuCompanyDetails, Class.CustomEntities.g_Login.Permissions.EditCompanyDetails);
            UpdateAccess(mnuCustomizeReportFields, Class.CustomEntities.g_Login.Permissions.CustomizeReportFields);


        }

        /// <summary>
        /// Visibility is the only property changed; the item is shown exactly when
        /// g_Login.HasAccess grants the permission and Enabled is left alone.
        /// </summary>
        public void UpdateAccess(ToolStripMenuItem item, Class.CustomEntities.g_Login.Permissions permission)
        {
            if (Class.CustomEntities.g_Login.HasAccess(permission))
            {
                item.Visible = true;
            }
            else
            {
                item.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// On a failed check this only requests exit and then returns normally to frmMain_Load,
        /// which carries on with its next checks.
        /// </summary>
        private void ValidateAccount()
        {
            LANVATIA.Class.Licence.CValidateLicence Validate = new Class.Licence.CValidateLicence();
            if (Validate.RunValidateLicence() == false)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Rebuilds the home screen from scratch on every call: a new MainButtons control whose
        /// button events are wired to the same loaders the menu uses, so a button and its menu item
        /// open the same screen. The control's own UpdateAccessControl runs before it is added to
        /// the panel.
        /// </summary>
        public void LoadHome()
        {
            SetTitle("Master Time and Integration");
            panContent.Controls.Clear();
            LANVATIA.edit_forms.MainButtons ctrl = new LANVATIA.edit_forms.MainButtons();
            ctrl.Dock = DockStyle.Top;

            //Reports
            ctrl.LoadBasicEmployeeReport += delegate() { LoadBasicEmployeeReport(); };
            ctrl.LoadBasicEmployeeSummary += delegate() { LoadBasicEmployeeSummary(); };


            ctrl.LoadShifts += delegate() { LoadShifts(); };
            ctrl.LoadGroups += delegate() { LoadGroups(); };
            ctrl.LoadDepartments += delegate() { LoadDepartments(); };


            ctrl.LoadAttendanceRegister += delegate() { LoadAttendanceRegister(); };
            ctrl.LoadTransactionExport += delegate() { LoadTransactionExport(); };

            ctrl.LoadEmployeeRecord += delegate() { LoadEmployeeTransaction(); };


            ctrl.LoadDailyAttendanceRegister += delegate() { LoadDailyAttendanceRegister(); };

            //Export
            ctrl.LoadExportSetup += delegate() { LoadExportSetup(); };
            ctrl.LoadExportBatches += delegate() { LoadExportBatches(); };
            ctrl.LoadExport += delegate() { LoadExport(); };

            //Leave
            ctrl.LoadLeave += delegate() { LoadLeave(); };
            ctrl.LoadLeaveTypes += delegate() { LoadLeaveTypes(); };
            ctrl.LoadReasonCodes += delegate() { LoadReasonCodes(); };
            ctrl.LoadLeaveExport += delegate() { LoadExportLeave(); };

            //Tna
            ctrl.LoadTnaReport += delegate() { LoadTnAEventReport(); };
            ctrl.LoadTnaSetup += delegate() { LoadTnAEvents(); };


            //User Control
            ctrl.LoadUserAccess += delegate() { LoadUserAccounts(); };

            ctrl.LoadBiostarLeaveSync += delegate() { LoadBiostarLeaveSync(); };

            ctrl.LoadEditDepartments += delegate() { LoadEditDepartments(); };
            ctrl.LoadEditEmployees += delegate() { LoadEditEmployees(); };

            ctrl.LoadEditTimeEntries += delegate() { LoadEditTimeEntries(); };

            ctrl.LoadBiostarSyncSetup += delegate() { LoadBioStarSyncSetup(); };

            ctrl.LoadSyncTimeEntries += delegate() { LoadSyncTimeEntries(); };

            ctrl.LoadCustomFields += delegate() { LoadCustomFields(); };
            ctrl.LoadCompanyDetails += delegate() { LoadCompanyDetails(); };

            ctrl.LoadDepartmentStats += delegate() { LoadStatsDepartments(); };
            ctrl.LoadYearlyStats += delegate() { LoadStatsYearSummary(); };
            ctrl.LoadEmployeeEfficiencyStats += delegate() { LoadEmployeeWorkloadSummary(); };


            ctrl.LoadVIPSync += delegate() { LoadSyncVIPPayroll(); };
            // The home sync button calls the same guarded SyncBiostarTime as the menu and the
            // timer, so it does nothing while a run is in progress.
            ctrl.LoadBioStarSync += delegate() { SyncBiostarTime(); };

            ctrl.LoadDatabaseConnection += delegate() { DisplaySetupDatabase(); };

            ctrl.LoadCustomReportFields += delegate() { LoadCustimizeReportFields(); };

            ctrl.UpdateAccessControl();
            panContent.Controls.Add(ctrl);

        }
        /// <summary>
        /// Every screen loader follows one pattern: set the title, create a new control, clear
        /// panContent and add the control, so only one screen is shown at a time and each visit
        /// starts from a new instance.
        /// </summary>
        public void LoadBasicEmployeeReport()
        {
            SetTitle("Basic Employee Report");
            LANVATIA.Reports.ucBasicEmployeeReport ctrl = new LANVATIA.Reports.ucBasicEmployeeReport();
            ctrl.Dock = DockStyle.Fill;
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        public void LoadBasicEmployeeSummary()
        {
            SetTitle("Basic Employee Summary");
            LANVATIA.Reports.ucBasicEmployeeSummary ctrl = new LANVATIA.Reports.ucBasicEmployeeSummary();
            ctrl.Dock = DockStyle.Fill;
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }

        /// <summary>
        /// Shows the same ucEmployeeManagement control as LoadEditEmployees; only the window title
        /// differs.
        /// </summary>
        public void LoadEmployeeManagement()
        {
            SetTitle("Manage Employees");
            LANVATIA.edit_forms.ucEmployeeManagement ctrl = new LANVATIA.edit_forms.ucEmployeeManagement();
            ctrl.Dock = DockStyle.Fill;
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        public void LoadSyncTimeEntries()
        {
            SetTitle("Sync Time Entries");

            LANVATIA.Export.ucSyncExportTimeEntries ctrl = new LANVATIA.Export.ucSyncExportTimeEntries();
            ctrl.Dock = DockStyle.Fill;
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);

        }
        public void LoadEditDepartments()
        {
            SetTitle("Edit Departments");

            LANVATIA.General.EditDepartment ctrl = new LANVATIA.General.EditDepartment();
            ctrl.Dock = DockStyle.Fill;
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);

        }
        public void LoadEditEmployees()
        {
            SetTitle("Edit Employees");
            LANVATIA.edit_forms.ucEmployeeManagement ctrl = new LANVATIA.edit_forms.ucEmployeeManagement();
            ctrl.Dock = DockStyle.Fill;
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }


        /// <summary>
        /// Screens that raise Closed, Close, Cancelled or Saved are wired back to LoadHome, so
        /// leaving them returns to the home buttons; the other screens stay until the user picks
        /// another.
        /// </summary>
        public void LoadCustomFields()
        {
            SetTitle("Custom Fields");
            LANVATIA.General.CustomFields.ucCustomFields ctrl = new LANVATIA.General.CustomFields.ucCustomFields();

            ctrl.Dock = DockStyle.Fill;
            ctrl.Closed += delegate() { LoadHome(); };
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        private void LoadUserAccounts()
        {
            SetTitle("User Access Control");
            LANVATIA.edit_forms.edit_useraccesscontrol ctrl = new LANVATIA.edit_forms.edit_useraccesscontrol();
            ctrl.Dock = DockStyle.Fill;
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        private void LoadCompanyDetails()
        {
            SetTitle("Company detail");
            LANVATIA.edit_forms.ucCompanyDetails ctrl = new LANVATIA.edit_forms.ucCompanyDetails();
            ctrl.Dock = DockStyle.Fill;
            ctrl.Closed += delegate() { LoadHome(); };
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        private void LoadBiostarLeaveSync()
        {
            SetTitle("Sync Biostar leave To LANVATIA");
            LANVATIA.Export.ucSyncBiostarLeaveToLanvatia ctrl = new LANVATIA.Export.ucSyncBiostarLeaveToLanvatia();
            ctrl.Dock = DockStyle.Fill;
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        private void LoadChangePassword()
        {
            SetTitle("User Access Control");
            LANVATIA.General.ChangeUserPassword ctrl = new LANVATIA.General.ChangeUserPassword();
            ctrl.Dock = DockStyle.Fill;
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        private void LoadTnAEventReport()
        {
            SetTitle("TnA Event Report");
            ucTnAReport ctrl = new ucTnAReport();
            ctrl.Dock = DockStyle.Fill;
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }

        private void LoadTnAEvents()
        {
            SetTitle("TnA Events");
            LANVATIA.edit_forms.edit_TnAEvents ctrl = new LANVATIA.edit_forms.edit_TnAEvents();
            ctrl.Dock = DockStyle.Fill;
            // edit_TnAEvents raises Close rather than Closed; either way the handler returns to
            // the home screen.
            ctrl.Close += delegate() { LoadHome(); };
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        private void LoadLeaveTypes()
        {
            SetTitle("Leave Types");
            LANVATIA.lists.leavetype_list ctrl = new LANVATIA.lists.leavetype_list();
            ctrl.Dock = DockStyle.Fill;
            ctrl.Close += delegate() { LoadHome(); };
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        private void LoadLeave()
        {
            SetTitle("Leave");
            LANVATIA.lists.leave_list ctrl = new LANVATIA.lists.leave_list();
            ctrl.Dock = DockStyle.Fill;
            ctrl.Close += delegate() { LoadHome(); };
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        private void LoadReasonCodes()
        {
            SetTitle("Reason Codes");
            LANVATIA.lists.reason_list ctrl = new LANVATIA.lists.reason_list();
            ctrl.Dock = DockStyle.Fill;
            ctrl.Close += delegate() { LoadHome(); };
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        private void LoadShifts()
        {
            SetTitle("Shifts");
            LANVATIA.lists.shift_list ctrl = new LANVATIA.lists.shift_list();
            ctrl.Dock = DockStyle.Fill;
            ctrl.Close += delegate() { LoadHome(); };
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        private void LoadGroups()
        {
            SetTitle("Groups");
            LANVATIA.lists.group_list ctrl = new LANVATIA.lists.group_list();
            ctrl.Dock = DockStyle.Fill;
            ctrl.Close += delegate() { LoadHome(); };
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        private void LoadDepartments()
        {
            SetTitle("Departments");
            LANVATIA.edit_forms.DepartmentsEmployees ctrl = new LANVATIA.edit_forms.DepartmentsEmployees();
            // Docked Top like the home buttons, not Fill like most other screens.
            ctrl.Dock = DockStyle.Top;
            ctrl.Close += delegate() { LoadHome(); };
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        private void LoadEmployeeTransaction()
        {
            SetTitle("Employee Transaction");
            LANVATIA.Reports.ucEmployeeTransactionList ctrl = new LANVATIA.Reports.ucEmployeeTransactionList();
            ctrl.Dock = DockStyle.Fill;
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        private void LoadTransactionExport()
        {
            SetTitle("Employee Summary");
            LANVATIA.Reports.TransactionExport ctrl = new LANVATIA.Reports.TransactionExport();
            ctrl.Dock = DockStyle.Fill;
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        private void LoadAttendanceRegister()
        {
            SetTitle("Attendance Register");
            LANVATIA.Reports.ucAttendanceRegister ctrl = new LANVATIA.Reports.ucAttendanceRegister();
            ctrl.Dock = DockStyle.Fill;
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        private void LoadDailyAttendanceRegister()
        {
            SetTitle("Daily Attendance Register");
            LANVATIA.Reports.ucDailyAttendanceRegister ctrl = new LANVATIA.Reports.ucDailyAttendanceRegister();
            ctrl.Dock = DockStyle.Fill;
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        private void LoadExportSetup()
        {
            SetTitle("Export Setup");
            LANVATIA.Export.ucExportSetup ctrl = new LANVATIA.Export.ucExportSetup();
            ctrl.Dock = DockStyle.Fill;
            // Both Cancelled and Saved return home, so the export setup screen closes whichever
            // way the user leaves it.
            ctrl.Cancelled += delegate() { LoadHome(); };
            ctrl.Saved += delegate() { LoadHome(); };
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        private void LoadExportBatches()
        {
            SetTitle("Export Batches");
            LANVATIA.Export.ucExportBatches ctrl = new LANVATIA.Export.ucExportBatches();
            ctrl.Dock = DockStyle.Fill;
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        private void LoadExport()
        {
            SetTitle("Export");
            LANVATIA.Export.ucExport ctrl = new LANVATIA.Export.ucExport();
            ctrl.Dock = DockStyle.Fill;
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        private void LoadExportLeave()
        {
            SetTitle("Export Leave");
            LANVATIA.Export.ucExportLeave ctrl = new LANVATIA.Export.ucExportLeave();
            ctrl.Dock = DockStyle.Fill;
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        private void LoadSyncVIPPayroll()
        {
            SetTitle("Sync VIP Payroll");
            LANVATIA.Sync.ucVIPSync ctrl = new LANVATIA.Sync.ucVIPSync();
            ctrl.Dock = DockStyle.Fill;
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }

        private void LoadEditTimeEntries()
        {
            SetTitle("Time Entries");
            LANVATIA.Sync_BioStarLogEntries.ucEditTimeEntries ctrl = new LANVATIA.Sync_BioStarLogEntries.ucEditTimeEntries();
            ctrl.Dock = DockStyle.Fill;
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        #region " Menu Clicks "

        /// <summary>
        /// Shows the change log once per user: the per-user setting "ChangeLog1239" is set to "1"
        /// after the dialog closes, and the dialog appears only while that setting is empty or "0".
        /// With DEMO at "1" it shows on every start regardless. Nothing happens when no user is
        /// logged in.
        /// </summary>
        private void LoadChangeLog()
        {
            if (LANVATIA.Class.CustomEntities.g_Login.IsLoggedIn)
            {
                if (string.IsNullOrEmpty(CSetting.GetValue("ChangeLog1239", LANVATIA.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)) || CSetting.GetValue("ChangeLog1239", LANVATIA.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) == "0" || CSetting.GetValue("DEMO") == "1")
                {
                    LANVATIA.General.frmChangeLog frm = new General.frmChangeLog();
                    frm.ShowDialog();

                    CSetting.SetValue("ChangeLog1239", LANVATIA.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, "1");
                }
            }
        }
        private void LoadBioStarSyncSetup()
        {
            SetTitle("BioStar Sync Setup");
            LANVATIA.Sync_BioStarLogEntries.ucBioStarSyncSetup ctrl = new LANVATIA.Sync_BioStarLogEntries.ucBioStarSyncSetup();
            ctrl.Dock = DockStyle.Fill;
            ctrl.Closed += delegate() { LoadHome(); };
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadShifts();
        }

        private void groupsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadGroups();
        }

        private void departmentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadDepartments();
        }

        /// <summary>
        /// The Reports &gt; Employee Report item is wired to this handler, which opens the employee
        /// transaction list.
        /// </summary>
        private void transaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadEmployeeTransaction();
        }

        /// <summary>
        /// Reports &gt; Employee Summary is wired here and is shown by the TransactionExport
        /// control.
        /// </summary>
        private void transactionExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadTransactionExport();
        }

        private void attendanceRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadAttendanceRegister();
        }

        /// <summary>
        /// This produces a title such as "LANVATIA - Shifts - (Vs. " followed by the assembly
        /// version and ")".
        /// </summary>
        private void SetTitle(string sText)
        {
            this.Text = sName + " - " + sText + " - (Vs. " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version + ")";
        }

        private void btnShifts_Click(object sender, EventArgs e)
        {
            LoadShifts();
        }

        private void btnGroups_Click(object sender, EventArgs e)
        {
            LoadGroups();
        }

        private void btnDepartments_Click(object sender, EventArgs e)
        {
            LoadDepartments();
        }

        private void btnAttendanceRegister_Click(object sender, EventArgs e)
        {
            LoadAttendanceRegister();
        }

        private void btnTransactionExport_Click(object sender, EventArgs e)
        {
            LoadTransactionExport();
        }

        private void btnEmployeeRecord_Click(object sender, EventArgs e)
        {
            LoadEmployeeTransaction();
        }

        private void homeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadHome();
        }

        private void dailyAttendanceRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadDailyAttendanceRegister();
        }



        /// <summary>
        /// Reloads the global lists on a worker while a modal busy form blocks the UI. The
        /// completion is posted to the UI thread, which stays in this handler until ShowDialog
        /// starts its message loop, so Close reaches a form that is already open. If LoadAllLists
        /// throws, the worker still completes and the busy form closes, and the error is not shown.
        /// </summary>
        private void refreshFromBiostarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BackgroundWorker bw = new BackgroundWorker();
            LANVATIA.General.frmBusy frm = new LANVATIA.General.frmBusy();
            bw.DoWork += new DoWorkEventHandler(delegate(object ss, DoWorkEventArgs ee)
            {
                LANVATIA.Class.Global.g_GlobalData.LoadAllLists();
            });
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(delegate(object ss, RunWorkerCompletedEventArgs ee)
            {
                frm.Close();
            });
            bw.RunWorkerAsync();
            frm.ShowDialog();
        }



        private void tsmExportSetup_Click(object sender, EventArgs e)
        {
            LoadExportSetup();
        }

        private void tsmExportBatches_Click(object sender, EventArgs e)
        {
            LoadExportBatches();
        }

        private void tsmExport_Click(object sender, EventArgs e)
        {
            LoadExport();
        }

        private void lvmLeaveType_Click(object sender, EventArgs e)
        {
            LoadLeaveTypes();
        }

        private void lvmReasonCodes_Click(object sender, EventArgs e)
        {
            LoadReasonCodes();
        }

        private void lvmLeave_Click(object sender, EventArgs e)
        {
            LoadLeave();
        }

        private void tsmSetup_Shifts_Click(object sender, EventArgs e)
        {
            LoadShifts();
        }

        private void tsmSetupGroups_Click(object sender, EventArgs e)
        {
            LoadGroups();
        }

        private void tsmSetupDepartments_Click(object sender, EventArgs e)
        {
            LoadDepartments();
        }

        private void tsmSetupTnAEvents_Click(object sender, EventArgs e)
        {
            LoadTnAEvents();
        }

        /// <summary>
        /// The Leave menu item is wired to this handler.
        /// </summary>
        private void lvmLeave_Click_1(object sender, EventArgs e)
        {
            LoadLeave();
        }

        private void exportLeaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadExportLeave();
        }

        private void mnuUserAccess_Click(object sender, EventArgs e)
        {
            LoadUserAccounts();
        }

        /// <summary>
        /// Clears the stored ClientKey, ClientCode, Entry_Beta and MAC settings, then restarts. On
        /// the next start the licence check runs and, if ClientKey is still empty afterwards,
        /// frmMain_Load ends the application.
        /// </summary>
        private void mnuChangeClientKey_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Please note that you must have your client key and password ready to be able to change to a different client key. \r\n\r\nLANVATIA will be closed and reopened.\r\n                \r\nArea you sure you want to continue?", "Confirm Client Key Change", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                LANVATIA.CSetting.SetValue("ClientKey", "");
                LANVATIA.CSetting.SetValue("ClientCode", "");
                LANVATIA.CSetting.SetValue("Entry_Beta", "");
                LANVATIA.CSetting.SetValue("MAC", "");
                Application.Restart();
            }
        }

        private void mnuLeave_Export_Click(object sender, EventArgs e)
        {
            LoadExportLeave();
        }

        private void mnuProxySettings_Click(object sender, EventArgs e)
        {
            LANVATIA.General.frmProxySettings frm = new General.frmProxySettings();
            frm.ShowDialog();
        }
        /// <summary>
        /// Wired to the Stats &gt; Departments item.
        /// </summary>
        private void mnuStatsSummaries_Click(object sender, EventArgs e)
        {
            LoadStatsDepartments();
        }

        private void mnuYearSummary_Click(object sender, EventArgs e)
        {
            LoadStatsYearSummary();
        }

        private void LoadStatsDepartments()
        {
            SetTitle("Statistics - Departments");
            LANVATIA.Stats.ucGraphs.ucGraphDepartments ctrl = new LANVATIA.Stats.ucGraphs.ucGraphDepartments();
            ctrl.Dock = DockStyle.Fill;
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        private void LoadStatsYearSummary()
        {
            SetTitle("Statistics - Monthly Summary");
            LANVATIA.Stats.ucSummaries ctrl = new LANVATIA.Stats.ucSummaries();
            ctrl.Dock = DockStyle.Fill;
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }
        private void LoadEmployeeWorkloadSummary()
        {
            SetTitle("Statistics - Emplyoee Workload");
            LANVATIA.Stats.ucGraphs.ucEmployeeEfficiency ctrl = new LANVATIA.Stats.ucGraphs.ucEmployeeEfficiency();
            ctrl.Dock = DockStyle.Fill;
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }

        private void mnuSyncVIPPayroll_Click(object sender, EventArgs e)
        {
            LoadSyncVIPPayroll();
        }

        /// <summary>
        /// The button's own text records the state: "-" while the countdown label is shown, "+"
        /// while it is hidden. Only the label toggles; the button stays visible so it can be
        /// clicked again.
        /// </summary>
        private void btnCloseAutoUpdateInfo_Click(object sender, EventArgs e)
        {
            if (btnCloseAutoUpdateInfo.Text == "-")
            {
                btnCloseAutoUpdateInfo.Text = "+";
                lblAutoUpdate.Visible = false;
            }
            else
            {
                btnCloseAutoUpdateInfo.Text = "-";
                lblAutoUpdate.Visible = true;
            }
        }

        private void mnuChangePassword_Click(object sender, EventArgs e)
        {
            LoadChangePassword();
        }

        /// <summary>
        /// After Logout the login dialog runs again; a failed login ends the application, a
        /// successful one reapplies permissions and returns to the home screen.
        /// </summary>
        private void lsmLogout_Click(object sender, EventArgs e)
        {
            LANVATIA.Class.CustomEntities.g_Login.Logout();
            ShowLogin();
        }

        /// <summary>
        /// The Job Costing Report item opens the TnA event report screen.
        /// </summary>
        private void tsmJobCostingReport_Click(object sender, EventArgs e)
        {
            LoadTnAEventReport();
        }

        private void mnuSyncBiostarTimeEntries_Click(object sender, EventArgs e)
        {
            SyncBiostarTime();
        }

        private void mnuEditDepartments_Click(object sender, EventArgs e)
        {
            LoadEditDepartments();
        }

        private void mnuTimeEntries_Click(object sender, EventArgs e)
        {
            LoadEditTimeEntries();
        }

        private void mnuLog_Click(object sender, EventArgs e)
        {

        }

        private void changeLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LANVATIA.General.frmChangeLog frm = new General.frmChangeLog();
            frm.ShowDialog();
        }

        private void mnuBiostarSyncSetup_Click(object sender, EventArgs e)
        {
            LoadBioStarSyncSetup();
        }

        private void mnuLANVATIACommand_Click(object sender, EventArgs e)
        {
            string myValue="";
            // myValue starts empty so the box opens blank; InputBox writes the typed text back
            // through the ref parameter.
            DialogResult dr = InputBox("Run LANVATIA Command", "", ref myValue);
            if (dr == DialogResult.OK)
            {
                // Only the exact, case-sensitive texts "activatedemo" and "canceldemo" do
                // anything; each sets DEMO and restarts so start-up rereads it. Any other text, or
                // Cancel, is ignored. With DEMO at "1" the change log and the company details
                // prompt appear on every start.
                if (myValue == "activatedemo")
                {
                    CSetting.SetValue("DEMO", "1");
                    Application.Restart();
                }else
                if (myValue == "canceldemo")
                {
                    CSetting.SetValue("DEMO", "0");
                    Application.Restart();
                }
            }
        }

        /// <summary>
        /// Builds a small modal prompt in code. The ref value seeds the text box and receives its
        /// text afterwards whether OK or Cancel was pressed, so callers must check the returned
        /// DialogResult. Enter maps to OK and Esc to Cancel through AcceptButton and CancelButton.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, ref string value)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new System.Drawing.Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // The width is reset after the anchors are set: it becomes the larger of 300 and the
            // prompt's right edge plus 10. With an empty prompt 300 wins, so the form shrinks by
            // 96 from 396; the right-anchored buttons move left with it, OK from x 228 to 132, and
            // the text box narrows from 372 to 276.
            form.ClientSize = new System.Drawing.Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            value = textBox.Text;
            return dialogResult;
        }

        private void mnuCompanyDetails_Click(object sender, EventArgs e)
        {
            LoadCompanyDetails();
        }

        private void mnuCustomFields_Click(object sender, EventArgs e)
        {
            LoadCustomFields();
        }

        /// <summary>
        /// The Company Details menu item is wired to this handler.
        /// </summary>
        private void mnuCompanyDetails_Click_1(object sender, EventArgs e)
        {
            LoadCompanyDetails();
        }

        private void departmentManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadEditDepartments();
        }

        private void employeeManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadEmployeeManagement();
        }

        private void mnuEmployeeWorkload_Click(object sender, EventArgs e)
        {
            LoadEmployeeWorkloadSummary();
        }

        private void mnuEventSetup_Click(object sender, EventArgs e)
        {
            LoadTnAEvents();
        }

        private void syncBioStarLeaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadBiostarLeaveSync();
        }

        private void mnuImportExportTimeEntries_Click(object sender, EventArgs e)
        {
            LoadSyncTimeEntries();
        }

        private void mnuBasicEmployeeReport_Click(object sender, EventArgs e)
        {
            LoadBasicEmployeeReport();
        }

        private void mnuBasicEmployeeSummary_Click(object sender, EventArgs e)
        {
            LoadBasicEmployeeSummary();
        }

        /// <summary>
        /// Starts LANVATIA_AutoUpdater.exe from the application folder, then requests exit and
        /// blocks the UI thread for four seconds. If the updater cannot be started, Process.Start
        /// throws before Exit is reached, so the error is shown and the application keeps running.
        /// </summary>
        private void mnuRunAutoUpdater_Click(object sender, EventArgs e)
        {
            String path = "";
            path = Application.StartupPath;
            try
            {
                Process.Start(path + "\\LANVATIA_AutoUpdater.exe");
                Application.Exit();
                System.Threading.Thread.Sleep(4000);
            }
            catch (Exception exx)
            {
                MessageBox.Show("Unable to start updater. " + exx.Message, "Updater Failed to Start");
            }
        }

        private void mnuSetupDatabase_Click(object sender, EventArgs e)
        {
            DisplaySetupDatabase();
        }

        /// <summary>
        /// Shared by the System menu and the home screen's database button; unlike SetupDatabase,
        /// it opens the dialog without asking first.
        /// </summary>
        private void DisplaySetupDatabase()
        {
            LANVATIA.General.frmSetupDatabase frm = new General.frmSetupDatabase();
            frm.ShowDialog();
        }

        #endregion

        private void customizeReportFieldsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadCustimizeReportFields();
        }

        /// <summary>
        /// No Dock is set here, unlike the other screens, so the control keeps its own size and
        /// position in the panel; closing it returns to the home screen.
        /// </summary>
        private void LoadCustimizeReportFields()
        {
            SetTitle("Custimize Report Fields");
            ucCustomizeReportFields ctrl = new ucCustomizeReportFields();

            ctrl.Closed += delegate() { LoadHome(); };
            panContent.Controls.Clear();
            panContent.Controls.Add(ctrl);
        }

      
    }
}
