/*
 * Tests that drive the application's login, home, user, settings, database-setup and licence
 * screens through their named controls, checking the database rows, settings and global login
 * state that result. The helpers work together: Get finds a control by name, Click raises its
 * Click handlers through reflection, and AnswerDialogs runs an action while a 100 ms UI timer
 * closes message boxes and collects their texts, handing every other modal form to a callback. The
 * tests share the global g_Login state, so each one that switches or logs out the user logs the
 * user with ID 1 back in afterwards.
 */
extern alias listener;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Lanvatia.Licence;
using LANVATIA.Class.CustomEntities;
using Xunit;

namespace LANVATIA.Tests
{
    /// <summary>The start and administration jobs: login, home buttons, users, settings, licence.</summary>
    [Collection("Database")]
    public class StartAdminTests
    {
        /// <summary>
        /// xUnit supplies the shared DatabaseFixture of the "Database" collection; it isn't stored,
        /// but asking for it makes the database exist before any test here runs.
        /// </summary>
        public StartAdminTests(DatabaseFixture fixture)
        {
        }

        [Fact]
        public void LoginAcceptsTheAdminAndRefusesAWrongPassword()
        {
            // The user with ID 1 is given a known password hash, then logged out, so both login
            // attempts start with nobody logged in.
            CLanvatiaUser admin = new CLanvatiaUser(1);
            admin.Password = CEncrypt.ComputeHash("admin pass");
            admin.Save();
            g_Login.Logout();

            // A wrong password must fail and leave the login state empty; the right password must
            // then log in and set CurrentUser.
            Assert.False(Login("admin", "wrong"));
            Assert.False(g_Login.IsLoggedIn);
            Assert.True(Login("admin", "admin pass"));
            Assert.Equal("admin", g_Login.CurrentUser.Username);
        }

        [Fact]
        public void CancelledLoginAfterLogoutLoadsNoHomeScreen()
        {
            // Creating frmMain needs a logged-in user, so the logout happens only after it is
            // built.
            using (frmMain main = new frmMain())
            {
                g_Login.Logout();
                try
                {
                    // The answer callback closes the login form unanswered, which is the cancelled
                    // login; frmMain must then not fill its content panel.
                    AnswerDialogs(delegate { main.ShowLogin(); }, delegate(Form frm) { frm.Close(); });
                    // Takes the quit message that Application.Exit posts, so later dialogs still run.
                    Application.DoEvents();
                    Assert.Empty(Get<Panel>(main, "panContent").Controls);
                }
                finally { g_Login.Login(new CLanvatiaUser(1)); }
            }
        }

        [Fact]
        public void ChangedPasswordLogsInAndTheOldOneDoesNot()
        {
            // NewUser stores the hash of "old pass", so the change form's old-password check has
            // something real to compare.
            CLanvatiaUser clerk = NewUser("clerk1", "old pass");
            AsUser(clerk, delegate
            {
                General.ChangeUserPassword ctrl = new General.ChangeUserPassword();
                Get<TextBox>(ctrl, "txtOldPassword").Text = "old pass";
                Get<TextBox>(ctrl, "txtNewPassword").Text = "new pass";
                Get<TextBox>(ctrl, "txtConfirmPassword").Text = "new pass";
                Click(ctrl, "btnSave");

                // Both attempts go through frmLogin, so the new hash must have been saved to the
                // database and not only to the in-memory user.
                Assert.False(Login("clerk1", "old pass"));
                Assert.True(Login("clerk1", "new pass"));
            });
        }

        [Fact]
        public void HomeButtonsHideWhatTheUserMayNotOpen()
        {
            CLanvatiaUser clerk = NewUser("clerk2", "pass");
            // The user gets exactly one page-access row, so one button should show and the other
            // should be hidden.
            new CLanvatiaUserPageAccess(clerk.LanvatiaUserID, 11).Save(); // Leave
            // A fresh CLanvatiaUser is loaded by ID after the access row is saved, and that
            // instance is the one logged in.
            AsUser(new CLanvatiaUser(clerk.LanvatiaUserID), delegate
            {
                edit_forms.MainButtons ctrl = new edit_forms.MainButtons();
                // The buttons are shown or hidden against whoever is logged in at this moment,
                // which AsUser has set.
                ctrl.UpdateAccessControl();

                Assert.True(Get<Button>(ctrl, "btnLeave").Visible);
                Assert.False(Get<Button>(ctrl, "btnShifts").Visible);
            });
        }

