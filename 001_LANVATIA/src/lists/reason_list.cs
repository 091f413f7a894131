/*
 * Shows every reason code from a fresh CReasonCodeList in a list view, and edits one record at a
 * time through the Code and Description boxes. The field m_ReasonCode is shared state: selecting a
 * row points it at that row's record, New points it at a blank record, and Save, Enable/Disable
 * and Delete all act on it. Each change is saved at once and the whole list is rebuilt, which also
 * clears the selection.
 */
using System;
using System.Windows.Forms;

namespace LANVATIA.lists
{
    /// <summary>
    /// Lists the reason codes given with leave; a code is added, edited, disabled or, when no
    /// leave uses it, deleted.
    /// </summary>
    public partial class reason_list : UserControl
    {
        public event Action Close;

        CReasonCodeList m_ReasonCodeList;
        CReasonCode m_ReasonCode = new CReasonCode();

        public reason_list()
        {
            InitializeComponent();
            LoadReasonCodes();
        }

        void LoadReasonCodes()
        {
            m_ReasonCodeList = new CReasonCodeList();
            lvReasonCodes.Items.Clear();
            foreach (CReasonCode reasonCode in m_ReasonCodeList)
            {
                ListViewItem item = new ListViewItem(reasonCode.Code);
                // The record itself is kept in Tag, so selecting the row gives back the same
                // object that Save, Enable/Disable and Delete then work on.
                item.Tag = reasonCode;
                item.SubItems.Add(reasonCode.Description);
                item.SubItems.Add(reasonCode.IsDisabled ? "Disabled" : "Enabled");
                lvReasonCodes.Items.Add(item);
            }
        }

        private void lvReasonCodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the selection is cleared, as after each reload, m_ReasonCode and the text boxes
            // keep the last record, so Save still writes to it.
            if (lvReasonCodes.SelectedItems.Count != 0)
            {
                m_ReasonCode = lvReasonCodes.SelectedItems[0].Tag as CReasonCode;
                txtCode.Text = m_ReasonCode.Code;
                txtDescription.Text = m_ReasonCode.Description;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            m_ReasonCode = new CReasonCode();
            txtCode.Text = "";
            txtDescription.Text = "";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            m_ReasonCode.Code = txtCode.Text;
            m_ReasonCode.Description = txtDescription.Text;
            m_ReasonCode.Save();
            LoadReasonCodes();
        }

        private void btnEnableDisable_Click(object sender, EventArgs e)
        {
            if (lvReasonCodes.SelectedItems.Count != 0)
            {
                // The reload below clears the selection, so toggling again needs the row to be
                // chosen again first.
                m_ReasonCode.IsDisabled = !m_ReasonCode.IsDisabled;
                m_ReasonCode.Save();
                LoadReasonCodes();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvReasonCodes.SelectedItems.Count == 0)
                return;
            // Leave records keep their reason code, so a code in use can only be disabled.
            if (m_ReasonCode.Leaves.Count > 0)
                MessageBox.Show("The reason code is in use and cannot be deleted. Disable it instead.", "Reason Codes", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            else if (MessageBox.Show("Are you sure you want to delete the reason code ?", "Delete Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                m_ReasonCode.Delete();
                // Resetting to a blank record and empty boxes keeps a later Save from writing to
                // the record just deleted.
                btnAdd_Click(sender, e);
                LoadReasonCodes();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
