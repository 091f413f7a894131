/*
 * Shows the licence service proxy settings stored through CSetting and saves them back. The
 * constructor fills the text boxes once, decrypting the stored user name and password with
 * encProxy. Save checks the entries, then writes all five values and closes the form. Non-empty
 * user names and passwords are encrypted with the same encProxy instance before they are stored.
 */
using System;
using System.Windows.Forms;
using Lanvatia.Licence;

namespace LANVATIA.General
{
    /// <summary>
    /// Edits the proxy used for the licence service (the Proxy_* settings that
    /// g_GlobalData.SetLicenseProxyDetails reads). User name and password are kept encrypted with
    /// the same key.
    /// </summary>
    public partial class frmProxySettings : Form
    {
        private CEncrypt encProxy = new CEncrypt("PROXY_KEY_PLACEHOLDER");

        public frmProxySettings()
        {
            InitializeComponent();
            txtAddress.Text = CSetting.GetValue("Proxy_Address");
            txtPort.Text = CSetting.GetValue("Proxy_Port");
            txtDomain.Text = CSetting.GetValue("Proxy_Domain");
            // The password is decrypted and shown only when a user name is stored, so a stored
            // password with an empty user name stays hidden.
            if (CSetting.GetValue("Proxy_UserName") != "")
            {
                txtUserName.Text = encProxy.DecreyptText(CSetting.GetValue("Proxy_UserName"));
                txtPassword.Text = encProxy.DecreyptText(CSetting.GetValue("Proxy_Password"));
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int iPort;
            // When every box is empty this check is skipped, so the proxy is cleared without an
            // error. With address "proxy" and an empty port, TryParse("") fails and nothing is
            // saved.
            if ((txtAddress.Text != "" || txtPort.Text != "" || txtDomain.Text != "" || txtUserName.Text != "" || txtPassword.Text != "") && !int.TryParse(txtPort.Text, out iPort))
            {
                MessageBox.Show("The port must be a whole number.", "Proxy Settings");
                return;
            }
            // The address is required as soon as any other box has a value.
            if ((txtPort.Text != "" || txtDomain.Text != "" || txtUserName.Text != "" || txtPassword.Text != "") && txtAddress.Text == "")
            {
                MessageBox.Show("The address must be filled in.", "Proxy Settings");
                return;
            }
            CSetting.SetValue("Proxy_Address", txtAddress.Text);
            CSetting.SetValue("Proxy_Port", txtPort.Text);
            CSetting.SetValue("Proxy_Domain", txtDomain.Text);
            // Empty values are stored as "" rather than encrypted, which matches the empty-value
            // test in the constructor.
            CSetting.SetValue("Proxy_UserName", txtUserName.Text == "" ? "" : encProxy.EncrypText(txtUserName.Text));
            CSetting.SetValue("Proxy_Password", txtPassword.Text == "" ? "" : encProxy.EncrypText(txtPassword.Text));
            // The form closes only after all five values have been written.
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
