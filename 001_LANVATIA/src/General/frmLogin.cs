using System;
using System.Windows.Forms;
using Lanvatia.Licence;
using LANVATIA.Class.CustomEntities;

namespace LANVATIA.General
{
    /// <summary>
    /// Asks for a user name and password and logs that user in. A wrong password is reported on the
    /// form and the user may try again; Cancel leaves SUCCESS false.
    /// </summary>
    public partial class frmLogin : Form
    {
        public bool SUCCESS { get; private set; }

        public frmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passwords are kept as their CEncrypt.ComputeHash value.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            CLanvatiaUserList users = new CLanvatiaUserList(false);
            users.AddFilter(CLanvatiaUser.Fields.Username, FieldComparer.Equal, txtUsername.Text);
            users.Reload();

            if (users.Count > 0 && users[0].Password == CEncrypt.ComputeHash(txtPassword.Text))
            {
                g_Login.Login(users[0]);
                SUCCESS = true;
                this.Close();
            }
            else
            {
                lblMessage.Text = "Wrong user name or password. Please try again.";
                txtPassword.Text = "";
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            SUCCESS = false;
            this.Close();
        }
    }
}
