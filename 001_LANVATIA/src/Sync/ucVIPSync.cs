/*
 * Lets the user pick VIP Classic or Premier, set an automatic sync schedule, keep a list of
 * company codes, and edit per-company login details and field allocations in nested tabs. The
 * constructor loads saved settings and the company list, and the login and field allocation tabs
 * are rebuilt from the name-ordered company list each time they are selected. Settings go through
 * CSetting: the Classic/Premier flag under a global key, the schedule under keys scoped to the
 * current user's LanvatiaUserID. The saved Premier flag decides the company code length accepted
 * on add.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LANVATIA.Class;
using LANVATIA.Class.CustomEntities;
using Global = LANVATIA.Class.Global;
using System.ComponentModel;
using System.Threading;
using LANVATIA.General;

namespace LANVATIA.Sync
{
    public partial class ucVIPSync : UserControl
    {

        List<TextBox> lstBiostarTextBox = new List<TextBox>();
        List<string> lstVIPFields = new List<string>();

        int controlHeight = 30;
        int controlWidth = 255;

        /// <summary>
        /// Tab pages built during the field allocation load; they wait here until the worker
        /// completes and are then added to tcCompanyFieldAllocations.
        /// </summary>
        List<TabPage> lstTabPages = new List<TabPage>();

        public ucVIPSync()
        {
            InitializeComponent();

            // Must follow InitializeComponent, since it fills combo boxes and sets checked states
            // that fire the handlers wired there.
            LoadSyncSettings();

            LoadCompanies();

            // Nested tabs are rebuilt on every visit, so company list changes show up; tabs are
            // matched by Name, so renaming tpLogin or tbFieldAllocations stops the rebuild.
            tcMain.SelectedIndexChanged += (s, e) =>
            {
                //Login Tab
                if (tcMain.SelectedTab.Name == "tpLogin")
                    LoadCompanyLoginForms();
                else if (tcMain.SelectedTab.Name == "tbFieldAllocations")
                    LoadCompanyFieldAllocations();
            };
        }

        private void LoadCompanyFieldAllocations()
        {
            BackgroundWorker bwLoadCompanyFieldAllocations = new BackgroundWorker();
            // Shown modally below; its message loop keeps running while the worker calls Invoke
            // and raises events, and the completed handler closes it.
            frmBusy objfrm = new frmBusy();

            // Both the pending list and the visible tabs are emptied so a repeat visit does not
            // duplicate pages.
            lstTabPages.Clear();
                    tcCompanyFieldAllocations.TabPages.Clear();

            bwLoadCompanyFieldAllocations.WorkerReportsProgress = true;
            bwLoadCompanyFieldAllocations.DoWork += (s, e) =>
            {
                // Only the company query runs on the worker thread; each control is created inside
                // Invoke on the UI thread.
                var lstCompanies = new CVIPPayrolCompanyList(false);
                lstCompanies.OrderBy = CVIPPayrolCompany.Fields.Name;
                lstCompanies.Reload();

                foreach (var company in lstCompanies)
                {
                    Invoke((MethodInvoker)delegate
                    {
                        //Tab Page
                        TabPage tp = new TabPage(company.Name);
                        tp.BackColor = Color.White;

                        // The worker is handed to each allocation control, which may report
                        // progress through it; a non-negative value shows as a company number.
                        ucVIPSyncFieldAllocation ucAllocation = new ucVIPSyncFieldAllocation(company,bwLoadCompanyFieldAllocations);
                        tp.Controls.Add(ucAllocation);

                        // Add to list of tabs
                        lstTabPages.Add(tp);
                    });
                }

                // -1 switches the busy text to "Building Interface..." before a one-second pause
                // ends the work.
                bwLoadCompanyFieldAllocations.ReportProgress(-1);
                Thread.Sleep(1000);
            };
            bwLoadCompanyFieldAllocations.RunWorkerCompleted += (s, e) =>
            {
                
                    // Runs on the UI thread after DoWork returns, so all tabs appear at once, in
                    // name order, before the busy form closes.
                    foreach (var tab in lstTabPages)
                        tcCompanyFieldAllocations.TabPages.Add(tab);

                    objfrm.Close();
            };
            bwLoadCompanyFieldAllocations.ProgressChanged += (s, e) =>
            {
                if (e.ProgressPercentage >= 0)
                    objfrm.Progress = "Company " + e.ProgressPercentage;
                else
                    objfrm.Progress = "Building Interface...";
            };
            // Must precede ShowDialog, which blocks this method until the completed handler closes
            // the form.
            bwLoadCompanyFieldAllocations.RunWorkerAsync();
            objfrm.ShowDialog();
        }

        /// <summary>
        /// Unlike the field allocation load, this runs synchronously on the UI thread, one login
        /// control per company.
        /// </summary>
        private void LoadCompanyLoginForms()
        {
            tcCompanyLoginDetails.TabPages.Clear();
            CVIPPayrolCompanyList lstCompanies = new CVIPPayrolCompanyList(false);
            lstCompanies.OrderBy = CVIPPayrolCompany.Fields.Name;
            lstCompanies.Reload();

            foreach (var company in lstCompanies)
            {
                //Tab Page
                TabPage tp = new TabPage(company.Name);
                tp.BackColor = Color.White;

                ucVIPCompanyLoginDetails ucLoginDetails = new ucVIPCompanyLoginDetails(company);
                // Centres the control across the tab's width; with only a Top anchor it stays
                // centred as the tab resizes.
                ucLoginDetails.Location = new Point(tp.Width / 2 - ucLoginDetails.Width / 2, 10);
                ucLoginDetails.Anchor = AnchorStyles.Top;
                tp.Controls.Add(ucLoginDetails);

                tcCompanyLoginDetails.TabPages.Add(tp);

                ucLoginDetails.Cancel += () =>
                {
                    // tpLogin is tcMain's fourth page (index 3), so Cancel steps back to the
                    // Companies page.
                    tcMain.SelectedIndex -= 1;
                };

                ucLoginDetails.Save += () =>
                {
                    // Save advances to the next company and wraps: with three companies, saving on
                    // index 2 returns to index 0.
                    if (tcCompanyLoginDetails.SelectedIndex < tcCompanyLoginDetails.TabPages.Count - 1)
                        tcCompanyLoginDetails.SelectedIndex += 1;
                    else
                        tcCompanyLoginDetails.SelectedIndex = 0;
                };
            }
        }

        private void LoadCompanies()
        {
            // No ordering is set here, unlike the name-sorted nested tabs.
            lbCompanies.Items.Clear();

            CVIPPayrolCompanyList lst = new CVIPPayrolCompanyList();
            foreach (var item in lst)
            {
                lbCompanies.Items.Add(item.Name);
            }
        }

        private void LoadSyncSettings()
        {
            // Data sources come before the saved values below so SelectedItem has items to match.
            cbWeeklyHour.DataSource = Global.g_GlobalData.HoursList;
            cbWeeklyMinute.DataSource = Global.g_GlobalData.MinutesList;
            cbEveryDayHour.DataSource = Global.g_GlobalData.HoursList;
            cbEveryDayMinute.DataSource = Global.g_GlobalData.MinutesList;
            cbWeeklyDay.DataSource = DayList();

            // The edition flag has no user ID; an empty value defaults to Classic, and bool.Parse
            // accepts any casing, such as "True" from btnSaveVIPType_Click.
            if (!string.IsNullOrEmpty(CSetting.GetValue("VIPPayroll_IsPremier")))
            {
                rbVIPPremier.Checked = bool.Parse(CSetting.GetValue("VIPPayroll_IsPremier"));
                rbVIPClassic.Checked = !bool.Parse(CSetting.GetValue("VIPPayroll_IsPremier"));
            }
            else
            {
                rbVIPClassic.Checked = true;
            }

            // Empty defaults to 1 (every X minutes); 2 is every day, 3 weekly. Any other number
            // leaves all radio buttons unchecked, so every schedule group stays disabled.
            int syncType = CSetting.GetValue("VIPSync_SyncType", g_Login.CurrentUser.LanvatiaUserID) != "" ? int.Parse(CSetting.GetValue("VIPSync_SyncType", g_Login.CurrentUser.LanvatiaUserID)) : 1;
            if (syncType == 1)
                rbEveryMinutes.Checked = true;
            else if (syncType == 2)
                rbEveryDay.Checked = true;
            else if (syncType == 3)
                rbWeekly.Checked = true;

            // btnSave_Click stores "TRUE" or "FALSE"; checking the box fires
            // cbSyncOn_CheckedChanged and enables panAutoSync.
            cbSyncOn.Checked = CSetting.GetValue("VIPSync_AutoSync", g_Login.CurrentUser.LanvatiaUserID) != "" ? bool.Parse(CSetting.GetValue("VIPSync_AutoSync", g_Login.CurrentUser.LanvatiaUserID)) : false;
            txtSyncEveryXMinutes.Text = CSetting.GetValue("VIPSync_EveryXMinutes", g_Login.CurrentUser.LanvatiaUserID);
            cbEveryDayHour.SelectedItem = CSetting.GetValue("VIPSync_EveryDayHour", g_Login.CurrentUser.LanvatiaUserID);
            cbEveryDayMinute.SelectedItem = CSetting.GetValue("VIPSync_EveryDayMinute", g_Login.CurrentUser.LanvatiaUserID);
            cbWeeklyDay.SelectedItem = CSetting.GetValue("VIPSync_WeeklyDay", g_Login.CurrentUser.LanvatiaUserID);
            cbWeeklyHour.SelectedItem = CSetting.GetValue("VIPSync_WeeklyHour", g_Login.CurrentUser.LanvatiaUserID);
            cbWeeklyMinute.SelectedItem = CSetting.GetValue("VIPSync_WeeklyMinute", g_Login.CurrentUser.LanvatiaUserID);
        }

        /// <summary>
        /// Every schedule value is saved whatever type is chosen, so switching type later restores
        /// the others.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //Sync Settings
            int syncType = 1;
            if (rbEveryMinutes.Checked)
                syncType = 1;
            else if (rbEveryDay.Checked)
                syncType = 2;
            else if (rbWeekly.Checked)
                syncType = 3;

            CSetting.SetValue("VIPSync_AutoSync", g_Login.CurrentUser.LanvatiaUserID, cbSyncOn.Checked.ToString().ToUpper());
            CSetting.SetValue("VIPSync_SyncType", g_Login.CurrentUser.LanvatiaUserID, syncType.ToString());
            // Stored as typed, without parsing.
            CSetting.SetValue("VIPSync_EveryXMinutes", g_Login.CurrentUser.LanvatiaUserID, txtSyncEveryXMinutes.Text);
            // A combo with no selection skips its write, leaving the previously stored value.
            if (cbEveryDayHour.SelectedItem != null)
                CSetting.SetValue("VIPSync_EveryDayHour", g_Login.CurrentUser.LanvatiaUserID, cbEveryDayHour.SelectedItem.ToString());
            if (cbEveryDayMinute.SelectedItem != null)
                CSetting.SetValue("VIPSync_EveryDayMinute", g_Login.CurrentUser.LanvatiaUserID, cbEveryDayMinute.SelectedItem.ToString());
            if (cbWeeklyDay.SelectedItem != null)
                CSetting.SetValue("VIPSync_WeeklyDay", g_Login.CurrentUser.LanvatiaUserID, cbWeeklyDay.SelectedItem.ToString());
            if (cbWeeklyHour.SelectedItem != null)
                CSetting.SetValue("VIPSync_WeeklyHour", g_Login.CurrentUser.LanvatiaUserID, cbWeeklyHour.SelectedItem.ToString());
            if (cbWeeklyMinute.SelectedItem != null)
                CSetting.SetValue("VIPSync_WeeklyMinute", g_Login.CurrentUser.LanvatiaUserID, cbWeeklyMinute.SelectedItem.ToString());
            MessageBox.Show("Settings successfully saved.", "Settings Saved.");

            // Runs after the user dismisses the modal confirmation.
            LANVATIA.Class.Global.g_GlobalData.ShowUpdater();
        }

        private void btnAddCompany_Click(object sender, EventArgs e)
        {
            bool premier = false;

            // Reads the saved flag, not the radio buttons, so an unsaved switch to Premier does
            // not change the required length.
            if (!string.IsNullOrEmpty(CSetting.GetValue("VIPPayroll_IsPremier")))
                premier = bool.Parse(CSetting.GetValue("VIPPayroll_IsPremier"));

            // Premier codes are three characters, Classic two: "AB" is rejected under Premier,
            // accepted under Classic.
            if (premier && txtNewCompany.Text.Length != 3)
            {
                MessageBox.Show("Company code must be 3 characters long.");
                return;
            }

            if (!premier && txtNewCompany.Text.Length != 2)
            {
                MessageBox.Show("Company code must be 2 characters long.");
                return;
            }

            CVIPPayrolCompany company = new CVIPPayrolCompany();
            company.Name = txtNewCompany.Text;
            company.Save();

            LoadCompanies();
            txtNewCompany.Text = "";
        }

        private void btnSaveVIPType_Click(object sender, EventArgs e)
        {
            // Written under the global key as "True" or "False".
            CSetting.SetValue("VIPPayroll_IsPremier", rbVIPPremier.Checked.ToString());
            MessageBox.Show("Setting successfully saved.");
        }

        private void lbCompanies_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection, as after LoadCompanies clears the list, leaves the label and
            // delete group unchanged.
            if (lbCompanies.SelectedItem != null)
            {
                lblSelectedCompany.Text = lbCompanies.SelectedItem.ToString();
                gbDeleteCompany.Enabled = true;
            }
        }

        private void btnDeleteCompany_Click(object sender, EventArgs e)
        {
            CAccess objDA = new CAccess();
            // Looks the company up by the displayed name; if several share it, the first in list
            // order is taken.
            CVIPPayrolCompany company = (from x in new CVIPPayrolCompanyList()
                     where x.Name == lblSelectedCompany.Text
                     select x).FirstOrDefault();

            // Rows in tblLanvatiaCustomFieldVIPColumn keyed on this company's ID are removed
            // before the company itself. Single quotes are doubled so the ID stays inside the SQL
            // literal.
            objDA.ExecuteDelete("Delete from tblLanvatiaCustomFieldVIPColumn Where VIPPayrolCompanyID = '" + Convert.ToString(company.VIPPayrolCompanyID).Replace("'", "''") + "'");
            company.Delete();
            // Label and delete group are reset by hand, because the null-selection event leaves
            // them unchanged.
            LoadCompanies();
            lblSelectedCompany.Text = "";
            gbDeleteCompany.Enabled = false;
        }

        private void cbSyncOn_CheckedChanged(object sender, EventArgs e)
        {
            // Only the panel follows the box; inner group boxes keep their own Enabled state, so a
            // schedule group is usable only when both are enabled.
            if (cbSyncOn.Checked)
                panAutoSync.Enabled = true;
            else
                panAutoSync.Enabled = false;
        }

        private void rbEveryMinutes_CheckedChanged(object sender, EventArgs e)
        {
            // Switching radio buttons raises CheckedChanged on both the old and new one; the
            // second call changes nothing.
            UpdateSyncSettingsEnabled();
        }

        private void rbEveryDay_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSyncSettingsEnabled();
        }

        private void rbWeekly_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSyncSettingsEnabled();
        }

        /// <summary>
        /// Disables all three group boxes, then enables the one matching the checked radio button;
        /// with none checked, all stay disabled.
        /// </summary>
        private void UpdateSyncSettingsEnabled()
        {
            gbEveryMinutes.Enabled = false;
            gbEveryday.Enabled = false;
            gbWeekly.Enabled = false;

            if (rbEveryMinutes.Checked)
                gbEveryMinutes.Enabled = true;

            if (rbEveryDay.Checked)
                gbEveryday.Enabled = true;

            if (rbWeekly.Checked)
                gbWeekly.Enabled = true;
        }

        private List<string> DayList()
        {
            // Monday comes first; the day name itself is stored and matched back.
            return new List<string>() { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };
        }

        private void btnVIPSyncNow_Click(object sender, EventArgs e)
        {
            // The schedule controls are not read here; the sync is handed to the global data
            // object.
            Global.g_GlobalData.PerformSync();
        }
    }
}
