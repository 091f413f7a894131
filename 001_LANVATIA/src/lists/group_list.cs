/*
 * Shows every group in a list view and edits one group at a time through m_Group. m_Group holds
 * whatever was last shown, either a selected row or a blank new group. ShowGroup copies a group
 * into the controls, and btnSave_Click copies the controls back with the same index mapping. It
 * then saves the group and its shift links, reloads the global lists and rebuilds the view.
 * Enable/disable and delete act on m_Group, but only while a row is selected.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace LANVATIA.lists
{
    /// <summary>
    /// Lists the groups and edits the chosen or a new one: name, days, work days, the special and
    /// exception day lists (one date per line) and the shifts that belong to the group.
    /// </summary>
    public partial class group_list : UserControl
    {
        /// <summary>
        /// Raised by btnClose_Click; the control does nothing else to close itself.
        /// </summary>
        public event Action Close;

        CGroupList m_GroupList;
        /// <summary>
        /// The group in the editor. It is set only by ShowGroup and is never null after the
        /// constructor, because the constructor ends by showing a new group.
        /// </summary>
        CGroup m_Group;

        public group_list()
        {
            InitializeComponent();
            // The shift checklist is filled once, before any group is shown, because ShowGroup and
            // btnSave_Click walk its items by index and read each item as a CShift.
            foreach (CShift shift in new CShiftList())
                clbShifts.Items.Add(shift);
            LoadGroups();
            // Starts with a blank group so m_Group is set before Save can be pressed.
            btnAdd_Click(this, EventArgs.Empty);
        }

        void LoadGroups()
        {
            m_GroupList = new CGroupList(false);
            m_GroupList.OrderBy = CGroup.Fields.Name;
            m_GroupList.Reload();
            // Clearing the items also clears the selection, so after any reload the buttons that
            // test SelectedItems do nothing until a row is picked again.
            lvGroups.Items.Clear();
            foreach (CGroup group in m_GroupList)
            {
                ListViewItem item = new ListViewItem(group.Name);
                item.Tag = group;
                item.SubItems.Add(group.Description);
                item.SubItems.Add(group.isDisabled ? "Disabled" : "Enabled");
                lvGroups.Items.Add(item);
            }
        }

        void ShowGroup(CGroup group)
        {
            m_Group = group;
            txtName.Text = group.Name;
            txtDescription.Text = group.Description;
            // In both day lists, index 0 is read as Monday through index 6 as Sunday;
            // btnSave_Click writes them back with the same mapping.
            clbDays.SetItemChecked(0, group.Day_Monday);
            clbDays.SetItemChecked(1, group.Day_Tuesday);
            clbDays.SetItemChecked(2, group.Day_Wednesday);
            clbDays.SetItemChecked(3, group.Day_Thursday);
            clbDays.SetItemChecked(4, group.Day_Friday);
            clbDays.SetItemChecked(5, group.Day_Saturday);
            clbDays.SetItemChecked(6, group.Day_Sunday);
            clbWorkDays.SetItemChecked(0, group.WorkDay_Monday);
            clbWorkDays.SetItemChecked(1, group.WorkDay_Tuesday);
            clbWorkDays.SetItemChecked(2, group.WorkDay_Wednesday);
            clbWorkDays.SetItemChecked(3, group.WorkDay_Thursday);
            clbWorkDays.SetItemChecked(4, group.WorkDay_Friday);
            clbWorkDays.SetItemChecked(5, group.WorkDay_Saturday);
            clbWorkDays.SetItemChecked(6, group.WorkDay_Sunday);
            txtSpecial.Text = group.List_Special;
            txtException.Text = group.List_Exception;
            for (int i = 0; i < clbShifts.Items.Count; i++)
            {
                int intShiftID = (clbShifts.Items[i] as CShift).ShiftID;
                // A shift is ticked only for a stored group (GroupID not 0) that has an enabled
                // link to it. For example, a group whose link to shift 5 has isEnabled false shows
                // shift 5 unticked.
                clbShifts.SetItemChecked(i, group.GroupID != 0 && group.ShiftGroups.Any(x => x.ShiftID == intShiftID && x.isEnabled));
            }
        }

        private void lvGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvGroups.SelectedItems.Count != 0)
                ShowGroup(lvGroups.SelectedItems[0].Tag as CGroup);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ShowGroup(new CGroup());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            m_Group.Name = txtName.Text;
            m_Group.Description = txtDescription.Text;
            m_Group.Day_Monday = clbDays.GetItemChecked(0);
            m_Group.Day_Tuesday = clbDays.GetItemChecked(1);
            m_Group.Day_Wednesday = clbDays.GetItemChecked(2);
            m_Group.Day_Thursday = clbDays.GetItemChecked(3);
            m_Group.Day_Friday = clbDays.GetItemChecked(4);
            m_Group.Day_Saturday = clbDays.GetItemChecked(5);
            m_Group.Day_Sunday = clbDays.GetItemChecked(6);
            m_Group.WorkDay_Monday = clbWorkDays.GetItemChecked(0);
            m_Group.WorkDay_Tuesday = clbWorkDays.GetItemChecked(1);
            m_Group.WorkDay_Wednesday = clbWorkDays.GetItemChecked(2);
            m_Group.WorkDay_Thursday = clbWorkDays.GetItemChecked(3);
            m_Group.WorkDay_Friday = clbWorkDays.GetItemChecked(4);
            m_Group.WorkDay_Saturday = clbWorkDays.GetItemChecked(5);
            m_Group.WorkDay_Sunday = clbWorkDays.GetItemChecked(6);
            m_Group.List_Special = txtSpecial.Text;
            m_Group.List_Exception = txtException.Text;
            // The group is stored before its shift links, since a new link is built from
            // m_Group.GroupID.
            m_Group.Save();

            // A shift link is written when the shift is ticked or was linked before.
            for (int i = 0; i < clbShifts.Items.Count; i++)
            {
                int intShiftID = (clbShifts.Items[i] as CShift).ShiftID;
                CShiftGroup shiftGroup = m_Group.ShiftGroups.FirstOrDefault(x => x.ShiftID == intShiftID);
                if (shiftGroup == null && clbShifts.GetItemChecked(i))
                    shiftGroup = new CShiftGroup(intShiftID, m_Group.GroupID);
                if (shiftGroup != null)
                {
                    // For example, a shift linked before and now unticked is saved with isEnabled
                    // false rather than removed, while an unticked shift with no link writes
                    // nothing.
                    shiftGroup.isEnabled = clbShifts.GetItemChecked(i);
                    shiftGroup.Save();
                }
            }
            // m_Group still holds the saved object after both reloads, so a second Save writes to
            // the same group.
            Class.Global.g_GlobalData.LoadAllLists();
            LoadGroups();
        }

        private void btnEnableDisable_Click(object sender, EventArgs e)
        {
            if (lvGroups.SelectedItems.Count != 0)
            {
                // Toggles the group last shown, which is the selected row's group, because
                // selecting a row calls ShowGroup.
                m_Group.isDisabled = !m_Group.isDisabled;
                m_Group.Save();
                LoadGroups();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvGroups.SelectedItems.Count == 0)
                return;
            // Shift links and department rules refer to the group, so a group in use can only be
            // disabled.
            if (m_Group.ShiftGroups.Count > 0 || m_Group.GroupGroupAllocations.Count > 0)
                MessageBox.Show("The group is in use and cannot be deleted. Disable it instead.", "Groups", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            else if (MessageBox.Show("Are you sure you want to delete the group ?", "Delete Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // After deleting, a blank group replaces m_Group so a later Save does not write to
                // the deleted one.
                m_Group.Delete();
                btnAdd_Click(sender, e);
                LoadGroups();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
