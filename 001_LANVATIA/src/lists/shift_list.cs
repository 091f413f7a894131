/*
 * Shows the shifts, ordered by name then description, and opens edit_shift as a modal dialog for a
 * new shift or for the selected one, which a double-click on the list also does. The list is
 * rebuilt whenever that dialog closes. Enable/Disable and Delete act on the selected shift
 * directly, then reload g_GlobalData's lists before rebuilding this view.
 */
using System;
using System.Windows.Forms;
using LANVATIA.edit_forms;

namespace LANVATIA.lists
{
    /// <summary>
    /// Lists the shifts and opens edit_shift for a new or the chosen shift.
    /// </summary>
    public partial class shift_list : UserControl
    {
        public event Action Close;

        CShiftList m_ShiftList;

        public shift_list()
        {
            InitializeComponent();
            LoadShifts();
        }

        void LoadShifts()
        {
            m_ShiftList = new CShiftList("select * from tblShift Order By [Name], Description");
            lvShifts.Items.Clear();
            foreach (CShift shift in m_ShiftList)
            {
                ListViewItem item = new ListViewItem(shift.Name);
                item.Tag = shift;
                item.SubItems.Add(shift.Description);
                item.SubItems.Add(shift.isDisabled ? "Disabled" : "Enabled");
                lvShifts.Items.Add(item);
            }
        }

        CShift SelectedShift
        {
            // Read from the selected row on every access, so it is null with no selection. Nothing
            // changes the selection until LoadShifts clears the list, so repeated reads within one
            // handler give the same object.
            get { return lvShifts.SelectedItems.Count == 0 ? null : lvShifts.SelectedItems[0].Tag as CShift; }
        }

        void EditShift(CShift shift)
        {
            edit_shift frm = new edit_shift(shift);
            // The handler is attached before ShowDialog, which blocks until the dialog is closed.
            // The list then reloads however the dialog was closed.
            frm.FormClosed += delegate { LoadShifts(); };
            frm.ShowDialog();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            CShift shift = new CShift();
            // A new shift keeps the default times of the editor, is a standard shift, starts today
            // and has no end date.
            shift.isAdd = true;
            shift.IsStandardShift = true;
            shift.Date_ActiveFrom = DateTime.Today;
            shift.Date_ActiveTo = new DateTime(1900, 1, 1);
            EditShift(shift);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (SelectedShift != null)
                EditShift(SelectedShift);
        }

        private void btnEnableDisable_Click(object sender, EventArgs e)
        {
            if (SelectedShift != null)
            {
                SelectedShift.isDisabled = !SelectedShift.isDisabled;
                SelectedShift.Save();
                Class.Global.g_GlobalData.LoadAllLists();
                LoadShifts();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (SelectedShift != null && MessageBox.Show("Are you sure you want to delete the shift ?", "Delete Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SelectedShift.Delete();
                Class.Global.g_GlobalData.LoadAllLists();
                LoadShifts();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
