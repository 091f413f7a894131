/*
 * A Windows Forms control for editing a department hierarchy. A tree on the left lists the
 * departments under a synthetic "All" root. A tab control on the right edits the selected
 * department's name and parent, its four report lines and logo, the date ranges of its linked
 * employees, and new employee links. Selecting a node drives everything: tvDepartment_AfterSelect
 * reloads the data and fills every tab from m_SelectedDepartment. The save buttons then read the
 * fields that handler and btnNew_Click leave behind (m_SelectedDepartment, bNew, sSaveImageName,
 * dtOpenEnd). Persistence goes through Save and Reload on the CLanvatia list and entity classes,
 * plus g_GlobalData.SaveImage for the logo.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.ComponentModel;
using LANVATIA.Class.Global;

namespace LANVATIA.General
{
    /// <summary>
    /// Holds both the designer-built controls and their handlers. The constructor builds the tree
    /// and the grid columns, and the Load event then rebuilds the tree once more.
    /// </summary>
    public class EditDepartment : UserControl
    {
        /// <summary>
        /// True from a New Department click until the next detail save. It makes
        /// btnSaveDetail_Click fill and save dep instead of m_SelectedDepartment.
        /// </summary>
        private bool bNew = false;
        /// <summary>
        /// Set by CompareValues when two rows for the same employee overlap, and reset at the start
        /// of every employee save.
        /// </summary>
        private bool isInSameTimeFrame = false;
        /// <summary>
        /// Entity tagged on the selected tree node. It is null for the "All" root and after New
        /// Department.
        /// </summary>
        private CLanvatiaDepartment m_SelectedDepartment = null;
        /// <summary>
        /// Source for the link grid rows and for the name-to-ID lookup in GetEmployeeID.
        /// </summary>
        private CLanvatiaEmployeeList employeeList = new CLanvatiaEmployeeList();
        private CLanvatiaDepartmentList DepList = new CLanvatiaDepartmentList();
        private CLanvatiaDepartmentLanvatiaEmployeeList employeeDepList = new CLanvatiaDepartmentLanvatiaEmployeeList();
        private CLanvatiaDepartmentLanvatiaEmployee emp = new CLanvatiaDepartmentLanvatiaEmployee();
        /// <summary>
        /// Checkbox column placed at index 0 of the link grid; btnSaveLink_Click reads that index
        /// to find the ticked rows.
        /// </summary>
        private DataGridViewCheckBoxColumn SelectEmployee = new DataGridViewCheckBoxColumn();
        /// <summary>
        /// Department being built by New Department; btnNew_Click replaces it on each click.
        /// </summary>
        private CLanvatiaDepartment dep = new CLanvatiaDepartment();
        /// <summary>
        /// Resized copy of the picked logo, shown in imgLogo.
        /// </summary>
        private System.Drawing.Bitmap LogoBitmap;
        /// <summary>
        /// GUID token for a logo picked but not yet saved; empty means no new logo. It is cleared
        /// on every node selection and after Save.
        /// </summary>
        private string sSaveImageName = "";
        /// <summary>
        /// Employee name put into the overlap message, set by CompareValues.
        /// </summary>
        private string sEmpTimeOverlap = "";
        /// <summary>
        /// Timestamp written into every open-ended Date To cell. The employee save compares cells
        /// against it with Equals to recognise rows whose end is still open.
        /// </summary>
        private DateTime dtOpenEnd;
        /// <summary>
        /// i is the DepList index chosen by CheckExist; iDepID is the department ID that CheckExist
        /// looks for.
        /// </summary>
        private int i = 1, iDepID;
        /// <summary>
        /// Whether CheckExist found iDepID in DepList.
        /// </summary>
        private bool bDepExists;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.OpenFileDialog openFileImage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TreeView tvDepartment;
        private System.Windows.Forms.TabControl tcDepartmentDetails;
        private System.Windows.Forms.TabPage tpDepartmentDetails;
        private System.Windows.Forms.Button btnSaveDetail;
        private System.Windows.Forms.Button btnCancelDetails;
        private System.Windows.Forms.TextBox txtDisplayName;
        private System.Windows.Forms.TextBox txtDepartmentName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tpReportDetails;
        private System.Windows.Forms.Label lblDepName;
        private System.Windows.Forms.TextBox txtComment1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.TextBox txtComment2;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.TextBox txtComment3;
        private System.Windows.Forms.Label lblComment3;
        private System.Windows.Forms.TextBox txtComment4;
        private System.Windows.Forms.Label lblComment1;
        private System.Windows.Forms.Label lblComment2;
        private System.Windows.Forms.Label lblComment4;
        private System.Windows.Forms.Button tbnCancelReportDetails;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TabPage tpEmployees;
        private System.Windows.Forms.TabPage tpLinkEmployees;
        private System.Windows.Forms.PictureBox imgLogo;
        private System.Windows.Forms.GroupBox gbEmployees;
        private System.Windows.Forms.DataGridView dgvEmployees;
        private System.Windows.Forms.Button btnSaveEmployee;
        private System.Windows.Forms.Button btnCancelEdit;
        private System.Windows.Forms.GroupBox gbLinkEmployees3;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSaveLink;
        private System.Windows.Forms.DataGridView dgvLinkEmployees;
        private System.Windows.Forms.GroupBox gbLinkEmployees2;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox gbLinkEmployees1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtEndAdd;
        private System.Windows.Forms.DateTimePicker dtStartAdd;
        private System.Windows.Forms.ComboBox ddlDepartments;
        private System.Windows.Forms.GroupBox gbDepartmentDetails;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbEndDate;
        private System.Windows.Forms.Button btnNew;

        /// <summary>
        /// Enum names give both the header text and the column name through ToString. Their values
        /// match the link grid column indexes 0 and 1.
        /// </summary>
        private enum ColumnName
        {
            EmployeeSelected = 0,
            EmployeeName = 1
        }

        /// <summary>
        /// InitializeComponent must run first because every later step touches the controls it
        /// creates.
        /// </summary>
        public EditDepartment()
        {
            InitializeComponent();
            // Limits the picker to .jpg files, matching the ".jpg" suffix that Save appends to the
            // stored logo name.
            this.openFileImage.Filter = "JPG files (*.jpg)|*.jpg";
            LoadDepartments();
            // Stays hidden until a tree node is selected.
            this.tcDepartmentDetails.Visible = false;
            this.imgLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            LoadLinkColumns();
            LoadEmployeeColumns();
            PopulateComboBox();

            // Queries the user-to-department rows for the logged-in user. If none come back the
            // tree is disabled, so nothing can be selected and the detail tabs stay hidden.
            CLanvatiaUserLanvatiaDepartmentList userDepartments = new CLanvatiaUserLanvatiaDepartmentList(false);
            userDepartments.AddFilter(CLanvatiaUserLanvatiaDepartment.Fields.LanvatiaUserID, FieldComparer.Equal, LANVATIA.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
            userDepartments.Reload();

            if (userDepartments.Count == 0)
            {
                this.tvDepartment.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the tree from DepList. The "All" root carries no Tag, so selecting it yields a
        /// null m_SelectedDepartment. Only departments with ParentLanvatiaDepartmentID 0 start a
        /// branch; deeper levels come from the recursion in AddDepartment.
        /// </summary>
        private void LoadDepartments()
        {
            tvDepartment.Nodes.Clear();
            System.Windows.Forms.TreeNode tnDepartment = null;

            tnDepartment = new System.Windows.Forms.TreeNode("All");
            tvDepartment.Nodes.Add(tnDepartment);

            foreach (CLanvatiaDepartment dep in DepList)
            {
                if (dep.ParentLanvatiaDepartmentID == 0)
                {
                    AddDepartment(dep, tnDepartment);
                }
            }

            // Only the root is expanded here; btnSaveDetail_Click expands every level after its
            // rebuild.
            tnDepartment.Expand();
        }
        /// <summary>
        /// Adds dep under tnParentNode, or at top level when that is null, then recurses into every
        /// entry of dep.ParentLanvatiaDepartments, which this code treats as the child list. The
        /// Tag keeps the entity so selection can recover it.
        /// </summary>
        private void AddDepartment(CLanvatiaDepartment dep, System.Windows.Forms.TreeNode tnParentNode)
        {
            System.Windows.Forms.TreeNode tnDepartment = new System.Windows.Forms.TreeNode(dep.DisplayName);
            tnDepartment.Tag = dep;
            if (tnParentNode == null)
                tvDepartment.Nodes.Add(tnDepartment);
            else
                tnParentNode.Nodes.Add(tnDepartment);

            foreach (CLanvatiaDepartment subDep in dep.ParentLanvatiaDepartments)
            {
                AddDepartment(subDep, tnDepartment);
            }
        }

        /// <summary>
        /// Only opens the dialog; accepting a file raises openFileImage_FileOk, which does the
        /// work.
        /// </summary>
        private void btnUplaod_Click(object sender, EventArgs e)
        {
            openFileImage.ShowDialog();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save(); 
        }

        /// <summary>
        /// Loads the chosen file and scales it with CImageOperations to fit a 200×150 box, then
        /// shows it and draws a fresh GUID name. The image is written out only by Save. For a
        /// selected department, LogoName changes here in memory and is stored only when a later
        /// Save call reaches that entity.
        /// </summary>
        private void openFileImage_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.Drawing.Bitmap bmpTest = new Bitmap(openFileImage.FileName);
            System.Drawing.Size maxSize = new System.Drawing.Size(200, 150);

            System.Drawing.Size newSize = CImageOperations.NewDimensions(maxSize, new System.Drawing.Size(bmpTest.Width, bmpTest.Height), true);
            this.LogoBitmap = new System.Drawing.Bitmap((Image)CImageOperations.ResizeImage(newSize, bmpTest, true));
            this.imgLogo.Image = (Image)this.LogoBitmap;
            // The "N" format gives 32 hex digits without hyphens; Save and this handler append
            // ".jpg" to it.
            sSaveImageName = Guid.NewGuid().ToString("N");

            if (m_SelectedDepartment != null)
            {
                m_SelectedDepartment.LogoName = sSaveImageName + ".jpg";
            }
            
        }

        /// <summary>
        /// Shared by all three Cancel buttons that have a handler. It only hides the tabs; unsaved
        /// edits stay in the controls and reappear on the next selection only if not overwritten.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            tcDepartmentDetails.Visible = false;
        }

        /// <summary>
        /// Rebuilds the tree after the constructor already did, so departments added between
        /// construction and showing are included.
        /// </summary>
        private void EditDepartment_Load(object sender, EventArgs e)
        {
            LoadDepartments();
        }

        /// <summary>
        /// Handles every tree selection. It clears the status message and any pending logo first,
        /// so a logo picked for another node cannot be saved here.
        /// </summary>
        private void tvDepartment_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            lblMessage.Text = "";
            sSaveImageName = "";
            m_SelectedDepartment = tvDepartment.SelectedNode.Tag as CLanvatiaDepartment;
            // Root case: the "All" node has no Tag. Only the Report Details tab (index 1) is
            // shown; its controls are not in the disabled group boxes, so Save can apply those
            // fields to all departments.
            if (m_SelectedDepartment == null || (m_SelectedDepartment.ParentLanvatiaDepartments.Count > 0 && m_SelectedDepartment.Name == "All"))
            {
                this.tcDepartmentDetails.SelectedIndex = 1;
                this.tcDepartmentDetails.Visible = true;
                gbDepartmentDetails.Enabled = false;
                gbEmployees.Enabled = false;
                gbLinkEmployees1.Enabled = false;
                gbLinkEmployees2.Enabled = false;
                gbLinkEmployees3.Enabled = false;
                return;
            }

            this.tcDepartmentDetails.Visible = true;

            // Both lists and the selected department are reloaded before the detail tabs are
            // filled, so the tabs show stored data rather than stale copies.
            employeeDepList.Reload();
            DepList.Reload();
            m_SelectedDepartment.Load();

            // The type check guards the cast; for a null Tag the early return above has already
            // run.
            if (tvDepartment.SelectedNode.Tag is CLanvatiaDepartment)
                lblDepName.Text = ((CLanvatiaDepartment)tvDepartment.SelectedNode.Tag).Name;

            //Load DepartmentDetails for selected node
            DepartmentDetails();
            LoadDepartmentDetail();
            UpdateDetails();
            LoadLinkRows();
            LoadEmployeeRows(iDepID);
            // Re-enables the group boxes that the root case disabled.
            gbDepartmentDetails.Enabled = true;
            gbEmployees.Enabled = true;
            gbLinkEmployees1.Enabled = true;
            gbLinkEmployees2.Enabled = true;
            gbLinkEmployees3.Enabled = true;
        }

        /// <summary>
        /// Sets i to 0 for an empty list, then lets CheckExist choose the index.
        /// </summary>
        private void LoadDepartmentDetail()
        {
            if (DepList.Count == 0)
            {
                i = 0;
            }
            CheckExist();
        }

        /// <summary>
        /// Encodes the image as GIF into an in-memory stream and returns the bytes.
        /// </summary>
        public byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            MemoryStream ms = new MemoryStream();
            imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
            return ms.ToArray();
        }

        /// <summary>
        /// Copies the four report lines, and the new logo if one was picked, to a scope chosen by
        /// the tree node. That scope is every department for "All", the department and its direct
        /// children for a node with children, or the department alone for a leaf. The logo image is
        /// saved under the same name once per department updated.
        /// </summary>
        private void Save()
        {
            // After New Department, or once a detail save has rebuilt the tree, no department is
            // selected until one is picked in the tree.
            if (tvDepartment.SelectedNode == null || (m_SelectedDepartment == null && tvDepartment.SelectedNode.Text != "All"))
            {
                MessageBox.Show("Please select a department in the tree first.", "No Department Selected");
                return;
            }
            // With an empty DepList the loop never runs and no message is shown.
            if (tvDepartment.SelectedNode.Text == "All")
            {
                foreach (CLanvatiaDepartment departmentList in DepList)
                {


                    departmentList.Field1 = txtComment1.Text;
                    departmentList.Field2 = txtComment2.Text;
                    departmentList.Field3 = txtComment3.Text;
                    departmentList.Field4 = txtComment4.Text;
                    if (sSaveImageName != "")
                        departmentList.LogoName = sSaveImageName + ".jpg";
                    departmentList.Save();

                    // Each pass writes the same image under the same name, so the last write is
                    // what remains.
                    if (sSaveImageName != "")
                        g_GlobalData.SaveImage(sSaveImageName, imgLogo.Image);

                    lblMessage.Text = "All departments updated";
                }


            }
            else
            {
                // GetNodeCount(false) counts direct children only. The loop below also matches one
                // level down by ParentLanvatiaDepartmentID, so grandchildren keep their values.
                if (tvDepartment.SelectedNode.GetNodeCount(false) > 0)
                {
                    foreach (CLanvatiaDepartment departmentList in DepList)
                    {
                        if (m_SelectedDepartment.LanvatiaDepartmentID == departmentList.ParentLanvatiaDepartmentID || m_SelectedDepartment.LanvatiaDepartmentID == departmentList.LanvatiaDepartmentID)
                        {
                            departmentList.Field1 = txtComment1.Text;
                            departmentList.Field2 = txtComment2.Text;
                            departmentList.Field3 = txtComment3.Text;
                            departmentList.Field4 = txtComment4.Text;
                            if (sSaveImageName != "")
                                departmentList.LogoName = sSaveImageName + ".jpg";
                            departmentList.Save();

                            if (sSaveImageName != "")
                                g_GlobalData.SaveImage(sSaveImageName, imgLogo.Image);
                        }
                    }
                    // Reloads so DepList holds the stored rows rather than the edited copies.
                    DepList.Reload();
                }
                else
                {
                    m_SelectedDepartment.Field1 = txtComment1.Text;
                    m_SelectedDepartment.Field2 = txtComment2.Text;
                    m_SelectedDepartment.Field3 = txtComment3.Text;
                    m_SelectedDepartment.Field4 = txtComment4.Text;
                    // In the leaf case the logo name is replaced only when a new image was picked
                    // since the department was selected or last saved.
                    if (sSaveImageName != "")
                        m_SelectedDepartment.LogoName = sSaveImageName + ".jpg";
                    m_SelectedDepartment.Save();
                    if (sSaveImageName != "")
                        g_GlobalData.SaveImage(sSaveImageName, imgLogo.Image);
                    lblMessage.Text = "Department updated ";
                }
            }
            // Clearing the token stops a second Save from rewriting the logo or its name.
            sSaveImageName = "";
        }

        /// <summary>
        /// Linear search for iDepID. On a hit, i becomes that index; otherwise i becomes Count - 1,
        /// which is -1 for an empty list. Example: IDs [4, 7, 9] with iDepID 7 give i = 1, and
        /// iDepID 5 gives i = 2.
        /// </summary>
        private void CheckExist()
        {
            bDepExists = false;
            for (int iDep = 0; iDep < DepList.Count; iDep++)
            {
                if (iDepID == DepList[iDep].LanvatiaDepartmentID)
                {
                    bDepExists = true;
                    i = iDep;
                    break;
                }
                else
                {
                    bDepExists = false;
                }
            }
            if (!bDepExists)
            {
                i = DepList.Count - 1;
            }
        }

        /// <summary>
        /// Saves either the new dep (bNew) or m_SelectedDepartment, depending on the parent chosen
        /// in ddlDepartments. "No Parent" sets parent ID 0 and takes both names as typed. With a
        /// parent department, a display name containing "/" is taken as typed; otherwise the
        /// parent's Name is prefixed, so parent "Sales" plus typed "North" gives "Sales/North".
        /// Afterwards the list is reloaded and the tree rebuilt and fully expanded.
        /// </summary>
        private void btnSaveDetail_Click(object sender, EventArgs e)
        {
            if (bNew == true)
            {
                // Needs an item selected in the combo, since ToString is called on it.
                // btnNew_Click and DepartmentDetails are what set it.
                if (ddlDepartments.SelectedItem.ToString() == "No Parent")
                {
                    dep.ParentLanvatiaDepartmentID = 0;
                    dep.Name = txtDepartmentName.Text;
                    dep.DisplayName = txtDisplayName.Text;
                }
                else
                {
                    if (ddlDepartments.SelectedItem is CLanvatiaDepartment)
                    {
                        dep.ParentLanvatiaDepartmentID = ((CLanvatiaDepartment)ddlDepartments.SelectedItem).LanvatiaDepartmentID;
                        dep.ParentLanvatiaDepartment = (ddlDepartments.SelectedItem as CLanvatiaDepartment);
                        if (txtDisplayName.Text.Contains("/"))
                        {
                            dep.DisplayName = txtDisplayName.Text;
                            dep.Name = txtDepartmentName.Text;
                        }
                        else if (txtDisplayName.Text == (ddlDepartments.SelectedItem as CLanvatiaDepartment).DisplayName)
                        {
                            ddlDepartments.SelectedItem = "No Parent";
                            dep.Name = txtDepartmentName.Text;
                            dep.DisplayName = txtDisplayName.Text;
                        }
                        else
                        {
                            dep.Name = txtDepartmentName.Text;
                            dep.DisplayName = (ddlDepartments.SelectedItem as CLanvatiaDepartment).Name + "/" + txtDisplayName.Text;
                        }
                    }
                }

                // Saved before being added, so the list receives the entity after its Save call.
                dep.Save();
                DepList.Add(dep);
                // Clears the flag so the next detail save edits the selected department.
                bNew = false;
            }
            else
            {
                if (ddlDepartments.SelectedItem.ToString() == "No Parent")
                {
                    m_SelectedDepartment.ParentLanvatiaDepartmentID = 0;
                    m_SelectedDepartment.Name = txtDepartmentName.Text;
                    m_SelectedDepartment.DisplayName = txtDisplayName.Text;
                    m_SelectedDepartment.Save();
                }
                else {

                    if (ddlDepartments.SelectedItem is CLanvatiaDepartment)
                    {
                        m_SelectedDepartment.ParentLanvatiaDepartmentID = ((CLanvatiaDepartment)ddlDepartments.SelectedItem).LanvatiaDepartmentID;
                        m_SelectedDepartment.ParentLanvatiaDepartment = (ddlDepartments.SelectedItem as CLanvatiaDepartment);
                        // In the edit path a "/" name is kept as typed and only DisplayName
                        // changes here; Name is set after this if-chain.
                        if (txtDisplayName.Text.Contains("/"))
                        {
                            m_SelectedDepartment.DisplayName = txtDisplayName.Text;
                        }
                        else if (txtDisplayName.Text == (ddlDepartments.SelectedItem as CLanvatiaDepartment).Name)
                        {
                            ddlDepartments.SelectedItem = "No Parent";
                            m_SelectedDepartment.DisplayName = txtDepartmentName.Text;
                        }
                        else
                            m_SelectedDepartment.DisplayName = (ddlDepartments.SelectedItem as CLanvatiaDepartment).Name + "/" + txtDisplayName.Text;
                    }
                    m_SelectedDepartment.Name = txtDepartmentName.Text;
                    m_SelectedDepartment.Save();
                }
            }
            // Rebuilding the tree shows the new or renamed department under its parent. ExpandAll
            // opens every level, not just the root.
            DepList.Reload();
            LoadDepartments();
            tvDepartment.ExpandAll();
        }

        /// <summary>
        /// Builds the link grid: the checkbox at index 0 and the employee name at index 1.
        /// btnSaveLink_Click and txtFilter_TextChanged read and write by those positions.
        /// </summary>
        private void LoadLinkColumns()
        {
            SelectEmployee.HeaderText = ColumnName.EmployeeSelected.ToString();
            SelectEmployee.Name = ColumnName.EmployeeSelected.ToString();

            dgvLinkEmployees.Columns.Add(SelectEmployee);
            dgvLinkEmployees.Columns.Add(ColumnName.EmployeeName.ToString(), ColumnName.EmployeeName.ToString());

        }
        /// <summary>
        /// Column order name, Date From, Date To gives indexes 0, 1 and 2, which
        /// btnSaveEmployee_Click and CompareValues read by position. The date columns use the
        /// custom CalendarColumn.
        /// </summary>
        private void LoadEmployeeColumns()
        {
            LANVATIA.custom_controls.CalendarColumn DateFrom = new LANVATIA.custom_controls.CalendarColumn();
            LANVATIA.custom_controls.CalendarColumn DateTo = new LANVATIA.custom_controls.CalendarColumn();

            DateFrom.HeaderText = "Date From";
            DateTo.HeaderText = "Date To";

            dgvEmployees.Columns.Add(ColumnName.EmployeeName.ToString(), ColumnName.EmployeeName.ToString());
            dgvEmployees.Columns.Add(DateFrom);
            dgvEmployees.Columns.Add(DateTo);
        }

        /// <summary>
        /// One unchecked row per employee. It ignores txtFilter, so after a new selection every
        /// employee shows until the filter text changes.
        /// </summary>
        private void LoadLinkRows()
        {
            dgvLinkEmployees.Rows.Clear();
            dgvLinkEmployees.Columns[1].Width = 250;

            foreach (CLanvatiaEmployee employee in employeeList)
            {

                dgvLinkEmployees.Rows.Add(new object[] { null, employee.FirstnameAndSurname });
            }
        }
        /// <summary>
        /// One row per link of the selected department, with the link entity kept in the row Tag so
        /// saving writes back to it. iEmp matches the appended row's index because the grid is
        /// cleared first and users cannot add rows.
        /// </summary>
        private void LoadEmployeeRows(int iDep)
        {
            dgvEmployees.Rows.Clear();

            dgvEmployees.Columns[0].Width = 130;
            // Names are read-only; only the two date cells are edited.
            dgvEmployees.Columns[0].ReadOnly = true;

            int iEmp = 0;
            foreach (CLanvatiaDepartmentLanvatiaEmployee employee in m_SelectedDepartment.LanvatiaDepartmentLanvatiaEmployees)
            {
                dgvEmployees.Rows.Add(new object[] { employee.LanvatiaEmployee.FirstnameAndSurname, employee.Date_From, employee.Date_To });
                dgvEmployees.Rows[iEmp].Tag = employee;
                iEmp++;
            }
            // Taken once per load so every open row holds the identical value, which the Equals
            // test in btnSaveEmployee_Click needs.
            dtOpenEnd = DateTime.Now;
            // Finds the Date To column by header text rather than by index.
            for (int x = 0; x < dgvEmployees.Columns.Count; x++)
            {
                if (dgvEmployees.Columns[x].HeaderText == "Date To")
                {
                    for (int y = 0; y < dgvEmployees.RowCount; y++)
                    {
                        // An empty end date or 1900-01-01 is shown as the current time, kept in
                        // dtOpenEnd so that saving the grid leaves an unchanged open end open and
                        // does not check it against the start date.
                        if (dgvEmployees[x, y].Value == null || DateTime.Parse(dgvEmployees[x, y].Value.ToString()) == DateTime.Parse("1900-01-01 00:00:00.000"))
                        {
                            dgvEmployees[x, y].Value = dtOpenEnd;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Runs the overlap check first; any overlap saves nothing. Rows are then validated and
        /// saved one by one. A row whose end is set and earlier than its start stops the loop, but
        /// rows before it have already been saved. Example: From 2020-03-01 with To 2020-02-01 is
        /// rejected.
        /// </summary>
        private void btnSaveEmployee_Click(object sender, EventArgs e)
        {
            isInSameTimeFrame = false;

            CompareValues();

            if (!isInSameTimeFrame)
            {
                // This loop variable hides the field i inside the loop.
                for (int i = 0; i < dgvEmployees.RowCount; i++)
                {
                    if (!dgvEmployees[2, i].Value.Equals(dtOpenEnd) && (DateTime.Parse(dgvEmployees[1, i].Value.ToString()) > DateTime.Parse(dgvEmployees[2, i].Value.ToString()) || DateTime.Parse(dgvEmployees[2, i].Value.ToString()) < DateTime.Parse(dgvEmployees[1, i].Value.ToString())))
                    {
                        DateOutOfRange(dgvEmployees[0, i].Value.ToString(), i);
                        return;
                    }
                    else
                    {
                        // The Tag set by LoadEmployeeRows links the row back to its entity.
                        CLanvatiaDepartmentLanvatiaEmployee emp = (CLanvatiaDepartmentLanvatiaEmployee)dgvEmployees.Rows[i].Tag;
                        emp.Date_From = DateTime.Parse(dgvEmployees[1, i].Value.ToString());
                        // An unchanged open end leaves Date_To as stored; only Date_From is
                        // rewritten.
                        if (!dgvEmployees[2, i].Value.Equals(dtOpenEnd))
                            emp.Date_To = DateTime.Parse(dgvEmployees[2, i].Value.ToString());
                        emp.Save();
                    }
                }
            }
            else
                MessageBox.Show("The Changes were not saved because the Date Form and Date To values for Employee " + sEmpTimeOverlap + " fell within the same period. Please recheck the entries of " + sEmpTimeOverlap + "!", "Dates Overlapping");

        }

        /// <summary>
        /// Shows the message for the named employee and selects the offending row so it is easy to
        /// find.
        /// </summary>
        private void DateOutOfRange(string sEmpName, int iIndex)
        {

            MessageBox.Show(sEmpName + "'s date selected values are not correct. Please recheck them!", "Invalid Dates Selected");

            dgvEmployees.ClearSelection();
            dgvEmployees.Rows[iIndex].Selected = true;


        }

        /// <summary>
        /// Checks every ordered pair of distinct rows (reference inequality) that belong to the
        /// same employee. Row x's edited grid dates are tested against row i's stored Date_From and
        /// Date_To, not its grid cells. Stops at the first hit. Example: stored 2020-01-01 to
        /// 2020-06-30, and another row with grid From 2020-05-01, is an overlap.
        /// </summary>
        private void CompareValues()
        {
            for (int i = 0; i < dgvEmployees.RowCount; i++)
            {
                if (isInSameTimeFrame)
                    break;

                CLanvatiaDepartmentLanvatiaEmployee emp1 = (CLanvatiaDepartmentLanvatiaEmployee)dgvEmployees.Rows[i].Tag;

                for (int x = 0; x < dgvEmployees.RowCount; x++)
                {
                    if (isInSameTimeFrame)
                        break;

                    CLanvatiaDepartmentLanvatiaEmployee emp2 = (CLanvatiaDepartmentLanvatiaEmployee)dgvEmployees.Rows[x].Tag;
                    if (emp1.LanvatiaEmployeeID == emp2.LanvatiaEmployeeID && emp1 != emp2)
                    {
                        if (DateTime.Parse(dgvEmployees[1, x].Value.ToString()) >= emp1.Date_From && DateTime.Parse(dgvEmployees[1, x].Value.ToString()) <= emp1.Date_To)
                        {
                            isInSameTimeFrame = true;
                            sEmpTimeOverlap = emp1.LanvatiaEmployee.FirstnameAndSurname;
                        }
                        else if (DateTime.Parse(dgvEmployees[2, x].Value.ToString()) >= emp1.Date_From && DateTime.Parse(dgvEmployees[2, x].Value.ToString()) <= emp1.Date_To)
                        {
                            isInSameTimeFrame = true;
                            sEmpTimeOverlap = emp1.LanvatiaEmployee.FirstnameAndSurname;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the combo through g_GlobalData, then appends the "No Parent" string as the last
        /// item. The save code matches that exact text.
        /// </summary>
        private void PopulateComboBox()
        {
            g_GlobalData.PopulateCombobox_DepartmentList(this.ddlDepartments, false, true, false, false);
            this.ddlDepartments.Items.Add("No Parent");
        }

        /// <summary>
        /// Fills the report tab from the selected department: GetLogo when LogoName is not empty,
        /// otherwise no image, then the four lines.
        /// </summary>
        private void UpdateDetails()
        {       // display default logo and text       

            if (m_SelectedDepartment != null)
            {
                if (m_SelectedDepartment.LogoName != "")
                {
                    imgLogo.Image = m_SelectedDepartment.GetLogo();
                }
                else
                {
                    imgLogo.Image = null;
                   
                }
                txtComment1.Text = m_SelectedDepartment.Field1;
                txtComment2.Text = m_SelectedDepartment.Field2;
                txtComment3.Text = m_SelectedDepartment.Field3;
                txtComment4.Text = m_SelectedDepartment.Field4;
            }
            else
            {
                // Without a department, the logo is loaded by path from the Images/Departments
                // folder under the startup path, using the pending token.
                imgLogo.ImageLocation = System.Windows.Forms.Application.StartupPath.ToString() + "/Images/Departments/" + sSaveImageName;
                txtComment1.Text = "";
                txtComment2.Text = "";
                txtComment3.Text = "";
                txtComment4.Text = "";
            }

        }

        /// <summary>
        /// Returns the ID of the last department whose Name equals sName, or 0 if none. There is no
        /// break, so for two "HR" departments with IDs 3 and 8 it returns 8.
        /// </summary>
        private int GetDepartmentID(string sName)
        {
            int iDepID = 0;
            foreach (CLanvatiaDepartment dep in DepList)
            {
                if (sName == dep.Name)
                {
                    iDepID = dep.LanvatiaDepartmentID;
                }
            }
            return iDepID;
        }

        /// <summary>
        /// Clears the combo selection first so a previous node's parent does not linger. The cast
        /// below relies on AfterSelect having returned early for the untagged root.
        /// </summary>
        private void DepartmentDetails()
        {
            this.ddlDepartments.SelectedItem = null;
            if (tvDepartment.SelectedNode.Text != "All")
            {
                // A top-level department shows the "No Parent" entry, which the save code reads.
                this.ddlDepartments.SelectedItem = ((CLanvatiaDepartment)tvDepartment.SelectedNode.Tag).ParentLanvatiaDepartmentID == 0 ? (object)"No Parent" : ((CLanvatiaDepartment)tvDepartment.SelectedNode.Tag).ParentLanvatiaDepartment;
                this.txtDepartmentName.Text = ((CLanvatiaDepartment)tvDepartment.SelectedNode.Tag).Name;
                this.txtDisplayName.Text = ((CLanvatiaDepartment)tvDepartment.SelectedNode.Tag).DisplayName;
            }
        }

        /// <summary>
        /// Creates and saves one link per ticked row, adding it to the department's collection. It
        /// uses the employee ID found by name, the start picker's date, and the end date only when
        /// the checkbox is ticked.
        /// </summary>
        private void btnSaveLink_Click(object sender, EventArgs e)
        {
            // After New Department no department is selected until one is picked in the tree.
            if (m_SelectedDepartment == null)
            {
                MessageBox.Show("Please select a department in the tree first.", "No Department Selected");
                return;
            }

            for (int i = 0; i < dgvLinkEmployees.RowCount; i++)
            {
                // Convert.ToBoolean turns a never-ticked null cell into false.
                if (Convert.ToBoolean(dgvLinkEmployees[0, i].Value))
                {
                     CLanvatiaDepartmentLanvatiaEmployee emp = new CLanvatiaDepartmentLanvatiaEmployee();
                    m_SelectedDepartment.LanvatiaDepartmentLanvatiaEmployees.Add(emp);
                    emp.LanvatiaDepartmentID = m_SelectedDepartment.LanvatiaDepartmentID;
                    // Looks the employee up by the displayed name. A duplicate name resolves to
                    // the first match and an unknown name gives 0.
                    emp.LanvatiaEmployeeID = GetEmployeeID(dgvLinkEmployees[1, i].Value.ToString());
                    emp.Date_From = DateTime.Parse(dtStartAdd.Text);
                    if (cbEndDate.Checked == true)
                        emp.Date_To = DateTime.Parse(dtEndAdd.Text);
                    emp.Save();


                }
            }
        
        }

        /// <summary>
        /// Returns the ID of the first employee whose FirstnameAndSurname equals sName, or 0.
        /// </summary>
        private int GetEmployeeID(string sName)
        {
            
            int iEmpID = 0;
            foreach (CLanvatiaEmployee emp in employeeList)
            {
                if (sName == emp.FirstnameAndSurname)
                {
                    iEmpID = emp.LanvatiaEmployeeID;
                    break;
                }
            }
            return iEmpID;
        }

        /// <summary>
        /// Rebuilds the link grid on every keystroke, keeping employees whose name contains the
        /// filter, ignoring case through ToLower. Ticks are lost on each rebuild, and an empty
        /// filter matches everyone.
        /// </summary>
        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            dgvLinkEmployees.Rows.Clear();
            dgvLinkEmployees.Refresh();
            foreach (CLanvatiaEmployee emp in employeeList)
            {
                if (emp.FirstnameAndSurname.ToLower().Contains(txtFilter.Text.ToLower()))
                    dgvLinkEmployees.Rows.Add(new object[] { null, emp.FirstnameAndSurname });
            }
        }

        /// <summary>
        /// btnSaveLink_Click reads dtEndAdd only when this box is ticked, so the picker is enabled
        /// only then.
        /// </summary>
        private void cbEndDate_CheckedChanged(object sender, EventArgs e)
        {
            if (cbEndDate.Checked)
                dtEndAdd.Enabled = true;
            else
                dtEndAdd.Enabled = false;
        }

        /// <summary>
        /// Starts a new department: a fresh dep, enabled detail fields, "No Parent" preselected and
        /// cleared names. Clearing m_SelectedDepartment makes Save and Link Employees refuse until
        /// a node is picked, while the tree keeps its highlighted node.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            bNew = true;
            dep = new CLanvatiaDepartment();
            this.gbDepartmentDetails.Enabled = true;
            this.ddlDepartments.SelectedItem = "No Parent";
            this.txtDepartmentName.Clear();
            this.txtDisplayName.Clear();
            m_SelectedDepartment = null;
        }

        /// <summary>
        /// Standard designer dispose: releases the components container when it exists, then the
        /// base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Along with the controls, it wires FileOk, AfterSelect, TextChanged,
        /// CheckedChanged and the button clicks; three Cancel buttons share btnExit_Click and
        /// btnCancelEdit gets no handler. Report Details is added second, which is the tab index 1
        /// that AfterSelect selects.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle employeesHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle employeesCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle employeesRowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle linkHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle linkCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle linkRowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.openFileImage = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tvDepartment = new System.Windows.Forms.TreeView();
            this.tcDepartmentDetails = new System.Windows.Forms.TabControl();
            this.tpDepartmentDetails = new System.Windows.Forms.TabPage();
            this.btnNew = new System.Windows.Forms.Button();
            this.gbDepartmentDetails = new System.Windows.Forms.GroupBox();
            this.ddlDepartments = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSaveDetail = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCancelDetails = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDisplayName = new System.Windows.Forms.TextBox();
            this.txtDepartmentName = new System.Windows.Forms.TextBox();
            this.tpReportDetails = new System.Windows.Forms.TabPage();
            this.imgLogo = new System.Windows.Forms.PictureBox();
            this.lblDepName = new System.Windows.Forms.Label();
            this.txtComment1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtComment2 = new System.Windows.Forms.TextBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.txtComment3 = new System.Windows.Forms.TextBox();
            this.lblComment3 = new System.Windows.Forms.Label();
            this.txtComment4 = new System.Windows.Forms.TextBox();
            this.lblComment1 = new System.Windows.Forms.Label();
            this.lblComment2 = new System.Windows.Forms.Label();
            this.lblComment4 = new System.Windows.Forms.Label();
            this.tbnCancelReportDetails = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tpEmployees = new System.Windows.Forms.TabPage();
            this.gbEmployees = new System.Windows.Forms.GroupBox();
            this.dgvEmployees = new System.Windows.Forms.DataGridView();
            this.btnSaveEmployee = new System.Windows.Forms.Button();
            this.btnCancelEdit = new System.Windows.Forms.Button();
            this.tpLinkEmployees = new System.Windows.Forms.TabPage();
            this.gbLinkEmployees3 = new System.Windows.Forms.GroupBox();
            this.dgvLinkEmployees = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSaveLink = new System.Windows.Forms.Button();
            this.gbLinkEmployees2 = new System.Windows.Forms.GroupBox();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gbLinkEmployees1 = new System.Windows.Forms.GroupBox();
            this.cbEndDate = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dtEndAdd = new System.Windows.Forms.DateTimePicker();
            this.dtStartAdd = new System.Windows.Forms.DateTimePicker();
            this.groupBox1.SuspendLayout();
            this.tcDepartmentDetails.SuspendLayout();
            this.tpDepartmentDetails.SuspendLayout();
            this.gbDepartmentDetails.SuspendLayout();
            this.tpReportDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).BeginInit();
            this.tpEmployees.SuspendLayout();
            this.gbEmployees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmployees)).BeginInit();
            this.tpLinkEmployees.SuspendLayout();
            this.gbLinkEmployees3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLinkEmployees)).BeginInit();
            this.panel1.SuspendLayout();
            this.gbLinkEmployees2.SuspendLayout();
            this.gbLinkEmployees1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileImage
            // 
            this.openFileImage.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileImage_FileOk);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.Controls.Add(this.tvDepartment);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(242, 486);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Department";
            // 
            // tvDepartment
            // 
            this.tvDepartment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDepartment.HideSelection = false;
            this.tvDepartment.Location = new System.Drawing.Point(3, 18);
            this.tvDepartment.Name = "tvDepartment";
            this.tvDepartment.PathSeparator = "/";
            this.tvDepartment.Size = new System.Drawing.Size(236, 465);
            this.tvDepartment.TabIndex = 1;
            this.tvDepartment.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDepartment_AfterSelect);
            // 
            // tcDepartmentDetails
            // 
            this.tcDepartmentDetails.Controls.Add(this.tpDepartmentDetails);
            this.tcDepartmentDetails.Controls.Add(this.tpReportDetails);
            this.tcDepartmentDetails.Controls.Add(this.tpEmployees);
            this.tcDepartmentDetails.Controls.Add(this.tpLinkEmployees);
            this.tcDepartmentDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcDepartmentDetails.Location = new System.Drawing.Point(242, 0);
            this.tcDepartmentDetails.Name = "tcDepartmentDetails";
            this.tcDepartmentDetails.SelectedIndex = 0;
            this.tcDepartmentDetails.Size = new System.Drawing.Size(760, 486);
            this.tcDepartmentDetails.TabIndex = 26;
            // 
            // tpDepartmentDetails
            // 
            this.tpDepartmentDetails.Controls.Add(this.btnNew);
            this.tpDepartmentDetails.Controls.Add(this.gbDepartmentDetails);
            this.tpDepartmentDetails.Location = new System.Drawing.Point(4, 22);
            this.tpDepartmentDetails.Name = "tpDepartmentDetails";
            this.tpDepartmentDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tpDepartmentDetails.Size = new System.Drawing.Size(752, 460);
            this.tpDepartmentDetails.TabIndex = 0;
            this.tpDepartmentDetails.Text = "Department Details";
            this.tpDepartmentDetails.UseVisualStyleBackColor = true;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(163, 252);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(103, 23);
            this.btnNew.TabIndex = 29;
            this.btnNew.Text = "New Department";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // gbDepartmentDetails
            // 
            this.gbDepartmentDetails.Controls.Add(this.ddlDepartments);
            this.gbDepartmentDetails.Controls.Add(this.label1);
            this.gbDepartmentDetails.Controls.Add(this.btnSaveDetail);
            this.gbDepartmentDetails.Controls.Add(this.label3);
            this.gbDepartmentDetails.Controls.Add(this.btnCancelDetails);
            this.gbDepartmentDetails.Controls.Add(this.label4);
            this.gbDepartmentDetails.Controls.Add(this.txtDisplayName);
            this.gbDepartmentDetails.Controls.Add(this.txtDepartmentName);
            this.gbDepartmentDetails.Location = new System.Drawing.Point(6, 6);
            this.gbDepartmentDetails.Name = "gbDepartmentDetails";
            this.gbDepartmentDetails.Size = new System.Drawing.Size(403, 240);
            this.gbDepartmentDetails.TabIndex = 28;
            this.gbDepartmentDetails.TabStop = false;
            // 
            // ddlDepartments
            // 
            this.ddlDepartments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlDepartments.Location = new System.Drawing.Point(169, 19);
            this.ddlDepartments.Name = "ddlDepartments";
            this.ddlDepartments.Size = new System.Drawing.Size(184, 21);
            this.ddlDepartments.TabIndex = 27;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(47, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Parent Department:";
            // 
            // btnSaveDetail
            // 
            this.btnSaveDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnSaveDetail.ForeColor = System.Drawing.Color.Black;
            this.btnSaveDetail.Location = new System.Drawing.Point(169, 149);
            this.btnSaveDetail.Name = "btnSaveDetail";
            this.btnSaveDetail.Size = new System.Drawing.Size(72, 21);
            this.btnSaveDetail.TabIndex = 26;
            this.btnSaveDetail.Text = "Save";
            this.btnSaveDetail.UseVisualStyleBackColor = true;
            this.btnSaveDetail.Click += new System.EventHandler(this.btnSaveDetail_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(50, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Department Name:";
            // 
            // btnCancelDetails
            // 
            this.btnCancelDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancelDetails.ForeColor = System.Drawing.Color.Black;
            this.btnCancelDetails.Location = new System.Drawing.Point(248, 149);
            this.btnCancelDetails.Name = "btnCancelDetails";
            this.btnCancelDetails.Size = new System.Drawing.Size(72, 21);
            this.btnCancelDetails.TabIndex = 26;
            this.btnCancelDetails.Text = "Cancel";
            this.btnCancelDetails.UseVisualStyleBackColor = true;
            this.btnCancelDetails.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(71, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Display Name:";
            // 
            // txtDisplayName
            // 
            this.txtDisplayName.Location = new System.Drawing.Point(169, 84);
            this.txtDisplayName.Name = "txtDisplayName";
            this.txtDisplayName.Size = new System.Drawing.Size(184, 20);
            this.txtDisplayName.TabIndex = 1;
            // 
            // txtDepartmentName
            // 
            this.txtDepartmentName.Location = new System.Drawing.Point(169, 51);
            this.txtDepartmentName.Name = "txtDepartmentName";
            this.txtDepartmentName.Size = new System.Drawing.Size(184, 20);
            this.txtDepartmentName.TabIndex = 1;
            // 
            // tpReportDetails
            // 
            this.tpReportDetails.Controls.Add(this.imgLogo);
            this.tpReportDetails.Controls.Add(this.lblDepName);
            this.tpReportDetails.Controls.Add(this.txtComment1);
            this.tpReportDetails.Controls.Add(this.label2);
            this.tpReportDetails.Controls.Add(this.lblMessage);
            this.tpReportDetails.Controls.Add(this.txtComment2);
            this.tpReportDetails.Controls.Add(this.btnSelect);
            this.tpReportDetails.Controls.Add(this.txtComment3);
            this.tpReportDetails.Controls.Add(this.lblComment3);
            this.tpReportDetails.Controls.Add(this.txtComment4);
            this.tpReportDetails.Controls.Add(this.lblComment1);
            this.tpReportDetails.Controls.Add(this.lblComment2);
            this.tpReportDetails.Controls.Add(this.lblComment4);
            this.tpReportDetails.Controls.Add(this.tbnCancelReportDetails);
            this.tpReportDetails.Controls.Add(this.btnSave);
            this.tpReportDetails.Location = new System.Drawing.Point(4, 22);
            this.tpReportDetails.Name = "tpReportDetails";
            this.tpReportDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tpReportDetails.Size = new System.Drawing.Size(752, 460);
            this.tpReportDetails.TabIndex = 1;
            this.tpReportDetails.Text = "Report Details";
            this.tpReportDetails.UseVisualStyleBackColor = true;
            // 
            // imgLogo
            // 
            this.imgLogo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.imgLogo.Location = new System.Drawing.Point(10, 56);
            this.imgLogo.Name = "imgLogo";
            this.imgLogo.Size = new System.Drawing.Size(258, 224);
            this.imgLogo.TabIndex = 41;
            this.imgLogo.TabStop = false;
            // 
            // lblDepName
            // 
            this.lblDepName.AutoSize = true;
            this.lblDepName.Location = new System.Drawing.Point(7, 13);
            this.lblDepName.Name = "lblDepName";
            this.lblDepName.Size = new System.Drawing.Size(0, 13);
            this.lblDepName.TabIndex = 40;
            // 
            // txtComment1
            // 
            this.txtComment1.Location = new System.Drawing.Point(310, 79);
            this.txtComment1.Multiline = true;
            this.txtComment1.Name = "txtComment1";
            this.txtComment1.Size = new System.Drawing.Size(400, 25);
            this.txtComment1.TabIndex = 28;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 39;
            this.label2.Text = "Select Logo:";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(310, 27);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(0, 13);
            this.lblMessage.TabIndex = 27;
            // 
            // txtComment2
            // 
            this.txtComment2.Location = new System.Drawing.Point(313, 139);
            this.txtComment2.Multiline = true;
            this.txtComment2.Name = "txtComment2";
            this.txtComment2.Size = new System.Drawing.Size(400, 25);
            this.txtComment2.TabIndex = 29;
            // 
            // btnSelect
            // 
            this.btnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnSelect.ForeColor = System.Drawing.Color.Black;
            this.btnSelect.Location = new System.Drawing.Point(180, 298);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(88, 21);
            this.btnSelect.TabIndex = 24;
            this.btnSelect.Text = "Select Logo";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnUplaod_Click);
            // 
            // txtComment3
            // 
            this.txtComment3.Location = new System.Drawing.Point(313, 197);
            this.txtComment3.Multiline = true;
            this.txtComment3.Name = "txtComment3";
            this.txtComment3.Size = new System.Drawing.Size(400, 25);
            this.txtComment3.TabIndex = 30;
            // 
            // lblComment3
            // 
            this.lblComment3.AutoSize = true;
            this.lblComment3.Location = new System.Drawing.Point(309, 174);
            this.lblComment3.Name = "lblComment3";
            this.lblComment3.Size = new System.Drawing.Size(39, 13);
            this.lblComment3.TabIndex = 34;
            this.lblComment3.Text = "Line 3:";
            // 
            // txtComment4
            // 
            this.txtComment4.Location = new System.Drawing.Point(310, 250);
            this.txtComment4.Multiline = true;
            this.txtComment4.Name = "txtComment4";
            this.txtComment4.Size = new System.Drawing.Size(400, 25);
            this.txtComment4.TabIndex = 31;
            // 
            // lblComment1
            // 
            this.lblComment1.AutoSize = true;
            this.lblComment1.Location = new System.Drawing.Point(310, 56);
            this.lblComment1.Name = "lblComment1";
            this.lblComment1.Size = new System.Drawing.Size(39, 13);
            this.lblComment1.TabIndex = 32;
            this.lblComment1.Text = "Line 1:";
            // 
            // lblComment2
            // 
            this.lblComment2.AutoSize = true;
            this.lblComment2.Location = new System.Drawing.Point(309, 112);
            this.lblComment2.Name = "lblComment2";
            this.lblComment2.Size = new System.Drawing.Size(39, 13);
            this.lblComment2.TabIndex = 33;
            this.lblComment2.Text = "Line 2:";
            // 
            // lblComment4
            // 
            this.lblComment4.AutoSize = true;
            this.lblComment4.Location = new System.Drawing.Point(310, 227);
            this.lblComment4.Name = "lblComment4";
            this.lblComment4.Size = new System.Drawing.Size(39, 13);
            this.lblComment4.TabIndex = 35;
            this.lblComment4.Text = "Line 4:";
            // 
            // tbnCancelReportDetails
            // 
            this.tbnCancelReportDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbnCancelReportDetails.ForeColor = System.Drawing.Color.Black;
            this.tbnCancelReportDetails.Location = new System.Drawing.Point(547, 298);
            this.tbnCancelReportDetails.Name = "tbnCancelReportDetails";
            this.tbnCancelReportDetails.Size = new System.Drawing.Size(72, 21);
            this.tbnCancelReportDetails.TabIndex = 25;
            this.tbnCancelReportDetails.Text = "Cancel";
            this.tbnCancelReportDetails.UseVisualStyleBackColor = true;
            this.tbnCancelReportDetails.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Location = new System.Drawing.Point(459, 298);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(72, 21);
            this.btnSave.TabIndex = 25;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tpEmployees
            // 
            this.tpEmployees.Controls.Add(this.gbEmployees);
            this.tpEmployees.Location = new System.Drawing.Point(4, 22);
            this.tpEmployees.Name = "tpEmployees";
            this.tpEmployees.Size = new System.Drawing.Size(752, 460);
            this.tpEmployees.TabIndex = 2;
            this.tpEmployees.Text = "Employees";
            this.tpEmployees.UseVisualStyleBackColor = true;
            // 
            // gbEmployees
            // 
            this.gbEmployees.Controls.Add(this.dgvEmployees);
            this.gbEmployees.Controls.Add(this.btnSaveEmployee);
            this.gbEmployees.Controls.Add(this.btnCancelEdit);
            this.gbEmployees.Location = new System.Drawing.Point(3, 3);
            this.gbEmployees.Name = "gbEmployees";
            this.gbEmployees.Size = new System.Drawing.Size(746, 454);
            this.gbEmployees.TabIndex = 0;
            this.gbEmployees.TabStop = false;
            this.gbEmployees.Text = "Employees";
            // 
            // dgvEmployees
            // 
            this.dgvEmployees.AllowUserToAddRows = false;
            this.dgvEmployees.AllowUserToDeleteRows = false;
            this.dgvEmployees.AllowUserToResizeRows = false;
            employeesHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            employeesHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            employeesHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            employeesHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            employeesHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            employeesHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            employeesHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvEmployees.ColumnHeadersDefaultCellStyle = employeesHeaderStyle;
            this.dgvEmployees.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            employeesCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            employeesCellStyle.BackColor = System.Drawing.SystemColors.Window;
            employeesCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            employeesCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            employeesCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            employeesCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            employeesCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvEmployees.DefaultCellStyle = employeesCellStyle;
            this.dgvEmployees.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvEmployees.Location = new System.Drawing.Point(7, 20);
            this.dgvEmployees.MultiSelect = false;
            this.dgvEmployees.Name = "dgvEmployees";
            employeesRowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            employeesRowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            employeesRowHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            employeesRowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            employeesRowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            employeesRowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            employeesRowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvEmployees.RowHeadersDefaultCellStyle = employeesRowHeaderStyle;
            this.dgvEmployees.Size = new System.Drawing.Size(733, 355);
            this.dgvEmployees.TabIndex = 2;
            // 
            // btnSaveEmployee
            // 
            this.btnSaveEmployee.Location = new System.Drawing.Point(268, 394);
            this.btnSaveEmployee.Name = "btnSaveEmployee";
            this.btnSaveEmployee.Size = new System.Drawing.Size(75, 23);
            this.btnSaveEmployee.TabIndex = 1;
            this.btnSaveEmployee.Text = "Save";
            this.btnSaveEmployee.UseVisualStyleBackColor = true;
            this.btnSaveEmployee.Click += new System.EventHandler(this.btnSaveEmployee_Click);
            // 
            // btnCancelEdit
            // 
            this.btnCancelEdit.Location = new System.Drawing.Point(393, 394);
            this.btnCancelEdit.Name = "btnCancelEdit";
            this.btnCancelEdit.Size = new System.Drawing.Size(75, 23);
            this.btnCancelEdit.TabIndex = 0;
            this.btnCancelEdit.Text = "Cancel";
            this.btnCancelEdit.UseVisualStyleBackColor = true;
            // 
            // tpLinkEmployees
            // 
            this.tpLinkEmployees.Controls.Add(this.gbLinkEmployees3);
            this.tpLinkEmployees.Controls.Add(this.panel1);
            this.tpLinkEmployees.Controls.Add(this.gbLinkEmployees2);
            this.tpLinkEmployees.Controls.Add(this.gbLinkEmployees1);
            this.tpLinkEmployees.Location = new System.Drawing.Point(4, 22);
            this.tpLinkEmployees.Name = "tpLinkEmployees";
            this.tpLinkEmployees.Size = new System.Drawing.Size(752, 460);
            this.tpLinkEmployees.TabIndex = 3;
            this.tpLinkEmployees.Text = "Link Employees";
            this.tpLinkEmployees.UseVisualStyleBackColor = true;
            // 
            // gbLinkEmployees3
            // 
            this.gbLinkEmployees3.Controls.Add(this.dgvLinkEmployees);
            this.gbLinkEmployees3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLinkEmployees3.Location = new System.Drawing.Point(0, 156);
            this.gbLinkEmployees3.Name = "gbLinkEmployees3";
            this.gbLinkEmployees3.Size = new System.Drawing.Size(752, 274);
            this.gbLinkEmployees3.TabIndex = 6;
            this.gbLinkEmployees3.TabStop = false;
            this.gbLinkEmployees3.Text = "Select";
            // 
            // dgvLinkEmployees
            // 
            this.dgvLinkEmployees.AllowUserToAddRows = false;
            this.dgvLinkEmployees.AllowUserToDeleteRows = false;
            this.dgvLinkEmployees.AllowUserToOrderColumns = true;
            this.dgvLinkEmployees.AllowUserToResizeRows = false;
            linkHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            linkHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            linkHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            linkHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            linkHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            linkHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            linkHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLinkEmployees.ColumnHeadersDefaultCellStyle = linkHeaderStyle;
            this.dgvLinkEmployees.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            linkCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            linkCellStyle.BackColor = System.Drawing.SystemColors.Window;
            linkCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            linkCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            linkCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            linkCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            linkCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLinkEmployees.DefaultCellStyle = linkCellStyle;
            this.dgvLinkEmployees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLinkEmployees.Location = new System.Drawing.Point(3, 16);
            this.dgvLinkEmployees.Name = "dgvLinkEmployees";
            linkRowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            linkRowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            linkRowHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            linkRowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            linkRowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            linkRowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            linkRowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLinkEmployees.RowHeadersDefaultCellStyle = linkRowHeaderStyle;
            this.dgvLinkEmployees.Size = new System.Drawing.Size(746, 255);
            this.dgvLinkEmployees.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSaveLink);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 430);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(752, 30);
            this.panel1.TabIndex = 7;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(382, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSaveLink
            // 
            this.btnSaveLink.Location = new System.Drawing.Point(287, 3);
            this.btnSaveLink.Name = "btnSaveLink";
            this.btnSaveLink.Size = new System.Drawing.Size(75, 23);
            this.btnSaveLink.TabIndex = 5;
            this.btnSaveLink.Text = "Save";
            this.btnSaveLink.UseVisualStyleBackColor = true;
            this.btnSaveLink.Click += new System.EventHandler(this.btnSaveLink_Click);
            // 
            // gbLinkEmployees2
            // 
            this.gbLinkEmployees2.Controls.Add(this.txtFilter);
            this.gbLinkEmployees2.Controls.Add(this.label5);
            this.gbLinkEmployees2.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbLinkEmployees2.Location = new System.Drawing.Point(0, 78);
            this.gbLinkEmployees2.Name = "gbLinkEmployees2";
            this.gbLinkEmployees2.Size = new System.Drawing.Size(752, 78);
            this.gbLinkEmployees2.TabIndex = 5;
            this.gbLinkEmployees2.TabStop = false;
            this.gbLinkEmployees2.Text = "Filter Employees";
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new System.Drawing.Point(133, 25);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(195, 20);
            this.txtFilter.TabIndex = 1;
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(67, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Search for:";
            // 
            // gbLinkEmployees1
            // 
            this.gbLinkEmployees1.Controls.Add(this.cbEndDate);
            this.gbLinkEmployees1.Controls.Add(this.label8);
            this.gbLinkEmployees1.Controls.Add(this.label7);
            this.gbLinkEmployees1.Controls.Add(this.dtEndAdd);
            this.gbLinkEmployees1.Controls.Add(this.dtStartAdd);
            this.gbLinkEmployees1.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbLinkEmployees1.Location = new System.Drawing.Point(0, 0);
            this.gbLinkEmployees1.Name = "gbLinkEmployees1";
            this.gbLinkEmployees1.Size = new System.Drawing.Size(752, 78);
            this.gbLinkEmployees1.TabIndex = 4;
            this.gbLinkEmployees1.TabStop = false;
            this.gbLinkEmployees1.Text = "Add For The Dates";
            // 
            // cbEndDate
            // 
            this.cbEndDate.AutoSize = true;
            this.cbEndDate.Location = new System.Drawing.Point(552, 36);
            this.cbEndDate.Name = "cbEndDate";
            this.cbEndDate.Size = new System.Drawing.Size(15, 14);
            this.cbEndDate.TabIndex = 4;
            this.cbEndDate.UseVisualStyleBackColor = true;
            this.cbEndDate.CheckedChanged += new System.EventHandler(this.cbEndDate_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(168, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "From:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(384, 34);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(23, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "To:";
            // 
            // dtEndAdd
            // 
            this.dtEndAdd.Enabled = false;
            this.dtEndAdd.Location = new System.Drawing.Point(413, 31);
            this.dtEndAdd.Name = "dtEndAdd";
            this.dtEndAdd.Size = new System.Drawing.Size(133, 20);
            this.dtEndAdd.TabIndex = 1;
            // 
            // dtStartAdd
            // 
            this.dtStartAdd.Location = new System.Drawing.Point(207, 30);
            this.dtStartAdd.Name = "dtStartAdd";
            this.dtStartAdd.Size = new System.Drawing.Size(134, 20);
            this.dtStartAdd.TabIndex = 0;
            // 
            // EditDepartment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tcDepartmentDetails);
            this.Controls.Add(this.groupBox1);
            this.Name = "EditDepartment";
            this.Size = new System.Drawing.Size(1002, 486);
            this.Load += new System.EventHandler(this.EditDepartment_Load);
            this.groupBox1.ResumeLayout(false);
            this.tcDepartmentDetails.ResumeLayout(false);
            this.tpDepartmentDetails.ResumeLayout(false);
            this.gbDepartmentDetails.ResumeLayout(false);
            this.gbDepartmentDetails.PerformLayout();
            this.tpReportDetails.ResumeLayout(false);
            this.tpReportDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).EndInit();
            this.tpEmployees.ResumeLayout(false);
            this.gbEmployees.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmployees)).EndInit();
            this.tpLinkEmployees.ResumeLayout(false);
            this.gbLinkEmployees3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLinkEmployees)).EndInit();
            this.panel1.ResumeLayout(false);
            this.gbLinkEmployees2.ResumeLayout(false);
            this.gbLinkEmployees2.PerformLayout();
            this.gbLinkEmployees1.ResumeLayout(false);
            this.gbLinkEmployees1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
