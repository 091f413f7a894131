/*
 * Compares the typed current password, after hashing, with the logged-in user's stored hash. The
 * new hash is saved only when they match and the new password is non-empty and equals its
 * confirmation. One label reports which case happened.
 */
using System;
using System.Windows.Forms;
using Lanvatia.Licence;
using LANVATIA.Class.CustomEntities;

namespace LANVATIA.General
{
    /// <summary>
    /// Lets the logged-in user change his own password. Passwords are kept as their
    /// CEncrypt.ComputeHash value, as frmLogin reads them.
    /// </summary>
    public partial class ChangeUserPassword : UserControl
    {
        public ChangeUserPassword()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            CLanvatiaUser user = g_Login.CurrentUser;
            // The typed text goes through the same hash before comparing, because only hashes are
            // stored.
            if (user.Password != CEncrypt.ComputeHash(txtOldPassword.Text))
            {
                lblMessage.Text = "The current password is wrong.";
            }
            else if (txtNewPassword.Text == "" || txtNewPassword.Text != txtConfirmPassword.Text)
            {
                lblMessage.Text = "The new password is empty or does not match its confirmation.";
            }
            else
            {
                user.Password = CEncrypt.ComputeHash(txtNewPassword.Text);
                user.Save();
                lblMessage.Text = "Your password has been changed.";
            }
            // All three boxes are cleared on every outcome, so after a failed attempt the user
            // retypes everything.
            txtOldPassword.Text = "";
            txtNewPassword.Text = "";
            txtConfirmPassword.Text = "";
        }
    }
}
