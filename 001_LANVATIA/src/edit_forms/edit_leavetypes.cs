/*
 * Copies a CLeaveType into the text boxes and the check box, and on Save writes them back into the
 * same object and calls Save on it. The parameterless constructor passes a new CLeaveType, so the
 * same form also adds a leave type.
 */
using System;
using System.Windows.Forms;

namespace LANVATIA.edit_forms
{
    /// <summary>
    /// Adds a new leave type, or edits the one given, with the codes the leave export writes.
    /// </summary>
    public partial class edit_leavetypes : Form
    {
        CLeaveType m_LeaveType;

        public edit_leavetypes() : this(new CLeaveType())
        {
        }

        public edit_leavetypes(CLeaveType leaveType)
        {
            InitializeComponent();
            m_LeaveType = leaveType;
            txtName.Text = m_LeaveType.Name;
            txtDescription.Text = m_LeaveType.Description;
            txtLeaveType.Text = m_LeaveType.LeaveType;
            txtEarning.Text = m_LeaveType.Earning.ToString();
            txtMethodNr.Text = m_LeaveType.MethodNr;
            cbUnpaidLeave.Checked = m_LeaveType.UnpaidLeave;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            m_LeaveType.Name = txtName.Text;
            m_LeaveType.Description = txtDescription.Text;
            m_LeaveType.LeaveType = txtLeaveType.Text;
            // If int.Parse throws here, Name, Description and LeaveType have already been changed
            // on the caller's object, while Save has not run and the form stays open.
            m_LeaveType.Earning = int.Parse(txtEarning.Text);
            m_LeaveType.MethodNr = txtMethodNr.Text;
            m_LeaveType.UnpaidLeave = cbUnpaidLeave.Checked;
            m_LeaveType.Save();
            this.Close();
        }

        /// <summary>
        /// The boxes are not copied back, so the object keeps the values it had when the form
        /// opened.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
