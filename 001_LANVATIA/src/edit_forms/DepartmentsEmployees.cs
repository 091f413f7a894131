/*
 * Edits each department's work-hour rules in a tree-and-details control: the required hours per
 * interval, how missing hours are handled, overtime options, the overtime rates to take missing
 * hours from, and which user groups have access. The tree is built from the global department
 * list. Selecting a node loads that node's allocation into the controls and into
 * m_groupAllocation. Apply saves it and copies it down to every descendant department. Apply on
 * the "All" node instead deletes every stored allocation and recreates one per department from the
 * form. After either path the global lists are reloaded, and LoadDetails reads the allocation
 * again from its department so it sees the reloaded data.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LANVATIA.Class;
using LANVATIA.Class.CustomEntities;
using Global = LANVATIA.Class.Global;
using CustomEntities = LANVATIA.Class.CustomEntities;

#endregion

namespace LANVATIA.edit_forms
{
    /// <summary>
    /// Settings of the departments: required hours, overtime handling and group access.
    /// </summary>
    public partial class DepartmentsEmployees : UserControl
    {
        /// <summary>
        /// Raised only by btnClose_Click; the control does not remove or hide itself.
        /// </summary>
        public event Action Close;

        /// <summary>
        /// Created once and bound again as the combo's data source on each LoadDetails, so every
        /// selection shares it; its HoursRequiredIntervalID values are what Apply parses into
        /// HoursRequiredIntervalID.
        /// </summary>
        private CHoursRequiredIntervalList HRI = new CHoursRequiredIntervalList();
        #region Constructors
        /// <summary>
        /// InitializeComponent must run first because each later call touches designer controls;
        /// UpdateRateSelections then sets gbTakeFrom from the radio buttons' initial state.
        /// </summary>
        public DepartmentsEmployees()
        {
            InitializeComponent();
            LoadData();
            PopulateTreeView();
            UpdateRateSelections();
            tvUsers.NodeMouseDoubleClick += tvUsers_NodeMouseDoubleClick;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Holds no copy: each read returns the global list, so code after LoadAllLists sees
        /// whatever that list holds then.
        /// </summary>
        public CLanvatiaDepartmentList DepartmentList
        {
            get { return LANVATIA.Class.Global.g_GlobalData.LanvatiaDepartmentList; }
        }
        #endregion Properties

        #region Methods
        private void LoadData()
        {
        }

        /// <summary>
        /// Populate tree view with the departments.  Adds an "All" node if the user has access to all departments.
        /// </summary>
        private void PopulateTreeView()
        {
            // The current login's department links, which HasAccessToDepartment checks for
            // department 0 to decide whether the "All" node is shown.
            CLanvatiaUserLanvatiaDepartmentList nudl = new CLanvatiaUserLanvatiaDepartmentList(false);
            nudl.AddFilter(CLanvatiaUserLanvatiaDepartment.Fields.LanvatiaUserID, FieldComparer.Equal, CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
            nudl.Reload();

            tvUsers.Nodes.Clear();
            TreeNode tn = null;

            // With access, tn becomes the "All" node and root departments are added below it;
            // without it, tn stays null and each root department becomes a top-level node.
            if (Global.g_GlobalData.HasAccessToDepartment(0, nudl))
            {
                tn = new TreeNode("All");
                tvUsers.Nodes.Add(tn);
            }

            // A ParentLanvatiaDepartmentID of 0 marks a root; AddDepartment adds everything
            // beneath it.
            foreach (CLanvatiaDepartment dep in DepartmentList.Where(x => x.ParentLanvatiaDepartmentID == 0))
            {
                AddDepartment(dep, tn);
            }

            // Repeats the access check, so tn is non-null whenever Expand is called.
            if (Global.g_GlobalData.HasAccessToDepartment(0, nudl))
                tn.Expand();
        }

        /// <summary>
        /// Depth-first: adds dep under tnParentNode, or at top level when that is null, then
        /// recurses over dep.ParentLanvatiaDepartments, which this code treats as the child
        /// departments.
        /// </summary>
        private void AddDepartment(CLanvatiaDepartment dep, TreeNode tnParentNode = null)
        {
            TreeNode tn = new TreeNode(dep.Name);
            // LoadDetails reads the allocation again through the tag. The "All" node has no tag, so it
            // yields null, which selects the all-departments branch.
            tn.Tag = dep.GroupAllocation;

            if (tnParentNode == null)
                tvUsers.Nodes.Add(tn);
            else
            {
                tnParentNode.Nodes.Add(tn);
            }

            foreach (CLanvatiaDepartment departmentChild in dep.ParentLanvatiaDepartments)
            {
                AddDepartment(departmentChild, tn);
            }
        }

        /// <summary>
        /// Tags the employee's node with its allocation, the same way department nodes are tagged.
        /// </summary>
        private void AddUser(CLanvatiaEmployee employee, TreeNode tnDepartment)
        {
            TreeNode tn = new TreeNode(employee.FirstnameAndSurname);
            tn.Tag = employee.GroupAllocation;
            tnDepartment.Nodes.Add(tn);
        }

        /// <summary>
        /// txtRequiredHours is the only control given a binding in LoadDetails; adding a second
        /// "Text" binding without clearing would throw ArgumentException, and an old binding would
        /// keep writing into the previous allocation.
        /// </summary>
        private void ClearBindings()
        {
            txtRequiredHours.DataBindings.Clear();
            rbSmallestFirst.DataBindings.Clear();
            rbLargestFirst.DataBindings.Clear();
            cbRequiredHours.DataBindings.Clear();
        }

        private void tvUsers_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        /// <summary>
        /// Wired in the designer; every change of selection rebuilds the whole details panel.
        /// </summary>
        private void tvUsers_AfterSelect(object sender, TreeViewEventArgs e)
        {
            LoadDetails();
        }

        /// <summary>
        /// Load the details of the Department/User that was selected in the treeview.
        /// </summary>
        private void LoadDetails()
        {
            //clear previous data.
            ClearBindings();

            cbRequiredHours.DataSource = HRI;
            cbRequiredHours.DisplayMember = "Description";
            cbRequiredHours.ValueMember = "HoursRequiredIntervalID";

            // Reads the distinct normal and overtime salary multipliers from tblShift; each
            // becomes a candidate "take from" rate.
            CAccess dt = new CAccess();
            CAccess dt2 = new CAccess();

            dt.ExecuteSelect("select Distinct(SalaryMultiplier) As Rate from tblShift");
            dt2.ExecuteSelect("select Distinct(SalaryMultiplier_Overtime) As Rate from tblShift");


            List<double> rates = new List<double>();
            // DISTINCT only removes duplicates within one query, so Contains removes those between
            // the two. Example: normal {1, 1.5} and overtime {1.5, 2} give [1, 1.5, 2].
            for (int i = 0; i < dt.RowCount; i++)
            {
                if (!rates.Contains(Convert.ToDouble(dt.GetCellValue(i, "Rate"))))
                {
                    rates.Add(Convert.ToDouble(dt.GetCellValue(i, "Rate")));
                }
            }

            for (int i = 0; i < dt2.RowCount; i++)
            {
                if (!rates.Contains(Convert.ToDouble(dt2.GetCellValue(i, "Rate"))))
                {
                    rates.Add(Convert.ToDouble(dt2.GetCellValue(i, "Rate")));
                }
            }
            
            // The boxes are rebuilt on every selection, so checks left from the previous node are
            // discarded.
            flpSubtractFrom.Controls.Clear();

            // Rate 1 never gets a box. For [1, 1.5, 2] the boxes read "1.50" and "2.00"; the text
            // is formatted with two decimals and later parsed back as the rate.
            foreach (double rate in rates.Where(x => x != 1))
            {
                double d = rate;
                var cb = new CheckBox();
                cb.Text = d.ToString("f2");
                flpSubtractFrom.Controls.Add(cb);
            }


            // With no node selected, the details panel is hidden and nothing is loaded.
            if (tvUsers.SelectedNode != null)
            {
                panDetails.Visible = true;

                //Load Groups.

                // The tag holds the allocation as the tree was built; the stored one is read again.
                m_groupAllocation = tvUsers.SelectedNode.Tag as CGroupAllocation;
                // Non-null only for department nodes. The object read from the department replaces
                // the tag's, because after Apply the tree is not rebuilt and the tags still hold
                // allocations from before the reload.
                if (m_groupAllocation != null)
                    m_groupAllocation = m_groupAllocation.LanvatiaDepartment.GroupAllocation;

                // Passing null makes the group items carry CGroup tags instead of
                // CGroupGroupAllocation tags; btnApply_Click casts according to which branch it
                // takes.
                LoadGroupGroupAllocations(m_groupAllocation);

                if (m_groupAllocation != null)
                {
                    lblName.Text = m_groupAllocation.LanvatiaDepartment.Name;
                    // An interval ID of 0 counts as unset and shows interval 1 instead.
                    cbRequiredHours.SelectedValue = m_groupAllocation.HoursRequiredIntervalID != 0 ? m_groupAllocation.HoursRequiredIntervalID : 1;
                    // A two-way binding: edits to the box are written to HoursRequired when the
                    // box validates, before Apply runs.
                    txtRequiredHours.DataBindings.Add("Text", m_groupAllocation, "HoursRequired");
                    // The radio pairs exclude each other within their group box: if both TakeFrom
                    // flags, or both TakeFromSmallest and TakeFromLargest, are true, the one set
                    // later (TakeFrom, Largest) ends up checked; if both in a pair are false,
                    // neither is checked.
                    rbIgnoreMissingHours.Checked = m_groupAllocation.IgnoreMissingHours;
                    rbTakeFrom.Checked = m_groupAllocation.TakeHoursFromOvertime;
                    rbSmallestFirst.Checked = m_groupAllocation.TakeFromSmallest;
                    rbLargestFirst.Checked = m_groupAllocation.TakeFromLargest;
                    cbMultiplyOvertimeFirst.Checked = m_groupAllocation.MultiplyOvertimeByMultiplierFirst;
                    cbSubtractMissingFromNormal.Checked = m_groupAllocation.SubtractShortTimeFromNormalHours;
                    cbMoveNormalTimeToOvertime.Checked = m_groupAllocation.AddNormalTimeToOvertime;
                    cbNoOvertime.Checked = m_groupAllocation.NoOvertime;

                    // A box is checked if the decimal value of its text equals a stored rate. A
                    // stored rate with no box, such as 1 or one missing from tblShift, shows
                    // nowhere, and Apply rewrites the rates from the boxes alone.
                    foreach (Control c in flpSubtractFrom.Controls)
                    {
                        // "1.50" parses to 1.50m, which equals a stored 1.5m.
                        var rate = decimal.Parse(c.Text);
                        if (m_groupAllocation.GroupAllocationSubtractRates.FirstOrDefault(x => x.Rate == rate) != null)
                        {
                            (c as CheckBox).Checked = true;
                        }
                    }
                    //update the list to the check box.
                    foreach (CGroupAllocationSubtractRate gasr in m_groupAllocation.GroupAllocationSubtractRates)
                    {
                        // The same match done again with doubles; both loops only ever check
                        // boxes, never uncheck them.
                        foreach (Control c in flpSubtractFrom.Controls)
                        {
                            if (Double.Parse(c.Text) == Convert.ToDouble(gasr.Rate))
                            {
                                (c as CheckBox).Checked = true;
                            }
                        }
                    }
                }
                else
                {
                    // Only the name, hours and interval are reset here; the option boxes keep the
                    // values left by the previous selection.
                    lblName.Text = "UPDATE FOR ALL DEPARTMENTS - CAN'T BE REVERSED";
                    txtRequiredHours.Text = "0";
                    cbRequiredHours.SelectedValue = 1;
                }

                // The radio states were just set from the allocation, so gbTakeFrom's enabled
                // state is updated to match.
                UpdateRateSelections();
            }
            else
            {
                panDetails.Visible = false;
            }
            
        }

        /// <summary>
        /// The allocation shown in the panel, read by btnApply_Click; null while the "All" node is
        /// selected.
        /// </summary>
        CGroupAllocation m_groupAllocation;
        CGroupGroupAllocationList ggal;
        /// <summary>
        /// Fills lvGroups with every enabled group by name. Each item's check reflects the existing
        /// link between group and allocation, or a new link's default when none exists.
        /// </summary>
        private void LoadGroupGroupAllocations(CGroupAllocation ga)
        {
            ggal = new CGroupGroupAllocationList();

            // Disabled groups are not listed, so Apply neither updates nor recreates their links.
            CGroupList gl = new CGroupList(false);
            gl.AddFilter(CGroup.Fields.isDisabled, FieldComparer.Equal, false);
            gl.OrderBy = CGroup.Fields.Name;
            gl.Reload();
            

            lvGroups.Items.Clear();
            foreach (CGroup group in gl)
            {
                ListViewItem lvi = new ListViewItem(group.Name + " (" + group.Description + ")");

                if (ga != null)
                {

                    // Matches on both allocation ID and group ID; more than one match makes
                    // SingleOrDefault throw InvalidOperationException.
                    CGroupGroupAllocation gga = ggal.SingleOrDefault(x => x.GroupAllocationID == ga.GroupAllocationID && x.GroupID == group.GroupID) ?? new CGroupGroupAllocation(ga.GroupAllocationID, group.GroupID);

                    lvi.Checked = gga.isActive;
                    lvi.Tag = gga;
                }
                else
                {
                    lvi.Tag = group;
                }
                lvGroups.Items.Add(lvi);
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Checked before either branch, as the All branch deletes every department's settings
            // before it reads the box.
            decimal dHoursRequired;
            // TryParse guards the decimal.Parse calls below, which read the same text box.
            if (!decimal.TryParse(txtRequiredHours.Text, out dHoursRequired))
            {
                MessageBox.Show("The required hours must be a number.", "Department Rules");
                return;
            }

            //apply to department and its child department.
            if (tvUsers.SelectedNode.Text != "All")
            {
                // SelectedValue is the bound HoursRequiredIntervalID, turned into text and back to
                // int.
                m_groupAllocation.HoursRequiredIntervalID = int.Parse(cbRequiredHours.SelectedValue.ToString());
                m_groupAllocation.HoursRequired = decimal.Parse(txtRequiredHours.Text);
                m_groupAllocation.IgnoreMissingHours = rbIgnoreMissingHours.Checked;
                m_groupAllocation.TakeHoursFromOvertime = rbTakeFrom.Checked;
                m_groupAllocation.TakeFromLargest = rbLargestFirst.Checked;
                m_groupAllocation.TakeFromSmallest = rbSmallestFirst.Checked;
                m_groupAllocation.SubtractShortTimeFromNormalHours = cbSubtractMissingFromNormal.Checked;
                m_groupAllocation.AddNormalTimeToOvertime = cbMoveNormalTimeToOvertime.Checked;
                m_groupAllocation.MultiplyOvertimeByMultiplierFirst = cbMultiplyOvertimeFirst.Checked;
                m_groupAllocation.NoOvertime = cbNoOvertime.Checked;
                
                // The allocation is saved before its group links and rates, which refer to it by
                // GroupAllocationID.
                m_groupAllocation.Save();

                //save the group group allocation
                foreach (ListViewItem lvi in lvGroups.Items)
                {
                    // Items carry CGroupGroupAllocation tags whenever a department was loaded;
                    // saving every item also stores new links for groups that had none.
                    CGroupGroupAllocation gga = lvi.Tag as CGroupGroupAllocation;
                    gga.isActive = lvi.Checked;
                    gga.Save();
                }

                // Must run before ApplyToDepartment, because CloneDetails copies the parent's
                // in-memory rate list that this call rebuilds.
                SaveGroupAllocationRates(m_groupAllocation);

                ApplyToDepartment(m_groupAllocation, m_groupAllocation.LanvatiaDepartment);

                // Log entries are prepended, so the newest save is on top; a department ID of 0
                // labels the entry with the employee's name instead.
                lblWarnings.Text = (m_groupAllocation.LanvatiaDepartmentID != 0 ? m_groupAllocation.LanvatiaDepartment.Name : m_groupAllocation.LanvatiaEmployee.FirstnameAndSurname) + " - Saved at " + DateTime.Now.ToShortTimeString() + "\r\n" + lblWarnings.Text;
            }
            else
            {
                CLanvatiaDepartmentList ndl = DepartmentList;
                CAccess da = new CAccess();
                // Rows that refer to an allocation by GroupAllocationID are deleted before the
                // allocations themselves.
                da.ExecuteDelete("Delete from tblGroupAllocationSubtractRate");
                da.ExecuteDelete("Delete from tblGroupGroupAllocation");
                da.ExecuteDelete("Delete from tblGroupAllocation");

                foreach (CLanvatiaDepartment nd in ndl)
                {
                    // One fresh allocation per department in the global list, at every depth; ga
                    // is saved before its rates and links so that they take ga.GroupAllocationID.
                    CGroupAllocation ga = new CGroupAllocation();
                    ga.LanvatiaDepartmentID = nd.LanvatiaDepartmentID;
                    ga.HoursRequiredIntervalID = int.Parse(cbRequiredHours.SelectedValue.ToString());
                    ga.HoursRequired = decimal.Parse(txtRequiredHours.Text);
                    ga.IgnoreMissingHours = rbIgnoreMissingHours.Checked;
                    ga.TakeHoursFromOvertime = rbTakeFrom.Checked;
                    ga.TakeFromLargest = rbLargestFirst.Checked;
                    ga.TakeFromSmallest = rbSmallestFirst.Checked;
                    ga.SubtractShortTimeFromNormalHours = cbSubtractMissingFromNormal.Checked;
                    ga.AddNormalTimeToOvertime = cbMoveNormalTimeToOvertime.Checked;
                    ga.MultiplyOvertimeByMultiplierFirst = cbMultiplyOvertimeFirst.Checked;
                    ga.NoOvertime = cbNoOvertime.Checked;
                    ga.Save();

                    SaveGroupAllocationRates(ga);

                    //save the group group allocation
                    foreach (ListViewItem lvi in lvGroups.Items)
                    {
                        // In "All" mode the items were tagged with CGroup, so each link is built
                        // new from the group's ID.
                        CGroupGroupAllocation gga = new CGroupGroupAllocation(ga.GroupAllocationID, (lvi.Tag as CGroup).GroupID);
                        gga.isActive = lvi.Checked;
                        gga.Save();
                    }
                }
                lblWarnings.Text = "ALL DEPARTMENTS - Saved at " + DateTime.Now.ToShortTimeString() + "\r\n" + lblWarnings.Text;
                
                // The tree is rebuilt after the reload so its tags point at the recreated
                // allocations.
                Global.g_GlobalData.LoadAllLists();
                PopulateTreeView(); //Refresh treeview.
            }
            // Reloads after both branches, so the next LoadDetails reads saved values through the
            // department's GroupAllocation.
            Global.g_GlobalData.LoadAllLists();
        }

        /// <summary>
        /// Replaces the allocation's stored rates with the checked boxes. Example: with "1.50" and
        /// "2.00" checked, every old row is deleted and rows with Rate 1.50m and 2.00m are saved.
        /// </summary>
        private void SaveGroupAllocationRates(CGroupAllocation groupAllocation)
        {
            // Walks from the end, so removing index i leaves the indices still to visit unchanged.
            for (int i = groupAllocation.GroupAllocationSubtractRates.Count - 1; i >= 0; i--)
            {
                groupAllocation.GroupAllocationSubtractRates[i].Delete();
                if (groupAllocation.GroupAllocationSubtractRates.Contains(groupAllocation.GroupAllocationSubtractRates[i]))
                {
                    groupAllocation.GroupAllocationSubtractRates.Remove(groupAllocation.GroupAllocationSubtractRates[i]);
                }
            }

            foreach (Control c in flpSubtractFrom.Controls)
            {
                // LoadDetails puts only CheckBoxes into this panel, so the cast holds.
                if ((c as CheckBox).Checked)
                {
                    CGroupAllocationSubtractRate rate = new CGroupAllocationSubtractRate();
                    rate.GroupAllocationID = groupAllocation.GroupAllocationID;
                    rate.Rate = decimal.Parse(c.Text);
                    rate.Save();

                    if (!groupAllocation.GroupAllocationSubtractRates.Contains(rate))
                    {
                        groupAllocation.GroupAllocationSubtractRates.Add(rate);
                    }
                }
            }
        }

        /// <summary>
        /// Pre-order over every descendant, each given ga's values rather than its own parent's.
        /// Example: for A→B→C, applying on A copies A's settings to both B and C.
        /// </summary>
        private void ApplyToDepartment(CGroupAllocation ga, CLanvatiaDepartment parentDepartment)
        {
            foreach (CLanvatiaDepartment nd in parentDepartment.ParentLanvatiaDepartments)
            {
                CloneDetails(ga, nd.GroupAllocation);
                ApplyToDepartment(ga, nd);
            }
        }

        /// <summary>
        /// Copies hours, interval, missing-hour and overtime handling to child and replaces the child's
        /// subtract rates. Group access is merged by GroupID: existing links are updated and
        /// missing ones created. Groups absent from the parent are left as they are.
        /// </summary>
        private void CloneDetails(CGroupAllocation parent, CGroupAllocation child)
        {
            child.HoursRequired = parent.HoursRequired;
            child.HoursRequiredIntervalID = parent.HoursRequiredIntervalID;
            child.IgnoreMissingHours = parent.IgnoreMissingHours;
            child.TakeHoursFromOvertime = parent.TakeHoursFromOvertime;
            child.TakeFromLargest = parent.TakeFromLargest;
            child.TakeFromSmallest = parent.TakeFromSmallest;
            child.SubtractShortTimeFromNormalHours = parent.SubtractShortTimeFromNormalHours;
            child.AddNormalTimeToOvertime = parent.AddNormalTimeToOvertime;
            child.MultiplyOvertimeByMultiplierFirst = parent.MultiplyOvertimeByMultiplierFirst;
            child.NoOvertime = parent.NoOvertime;
            
            // Same backward delete as in SaveGroupAllocationRates, so the loop's indices stay
            // valid.
            for (int i = child.GroupAllocationSubtractRates.Count - 1; i >=0; i--)
            {
                child.GroupAllocationSubtractRates[i].Delete();
                
                if (child.GroupAllocationSubtractRates.Contains(child.GroupAllocationSubtractRates[i]))
                {
                    child.GroupAllocationSubtractRates.Remove(child.GroupAllocationSubtractRates[i]);
                }
            }


            // New rate rows are made for the child rather than sharing the parent's rows.
            foreach (CGroupAllocationSubtractRate gasr in parent.GroupAllocationSubtractRates)
            {
                var rate = new CGroupAllocationSubtractRate();
                rate.GroupAllocationID = child.GroupAllocationID;
                rate.Rate = gasr.Rate;
                rate.Save();
                if (!child.GroupAllocationSubtractRates.Contains(rate))
                {
                    child.GroupAllocationSubtractRates.Add(rate);
                }
            }

            child.Save();

            //groups that are allowed  to access this department.
            foreach (CGroupGroupAllocation gga in parent.GroupGroupAllocations)
            {
                // More than one link from the child to the same group makes SingleOrDefault throw.
                CGroupGroupAllocation gralloc = child.GroupGroupAllocations.SingleOrDefault(x => x.GroupID == gga.GroupID);
                if (gralloc == null)
                    gralloc = new CGroupGroupAllocation(child.GroupAllocationID, gga.GroupID);
                
                gralloc.isActive = gga.isActive;
                gralloc.Save();
            }

            // One log line per descendant, prepended above the parent's line.
            lblWarnings.Text = ( child.LanvatiaDepartmentID != 0 ? child.LanvatiaDepartment.Name : child.LanvatiaEmployee.FirstnameAndSurname ) + " - Saved at " + DateTime.Now.ToShortTimeString() + "\r\n" + lblWarnings.Text;
        }

        private void SaveAllocation()
        {

        }

        //some options only apply for specific subtractions.
        private void rbIgnoreMissingHours_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button turned on and the one turned off; the
            // result depends only on the final states.
            UpdateRateSelections();
        }

        private void rbTakeFrom_CheckedChanged(object sender, EventArgs e)
        {
            UpdateRateSelections();
        }

        /// <summary>
        /// Enables or disables rate selection depending on user selection options.
        /// </summary>
        private void UpdateRateSelections()
        {
            // Ignore disables the rate box, TakeFrom enables it, and with neither checked it keeps
            // its current state.
            if (rbIgnoreMissingHours.Checked)
            {
                gbTakeFrom.Enabled = false;
                return;
            }

            if (rbTakeFrom.Checked)
            {
                gbTakeFrom.Enabled = true;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The event is invoked without a null check, so a host must subscribe before the
            // button is clicked.
            Close();
        }
        #endregion Methods
    }
}




#region designer code
namespace LANVATIA.edit_forms
{
    partial class DepartmentsEmployees
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// AfterSelect is wired in the designer; the double-click handler is attached in the
        /// constructor.
        /// </summary>
        private System.Windows.Forms.TreeView tvUsers;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Until LoadDetails sets DataSource it holds the designer's three text items; after that,
        /// its list and SelectedValue come from HRI.
        /// </summary>
        private System.Windows.Forms.ComboBox cbRequiredHours;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtRequiredHours;
        private System.Windows.Forms.Button btnApply;
        /// <summary>
        /// Check boxes show each group link's isActive; item tags are links or plain groups
        /// depending on whether a department or "All" was loaded.
        /// </summary>
        private System.Windows.Forms.ListView lvGroups;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Running log of saves, newest first.
        /// </summary>
        private System.Windows.Forms.Label lblWarnings;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Hidden by the designer; shown only while a tree node is selected.
        /// </summary>
        private System.Windows.Forms.Panel panDetails;
        private System.Windows.Forms.RadioButton rbIgnoreMissingHours;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Its enabled state is set only by UpdateRateSelections.
        /// </summary>
        private System.Windows.Forms.GroupBox gbTakeFrom;
        private System.Windows.Forms.RadioButton rbTakeFrom;
        /// <summary>
        /// Filled at run time with one CheckBox per rate; code elsewhere casts every child to
        /// CheckBox.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpSubtractFrom;
        private System.Windows.Forms.RadioButton rbLargestFirst;
        private System.Windows.Forms.RadioButton rbSmallestFirst;
        private System.Windows.Forms.CheckBox cbSubtractMissingFromNormal;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnClose;
        private CheckBox cbMoveNormalTimeToOvertime;
        private CheckBox cbMultiplyOvertimeFirst;
        private CheckBox cbNoOvertime;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds non-visual components, so only then
            // is it disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tvUsers = new System.Windows.Forms.TreeView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panDetails = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbNoOvertime = new System.Windows.Forms.CheckBox();
            this.cbMultiplyOvertimeFirst = new System.Windows.Forms.CheckBox();
            this.cbMoveNormalTimeToOvertime = new System.Windows.Forms.CheckBox();
            this.cbSubtractMissingFromNormal = new System.Windows.Forms.CheckBox();
            this.gbTakeFrom = new System.Windows.Forms.GroupBox();
            this.rbLargestFirst = new System.Windows.Forms.RadioButton();
            this.rbSmallestFirst = new System.Windows.Forms.RadioButton();
            this.flpSubtractFrom = new System.Windows.Forms.FlowLayoutPanel();
            this.rbTakeFrom = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.rbIgnoreMissingHours = new System.Windows.Forms.RadioButton();
            this.txtRequiredHours = new System.Windows.Forms.TextBox();
            this.cbRequiredHours = new System.Windows.Forms.ComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblWarnings = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.lvGroups = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.panel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panDetails.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbTakeFrom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.tvUsers);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(327, 603);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // tvUsers
            // 
            this.tvUsers.Location = new System.Drawing.Point(6, 10);
            this.tvUsers.Name = "tvUsers";
            this.tvUsers.Size = new System.Drawing.Size(315, 587);
            this.tvUsers.TabIndex = 0;
            this.tvUsers.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvUsers_AfterSelect);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.panDetails);
            this.groupBox2.Location = new System.Drawing.Point(336, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(550, 603);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // panDetails
            // 
            this.panDetails.BackColor = System.Drawing.Color.White;
            this.panDetails.Controls.Add(this.groupBox3);
            this.panDetails.Controls.Add(this.lblName);
            this.panDetails.Controls.Add(this.panel1);
            this.panDetails.Controls.Add(this.label2);
            this.panDetails.Controls.Add(this.btnApply);
            this.panDetails.Controls.Add(this.lvGroups);
            this.panDetails.Location = new System.Drawing.Point(6, 10);
            this.panDetails.Name = "panDetails";
            this.panDetails.Size = new System.Drawing.Size(538, 587);
            this.panDetails.TabIndex = 11;
            this.panDetails.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.White;
            this.groupBox3.Controls.Add(this.cbNoOvertime);
            this.groupBox3.Controls.Add(this.cbMultiplyOvertimeFirst);
            this.groupBox3.Controls.Add(this.cbMoveNormalTimeToOvertime);
            this.groupBox3.Controls.Add(this.cbSubtractMissingFromNormal);
            this.groupBox3.Controls.Add(this.gbTakeFrom);
            this.groupBox3.Controls.Add(this.rbTakeFrom);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.rbIgnoreMissingHours);
            this.groupBox3.Controls.Add(this.txtRequiredHours);
            this.groupBox3.Controls.Add(this.cbRequiredHours);
            this.groupBox3.Location = new System.Drawing.Point(10, 40);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(514, 243);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Details";
            // 
            // cbNoOvertime
            // 
            this.cbNoOvertime.AutoSize = true;
            this.cbNoOvertime.Location = new System.Drawing.Point(8, 215);
            this.cbNoOvertime.Name = "cbNoOvertime";
            this.cbNoOvertime.Size = new System.Drawing.Size(321, 17);
            this.cbNoOvertime.TabIndex = 14;
            this.cbNoOvertime.Text = "No Overtime (overtime will be moved to normal time for exports)";
            this.cbNoOvertime.UseVisualStyleBackColor = true;
            // 
            // cbMultiplyOvertimeFirst
            // 
            this.cbMultiplyOvertimeFirst.AutoSize = true;
            this.cbMultiplyOvertimeFirst.Location = new System.Drawing.Point(8, 193);
            this.cbMultiplyOvertimeFirst.Name = "cbMultiplyOvertimeFirst";
            this.cbMultiplyOvertimeFirst.Size = new System.Drawing.Size(293, 17);
            this.cbMultiplyOvertimeFirst.TabIndex = 13;
            this.cbMultiplyOvertimeFirst.Text = "Multiply overtime with salary multiplier before subtrackting";
            this.cbMultiplyOvertimeFirst.UseVisualStyleBackColor = true;
            // 
            // cbMoveNormalTimeToOvertime
            // 
            this.cbMoveNormalTimeToOvertime.AutoSize = true;
            this.cbMoveNormalTimeToOvertime.Location = new System.Drawing.Point(8, 172);
            this.cbMoveNormalTimeToOvertime.Name = "cbMoveNormalTimeToOvertime";
            this.cbMoveNormalTimeToOvertime.Size = new System.Drawing.Size(298, 17);
            this.cbMoveNormalTimeToOvertime.TabIndex = 13;
            this.cbMoveNormalTimeToOvertime.Text = "Move extra normal time to overtime (smallest overtime first)";
            this.cbMoveNormalTimeToOvertime.UseVisualStyleBackColor = true;
            // 
            // cbSubtractMissingFromNormal
            // 
            this.cbSubtractMissingFromNormal.AutoSize = true;
            this.cbSubtractMissingFromNormal.Location = new System.Drawing.Point(8, 151);
            this.cbSubtractMissingFromNormal.Name = "cbSubtractMissingFromNormal";
            this.cbSubtractMissingFromNormal.Size = new System.Drawing.Size(259, 17);
            this.cbSubtractMissingFromNormal.TabIndex = 13;
            this.cbSubtractMissingFromNormal.Text = "Subtract remaining missing hours from normal time";
            this.cbSubtractMissingFromNormal.UseVisualStyleBackColor = true;
            // 
            // gbTakeFrom
            // 
            this.gbTakeFrom.Controls.Add(this.rbLargestFirst);
            this.gbTakeFrom.Controls.Add(this.rbSmallestFirst);
            this.gbTakeFrom.Controls.Add(this.flpSubtractFrom);
            this.gbTakeFrom.Location = new System.Drawing.Point(82, 54);
            this.gbTakeFrom.Name = "gbTakeFrom";
            this.gbTakeFrom.Size = new System.Drawing.Size(426, 91);
            this.gbTakeFrom.TabIndex = 12;
            this.gbTakeFrom.TabStop = false;
            // 
            // rbLargestFirst
            // 
            this.rbLargestFirst.AutoSize = true;
            this.rbLargestFirst.Location = new System.Drawing.Point(7, 31);
            this.rbLargestFirst.Name = "rbLargestFirst";
            this.rbLargestFirst.Size = new System.Drawing.Size(82, 17);
            this.rbLargestFirst.TabIndex = 2;
            this.rbLargestFirst.TabStop = true;
            this.rbLargestFirst.Text = "Largest First";
            this.rbLargestFirst.UseVisualStyleBackColor = true;
            // 
            // rbSmallestFirst
            // 
            this.rbSmallestFirst.AutoSize = true;
            this.rbSmallestFirst.Location = new System.Drawing.Point(6, 11);
            this.rbSmallestFirst.Name = "rbSmallestFirst";
            this.rbSmallestFirst.Size = new System.Drawing.Size(86, 17);
            this.rbSmallestFirst.TabIndex = 2;
            this.rbSmallestFirst.TabStop = true;
            this.rbSmallestFirst.Text = "Smallest First";
            this.rbSmallestFirst.UseVisualStyleBackColor = true;
            // 
            // flpSubtractFrom
            // 
            this.flpSubtractFrom.Location = new System.Drawing.Point(98, 11);
            this.flpSubtractFrom.Name = "flpSubtractFrom";
            this.flpSubtractFrom.Size = new System.Drawing.Size(322, 74);
            this.flpSubtractFrom.TabIndex = 1;
            // 
            // rbTakeFrom
            // 
            this.rbTakeFrom.AutoSize = true;
            this.rbTakeFrom.Location = new System.Drawing.Point(6, 59);
            this.rbTakeFrom.Name = "rbTakeFrom";
            this.rbTakeFrom.Size = new System.Drawing.Size(76, 17);
            this.rbTakeFrom.TabIndex = 11;
            this.rbTakeFrom.TabStop = true;
            this.rbTakeFrom.Text = "Take from:";
            this.rbTakeFrom.UseVisualStyleBackColor = true;
            this.rbTakeFrom.CheckedChanged += new System.EventHandler(this.rbTakeFrom_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Required hours per ";
            // 
            // rbIgnoreMissingHours
            // 
            this.rbIgnoreMissingHours.AutoSize = true;
            this.rbIgnoreMissingHours.Location = new System.Drawing.Point(6, 39);
            this.rbIgnoreMissingHours.Name = "rbIgnoreMissingHours";
            this.rbIgnoreMissingHours.Size = new System.Drawing.Size(124, 17);
            this.rbIgnoreMissingHours.TabIndex = 11;
            this.rbIgnoreMissingHours.TabStop = true;
            this.rbIgnoreMissingHours.Text = "Ignore Missing Hours";
            this.rbIgnoreMissingHours.UseVisualStyleBackColor = true;
            this.rbIgnoreMissingHours.CheckedChanged += new System.EventHandler(this.rbIgnoreMissingHours_CheckedChanged);
            // 
            // txtRequiredHours
            // 
            this.txtRequiredHours.Location = new System.Drawing.Point(201, 14);
            this.txtRequiredHours.Name = "txtRequiredHours";
            this.txtRequiredHours.Size = new System.Drawing.Size(100, 20);
            this.txtRequiredHours.TabIndex = 3;
            // 
            // cbRequiredHours
            // 
            this.cbRequiredHours.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRequiredHours.FormattingEnabled = true;
            this.cbRequiredHours.Items.AddRange(new object[] {
            "Day",
            "Week",
            "Month"});
            this.cbRequiredHours.Location = new System.Drawing.Point(111, 13);
            this.cbRequiredHours.Name = "cbRequiredHours";
            this.cbRequiredHours.Size = new System.Drawing.Size(84, 21);
            this.cbRequiredHours.TabIndex = 2;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(3, 8);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(60, 24);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "label1";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.lblWarnings);
            this.panel1.Location = new System.Drawing.Point(7, 498);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(517, 86);
            this.panel1.TabIndex = 10;
            // 
            // lblWarnings
            // 
            this.lblWarnings.AutoSize = true;
            this.lblWarnings.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblWarnings.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblWarnings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWarnings.ForeColor = System.Drawing.Color.Red;
            this.lblWarnings.Location = new System.Drawing.Point(0, 0);
            this.lblWarnings.MinimumSize = new System.Drawing.Size(510, 0);
            this.lblWarnings.Name = "lblWarnings";
            this.lblWarnings.Size = new System.Drawing.Size(510, 15);
            this.lblWarnings.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(7, 476);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Warnings";
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(449, 469);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 8;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lvGroups
            // 
            this.lvGroups.CheckBoxes = true;
            this.lvGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvGroups.GridLines = true;
            this.lvGroups.Location = new System.Drawing.Point(7, 289);
            this.lvGroups.Name = "lvGroups";
            this.lvGroups.Size = new System.Drawing.Size(517, 184);
            this.lvGroups.TabIndex = 7;
            this.lvGroups.UseCompatibleStateImageBehavior = false;
            this.lvGroups.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Group Name";
            this.columnHeader1.Width = 450;
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Location = new System.Drawing.Point(3, 33);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(894, 609);
            this.panel2.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BackColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(0, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(897, 2);
            this.label4.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(897, 26);
            this.label5.TabIndex = 8;
            this.label5.Text = "Departments";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(410, 648);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 35);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // DepartmentsEmployees
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panel2);
            this.Name = "DepartmentsEmployees";
            this.Size = new System.Drawing.Size(897, 685);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panDetails.ResumeLayout(false);
            this.panDetails.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbTakeFrom.ResumeLayout(false);
            this.gbTakeFrom.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
#endregion
