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
        public SetupScreensTests(DatabaseFixture fixture)
        {
            g_GlobalData.LoadAllLists();
        }

        private static T C<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
        }

        private static void Click(object screen, string name)
        {
            C<Button>(screen, name).PerformClick();
        }

        /// <summary>Shows the screen in a form, as frmMain's panel does.</summary>
        private static T Show<T>(T screen) where T : Control
        {
            Form host = new Form { Width = 1000, Height = 700 };
            screen.Dock = DockStyle.Fill;
            host.Controls.Add(screen);
            host.Show();
            return screen;
        }

        /// <summary>Runs open (which shows modal dialogs); each dialog that comes up is handed to the next step.</summary>
        private static void Modal(Action open, params Action<Form>[] steps)
        {
            int i = 0;
            HashSet<Form> seen = new HashSet<Form>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal && !seen.Contains(x));
                if (f != null && i < steps.Length)
                {
                    seen.Add(f);
                    // Posted, so this tick returns and the timer fires again for a dialog the step opens.
                    Action<Form> step = steps[i++];
                    f.BeginInvoke((Action)(() => step(f)));
                }
            };
            timer.Start();
            try { open(); } finally { timer.Stop(); }
            Assert.Equal(steps.Length, i);
        }

        private static void Select(ListView lv, string text)
        {
            ListViewItem item = lv.Items.Cast<ListViewItem>().First(x => x.Text == text);
            item.Focused = true;
            item.Selected = true;
        }

        private static CLanvatiaDepartment Department(string name)
        {
            CLanvatiaDepartment dep = new CLanvatiaDepartment { Name = name, DisplayName = name };
            dep.Save();
            // The user is given every department, as User Access Control would.
            g_Login.CurrentUser.ClearObjects();
            CLanvatiaUserLanvatiaDepartmentList access = g_Login.CurrentUser.LanvatiaUserLanvatiaDepartments;
            foreach (CLanvatiaDepartment d in new CLanvatiaDepartmentList().Where(d => !access.Any(x => x.LanvatiaDepartmentID == d.LanvatiaDepartmentID)))
                new CLanvatiaUserLanvatiaDepartment { LanvatiaUserID = g_Login.CurrentUser.LanvatiaUserID, LanvatiaDepartmentID = d.LanvatiaDepartmentID }.Save();
            g_GlobalData.LanvatiaDepartmentList = new CLanvatiaDepartmentList();
            g_Login.CurrentUser.ClearObjects();
            return dep;
        }

        private static CLanvatiaEmployee Employee(string name, CLanvatiaDepartment dep)
        {
            CLanvatiaEmployee emp = new CLanvatiaEmployee { FirstnameAndSurname = name };
            emp.Save();
            if (dep != null)
                new CLanvatiaDepartmentLanvatiaEmployee { LanvatiaDepartmentID = dep.LanvatiaDepartmentID, LanvatiaEmployeeID = emp.LanvatiaEmployeeID, Date_From = new DateTime(2020, 1, 1), Date_To = new DateTime(1900, 1, 1) }.Save();
            return emp;
        }

        [Fact]
        public void ShiftIsCreatedThroughShiftListAndEditShift()
        {
            shift_list screen = Show(new shift_list());
            Modal(() => Click(screen, "btnAdd"),
                f =>
                {
                    C<TextBox>(f, "txtShiftName").Text = "Early";
                    C<ComboBox>(f, "cbShiftStart_Hour").SelectedItem = "06";
                    C<ComboBox>(f, "cbShiftStart_Minute").SelectedItem = "30";
                    C<ComboBox>(f, "cbShiftEnd_Hour").SelectedItem = "15";
                    C<ComboBox>(f, "cbShiftEnd_Round").SelectedValue = 1;
                    C<TextBox>(f, "txtShiftStart_RoundTo").Text = "15";
                    f.ValidateChildren();
                    Click(f, "btnSave");
                },
                f => f.Close());

            CShift shift = new CShiftList().Single(x => x.Name == "Early");
            Assert.Equal(new TimeSpan(6, 30, 0), shift.Time_ShiftStart.TimeOfDay);
            Assert.Equal(new TimeSpan(15, 0, 0), shift.Time_ShiftEnd.TimeOfDay);
            Assert.Equal(1, shift.To_ShiftRoundingID);
            Assert.Equal(15, shift.From_ShiftRoundingMinutes);
            Assert.True(shift.IsStandardShift);
            Assert.Contains(C<ListView>(screen, "lvShifts").Items.Cast<ListViewItem>(), x => x.Text == "Early");
        }

        [Fact]
        public void GroupIsSavedWithItsWorkDaysAndShift()
        {
            CShift shift = new CShift { Name = "Day", Date_ActiveFrom = DateTime.Today, Date_ActiveTo = new DateTime(1900, 1, 1) };
            shift.Save();
            group_list screen = Show(new group_list());
            C<TextBox>(screen, "txtName").Text = "Weekdays";
            CheckedListBox workDays = C<CheckedListBox>(screen, "clbWorkDays");
            for (int i = 0; i < 5; i++)
                workDays.SetItemChecked(i, true);
            CheckedListBox shifts = C<CheckedListBox>(screen, "clbShifts");
            shifts.SetItemChecked(shifts.Items.IndexOf(shift), true);
            Click(screen, "btnSave");

            CGroup group = new CGroupList().Single(x => x.Name == "Weekdays");
            Assert.True(group.WorkDay_Monday && group.WorkDay_Friday);
            Assert.False(group.WorkDay_Saturday);
            Assert.True(new CShiftGroup(shift.ShiftID, group.GroupID).isEnabled);
        }

        [Fact]
        public void DepartmentIsCreatedAndAnEmployeeLinkedAndDatedThroughEditDepartment()
        {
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

            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(x => x.Text == "Sales");
            tabs.SelectedIndex = 3;
            DataGridView link = C<DataGridView>(screen, "dgvLinkEmployees");
            link[0, link.Rows.Cast<DataGridViewRow>().Single(x => (string)x.Cells[1].Value == "Ann Lee").Index].Value = true;
            C<DateTimePicker>(screen, "dtStartAdd").Value = new DateTime(2024, 1, 1);
            Click(screen, "btnSaveLink");

            tree.SelectedNode = tree.Nodes[0];
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(x => x.Text == "Sales");
            tabs.SelectedIndex = 2;
            C<DataGridView>(screen, "dgvEmployees")[2, 0].Value = new DateTime(2024, 6, 30);
            Click(screen, "btnSaveEmployee");

            CLanvatiaDepartment sales = new CLanvatiaDepartmentList().Single(x => x.Name == "Sales");
            CLanvatiaDepartmentLanvatiaEmployee stay = sales.LanvatiaDepartmentLanvatiaEmployees.Single();
            Assert.Equal("Ann Lee", stay.LanvatiaEmployee.FirstnameAndSurname);
            Assert.Equal(new DateTime(2024, 1, 1), stay.Date_From.Date);
            Assert.Equal(new DateTime(2024, 6, 30), stay.Date_To.Date);
        }

        [Fact]
        public void DepartmentRuleAllocatesAGroupWithItsRequiredHours()
        {
            CLanvatiaDepartment dep = Department("Workshop");
            CGroup group = new CGroup { Name = "Shifts A" };
            group.Save();
            g_GlobalData.LoadAllLists();

            DepartmentsEmployees screen = Show(new DepartmentsEmployees());
            TreeView tree = C<TreeView>(screen, "tvUsers");
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(x => new[] { x }.Concat(x.Nodes.Cast<TreeNode>())).Single(x => x.Text == "Workshop");
            C<TextBox>(screen, "txtRequiredHours").Text = "45";
            C<ComboBox>(screen, "cbRequiredHours").SelectedValue = 2;
            C<ListView>(screen, "lvGroups").Items.Cast<ListViewItem>().Single(x => x.Text == "Shifts A ()").Checked = true;
            Click(screen, "btnApply");

            CGroupAllocation rule = new CGroupAllocationList().Single(x => x.LanvatiaDepartmentID == dep.LanvatiaDepartmentID);
            Assert.Equal(45m, rule.HoursRequired);
            Assert.Equal(2, rule.HoursRequiredIntervalID);
            Assert.True(new CGroupGroupAllocation(rule.GroupAllocationID, group.GroupID).isActive);
        }

        [Fact]
        public void AllNodeInDepartmentRulesKeepsEveryFlag()
        {
            Department("Stores");
            DepartmentsEmployees screen = Show(new DepartmentsEmployees());
            TreeView tree = C<TreeView>(screen, "tvUsers");
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(x => x.Text == "All");
            foreach (string name in new[] { "cbNoOvertime", "cbMultiplyOvertimeFirst", "cbMoveNormalTimeToOvertime", "cbSubtractMissingFromNormal" })
                C<CheckBox>(screen, name).Checked = true;
            Click(screen, "btnApply");

            CGroupAllocationList rules = new CGroupAllocationList();
            Assert.Equal(new CLanvatiaDepartmentList().Count, rules.Count);
            Assert.All(rules, x => Assert.True(x.NoOvertime && x.MultiplyOvertimeByMultiplierFirst && x.AddNormalTimeToOvertime && x.SubtractShortTimeFromNormalHours));
        }

        [Fact]
        public void LeaveTypeIsAddedAndDisabled()
        {
            CSetting.SetValue("Entry_Alpha", "20");
            leavetype_list screen = Show(new leavetype_list());
            Modal(() => Click(screen, "btnAdd"),
                f =>
                {
                    C<TextBox>(f, "txtName").Text = "Study Leave";
                    C<TextBox>(f, "txtEarning").Text = "7";
                    Click(f, "btnSave");
                });
            Select(C<ListView>(screen, "lvLeaveTypes"), "Study Leave");
            Click(screen, "btnEnableDisable");

            CLeaveType type = new CLeaveTypeList().Single(x => x.Name == "Study Leave");
            Assert.Equal(7, type.Earning);
            Assert.True(type.IsDisabled);
        }

        [Fact]
        public void LeaveRecordIsCapturedForAnEmployee()
        {
            CLanvatiaEmployee emp = Employee("Bob Ndlovu", Department("Transport"));
            CLeaveType type = new CLeaveType { Name = "Annual" };
            type.Save();
            CReasonCode reason = new CReasonCode { Code = "PER" };
            reason.Save();
            leave_list screen = Show(new leave_list());
            C<ComboBox>(screen, "cbEmployee").SelectedItem = emp;
            C<ComboBox>(screen, "cbLeaveType").SelectedValue = type.LeaveTypeID;
            C<ComboBox>(screen, "cbReasonCode").SelectedValue = reason.ReasonCodeID;
            C<DateTimePicker>(screen, "dtpFrom").Value = new DateTime(2024, 4, 2);
            C<DateTimePicker>(screen, "dtpTo").Value = new DateTime(2024, 4, 3);
            C<TextBox>(screen, "txtDaysTaken").Text = "2";
            Click(screen, "btnSave");

            CLeave leave = new CLeaveList(CLeaveList.FilterBy.LanvatiaEmployee, emp.LanvatiaEmployeeID).Single();
            Assert.Equal("Annual", leave.LeaveType.Name);
            Assert.Equal("PER", leave.ReasonCode.Code);
            Assert.Equal(new DateTime(2024, 4, 3), leave.LeaveTakenTo);
            Assert.Equal(2, leave.DaysTaken);
            Assert.Single(C<ListView>(screen, "lvLeave").Items);
        }

        [Fact]
        public void ReasonCodeIsAdded()
        {
            reason_list screen = Show(new reason_list());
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
            Select(C<ListView>(screen, "lvEvents"), "2");
            C<TextBox>(screen, "txtDescription").Text = "Lunch Out";
            Click(screen, "btnSave");

            CTnAEventCode code = new CTnAEventCodeList().Single(x => x.Number == 2);
            Assert.Equal("Lunch Out", code.Description);
            // Restores the seeded name, which the TnA report test reads
            code.Description = "Open3";
            code.Save();
        }

        [Fact]
        public void EditShiftShowsTheActiveHourAndKeepsTheChosenSplitLunchOption()
        {
            CShift shift = new CShift { Name = "Split", Date_ActiveFrom = DateTime.Today, Date_ActiveTo = new DateTime(1900, 1, 1), IsStandardShift = true, ActiveFrom_Hour = 6, SplitLunch_OptionID = (int)CShift.SPLITLUNCHOPTIONS.DistributeAccordingToPercentages };
            shift.Save();
            edit_shift form = new edit_shift(new CShift(shift.ShiftID));
            Assert.True(C<RadioButton>(form, "rbSplitLunch_DistributeAccordingToPercentages").Checked);
            Assert.Equal("06", C<ComboBox>(form, "cbActiveFromHour").SelectedItem);
            C<RadioButton>(form, "rbSplitLunch_InRelationshipToClockingTimes").Checked = true;
            Modal(() => { form.Show(); Click(form, "btnSave"); }, f => f.Close());

            Assert.Equal((int)CShift.SPLITLUNCHOPTIONS.RelationshipToClockingTimes, new CShift(shift.ShiftID).SplitLunch_OptionID);
        }
    }
}
