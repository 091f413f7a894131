/*
 * Drives the payroll export screens against the shared test database and checks what they save and
 * write. SeedEmployeeWithClockings builds a department, group, shift and one employee with two
 * days of clockings, and most tests start from it. Batches and columns are made either through the
 * Export Batches screen, with data bindings written by hand, or saved directly with AddColumn and
 * DelimitedBatch. Export then runs ucExport, answers its Save As dialog with AnswerSaveDialog, and
 * the test compares the written file. Each test leaves its rows in the shared database, so tests
 * find their own batches by number or ID.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LANVATIA.Class.CustomEntities;
using LANVATIA.Class.Global;
using LANVATIA.Export;
using Xunit;

namespace LANVATIA.Tests
{
    /// <summary>Payroll export: export setup, export batches, the export file, the leave export.</summary>
    [Collection("Database")]
    public class ExportTests
    {
        /// <summary>
        /// Monday 2024-03-04, the first clocking day; Day1 + 1 is the Tuesday, and export ranges of
        /// Day1 to Day1 + 2 cover both days. The bonus tests rely on it being a Monday.
        /// </summary>
        private static readonly DateTime Day1 = new DateTime(2024, 3, 4);

        /// <summary>
        /// Taking the fixture makes xUnit build the shared database and log in the admin before any
        /// test here runs. The body is empty because the tests reach the database through the
        /// static classes the fixture set up.
        /// </summary>
        public ExportTests(DatabaseFixture fixture)
        {
        }

        /// <summary>
        /// A department whose shift "Day" (07:00-15:00, rates 1 and 1.5) runs every day, and an
        /// employee in it with payroll company 7 and payroll code E042 who clocked 07:00-16:10 and
        /// 07:00-14:50: 8 h + 7 h 50 normal time and 1 h 10 overtime.
        /// </summary>
        private static CLanvatiaDepartment SeedEmployeeWithClockings(out CLanvatiaEmployee employee, out CShift shift)
        {
            // Six hex characters of a new GUID keep each seeded department's name distinct, since
            // every test adds its own department to the same database.
            CLanvatiaDepartment department = new CLanvatiaDepartment();
            department.Name = "Export " + Guid.NewGuid().ToString("N").Substring(0, 6);
            department.Save();
            // The access row is saved and also added to the logged-in user's in-memory list, so
            // the current user can reach the new department without logging in again.
            CLanvatiaUserLanvatiaDepartment access = new CLanvatiaUserLanvatiaDepartment();
            access.LanvatiaUserID = g_Login.CurrentUser.LanvatiaUserID;
            access.LanvatiaDepartmentID = department.LanvatiaDepartmentID;
            access.Save();
            g_Login.CurrentUser.LanvatiaUserLanvatiaDepartments.Add(access);
            // The allocation is what later ties the department to its groups; the overtime test
            // reads it back through department.GroupAllocation.
            CGroupAllocation allocation = new CGroupAllocation();
            allocation.LanvatiaDepartmentID = department.LanvatiaDepartmentID;
            allocation.Save();
            // All seven days are set in the group, but only Monday to Friday are marked as work
            // days.
            CGroup group = new CGroup();
            group.Name = "Every day";
            group.Day_Monday = group.Day_Tuesday = group.Day_Wednesday = group.Day_Thursday = group.Day_Friday = group.Day_Saturday = group.Day_Sunday = true;
            group.WorkDay_Monday = group.WorkDay_Tuesday = group.WorkDay_Wednesday = group.WorkDay_Thursday = group.WorkDay_Friday = true;
            group.Save();
            // Only an active link between the group and the allocation is saved here; isActive is
            // set before Save so the link is stored active.
            CGroupGroupAllocation groupAllocation = new CGroupGroupAllocation(allocation.GroupAllocationID, group.GroupID);
            groupAllocation.isActive = true;
            groupAllocation.Save();
            // The Day shift that the Normal and Overtime columns select; time worked past 15:00
            // counts at the overtime multiplier of 1.5.
            shift = new CShift();
            shift.Name = "Day";
            shift.Description = "Day shift";
            // Only the time of day differs between start and end; both values carry the same date.
            shift.Time_ShiftStart = new DateTime(1900, 1, 1, 7, 0, 0);
            shift.Time_ShiftEnd = new DateTime(1900, 1, 1, 15, 0, 0);
            shift.SalaryMultiplier = 1;
            shift.SalaryMultiplier_Overtime = 1.5m;
            shift.Date_ActiveFrom = new DateTime(2024, 1, 1);
            shift.Date_ActiveTo = new DateTime(1900, 1, 1);
            shift.From_ShiftRoundingID = shift.To_ShiftRoundingID = shift.From_LunchRoundingID = shift.To_LunchRoundingID = 1;
            shift.Save();
            // Enabling the shift in the group gives it working days, unlike NightShift, which is
            // saved in no group.
            CShiftGroup shiftGroup = new CShiftGroup(shift.ShiftID, group.GroupID);
            shiftGroup.isEnabled = true;
            shiftGroup.Save();

            // ClockSystemCode 42 ties the clockings below to this employee; one test later changes
            // it to 7950.
            employee = new CLanvatiaEmployee();
            employee.Firstname = "Ann";
            employee.Lastname = "Smith";
            employee.ClockSystemCode = "42";
            employee.Save();
            // The department link starts at 2024-01-01, before Day1, so both clocking days fall
            // inside it.
            CLanvatiaDepartmentLanvatiaEmployee link = new CLanvatiaDepartmentLanvatiaEmployee();
            link.LanvatiaDepartmentID = department.LanvatiaDepartmentID;
            link.LanvatiaEmployeeID = employee.LanvatiaEmployeeID;
            link.Date_From = new DateTime(2024, 1, 1);
            link.Date_To = new DateTime(1900, 1, 1);
            link.Save();
            // Employment history from the same date as the department link.
            CLanvatiaEmployeeEmployementHistory history = new CLanvatiaEmployeeEmployementHistory();
            history.LanvatiaEmployeeID = employee.LanvatiaEmployeeID;
            history.Date_FromEmployed = new DateTime(2024, 1, 1);
            history.Date_ToEmployed = new DateTime(1900, 1, 1);
            history.Save();
            // The values 7 and E042 are the ones the export tests expect in the Company and
            // Employee columns of the file.
            SaveCustomField(employee, 15, "7");
            SaveCustomField(employee, 16, "E042");

            // Event 1 opens each pair and 2 closes it: Monday 07:00-16:10 is 9 h 10, which is 8 h
            // in the shift plus 1 h 10 past 15:00; Tuesday 07:00-14:50 is 7 h 50. So normal time
            // is 15 h 50 (15.83 h) and overtime 1 h 10.
            Clock(employee, Day1.AddHours(7), 1);
            Clock(employee, Day1.AddHours(16).AddMinutes(10), 2);
            Clock(employee, Day1.AddDays(1).AddHours(7), 1);
            Clock(employee, Day1.AddDays(1).AddHours(14).AddMinutes(50), 2);
            // Reloads g_GlobalData's lists after all the saves above; the overtime test calls it
            // again after changing the allocation and adding a shift.
            g_GlobalData.LoadAllLists();
            return department;
        }

        private static void SaveCustomField(CLanvatiaEmployee employee, int intFieldID, string strValue)
        {
            // The constructor takes the employee ID and a field ID, and Save stores the value for
            // that pair.
            CLanvatiaEmployeeCustomField field = new CLanvatiaEmployeeCustomField(employee.LanvatiaEmployeeID, intFieldID);
            field.Value = strValue;
            field.Save();
        }

        private static void Clock(CLanvatiaEmployee employee, DateTime dtTime, int intEventID)
        {
            // One saved log entry per clocking, at the given time with the given event ID.
            CLogEntry entry = new CLogEntry();
            entry.LanvatiaEmployeeID = employee.LanvatiaEmployeeID;
            entry.LoggedTime = dtTime;
            entry.LogEntryEventID = intEventID;
            entry.Save();
        }

        /// <summary>
        /// Saves a column directly, without the screen, and gives it exactly one shift entry.
        /// Without a shift, ShiftID is stored as 0. The optional arguments default to data type 0,
        /// rounding 3 and rounding value 0.
        /// </summary>
        private static CExportBatchColumn AddColumn(CExportBatch batch, string strHeading, int intIndex, int intShiftTypeID, CShift shift = null, bool blnNormal = true, int intDataTypeID = 0, int intRoundingID = 3, int intRoundingValueID = 0)
        {
            CExportBatchColumn column = new CExportBatchColumn();
            column.ExportBatchID = batch.ExportBatchID;
            // The same text serves as both the column's name and its heading; the CSV header line
            // shows the headings.
            column.ColumnName = column.ColumnHeading = strHeading;
            column.ColumnIndex = intIndex;
            column.ExportDataTypeID = intDataTypeID;
            column.ExportRoundingID = intRoundingID;
            column.ExportRoundingValueID = intRoundingValueID;
            column.Save();
            // The shift entry can only be saved after the column, since it takes the column's new
            // ExportBatchColumnID.
            CExportBatchColumnShift columnShift = new CExportBatchColumnShift();
            columnShift.ExportBatchColumnID = column.ExportBatchColumnID;
            columnShift.ExportBatchColumnShiftTypeID = intShiftTypeID;
            columnShift.ShiftID = shift == null ? 0 : shift.ShiftID;
            columnShift.UseNormalRate = blnNormal;
            columnShift.Save();
            return column;
        }

        /// <summary>
        /// Searches every nested control by name. Single throws if no control or several controls
        /// have that name, and the cast throws if the control is of another type, so a renamed
        /// control fails the test at once.
        /// </summary>
        private static T Find<T>(Control control, string strName) where T : Control
        {
            return (T)control.Controls.Find(strName, true).Single();
        }

        private static void Invoke(object target, string strMethod, params object[] args)
        {
            // Looks up a non-public instance method by name and calls it. A missing name makes
            // GetMethod return null and throws NullReferenceException; overloads with that name
            // throw AmbiguousMatchException. Exceptions thrown inside the method come back wrapped
            // in TargetInvocationException.
            target.GetType().GetMethod(strMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>
        /// Answers the next Save As dialog (or strTitle's) with strPath (Mono's file dialog is a form
        /// with a file-name box and a Save or Open button) and closes any busy form left open.
        /// </summary>
        private static void AnswerSaveDialog(string strPath, string strTitle = "Save As")
        {
            // A Windows Forms timer ticks only while the UI thread pumps messages; a modal dialog
            // runs its own message loop, so the timer is started before the click that opens the
            // dialog and fires while the dialog is shown.
            Timer timer = new Timer { Interval = 100 };
            // Every 100 ms the open forms are copied to a list and searched for one titled
            // strTitle; the copy keeps the loop valid if answering the dialog closes a form.
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Text != strTitle) continue;
                    // The timer stops on the first match, so only one dialog is answered per call.
                    timer.Stop();
                    FileDialogs.Answer(form, strPath);
                }
            };
            timer.Start();
        }

        [Fact]
        public void ExportSetupSavesTheBioStarFieldThatHoldsTheEmployeeId()
        {
            // The setup screen is used without a host form; the Saved event shows the save went
            // through.
            ucExportSetup setup = new ucExportSetup();
            bool blnSaved = false;
            setup.Saved += () => blnSaved = true;
            // Choosing CustomField3 should be stored as the number 3 under the setting checked
            // below.
            Find<ComboBox>(setup, "cbEmployeeIdField").SelectedItem = "CustomField3";
            Find<Button>(setup, "btnSave").PerformClick();

            Assert.True(blnSaved);
            Assert.Equal("3", CSetting.GetValue("BioStarField_SelectedEmployeeId"));
            // A new setup screen must read the saved setting back and preselect CustomField3 in
            // the combo box.
            Assert.Equal("CustomField3", Find<ComboBox>(new ucExportSetup(), "cbEmployeeIdField").SelectedItem);
        }

        [Fact]
        public void BatchSavedThroughTheScreenReloadsWithItsDepartmentsAndShiftSelections()
        {
            CLanvatiaEmployee employee;
            CShift shift;
            // The employee is not used in this test, only the department and the Day shift.
            CLanvatiaDepartment department = SeedEmployeeWithClockings(out employee, out shift);
            Form form = new Form();
            // NewBatch shows the screen on this form and saves batch B7; SaveDepartment then ticks
            // the seeded department and saves the list.
            ucExportBatches screen = NewBatch(form, "B7");
            SaveDepartment(screen, department);
            Find<Button>(screen, "btnNewBatchColumn").PerformClick();
            TextBox txtColumnName = Find<TextBox>(screen, "txtColumnName");
            txtColumnName.Text = "Overtime";
            // Setting Text in code does not validate the box, so WriteValue pushes the text into
            // the bound column before Save reads it.
            txtColumnName.DataBindings[0].WriteValue();
            // The first control in panShiftSelection is the shift row of the new column; its combo
            // box lists shift items for normal and overtime rates.
            ComboBox cbShift = Find<ComboBox>(Find<Panel>(screen, "panShiftSelection").Controls[0], "cbShift");
            // Picks the Day shift at its overtime rate; Single fails if the list offers that item
            // more than once.
            cbShift.SelectedItem = cbShift.Items.Cast<ExportBatchColumnShiftItem>().Single(x => x.Shift != null && x.Shift.ShiftID == shift.ShiftID && !x.IsNormalRate);
            Find<Button>(screen, "btnSaveBatchColumn").PerformClick();
            // Closing the first form leaves only what was saved, which the second screen must load
            // again.
            form.Close();

            form = new Form();
            screen = new ucExportBatches();
            form.Controls.Add(screen);
            form.Show();
            ListBox lbExportBatches = Find<ListBox>(screen, "lbExportBatches");
            // Last takes the newest batch numbered B7, should there be several.
            lbExportBatches.SelectedItem = lbExportBatches.Items.Cast<CExportBatch>().Last(x => x.BatchNo == "B7");
            CheckedListBox cblDepartments = Find<CheckedListBox>(screen, "cblDepartments");
            // Exactly the seeded department must come back checked, and no other.
            Assert.Equal(new[] { department.LanvatiaDepartmentID }, cblDepartments.CheckedItems.Cast<CLanvatiaDepartment>().Select(x => x.LanvatiaDepartmentID));
            ListBox lbExportBatchColumn = Find<ListBox>(screen, "lbExportBatchColumn");
            // The assertion expects the screen to have given the new batch Company and Employee
            // columns ahead of the Overtime one saved here.
            Assert.Equal(new[] { "Company", "Employee", "Overtime" }, lbExportBatchColumn.Items.Cast<CExportBatchColumn>().Select(x => x.ColumnName));
            // Selecting the third column fills panShiftSelection with its saved shift row.
            lbExportBatchColumn.SelectedIndex = 2;
            ucShiftSelection row = (ucShiftSelection)Find<Panel>(screen, "panShiftSelection").Controls[0];
            // The row must show the Day shift at its overtime rate, as chosen before the save.
            Assert.Equal(shift.ShiftID, row.SelectedExportBatchColumn.Shift.ShiftID);
            Assert.False(row.IsNormalRate);
            form.Close();
        }

        [Fact]
        public void BatchSavedUnderADecimalCommaCultureKeepsItsFractionalMultiplier()
        {
            CLanvatiaEmployee employee;
            CShift shift;
            SeedEmployeeWithClockings(out employee, out shift);
            Form form = new Form();
            ucExportBatches screen = new ucExportBatches();
            form.Controls.Add(screen);
            form.Show();
            Find<Button>(screen, "btnNewExportBatch").PerformClick();
            TextBox txtBatchNo = Find<TextBox>(screen, "txtBatchNo");
            txtBatchNo.Text = "Final B1";
            // The batch number is written to its bound object before the culture changes, so only
            // the multiplier is parsed under de-DE.
            txtBatchNo.DataBindings[0].WriteValue();
            System.Globalization.CultureInfo objCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as decimal separator, so "1,5" is one and a half there and must
            // be saved as 1.5.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                TextBox txtMultiplyNumbersBy = Find<TextBox>(screen, "txtMultiplyNumbersBy");
                txtMultiplyNumbersBy.Text = "1,5";
                txtMultiplyNumbersBy.DataBindings[0].WriteValue();
                Find<Button>(screen, "btnSave").PerformClick();
            }
            finally
            {
                // Restores the thread's culture even when the save throws, so later tests on this
                // thread parse numbers as before; the form is closed in the same block.
                System.Threading.Thread.CurrentThread.CurrentCulture = objCulture;
                form.Close();
            }

            // The batch is read back through a new list, so the value checked is the stored one.
            Assert.Equal(1.5m, new CExportBatchList().Last(x => x.BatchNo == "Final B1").MultiplyNumbersBy);
        }

        [Fact]
        public void ReopenedBatchKeepsAllDepartmentsAndGainsANewColumnBesideItsOwn()
        {
            CLanvatiaEmployee employee;
            CShift shift;
            SeedEmployeeWithClockings(out employee, out shift);
            // "All" is offered to a user with access to every department.
            CLanvatiaUserLanvatiaDepartmentList accessList = new CLanvatiaUserLanvatiaDepartmentList(false);
            // The list holds the current user's department access rows, read fresh from the
            // database rather than from the logged-in user.
            accessList.AddFilter(CLanvatiaUserLanvatiaDepartment.Fields.LanvatiaUserID, FieldComparer.Equal, g_Login.CurrentUser.LanvatiaUserID);
            accessList.Reload();
            // Grants access to each department the user cannot yet reach, so that, as the comment
            // above says, the list offers All.
            foreach (CLanvatiaDepartment department in g_GlobalData.LanvatiaDepartmentList.Where(x => !g_GlobalData.HasAccessToDepartment(x.LanvatiaDepartmentID, accessList)))
            {
                CLanvatiaUserLanvatiaDepartment access = new CLanvatiaUserLanvatiaDepartment();
                access.LanvatiaUserID = g_Login.CurrentUser.LanvatiaUserID;
                access.LanvatiaDepartmentID = department.LanvatiaDepartmentID;
                access.Save();
                // As in SeedEmployeeWithClockings, each new row also goes into the logged-in
                // user's in-memory list.
                g_Login.CurrentUser.LanvatiaUserLanvatiaDepartments.Add(access);
            }
            Form form = new Form();
            ucExportBatches screen = NewBatch(form, "B8");
            CheckedListBox cblDepartments = Find<CheckedListBox>(screen, "cblDepartments");
            // All is a string item at index 0, ahead of the department objects.
            Assert.Equal("All", cblDepartments.Items[0]);
            // Only All is ticked; no single department is.
            cblDepartments.SetItemChecked(0, true);
            Find<Button>(screen, "btnSaveDepartments").PerformClick();
            form.Close();

            // Reopened: the user picks the Employee column, then asks for a new one.
            form = new Form();
            screen = new ucExportBatches();
            form.Controls.Add(screen);
            form.Show();
            ListBox lbExportBatches = Find<ListBox>(screen, "lbExportBatches");
            lbExportBatches.SelectedItem = lbExportBatches.Items.Cast<CExportBatch>().Last(x => x.BatchNo == "B8");
            cblDepartments = Find<CheckedListBox>(screen, "cblDepartments");
            // The reloaded batch must show All as its only checked item.
            Assert.Equal(new object[] { "All" }, cblDepartments.CheckedItems.Cast<object>());
            // Tab 2 holds the column list and the column editing controls.
            Find<TabControl>(screen, "tcExportBatch").SelectedIndex = 2;
            ListBox lbExportBatchColumn = Find<ListBox>(screen, "lbExportBatchColumn");
            // Index 1 is the Employee column; selecting it first checks that a new column does not
            // edit it.
            lbExportBatchColumn.SelectedIndex = 1;
            Find<Button>(screen, "btnNewBatchColumn").PerformClick();
            // After New, no column is selected, so the column about to be saved cannot overwrite
            // Employee.
            Assert.Equal(-1, lbExportBatchColumn.SelectedIndex);
            TextBox txtColumnName = Find<TextBox>(screen, "txtColumnName");
            txtColumnName.Text = "Normal";
            txtColumnName.DataBindings[0].WriteValue();
            ComboBox cbShift = Find<ComboBox>(Find<Panel>(screen, "panShiftSelection").Controls[0], "cbShift");
            // The Day shift at its normal rate this time, unlike the overtime choice in the B7
            // test.
            cbShift.SelectedItem = cbShift.Items.Cast<ExportBatchColumnShiftItem>().Single(x => x.Shift != null && x.Shift.ShiftID == shift.ShiftID && x.IsNormalRate);
            Find<Button>(screen, "btnSaveBatchColumn").PerformClick();
            form.Close();

            CExportBatch batch = new CExportBatchList().Last(x => x.BatchNo == "B8");
            // Each entry pairs a column name with the type IDs of its shift entries: Company and
            // Employee keep their own types and Normal adds type 1, with no column lost or
            // duplicated.
            Assert.Equal(new[] { "Company:2", "Employee:3", "Normal:1" }, batch.ExportBatchColumns.OrderBy(x => x.ColumnIndex).Select(x => x.ColumnName + ":" + string.Join(",", x.ExportBatchColumnShifts.Select(y => y.ExportBatchColumnShiftTypeID))));
        }

        [Fact]
        public void ExportFileHoldsTheEmployeeCodeAndHoursInTheBatchFormat()
        {
            CLanvatiaEmployee employee;
            CShift shift;
            // The clockings give 15 h 50 normal time and 1 h 10 overtime, which the two hour
            // columns round differently.
            CLanvatiaDepartment department = SeedEmployeeWithClockings(out employee, out shift);
            CExportBatch batch = new CExportBatch();
            batch.BatchNo = "B1";
            batch.BatchName = "Hours";
            batch.MultiplyNumbersBy = 1;
            // Exported first as delimited with commas, then again as fixed width after IsDelimeted
            // is cleared.
            batch.IsDelimeted = true;
            batch.DelimeterValue = ",";
            batch.ExportBatchTypeID = 1;
            batch.Save();
            CExportBatchLanvatiaDepartment batchDepartment = new CExportBatchLanvatiaDepartment();
            batchDepartment.ExportBatchID = batch.ExportBatchID;
            batchDepartment.LanvatiaDepartmentID = department.LanvatiaDepartmentID;
            batchDepartment.Save();
            // Company and Employee columns have no shift; AddColumn stores ShiftID 0 for them.
            AddColumn(batch, "Company", 0, 2);
            AddColumn(batch, "Employee", 1, 3);
            // HH.DD rounded down to 0.25 and HH:MM rounded up to 15 minutes.
            AddColumn(batch, "Normal", 2, 1, shift, true, 1, 2, 4);
            // Overtime: 1 h 10, rounded up to 15 minutes, gives 1:15.
            AddColumn(batch, "Overtime", 3, 1, shift, false, 2, 1, 11);
            // Both files share one GUID name and differ only in extension.
            string strCsv = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            string strTxt = Path.ChangeExtension(strCsv, ".txt");

            // Export selects the batch by ID, so this run and the one after it read the same batch
            // from the database.
            Export(batch, strCsv);
            // Saving the change before the second export makes ucExport read the batch as fixed
            // width.
            batch.IsDelimeted = false;
            batch.Save();
            Export(batch, strTxt);

            // The header and data lines each end with the delimiter after the last value.
            Assert.Equal("Company,Employee,Normal,Overtime,\r\n7,E042,15.75,1:15,\r\n", File.ReadAllText(strCsv));
            Assert.Equal("D07B1E042    00001575+00000115+" + string.Concat(Enumerable.Repeat("00000000+", 4)) + new string(' ', 13) + "Z\r\n", File.ReadAllText(strTxt));
        }

        [Fact]
        public void ExportScreenOpensBeforeTheFirstBatchIsMade()
        {
            // A new database, as a new user starts with: no export batch yet.
            string strFolder = Environment.GetEnvironmentVariable("LANVATIA_SQLDATA");
            // A second, empty database in its own folder, so the batches of other tests cannot
            // show.
            string strNewFolder = Path.Combine(Path.GetTempPath(), "lanvatia-new-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strNewFolder);
            // The variable is changed only inside try, so finally always restores the fixture's
            // folder for the tests that run later.
            Environment.SetEnvironmentVariable("LANVATIA_SQLDATA", strNewFolder);
            try
            {
                // As in DatabaseFixture: an empty file, then the BioStar tables, then the schema
                // update.
                File.WriteAllBytes(Path.Combine(strNewFolder, DatabaseFixture.DatabaseName + ".sqlite"), new byte[0]);
                new CAccess().ExecuteUpdate(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BioStar.sql")));
                LANVATIA.General.Updates.BaseSchema.UpdateDatabase();
                // The check only means something if the new database really has no batch.
                Assert.Empty(new CExportBatchList());

                Form form = new Form();
                ucExport screen = new ucExport();
                form.Controls.Add(screen);
                form.Show();
                // With no batch to list, the screen must open with nothing selected rather than
                // fail.
                Assert.Null(Find<ComboBox>(screen, "cbBatches").SelectedItem);
                form.Close();
            }
            finally
            {
                // Points the program back at the fixture's database before deleting the new
                // folder.
                Environment.SetEnvironmentVariable("LANVATIA_SQLDATA", strFolder);
                Directory.Delete(strNewFolder, true);
            }
        }

        [Fact]
        public void ExportCountsListedBonusDaysAndZeroForAShiftWithNoWorkingDays()
        {
            CLanvatiaEmployee employee;
            CShift shift;
            CLanvatiaDepartment department = SeedEmployeeWithClockings(out employee, out shift);
            // DelimitedBatch saves batch B9 as comma-separated for the seeded department.
            CExportBatch batch = DelimitedBatch("B9", department);
            AddColumn(batch, "Company", 0, 2);
            AddColumn(batch, "Employee", 1, 3);
            // A shift in no group yet has no working day in the period.
            CShift night = NightShift("Night");
            // Night has no group, so no working days in the period: its column is expected as
            // 0.00.
            AddColumn(batch, "Night", 2, 1, night, true, 1, 2, 4);
            // 07:00-09:00 on Mondays and on the listed Tuesday 2024/03/05, as Browse loads the list.
            CExportBatchColumn bonus = AddColumn(batch, "Bonus", 3, 8, null, true, 1);
            bonus.HasBonusTime = true;
            bonus.BonusTime_FromHour = 7;
            bonus.BonusTime_ToHour = 9;
            bonus.BonusTime_Monday = true;
            // The day list ends with a line break, as a list loaded through Browse would.
            bonus.BonusTime_DayList = "2024/03/05\r\n";
            bonus.Save();
            string strPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            // The export runs with the 10-second fallback that closes a busy form left open.
            ExportClosingAStoppedBusyForm(batch, strPath);

            // Bonus: 07:00-09:00 on Monday 2024-03-04 and on the listed Tuesday 2024-03-05 gives 2
            // h + 2 h = 4.00.
            Assert.Equal("Company,Employee,Night,Bonus,\r\n7,E042,0.00,4.00,\r\n", File.ReadAllText(strPath));
        }

        [Fact]
        public void ExportTakesABonusDayListFileWhoseLastLineIsEmpty()
        {
            CLanvatiaEmployee employee;
            CShift shift;
            CLanvatiaDepartment department = SeedEmployeeWithClockings(out employee, out shift);
            // A comma-separated batch with only the Employee and Bonus columns.
            CExportBatch batch = DelimitedBatch("Import", department);
            AddColumn(batch, "Employee", 0, 3);
            // No bonus weekday is ticked here, so only the listed days can count.
            CExportBatchColumn bonus = AddColumn(batch, "Bonus", 1, 8, null, true, 1);
            bonus.HasBonusTime = true;
            bonus.BonusTime_FromHour = 7;
            bonus.BonusTime_ToHour = 9;
            bonus.Save();
            // The user loads a list of the Tuesday, then an empty line, with Browse; Monday is
            // checked against the whole list.
            string strList = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            // The file holds the Tuesday, then an empty line; the empty line must not stop the
            // Tuesday from counting.
            File.WriteAllText(strList, "2024/03/05\r\n\r\n");
            Form form = new Form();
            ucExportBatches screen = new ucExportBatches();
            form.Controls.Add(screen);
            form.Show();
            ListBox lbExportBatches = Find<ListBox>(screen, "lbExportBatches");
            // The batch is found by ID, since other tests may also save batches numbered Import.
            lbExportBatches.SelectedItem = lbExportBatches.Items.Cast<CExportBatch>().Single(x => x.ExportBatchID == batch.ExportBatchID);
            Find<TabControl>(screen, "tcExportBatch").SelectedIndex = 2;
            // Column 1 is Bonus, the column whose day list Browse fills.
            Find<ListBox>(screen, "lbExportBatchColumn").SelectedIndex = 1;
            // Armed before the click, because Browse opens a modal Select File dialog.
            AnswerSaveDialog(strList, "Select File");
            // The chosen file is read into the Bonus column's day list.
            Find<Button>(screen, "btnBrowseSpecial").PerformClick();
            Find<Button>(screen, "btnSaveBatchColumn").PerformClick();
            form.Close();
            // The CSV goes next to the day list file under the same GUID name.
            string strPath = Path.ChangeExtension(strList, ".csv");
            ExportClosingAStoppedBusyForm(batch, strPath);

            // Only Tuesday 07:00-09:00 counts: 2.00 hours. The Monday is not in the list.
            Assert.Equal("Employee,Bonus,\r\nE042,2.00,\r\n", File.ReadAllText(strPath));
        }

        /// <summary>A delimited batch ("," between values) for the department</summary>
        private static CExportBatch DelimitedBatch(string strBatchNo, CLanvatiaDepartment department)
        {
            // BatchName is left unset; tests that need a name set it themselves.
            CExportBatch batch = new CExportBatch();
            batch.BatchNo = strBatchNo;
            batch.MultiplyNumbersBy = 1;
            batch.IsDelimeted = true;
            batch.DelimeterValue = ",";
            batch.Save();
            // Links the batch to the department, so the export covers its employees.
            CExportBatchLanvatiaDepartment batchDepartment = new CExportBatchLanvatiaDepartment();
            batchDepartment.ExportBatchID = batch.ExportBatchID;
            batchDepartment.LanvatiaDepartmentID = department.LanvatiaDepartmentID;
            batchDepartment.Save();
            return batch;
        }

        /// <summary>Export, where a stopped export leaves its busy form open: it is closed after a while</summary>
        private static void ExportClosingAStoppedBusyForm(CExportBatch batch, string strPath)
        {
            // Ten seconds gives a normal export time to finish; the tick closes every busy form
            // still open, letting Export return.
            Timer timer = new Timer { Interval = 10000 };
            // The timer stops on its first tick, so it closes busy forms at most once.
            timer.Tick += (s, e) => { timer.Stop(); Application.OpenForms.OfType<LANVATIA.General.frmBusy>().ToList().ForEach(x => x.Close()); };
            timer.Start();

            // As a Windows Forms timer, it can only tick while the export pumps messages.
            Export(batch, strPath);
            // Stopped so that it cannot tick later and close the busy form of another export.
            timer.Stop();
        }

        private static void Export(CExportBatch batch, string strPath)
        {
            // The worker's completion comes back through the message loop, as under Application.Run.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // A fresh form and export screen per call; the screen lists the batches saved so far.
            Form form = new Form();
            ucExport screen = new ucExport();
            form.Controls.Add(screen);
            form.Show();
            ComboBox cbBatches = Find<ComboBox>(screen, "cbBatches");
            // Single fails the test if the batch is not listed exactly once.
            cbBatches.SelectedItem = cbBatches.Items.Cast<CExportBatch>().Single(x => x.ExportBatchID == batch.ExportBatchID);
            // Day1 to Day1 + 2 covers the Monday and Tuesday clockings.
            Find<DateTimePicker>(screen, "dtpStart").Value = Day1;
            Find<DateTimePicker>(screen, "dtpEnd").Value = Day1.AddDays(2);
            // Armed before the click, because the click opens the modal Save As dialog.
            AnswerSaveDialog(strPath);
            // The file is expected to exist once the click returns, as the tests read it straight
            // after.
            Find<Button>(screen, "btnExportFile").PerformClick();
            form.Close();
        }

        [Fact]
        public void ExportMovesNormalTimeAboveTheRequiredHoursToOvertimeAndCountsBonusOnce()
        {
            CLanvatiaEmployee employee;
            CShift shift;
            CLanvatiaDepartment department = SeedEmployeeWithClockings(out employee, out shift);
            // 7.8 h required: 17.83 h normal time less the 10.03 h excess is a hair above 7.8 in doubles.
            CGroupAllocation allocation = department.GroupAllocation;
            allocation.AddNormalTimeToOvertime = true;
            // HoursRequired is 7.8 under interval 4; this test expects 7.80 hours to stay normal.
            allocation.HoursRequiredIntervalID = 4;
            allocation.HoursRequired = 7.8m;
            allocation.Save();
            // A second shift in no group, added to the Normal column beside the Day shift.
            CShift night = NightShift("Bonus Night");
            // Reloads the global lists after the allocation change and the new shift are saved.
            g_GlobalData.LoadAllLists();
            CExportBatch batch = DelimitedBatch("Bonus Over", department);
            AddColumn(batch, "Employee", 0, 3);
            // Day and Night normal time, with 2 h bonus (07:00-09:00 on the Monday).
            CExportBatchColumn normal = AddColumn(batch, "Normal", 1, 1, shift, true, 1);
            // The Normal column gets a second shift entry, so it covers both Day and Night at the
            // normal rate.
            CExportBatchColumnShift nightShift = new CExportBatchColumnShift();
            nightShift.ExportBatchColumnID = normal.ExportBatchColumnID;
            nightShift.ExportBatchColumnShiftTypeID = 1;
            nightShift.ShiftID = night.ShiftID;
            nightShift.UseNormalRate = true;
            nightShift.Save();
            // Bonus for 07:00-09:00 on Mondays: 2 h on Day1.
            normal.HasBonusTime = true;
            normal.BonusTime_FromHour = 7;
            normal.BonusTime_ToHour = 9;
            normal.BonusTime_Monday = true;
            normal.Save();
            // The overtime column has only the Day shift at its overtime rate.
            AddColumn(batch, "Overtime", 2, 1, shift, false, 1);
            string strPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");

            // ExportWithin aborts the export if it runs over 30 seconds, so a hang fails the test
            // instead of blocking the run.
            ExportWithin(30, batch, strPath);

            // 15.83 h + 2 h bonus = 17.83 h normal; 7.8 stay, 1.17 h + 10.03 h is overtime.
            Assert.Equal("Employee,Normal,Overtime,\r\nE042,7.80,11.20,\r\n", File.ReadAllText(strPath));
        }

        [Fact]
        public void SelectedDataWarnsOfNoMissingEndTimeForAnEmployeeLinkedToTheDepartmentTwice()
        {
            CLanvatiaEmployee employee;
            CShift shift;
            SeedEmployeeWithClockings(out employee, out shift);
            // A code other than the seeded 42, so the warning text can be searched for this
            // employee alone.
            employee.ClockSystemCode = "7950";
            employee.Save();
            // A second link from the Tuesday, as a move back into the department leaves it.
            CLanvatiaDepartmentLanvatiaEmployee link = new CLanvatiaDepartmentLanvatiaEmployee();
            // The second link is to the same department as the first, starting Tuesday.
            link.LanvatiaDepartmentID = employee.LanvatiaDepartmentLanvatiaEmployees[0].LanvatiaDepartmentID;
            link.LanvatiaEmployeeID = employee.LanvatiaEmployeeID;
            // Now the employee has two links to the department that both cover Tuesday.
            link.Date_From = Day1.AddDays(1);
            link.Date_To = new DateTime(1900, 1, 1);
            link.Save();
            // Lets the report's background selection finish through the message loop that DoEvents
            // pumps below.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Form form = new Form();
            LANVATIA.Reports.ucReportData data = new LANVATIA.Reports.ucReportData();
            form.Controls.Add(data);
            form.Show();
            Find<DateTimePicker>(data, "dtpStart").Value = Day1;
            Find<DateTimePicker>(data, "dtpEnd").Value = Day1.AddDays(2);
            Find<Button>(data, "btnSelect").PerformClick();
            // Waits at most 60 s; if it gives up, the warnings are read as they are then.
            DateTime dtGiveUp = DateTime.Now.AddSeconds(60);
            // lblBusy stays visible while the selection runs; DoEvents lets its completion come
            // through.
            while (Find<Label>(data, "lblBusy").Visible && DateTime.Now < dtGiveUp)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // Read before the form closes, while the label still holds the text.
            string strWarnings = Find<Label>(data, "lblWarning").Text;
            form.Close();

            // The warnings must not name employee 7950; the text searched for is the code between
            // a colon-space and a space-dash.
            Assert.DoesNotContain(": 7950 - ", strWarnings);
        }

        [Fact]
        public void BatchNameEditedAfterSavingDepartmentsIsSaved()
        {
            CLanvatiaEmployee employee;
            CShift shift;
            CLanvatiaDepartment department = SeedEmployeeWithClockings(out employee, out shift);
            Form form = new Form();
            ucExportBatches screen = NewBatch(form, "Bonus B1");
            SaveDepartment(screen, department);
            // Back to tab 0, where the batch name is edited after the department tab was saved.
            Find<TabControl>(screen, "tcExportBatch").SelectedIndex = 0;
            TextBox txtBatchName = Find<TextBox>(screen, "txtBatchName");
            txtBatchName.Text = "Bonus Wages";
            // Pushes the name into the bound batch before Save, as a Text change in code does not
            // validate the box.
            txtBatchName.DataBindings[0].WriteValue();
            Find<Button>(screen, "btnSave").PerformClick();
            form.Close();

            // The newest batch numbered Bonus B1 must carry the name edited after the departments
            // were saved.
            Assert.Equal("Bonus Wages", new CExportBatchList().Last(x => x.BatchNo == "Bonus B1").BatchName);
        }

        /// <summary>The Export Batches screen, shown on the form, with a new batch of this number saved</summary>
        private static ucExportBatches NewBatch(Form form, string strBatchNo)
        {
            // The screen is shown on the caller's form, which the caller closes.
            ucExportBatches screen = new ucExportBatches();
            form.Controls.Add(screen);
            form.Show();
            // New starts a blank batch; the number is written through its binding and then saved.
            Find<Button>(screen, "btnNewExportBatch").PerformClick();
            TextBox txtBatchNo = Find<TextBox>(screen, "txtBatchNo");
            txtBatchNo.Text = strBatchNo;
            txtBatchNo.DataBindings[0].WriteValue();
            Find<Button>(screen, "btnSave").PerformClick();
            return screen;
        }

        /// <summary>Ticks the department on the batch's department list and saves the list</summary>
        private static void SaveDepartment(ucExportBatches screen, CLanvatiaDepartment department)
        {
            CheckedListBox cblDepartments = Find<CheckedListBox>(screen, "cblDepartments");
            // The department is found by ID among the items; OfType skips string items such as
            // All, and IndexOf gives the position to tick.
            cblDepartments.SetItemChecked(cblDepartments.Items.IndexOf(cblDepartments.Items.OfType<CLanvatiaDepartment>().Single(x => x.LanvatiaDepartmentID == department.LanvatiaDepartmentID)), true);
            Find<Button>(screen, "btnSaveDepartments").PerformClick();
        }

        /// <summary>A saved 22:00-06:00 shift, active from 2024, in no group</summary>
        private static CShift NightShift(string strName)
        {
            // Unlike the Day shift, no overtime multiplier is set.
            CShift night = new CShift();
            night.Name = strName;
            night.Time_ShiftStart = new DateTime(1900, 1, 1, 22, 0, 0);
            // The end is earlier in the day than the start, so the shift runs past midnight.
            night.Time_ShiftEnd = new DateTime(1900, 1, 1, 6, 0, 0);
            night.SalaryMultiplier = 1;
            night.Date_ActiveFrom = new DateTime(2024, 1, 1);
            night.Date_ActiveTo = new DateTime(1900, 1, 1);
            night.From_ShiftRoundingID = night.To_ShiftRoundingID = night.From_LunchRoundingID = night.To_LunchRoundingID = 1;
            night.Save();
            return night;
        }

        /// <summary>Export, failing the test if it has not finished within the seconds given</summary>
        private static void ExportWithin(int intSeconds, CExportBatch batch, string strPath)
        {
            // The test thread itself, which the timer callback aborts from a thread-pool thread.
            System.Threading.Thread thread = System.Threading.Thread.CurrentThread;
            bool blnStopped = false;
            // Fires once after intSeconds, sets blnStopped and aborts the test thread; disposing
            // the timer at the end of using cancels it if the export finished.
            using (new System.Threading.Timer(x => { blnStopped = true; thread.Abort(); }, null, intSeconds * 1000, System.Threading.Timeout.Infinite))
            {
                try
                {
                    ExportClosingAStoppedBusyForm(batch, strPath);
                }
                catch (System.Threading.ThreadAbortException)
                {
                    // ResetAbort cancels the abort, so the test goes on to close the forms and
                    // report the timeout through the assertion.
                    System.Threading.Thread.ResetAbort();
                }
            }
            // Closes every open form, including dialogs or busy forms left by an aborted export.
            Application.OpenForms.Cast<Form>().ToList().ForEach(x => x.Close());
            // Fails with the time limit in the message if the abort was needed.
            Assert.False(blnStopped, "The export did not finish within " + intSeconds + " s");
        }

        [Fact]
        public void LeaveSummaryCountsOnlyTheLeaveInsideItsDates()
        {
            CLanvatiaEmployee employee;
            CShift shift;
            CLanvatiaDepartment department = SeedEmployeeWithClockings(out employee, out shift);
            // The department name makes the employee's name distinct, so the summary row found
            // below belongs to this employee alone.
            employee.FirstnameAndSurname = "Leave " + department.Name;
            employee.Save();
            // Leave days count the hours of the department's holiday shift: 8 on a weekday
            CShift holiday = new CShift { Name = "Leave", Time_ShiftStart = new DateTime(1900, 1, 1, 8, 0, 0), Time_ShiftEnd = new DateTime(1900, 1, 1, 16, 0, 0), IsHolidayShift = true, SalaryMultiplier = 1, Date_ActiveFrom = new DateTime(2024, 1, 1), Date_ActiveTo = new DateTime(1900, 1, 1) };
            holiday.From_ShiftRoundingID = holiday.To_ShiftRoundingID = holiday.From_LunchRoundingID = holiday.To_LunchRoundingID = 1;
            holiday.Save();
            // Monday to Friday only, all work days, so a Monday leave day falls on a holiday-shift
            // day.
            CGroup group = new CGroup { Name = "Weekdays", Day_Monday = true, Day_Tuesday = true, Day_Wednesday = true, Day_Thursday = true, Day_Friday = true, WorkDay_Monday = true, WorkDay_Tuesday = true, WorkDay_Wednesday = true, WorkDay_Thursday = true, WorkDay_Friday = true };
            group.Save();
            new CShiftGroup(holiday.ShiftID, group.GroupID) { isEnabled = true }.Save();
            // A second allocation for the department, with 8 hours required under interval 1.
            CGroupAllocation allocation = new CGroupAllocation { LanvatiaDepartmentID = department.LanvatiaDepartmentID, HoursRequiredIntervalID = 1, HoursRequired = 8 };
            allocation.Save();
            new CGroupGroupAllocation(allocation.GroupAllocationID, group.GroupID) { isActive = true }.Save();
            // Reloads the global lists so the new allocation, group and holiday shift are
            // included.
            g_GlobalData.LoadAllLists();
            // A reason code is saved because each leave record refers to one.
            CReasonCode reason = new CReasonCode { Code = "SCK" };
            reason.Save();
            // A Monday a week before the dates and a Monday inside them
            foreach (DateTime day in new[] { Day1.AddDays(7), Day1.AddDays(14) })
                new CLeave { ReasonCodeID = reason.ReasonCodeID, LanvatiaEmployeeID = employee.LanvatiaEmployeeID, LeaveTypeID = 2, LeaveTakenFrom = day, LeaveTakenTo = day, DaysTaken = 1 }.Save();

            Form form = new Form();
            ucExportLeave screen = new ucExportLeave();
            form.Controls.Add(screen);
            form.Show();
            // The dates run from Monday Day1 + 14 to Wednesday Day1 + 16, so only the second leave
            // day is inside them.
            Find<DateTimePicker>(screen, "dtpStart").Value = Day1.AddDays(14);
            Find<DateTimePicker>(screen, "dtpEnd").Value = Day1.AddDays(16);
            // Summary mode, unlike the fixed-layout test below, which builds in the screen's
            // default mode.
            Find<RadioButton>(screen, "radSummary").PerformClick();
            Find<Button>(screen, "btnBuild").PerformClick();
            // The grid's data source is the built table, read before the form closes.
            System.Data.DataTable dt = (System.Data.DataTable)Find<DataGridView>(screen, "dgvExport").DataSource;
            form.Close();

            // One Monday inside the dates, counted at the holiday shift's 08:00-16:00, gives 8.00
            // in the column named after leave type 2.
            Assert.Equal("8.00", dt.Select("Employee = '" + employee.FirstnameAndSurname + "'")[0][new CLeaveType(2).Name]);
        }

        [Fact]
        public void LeaveExportAfterASummaryAsksForTheRecordReport()
        {
            CLanvatiaEmployee employee;
            CShift shift;
            SeedEmployeeWithClockings(out employee, out shift);
            string strMessage = null;
            // Polls every 100 ms for a message box and keeps its title.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // A message box is found by the type name of its form.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "MessageBoxForm");
                // Until a box opens, the tick does nothing and the timer keeps running.
                if (box == null) return;
                timer.Stop();
                strMessage = box.Text;
                box.Close();
            };

            Form form = new Form();
            ucExportLeave screen = new ucExportLeave();
            form.Controls.Add(screen);
            form.Show();
            Find<DateTimePicker>(screen, "dtpStart").Value = Day1;
            Find<DateTimePicker>(screen, "dtpEnd").Value = Day1.AddDays(2);
            Find<RadioButton>(screen, "radSummary").PerformClick();
            Find<Button>(screen, "btnBuild").PerformClick();
            // Started only after Build, so a box shown by Build cannot be taken for the one Export
            // File raises.
            timer.Start();
            Find<Button>(screen, "btnExportFile").PerformClick();
            form.Close();

            // Exporting after a summary is expected to raise a message box titled Export File
            // instead of writing a file.
            Assert.Equal("Export File", strMessage);
        }

        [Fact]
        public void LeaveExportWritesTheLeaveRecordInItsFixedLayout()
        {
            CLanvatiaEmployee employee;
            CShift shift;
            SeedEmployeeWithClockings(out employee, out shift);
            CExportBatch batch = new CExportBatch();
            // The expected line takes the company number from the first batch in the list, not
            // necessarily this one.
            batch.CompanyNo = "7";
            batch.Save();
            // Leave type 1 is changed and saved; its LeaveType, Earning and MethodNr feed the
            // record.
            CLeaveType leaveType = new CLeaveType(1);
            leaveType.LeaveType = "L";
            leaveType.Earning = 5;
            leaveType.MethodNr = "2";
            leaveType.Save();
            CReasonCode reason = new CReasonCode();
            reason.Code = "FLU";
            reason.Save();
            // One leave record over Day1 to Day1 + 2, 3 days, with a doctor's note.
            CLeave leave = new CLeave();
            leave.ReasonCodeID = reason.ReasonCodeID;
            leave.LanvatiaEmployeeID = employee.LanvatiaEmployeeID;
            leave.LeaveTypeID = 1;
            leave.LeaveLineNr = "1";
            leave.LeaveTakenFrom = Day1;
            leave.LeaveTakenTo = Day1.AddDays(2);
            leave.DaysTaken = 3;
            leave.NoteRecieved = true;
            leave.LeaveRefNr = "R1";
            leave.DoctorName = "Dr X";
            leave.DoctorPracticeNr = "P9";
            leave.Comments = "Flu";
            leave.Save();
            // The file goes to the temporary folder under a GUID name.
            string strPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");

            Form form = new Form();
            ucExportLeave screen = new ucExportLeave();
            form.Controls.Add(screen);
            form.Show();
            Find<DateTimePicker>(screen, "dtpStart").Value = Day1;
            Find<DateTimePicker>(screen, "dtpEnd").Value = Day1.AddDays(2);
            // Built in the screen's default mode, which writes leave records rather than the
            // summary.
            Find<Button>(screen, "btnBuild").PerformClick();
            // Armed before the click, because Export File opens a modal Save As dialog.
            AnswerSaveDialog(strPath);
            Find<Button>(screen, "btnExportFile").PerformClick();
            // The screen stays usable after the file is written.
            Assert.True(form.Enabled);
            // The form is closed before the file is read.
            form.Close();

            // The company number is the first batch's, whichever test made it.
            Assert.Equal("D" + new CExportBatchList()[0].CompanyNo + "@1E042    L052 ANN2024030420240306000000003+Y" + "R1".PadRight(15) + "Dr X".PadRight(20) + "P9".PadRight(15) + "Flu".PadRight(49) + "Z" + Environment.NewLine, File.ReadAllText(strPath));
        }
    }
}
