/*
 * Lists every user on the left and shows the selected user, or a blank new one, in the fields,
 * page ticks and department ticks. The page and department lists are filled once, in the
 * constructor, and ShowUser ticks each entry by matching its ID against the user's link lists. On
 * Save the user row is written first. Its ID then keys a delete-all-and-insert pass over the page
 * links and the department links, and the list and the shown user are reloaded.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Lanvatia.Licence;
using LANVATIA.Class.CustomEntities;

namespace LANVATIA.edit_forms
{
    /// <summary>
    /// Adds and edits the LANVATIA users, the pages each may open and the departments each may
    /// see. A blank password keeps the current one; passwords are kept as their
    /// CEncrypt.ComputeHash value, as frmLogin reads them.
    /// </summary>
    public partial class edit_useraccesscontrol : UserControl
    {
        /// <summary>
        /// This is the user the fields stand for. An ID of 0 marks a user who has not been saved
        /// yet.
        /// </summary>
        private CLanvatiaUser m_objUser;

        public edit_useraccesscontrol()
        {
            InitializeComponent();
            foreach (CPageAccess objPage in new CPageAccessList())
                clbPages.Items.Add(objPage);
            foreach (CLanvatiaDepartment objDepartment in new CLanvatiaDepartmentList())
                clbDepartments.Items.Add(objDepartment);
            LoadUsers();
            // A blank user is shown first, so Save without a selection adds a user.
            ShowUser(new CLanvatiaUser());
        }

        private void LoadUsers()
        {
            lbUsers.Items.Clear();
            foreach (CLanvatiaUser objUser in new CLanvatiaUserList())
                lbUsers.Items.Add(objUser);
        }

        private void ShowUser(CLanvatiaUser objUser)
        {
            m_objUser = objUser;
            txtFirstname.Text = objUser.Firstname;
            txtLastname.Text = objUser.Lastname;
            txtUsername.Text = objUser.Username;
            // The box is always emptied, so the stored hash is never shown and a blank box on Save
            // means "no change".
            txtPassword.Text = "";
            for (int i = 0; i < clbPages.Items.Count; i++)
                clbPages.SetItemChecked(i, objUser.LanvatiaUserPageAccesses.Any(x => x.PageAccessID == ((CPageAccess)clbPages.Items[i]).PageAccessID));
            for (int i = 0; i < clbDepartments.Items.Count; i++)
                clbDepartments.SetItemChecked(i, objUser.LanvatiaUserLanvatiaDepartments.Any(x => x.LanvatiaDepartmentID == ((CLanvatiaDepartment)clbDepartments.Items[i]).LanvatiaDepartmentID));
        }

        private void lbUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbUsers.SelectedItem != null)
                ShowUser((CLanvatiaUser)lbUsers.SelectedItem);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // ClearSelected raises SelectedIndexChanged with no selected item, which the null
            // check in lbUsers_SelectedIndexChanged skips.
            lbUsers.ClearSelected();
            ShowUser(new CLanvatiaUser());
        }

        /// <summary>
        /// Saves the user, then replaces his page and department rights with the ticked ones.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The user name must not be blank after Trim. A password is required only while
            // LanvatiaUserID is 0, for example a new user with an empty password box is refused.
            if (txtUsername.Text.Trim() == "" || (m_objUser.LanvatiaUserID == 0 && txtPassword.Text == ""))
            {
                MessageBox.Show("Please enter a user name and, for a new user, a password.", "User Access Control");
                return;
            }
            m_objUser.Firstname = txtFirstname.Text;
            m_objUser.Lastname = txtLastname.Text;
            m_objUser.Username = txtUsername.Text.Trim();
            if (txtPassword.Text != "")
                m_objUser.Password = CEncrypt.ComputeHash(txtPassword.Text);
            m_objUser.Save();
            // The ID is read after Save, since for a new user it is 0 before Save.
            int intUserID = m_objUser.LanvatiaUserID;

            // Every existing link is deleted before the ticked ones are written, so unticking an
            // entry removes its right. If a write fails part way, only the links written so far
            // remain.
            foreach (CLanvatiaUserPageAccess objAccess in new CLanvatiaUserPageAccessList(CLanvatiaUserPageAccessList.FilterBy.LanvatiaUser, intUserID))
                objAccess.Delete();
            foreach (CPageAccess objPage in clbPages.CheckedItems)
                new CLanvatiaUserPageAccess(intUserID, objPage.PageAccessID).Save();

            foreach (CLanvatiaUserLanvatiaDepartment objLink in new CLanvatiaUserLanvatiaDepartmentList(CLanvatiaUserLanvatiaDepartmentList.FilterBy.LanvatiaUser, intUserID))
                objLink.Delete();
            // CheckedItems holds only the ticked departments, so each one gets exactly one new
            // link.
            foreach (CLanvatiaDepartment objDepartment in clbDepartments.CheckedItems)
            {
                CLanvatiaUserLanvatiaDepartment objLink = new CLanvatiaUserLanvatiaDepartment();
                objLink.LanvatiaUserID = intUserID;
                objLink.LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID;
                objLink.Save();
            }

            // The logged-in user's rights are cached; drop them and let the menus read them again.
            if (g_Login.CurrentUser != null && g_Login.CurrentUser.LanvatiaUserID == intUserID)
            {
                g_Login.CurrentUser.ClearObjects();
                g_Login.ExecuteReloadAccess();
            }

            // LoadUsers empties the list, so no row stays selected. The user is then shown from a
            // new object loaded by ID, so the ticks reflect the links just written.
            LoadUsers();
            ShowUser(new CLanvatiaUser(intUserID));
        }
    }
}