        [Fact]
        public void StatsAreOpenToTheAdminWhoHoldsTheSeededStatsPages()
        {
            // No setup here: the test runs as the user with ID 1 and depends on the stats pages
            // seeded for that user.
            Assert.True(g_Login.HasAccess(g_Login.Permissions.Menu_Stats));
            Assert.True(g_Login.HasAccess(g_Login.Permissions.StatsMonthlySummary));
        }

        [Fact]
        public void UserAccessIsSavedAndReadBackByTheLogin()
        {
            edit_forms.edit_useraccesscontrol ctrl = new edit_forms.edit_useraccesscontrol();
            Get<TextBox>(ctrl, "txtUsername").Text = "clerk3";
            Get<TextBox>(ctrl, "txtPassword").Text = "pass";
            CheckedListBox clbPages = Get<CheckedListBox>(ctrl, "clbPages");
            // FindIndex returns -1 if no page is named "Leave Types", and SetItemChecked then
            // throws, so the test fails at this line.
            clbPages.SetItemChecked(clbPages.Items.Cast<CPageAccess>().ToList().FindIndex(x => x.Name == "Leave Types"), true);
            Click(ctrl, "btnSave");

            // The saved user is found by its username; if btnSave saved nothing, users[0] throws.
            CLanvatiaUserList users = new CLanvatiaUserList(false);
            users.AddFilter(CLanvatiaUser.Fields.Username, FieldComparer.Equal, "clerk3");
            users.Reload();
            AsUser(users[0], delegate
            {
                Assert.True(g_Login.HasAccess(g_Login.Permissions.LeaveTypes));
                // Only "Leave Types" was checked, so the separate Leave permission must stay
                // refused.
                Assert.False(g_Login.HasAccess(g_Login.Permissions.Leave));
            });
        }

        [Fact]
        public void CustomFieldIsAddedWithItsBioStarField()
        {
            General.CustomFields.ucCustomFields ctrl = new General.CustomFields.ucCustomFields();
            Get<TextBox>(ctrl, "txtName").Text = "Shoe Size";
            ComboBox cbBioStarField = Get<ComboBox>(ctrl, "cbBioStarField");
            // First throws if no field with that description is offered, so a missing choice shows
            // up as an exception.
            cbBioStarField.SelectedItem = cbBioStarField.Items.Cast<CBioStarField>().First(x => x.Description == "CustomField1");
            Click(ctrl, "btnAdd");

            // Single requires exactly one row with that name, so adding the field twice would fail
            // the test too; SubItems[1] is the row's second column.
            ListViewItem item = Get<ListView>(ctrl, "lvFields").Items.Cast<ListViewItem>().Single(x => x.Text == "Shoe Size");
            Assert.Equal("CustomField1", item.SubItems[1].Text);
        }

        [Fact]
        public void ProxySettingsAreSavedWithThePasswordEncrypted()
        {
            General.frmProxySettings frm = new General.frmProxySettings();
            Get<TextBox>(frm, "txtAddress").Text = "proxy.local";
            Get<TextBox>(frm, "txtPort").Text = "8080";
            Get<TextBox>(frm, "txtUserName").Text = "bob";
            Get<TextBox>(frm, "txtPassword").Text = "proxy pass";
            Click(frm, "btnSave");

            Assert.Equal("8080", CSetting.GetValue("Proxy_Port"));
            // The stored value must differ from the typed password, and decrypting it with this
            // CEncrypt key must give the typed password back.
            Assert.NotEqual("proxy pass", CSetting.GetValue("Proxy_Password"));
            Assert.Equal("proxy pass", new CEncrypt("PROXY_KEY_PLACEHOLDER").DecreyptText(CSetting.GetValue("Proxy_Password")));
        }

        [Fact]
        public void ProxyUserNameWithoutAPortOrAddressIsRefusedAndTheLicenceServiceStillStarts()
        {
            General.frmProxySettings frm = new General.frmProxySettings();
            Get<TextBox>(frm, "txtAddress").Text = "";
            Get<TextBox>(frm, "txtPort").Text = "";
            Get<TextBox>(frm, "txtUserName").Text = "ann";
            // The first save has no port and no address; the port is then set to 8080 and saved
            // again, so each save should raise a different message.
            List<string> lstMessages = AnswerDialogs(delegate
            {
                Click(frm, "btnSave");
                Get<TextBox>(frm, "txtPort").Text = "8080";
                Click(frm, "btnSave");
            }, delegate(Form f) { });

            Assert.Contains("The port must be a whole number.", lstMessages);
            Assert.Contains("The address must be filled in.", lstMessages);
            // Refusing the settings must still leave a licence server object in the global data.
            Assert.NotNull(LANVATIA.Class.Global.g_GlobalData.LicenseServer);
        }

