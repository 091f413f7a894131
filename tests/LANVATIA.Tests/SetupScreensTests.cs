/*
 * Drives the setup screens as a user would: each test builds a screen, hosts it in a visible form,
 * reaches its private controls by reflection, sets them, clicks its buttons, then reads the saved
 * rows back through the entity lists and asserts on them. Department and Employee seed rows
 * straight into the database, while NewDepartment and GrantEveryDepartment go through the screens
 * themselves. Modal and MessageBoxes run a WinForms timer that keeps firing while a click sits in
 * a modal loop, so dialogs that would block the test thread get answered or closed. The xUnit
 * Database collection keeps these tests from running in parallel with others in that collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LANVATIA.Class.CustomEntities;
using LANVATIA.Class.Global;
using LANVATIA.edit_forms;
using LANVATIA.General;
using LANVATIA.lists;
using Xunit;

namespace LANVATIA.Tests
{
    /// <summary>The setup screens (shifts, groups, departments, department rules, leave, TnA events) driven through their own controls.</summary>
    [Collection("Database")]
    public class SetupScreensTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the global lists are reloaded before every
        /// test and pick up rows that earlier tests saved. The fixture is taken only so the
        /// collection's database is set up first.
        /// </summary>
        public SetupScreensTests(DatabaseFixture fixture)
        {
            g_GlobalData.LoadAllLists();
        }

        /// <summary>
        /// Reads a private instance field by name, which is how designer-generated controls are
        /// reached. An unknown name makes GetField return null, so the call fails with a
        /// NullReferenceException. A wrong T fails the cast.
        /// </summary>
        private static T C<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
        }

        /// <summary>
        /// PerformClick raises the button's Click event, so the screen's own handler runs
        /// synchronously on the test thread.
        /// </summary>
        private static void Click(object screen, string name)
        {
            C<Button>(screen, name).PerformClick();
        }

        /// <summary>Shows the screen in a form, as frmMain's panel does.</summary>
        private static T Show<T>(T screen) where T : Control
        {
            // The screen is shown inside a real form so that handles are created, layout runs and
            // Load or selection events fire. Without this, events such as AfterSelect or cell
            // display rectangles may not behave as on screen. The host form is never closed here,
            // and some tests close it through FindForm.
            Form host = new Form { Width = 1000, Height = 700 };
            screen.Dock = DockStyle.Fill;
            host.Controls.Add(screen);
            host.Show();
            return screen;
        }

        /// <summary>Runs open (which shows modal dialogs); each dialog that comes up is handed to the next step.</summary>
        private static void Modal(Action open, params Action<Form>[] steps)
        {
            // i counts the steps already handed out, and the assertion at the end checks it
            // against steps.Length. With two steps, exactly two distinct modal forms must have
            // appeared while open ran.
            int i = 0;
            // Forms already given a step are skipped. A form a step has just closed can still be
            // listed as visible, and without this set it would receive the next step too.
            HashSet<Form> seen = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread. It fires while open() is blocked in
            // ShowDialog, because the modal loop keeps pumping messages.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // LastOrDefault takes the newest open form. When a step's dialog opens a second
                // dialog on top, the one on top is picked rather than the one beneath it.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal && !seen.Contains(x));
                // Extra modal forms beyond the step count are left alone, and ticks with no new
                // dialog do nothing.
                if (f != null && i < steps.Length)
                {
                    seen.Add(f);
                    // Posted, so this tick returns and the timer fires again for a dialog the step opens.
                    Action<Form> step = steps[i++];
                    f.BeginInvoke((Action)(() => step(f)));
                }
            };
            timer.Start();
            // Stopping in finally means a failing open() leaves no timer running into the next
            // test.
            try { open(); } finally { timer.Stop(); }
            // The test fails here if open() returned before every expected dialog appeared.
            Assert.Equal(steps.Length, i);
        }

        /// <summary>
        /// First throws when no row has that text, which fails the test before any button is
        /// clicked.
        /// </summary>
        private static void Select(ListView lv, string text)
        {
            ListViewItem item = lv.Items.Cast<ListViewItem>().First(x => x.Text == text);
            // Both Focused and Selected are set. Handlers may read either the focused item or the
            // selected items.
            item.Focused = true;
            item.Selected = true;
        }

        private static CLanvatiaDepartment Department(string name, CLanvatiaDepartment parent = null)
        {
            // A missing parent is stored as ParentLanvatiaDepartmentID 0, which is how
            // TopLevelDepartmentIsRenamedOnTheDetailsTab checks for a top-level department.
            CLanvatiaDepartment dep = new CLanvatiaDepartment { Name = name, DisplayName = name, ParentLanvatiaDepartmentID = parent == null ? 0 : parent.LanvatiaDepartmentID };
            dep.Save();
            // The user is given every department, as User Access Control would, and the lists are
            // loaded again, as the next login does.
            g_Login.CurrentUser.ClearObjects();
            // Only departments with no access row yet get one. Calling Department several times
            // therefore adds no duplicate access rows, and departments from earlier tests get
            // access too.
            CLanvatiaUserLanvatiaDepartmentList access = g_Login.CurrentUser.LanvatiaUserLanvatiaDepartments;
            foreach (CLanvatiaDepartment d in new CLanvatiaDepartmentList().Where(d => !access.Any(x => x.LanvatiaDepartmentID == d.LanvatiaDepartmentID)))
                new CLanvatiaUserLanvatiaDepartment { LanvatiaUserID = g_Login.CurrentUser.LanvatiaUserID, LanvatiaDepartmentID = d.LanvatiaDepartmentID }.Save();
            // The reload comes after the access rows are saved, so screens opened next see the new
            // department.
            g_GlobalData.LoadAllLists();
            g_Login.CurrentUser.ClearObjects();
            return dep;
        }

        /// <summary>
        /// A null department leaves the employee unlinked. Tests use this when the link is to be
        /// made through the screen.
        /// </summary>
        private static CLanvatiaEmployee Employee(string name, CLanvatiaDepartment dep)
        {
            CLanvatiaEmployee emp = new CLanvatiaEmployee { FirstnameAndSurname = name };
            emp.Save();
            if (dep != null)
                new CLanvatiaDepartmentLanvatiaEmployee { LanvatiaDepartmentID = dep.LanvatiaDepartmentID, LanvatiaEmployeeID = emp.LanvatiaEmployeeID, Date_From = new DateTime(2020, 1, 1), Date_To = new DateTime(1900, 1, 1) }.Save();
            return emp;
        }

        /// <summary>A small picture in the temporary folder, for the Select Logo dialog.</summary>
        private static string NewJpg()
        {
            // A GUID in N format gives a unique 32-digit name, so repeated runs never reuse a
            // file. Callers delete the file once the logo is saved or dropped.
            string jpg = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".jpg");
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(40, 30))
                bmp.Save(jpg, System.Drawing.Imaging.ImageFormat.Jpeg);
            return jpg;
        }

        /// <summary>Picks the picture file in the Select Logo dialog of Department Management.</summary>
        private static void PickLogo(EditDepartment screen, string jpg)
        {
            // The Select button opens a file dialog modally. Modal hands that dialog to
            // FileDialogs.Answer with the path and requires it to appear exactly once.
            Modal(() => Click(screen, "btnSelect"), f => FileDialogs.Answer(f, jpg));
        }

        /// <summary>Clicks the button, closing each message box it shows; returns how many it showed.</summary>
        private static int MessageBoxes(object screen, string button)
        {
            // count adds up across ticks, so message boxes shown one after another by the same
            // click are all counted.
            int count = 0;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Forms are matched by type name rather than type, and ToList copies the list
                // first, because closing a form changes Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.GetType().Name == "MessageBoxForm").ToList())
                {
                    count++;
                    f.Close();
                }
            };
            timer.Start();
            // Click does not return until each message box is closed, so count is final when it is
            // returned. The result is 0 when the click shows none.
            try { Click(screen, button); } finally { timer.Stop(); }
            return count;
        }

        /// <summary>Creates a department through Department Management (New, name, parent, Save).</summary>
        private static void NewDepartment(string name, string parent)
        {
            EditDepartment screen = Show(new EditDepartment());
            TreeView tree = C<TreeView>(screen, "tvDepartment");
            // The root node is selected and the details tab shown before New, matching the steps a
            // user takes for a new department.
            tree.SelectedNode = tree.Nodes[0];
            C<TabControl>(screen, "tcDepartmentDetails").SelectedIndex = 0;
            Click(screen, "btnNew");
            ComboBox parents = C<ComboBox>(screen, "ddlDepartments");
            // Items are matched by their text. "No Parent" stands for a null parent, and Single
            // throws if the name is missing or appears twice.
            parents.SelectedItem = parents.Items.Cast<object>().Single(x => x.ToString() == (parent ?? "No Parent"));
            C<TextBox>(screen, "txtDepartmentName").Text = name;
            C<TextBox>(screen, "txtDisplayName").Text = name;
            Click(screen, "btnSaveDetail");
            // The host form is closed so later screens in the same test start from freshly loaded
            // state.
            screen.FindForm().Close();
        }

        /// <summary>Ticks every department for the admin in User Access Control and saves.</summary>
        private static void GrantEveryDepartment()
        {
            edit_useraccesscontrol screen = Show(new edit_useraccesscontrol());
            ListBox users = C<ListBox>(screen, "lbUsers");
            // Single fails the test unless exactly one user is named admin.
            users.SelectedItem = users.Items.Cast<CLanvatiaUser>().Single(x => x.Username == "admin");
            CheckedListBox departments = C<CheckedListBox>(screen, "clbDepartments");
            // Every item is ticked, including departments that already had access, and the whole
            // set is saved in one click.
            for (int i = 0; i < departments.Items.Count; i++)
                departments.SetItemChecked(i, true);
            Click(screen, "btnSave");
            screen.FindForm().Close();
        }

        /// <summary>Clicks frmMain's Reload Biostar, which reloads the lists behind a busy dialog.</summary>
        private static void ReloadBiostar()
        {
            // The main form is never shown. Only the menu item's click handler is run, and using
            // disposes the form afterwards.
            using (frmMain main = new frmMain())
                C<ToolStripMenuItem>(main, "refreshFromBiostarToolStripMenuItem").PerformClick();
        }

        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            // Flattens the tree depth-first, parent before its children. For a root A whose child
            // B has child C, the order is A, B, C. Tests use this to find a node by text at any
            // depth.
            return nodes.Cast<TreeNode>().SelectMany(x => new[] { x }.Concat(Nodes(x.Nodes)));
        }

        /// <summary>A left mouse click in the middle of a grid cell.</summary>
        private static void ClickCell(DataGridView grid, int column, int row)
        {
            // Pending layout and paint messages are processed first, so the display rectangle
            // reflects the grid as currently shown, for example after a filter changed its rows.
            Application.DoEvents();
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
            // The click point is the cell's centre. For a cell at X 10 and width 100, x is 10 + 50
            // = 60.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            // The protected mouse handlers are invoked in the order a real click produces. The
            // grid's own hit testing then starts the edit, for example toggling a checkbox cell,
            // which setting Value directly would not do.
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(DataGridView).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { e });
        }

        [Fact]
        public void ShiftIsCreatedThroughShiftListAndEditShift()
        {
            shift_list screen = Show(new shift_list());
            // Add opens a dialog. The first step fills it and saves, and the second closes the
            // next modal form, which comes up after Save.
            Modal(() => Click(screen, "btnAdd"),
                f =>
                {
                    C<TextBox>(f, "txtShiftName").Text = "Early";
                    C<ComboBox>(f, "cbShiftStart_Hour").SelectedItem = "06";
                    C<ComboBox>(f, "cbShiftStart_Minute").SelectedItem = "30";
                    C<ComboBox>(f, "cbShiftEnd_Hour").SelectedItem = "15";
                    // The rounding combo is set by SelectedValue, so it must be data-bound with a
                    // value member. The same ID is read back as To_ShiftRoundingID.
                    C<ComboBox>(f, "cbShiftEnd_Round").SelectedValue = 1;
                    C<TextBox>(f, "txtShiftStart_RoundTo").Text = "15";
                    // ValidateChildren raises the Validating events of the dialog's controls
                    // before Save reads them, as leaving each field would.
                    f.ValidateChildren();
                    Click(f, "btnSave");
                },
                f => f.Close());

            CShift shift = new CShiftList().Single(x => x.Name == "Early");
            Assert.Equal(new TimeSpan(6, 30, 0), shift.Time_ShiftStart.TimeOfDay);
            Assert.Equal(new TimeSpan(15, 0, 0), shift.Time_ShiftEnd.TimeOfDay);
            Assert.Equal(1, shift.To_ShiftRoundingID);
            Assert.Equal(15, shift.From_ShiftRoundingMinutes);
            // IsStandardShift is never set in the dialog, so this checks the value a new shift
            // gets by default.
            Assert.True(shift.IsStandardShift);
            // The shift list must show the new row once the dialog closes, without being opened
            // again.
            Assert.Contains(C<ListView>(screen, "lvShifts").Items.Cast<ListViewItem>(), x => x.Text == "Early");
        }

        [Fact]
        public void GroupIsSavedWithItsWorkDaysAndShift()
        {
            // The shift is saved before the screen opens, so it is among the screen's shift items.
            // IndexOf finds it by the same object, or by equality if the entity defines it.
            CShift shift = new CShift { Name = "Day", Date_ActiveFrom = DateTime.Today, Date_ActiveTo = new DateTime(1900, 1, 1) };
            shift.Save();
            group_list screen = Show(new group_list());
            C<TextBox>(screen, "txtName").Text = "Weekdays";
            CheckedListBox workDays = C<CheckedListBox>(screen, "clbWorkDays");
            // The first five work-day items are ticked. The assertions expect them to include
            // Monday and Friday and not Saturday.
            for (int i = 0; i < 5; i++)
                workDays.SetItemChecked(i, true);
            CheckedListBox shifts = C<CheckedListBox>(screen, "clbShifts");
            shifts.SetItemChecked(shifts.Items.IndexOf(shift), true);
            Click(screen, "btnSave");

            CGroup group = new CGroupList().Single(x => x.Name == "Weekdays");
            Assert.True(group.WorkDay_Monday && group.WorkDay_Friday);
            Assert.False(group.WorkDay_Saturday);
            // The shift–group link is read back by its two IDs and must be enabled.
            Assert.True(new CShiftGroup(shift.ShiftID, group.GroupID).isEnabled);
        }

        [Fact]
        public void DepartmentIsCreatedAndAnEmployeeLinkedAndDatedThroughEditDepartment()
        {
            // A department is seeded first so the tree has a root node at index 0. The employee
            // starts unlinked so only the screen links them.
            Department("Head Office");
            Employee("Ann Lee", null);
            EditDepartment screen = Show(new EditDepartment());
            TreeView tree = C<TreeView>(screen, "tvDepartment");
            TabControl tabs = C<TabControl>(screen, "tcDepartmentDetails");

            tree.SelectedNode = tree.Nodes[0];
            tabs.SelectedIndex = 0;
            Click(screen, "btnNew");
            C<TextBox>(screen, "txtDepartmentName").Text = "Sales";
            C<TextBox>(screen, "txtDisplayName").Text = "Sales";
            Click(screen, "btnSaveDetail");

            // The new department is looked up among the root's direct children, so it must have
            // been created under the root node.
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(x => x.Text == "Sales");
            // Tab index 3 is used for linking employees, 2 for the employees already linked, 1 for
            // report lines and logo, and 0 for details.
            tabs.SelectedIndex = 3;
            DataGridView link = C<DataGridView>(screen, "dgvLinkEmployees");
            // Column 0 is the tick box and column 1 the employee name. The row is found by name so
            // the grid's sort order does not matter.
            link[0, link.Rows.Cast<DataGridViewRow>().Single(x => (string)x.Cells[1].Value == "Ann Lee").Index].Value = true;
            C<DateTimePicker>(screen, "dtStartAdd").Value = new DateTime(2024, 1, 1);
            Click(screen, "btnSaveLink");

            tree.SelectedNode = tree.Nodes[0];
            // Selecting the root first and then the department again forces a fresh selection
            // event. Setting SelectedNode to the node already selected raises no AfterSelect, so
            // the employees tab would not be reloaded.
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(x => x.Text == "Sales");
            tabs.SelectedIndex = 2;
            // Row 0 is the only link, and column 2 holds its end date.
            C<DataGridView>(screen, "dgvEmployees")[2, 0].Value = new DateTime(2024, 6, 30);
            Click(screen, "btnSaveEmployee");

            CLanvatiaDepartment sales = new CLanvatiaDepartmentList().Single(x => x.Name == "Sales");
            // Single fails if the link was saved twice or not at all.
            CLanvatiaDepartmentLanvatiaEmployee stay = sales.LanvatiaDepartmentLanvatiaEmployees.Single();
            Assert.Equal("Ann Lee", stay.LanvatiaEmployee.FirstnameAndSurname);
            Assert.Equal(new DateTime(2024, 1, 1), stay.Date_From.Date);
            Assert.Equal(new DateTime(2024, 6, 30), stay.Date_To.Date);
        }

        [Fact]
        public void TopLevelDepartmentIsRenamedOnTheDetailsTab()
        {
            Department("Setup Top");
            EditDepartment screen = Show(new EditDepartment());
            TreeView tree = C<TreeView>(screen, "tvDepartment");
            // The department is found by display text at any depth, since Department makes it a
            // top-level node with no parent.
            tree.SelectedNode = Nodes(tree.Nodes).Single(x => x.Text == "Setup Top");
            C<TabControl>(screen, "tcDepartmentDetails").SelectedIndex = 0;
            C<TextBox>(screen, "txtDisplayName").Text = "Setup Top Renamed";
            Click(screen, "btnSaveDetail");

            CLanvatiaDepartment dep = new CLanvatiaDepartmentList().Single(x => x.Name == "Setup Top");
            Assert.Equal("Setup Top Renamed", dep.DisplayName);
            // Renaming must keep the department top-level rather than give it a parent.
            Assert.Equal(0, dep.ParentLanvatiaDepartmentID);
        }

        [Fact]
        public void AfterNewDepartmentTheLinkAndReportSavesAskForADepartment()
        {
            CLanvatiaDepartment dep = Department("Setup Shown");
            Employee("Setup Linked", null);
            EditDepartment screen = Show(new EditDepartment());
            TreeView tree = C<TreeView>(screen, "tvDepartment");
            TabControl tabs = C<TabControl>(screen, "tcDepartmentDetails");
            tree.SelectedNode = Nodes(tree.Nodes).Single(x => x.Text == "Setup Shown");
            tabs.SelectedIndex = 0;
            // New clears the selection, so the link and report-line saves that follow have no
            // department to save to.
            Click(screen, "btnNew");
            tabs.SelectedIndex = 3;
            // The filter narrows the link grid so the one employee sits in row 0 before the cell
            // is clicked.
            C<TextBox>(screen, "txtFilter").Text = "Setup Linked";
            DataGridView link = C<DataGridView>(screen, "dgvLinkEmployees");
            ClickCell(link, 0, 0);
            // EndEdit commits the ticked cell to the grid before Save reads it.
            link.EndEdit();
            // Exactly one message box is expected, and no link may be saved.
            Assert.Equal(1, MessageBoxes(screen, "btnSaveLink"));
            tabs.SelectedIndex = 1;
            C<TextBox>(screen, "txtComment1").Text = "Setup Shown line";
            // The report-line save must also show exactly one message box while no department is
            // selected.
            Assert.Equal(1, MessageBoxes(screen, "btnSave"));
            // The new department saved: the rebuilt tree has no department selected.
            tabs.SelectedIndex = 0;
            C<TextBox>(screen, "txtDepartmentName").Text = "Setup Added";
            C<TextBox>(screen, "txtDisplayName").Text = "Setup Added";
            // The new department is saved with details only.
            Click(screen, "btnSaveDetail");
            tabs.SelectedIndex = 1;
            // Even after the save, the report-line save still has no department and shows one
            // message box.
            Assert.Equal(1, MessageBoxes(screen, "btnSave"));

            // A fresh entity is loaded by ID, so these checks read the database rather than the
            // object seeded above.
            Assert.Empty(new CLanvatiaDepartment(dep.LanvatiaDepartmentID).LanvatiaDepartmentLanvatiaEmployees);
            Assert.Equal("", new CLanvatiaDepartment(dep.LanvatiaDepartmentID).Field1);
        }

        [Fact]
        public void DepartmentRuleAllocatesAGroupWithItsRequiredHours()
        {
            CLanvatiaDepartment dep = Department("Workshop");
            CGroup group = new CGroup { Name = "Shifts A" };
            group.Save();
            // The group is saved outside the screen, so the lists are reloaded for the rule screen
            // to show it.
            g_GlobalData.LoadAllLists();

            DepartmentsEmployees screen = Show(new DepartmentsEmployees());
            TreeView tree = C<TreeView>(screen, "tvUsers");
            // Only roots and their direct children are searched, which is enough because
            // Department makes Workshop top-level.
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(x => new[] { x }.Concat(x.Nodes.Cast<TreeNode>())).Single(x => x.Text == "Workshop");
            C<TextBox>(screen, "txtRequiredHours").Text = "45";
            // The interval is set by SelectedValue, and the same number must come back as
            // HoursRequiredIntervalID.
            C<ComboBox>(screen, "cbRequiredHours").SelectedValue = 2;
            // The group's list text has a parenthesised suffix, empty here, so the item is matched
            // as the screen shows it.
            C<ListView>(screen, "lvGroups").Items.Cast<ListViewItem>().Single(x => x.Text == "Shifts A ()").Checked = true;
            Click(screen, "btnApply");

            CGroupAllocation rule = new CGroupAllocationList().Single(x => x.LanvatiaDepartmentID == dep.LanvatiaDepartmentID);
            Assert.Equal(45m, rule.HoursRequired);
            Assert.Equal(2, rule.HoursRequiredIntervalID);
            // The group–allocation link is read back by both IDs and must be active.
            Assert.True(new CGroupGroupAllocation(rule.GroupAllocationID, group.GroupID).isActive);
        }

        [Fact]
        public void AllNodeInDepartmentRulesKeepsEveryFlag()
        {
            Department("Stores");
            DepartmentsEmployees screen = Show(new DepartmentsEmployees());
            TreeView tree = C<TreeView>(screen, "tvUsers");
            // All is a top-level node, so applying there is expected to write a rule for each
            // department.
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(x => x.Text == "All");
            foreach (string name in new[] { "cbNoOvertime", "cbMultiplyOvertimeFirst", "cbMoveNormalTimeToOvertime", "cbSubtractMissingFromNormal" })
                C<CheckBox>(screen, name).Checked = true;
            Click(screen, "btnApply");

            CGroupAllocationList rules = new CGroupAllocationList();
            // One rule per department is expected. Departments from earlier tests in the shared
            // database count too.
            Assert.Equal(new CLanvatiaDepartmentList().Count, rules.Count);
            // All four ticked flags must be stored on every rule.
            Assert.All(rules, x => Assert.True(x.NoOvertime && x.MultiplyOvertimeByMultiplierFirst && x.AddNormalTimeToOvertime && x.SubtractShortTimeFromNormalHours));
        }

        [Fact]
        public void RequiredHoursThatAreNoNumberAreRefusedAndTheRulesKept()
        {
            CLanvatiaDepartment dep = Department("Setup Hours");
            DepartmentsEmployees screen = Show(new DepartmentsEmployees());
            TreeView tree = C<TreeView>(screen, "tvUsers");
            tree.SelectedNode = Nodes(tree.Nodes).Single(x => x.Text == "Setup Hours");
            C<TextBox>(screen, "txtRequiredHours").Text = "40";
            // A valid number is applied first, so there is a stored value that the refused inputs
            // below must not change.
            Click(screen, "btnApply");
            // The text is refused both on the department and on All, each with exactly one message
            // box.
            foreach (string node in new[] { "Setup Hours", "All" })
            {
                tree.SelectedNode = Nodes(tree.Nodes).Single(x => x.Text == node);
                C<TextBox>(screen, "txtRequiredHours").Text = "forty";
                Assert.Equal(1, MessageBoxes(screen, "btnApply"));
            }

            // The value must still be the one applied first.
            Assert.Equal(40m, new CGroupAllocationList().Single(x => x.LanvatiaDepartmentID == dep.LanvatiaDepartmentID).HoursRequired);
        }

        [Fact]
        public void LeaveTypeIsAddedAndDisabled()
        {
            // The setting is written before the screen opens, since the screen may read it when it
            // loads.
            CSetting.SetValue("Entry_Alpha", "20");
            leavetype_list screen = Show(new leavetype_list());
            // Add opens one dialog. The step fills it and saves, and no further modal form is
            // expected.
            Modal(() => Click(screen, "btnAdd"),
                f =>
                {
                    C<TextBox>(f, "txtName").Text = "Study Leave";
                    C<TextBox>(f, "txtEarning").Text = "7";
                    Click(f, "btnSave");
                });
            Select(C<ListView>(screen, "lvLeaveTypes"), "Study Leave");
            // The enable/disable button acts on the row Select has just focused and selected.
            Click(screen, "btnEnableDisable");

            CLeaveType type = new CLeaveTypeList().Single(x => x.Name == "Study Leave");
            // The text "7" typed in the dialog must be stored as the number 7.
            Assert.Equal(7, type.Earning);
            Assert.True(type.IsDisabled);
        }

        [Fact]
        public void InUseDisabledLeaveTypeStaysDisabledWhenDeletedAndDisablingIsChosen()
        {
            CSetting.SetValue("Entry_Alpha", "100");
            CLeaveType type = new CLeaveType { Name = "Kept Unpaid", IsDisabled = true };
            type.Save();
            CReasonCode reason = new CReasonCode { Code = "Kept" };
            reason.Save();
            // A leave row that uses the type is saved, so the type counts as in use when Delete is
            // clicked.
            new CLeave { LeaveTypeID = type.LeaveTypeID, ReasonCodeID = reason.ReasonCodeID, LanvatiaEmployeeID = Employee("Kept Ann", null).LanvatiaEmployeeID, LeaveTakenFrom = new DateTime(2024, 5, 6), LeaveTakenTo = new DateTime(2024, 5, 6), DaysTaken = 1 }.Save();
            leavetype_list screen = Show(new leavetype_list());
            Select(C<ListView>(screen, "lvLeaveTypes"), "Kept Unpaid");
            // Are you sure, then in use: disable instead; both answered Yes. The refresh that
            // follows clears the selected row.
            Action<Form> yes = f => f.Controls.OfType<Button>().Single(x => x.Text.Replace("&", "") == "Yes").PerformClick();
            Modal(() => Click(screen, "btnDelete"), yes, yes);

            Assert.True(new CLeaveType(type.LeaveTypeID).IsDisabled);
            // Column 1 of the row shows the status, and it must read Disabled after the list is
            // refreshed.
            Assert.Equal("Disabled", C<ListView>(screen, "lvLeaveTypes").Items.Cast<ListViewItem>().Single(x => x.Text == "Kept Unpaid").SubItems[1].Text);
        }

        [Fact]
        public void LeaveRecordIsCapturedForAnEmployee()
        {
            // The employee is linked to a new department, which Department also makes visible to
            // the current user.
            CLanvatiaEmployee emp = Employee("Bob Ndlovu", Department("Transport"));
            CLeaveType type = new CLeaveType { Name = "Annual" };
            type.Save();
            CReasonCode reason = new CReasonCode { Code = "PER" };
            reason.Save();
            leave_list screen = Show(new leave_list());
            // The employee combo is set by object, while the other combos are set by ID through
            // SelectedValue.
            C<ComboBox>(screen, "cbEmployee").SelectedItem = emp;
            C<ComboBox>(screen, "cbLeaveType").SelectedValue = type.LeaveTypeID;
            C<ComboBox>(screen, "cbReasonCode").SelectedValue = reason.ReasonCodeID;
            C<DateTimePicker>(screen, "dtpFrom").Value = new DateTime(2024, 4, 2);
            C<DateTimePicker>(screen, "dtpTo").Value = new DateTime(2024, 4, 3);
            C<TextBox>(screen, "txtDaysTaken").Text = "2";
            Click(screen, "btnSave");

            // The list filtered by employee must hold exactly one leave row.
            CLeave leave = new CLeaveList(CLeaveList.FilterBy.LanvatiaEmployee, emp.LanvatiaEmployeeID).Single();
            Assert.Equal("Annual", leave.LeaveType.Name);
            Assert.Equal("PER", leave.ReasonCode.Code);
            Assert.Equal(new DateTime(2024, 4, 3), leave.LeaveTakenTo);
            Assert.Equal(2, leave.DaysTaken);
            // The screen's list must show that single row after Save.
            Assert.Single(C<ListView>(screen, "lvLeave").Items);
        }

        [Fact]
        public void ReasonCodeIsAdded()
        {
            reason_list screen = Show(new reason_list());
            // Add prepares the screen for a new code before the fields are filled.
            Click(screen, "btnAdd");
            C<TextBox>(screen, "txtCode").Text = "MED";
            C<TextBox>(screen, "txtDescription").Text = "Medical";
            Click(screen, "btnSave");

            Assert.Equal("Medical", new CReasonCodeList().Single(x => x.Code == "MED").Description);
        }

        [Fact]
        public void TnAEventCodeIsRenamed()
        {
            edit_TnAEvents screen = Show(new edit_TnAEvents());
            // Events are found by the text in their first column, here the number 2.
            Select(C<ListView>(screen, "lvEvents"), "2");
            C<TextBox>(screen, "txtDescription").Text = "Lunch Out";
            Click(screen, "btnSave");

            CTnAEventCode code = new CTnAEventCodeList().Single(x => x.Number == 2);
            Assert.Equal("Lunch Out", code.Description);
            // Restores the seeded name
            code.Description = "Open3";
            code.Save();
        }

        [Fact]
        public void EditShiftShowsTheActiveHourAndKeepsTheChosenSplitLunchOption()
        {
            CShift shift = new CShift { Name = "Split", Date_ActiveFrom = DateTime.Today, Date_ActiveTo = new DateTime(1900, 1, 1), IsStandardShift = true, ActiveFrom_Hour = 6, SplitLunch_OptionID = (int)CShift.SPLITLUNCHOPTIONS.DistributeAccordingToPercentages };
            shift.Save();
            // The form is built from a fresh load of the shift, so the checks read what was stored
            // rather than the object above.
            edit_shift form = new edit_shift(new CShift(shift.ShiftID));
            Assert.True(C<RadioButton>(form, "rbSplitLunch_DistributeAccordingToPercentages").Checked);
            // An ActiveFrom_Hour of 6 must be shown as the two-digit item "06".
            Assert.Equal("06", C<ComboBox>(form, "cbActiveFromHour").SelectedItem);
            C<RadioButton>(form, "rbSplitLunch_InRelationshipToClockingTimes").Checked = true;
            // The form is shown and saved inside Modal. The modal form that comes up after Save is
            // closed by the step.
            Modal(() => { form.Show(); Click(form, "btnSave"); }, f => f.Close());

            // Only the split lunch option was changed, and the new option must be the one stored.
            Assert.Equal((int)CShift.SPLITLUNCHOPTIONS.RelationshipToClockingTimes, new CShift(shift.ShiftID).SplitLunch_OptionID);
        }

        [Fact]
        public void ShiftListButtonsCanEachBeClickedAndEditShiftOffersEveryRounding()
        {
            shift_list screen = Show(new shift_list());
            foreach (string name in new[] { "btnAdd", "btnEdit", "btnEnableDisable", "btnDelete" })
            {
                Button button = C<Button>(screen, name);
                // Hit testing at each button's centre must return the button itself. That proves
                // no other control covers it and that it is visible inside its parent.
                Assert.Same(button, button.Parent.GetChildAtPoint(new System.Drawing.Point(button.Left + button.Width / 2, button.Top + button.Height / 2)));
                // Right and Bottom must not pass the parent's size, so the whole button lies
                // inside its panel.
                Assert.True(button.Right <= button.Parent.Width && button.Bottom <= button.Parent.Height, name + " lies outside its panel");
            }

            // The rounding texts are captured inside the step, because the dialog is closed before
            // the assertions run.
            List<string> roundings = null;
            Modal(() => Click(screen, "btnAdd"),
                f =>
                {
                    ComboBox start = C<ComboBox>(f, "cbShiftStart_Round");
                    ComboBox end = C<ComboBox>(f, "cbShiftEnd_Round");
                    // GetItemText gives the text the combo shows for each item, following its
                    // DisplayMember.
                    roundings = start.Items.Cast<object>().Select(x => start.GetItemText(x)).ToList();
                    C<TextBox>(f, "txtShiftName").Text = "Rounded";
                    // Start and end rounding get different IDs, so a save that mixed them up would
                    // fail the assertions below.
                    start.SelectedValue = 4;
                    end.SelectedValue = 3;
                    C<TextBox>(f, "txtShiftStart_RoundTo").Text = "10";
                    f.ValidateChildren();
                    // A save that throws leaves the form open; it is closed so the test fails instead of waiting.
                    try { Click(f, "btnSave"); }
                    finally { if (f.Visible) f.Close(); }
                },
                f => f.Close());

            // The start combo must offer exactly these four texts in this order.
            Assert.Equal(new[] { "Off", "Round Down", "Round Up", "To Shift Time" }, roundings);
            CShift shift = new CShiftList().Single(x => x.Name == "Rounded");
            Assert.Equal(4, shift.From_ShiftRoundingID);
            Assert.Equal(3, shift.To_ShiftRoundingID);
        }

        [Fact]
        public void OpenEndDatesStayOpenWhenTheEmployeesTabIsSavedUnchanged()
        {
            NewDepartment("Receiving", null);
            Employee("Thandi Zulu", null);
            Employee("Lerato Khumalo", null);
            EditDepartment screen = Show(new EditDepartment());
            TreeView tree = C<TreeView>(screen, "tvDepartment");
            TabControl tabs = C<TabControl>(screen, "tcDepartmentDetails");
            tree.SelectedNode = Nodes(tree.Nodes).Single(x => x.Text == "Receiving");
            tabs.SelectedIndex = 3;
            DataGridView link = C<DataGridView>(screen, "dgvLinkEmployees");
            // The rows are copied with ToList before clicking, because clicking a cell can change
            // the grid's rows during the loop.
            foreach (DataGridViewRow row in link.Rows.Cast<DataGridViewRow>().Where(x => (string)x.Cells[1].Value == "Thandi Zulu" || (string)x.Cells[1].Value == "Lerato Khumalo").ToList())
                ClickCell(link, 0, row.Index);
            // EndEdit commits the last ticked cell. Earlier cells were committed when the next
            // click moved to a new cell.
            link.EndEdit();
            C<DateTimePicker>(screen, "dtStartAdd").Value = new DateTime(2024, 3, 1);
            Click(screen, "btnSaveLink");

            tree.SelectedNode = tree.Nodes[0];
            // The root is selected before the department so the employees tab is reloaded from the
            // saved links.
            tree.SelectedNode = Nodes(tree.Nodes).Single(x => x.Text == "Receiving");
            tabs.SelectedIndex = 2;
            // The employees tab is saved with no change to either row.
            Click(screen, "btnSaveEmployee");

            CLanvatiaDepartmentLanvatiaEmployeeList links = new CLanvatiaDepartmentLanvatiaEmployeeList(CLanvatiaDepartmentLanvatiaEmployeeList.FilterBy.LanvatiaDepartment, new CLanvatiaDepartmentList().Single(x => x.Name == "Receiving").LanvatiaDepartmentID);
            Assert.Equal(2, links.Count);
            // Both links must keep the open-end value set at linking, not a date filled in by the
            // save.
            Assert.All(links, x => Assert.Equal(new DateTime(1900, 1, 1), x.Date_To));
        }

        [Fact]
        public void ReportLinesOfAParentAndOfAllKeepTheLogosWhenNoneIsPicked()
        {
            NewDepartment("Warehouse", null);
            // Access is granted after the parent is created, so the parent appears in the parent
            // combo when the child is made.
            GrantEveryDepartment();
            NewDepartment("Cold Room", "Warehouse");
            string jpg = NewJpg();

            EditDepartment screen = Show(new EditDepartment());
            TreeView tree = C<TreeView>(screen, "tvDepartment");
            // A child node shows its parent's name and its own, joined by a slash.
            tree.SelectedNode = Nodes(tree.Nodes).Single(x => x.Text == "Warehouse/Cold Room");
            C<TabControl>(screen, "tcDepartmentDetails").SelectedIndex = 1;
            PickLogo(screen, jpg);
            Click(screen, "btnSave");
            System.IO.File.Delete(jpg);
            string logo = new CLanvatiaDepartmentList().Single(x => x.Name == "Cold Room").LogoName;
            Assert.EndsWith(".jpg", logo);
            // The stored logo name must have a name before the extension, not just the extension.
            Assert.NotEqual(".jpg", logo);

            // The screen opened again, as frmMain does, so no logo is picked.
            screen = Show(new EditDepartment());
            tree = C<TreeView>(screen, "tvDepartment");
            // Saving the parent's report lines with no logo picked must leave the logos alone.
            tree.SelectedNode = Nodes(tree.Nodes).Single(x => x.Text == "Warehouse");
            C<TextBox>(screen, "txtComment1").Text = "Warehouse line";
            Click(screen, "btnSave");
            // Root node 0 stands for every department, and its save must not touch the logos
            // either.
            tree.SelectedNode = tree.Nodes[0];
            C<TextBox>(screen, "txtComment2").Text = "Every line";
            Click(screen, "btnSave");

            CLanvatiaDepartmentList departments = new CLanvatiaDepartmentList();
            Assert.Equal(logo, departments.Single(x => x.Name == "Cold Room").LogoName);
            Assert.Equal("", departments.Single(x => x.Name == "Warehouse").LogoName);
            // The parent's first report line is expected to reach its child, while the child's
            // logo stays.
            Assert.Equal("Warehouse line", departments.Single(x => x.Name == "Cold Room").Field1);
        }

        [Fact]
        public void DepartmentRulesShowNewDepartmentsAfterReloadAndKeepAChildsRule()
        {
            // The rule screen is opened once before the departments exist, so the later check
            // shows they appear after the reload rather than only on first load.
            Show(new DepartmentsEmployees()).FindForm().Close();
            NewDepartment("Loading Bay", null);
            GrantEveryDepartment();
            NewDepartment("Packing", "Loading Bay");
            GrantEveryDepartment();
            // The reload runs through frmMain's menu item, not through g_GlobalData directly.
            ReloadBiostar();

            DepartmentsEmployees screen = Show(new DepartmentsEmployees());
            TreeView tree = C<TreeView>(screen, "tvUsers");
            Assert.Contains(tree.Nodes.Cast<TreeNode>(), x => x.Text == "All");
            tree.SelectedNode = Nodes(tree.Nodes).Single(x => x.Text == "Loading Bay");
            C<TextBox>(screen, "txtRequiredHours").Text = "40";
            Click(screen, "btnApply");

            screen = Show(new DepartmentsEmployees());
            tree = C<TreeView>(screen, "tvUsers");
            tree.SelectedNode = Nodes(tree.Nodes).Single(x => x.Text == "Packing");
            // The child has no rule of its own, so it must show the 40 hours applied to its
            // parent.
            Assert.Equal("40", C<TextBox>(screen, "txtRequiredHours").Text);
        }

        [Fact]
        public void FutureLinkWithNoEndDateIsSavedUnchangedFromTheEmployeesTab()
        {
            CLanvatiaDepartment dep = Department("Setup Future");
            CLanvatiaEmployee emp = new CLanvatiaEmployee { FirstnameAndSurname = "Setup Next Month" };
            emp.Save();
            // The link starts in a month and has the open-end value, the case under test.
            new CLanvatiaDepartmentLanvatiaEmployee { LanvatiaDepartmentID = dep.LanvatiaDepartmentID, LanvatiaEmployeeID = emp.LanvatiaEmployeeID, Date_From = DateTime.Today.AddMonths(1), Date_To = new DateTime(1900, 1, 1) }.Save();
            EditDepartment screen = Show(new EditDepartment());
            TreeView tree = C<TreeView>(screen, "tvDepartment");
            tree.SelectedNode = Nodes(tree.Nodes).Single(x => x.Text == "Setup Future");
            C<TabControl>(screen, "tcDepartmentDetails").SelectedIndex = 2;

            // Saving the employees tab unchanged must show no message box.
            Assert.Equal(0, MessageBoxes(screen, "btnSaveEmployee"));
        }

        [Fact]
        public void LogoPickedForOneDepartmentIsNotSavedForTheNextOne()
        {
            Department("Setup Logo A");
            Department("Setup Logo B");
            string jpg = NewJpg();
            EditDepartment screen = Show(new EditDepartment());
            TreeView tree = C<TreeView>(screen, "tvDepartment");
            // The report-lines tab stays selected while the tree selection changes.
            C<TabControl>(screen, "tcDepartmentDetails").SelectedIndex = 1;
            // B is saved first, so A's pick later in the loop must not carry over to B.
            foreach (string name in new[] { "Setup Logo B", "Setup Logo A" })
            {
                tree.SelectedNode = Nodes(tree.Nodes).Single(x => x.Text == name);
                PickLogo(screen, jpg);
                Click(screen, "btnSave");
            }
            System.IO.File.Delete(jpg);
            // B's stored logo is read after both saves and is the value that must survive B's next
            // save.
            string logo = new CLanvatiaDepartmentList().Single(x => x.Name == "Setup Logo B").LogoName;

            // B is selected again with no logo picked, and only a report line changes.
            tree.SelectedNode = Nodes(tree.Nodes).Single(x => x.Text == "Setup Logo B");
            C<TextBox>(screen, "txtComment1").Text = "Setup B line";
            Click(screen, "btnSave");

            Assert.Equal(logo, new CLanvatiaDepartmentList().Single(x => x.Name == "Setup Logo B").LogoName);
        }

        [Fact]
        public void LogoPickedAndNotSavedIsDroppedWhenAnotherDepartmentIsSelected()
        {
            Department("Logo Dispatch");
            Department("Logo Stores");
            string jpg = NewJpg();
            EditDepartment screen = Show(new EditDepartment());
            TreeView tree = C<TreeView>(screen, "tvDepartment");
            C<TabControl>(screen, "tcDepartmentDetails").SelectedIndex = 1;
            tree.SelectedNode = Nodes(tree.Nodes).Single(x => x.Text == "Logo Dispatch");
            // The logo is picked for Dispatch but not saved before another department is selected.
            PickLogo(screen, jpg);
            System.IO.File.Delete(jpg);
            tree.SelectedNode = Nodes(tree.Nodes).Single(x => x.Text == "Logo Stores");
            C<TextBox>(screen, "txtComment1").Text = "Logo Stores line";
            Click(screen, "btnSave");

            // Stores must be saved with no logo, so the pick for Dispatch was dropped when the
            // selection changed.
            Assert.Equal("", new CLanvatiaDepartmentList().Single(x => x.Name == "Logo Stores").LogoName);
        }

        [Fact]
        public void ChildKeepsTheLinesItsParentSavedInTheSameScreen()
        {
            // The parent is created first, so its ID is set when the child is saved.
            Department("Setup Child", Department("Setup Parent"));
            EditDepartment screen = Show(new EditDepartment());
            TreeView tree = C<TreeView>(screen, "tvDepartment");
            C<TabControl>(screen, "tcDepartmentDetails").SelectedIndex = 1;
            foreach (string name in new[] { "Setup Child", "Setup Parent", "Setup Child" })
            {
                tree.SelectedNode = Nodes(tree.Nodes).Single(x => x.Text == name);
                C<TextBox>(screen, name == "Setup Parent" ? "txtComment1" : "txtComment4").Text = name + " line";
                Click(screen, "btnSave");
            }

            // The child's Field1 must still hold the line the parent saved.
            Assert.Equal("Setup Parent line", new CLanvatiaDepartmentList().Single(x => x.Name == "Setup Child").Field1);
        }

        [Fact]
        public void DepartmentRuleOfAChildStoresOnlyTheRatesShownAfterItsParentWasAppliedTwice()
        {
            // A shift with multipliers 1.25 and 2 makes the screen offer rate tick boxes shown as
            // "1.25" and "2.00".
            new CShift { Name = "Setup Rates", SalaryMultiplier = 1.25m, SalaryMultiplier_Overtime = 2, Date_ActiveFrom = DateTime.Today, Date_ActiveTo = new DateTime(1900, 1, 1) }.Save();
            CLanvatiaDepartment child = Department("Setup P", Department("Setup F"));
            DepartmentsEmployees screen = Show(new DepartmentsEmployees());
            TreeView tree = C<TreeView>(screen, "tvUsers");
            // The rate tick boxes are found by their text inside the subtract-from panel.
            Func<string, CheckBox> rate = text => C<FlowLayoutPanel>(screen, "flpSubtractFrom").Controls.Cast<CheckBox>().Single(x => x.Text == text);
            tree.SelectedNode = Nodes(tree.Nodes).Single(x => x.Text == "Setup F");
            C<RadioButton>(screen, "rbTakeFrom").Checked = true;
            rate("2.00").Checked = true;
            Click(screen, "btnApply");
            C<TextBox>(screen, "txtRequiredHours").Text = "8.5";
            // The parent is applied a second time with only the required hours changed, 8.5 this
            // time.
            Click(screen, "btnApply");
            tree.SelectedNode = Nodes(tree.Nodes).Single(x => x.Text == "Setup P");
            rate("2.00").Checked = false;
            // The child's boxes are changed from what the parent showed, so only 1.25 is ticked.
            rate("1.25").Checked = true;
            Click(screen, "btnApply");

            CGroupAllocation rule = new CGroupAllocationList().Single(x => x.LanvatiaDepartmentID == child.LanvatiaDepartmentID);
            // The child's rule must hold exactly the one rate ticked for it, with no rates from
            // its parent's two applies.
            Assert.Equal(new[] { 1.25m }, rule.GroupAllocationSubtractRates.Select(x => x.Rate));
        }
    }
}
