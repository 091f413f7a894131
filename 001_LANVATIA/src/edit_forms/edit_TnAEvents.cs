/*
 * Keeps the TnA event codes in a list view sorted by number and edits one code at a time through
 * two text boxes. m_TnAEventCode is the record the boxes stand for: selecting a row points it at
 * that row's object, Add points it at a fresh one, and Save and Delete act on it before LoadEvents
 * rebuilds the list.
 */
using System;
using System.Windows.Forms;

namespace LANVATIA.edit_forms
{
    /// <summary>
    /// Lists the TnA (job-costing) event codes, the event number a reader sends and its
    /// description; a code is added, edited or deleted.
    /// </summary>
    public partial class edit_TnAEvents : UserControl
    {
        /// <summary>
        /// The host must attach a handler before the close button is clicked, because
        /// btnClose_Click invokes the delegate directly.
        /// </summary>
        public event Action Close;

        CTnAEventCodeList m_TnAEventCodeList;
        /// <summary>
        /// It starts as a new code, so Save before any selection or Add writes a new record.
        /// </summary>
        CTnAEventCode m_TnAEventCode = new CTnAEventCode();

        public edit_TnAEvents()
        {
            InitializeComponent();
            LoadEvents();
        }

        void LoadEvents()
        {
            m_TnAEventCodeList = new CTnAEventCodeList(false);
            // OrderBy is set before Reload so that the rows come back in number order.
            m_TnAEventCodeList.OrderBy = CTnAEventCode.Fields.Number;
            m_TnAEventCodeList.Reload();
            lvEvents.Items.Clear();
            foreach (CTnAEventCode eventCode in m_TnAEventCodeList)
            {
                ListViewItem item = new ListViewItem(eventCode.Number.ToString());
                // The row's Tag holds the code object itself, so selecting the row later edits
                // that object.
                item.Tag = eventCode;
                item.SubItems.Add(eventCode.Description);
                lvEvents.Items.Add(item);
            }
        }

        private void lvEvents_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change that leaves nothing selected keeps the boxes and the current code as they
            // were.
            if (lvEvents.SelectedItems.Count != 0)
            {
                m_TnAEventCode = lvEvents.SelectedItems[0].Tag as CTnAEventCode;
                txtNumber.Text = m_TnAEventCode.Number.ToString();
                txtDescription.Text = m_TnAEventCode.Description;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            m_TnAEventCode = new CTnAEventCode();
            txtNumber.Text = "";
            txtDescription.Text = "";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // int.Parse throws on blank or non-numeric text, for example "" or "7a", before any
            // field is set, so nothing is saved. "12" sets Number to 12.
            m_TnAEventCode.Number = int.Parse(txtNumber.Text);
            m_TnAEventCode.Description = txtDescription.Text;
            m_TnAEventCode.Save();
            // After the reload, m_TnAEventCode still refers to the saved object, which is no
            // longer a row's Tag, so a second Save goes through the same object.
            LoadEvents();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvEvents.SelectedItems.Count != 0 && MessageBox.Show("Are you sure you want to delete the event ?", "Delete Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // This deletes the last selected code. btnAdd_Click then points the field at a
                // blank code, so a later Save cannot write the deleted one.
                m_TnAEventCode.Delete();
                btnAdd_Click(sender, e);
                LoadEvents();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