        [Fact]
        public void MistypedBirthDateSavesNoEmployeeAndAnExistingOneIsNotOfferedADepartment()
        {
            // The department exists before the employee screen is built.
            CLanvatiaDepartment objDepartment = new CLanvatiaDepartment();
            objDepartment.Name = "Dispatch";
            objDepartment.Save();
            using (Form frm = new Form())
            {
                edit_forms.ucEmployeeManagement ctrl = new edit_forms.ucEmployeeManagement();
                frm.Controls.Add(ctrl);
                frm.Show();
                // The employee count is taken before saving, so the two count checks below measure
                // only what this test adds.
                int intEmployees = new CLanvatiaEmployeeList().Count;
                Click(ctrl, "btnNew");
                DataGridView dgvFields = Get<DataGridView>(ctrl, "dgvFields");
                // Rows are found by the field name in their first cell; the value goes in the
                // second cell.
                dgvFields.Rows.Cast<DataGridViewRow>().Single(x => x.Cells[0].Value.ToString() == "Firstname").Cells[1].Value = "Ann";
                // The text as .NET's grid commits it (the column's value type is object); Mono's
                // grid parses it as a date itself and drops it.
                dgvFields.Rows.Cast<DataGridViewRow>().Single(x => x.Cells[0].Value.ToString() == "Date_BirthDate").Cells[1].Value = "31 Febr 1990";
                List<string> lstMessages = AnswerDialogs(delegate { Click(ctrl, "btnSave"); }, delegate(Form f) { });

                // The refusal message starts with the field name followed by ": ", and the
                // unchanged count shows that nothing was saved.
                Assert.Contains(lstMessages, x => x.StartsWith("Date_BirthDate: "));
                Assert.Equal(intEmployees, new CLanvatiaEmployeeList().Count);

                // With a valid date the same save must add exactly one employee, select it, and
                // leave the department box disabled.
                dgvFields.Rows.Cast<DataGridViewRow>().Single(x => x.Cells[0].Value.ToString() == "Date_BirthDate").Cells[1].Value = new DateTime(1990, 2, 28);
                Click(ctrl, "btnSave");
                Assert.Equal(intEmployees + 1, new CLanvatiaEmployeeList().Count);
                Assert.Equal("Ann", ((CLanvatiaEmployee)Get<ListBox>(ctrl, "lstEmployees").SelectedItem).Firstname);
                Assert.False(Get<ComboBox>(ctrl, "cbDepartment").Enabled);
            }
        }

        [Fact]
        public void SetupDatabaseConnectsToAnExistingDatabaseOnly()
        {
            // db.txt sits next to the running program; its text is kept so the finally block can
            // put it back.
            string strDbTxt = Path.Combine(Application.StartupPath, "db.txt");
            string strOldDbTxt = File.ReadAllText(strDbTxt);
            // If the text has no Initial Catalog, Groups[1].Value is the empty string.
            string strCatalog = Regex.Match(strOldDbTxt, "Initial Catalog=([^;]+)").Groups[1].Value;
            try
            {
                listener::SqlServerListener.Program.Start();
            }
            catch (System.Net.Sockets.SocketException)
            {
                // 1433 is taken, most likely by another stand-in listener
            }
            try
            {
                List<string> lstMessages;
                // "OK_Button" on the catalog from db.txt must connect, rewrite db.txt with that
                // catalog and store it in the DB_Database setting.
                Assert.True(SetupDatabase(strCatalog, "OK_Button", out lstMessages));
                Assert.Contains("Successfully connected to the database.", lstMessages);
                Assert.Contains("Initial Catalog=" + strCatalog, File.ReadAllText(strDbTxt));
                Assert.Equal(strCatalog, CSetting.GetValue("DB_Database", 1));

                // The test button on a catalog that doesn't exist must report failure, with the
                // server's "Cannot open database" text in a message.
                Assert.False(SetupDatabase("NoSuchDatabase", "btnTest", out lstMessages));
                Assert.Contains(lstMessages, x => x.Contains("Cannot open database"));
            }
            finally
            {
                // db.txt is restored even when an assertion fails, so later tests keep connecting
                // to the original catalog.
                File.WriteAllText(strDbTxt, strOldDbTxt);
            }
        }

