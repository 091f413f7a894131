/*
 * Runs the start-up licence check: it gets a client key and licence key file, checks the licence
 * dates, rechecks the account online at most once a week, and makes sure this computer's MAC
 * address is registered. RunValidateLicence calls these steps in a fixed order, and each step runs
 * only while Success is still true and no restart is pending. Entered values, the stored XML key
 * file, the online flag and the registered MAC list are cached in fields and written through to
 * CSetting. Dialog forms are created on first use and reused, so what the user typed stays in them
 * between retries and is read by the helper methods. When Restart is set, the application is
 * restarted at the end of the run.
 */
using System;
using System.Collections.Generic;
using System.Management;
using LANVATIA.Class.Global;
using Lanvatia.Licence;
using LANVATIA.Update_Registration;

namespace LANVATIA.Class.Licence
{
    /// <summary>
    /// Keeps state for one validation run; Success starts true and is only ever cleared, while
    /// Restart starts false and is only ever set.
    /// </summary>
    class CValidateLicence
    {
        private frmEnterClientKey m_frmEnterClientKey;
        /// <summary>
        /// Creates the dialog on first access and returns the same instance afterwards, so helper
        /// methods can read its ClientKey, Password, KeyFile and KeyFilePath after it closes.
        /// </summary>
        private frmEnterClientKey EnterClientKey
        {
            get
            {
                if (m_frmEnterClientKey == null) m_frmEnterClientKey = new frmEnterClientKey();
                return m_frmEnterClientKey;
            }
        }

        private frmRegisterProduct m_frmRegisterProduct;
        private frmRegisterProduct RegisterProduct
        {
            get
            {
                if (m_frmRegisterProduct == null) m_frmRegisterProduct = new frmRegisterProduct();
                return m_frmRegisterProduct;
            }
        }

        private bool m_blnSuccess;
        /// <summary>
        /// The setter ignores true, so once any step fails the run stays failed.
        /// </summary>
        private bool Success
        {
            get { return m_blnSuccess; }
            set { if (!value) m_blnSuccess = value; }
        }

        private bool m_blnRestart;
        /// <summary>
        /// The setter ignores false, so a pending restart can't be cancelled later in the same run.
        /// </summary>
        private bool Restart
        {
            get { return m_blnRestart; }
            set { if (value) m_blnRestart = value; }
        }

        private string m_sClientKey;
        /// <summary>
        /// Read once from CSetting and cached; setting it also persists the value.
        /// </summary>
        private string ClientKey
        {
            get
            {
                if (m_sClientKey == null) m_sClientKey = CSetting.GetValue("ClientKey");
                return m_sClientKey;
            }
            set
            {
                m_sClientKey = value;
                CSetting.SetValue("ClientKey", value);
            }
        }
        private string m_sLicenceKeyXml;
        private string LicenceKeyXml
        {
            get
            {
                if (m_sLicenceKeyXml == null) m_sLicenceKeyXml = CSetting.GetValue("LicenceKey");
                return m_sLicenceKeyXml;
            }
            set
            {
                m_sLicenceKeyXml = value;
                CSetting.SetValue("LicenceKey", value);
            }
        }
        private CKey m_objLicenceKey;
        /// <summary>
        /// Built lazily from the stored client key and XML with password checking turned off. If
        /// ReadXml fails the field stays null, so the next access tries again; it returns null
        /// while either stored string is empty.
        /// </summary>
        private CKey LicenceKey
        {
            get 
            {
                if (m_objLicenceKey == null && LicenceKeyXml != "" && ClientKey != "")
                {
                    m_objLicenceKey = new CKey(ClientKey, "");
                    m_objLicenceKey.IgnorePassword = true;

                    if (!m_objLicenceKey.ReadXml(LicenceKeyXml))
                    {
                        m_objLicenceKey = null;
                    }                    
                }
                return m_objLicenceKey; 
            }
            set { m_objLicenceKey = value; }
        }
        private string m_sClientCode;
        private string ClientCode
        {
            get
            {
                if (m_sClientCode == null) m_sClientCode = CSetting.GetValue("ClientCode");
                return m_sClientCode;
            }
            set
            {
                m_sClientCode = value;
                CSetting.SetValue("ClientCode", value);
            }
        }
        private bool? m_blnOnlineOn;
        /// <summary>
        /// An empty stored value counts as true; the setter stores lower-case "true" or "false",
        /// which Boolean.Parse reads back.
        /// </summary>
        private bool OnlineOn
        {
            get
            {
                if (!m_blnOnlineOn.HasValue)
                {
                    string sValue = CSetting.GetValue("OnlineOn");
                    if (sValue == "") sValue = "true";
                    m_blnOnlineOn = Boolean.Parse(sValue);
                }
                return Convert.ToBoolean(m_blnOnlineOn);
            }
            set
            {
                m_blnOnlineOn = value;
                CSetting.SetValue("OnlineOn", value.ToString().ToLower());
            }
        }

