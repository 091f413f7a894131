/*
 * Shows leave types in a list view and lets the user add, edit, enable, disable or delete them, up
 * to a maximum read from settings. Refresh is the hub: it reloads rows, rebuilds the items with
 * each CLeaveType kept in the item's Tag, and sets the New button and the limit label. Every
 * change, and every close of the editor, ends in Refresh. The selection drives the Enable/Disable
 * caption, and the Close event lets the host react to the Close button.
 */
namespace LANVATIA.lists
{
    using LANVATIA.edit_forms;
    using ReportLibrary;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class leavetype_list : UserControl
    {
        private Action ui;
        private FlowLayoutPanel flowLayoutPanel2;
        private Button btnAdd;
        private Button btnEdit;
        private Button btnEnableDisable;
        private Button btnDelete;
        private ListView lvLeaveTypes;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        public CLeaveTypeList leavetypeList;
        private bool isInUse;
        private Label lblMaxLeaveTypes;
        /// <summary>
        /// This is parsed during field initialisation, before the constructor body runs. int.Parse
        /// throws if the setting is not integer text.
        /// </summary>
        private int MaxLeaves = int.Parse(CSetting.GetValue("Entry_Alpha"));
        private Label label2;
        private Label label3;
        private Button btnClose;

        /// <summary>
        /// Add and remove swap the delegate with CompareExchange and retry whenever another thread
        /// replaced it between the read and the write. This way no subscription is lost.
        /// </summary>
        public event Action Close
        {
            add
            {
                Action action;
                Action objA = this.ui;
                do
                {
                    action = objA;
                    Action action3 = (Action) Delegate.Combine(action, value);
                    objA = Interlocked.CompareExchange<Action>(ref this.ui, action3, action);
                }
                while (objA != action);
            }
            remove
            {
                Action action;
                Action objA = this.ui;
                do
                {
                    action = objA;
                    Action action3 = (Action) Delegate.Remove(action, value);
                    objA = Interlocked.CompareExchange<Action>(ref this.ui, action3, action);
                }
                while (objA != action);
            }
        }

        public leavetype_list()
        {
            this.InitializeComponent();
            // Refresh must follow InitializeComponent, because it fills lvLeaveTypes and sets
            // btnAdd, which only exist afterwards.
            this.Refresh();
            this.lvLeaveTypes.MouseDoubleClick += new MouseEventHandler(this.lvLeaveTypes_MouseDoubleClick);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // This repeats Refresh's limit check so a click cannot pass the cap. Reaching the cap
            // also disables the button.
            if (this.leavetypeList.Count >= this.MaxLeaves)
            {
                MessageBox.Show("Leave Type limit reached , See Details below\r\n\r\nSystem Leave Type Limit: " + this.MaxLeaves.ToString() + "\r\nYour Leaves: " + this.leavetypeList.Count.ToString(), "Leave Limit Reached", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.btnAdd.Enabled = false;
            }
            else
            {
                CLeaveType type = new CLeaveType();
                type.Name = "Name";
                type.Description = "Description";
                type.IsDisabled = false;
                edit_leavetypes types = new edit_leavetypes();
                types.FormClosed += new FormClosedEventHandler(this.scrEditLeaveType_FormClosed);
                types.ShowDialog();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.ui();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.lvLeaveTypes.SelectedItems.Count != 0)
            {
                CLeaveType tag = this.lvLeaveTypes.SelectedItems[0].Tag as CLeaveType;
                this.Delete(tag);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Shares the double-click path, so Edit opens the editor for the selected row.
            this.lvLeaveTypes_MouseDoubleClick(this, e as MouseEventArgs);
        }

        private void btnEnableDisable_Click(object sender, EventArgs e)
        {
            if (this.lvLeaveTypes.SelectedItems.Count != 0)
            {
                CLeaveType leaveType = this.lvLeaveTypes.SelectedItems[0].Tag as CLeaveType;
                // The caption is flipped after the status toggles, so it offers the opposite of
                // the new state.
                this.ChangeLeaveTypeStatus(leaveType);
                if (this.btnEnableDisable.Text == "Enable")
                {
                    this.btnEnableDisable.Text = "Disable";
                }
                else if (this.btnEnableDisable.Text == "Disable")
                {
                    this.btnEnableDisable.Text = "Enable";
                }
            }
        }

        private void ChangeLeaveTypeStatus(CLeaveType LeaveType)
        {
            // This toggles whichever state the type has, saves it, and reloads, so the Enabled
            // column matches the stored flag.
            LeaveType.IsDisabled = !LeaveType.IsDisabled;
            LeaveType.Save();
            this.Refresh();
        }

        private bool CheckLeaveTypeUseStatus(CLeaveType CleaveType)
        {
            CLeaveList list = new CLeaveList();
            bool flag = false;
            // Stops at the first leave whose LeaveTypeID matches; a single reference is enough to
            // count as in use.
            foreach (CLeave leave in list)
            {
                if (leave.LeaveTypeID == CleaveType.LeaveTypeID)
                {
                    flag = true;
                    break;
                }
                flag = false;
            }
            return flag;
        }

        private void Delete(CLeaveType LeaveType)
        {
            // These three names are matched exactly and can never be deleted from here.
            if (((LeaveType.Name == "Sick Leave") || (LeaveType.Name == "Annual Leave")) || (LeaveType.Name == "Family Leave"))
            {
                MessageBox.Show("Cannot Delete " + LeaveType.Name, "Restricted Delete Process", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (MessageBox.Show("Are you sure you want to delete the leave type ?", "Delete Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The type is checked for use only after the user confirms. An in-use type is
                    // offered disabling instead, because deleting it would leave leaves pointing
                    // at a missing type.
                    this.isInUse = this.CheckLeaveTypeUseStatus(LeaveType);
                    if (this.isInUse)
                    {
                        if (MessageBox.Show("Selected Leave Type is in use , Do you want to disable it instead ?", "Disable Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            LeaveType.IsDisabled = true;
                            LeaveType.Save();
                            this.Refresh();
                        }
                    }
                    else
                    {
                        LeaveType.Delete();
                        this.Refresh();
                    }
                }
            }
        }

        private void InitializeComponent()
        {
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.btnDelete = new Button();
            this.btnEnableDisable = new Button();
            this.btnEdit = new Button();
            this.btnAdd = new Button();
            this.lvLeaveTypes = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.lblMaxLeaveTypes = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.btnClose = new Button();
            this.flowLayoutPanel2.SuspendLayout();
            base.SuspendLayout();
            this.flowLayoutPanel2.Anchor = AnchorStyles.Top;
            this.flowLayoutPanel2.Controls.Add(this.btnDelete);
            this.flowLayoutPanel2.Controls.Add(this.btnEnableDisable);
            this.flowLayoutPanel2.Controls.Add(this.btnEdit);
            this.flowLayoutPanel2.Controls.Add(this.btnAdd);
            this.flowLayoutPanel2.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new Point(0xf1, 0x1f);
            this.flowLayoutPanel2.Margin = new Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new Size(0x150, 0x22);
            this.flowLayoutPanel2.TabIndex = 1;
            this.btnDelete.Location = new Point(0x102, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(0x4b, 0x1b);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnEnableDisable.Location = new Point(0xb1, 3);
            this.btnEnableDisable.Name = "btnEnableDisable";
            this.btnEnableDisable.Size = new Size(0x4b, 0x1b);
            this.btnEnableDisable.TabIndex = 2;
            this.btnEnableDisable.Text = "Enable";
            this.btnEnableDisable.UseVisualStyleBackColor = true;
            this.btnEnableDisable.Click += new EventHandler(this.btnEnableDisable_Click);
            this.btnEdit.Location = new Point(0x60, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(0x4b, 0x1b);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnAdd.Location = new Point(15, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(0x4b, 0x1b);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "New";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.lvLeaveTypes.Anchor = AnchorStyles.Top;
            this.lvLeaveTypes.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
            this.lvLeaveTypes.Font = new Font("Microsoft Sans Serif", 10f);
            this.lvLeaveTypes.FullRowSelect = true;
            this.lvLeaveTypes.GridLines = true;
            this.lvLeaveTypes.Location = new Point(3, 0x43);
            this.lvLeaveTypes.Name = "lvLeaveTypes";
            this.lvLeaveTypes.Size = new Size(0x23e, 0x1ab);
            this.lvLeaveTypes.TabIndex = 2;
            this.lvLeaveTypes.UseCompatibleStateImageBehavior = false;
            this.lvLeaveTypes.View = View.Details;
            this.lvLeaveTypes.SelectedIndexChanged += new EventHandler(this.lvLeaveTypes_SelectedIndexChanged);
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 0x1cb;
            this.columnHeader2.Text = "Enabled";
            this.columnHeader2.Width = 0x6d;
            this.lblMaxLeaveTypes.Anchor = AnchorStyles.Top;
            this.lblMaxLeaveTypes.BackColor = Color.White;
            this.lblMaxLeaveTypes.BorderStyle = BorderStyle.Fixed3D;
            this.lblMaxLeaveTypes.FlatStyle = FlatStyle.Flat;
            this.lblMaxLeaveTypes.Font = new Font("Microsoft Sans Serif", 9f);
            this.lblMaxLeaveTypes.Location = new Point(3, 0x1f1);
            this.lblMaxLeaveTypes.Name = "lblMaxLeaveTypes";
            this.lblMaxLeaveTypes.Size = new Size(0x23b, 0x16);
            this.lblMaxLeaveTypes.TabIndex = 3;
            this.lblMaxLeaveTypes.Text = "Maximum Leave Types:";
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label2.BackColor = Color.Black;
            this.label2.Location = new Point(0, 0x1b);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x245, 2);
            this.label2.TabIndex = 9;
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label3.BackColor = Color.White;
            this.label3.BorderStyle = BorderStyle.Fixed3D;
            this.label3.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x245, 0x1a);
            this.label3.TabIndex = 8;
            this.label3.Text = "Leave Types";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            this.btnClose.Anchor = AnchorStyles.Top;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnClose.Location = new Point(0xfb, 0x20b);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x4b, 0x23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            base.BackColor = Color.Transparent;
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.lblMaxLeaveTypes);
            base.Controls.Add(this.flowLayoutPanel2);
            base.Controls.Add(this.lvLeaveTypes);
            base.Name = "leavetype_list";
            base.Size = new Size(0x245, 0x22e);
            this.flowLayoutPanel2.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void lvLeaveTypes_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Does nothing when no item has focus; with focus but no selection, it asks the user
            // to pick one.
            if (this.lvLeaveTypes.FocusedItem != null)
            {
                if (this.lvLeaveTypes.SelectedItems.Count != 0)
                {
                    CLeaveType tag = this.lvLeaveTypes.SelectedItems[0].Tag as CLeaveType;
                    // The editor receives the selected CLeaveType. Its FormClosed triggers
                    // Refresh, so saved edits appear in the list.
                    edit_leavetypes types = new edit_leavetypes(this.lvLeaveTypes.SelectedItems[0].Tag as CLeaveType);
                    types.FormClosed += new FormClosedEventHandler(this.scrEditLeaveType_FormClosed);
                    types.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Please select a Leave Type to edit", "Select Leave Type", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void lvLeaveTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvLeaveTypes.FocusedItem == null)
            {
                return;
            }
            // Reads the status column that Refresh writes. A row showing "Enabled" makes the
            // button offer "Disable".
            if (this.lvLeaveTypes.Items[this.lvLeaveTypes.FocusedItem.Index].SubItems[1].Text == "Enabled")
            {
                this.btnEnableDisable.Text = "Disable";
            }
            else
            {
                this.btnEnableDisable.Text = "Enable";
            }
        }

        public void Refresh()
        {
            // TOP caps the query at MaxLeaves rows, so the list never holds more than the limit.
            // With a limit of 5 and 7 stored types, only the five lowest LeaveTypeIDs load.
            string str = "SELECT TOP " + this.MaxLeaves.ToString() + " * FROM tblLeaveType ORDER BY LeaveTypeID";
            this.leavetypeList = new CLeaveTypeList(str);
            this.leavetypeList.OrderBy = CLeaveType.Fields.LeaveTypeID;
            this.lvLeaveTypes.Items.Clear();
            foreach (CLeaveType type in this.leavetypeList)
            {
                ListViewItem item = new ListViewItem(type.Name);
                item.Tag = type;
                // IsDisabled becomes "True" or "False", is upper-cased, then mapped to text. For
                // example, false gives "False", then "FALSE", then "Enabled".
                item.SubItems.Add(new ListViewItem.ListViewSubItem(item, type.IsDisabled.ToString().ToUpper().Replace("TRUE", "Disabled").Replace("FALSE", "Enabled")));
                this.lvLeaveTypes.Items.Add(item);
            }
            // New stays enabled only while fewer than MaxLeaves types are loaded.
            if (this.leavetypeList.Count < this.MaxLeaves)
            {
                this.btnAdd.Enabled = true;
            }
            else
            {
                this.btnAdd.Enabled = false;
            }
            this.lblMaxLeaveTypes.Text = "Maximum Leave Types: " + this.MaxLeaves.ToString();
        }

        private void scrEditLeaveType_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This reloads after any editor close, whether or not anything was saved.
            this.Refresh();
        }
    }
}