        [Fact]
        public void SetupDatabaseStoresThePasswordSettingEncryptedAndShowsItAgain()
        {
            string strDbTxt = Path.Combine(Application.StartupPath, "db.txt");
            string strOldDbTxt = File.ReadAllText(strDbTxt);
            try { listener::SqlServerListener.Program.Start(); }
            catch (System.Net.Sockets.SocketException) { }
            try
            {
                List<string> lstMessages;
                Assert.True(SetupDatabase(Regex.Match(strOldDbTxt, "Initial Catalog=([^;]+)").Groups[1].Value, "OK_Button", out lstMessages));
                // The stored DB_Password must not be the plain "sa", yet a newly opened setup form
                // shows "sa", so the form turns the stored value back into the password when it
                // loads.
                Assert.NotEqual("sa", CSetting.GetValue("DB_Password", 1));
                using (General.frmSetupDatabase frm = new General.frmSetupDatabase())
                    Assert.Equal("sa", Get<TextBox>(frm, "txtDevPassword").Text);
            }
            finally
            {
                File.WriteAllText(strDbTxt, strOldDbTxt);
            }
        }

        [Fact]
        public void LicenceCheckRefusesWithTheStandIn()
        {
            // CValidateLicence is reached through reflection; passing true to CreateInstance
            // allows a non-public constructor.
            Type tValidate = typeof(g_Login).Assembly.GetType("LANVATIA.Class.Licence.CValidateLicence");
            object objValidate = Activator.CreateInstance(tValidate, true);
            int intKeyDialogs = 0;
            bool blnResult = true;

            List<string> lstMessages = AnswerDialogs(delegate
            {
                blnResult = (bool)tValidate.GetMethod("RunValidateLicence").Invoke(objValidate, null);
            }, delegate(Form frm)
            {
                // Only the client-key form is answered here; other modal forms are left alone.
                Update_Registration.frmEnterClientKey frmKey = frm as Update_Registration.frmEnterClientKey;
                if (frmKey == null) return;
                frmKey.ClientKey = "CLIENT01";
                Get<TextBox>(frmKey, "txtPassword").Text = "secret";
                // The first key dialog is accepted and the second cancelled, so two dialogs should
                // appear in all; the count check below relies on this.
                frmKey.DialogResult = ++intKeyDialogs == 1 ? DialogResult.OK : DialogResult.Cancel;
            });

            Assert.False(blnResult);
            Assert.Equal(2, intKeyDialogs);
            Assert.Contains(lstMessages, x => x.Contains("keyfile could not be downloaded"));
            // After the failed download no client key may be stored.
            Assert.Equal("", CSetting.GetValue("ClientKey"));
        }

        [Fact]
        public void MainFormOnAReachableDatabaseIsOnline()
        {
            // IsOnline is cleared first so the assertion shows that building frmMain itself set
            // it.
            LANVATIA.Class.Global.g_GlobalData.IsOnline = false;
            using (new frmMain())
            {
                Assert.True(LANVATIA.Class.Global.g_GlobalData.IsOnline);
            }
        }