        public CValidateLicence()
        {
            m_blnSuccess = true;
            m_blnRestart = false;
        }

        /// <summary>
        /// Each check is gated on the previous ones, so for example the dates are never checked
        /// once key entry has been cancelled. Success is returned even when a restart was started.
        /// </summary>
        public bool RunValidateLicence()
        {
            if (Success && !Restart)
                CheckClientAndLicenceKey();

            if (Success && !Restart)
                ValidateLicenceKey();

            if (Success && !Restart && OnlineOn)
                ValidateOnlineAccount();

            if (Success && !Restart)
                ValidateMacAddress();

            if (Restart)
                System.Windows.Forms.Application.Restart();

            return Success;
        }

        /// <summary>
        /// First makes sure a client key exists by prompting until CheckProvidedDetails reports no
        /// retry or the user cancels. Then, if no stored licence loads, it tries to fetch the key
        /// file online before falling back to the dialog again.
        /// </summary>
        private void CheckClientAndLicenceKey()
        {
            if (string.IsNullOrEmpty(ClientKey))
            {
                bool blnRepeat = true;
                while (blnRepeat)
                {
                    System.Windows.Forms.DialogResult eDialogResult = EnterClientKey.ShowDialog();
                    if (eDialogResult != System.Windows.Forms.DialogResult.OK)
                    {
                        Success = false;
                        blnRepeat = false;
                    }
                    else
                    {
                        blnRepeat = CheckProvidedDetails(false);
                    }
                }
            }
            if (LicenceKey == null && Success)
            {
                // Pre-fills the dialog with the stored key so the download and a later prompt use
                // the same client.
                EnterClientKey.ClientKey = ClientKey;
                int iStatus = -1;

                if (OnlineOn)
                {
                    iStatus = VerifyClientStatusOnline(EnterClientKey.ClientKey);
                    // Status 0 and status 3 both allow a download; the downloaded file is accepted
                    // with the password check ignored.
                    if (iStatus == 0 || iStatus == 3)
                    {
                        EnterClientKey.KeyFile = GetClientLicenceKeyFileOnline(EnterClientKey.ClientKey);
                        if (!string.IsNullOrEmpty(EnterClientKey.KeyFile))
                        {
                            CheckProvidedDetails(true);
                        }
                    }
                    else
                    {
                        DisplayStatusMessage(iStatus);
                    }
                }
                // Reached when offline, when the server refused, or when the download came back
                // empty.
                if (string.IsNullOrEmpty(EnterClientKey.KeyFile))
                {
                    bool blnRepeat = true;
                    while (blnRepeat)
                    {
                        System.Windows.Forms.DialogResult eDialogResult = EnterClientKey.ShowDialog();
                        if (eDialogResult != System.Windows.Forms.DialogResult.OK)
                        {
                            Success = false;
                            blnRepeat = false;
                        }
                        else
                        {
                            blnRepeat = CheckProvidedDetails(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the dialog should be shown again and false to stop. A readable key
        /// file returns false after saving the key, XML, client code and online flag. A positive
        /// status shows its message, clears Success and returns true. When no file could be
        /// obtained and the status is not positive, only the download message is shown and false is
        /// returned.
        /// </summary>
        private bool CheckProvidedDetails(bool blnIgnorePass)
        {
            int iStatus = -1;

            // The typed password is hashed before being given to CKey; when the password is
            // ignored an empty string is passed instead.
            string sPassword = blnIgnorePass ? "" : Lanvatia.Licence.CEncrypt.ComputeHash(EnterClientKey.Password);
            LicenceKey = new CKey(EnterClientKey.ClientKey, sPassword);
            LicenceKey.IgnorePassword = blnIgnorePass;

            // With no local or downloaded file, the key and plain password go to the server first,
            // and the file is fetched only on status 0 or 3.
            if (string.IsNullOrEmpty(EnterClientKey.KeyFile))
            {
                iStatus = VerifyClientKeyOnline(EnterClientKey.ClientKey, EnterClientKey.Password);
                if (iStatus == 0 || iStatus == 3)
                {
                    EnterClientKey.KeyFile =
                        GetClientLicenceKeyFileOnline(EnterClientKey.ClientKey);
                }
            }

            if (EnterClientKey.KeyFile != "")
            {
                bool blnSuccess = LicenceKey.ReadXml(EnterClientKey.KeyFile);
                // A file that can't be read with this key and password becomes status 4, shown as
                // an invalid key and password combination.
                iStatus = blnSuccess ? 0 : 4;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("The keyfile could not be downloaded or is empty. Check your Client Key and Password.");
            }

            if (iStatus == 0)
            {
                ClientKey = LicenceKey.ClientKey;
                LicenceKeyXml = LicenceKey.XmlValue;
                ClientCode = (new CModuleApp(LicenceKey)).ClientCode.Value;

                // An empty KeyFilePath means the file did not come from a local path, so later
                // runs keep using the server; a local file turns online checks off.
                if (string.IsNullOrEmpty(EnterClientKey.KeyFilePath))
                {
                    OnlineOn = true;
                }
                else
                {
                    OnlineOn = false;
                }
            }
            else if (iStatus > 0)
            {
                DisplayStatusMessage(iStatus);
                Success = false;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the server's status code, or -1 after reporting the connection error, so callers
        /// treat -1 as "no answer" and don't show a status message.
        /// </summary>
        private int VerifyClientKeyOnline(string sClientKey, string sPassword)
        {
            try
            {
                return g_GlobalData.LicenseServer.VerifyClientKey(sClientKey, sPassword);
            }
            catch (Exception ex)
            {
                ReportInternet(ex);
            }
            return -1;
        }
        private int VerifyClientStatusOnline(string sClientKey)
        {
            try
            {
                return g_GlobalData.LicenseServer.GetClientKeyStatus(sClientKey);
            }
            catch (Exception ex)
            { 
                ReportInternet(ex);
            }
            return -1;
        }
        /// <summary>
        /// Returns an empty string when the call throws, which callers treat as "no key file". The
        /// request uses the client key held by the dialog.
        /// </summary>
        private string GetClientLicenceKeyFileOnline(string sClientKey)
        {
            try
            {
                return g_GlobalData.LicenseServer.GetClientLicenceKeyFile(EnterClientKey.ClientKey);
            }
            catch (Exception ex)
            {
                ReportInternet(ex);
            }
            return "";
        }

        /// <summary>
        /// Shows the inner exception's message when there is one, because it usually names the
        /// network cause; otherwise it shows the outer message.
        /// </summary>
        private void ReportInternet(Exception Ex)
        {
            if (Ex.InnerException != null)
            {
                System.Windows.Forms.MessageBox.Show("Unable to check for an update of LANVATIA. Connection to the license server was blocked or your internet connection is offline. \r\n\r\n" + Ex.InnerException.Message);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Unable to check for an update of LANVATIA. Connection to the license server was blocked or your internet connection is offline. \r\n\r\n" + Ex.Message);
            }
        }
        /// <summary>
        /// Turns the status into text and replaces each digit with its message, so status 2 shows
        /// the expired-package text. Zero and negative values show nothing.
        /// </summary>
        private void DisplayStatusMessage(int iStatus)
        {
            if (iStatus > 0)
            {
                System.Windows.Forms.MessageBox.Show(iStatus.ToString().Replace("1", "There are not a package linked to your account. Please contact LANVATIA accounts.").Replace("2", "Your package has expired. Please contact LANVATIA accounts.").Replace("3", "Your package is not yet active. Please contact LANVATIA accounts.").Replace("4", "Invalid client key and password combination. Please contact LANVATIA accounts.").Replace("5", "Your account has been locked. Please contact LANVATIA accounts."), "Invalid License");
            }
        }

        /// <summary>
        /// A missing licence fails the run. A start date in the future fails it. A past end date
        /// clears the stored key file and asks for a restart, so the next start goes through the
        /// download path again.
        /// </summary>
        private void ValidateLicenceKey()
        {
            if (LicenceKey != null)
            {
                CModuleApp cApplicationInfo = new CModuleApp(LicenceKey);
                if (cApplicationInfo.Dates.DateFrom > DateTime.Now)
                {
                    System.Windows.Forms.MessageBox.Show("Your licence is only valid from a future date.  Contact Lanvatia for a licence that is currently active.");
                    Success = false;
                    return;
                }

                if (cApplicationInfo.Dates.DateTo < DateTime.Now)
                {
                    System.Windows.Forms.MessageBox.Show("Your licence has expired. The application will know restart and try to download a new licence file, if you don't have internet access you should request a new keyfile from Lanvatia.");
                    // Written straight to CSetting rather than through LicenceKeyXml, so this
                    // instance's cached copy is left as it is; the restart reloads it.
                    CSetting.SetValue("LicenceKey", "");
                    Restart = true;
                    Success = false;
                    return;
                }
            }
            else
            {
                Success = false;
            }
        }

        /// <summary>
        /// The time of the last check is kept encrypted under "Entry_Beta". A positive status from
        /// the server removes the stored licence and fails the run. The timestamp is rewritten
        /// after every attempt, including when the server could not be reached (-1).
        /// </summary>
        private void ValidateOnlineAccount()
        {
            if (ShouldValidate("Entry_Beta"))
            {
                int iStatus = VerifyClientKeyOnline(ClientKey);
                if (iStatus > 0)
                {
                    DisplayStatusMessage(iStatus);
                    LicenceKeyXml = "";
                    LicenceKey = null;
                    Success = false;
                    Restart = false;
                }

                CEncrypt cEncrypt = new CEncrypt(g_GlobalData.DCKEY);
                CSetting.SetValue("Entry_Beta", cEncrypt.EncrypText(DateTime.Now.ToShortDateString()));
            }
        }

        private bool ShouldValidate(string sCODE)
        {
            //only validate every 7 days

            CEncrypt cEncrypt = new CEncrypt(g_GlobalData.DCKEY);

            // A missing value, or one that decrypts to an empty string, forces a check.
            if (CSetting.GetValue(sCODE) == "" || cEncrypt.DecreyptText(CSetting.GetValue(sCODE)) == "")
            {
                return true;
            }

            DateTime dtValue = DateTime.Parse(cEncrypt.DecreyptText(CSetting.GetValue(sCODE)));
            // A stored date after today forces a check, so a clock moved back can't delay it.
            if (dtValue.Date > DateTime.Now.Date) return true;

            // The stored value is a short date, so it parses to midnight; saved 3 days ago gives
            // about 3.x days and the check is skipped, while saved 8 days ago gives 8.x and it
            // runs.
            double dblDays = DateTime.Now.Subtract(dtValue).TotalDays;

            if (dblDays < 7 && dblDays >= 0) return false;

            return true;
        }

        /// <summary>
        /// Single-argument form: asks only for the account status, with no password, and returns -1
        /// on any exception.
        /// </summary>
        private int VerifyClientKeyOnline(string sClientKey)
        {
            try
            {
                return g_GlobalData.LicenseServer.GetClientKeyStatus(sClientKey);
            }
            catch (Exception ex)
            {
                ReportInternet(ex);
            }
            return -1;
        }

        /// <summary>
        /// Runs only when the MAC is not locally registered. Cancelling fails the run. Otherwise
        /// remote registration is tried when online, and local registration runs only if the remote
        /// step did not ask for a retry.
        /// </summary>
        private void ValidateMacAddress()
        {
            if (!g_GlobalData.IsMACLocallyRegistered())
            {
                bool blnRepeat = true;

                while (blnRepeat)
                {
                    RegisterProduct.ClientKey = ClientKey;
                    RegisterProduct.ClientCode = ClientCode;

                    System.Windows.Forms.DialogResult eResult = RegisterProduct.ShowDialog();
                    // Cleared before each attempt, so the loop repeats only when a registration
                    // step returns true.
                    blnRepeat = false;
                    if (eResult != System.Windows.Forms.DialogResult.OK)
                    {
                        Success = false;
                    }
                    else
                    {
                        if (OnlineOn)
                        {
                            blnRepeat = RegisterMacRemotely();
                        }

                        if (!blnRepeat)
                        {
                            blnRepeat = RegisterMacLocally();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true to show the dialog again; this covers a failed connection (status stays -1)
        /// and statuses 1, 2, 3 and 5, each with its own message. Statuses 0 and 4 return false,
        /// and false lets ValidateMacAddress go on to RegisterMacLocally. The MAC is encrypted with
        /// the DCKEY before it is sent.
        /// </summary>
        private bool RegisterMacRemotely()
        {
            CEncrypt cEncrypt = new CEncrypt(g_GlobalData.DCKEY);

            int iStatus = -1;
            try
            {
                iStatus = g_GlobalData.LicenseServer.RegisterComputerMACAddress(RegisterProduct.ClientKey, RegisterProduct.Password, cEncrypt.EncrypText(RegisterProduct.Mac), RegisterProduct.FullName);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Unable to connect to the license server. Please connect to the internet and try again. Please ensure that your servers are not blocking the LANVATIA license server.\r\n\r\n " + ex.Message + "\r\n\r\n" + (ex.InnerException != null ? ex.InnerException.Message : ""));
            }

            if (iStatus == 0)
            {
                return false;
            }
            else if (iStatus == 1)
            {
                System.Windows.Forms.MessageBox.Show("Invalid Client Key and Password combination.", "Unable to register");
            }
            else if (iStatus == 2)
            {
                System.Windows.Forms.MessageBox.Show("You do not have an active package on your account.", "Unable to register");
            }
            else if (iStatus == 3)
            {
                System.Windows.Forms.MessageBox.Show("The maximum number of computers have already been registered on your account.", "Unable to register");
            }
            else if (iStatus == 4) { return false; }
            else if (iStatus == 5)
            {
                System.Windows.Forms.MessageBox.Show("Your account has been locked by an administrator.", "Unable to register");
            }
            return true;
        }

        /// <summary>
        /// Checks the typed key and password by reading the stored key file with them, then appends
        /// this computer's encrypted MAC to the ';'-separated "MAC" setting. It returns true only
        /// when the credentials don't open the file; when the computer limit is hit it fails the
        /// run and returns false.
        /// </summary>
        private bool RegisterMacLocally()
        {
            string sPassword = Lanvatia.Licence.CEncrypt.ComputeHash(RegisterProduct.Password);
            LicenceKey = new CKey(RegisterProduct.ClientKey, sPassword);

            if (!LicenceKey.ReadXml(LicenceKeyXml))
            {
                System.Windows.Forms.MessageBox.Show("Invalid Client Key and Password combination.", "Unable to register");
                return true;
            }

            CEncrypt cEncrypt = new CEncrypt(g_GlobalData.DCKEY);
            string sConnectedMacAddress = "";

            // Empty pieces are dropped, so the trailing ';' written below does not add an entry.
            List<string> computers = new List<string>(CSetting.GetValue("MAC").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));

            // The count is taken before this computer is added; with a limit of 2 and three stored
            // entries, registration is refused.
            if (computers.Count > (new CModuleApp(LicenceKey)).Contract.Computers)
            {
                System.Windows.Forms.MessageBox.Show("The maximum number of computers have already been registered on your account.", "Unable to register");
                Success = false;
                return false;
            }

            // Each MAC is stored in encrypted form, so the comparison is made on the encrypted
            // text and the same computer is not listed twice.
            if (!computers.Contains(cEncrypt.EncrypText(RegisterProduct.Mac)))
            {
                computers.Add(cEncrypt.EncrypText(RegisterProduct.Mac));
            }

            // Rebuilds the setting as one string, each entry followed by ';'.
            foreach (string sMacAddress in computers)
            {
                if (sMacAddress != "")
                {
                    sConnectedMacAddress = sConnectedMacAddress + sMacAddress + ";";
                }
            }

            CSetting.SetValue("MAC", sConnectedMacAddress);

            return false;
        }

        
    }
}
