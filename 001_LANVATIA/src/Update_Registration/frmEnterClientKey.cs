using System;
using System.Windows.Forms;

namespace LANVATIA.Update_Registration
{
    /// <summary>
    /// Asks for the client key and password, and optionally a key file. KeyFile holds the key
    /// file's XML text ("" when none); KeyFilePath is the chosen file ("" = online).
    /// </summary>
    public partial class frmEnterClientKey : Form
    {
        private string m_strKeyFile = "";
        private string m_strKeyFilePath = "";

        public frmEnterClientKey()
        {
            InitializeComponent();
        }

        public string ClientKey
        {
            get { return txtClientKey.Text; }
            set { txtClientKey.Text = value; }
        }

        public string Password
        {
            get { return txtPassword.Text; }
        }

        public string KeyFile
        {
            get { return m_strKeyFile; }
            set { m_strKeyFile = value; }
        }

        public string KeyFilePath
        {
            get { return m_strKeyFilePath; }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openKeyFile.ShowDialog() == DialogResult.OK)
            {
                m_strKeyFilePath = openKeyFile.FileName;
                m_strKeyFile = System.IO.File.ReadAllText(m_strKeyFilePath);
                lblKeyFile.Text = m_strKeyFilePath;
            }
        }
    }
}