        [Fact]
        public void MainFormOnAMissingDatabaseOffersTheConnectionSetup()
        {
            // LANVATIA_SQLDATA is pointed at a new empty folder, so the fixture's database can't
            // be opened.
            string strFolder = Environment.GetEnvironmentVariable("LANVATIA_SQLDATA");
            string strEmpty = Path.Combine(Path.GetTempPath(), "lanvatia-empty-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strEmpty);
            Environment.SetEnvironmentVariable("LANVATIA_SQLDATA", strEmpty);
            try
            {
                // The form is built and disposed at once; its connection error arrives as a
                // message box.
                List<string> lstMessages = AnswerDialogs(delegate { using (new frmMain()) { } }, delegate(Form f) { });
                Assert.Contains(lstMessages, x => x.StartsWith("Error connecting to the database.") && x.Contains("Cannot open database \"" + DatabaseFixture.DatabaseName + "\""));
                Assert.False(LANVATIA.Class.Global.g_GlobalData.IsOnline);
            }
            finally
            {
                // Setting the variable back to a null value removes it, which also restores the
                // case where it was unset before.
                Environment.SetEnvironmentVariable("LANVATIA_SQLDATA", strFolder);
                Directory.Delete(strEmpty, true);
                // IsOnline is set back by hand because the failed start left it false for the
                // tests that follow.
                LANVATIA.Class.Global.g_GlobalData.IsOnline = true;
            }
        }

        #region Helpers

        private static bool Login(string strUsername, string strPassword)
        {
            // The login form is never shown; Click runs its login handler directly, and SUCCESS
            // reports the result.
            General.frmLogin frm = new General.frmLogin();
            Get<TextBox>(frm, "txtUsername").Text = strUsername;
            Get<TextBox>(frm, "txtPassword").Text = strPassword;
            Click(frm, "btnLogin");
            return frm.SUCCESS;
        }

        /// <summary>Fills frmSetupDatabase for the stand-in's listener and presses a button on it</summary>
        private static bool SetupDatabase(string strCatalog, string strButton, out List<string> lstMessages)
        {
            General.frmSetupDatabase frm = new General.frmSetupDatabase();
            Get<TextBox>(frm, "txtDevServer").Text = "127.0.0.1";
            Get<TextBox>(frm, "txtDevDataBase").Text = strCatalog;
            Get<CheckBox>(frm, "chkWinAuth").Checked = false;
            Get<TextBox>(frm, "txtDevUsername").Text = "sa";
            Get<TextBox>(frm, "txtDevPassword").Text = "sa";
            // The test button leaves the form open: close it once the test is over and its message
            // box is answered (a Close from inside the message box's loop is lost under Mono).
            bool blnTested = false;
            // TestingCompleted marks that the connection test has ended.
            frm.TestingCompleted += delegate { blnTested = true; };
            Timer tmrClose = new Timer { Interval = 100 };
            // The form is closed only once the test has ended and it is the only open form, that
            // is, once its message box is gone.
            tmrClose.Tick += delegate { if (blnTested && Application.OpenForms.Count == 1) frm.Close(); };
            tmrClose.Start();
            // The button is pressed from Shown, so the click runs inside ShowDialog's modal loop,
            // where both timers tick.
            frm.Shown += delegate { Click(frm, strButton); };
            lstMessages = AnswerDialogs(delegate { frm.ShowDialog(); }, delegate(Form f) { });
            // The close timer is disposed so it can't close a later form.
            tmrClose.Dispose();
            return frm.Success;
        }

        /// <summary>
        /// The password is stored as a CEncrypt hash, the same way the admin's is set in the login
        /// test.
        /// </summary>
        private static CLanvatiaUser NewUser(string strUsername, string strPassword)
        {
            CLanvatiaUser user = new CLanvatiaUser();
            user.Username = strUsername;
            user.Password = CEncrypt.ComputeHash(strPassword);
            user.Save();
            return user;
        }

        /// <summary>Runs act with user logged in, then logs the fixture's admin in again</summary>
        private static void AsUser(CLanvatiaUser user, Action act)
        {
            // The finally block logs the user with ID 1 back in even when act throws, so a failed
            // assertion doesn't leave another user logged in.
            g_Login.Login(user);
            try { act(); }
            finally { g_Login.Login(new CLanvatiaUser(1)); }
        }

        private static T Get<T>(Control root, string strName) where T : Control
        {
            // The search covers all nested children; if no control has that name, [0] throws, and
            // a control of another type fails the cast.
            return (T)root.Controls.Find(strName, true)[0];
        }

        /// <summary>Clicks a button as the user would, whether or not its form is shown</summary>
        private static void Click(Control root, string strName)
        {
            // Calling the protected OnClick raises the Click handlers even on a hidden form, where
            // Button.PerformClick would do nothing because the button can't be selected.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<Button>(root, strName), new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs act while a UI timer answers the modal forms it opens: message boxes are closed and
        /// their texts returned; every other form is handed to answer once each time it is shown.
        /// </summary>
        private static List<string> AnswerDialogs(Action act, Action<Form> answer)
        {
            List<string> lstMessages = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            Timer tmr = new Timer();
            tmr.Interval = 100;
            // A Windows Forms timer ticks only while messages are pumped, so it answers dialogs
            // from inside the modal loops that act opens.
            tmr.Tick += delegate
            {
                // Forms that are no longer visible are dropped from the set, so a form shown again
                // is answered again.
                answered.RemoveWhere(x => !x.Visible);
                // OpenForms is copied first because closing a form inside the loop changes that
                // collection.
                foreach (Form frm in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // A form with a private msgbox_text field is treated as a message box: its
                    // text is recorded and the form is closed without pressing any button.
                    FieldInfo fiText = frm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (fiText != null)
                    {
                        lstMessages.Add((string)fiText.GetValue(frm));
                        frm.Close();
                    }
                    else if (frm.Modal && answered.Add(frm))
                    {
                        answer(frm);
                    }
                }
            };
            tmr.Start();
            try { act(); }
            finally { tmr.Dispose(); }
            return lstMessages;
        }

        #endregion
    }
}
