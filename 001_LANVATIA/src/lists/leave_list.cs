/*
 * Shows the leave records of the employee picked in cbEmployee and edits one record at a time
 * through m_Leave, either a selected row or a new record dated today. The type and reason combos
 * are bound to entries that are not disabled, and their values are the IDs stored on the record.
 * Changing the employee reloads the list and starts a new record. Save assigns the record to the
 * employee chosen at that moment, numbers new records and reloads the list.
 */
using System;
using System.Windows.Forms;
using LANVATIA.Class.Global;

namespace LANVATIA.lists
{
    /// <summary>
    /// Lists the leave records of the chosen employee and captures or edits one: type, reason
    /// code, dates, days taken, doctor and reference details.
    /// </summary>
    public partial class leave_list : UserControl
    {
        /// <summary>
        /// Raised by btnClose_Click.
        /// </summary>
        public event Action Close;

        /// <summary>
        /// The record in the editor. It is set only by ShowLeave and is not null after the
        /// constructor, which ends by showing a new record.
        /// </summary>
        CLeave m_Leave;

        public leave_list()
        {
            InitializeComponent();
            CLeaveTypeList leaveTypes = new CLeaveTypeList(false);
            // Disabled leave types are left out of the combo, and disabled reason codes below
            // likewise.
            leaveTypes.AddFilter(CLeaveType.Fields.IsDisabled, FieldComparer.Equal, false);
            leaveTypes.Reload();
            cbLeaveType.DataSource = leaveTypes;
            cbLeaveType.DisplayMember = "Name";
            cbLeaveType.ValueMember = "LeaveTypeID";
            CReasonCodeList reasonCodes = new CReasonCodeList(false);
            reasonCodes.AddFilter(CReasonCode.Fields.IsDisabled, FieldComparer.Equal, false);
            reasonCodes.Reload();
            cbReasonCode.DataSource = reasonCodes;
            cbReasonCode.DisplayMember = "Code";
            cbReasonCode.ValueMember = "ReasonCodeID";
            g_GlobalData.PopulateCombobox_EmployeeList(cbEmployee, null, g_GlobalData.EmployeesOrderBy.FirstnameAndSurname, "", "");
            btnAdd_Click(this, EventArgs.Empty);
        }

        CLanvatiaEmployee SelectedEmployee
        {
            // Null while no employee is chosen; LoadLeave and btnSave_Click stop early then.
            get { return cbEmployee.SelectedItem as CLanvatiaEmployee; }
        }

        void LoadLeave()
        {
            lvLeave.Items.Clear();
            if (SelectedEmployee == null)
                return;
            foreach (CLeave leave in new CLeaveList(CLeaveList.FilterBy.LanvatiaEmployee, SelectedEmployee.LanvatiaEmployeeID))
            {
                ListViewItem item = new ListViewItem(leave.LeaveTakenFrom.ToShortDateString());
                item.Tag = leave;
                item.SubItems.Add(leave.LeaveTakenTo.ToShortDateString());
                item.SubItems.Add(leave.DaysTaken.ToString());
                item.SubItems.Add(leave.LeaveType.Name);
                item.SubItems.Add(leave.ReasonCode.Code);
                lvLeave.Items.Add(item);
            }
        }

        private void cbEmployee_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadLeave();
            // A new record is started because Save writes the current employee's ID onto m_Leave;
            // without this, a record shown for one employee would be moved to the next one picked.
            btnAdd_Click(sender, e);
        }

        private void lvLeave_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvLeave.SelectedItems.Count != 0)
                ShowLeave(lvLeave.SelectedItems[0].Tag as CLeave);
        }

        void ShowLeave(CLeave leave)
        {
            m_Leave = leave;
            // A new record keeps the type and reason code already chosen.
            if (leave.LeaveID != 0)
            {
                cbLeaveType.SelectedValue = leave.LeaveTypeID;
                cbReasonCode.SelectedValue = leave.ReasonCodeID;
            }
            dtpFrom.Value = leave.LeaveTakenFrom;
            dtpTo.Value = leave.LeaveTakenTo;
            txtDaysTaken.Text = leave.DaysTaken.ToString();
            txtLeaveReason.Text = leave.LeaveReason;
            txtDoctorName.Text = leave.DoctorName;
            txtDoctorPracticeNr.Text = leave.DoctorPracticeNr;
            cbNoteRecieved.Checked = leave.NoteRecieved;
            txtLeaveRefNr.Text = leave.LeaveRefNr;
            txtComments.Text = leave.Comments;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            CLeave leave = new CLeave();
            leave.LeaveTakenFrom = DateTime.Today;
            leave.LeaveTakenTo = DateTime.Today;
            // A new record defaults to one day, from today to today.
            leave.DaysTaken = 1;
            ShowLeave(leave);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SelectedEmployee == null)
                return;
            // A new record takes the next line number, numbered as the BioStar leave import does.
            if (m_Leave.LeaveID == 0)
            {
                CLeaveList last = new CLeaveList("Select Top 1 * from tblLeave Order By CAST(LeaveLineNr AS INT) Desc");
                // The query returns the record with the highest LeaveLineNr read as a number, and
                // no rows or an empty number counts as 0. For example, "0042" gives 42, so the new
                // record gets "0043", and with no records it gets "0001". PadLeft only pads, so
                // 9999 + 1 gives "10000".
                int intLineNr = last.Count == 0 || last[0].LeaveLineNr == "" ? 0 : int.Parse(last[0].LeaveLineNr);
                m_Leave.LeaveLineNr = (intLineNr + 1).ToString().PadLeft(4, '0');
            }
            // Employee, type and reason come from the controls at save time, not from when the
            // record was shown.
            m_Leave.LanvatiaEmployeeID = SelectedEmployee.LanvatiaEmployeeID;
            m_Leave.LeaveTypeID = (int)cbLeaveType.SelectedValue;
            m_Leave.ReasonCodeID = (int)cbReasonCode.SelectedValue;
            // .Date drops the time part the pickers may carry.
            m_Leave.LeaveTakenFrom = dtpFrom.Value.Date;
            m_Leave.LeaveTakenTo = dtpTo.Value.Date;
            // If the text is not a whole number, int.Parse throws here, before Save, so nothing is
            // stored.
            m_Leave.DaysTaken = int.Parse(txtDaysTaken.Text);
            m_Leave.LeaveReason = txtLeaveReason.Text;
            m_Leave.DoctorName = txtDoctorName.Text;
            m_Leave.DoctorPracticeNr = txtDoctorPracticeNr.Text;
            m_Leave.NoteRecieved = cbNoteRecieved.Checked;
            m_Leave.LeaveRefNr = txtLeaveRefNr.Text;
            m_Leave.Comments = txtComments.Text;
            m_Leave.Save();
            // m_Leave still holds the saved object after the reload, so a further Save goes
            // through the same object.
            LoadLeave();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvLeave.SelectedItems.Count != 0 && MessageBox.Show("Are you sure you want to delete the leave record ?", "Delete Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                m_Leave.Delete();
                LoadLeave();
                // A new record replaces m_Leave so a later Save does not act on the deleted one.
                btnAdd_Click(sender, e);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
