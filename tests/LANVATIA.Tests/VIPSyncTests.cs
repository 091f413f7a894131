/*
 * Drives the VIP payroll sync end to end through its WinForms controls and forms, reaching their
 * private fields by reflection and pumping the message loop by hand. The constructor builds, once
 * per process, a temporary folder with an odbc.ini whose DSN opens a SQLite database loaded from
 * VIP.sql. Before every test it also empties EMPLOYEE and deletes every saved VIP company along
 * with its field allocations. Tests create companies, allocations and employees through the app's
 * entity classes, run frmVIPSync through RunSync, and check the VIP side with Vip's scalar
 * queries. Modal dialogs are answered by 50 ms WinForms timers that find the open form and click
 * or close it, because a click that opens a modal box only returns once that box is closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Lanvatia.Licence;
using LANVATIA.Class.Global;
using LANVATIA.Sync;
using Xunit;

namespace LANVATIA.Tests
{
    /// <summary>
    /// VIP payroll sync (jobs B5, B6) on the VIP stand-in: stubs/VIP/odbc.ini's DSN VIP_CompanyAB
    /// over a SQLite file made from stubs/VIP/VIP.sql in a temporary folder.
    /// </summary>
    [Collection("Database")]
    public class VIPSyncTests
    {
        /// <summary>
        /// Static because xUnit builds a new instance for each test; only the first constructor
        /// call sets up the folder and database, and later tests reuse them.
        /// </summary>
        private static string m_strDir;

        public VIPSyncTests(DatabaseFixture fixture)
        {
            if (m_strDir == null)
            {
                string strStubs = AppDomain.CurrentDomain.BaseDirectory;
                // Walks up from the output directory until a parent holds stubs/VIP. TrimEnd('/')
                // makes GetDirectoryName drop the last segment rather than only a trailing slash.
                // If no ancestor has the folder, the path runs out and Path.Combine throws.
                while (!Directory.Exists(Path.Combine(strStubs, "stubs", "VIP")))
                    strStubs = Path.GetDirectoryName(strStubs.TrimEnd('/'));
                strStubs = Path.Combine(strStubs, "stubs", "VIP");
                // The "N" format gives 32 hex digits with no hyphens, so each process gets its own
                // fresh folder.
                m_strDir = Path.Combine(Path.GetTempPath(), "lanvatia-vip-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(m_strDir);
                // Puts the temp folder in place of every {DIR} in the template, so the DSN's files
                // are created inside that folder.
                File.WriteAllText(Path.Combine(m_strDir, "odbc.ini"), File.ReadAllText(Path.Combine(strStubs, "odbc.ini")).Replace("{DIR}", m_strDir));
                Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(m_strDir, "odbc.ini"));
                Vip(File.ReadAllText(Path.Combine(strStubs, "VIP.sql")));
            }
            // Company allocations are deleted before the company row itself, and EMPLOYEE is
            // cleared, so no test sees rows left by another.
            Vip("DELETE FROM EMPLOYEE");
            foreach (CVIPPayrolCompany company in new CVIPPayrolCompanyList())
            {
                new CAccess().ExecuteDelete("DELETE FROM tblLanvatiaCustomFieldVIPColumn WHERE VIPPayrolCompanyID = " + company.VIPPayrolCompanyID);
                company.Delete();
            }
        }

        /// <summary>
        /// Save and Next runs before Test, so the connection check uses the details just saved. The
        /// last assertion shows that the stored password comes back as plain text inside the
        /// connection string.
        /// </summary>
        [Fact]
        public void CompanySavedWithLoginDetailsConnectsToTheStandIn()
        {
            ucVIPSync uc = new ucVIPSync();
            using (Form host = Show(uc))
            {
                TabControl tcMain = (TabControl)Field(uc, "tcMain");
                tcMain.SelectedTab = (TabPage)Field(uc, "tpCompanies");
                ((TextBox)Field(uc, "txtNewCompany")).Text = "AB";
                ((Button)Field(uc, "btnAddCompany")).PerformClick();

                tcMain.SelectedTab = (TabPage)Field(uc, "tpLogin");
                // Adding company AB gives the login tab control one page, and that page holds the
                // company's login details control.
                ucVIPCompanyLoginDetails login = ((TabControl)Field(uc, "tcCompanyLoginDetails")).TabPages[0].Controls.OfType<ucVIPCompanyLoginDetails>().Single();
                ((TextBox)Field(login, "txtUsername")).Text = "dba";
                ((TextBox)Field(login, "txtPassword")).Text = "secret";
                ((Button)Field(login, "btnSaveAndNext")).PerformClick();
                Assert.Equal("Successfully connected.", ClickAndReadMessage((Button)Field(login, "btnTest")));
            }
            // Runs after the host form is disposed; the company list now holds exactly AB, and its
            // DSN name is built from that company name.
            Assert.Equal("DSN=VIP_CompanyAB;GR_UID=dba;GR_PWD=secret", g_GlobalData.VIPCompanyConnectionString(new CVIPPayrolCompanyList().Single()));
        }

        [Fact]
        public void AllocationOfTwoCustomFieldsIsSavedAndReadBack()
        {
            CVIPPayrolCompany company = NewCompany("AB");
            ucVIPSync uc = new ucVIPSync();
            using (Form host = Show(uc))
            {
                ((TabControl)Field(uc, "tcMain")).SelectedTab = (TabPage)Field(uc, "tbFieldAllocations");
                ucVIPSyncFieldAllocation allocation = ((TabControl)Field(uc, "tcCompanyFieldAllocations")).TabPages[0].Controls.OfType<ucVIPSyncFieldAllocation>().Single();
                // Maps custom field 14 to VIP column 5 and field 8 to column 21; the assertions
                // below show these as "Firstname" and "VIP Employee Work Number".
                Combo(allocation, 14).SelectedItem = new CVIPColumn(5);
                Combo(allocation, 8).SelectedItem = new CVIPColumn(21);
                Assert.Equal("Field allocations successfully saved.", ClickAndReadMessage((Button)Field(allocation, "btnSave")));
            }

            // A new control built for the same company has to load the allocation from storage, so
            // this proves that the save persisted it.
            ucVIPSyncFieldAllocation again = new ucVIPSyncFieldAllocation(company, new BackgroundWorker { WorkerReportsProgress = true });
            Assert.Equal("Firstname", Combo(again, 14).SelectedItem.ToString());
            Assert.Equal("VIP Employee Work Number", Combo(again, 8).SelectedItem.ToString());
        }

        [Fact]
        public void SyncWritesTwoEmployeesMappedValuesAndASecondSyncUpdatesThem()
        {
            CVIPPayrolCompany company = NewCompany("AB");
            Allocate(company, 14, 5);
            Allocate(company, 8, 21);
            CLanvatiaEmployee ann = NewEmployee("AB", "E1", "Ann Smith", "011");
            NewEmployee("AB", "E2", "Bob Jones", "012");

            // The first sync must finish with no listed errors and insert one EMPLOYEE row for
            // each Lanvatia employee, with the mapped values filled in.
            Assert.Empty(RunSync());
            Assert.Equal("Ann Smith|011", Vip("SELECT FullNames || '|' || WorkTelNo FROM EMPLOYEE WHERE EmployeeCode = 'E1'"));
            Assert.Equal("Bob Jones|012", Vip("SELECT FullNames || '|' || WorkTelNo FROM EMPLOYEE WHERE EmployeeCode = 'E2'"));

            // Changing Ann's number and syncing again must update row E1 in place: the count stays
            // at 2 and only WorkTelNo changes.
            ann.TelNumber = "099";
            ann.Save();
            Assert.Empty(RunSync());
            Assert.Equal(2, Convert.ToInt32(Vip("SELECT COUNT(*) FROM EMPLOYEE")));
            Assert.Equal("Ann Smith|099", Vip("SELECT FullNames || '|' || WorkTelNo FROM EMPLOYEE WHERE EmployeeCode = 'E1'"));
        }

        [Fact]
        public void PaypointTableShowsEveryRowWithItsValues()
        {
            // Company 001 on the stand-in, as the AB section of odbc.ini with its own file.
            string strIni = Path.Combine(m_strDir, "odbc.ini");
            string strText = File.ReadAllText(strIni);
            if (!strText.Contains("[VIP_Company001]"))
                File.AppendAllText(strIni, Environment.NewLine + strText.Substring(strText.IndexOf("[VIP_CompanyAB]")).Replace("CompanyAB", "Company001"));
            using (OdbcConnection conn = new OdbcConnection("DSN=VIP_Company001"))
            {
                conn.Open();
                // Rebuilds DESC_PAYPOINT each run, so the grid can only show these three rows.
                foreach (string strSQL in new[] { "DROP TABLE IF EXISTS DESC_PAYPOINT", "CREATE TABLE DESC_PAYPOINT (Code varchar(10))", "INSERT INTO DESC_PAYPOINT VALUES ('Kept A'), ('Kept B'), ('Kept C')" })
                    new OdbcCommand(strSQL, conn).ExecuteNonQuery();
            }

            string[] strRows = null;
            // Retrieve does not return while the table form is open, so this timer reads the grid
            // and closes the form to let it return.
            System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer { Interval = 50 };
            tmr.Tick += (s, e) =>
            {
                frmShowDataTable frm = Application.OpenForms.OfType<frmShowDataTable>().FirstOrDefault(x => x.Visible);
                if (frm != null && strRows == null)
                {
                    // Skips the grid's blank new-row line and keeps the first cell of every data
                    // row; the strRows null check means only the first form seen is read.
                    strRows = ((DataGridView)Field(frm, "dgvData")).Rows.Cast<DataGridViewRow>().Where(x => !x.IsNewRow).Select(x => x.Cells[0].Value.ToString()).ToArray();
                    frm.Close();
                }
            };
            tmr.Start();
            new mySync().Retrieve();
            tmr.Dispose();
            Assert.Equal(new[] { "Kept A", "Kept B", "Kept C" }, strRows);
        }

        [Fact]
        public void RefusedCompanyConnectionIsListedNotSwallowed()
        {
            // The SQLite driver checks no password, so the refusal comes from a company whose DSN
            // the stand-in does not define; a wrong password takes the same path.
            NewCompany("ZZ");
            // Each error is prefixed with the company name and a colon, followed by the ODBC
            // driver manager's message.
            Assert.Contains(RunSync(), x => x.StartsWith("ZZ: ") && x.Contains("Data source name not found"));
        }

        [Fact]
        public void ScheduleRunsAgainWhenTheSyncStartedFromTheDuePromptEnds()
        {
            ucVIPSync uc = new ucVIPSync();
            using (Form host = Show(uc))
            {
                // Saving sets a one-minute schedule on g_GlobalData.Timer_NextUpdate.
                Assert.Equal("Settings successfully saved.", SaveAutomaticSyncEveryMinute(uc));
            }
            try
            {
                // Answers the prompt with Yes, then closes the sync form once its run has ended.
                int intAnswered = 0;
                System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer { Interval = 50 };
                tmr.Tick += (s, e) =>
                {
                    foreach (Form frm in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        // intAnswered tracks the steps: 0 means waiting for the prompt, 1 means
                        // Yes was clicked and the timer waits for the sync to end, 2 means done.
                        if (frm is frmPendingSync && frm.Visible && intAnswered == 0)
                        {
                            intAnswered++;
                            ((Button)Field(frm, "btnYes")).PerformClick();
                        }
                        Button btnClose = frm is frmVIPSync ? (Button)Field(frm, "btnClose") : null;
                        if (btnClose != null && btnClose.Enabled && intAnswered == 1)
                        {
                            intAnswered++;
                            // BeginInvoke runs the click after this tick handler returns, not
                            // while the loop is still going through the forms.
                            frm.BeginInvoke(new Action(btnClose.PerformClick));
                        }
                    }
                };
                tmr.Start();
                // The schedule's minute is up: the timer ticks as it does then.
                typeof(System.Windows.Forms.Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g_GlobalData.Timer_NextUpdate, new object[] { EventArgs.Empty });
                // Once the tick handling returns, the schedule is off; it stays off until the sync
                // started from the prompt has ended.
                Assert.False(g_GlobalData.Timer_NextUpdate.Enabled);
                DateTime dtEnd = DateTime.Now.AddSeconds(10);
                // Pumps messages for up to 10 seconds so the timer above can close the sync form
                // and the schedule can turn back on.
                while (!g_GlobalData.Timer_NextUpdate.Enabled && DateTime.Now < dtEnd)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                tmr.Dispose();

                Assert.Empty(Application.OpenForms.OfType<frmVIPSync>());
                Assert.True(g_GlobalData.Timer_NextUpdate.Enabled);
                Assert.True(g_GlobalData.AutoSync);
                Assert.Equal(60000, g_GlobalData.Timer_NextUpdate.Interval);
            }
            finally
            {
                // Turns automatic sync off for the current user and stops the timer, so no later
                // test gets a scheduled tick.
                CSetting.SetValue("VIPSync_AutoSync", LANVATIA.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, "FALSE");
                g_GlobalData.Timer_NextUpdate.Stop();
            }
        }

        [Fact]
        public void SyncNowShowsTheSyncFormOnTheProgramsThread()
        {
            bool blnAnswered = false;
            bool? blnOtherThread = null;
            System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer { Interval = 50 };
            tmr.Tick += (s, e) =>
            {
                foreach (Form frm in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (frm is frmPendingSync && frm.Visible && !blnAnswered)
                    {
                        blnAnswered = true;
                        ((Button)Field(frm, "btnYes")).PerformClick();
                    }
                    Button btnClose = frm is frmVIPSync ? (Button)Field(frm, "btnClose") : null;
                    if (btnClose != null && btnClose.Enabled && blnOtherThread == null)
                    {
                        // False means the form was created on the test thread, which is the one
                        // pumping the message loop.
                        blnOtherThread = frm.InvokeRequired;
                        frm.BeginInvoke(new Action(btnClose.PerformClick));
                    }
                }
            };
            ucVIPSync uc = new ucVIPSync();
            using (Form host = Show(uc))
            {
                ((TabControl)Field(uc, "tcMain")).SelectedTab = (TabPage)Field(uc, "tpSyncSettings");
                tmr.Start();
                ((Button)Field(uc, "btnVIPSyncNow")).PerformClick();
                DateTime dtEnd = DateTime.Now.AddSeconds(10);
                // Waits until the thread was recorded and the sync form has closed, or until 10
                // seconds pass.
                while ((blnOtherThread == null || Application.OpenForms.OfType<frmVIPSync>().Any()) && DateTime.Now < dtEnd)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                tmr.Dispose();
            }
            // Assert.False on a null bool? fails, so the test also fails if the sync form never
            // became closable.
            Assert.False(blnOtherThread);
        }

        [Fact]
        public void UntickedAutomaticSyncStopsTheSchedule()
        {
            ucVIPSync uc = new ucVIPSync();
            using (Form host = Show(uc))
            {
                SaveAutomaticSyncEveryMinute(uc);
                // Saving with the box ticked starts the schedule; saving again with it unticked
                // must stop it.
                Assert.True(g_GlobalData.Timer_NextUpdate.Enabled);
                ((CheckBox)Field(uc, "cbSyncOn")).Checked = false;
                ClickAndReadMessage((Button)Field(uc, "btnSave"));
            }
            Assert.False(g_GlobalData.Timer_NextUpdate.Enabled);
        }

        private static CVIPPayrolCompany NewCompany(string strName)
        {
            CVIPPayrolCompany company = new CVIPPayrolCompany();
            company.Name = strName;
            company.Username = "dba";
            company.PasswordHashed = new CEncrypt("VIP_KEY_PLACEHOLDER").EncrypText("secret");
            company.Save();
            return company;
        }

        private static void Allocate(CVIPPayrolCompany company, int intLanvatiaCustomFieldID, int intVIPColumnID)
        {
            // Writes the allocation row directly, without going through the allocation control.
            CLanvatiaCustomFieldVIPColumn allocation = new CLanvatiaCustomFieldVIPColumn();
            allocation.VIPPayrolCompanyID = company.VIPPayrolCompanyID;
            allocation.LanvatiaCustomFieldID = intLanvatiaCustomFieldID;
            allocation.VIPColumnID = intVIPColumnID;
            allocation.Save();
        }

        private static CLanvatiaEmployee NewEmployee(string strCompany, string strVIPEmployeeID, string strName, string strTelNumber)
        {
            CLanvatiaEmployee employee = new CLanvatiaEmployee();
            // The employee is tied to its VIP company by the company's name, not by
            // VIPPayrolCompanyID.
            employee.VIPCompanyID = strCompany;
            employee.VIPEmployeeID = strVIPEmployeeID;
            employee.FirstnameAndSurname = strName;
            employee.TelNumber = strTelNumber;
            employee.Save();
            return employee;
        }

        /// <summary>Runs the sync form until it ends and gives the errors it lists.</summary>
        private static string[] RunSync()
        {
            // Showing the form starts the sync; Close becomes enabled only when the run has ended.
            using (frmVIPSync frm = new frmVIPSync())
            {
                frm.Show();
                Button btnClose = (Button)Field(frm, "btnClose");
                DateTime dtEnd = DateTime.Now.AddSeconds(30);
                while (!btnClose.Enabled && DateTime.Now < dtEnd)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                // Fails if 30 seconds pass before the run ends.
                Assert.True(btnClose.Enabled);
                // The errors are read before Close is clicked, which closes the form.
                string[] strErrors = ((ListBox)Field(frm, "lbErrors")).Items.Cast<string>().ToArray();
                btnClose.PerformClick();
                return strErrors;
            }
        }

        /// <summary>
        /// Always uses the AB DSN and returns the first column of the first row, or null when there
        /// are no rows. It serves both for setup scripts and for checks.
        /// </summary>
        private static object Vip(string strSQL)
        {
            using (OdbcConnection conn = new OdbcConnection("DSN=VIP_CompanyAB"))
            {
                conn.Open();
                return new OdbcCommand(strSQL, conn).ExecuteScalar();
            }
        }

        private static Form Show(Control uc)
        {
            // A shown, non-modal host creates the control's handles and runs its load code; the
            // caller disposes the host.
            Form host = new Form();
            host.Size = new System.Drawing.Size(900, 640);
            uc.Dock = DockStyle.Fill;
            host.Controls.Add(uc);
            host.Show();
            return host;
        }

        private static ComboBox Combo(ucVIPSyncFieldAllocation allocation, int intLanvatiaCustomFieldID)
        {
            // m_dicFields holds one combo per custom field; Single throws if that field ID is
            // missing or appears twice.
            return ((Dictionary<CLanvatiaCustomField, ComboBox>)Field(allocation, "m_dicFields")).Single(x => x.Key.LanvatiaCustomFieldID == intLanvatiaCustomFieldID).Value;
        }

        /// <summary>Ticks Automatic Sync every 1 minute, saves and gives the message shown.</summary>
        private static string SaveAutomaticSyncEveryMinute(ucVIPSync uc)
        {
            ((TabControl)Field(uc, "tcMain")).SelectedTab = (TabPage)Field(uc, "tpAutomaticSync");
            ((CheckBox)Field(uc, "cbSyncOn")).Checked = true;
            ((RadioButton)Field(uc, "rbEveryMinutes")).Checked = true;
            ((TextBox)Field(uc, "txtSyncEveryXMinutes")).Text = "1";
            return ClickAndReadMessage((Button)Field(uc, "btnSave"));
        }

        /// <summary>Clicks the button, closes the message box it shows (Mono's) and gives its text.</summary>
        private static string ClickAndReadMessage(Button btn)
        {
            // While PerformClick is blocked in the message box's modal loop, that loop keeps the
            // timer ticking, so the box gets closed and the click returns. Returns null if no box
            // appeared.
            string strMessage = null;
            System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer { Interval = 50 };
            tmr.Tick += (s, e) =>
            {
                // MessageBoxForm and msgbox_text are the type and field names in Mono's message
                // box.
                Form frm = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "MessageBoxForm");
                if (frm != null)
                {
                    strMessage = (string)Field(frm, "msgbox_text");
                    frm.Close();
                }
            };
            tmr.Start();
            btn.PerformClick();
            tmr.Stop();
            return strMessage;
        }

        private static object Field(object obj, string strName)
        {
            // Finds only fields declared on the object's own runtime type, not private fields of
            // base classes. A wrong name makes GetField return null, and the GetValue call then
            // throws.
            return obj.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }
    }
}
