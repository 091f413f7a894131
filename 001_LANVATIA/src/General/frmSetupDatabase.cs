/*
 * A Windows Forms dialog for choosing a SQL Server, database and credentials, testing a connection
 * with them off the UI thread, and saving them once a test succeeds. The constructor starts a
 * background enumeration of visible SQL Server instances and, meanwhile, fills the fields first
 * with hardcoded defaults and then with any stored settings. The Test and OK buttons both run the
 * same connection worker, which publishes its outcome in Success and raises TestingCompleted. Only
 * the OK path subscribes a one-shot handler that, on success, writes db.txt and stores the values.
 * Settings are stored per user when g_Login.CurrentUser is set, and otherwise under global keys.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using LANVATIA.Class.CustomEntities;
using LANVATIA.Class.Global;
using LANVATIA.Properties;
using Lanvatia.Licence;


namespace LANVATIA.General
{
    /// <summary>
    /// Shows a form that validates the Database Setup for the Fingerprint Db
    /// </summary>
    public partial class frmSetupDatabase
    {
        #region Members

        // events 
        public event Action TestingCompleted;

        // background worker to complete the test
        private BackgroundWorker bwTestConnection = new BackgroundWorker();
        /// <summary>
        /// Runs SqlDataSourceEnumerator on a pool thread, because the network discovery can take a
        /// while, and hands the result to ServersDataTable.
        /// </summary>
        private BackgroundWorker bwLoadServers = new BackgroundWorker();

        // local
        private SqlConnectionStringBuilder m_sqlConMngr = new SqlConnectionStringBuilder();

        // The DB_Password setting is kept encrypted, as frmProxySettings keeps Proxy_Password.
        private CEncrypt m_encPassword = new CEncrypt("DB_KEY_PLACEHOLDER");

        // m_busy window for testing
        private frmBusy busy = new frmBusy();

        /// <summary>
        /// Written on the worker thread and read afterwards on the UI thread by the completed
        /// handler and the OK handler. It is reset to false at the start of every test.
        /// </summary>
        public bool Success { get; set; }
        /// <summary>
        /// Filled by bwLoadServers_DoWork with the table from GetDataSources; its ServerName and
        /// InstanceName columns build the combo box entries.
        /// </summary>
        public DataTable ServersDataTable { get; set; }

        #endregion

        #region Public

        /// <summary>
        /// Class construstor
        /// </summary>
        public frmSetupDatabase()
        {
            // initialize
            this.InitializeComponent();
            // Stays visible while the server list loads and is hidden in
            // bwLoadServers_RunWorkerCompleted.
            pbBusy.Visible = true;

            bwLoadServers.DoWork += bwLoadServers_DoWork;
            bwLoadServers.RunWorkerCompleted += bwLoadServers_RunWorkerCompleted;
            bwLoadServers.RunWorkerAsync();
            // initialize

            SetDefaults();
            // Runs after SetDefaults so that any non-empty stored value replaces the hardcoded
            // default in the same field.
            LoadData();

            // initialize the background worker
            this.bwTestConnection.WorkerReportsProgress = true;
            // Only wired here; the worker starts from btnTest_Click or OK_Button_Click.
            this.bwTestConnection.DoWork += this.bwTestConnection_DoWork;
            this.bwTestConnection.ProgressChanged += this.bwTestConnection_ProgressChanged;
            this.bwTestConnection.RunWorkerCompleted += this.bwTestConnection_RunWorkerCompleted;
        }

        void bwLoadServers_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread. The list is rebuilt with a "Select One" placeholder at index
            // 0 before the discovered servers.
            cbAvailableServers.Items.Clear();
            cbAvailableServers.Items.Add("Select One");

            for(int i = 0; i < ServersDataTable.Rows.Count; i++)
            {
                // A named instance is shown as server plus backslash plus instance, e.g.
                // ServerName "SRV1" and InstanceName "SQLEXPRESS" give "SRV1\SQLEXPRESS". An empty
                // InstanceName gives just "SRV1".
                cbAvailableServers.Items.Add(ServersDataTable.Rows[i]["ServerName"].ToString() + (ServersDataTable.Rows[i]["InstanceName"].ToString() != "" ? "\\" + ServersDataTable.Rows[i]["InstanceName"].ToString() : ""));
            }
            pbBusy.Visible = false;

            // Raises SelectedIndexChanged, whose handler ignores the placeholder, so the server
            // loaded from settings is not overwritten.
            cbAvailableServers.SelectedIndex = 0;
        }



        void bwLoadServers_DoWork(object sender, DoWorkEventArgs e)
        {
            ServersDataTable = SqlDataSourceEnumerator.Instance.GetDataSources();
        }




        /// <summary>
        /// Restores the UI after the test and reports the result
        /// </summary>
        private void bwTestConnection_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Undoes what btnTest_Click and OK_Button_Click disabled. This runs on the UI thread
            // after DoWork ends, whether the test passed or failed.
            pbBusy.Visible = false;
            btnTest.Enabled = true;
            OK_Button.Enabled = true;

            if (Success)
            {
                // Failures have already been reported from ProgressChanged, so only success is
                // announced here.
                MessageBox.Show("Successfully connected to the database.");
            }

            // Raised after every test, failed or not. Subscribers must check Success themselves.
            if (TestingCompleted != null)
                TestingCompleted();
        }

        /// <summary>
        /// Tests the connection with the selected settings
        /// </summary>
        private void bwTestConnection_DoWork(object sender, DoWorkEventArgs e)
        {
            Success = false;
            // The controls may only be read on the UI thread. Invoke blocks until SetTestSettings
            // returns, so the builder is complete before the connection string is read below.
            this.Invoke((MethodInvoker)SetTestSettings);

            // Steps reported with percentage 0 carry a step number in UserState. ProgressChanged
            // only reacts to percentage 4, so these change nothing on screen.
            bwTestConnection.ReportProgress(0, 1);

            SqlConnection myConnection = new SqlConnection(m_sqlConMngr.ConnectionString);
            try
            {
                // test the connection validity
                bwTestConnection.ReportProgress(0, 2);
                // An unreachable server, a wrong database or a rejected login makes Open throw
                // SqlException. Success stays false in that case.
                myConnection.Open();
                bwTestConnection.ReportProgress(0, 3);

                Success = true;
            }
            catch (SqlException ex)
            {
                Success = false;
                // Percentage 4 marks an error. The SqlException text goes in UserState, where
                // ProgressChanged searches it to choose which field to highlight.
                bwTestConnection.ReportProgress(4, "Invalid settings. " + ex.Message);
            }
            finally
            {
                // Runs whether or not Open succeeded, and step 5 is always reported.
                myConnection.Close();
                bwTestConnection.ReportProgress(0, 5);
            }
        }

        /// <summary>
        /// Sets for testing purpose only
        /// Populate the class with the selected databases properties
        /// </summary>
        private void SetTestSettings()
        {
            // All five values are copied on every test, so the connection string matches the
            // controls at the moment of the click. When IntegratedSecurity is true, SqlClient
            // connects with Windows credentials.
            m_sqlConMngr.DataSource = txtDevServer.Text;
            m_sqlConMngr.InitialCatalog = txtDevDataBase.Text;
            m_sqlConMngr.IntegratedSecurity = chkWinAuth.Checked;
            m_sqlConMngr.UserID = txtDevUsername.Text;
            m_sqlConMngr.Password = txtDevPassword.Text;
        }

        /// <summary>
        /// Reports the progress of the background thread
        /// </summary>
        private void bwTestConnection_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 4)
            {
                // Clears highlights left by an earlier failed test before the new one is marked.
                txtDevServer.BackColor = Color.White;
                txtDevDataBase.BackColor = Color.White;
                txtDevUsername.BackColor = Color.White;
                txtDevPassword.BackColor = Color.White;
                chkWinAuth.BackColor = Color.White;

                MessageBox.Show(e.UserState.ToString());

                // The first match is case-sensitive and the second is lowercased. A message
                // containing "server was not found" marks the server box, and one containing
                // "Cannot open database" marks the database box.
                if (e.UserState.ToString().Contains("server was not found"))
                {
                    txtDevServer.BackColor = Color.MistyRose;
                    txtDevServer.Focus();
                    return;
                }
                
                if (e.UserState.ToString().ToLower().Contains("cannot open database"))
                {
                    txtDevDataBase.BackColor = Color.MistyRose;
                    txtDevDataBase.Focus();
                    return;
                }

                // Any other SQL error is treated as a credentials problem, so the username,
                // password and Windows-auth controls are all marked.
                txtDevUsername.Focus();
                txtDevUsername.BackColor = Color.MistyRose;
                txtDevPassword.BackColor = Color.MistyRose;
                chkWinAuth.BackColor = Color.MistyRose;
            }
        }

        /// <summary>
        /// Loads data such as SQL Server and Database and windows authentication
        /// </summary>
        private void LoadData()
        {
            // An exception here, for example bool.Parse on a stored value that is not "True" or
            // "False", silently stops loading. Fields loaded before it keep their values and the
            // rest keep the defaults.
            try
            {
                // With a signed-in user the keys are scoped to LanvatiaUserID. Without one, global
                // keys are read only when g_GlobalData.IsOnline; otherwise nothing is loaded.
                if (g_Login.CurrentUser != null)
                {
                    if (CSetting.GetValue("DB_Server", g_Login.CurrentUser.LanvatiaUserID) != "")
                    {
                        txtDevServer.Text = CSetting.GetValue("DB_Server", g_Login.CurrentUser.LanvatiaUserID);
                    }

                    if (CSetting.GetValue("DB_Database", g_Login.CurrentUser.LanvatiaUserID) != "")
                    {
                        txtDevDataBase.Text = CSetting.GetValue("DB_Database", g_Login.CurrentUser.LanvatiaUserID);
                    }

                    if (CSetting.GetValue("DB_IsWindowsAuthentication", g_Login.CurrentUser.LanvatiaUserID) != "")
                    {
                        chkWinAuth.Checked = bool.Parse(CSetting.GetValue("DB_IsWindowsAuthentication", g_Login.CurrentUser.LanvatiaUserID));
                    }

                    if (CSetting.GetValue("DB_Username", g_Login.CurrentUser.LanvatiaUserID) != "")
                    {
                        txtDevUsername.Text = CSetting.GetValue("DB_Username", g_Login.CurrentUser.LanvatiaUserID);
                    }
                    if (CSetting.GetValue("DB_Password", g_Login.CurrentUser.LanvatiaUserID) != "")
                    {
                        // The stored password is encrypted and is decrypted with the same
                        // m_encPassword instance that SaveDTdotTXT uses to encrypt it.
                        txtDevPassword.Text = m_encPassword.DecreyptText(CSetting.GetValue("DB_Password", g_Login.CurrentUser.LanvatiaUserID));
                    }
                }
                else
                {
                    if (g_GlobalData.IsOnline)
                    {
                        if (CSetting.GetValue("DB_Server") != "")
                        {
                            txtDevServer.Text = CSetting.GetValue("DB_Server");
                        }

                        if (CSetting.GetValue("DB_Database") != "")
                        {
                            txtDevDataBase.Text = CSetting.GetValue("DB_Database");
                        }

                        if (CSetting.GetValue("DB_IsWindowsAuthentication") != "")
                        {
                            chkWinAuth.Checked = bool.Parse(CSetting.GetValue("DB_IsWindowsAuthentication"));
                        }

                        if (CSetting.GetValue("DB_Username") != "")
                        {
                            txtDevUsername.Text = CSetting.GetValue("DB_Username");
                        }
                        if (CSetting.GetValue("DB_Password") != "")
                        {
                            txtDevPassword.Text = m_encPassword.DecreyptText(CSetting.GetValue("DB_Password"));
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Sets default values for the UI
        /// </summary>
        private void SetDefaults()
        {
            // Uses the same branching as LoadData. A field gets its default only when its setting
            // is empty, e.g. no DB_Server value leaves "BSSERVER" in the box.
            if (g_Login.CurrentUser != null)
            {
                if (CSetting.GetValue("DB_Server", g_Login.CurrentUser.LanvatiaUserID) == "")
                {
                    txtDevServer.Text = "BSSERVER";
                }
                if (CSetting.GetValue("DB_Database", g_Login.CurrentUser.LanvatiaUserID) == "")
                {
                    txtDevDataBase.Text = "BioStar";
                }
                if (CSetting.GetValue("DB_IsWindowsAuthentication", g_Login.CurrentUser.LanvatiaUserID) == "")
                {
                    chkWinAuth.Checked = true;
                }
            }
            else
            {
                if (g_GlobalData.IsOnline)
                {
                    if (CSetting.GetValue("DB_Server") == "")
                    {
                        txtDevServer.Text = "BSSERVER";
                    }
                    if (CSetting.GetValue("DB_Database") == "")
                    {
                        txtDevDataBase.Text = "BioStar";
                    }
                    if (CSetting.GetValue("DB_IsWindowsAuthentication") == "")
                    {
                        chkWinAuth.Checked = true;
                    }
                }
                else
                {
                    // When offline with no user, server and database always get the defaults, and
                    // chkWinAuth keeps its designer state.
                    txtDevServer.Text = "BSSERVER";
                    txtDevDataBase.Text = "BioStar";
                }
            }

        }

        /// <summary>
        /// Tests connections
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            pbBusy.Visible = true;
            // Disabled so the busy worker cannot be started again, since RunWorkerAsync throws
            // while a run is in progress.
            btnTest.Enabled = false;
            OK_Button.Enabled = false;
            bwTestConnection.RunWorkerAsync();
        }

        /// <summary>
        /// Saves the properties in the configuration
        /// </summary>
        private void OK_Button_Click(object sender, EventArgs e)
        {
            pbBusy.Visible = true;
            btnTest.Enabled = false;
            OK_Button.Enabled = false;
            // Subscribed on each OK click and removed by the handler itself, so saving happens
            // once per OK attempt and never after a plain Test.
            this.TestingCompleted += frmSetupDatabase_TestingCompleted;
            bwTestConnection.RunWorkerAsync();
        }

        void frmSetupDatabase_TestingCompleted()
        {
            // Unsubscribes before acting, so a later Test click does not trigger a save.
            TestingCompleted -= frmSetupDatabase_TestingCompleted;
            if (Success)
            {
                // On failure nothing is saved and the dialog stays open for correction.
                SaveDTdotTXT();
            }
            
        }

        /// <summary>
        /// Saves into a .txt file for global use
        /// </summary>
        private void SaveDTdotTXT()
        {
            string strCurrentDir = Application.StartupPath;
            // Uses the builder filled by the test that just passed, so the file matches the tested
            // values. "Integrated Security=True" becomes "Integrated Security=SSPI" behind an OLE
            // DB provider prefix. Any existing db.txt is overwritten.
            System.IO.File.WriteAllText(strCurrentDir + "\\db.txt", "Provider=SQLOLEDB;" + m_sqlConMngr.ConnectionString.Replace("Security=True", "Security=SSPI"));

            // A failure to refresh the settings store is ignored, and saving continues.
            try { CSetting.ForceNew(); }
            catch { }
            if (g_Login.CurrentUser != null)
            {
                try
                {
                    // Values are taken from the controls, the same source SetTestSettings used.
                    // Only the password is encrypted, and any failure here is swallowed.
                    CSetting.SetValue("DB_Server", g_Login.CurrentUser.LanvatiaUserID, txtDevServer.Text);
                    CSetting.SetValue("DB_Database", g_Login.CurrentUser.LanvatiaUserID, txtDevDataBase.Text);
                    CSetting.SetValue("DB_Username", g_Login.CurrentUser.LanvatiaUserID, txtDevUsername.Text);
                    CSetting.SetValue("DB_Password", g_Login.CurrentUser.LanvatiaUserID, m_encPassword.EncrypText(txtDevPassword.Text));
                    CSetting.SetValue("DB_IsWindowsAuthentication", g_Login.CurrentUser.LanvatiaUserID, chkWinAuth.Checked.ToString());
                }
                catch { }
            }
            else
            {
                try
                {
                    // Without a user the global keys are written, whether or not
                    // g_GlobalData.IsOnline.
                    CSetting.SetValue("DB_Server", txtDevServer.Text);
                    CSetting.SetValue("DB_Database", txtDevDataBase.Text);
                    CSetting.SetValue("DB_Username", txtDevUsername.Text);
                    CSetting.SetValue("DB_Password", m_encPassword.EncrypText(txtDevPassword.Text));
                    CSetting.SetValue("DB_IsWindowsAuthentication", chkWinAuth.Checked.ToString());
                }
                catch { }
            }

            // Closes even if storing the settings failed, because those errors were swallowed
            // above.
            this.Close();
        }

        /// <summary>
        /// User cancelled the opertaion
        /// </summary>
        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Tests the values of the controls
        /// to see if they are empty or not
        /// </summary>
        public bool Validatevalues()
        {
            string strError = "";
            bool retValue = true;
            // The server is checked first, so when both fields are empty only the server message
            // is shown.
            if (this.txtDevServer.Text == "")
            {
                strError = "The Server Address cannot be empty.";
                retValue = false;
            }
            else if (this.txtDevDataBase.Text == "")
            {
                strError = "The Database Name cannot be empty.";
                retValue = false;
            }
            if (!retValue)
            {
                MessageBox.Show(strError, "Empty Value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return retValue;
        }

        #endregion

        #region Local

        /// <summary>
        /// Checks if the check box has been checked or not
        /// </summary>
        private void chkWinAuth_CheckedChanged(object sender, EventArgs e)
        {
            // With Windows authentication the username and password boxes are disabled but keep
            // their text, which is still saved.
            if (this.chkWinAuth.Checked == true)
            {
                this.txtDevUsername.Enabled = false;
                this.txtDevPassword.Enabled = false;
            }
            else
            {
                this.txtDevUsername.Enabled = true;
                this.txtDevPassword.Enabled = true;
            }
        }

        private void cbAvailableServers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbAvailableServers.SelectedItem != null)
            {
                // The placeholder is ignored. A real entry is copied into txtDevServer, where the
                // user can still edit it.
                if(cbAvailableServers.SelectedItem.ToString() != "Select One")
                {
                    txtDevServer.Text = cbAvailableServers.SelectedItem.ToString();   
                }
            }
        }

        #endregion



    }
}
