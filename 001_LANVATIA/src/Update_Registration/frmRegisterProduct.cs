using System.Windows.Forms;
using LANVATIA.Class.Global;

namespace LANVATIA.Update_Registration
{
    /// <summary>
    /// Asks for the client key, password and the user's full name to register this computer.
    /// </summary>
    public partial class frmRegisterProduct : Form
    {
        public frmRegisterProduct()
        {
            InitializeComponent();
        }

        public string ClientKey
        {
            get { return txtClientKey.Text; }
            set { txtClientKey.Text = value; }
        }

        public string ClientCode
        {
            set { lblClientCode.Text = value; }
        }

        public string Password
        {
            get { return txtPassword.Text; }
        }

        /// <summary>This computer's MAC address</summary>
        public string Mac
        {
            get { return g_GlobalData.GetMACAddress(); }
        }

        public string FullName
        {
            get { return txtFullName.Text; }
        }
    }
}
