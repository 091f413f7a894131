/*
 * Drives the report and statistics screens as a user would, against the shared "Database"
 * collection. Private controls are reached by reflection, and each screen sits in a visible
 * HostForm. The tests click buttons and pump the message loop until a busy flag or background
 * worker clears. Then they read the screen's report table or its header dictionary. The seed
 * helpers save departments, shifts, groups, employees and clockings. After that they log the
 * current user in again and reload g_GlobalData's lists, so the screens' combos see the new rows.
 * Modal dialogs and message boxes are answered by WinForms timers that tick inside the modal
 * loops.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LANVATIA.Class.CustomEntities;
using LANVATIA.Class.Global;
using LANVATIA.Reports;
using LANVATIA.Stats.ucGraphs;
using Xunit;

namespace LANVATIA.Tests
{
    /// <summary>
    /// The report and statistics screens, driven through their own controls, on a department with
    /// one shift (08:00-17:00, 30 minutes fixed lunch, overtime at 1.5) and two employees: R1
    /// clocks Monday 08:00-17:00 and Tuesday 08:00-18:00, R2 never clocks.
    /// </summary>
    [Collection("Database")]
    public class ReportsTests
    {
        /// <summary>
        /// A fixed Monday; Seed clocks R1 on this day and the two after it, and most previews run
        /// from it.
        /// </summary>
        private static readonly DateTime Monday = new DateTime(2024, 3, 4);
        /// <summary>
        /// Stays null until Seed runs; the constructor uses it as the only sign that seeding is
        /// done.
        /// </summary>
        private static CLanvatiaDepartment s_objDepartment;
        /// <summary>
        /// Cache for SeedRules, so the Pairs Rules department is created once however many tests
        /// ask for it.
        /// </summary>
        private static CLanvatiaDepartment s_objRules;
        /// <summary>
        /// Set, together with s_objClerk, the first time AsDepartmentClerk runs; its null value is
        /// the sign that the clerk departments still need creating.
        /// </summary>
        private static CLanvatiaDepartment s_objClerkTopKid;
        private static CLanvatiaUser s_objClerk;

        /// <summary>
        /// xUnit makes a new instance for every test, so the seed data lives in static fields and
        /// Seed runs only for the first test in the process. The fixture argument is not read here.
        /// </summary>
        public ReportsTests(DatabaseFixture fixture)
        {
            if (s_objDepartment == null)
                Seed();
        }

        [Fact]
        public void AttendanceRegisterGivesEachDayHoursLessLunchOrAbsent()
        {
            // Monday 08:00-17:00 is 540 minutes less 30 fixed lunch, which gives 8:30. Tuesday
            // 08:00-18:00 is 600 less 30, which gives 9:30. The row holds User ID, name and
            // department, then one column per day.
            DataTable dt = Preview(new ucAttendanceRegister(), "ReportDatatable", Monday, Monday.AddDays(1));

            Assert.Equal(new object[] { "R1", "Present Employee", "Reports", "8:30", "9:30" }, dt.Select("[User ID] = 'R1'")[0].ItemArray);
            // R2 has no clockings, so after the three identity columns every day reads "Absent".
            Assert.Equal(new object[] { "Absent", "Absent" }, dt.Select("[User ID] = 'R2'")[0].ItemArray.Skip(3));
        }

        [Fact]
        public void DailyRegisterListsWhoIsPresentAtTheChosenTime()
        {
            // Runs Tuesday only, with the start hour set to 09. R1 is inside his 08:00-18:00 pair
            // at 09:00, and R2 never clocks.
            DataTable dt = Preview(new ucDailyAttendanceRegister(), "ReportDataTable", Monday.AddDays(1), Monday.AddDays(1), strHour: "09");

            Assert.Equal("YES", dt.Select("Employee = 'R1. Present Employee'")[0]["Present"]);
            Assert.Equal("NO", dt.Select("Employee = 'R2. Absent Employee'")[0]["Present"]);
        }

        [Fact]
        public void DailyRegisterAtMidnightListsAnEmployeeWhoseDepartmentEndedTheDayBefore()
        {
            // A department and an employee whose employment and department link both end on
            // Monday. The report is later run for Tuesday from 00:00.
            CLanvatiaDepartment objDepartment = new CLanvatiaDepartment { Name = "Daily Leavers", DisplayName = "Daily Leavers" };
            objDepartment.Save();
            new CLanvatiaUserLanvatiaDepartment { LanvatiaUserID = g_Login.CurrentUser.LanvatiaUserID, LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID }.Save();
            // Logging in again reloads the current user's department access, so the new access row
            // is seen by the print tab's department combo.
            g_Login.Login(new CLanvatiaUser(g_Login.CurrentUser.LanvatiaUserID));
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee { ClockSystemCode = "DL1", ClockSystemID = "DL1", FirstnameAndSurname = "Leaving Employee" };
            objEmployee.Save();
            new CLanvatiaEmployeeEmployementHistory { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, Date_FromEmployed = new DateTime(2024, 1, 1), Date_ToEmployed = Monday }.Save();
            new CLanvatiaDepartmentLanvatiaEmployee { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID, Date_From = new DateTime(2024, 1, 1), Date_To = Monday }.Save();
            // The cached department list is replaced before LoadAllLists, so the new department is
            // included when the lists are rebuilt.
            g_GlobalData.LanvatiaDepartmentList = new CLanvatiaDepartmentList();
            g_GlobalData.LoadAllLists();

            DataTable dt;
            // Any message box the build raises is answered with its first button; its text is
            // collected but not checked.
            using (AnswerMessageBoxes(new List<string>()))
                dt = Preview(new ucDailyAttendanceRegister(), "ReportDataTable", Monday.AddDays(1), Monday.AddDays(1), objDepartment: objDepartment);

            // The employee must still be listed, under the department whose link ended the day
            // before the report day.
            Assert.Equal("Daily Leavers", dt.Select("Employee = 'DL1. Leaving Employee'")[0]["Department"]);
        }

        [Fact]
        public void EmployeeReportAndSummaryTotalTheSameShiftAndOvertimeHours()
        {
            ucEmployeeTransactionList objReport = new ucEmployeeTransactionList();
            // Turns on grand totals and the shift and overtime columns on the print tab; the field
            // names are used exactly as the controls are declared.
            foreach (string strOption in new[] { "cbShowGrandTotals", "cbShowShfitColumns", "cbShowOvertimeColumns" })
                Get<CheckBox>(Get<ucPrinting>(objReport, "printReport"), strOption).Checked = true;
            // The expected totals split the day at the 9-hour shift length. Tuesday's 600 minutes
            // less 30 lunch is 570: 540 go to the shift and 30 to overtime. Monday gives 510 shift
            // minutes, so the shift total is 510 + 540 = 1050, which is 17:30.
            DataRow drReport = Preview(objReport, "ReportDataTable", Monday, Monday.AddDays(1)).Select("Code = 'R1' and Name = 'Grand Total:'")[0];
            // The summary uses its own column name for the same overtime, "O/Time 1.5" rather than
            // "O/Time 1.50", and adds a Total column.
            DataRow drSummary = Preview(new TransactionExport(), "ReportDataTable", Monday, Monday.AddDays(1)).Select("Code = 'R1'")[0];

            Assert.Equal("17:30", drReport["Reports day"]);
            Assert.Equal("00:30", drReport["O/Time 1.50"]);
            Assert.Equal("17:30", drSummary["Reports day"]);
            Assert.Equal("00:30", drSummary["O/Time 1.5"]);
            // Shift 17:30 plus overtime 0:30 must equal the register's 8:30 + 9:30.
            Assert.Equal("18:00", drSummary["Total"]);
        }

        [Fact]
        public void SecondClockingPairAfterTheShiftIsAllOvertime()
        {
            // 07:00-16:40 and 16:50-17:50 on the 08:00-17:00 shift: 640 minutes less 30 lunch is the
            // 9-hour shift and 1:10 overtime
            CLanvatiaDepartment objDepartment = SeedRules();
            // SeedRules' shift counts clock-ins up to 60 minutes before 08:00, so the 07:00
            // clock-in counts from 07:00.
            DateTime dtDay = new DateTime(2024, 4, 25);
            Clock(dtDay.AddHours(7), dtDay.AddMinutes(16 * 60 + 40), "Pairs1");
            Clock(dtDay.AddMinutes(16 * 60 + 50), dtDay.AddMinutes(17 * 60 + 50), "Pairs1");
            ucEmployeeTransactionList objReport = new ucEmployeeTransactionList();
            foreach (string strOption in new[] { "cbShowGrandTotals", "cbShowShfitColumns", "cbShowOvertimeColumns" })
                Get<CheckBox>(Get<ucPrinting>(objReport, "printReport"), strOption).Checked = true;
            // Only that one day is run on the Pairs Rules department, and the Grand Total row of
            // Pairs1 is read.
            DataRow dr = Preview(objReport, "ReportDataTable", dtDay, dtDay, objDepartment: objDepartment).Select("Code = 'Pairs1' and Name = 'Grand Total:'")[0];

            Assert.Equal("09:00", dr["Pairs day"]);
            Assert.Equal("01:10", dr["O/Time 1.50"]);
        }

        [Fact]
        public void BasicEmployeeReportTotalsWhatTheBasicSummaryGivesPerDay()
        {
            ucBasicEmployeeReport objReport = new ucBasicEmployeeReport();
            Get<CheckBox>(Get<ucPrinting>(objReport, "printReport"), "cbShowGrandTotals").Checked = true;
            DataTable dtReport = Preview(objReport, "ReportDataTable", Monday, Monday.AddDays(1));
            DataTable dtSummary = Preview(new ucBasicEmployeeSummary(), "ReportDataTable", Monday, Monday.AddDays(1));

            // With grand totals on, the report's Total row must hold both days together: 8:30 +
            // 9:30 = 18:00.
            Assert.Equal("18:00", dtReport.Select("Code = 'Total'")[0]["Total Time"]);
            // The summary gives a Total row for each day, in order, and these must add up to the
            // report's figure.
            Assert.Equal(new[] { "8:30", "9:30" }, dtSummary.Select("Code = 'Total'").Select(x => x["Total Time"]));
        }

        [Fact]
        public void CsvExportHasAHeaderAndOneLinePerReportRow()
        {
            ucAttendanceRegister objScreen = new ucAttendanceRegister();
            DataTable dt = Preview(objScreen, "ReportDatatable", Monday, Monday.AddDays(1));
            // The old file is deleted first, so the lines read below can only come from this
            // export.
            string strFile = Path.Combine(Path.GetTempPath(), "ReportsTests.csv");
            File.Delete(strFile);

            using (AnswerDialogs(strFile))
                typeof(ucAttendanceRegister).GetMethod("btnExport_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objScreen, new object[] { null, EventArgs.Empty });

            string[] lines = File.ReadAllLines(strFile);
            // The first line must be the report's column names joined by commas. The total is one
            // line per row plus that header.
            Assert.Equal(string.Join(",", dt.Columns.Cast<DataColumn>().Select(x => x.ColumnName)), lines[0]);
            Assert.Equal(dt.Rows.Count + 1, lines.Length);
        }

        [Fact]
        public void PrintSendsTheReportToThePrinter()
        {
            // The test counts the files already in this folder before printing and then waits for
            // a new one to appear.
            string strPdf = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            int intBefore = Directory.Exists(strPdf) ? Directory.GetFiles(strPdf).Length : 0;

            ucAttendanceRegister objScreen = new ucAttendanceRegister();
            using (AnswerDialogs(null))
                Preview(objScreen, "ReportDatatable", Monday, Monday.AddDays(1), "btnPrint");

            // The file can appear after the print call returns, so Pump polls for up to 60 seconds
            // before failing.
            Pump(() => Directory.Exists(strPdf) && Directory.GetFiles(strPdf).Length > intBefore);
        }

        [Fact]
        public void JobCostingReportNamesBioStarClockingsByEventNumber()
        {
            // BioStar user 7101 clocks as 9301 (TB_EVENT_LOG.nUserID is TB_USER.sUserID); user 9301 clocks as 7101
            DateTime dtDay = new DateTime(2024, 4, 15);
            // Midnight of the day as whole seconds since the Unix epoch. Each clocking adds its
            // minutes times 60, so 480 gives 08:00.
            long lngDay = (long)(dtDay - new DateTime(1970, 1, 1)).TotalSeconds;
            // The two users' nUserIdn and sUserID values are crossed, so a lookup by the wrong
            // column would give the other person.
            new CAccess().ExecuteInsert("INSERT INTO TB_USER (nUserIdn, sUserID, sUserName, nDepartmentIdn, nStartDate, nEndDate) VALUES (7101, '9301', 'Wendy Welder', 0, 0, 0)");
            new CAccess().ExecuteInsert("INSERT INTO TB_USER (nUserIdn, sUserID, sUserName, nDepartmentIdn, nStartDate, nEndDate) VALUES (9301, '7101', 'Other Person', 0, 0, 0)");
            // Clock In 08:00, job 7 at 10:00, job 8 at 13:30, Clock Out 15:00
            int intLogID = 7101;
            // Each tuple is (minutes after midnight, nTNAEvent), and the log ids count up from
            // 7101 in this order.
            foreach (Tuple<int, int> clocking in new[] { Tuple.Create(480, 0), Tuple.Create(600, 7), Tuple.Create(810, 8), Tuple.Create(900, 1) })
                new CAccess().ExecuteInsert("INSERT INTO TB_EVENT_LOG (nEventLogIdn, nDateTime, nReaderIdn, nUserID, nTNAEvent) VALUES (" + intLogID++ + ", " + (lngDay + clocking.Item1 * 60) + ", 1, 9301, " + clocking.Item2 + ")");
            SyncBioStar();

            // Event Setup: number 7 becomes a new code "Welding", number 8 is deleted
            edit_forms.edit_TnAEvents objEvents = new edit_forms.edit_TnAEvents();
            // Both delete confirmations are answered by the AnswerDialogs timer. Event 7 is
            // deleted before being added again with the new description.
            using (Form frm = Host(objEvents))
            {
                ListView lv = Get<ListView>(objEvents, "lvEvents");
                using (AnswerDialogs(null))
                    foreach (string strNumber in new[] { "7", "8" })
                    {
                        // Each event must be selected before Delete, because the click acts on the
                        // list's selection.
                        lv.Items.Cast<ListViewItem>().First(x => x.Text == strNumber).Selected = true;
                        Get<Button>(objEvents, "btnDelete").PerformClick();
                    }
                Get<Button>(objEvents, "btnAdd").PerformClick();
                Get<TextBox>(objEvents, "txtNumber").Text = "7";
                Get<TextBox>(objEvents, "txtDescription").Text = "Welding";
                Get<Button>(objEvents, "btnSave").PerformClick();
            }

            // The expected rows are 08:00-10:00, which is 2:00 as Clock In; 10:00-13:30, which is
            // 3:30 under the new description of event 7; and 13:30-15:00, which is 1:30. Event 8
            // no longer has a setup row, so its row shows the bare number.
            Assert.Equal(new[] { "9301 Wendy Welder Clock In 2:00", "9301 Wendy Welder Welding 3:30", "9301 Wendy Welder 8 1:30" }, JobCosting(dtDay, "9301"));
        }

        [Fact]
        public void JobCostingTakesAClockOutAsCorrectedInBioStar()
        {
            // BioStar user 7201 clocks in at 08:00 and out at 17:00; BioStar corrects the clock-out to
            // 16:00 before the sync
            DateTime dtDay = new DateTime(2024, 4, 18);
            long lngDay = (long)(dtDay - new DateTime(1970, 1, 1)).TotalSeconds;
            new CAccess().ExecuteInsert("INSERT INTO TB_USER (nUserIdn, sUserID, sUserName, nDepartmentIdn, nStartDate, nEndDate) VALUES (7201, '7201', 'Pairs Costing', 0, 0, 0)");
            new CAccess().ExecuteInsert("INSERT INTO TB_EVENT_LOG (nEventLogIdn, nDateTime, nReaderIdn, nUserID, nTNAEvent) VALUES (7201, " + (lngDay + 8 * 3600) + ", 1, 7201, 0)");
            new CAccess().ExecuteInsert("INSERT INTO TB_EVENT_LOG (nEventLogIdn, nDateTime, nReaderIdn, nUserID, nTNAEvent) VALUES (7202, " + (lngDay + 17 * 3600) + ", 1, 7201, 1)");
            // A modify row with the same nEventLogIdn, 7202, carries a clock-out at 16:00 in place
            // of the logged 17:00.
            new CAccess().ExecuteInsert("INSERT INTO TB_EVENT_LOG_MODIFY (nEventLogIdn, nDateTime, nReaderIdn, nUserID, nTNAEvent, nFlag) VALUES (7202, " + (lngDay + 16 * 3600) + ", 1, 7201, 1, 1)");
            SyncBioStar();

            // With the corrected clock-out the pair runs 08:00-16:00, which gives 8:00, not 9:00.
            Assert.Equal(new[] { "7201 Pairs Costing Clock In 8:00" }, JobCosting(dtDay, "7201"));
        }

        [Fact]
        public void CustomizedReportFieldAppearsAboveTheEmployee()
        {
            ucCustomizeReportFields objFields = new ucCustomizeReportFields();
            DataGridView dgv = Get<DataGridView>(objFields, "dgvFields");
            // Column 1 of the fifth field row takes the title, and column 2 takes the employee
            // field it shows.
            dgv.Rows[4].Cells[1].Value = "ID Number";
            dgv.Rows[4].Cells[2].Value = "IDNumber";
            bool blnClosed = false;
            // Closed is expected only after a save that succeeds; the duplicate-title test relies
            // on it staying false.
            objFields.Closed += () => blnClosed = true;
            using (Form frm = Host(objFields))
                Get<Button>(objFields, "btnSave").PerformClick();
            Assert.True(blnClosed);

            ucBasicEmployeeReport objReport = new ucBasicEmployeeReport();
            Preview(objReport, "ReportDataTable", Monday, Monday.AddDays(1));
            int intEmployeeID = new CLanvatiaEmployeeList().First(x => x.ClockSystemCode == "R1").LanvatiaEmployeeID;
            // dictUserDataKeyValues is keyed by employee id. The ID number R1 was seeded with must
            // appear under the new title.
            Assert.Equal("7001015000080", Get<Dictionary<int, Dictionary<string, string>>>(objReport, "dictUserDataKeyValues")[intEmployeeID]["ID Number"]);
        }

        [Fact]
        public void DepartmentStatisticsMatchTheRegister()
        {
            ucGraphDepartments objScreen = new ucGraphDepartments();
            Get<DateTimePicker>(objScreen, "dtpStart").Value = Monday;
            Get<DateTimePicker>(objScreen, "dtpEnd").Value = Monday.AddDays(1);
            // The statistics screen is built from its own date pickers, not from a print tab.
            using (Form frm = Host(objScreen))
                Get<Button>(objScreen, "btnBuild").PerformClick();

            DataTable dt = (DataTable)Get<DataGridView>(objScreen, "dgvStats").DataSource;
            // The department's hours must be the register's 8:30 + 9:30 = 18:00.
            Assert.Equal("18:00", dt.Select("Department = 'Reports'")[0]["Hours"]);
        }

        [Fact]
        public void AttendanceRegisterShowsFortyMinutesAsFortyMinutes()
        {
            // Tuesday 08:00-18:10: 9 h 40 less lunch
            DateTime dtDay = new DateTime(2024, 4, 16);
            // 08:00-18:10 is 610 minutes; less the 30-minute lunch that leaves 580, which must
            // read 9:40 and not a decimal fraction of an hour.
            Clock(dtDay.AddHours(8), dtDay.AddHours(18).AddMinutes(10));

            DataTable dt = Preview(new ucAttendanceRegister(), "ReportDatatable", dtDay, dtDay);

            Assert.Equal("9:40", dt.Select("[User ID] = 'R1'")[0].ItemArray.Last());
        }

        [Fact]
        public void DayShorterThanShiftPlusLunchLosesOnlyTheLunch()
        {
            // Monday 08:00-17:15 on the 08:00-17:00 shift: 555 minutes less 30 minutes lunch, as the
            // Employee Report gives it
            DateTime dtDay = new DateTime(2024, 4, 15);
            // 08:00-17:15 is 555 minutes; taking off only the 30-minute lunch leaves 525, which is
            // 8:45.
            Clock(dtDay.AddHours(8), dtDay.AddHours(17).AddMinutes(15));

            DataTable dt = Preview(new ucBasicEmployeeReport(), "ReportDataTable", dtDay, dtDay);

            Assert.Equal("8:45", dt.Select("Code = 'R1'")[0]["Total Time"]);
        }

        [Fact]
        public void EmployeeWorkloadRequiresTheWeeklyHoursForAFullWeek()
        {
            SeedWorkloadDepartment();
            ucEmployeeEfficiency objScreen = new ucEmployeeEfficiency();
            Get<DateTimePicker>(objScreen, "dtpStart").Value = Monday;
            // Monday to Friday is exactly one week of the Workload group, whose allocation asks 40
            // hours per week.
            Get<DateTimePicker>(objScreen, "dtpEnd").Value = Monday.AddDays(4);
            using (Form frm = Host(objScreen))
                Get<Button>(objScreen, "btnBuild").PerformClick();

            DataTable dt = (DataTable)Get<DataGridView>(objScreen, "dgvStats").DataSource;
            Assert.Equal("40:00", dt.Select("Code = 'W1'")[0]["Hours Required"]);
        }

        [Fact]
        public void EmployeeWorkloadRequiresOnlyTheDaysOfTheTickedGroups()
        {
            // Monday to Saturday, 8 hours a day of the ticked Monday-Friday group; the unticked
            // Saturday group adds no day
            SeedRules();
            ucEmployeeEfficiency objScreen = new ucEmployeeEfficiency();
            // Monday to Saturday: five ticked weekdays at 8 hours each give 40:00, and the
            // Saturday group is linked to the rule with isActive false.
            Get<DateTimePicker>(objScreen, "dtpStart").Value = new DateTime(2024, 4, 22);
            Get<DateTimePicker>(objScreen, "dtpEnd").Value = new DateTime(2024, 4, 27);
            using (Form frm = Host(objScreen))
                Get<Button>(objScreen, "btnBuild").PerformClick();

            DataTable dt = (DataTable)Get<DataGridView>(objScreen, "dgvStats").DataSource;
            Assert.Equal("40:00", dt.Select("Code = 'Pairs1'")[0]["Hours Required"]);
        }

        [Fact]
        public void DailyRegisterForAllShowsEveryDepartmentAndPrintsTheDepartmentColumn()
        {
            SeedWorkloadDepartment();
            // Department unticked, as another report's print tab saves it
            CSetting.SetValue("Print_CheckedDepartment", g_Login.CurrentUser.LanvatiaUserID, "False");
            ucDailyAttendanceRegister objScreen = new ucDailyAttendanceRegister();
            ComboBox cb = Get<ComboBox>(objScreen, "cbDepartment");
            using (Form frm = Host(objScreen))
            {
                Get<TabControl>(objScreen, "tcMain").SelectedIndex = 0;
                Get<DateTimePicker>(objScreen, "dtpStart").Value = Monday;
                foreach (string strDepartment in new[] { "Reports", "All" })
                {
                    Pick(cb, strDepartment);
                    // Keeps the old table so the wait below can tell that a new table has been
                    // built.
                    DataTable dtBefore = objScreen.ReportDataTable;
                    Get<Button>(objScreen, "btnBuildReport").PerformClick();
                    // Waiting for both the new table and the idle worker avoids passing before the
                    // worker has even started.
                    Pump(() => objScreen.ReportDataTable != dtBefore && !Get<System.ComponentModel.BackgroundWorker>(objScreen, "bwMain").IsBusy);
                }
                // W1 belongs to Workload, not Reports, so the name can only be there if the All
                // build covered every department.
                Assert.Contains("W1. Workload Employee", objScreen.ReportDataTable.Rows.Cast<DataRow>().Select(x => (string)x["Employee"]));

                // The print tab is updated separately, with its own date and department, after the
                // Setup-tab builds.
                Get<TabControl>(objScreen, "tcMain").SelectedIndex = 1;
                ucPrinting objPrinting = Get<ucPrinting>(objScreen, "printReport");
                Get<DateTimePicker>(objPrinting, "dtpStart").Value = Monday;
                Pick(Get<ComboBox>(objPrinting, "cbDepartment"), "All");
                Get<Button>(objPrinting, "btnUpdateReport").PerformClick();
                Pump(() => !objPrinting.ShowBusy);
            }
            Assert.Contains("Department", objScreen.ReportDataTable.Columns.Cast<DataColumn>().Select(x => x.ColumnName));
            // The first header entry must name the department as "All".
            Assert.Equal("All", Get<Dictionary<int, Dictionary<string, string>>>(objScreen, "dictUserDataKeyValues")[0]["Department"]);
        }

        [Fact]
        public void CustomizeReportFieldsRefusesATitleAnotherFieldHas()
        {
            ucCustomizeReportFields objFields = new ucCustomizeReportFields();
            DataGridView dgv = Get<DataGridView>(objFields, "dgvFields");
            bool blnClosed = false;
            objFields.Closed += () => blnClosed = true;
            List<string> lstMessages = new List<string>();
            using (Form frm = Host(objFields))
            using (System.Windows.Forms.Timer tmr = AnswerMessageBoxes(lstMessages))
            {
                // Types the first field's title into the last field's title cell
                dgv.CurrentCell = dgv.Rows[dgv.RowCount - 1].Cells[1];
                // Typing into the editing control and then moving CurrentCell to another row
                // commits the edit, as leaving a cell does for a user.
                dgv.BeginEdit(true);
                dgv.EditingControl.Text = Convert.ToString(dgv.Rows[0].Cells[1].Value);
                dgv.CurrentCell = dgv.Rows[0].Cells[0];
                Get<Button>(objFields, "btnSave").PerformClick();
            }

            Assert.False(blnClosed);
            // Message texts are collected by AnswerMessageBoxes, which joins a message box's
            // string fields with "|", so Contains finds the phrase.
            Assert.Contains(lstMessages, x => x.Contains("already used by another field"));
            List<string> lstTitles = new CReportCustomFieldList().Select(x => x.Title).Where(x => x != "").ToList();
            // Non-empty titles stored in the database must still be distinct after the refused
            // save.
            Assert.Equal(lstTitles.Distinct().Count(), lstTitles.Count);
        }

        [Fact]
        public void SetupTabSelectsDataColouredWithoutPaintingForEver()
        {
            ucAttendanceRegister objScreen = new ucAttendanceRegister();
            // ucReportData is the Setup tab's shared control, so the paint handler and visibility
            // changes must be undone for later tests.
            ucReportData objData = Get<ucReportData>(objScreen, "ucReportData");
            DataGridView dgv = Get<DataGridView>(objData, "dgvResults");
            int intPaints = 0;
            // A grid that paints on and on is hidden after 200 paints, so the test ends
            PaintEventHandler objCount = delegate { if (++intPaints == 200) dgv.Visible = false; };
            dgv.Paint += objCount;
            try
            {
                using (Form frm = Host(objScreen))
                {
                    Get<TabControl>(objScreen, "tcMain").SelectedIndex = 0;
                    Get<DateTimePicker>(objData, "dtpStart").Value = Monday;
                    Get<DateTimePicker>(objData, "dtpEnd").Value = Monday.AddDays(1);
                    Get<Button>(objData, "btnSelect").PerformClick();
                    Pump(() => !Get<Label>(objData, "lblBusy").Visible);
                    // Pumps two more seconds after the busy label hides, which gives a grid that
                    // keeps repainting time to reach 200 paints.
                    DateTime dtWait = DateTime.Now.AddSeconds(2);
                    Pump(() => DateTime.Now > dtWait);
                }
            }
            finally
            {
                dgv.Paint -= objCount;
                dgv.Visible = true;
            }

            // At least one paint proves the grid was drawn; fewer than 200 shows that it settled.
            Assert.InRange(intPaints, 1, 199);
            // The first clock-in row (nTNAEvent 0) with a shift name must carry this back colour.
            DataGridViewRow row = dgv.Rows.Cast<DataGridViewRow>().First(x => x.Cells["nTNAEvent"].Value != null && x.Cells["nTNAEvent"].Value.ToString() == "0" && x.Cells["Shift"].Value.ToString() != "");
            Assert.Equal(System.Drawing.ColorTranslator.FromHtml("#DAEDD8"), row.DefaultCellStyle.BackColor);
        }

        [Fact]
        public void SecondPreviewShowsTheNewReport()
        {
            ucAttendanceRegister objScreen = new ucAttendanceRegister();
            ucPrinting objPrinting = Get<ucPrinting>(objScreen, "printReport");
            // The first preview covers Monday only; the second covers Monday and Tuesday on the
            // same screen.
            Preview(objScreen, "ReportDatatable", Monday, Monday);
            object objFirst = objPrinting.PrintDocument;

            // The second preview lays out its own pages, which is when "Building Report" closes
            DataTable dt = Preview(objScreen, "ReportDatatable", Monday, Monday.AddDays(1));

            // The second preview must make a new PrintDocument, and the preview control must show
            // that new one, not the first.
            Assert.NotSame(objFirst, objPrinting.PrintDocument);
            Assert.Same(objPrinting.PrintDocument, Get<PrintPreviewControl>(objPrinting, "ppcPreview").Document);
            // Column 4 is the second day, Tuesday, at 9:30, which only the second, two-day table
            // has.
            Assert.Equal("9:30", dt.Select("[User ID] = 'R1'")[0][4]);
        }

        [Fact]
        public void RoundUpLeavesAClockOutAlreadyOnAStep()
        {
            // Shift 08:00-17:00 whose end rounds up to 15 minutes: in at 07:45, out at 17:00
            CLanvatiaDepartment objDepartment = new CLanvatiaDepartment { Name = "Setup Round Up", DisplayName = "Setup Round Up" };
            objDepartment.Save();
            // This shift has no lunch and rounds its end up to steps of 15 minutes. The 07:45
            // clock-in lies within its 30 minutes before start.
            CShift objShift = new CShift { Name = "Setup Round Up", Time_ShiftStart = new DateTime(1900, 1, 1, 8, 0, 0), Time_ShiftEnd = new DateTime(1900, 1, 1, 17, 0, 0), Include_IfMinutesBeforeStart = 30,
                To_ShiftRoundingID = 2, To_ShiftRoundingMinutes = 15, SalaryMultiplier = 1, SalaryMultiplier_Overtime = 1.5m, Date_ActiveFrom = new DateTime(2024, 1, 1), Date_ActiveTo = new DateTime(1900, 1, 1) };
            objShift.Save();
            CGroup objGroup = new CGroup { Name = "Setup Round Up", Day_Monday = true, WorkDay_Monday = true };
            objGroup.Save();
            new CShiftGroup(objShift.ShiftID, objGroup.GroupID) { isEnabled = true }.Save();
            CGroupAllocation objAllocation = new CGroupAllocation { LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID, HoursRequiredIntervalID = 1, HoursRequired = 8 };
            objAllocation.Save();
            new CGroupGroupAllocation(objAllocation.GroupAllocationID, objGroup.GroupID) { isActive = true }.Save();
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee { ClockSystemCode = "SetupR", ClockSystemID = "7001", FirstnameAndSurname = "Setup Rounded" };
            objEmployee.Save();
            new CLanvatiaEmployeeEmployementHistory { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, Date_FromEmployed = new DateTime(2024, 1, 1), Date_ToEmployed = new DateTime(1900, 1, 1) }.Save();
            new CLanvatiaDepartmentLanvatiaEmployee { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID, Date_From = new DateTime(2024, 1, 1), Date_To = new DateTime(1900, 1, 1) }.Save();
            // Access is granted and the user logged in again before reloading the lists, so the
            // new department is in the print tab's combo.
            new CLanvatiaUserLanvatiaDepartment { LanvatiaUserID = g_Login.CurrentUser.LanvatiaUserID, LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID }.Save();
            g_Login.Login(new CLanvatiaUser(g_Login.CurrentUser.LanvatiaUserID));
            DateTime dtDay = new DateTime(2024, 8, 5);
            new CLogEntry { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, LoggedTime = dtDay.AddHours(7.75), LogEntryEventID = 1, ReaderName = "Door" }.Save();
            new CLogEntry { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, LoggedTime = dtDay.AddHours(17), LogEntryEventID = 2, ReaderName = "Door" }.Save();
            g_GlobalData.LanvatiaDepartmentList = new CLanvatiaDepartmentList();
            g_GlobalData.LoadAllLists();

            DataTable dt = Preview(new ucAttendanceRegister(), "ReportDatatable", dtDay, dtDay, objDepartment: objDepartment);

            // 07:45 to 17:00 is 555 minutes, which is 9:15. A clock-out pushed on to 17:15 would
            // give 9:30.
            Assert.Equal("9:15", dt.Select("[User ID] = 'SetupR'")[0].ItemArray.Last());
        }

        [Fact]
        public void AttendanceRegisterCountsTheLastDayOfEmployment()
        {
            // Employed until Monday 5 August 2024, on which day the employee clocks 08:00-17:00
            DateTime dtDay = new DateTime(2024, 8, 5);
            CLanvatiaDepartment objDepartment = new CLanvatiaDepartment { Name = "Final Last Day", DisplayName = "Final Last Day" };
            objDepartment.Save();
            CShift objShift = new CShift { Name = "Final Last Day", Time_ShiftStart = new DateTime(1900, 1, 1, 8, 0, 0), Time_ShiftEnd = new DateTime(1900, 1, 1, 17, 0, 0), Include_IfMinutesBeforeStart = 30,
                SalaryMultiplier = 1, SalaryMultiplier_Overtime = 1.5m, Date_ActiveFrom = new DateTime(2024, 1, 1), Date_ActiveTo = new DateTime(1900, 1, 1) };
            objShift.Save();
            CGroup objGroup = new CGroup { Name = "Final Last Day", Day_Monday = true, WorkDay_Monday = true };
            objGroup.Save();
            new CShiftGroup(objShift.ShiftID, objGroup.GroupID) { isEnabled = true }.Save();
            CGroupAllocation objAllocation = new CGroupAllocation { LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID, HoursRequiredIntervalID = 1, HoursRequired = 8 };
            objAllocation.Save();
            new CGroupGroupAllocation(objAllocation.GroupAllocationID, objGroup.GroupID) { isActive = true }.Save();
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee { ClockSystemCode = "Final1", ClockSystemID = "7900", FirstnameAndSurname = "Final Leaver" };
            objEmployee.Save();
            // Date_ToEmployed is the report day itself, while the department link stays open with
            // the 1900 date used by the other seeds.
            new CLanvatiaEmployeeEmployementHistory { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, Date_FromEmployed = new DateTime(2024, 1, 1), Date_ToEmployed = dtDay }.Save();
            new CLanvatiaDepartmentLanvatiaEmployee { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID, Date_From = new DateTime(2024, 1, 1), Date_To = new DateTime(1900, 1, 1) }.Save();
            new CLanvatiaUserLanvatiaDepartment { LanvatiaUserID = g_Login.CurrentUser.LanvatiaUserID, LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID }.Save();
            g_Login.Login(new CLanvatiaUser(g_Login.CurrentUser.LanvatiaUserID));
            new CLogEntry { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, LoggedTime = dtDay.AddHours(8), LogEntryEventID = 1, ReaderName = "Door" }.Save();
            new CLogEntry { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, LoggedTime = dtDay.AddHours(17), LogEntryEventID = 2, ReaderName = "Door" }.Save();
            g_GlobalData.LanvatiaDepartmentList = new CLanvatiaDepartmentList();
            g_GlobalData.LoadAllLists();

            DataTable dt = Preview(new ucAttendanceRegister(), "ReportDatatable", dtDay, dtDay, objDepartment: objDepartment);

            // 08:00-17:00 on a shift with no lunch must count in full as 9:00 on the last day of
            // employment.
            Assert.Equal("9:00", dt.Select("[User ID] = 'Final1'")[0].ItemArray.Last());
        }

        [Fact]
        public void NewUsersFirstBuildOnTheSetupTabTakesThePrintTabsDefaults()
        {
            // The admin's preview leaves the shared Setup tab on Reports, Monday; then a user who
            // never pressed Preview (no Print_ setting saved) logs in
            Preview(new ucAttendanceRegister(), "ReportDatatable", Monday, Monday);
            CLanvatiaUser objUser = new CLanvatiaUser { Username = "Defaults New User" };
            objUser.Save();
            // The new user gets access to Reports only and has no saved Print_ settings.
            new CLanvatiaUserLanvatiaDepartment { LanvatiaUserID = objUser.LanvatiaUserID, LanvatiaDepartmentID = s_objDepartment.LanvatiaDepartmentID }.Save();
            int intAdminID = g_Login.CurrentUser.LanvatiaUserID;
            g_Login.Login(new CLanvatiaUser(objUser.LanvatiaUserID));
            try
            {
                foreach (Type typScreen in new[] { typeof(ucEmployeeTransactionList), typeof(ucBasicEmployeeReport), typeof(ucBasicEmployeeSummary) })
                {
                    Control objScreen = (Control)Activator.CreateInstance(typScreen);
                    // Each build must raise no message box, and each screen must end on tab 1.
                    Assert.Empty(Build(objScreen));
                    Assert.Equal(1, Get<TabControl>(objScreen, "tcMain").SelectedIndex);
                }
            }
            finally
            {
                // The admin is restored even when an assertion fails, because later tests use
                // g_Login.CurrentUser as the admin.
                g_Login.Login(new CLanvatiaUser(intAdminID));
            }
        }

        [Fact]
        public void PrintTabOffersTheUsersDepartmentsAndOnlyTheirEmployees()
        {
            AsDepartmentClerk(delegate
            {
                ucPrinting objPrinting = Get<ucPrinting>(new ucAttendanceRegister(), "printReport");
                // The clerk's combo lists Clerk Top, then its child Clerk Top Kid, then Clerk
                // Child. Clerk Parent has no access row and is not listed.
                Assert.Equal(new[] { "Clerk Top", "Clerk Top Kid", "Clerk Child" }, Get<ComboBox>(objPrinting, "cbDepartment").Items.Cast<object>().Select(x => x.ToString()));
                // Only the worker of Clerk Child, which has its own access row, is offered; the
                // worker of Clerk Top Kid is not.
                Assert.Equal(new[] { "Clerk Child Worker" }, Get<ComboBox>(objPrinting, "cbEmployee").Items.Cast<object>().Select(x => x.ToString()));
            });
        }

        [Fact]
        public void AttendanceRegisterOfAListedDepartmentWithoutAccessIsEmpty()
        {
            AsDepartmentClerk(delegate
            {
                // Clerk Top Kid is in the combo only as Clerk Top's child; without an access row
                // of its own it must give no rows.
                DataTable dt = Preview(new ucAttendanceRegister(), "ReportDatatable", Monday, Monday, objDepartment: s_objClerkTopKid);
                Assert.Empty(dt.Rows);
            });
        }

        [Fact]
        public void BuildOnTheSetupTabBuildsOnlyTheScreenShown()
        {
            // Leaves the shared Setup tab with a built selection before the four screens are
            // created.
            Preview(new ucAttendanceRegister(), "ReportDatatable", Monday, Monday);
            // Four report screens opened one after the other, as frmMain opens them; the last is shown
            Control[] arrScreens = { new ucEmployeeTransactionList(), new ucBasicEmployeeReport(), new ucBasicEmployeeSummary(), new ucAttendanceRegister() };

            // Only the last screen is hosted and built, as the screen shown.
            Assert.Empty(Build(arrScreens[3]));

            // The three screens opened before it must stay on tab 2, untouched by the build, while
            // the built one ends on tab 1.
            Assert.Equal(new[] { 2, 2, 2, 1 }, arrScreens.Select(x => Get<TabControl>(x, "tcMain").SelectedIndex));
        }

        [Fact]
        public void AttendanceRegisterPrintHeaderNamesTheDepartmentAndTheEmployee()
        {
            ucAttendanceRegister objScreen = new ucAttendanceRegister();
            ucPrinting objPrinting = Get<ucPrinting>(objScreen, "printReport");
            Preview(objScreen, "ReportDatatable", Monday, Monday);
            Dictionary<int, Dictionary<string, string>> dictHeader = Get<Dictionary<int, Dictionary<string, string>>>(objScreen, "dictUserDataKeyValues");
            // The first two header entries must name the department and the employee, with "All"
            // employees for a department print.
            Assert.Equal(new[] { "Department Reports", "Employee All" }, dictHeader[0].Take(2).Select(x => x.Key + " " + x.Value));

            using (Form frm = Host(objScreen))
            {
                Get<RadioButton>(objPrinting, "rbEmployee").Checked = true;
                Pick(Get<ComboBox>(objPrinting, "cbEmployee"), "Present Employee");
                Get<Button>(objPrinting, "btnUpdateReport").PerformClick();
                Pump(() => !objPrinting.ShowBusy);
            }
            // dictHeader is the reference taken before the update, so the new values must land in
            // that same dictionary.
            Assert.Equal(new[] { "Department All", "Employee Present Employee" }, dictHeader[0].Take(2).Select(x => x.Key + " " + x.Value));
        }

        [Fact]
        public void NextPageAndExportBeforeAnyBuildDoNothing()
        {
            ucBasicEmployeeSummary objScreen = new ucBasicEmployeeSummary();
            TabControl tc = Get<TabControl>(objScreen, "tcMain");
            using (Form frm = Host(objScreen))
            {
                // Both clicks come before any build has run, and the test passes if neither of
                // them throws.
                tc.SelectedIndex = 2;
                Application.DoEvents();
                Get<Button>(Get<ucPrinting>(objScreen, "printReport"), "btnPageNext").PerformClick();
                tc.SelectedIndex = 1;
                Application.DoEvents();
                Get<Button>(objScreen, "btnExport").PerformClick();
            }
        }

        /// <summary>
        /// Sets the screen's print tab to the department, dates and times, clicks Preview (or the given
        /// button) and waits until the preview has been laid out; returns the screen's report table
        /// </summary>
        private static DataTable Preview(Control objScreen, string strTable, DateTime dtFrom, DateTime dtTo, string strButton = "btnUpdateReport", string strHour = "00", CLanvatiaDepartment objDepartment = null)
        {
            ucPrinting objPrinting = Get<ucPrinting>(objScreen, "printReport");
            // The start time is strHour:00 and the end is 23:59, so a one-day preview covers the
            // whole day unless an hour is given.
            objPrinting.StartHour = strHour;
            objPrinting.StartMinute = "00";
            objPrinting.EndHour = "23";
            objPrinting.EndMinute = "59";
            Get<DateTimePicker>(objPrinting, "dtpStart").Value = dtFrom;
            Get<DateTimePicker>(objPrinting, "dtpEnd").Value = dtTo;
            Get<RadioButton>(objPrinting, "rbDepartment").Checked = true;
            foreach (string strColumn in new[] { "cbxUserId", "cbxName", "cbxDepartment" })
                Get<CheckBox>(objPrinting, strColumn).Checked = true;
            ComboBox cb = Get<ComboBox>(objPrinting, "cbDepartment");
            // First throws if the department is missing from the combo, so the seeding must have
            // logged in again and reloaded the lists.
            cb.SelectedItem = cb.Items.OfType<CLanvatiaDepartment>().First(x => x.LanvatiaDepartmentID == (objDepartment ?? s_objDepartment).LanvatiaDepartmentID);

            using (Form frm = Host(objScreen))
            {
                Get<Button>(objPrinting, strButton).PerformClick();
                // ShowBusy clears once the preview has been laid out.
                Pump(() => !objPrinting.ShowBusy);
            }
            // Read by name because the property is spelled differently on different screens:
            // "ReportDatatable" on ucAttendanceRegister and "ReportDataTable" on the others.
            return (DataTable)objScreen.GetType().GetProperty(strTable).GetValue(objScreen, null);
        }

        /// <summary>
        /// On the screen's Setup tab (the shared ucReportData) clicks Select, then Build Report;
        /// returns the texts of the message boxes shown
        /// </summary>
        private static List<string> Build(Control objScreen)
        {
            // The Setup tab's shared instance from ActiveScreens is used, not a field of the
            // screen.
            ucReportData objData = ActiveScreens.ucReportData;
            List<string> lstMessages = new List<string>();
            using (Form frm = Host(objScreen))
            using (System.Windows.Forms.Timer tmr = AnswerMessageBoxes(lstMessages))
            {
                Get<TabControl>(objScreen, "tcMain").SelectedIndex = 0;
                Get<Button>(objData, "btnSelect").PerformClick();
                // Build Report is clicked only once the selection's background worker has
                // finished.
                Pump(() => !Get<System.ComponentModel.BackgroundWorker>(objData, "bgwMain").IsBusy);
                Get<Button>(objData, "btnBuildReport").PerformClick();
            }
            return lstMessages;
        }

        private static Form Host(Control objScreen)
        {
            // BackgroundWorker completion events are posted to the current SynchronizationContext,
            // so installing the WinForms one makes them run on this thread when it pumps.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Form frm = new HostForm { Width = 1024, Height = 768 };
            objScreen.Dock = DockStyle.Fill;
            frm.Controls.Add(objScreen);
            // Showing the form and pumping once creates the handles and runs the screen's load
            // handlers before any click.
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        /// <summary>Lets go of the screen before closing, as frmMain does: the shared ucReportData lives on</summary>
        private class HostForm : Form
        {
            protected override void Dispose(bool disposing)
            {
                // Controls.Clear detaches the screen without disposing it, so disposing the form
                // leaves the hosted screen, and the shared ucReportData inside it, usable.
                Controls.Clear();
                base.Dispose(disposing);
            }
        }

        private static void Pump(Func<bool> blnDone)
        {
            // Every wait fails the test after 60 seconds.
            DateTime dtGiveUp = DateTime.Now.AddSeconds(60);
            while (!blnDone())
            {
                Assert.True(DateTime.Now < dtGiveUp, "timed out");
                Application.DoEvents();
                // The short sleep keeps the polling loop from spinning at full speed between
                // message pumps.
                Thread.Sleep(20);
            }
        }

        /// <summary>Answers every modal dialog with OK, giving a file dialog the file name</summary>
        private static System.Windows.Forms.Timer AnswerDialogs(string strFile)
        {
            // A WinForms timer ticks on the UI thread, also while a modal dialog's own loop is
            // running, so it can answer the dialog the test is blocked on.
            System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer { Interval = 200 };
            tmr.Tick += delegate
            {
                foreach (Form frm in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                {
                    // Only controls of exactly type ComboBox that accept typing get the path;
                    // derived combos and drop-down lists are left alone.
                    foreach (ComboBox cb in All(frm).OfType<ComboBox>().Where(x => x.GetType() == typeof(ComboBox) && x.DropDownStyle != ComboBoxStyle.DropDownList))
                        cb.Text = strFile;
                    frm.AcceptButton.PerformClick();
                }
            };
            tmr.Start();
            return tmr;
        }

        /// <summary>Answers every message box with its first button, keeping its text</summary>
        private static System.Windows.Forms.Timer AnswerMessageBoxes(List<string> lstMessages)
        {
            System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer { Interval = 200 };
            tmr.Tick += delegate
            {
                // Message boxes are found by the name of their form type and only while visible,
                // so a box is not answered twice.
                foreach (Form frm in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.GetType().Name == "MessageBoxForm").ToList())
                {
                    // The text is gathered by joining every private string field of the form with
                    // "|".
                    lstMessages.Add(string.Join("|", frm.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(frm))));
                    All(frm).OfType<Button>().First().PerformClick();
                }
            };
            tmr.Start();
            return tmr;
        }

        /// <summary>Opens the drop-down and picks the item with that text</summary>
        private static void Pick(ComboBox cb, string strText)
        {
            cb.DroppedDown = true;
            // FindIndex gives -1 when no item's text matches, which clears the selection.
            cb.SelectedIndex = cb.Items.Cast<object>().ToList().FindIndex(x => x.ToString() == strText);
            cb.DroppedDown = false;
        }

        private static IEnumerable<Control> All(Control ctl)
        {
            // Depth-first, each control before its children, over the whole tree.
            return ctl.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        private static T Get<T>(object obj, string strField)
        {
            // Looks only at fields declared on the runtime type itself; unlike FileDialogs.Get it
            // does not walk base types. A wrong name gives a null field and a
            // NullReferenceException.
            return (T)obj.GetType().GetField(strField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        private static void Seed()
        {
            // The current user gets access to Reports and is logged in again so the access row is
            // loaded.
            s_objDepartment = new CLanvatiaDepartment { Name = "Reports", DisplayName = "Reports" };
            s_objDepartment.Save();
            new CLanvatiaUserLanvatiaDepartment { LanvatiaUserID = g_Login.CurrentUser.LanvatiaUserID, LanvatiaDepartmentID = s_objDepartment.LanvatiaDepartmentID }.Save();
            g_Login.Login(new CLanvatiaUser(g_Login.CurrentUser.LanvatiaUserID));

            CShift objShift = new CShift
            {
                Name = "Reports day", Time_ShiftStart = new DateTime(1900, 1, 1, 8, 0, 0), Time_ShiftEnd = new DateTime(1900, 1, 1, 17, 0, 0),
                Time_LunchStart = new DateTime(1900, 1, 1, 12, 0, 0), Time_LunchEnd = new DateTime(1900, 1, 1, 12, 30, 0),
                Include_IfMinutesBeforeStart = 30, isFixedLunch = true, FixedLunch_Minutes = 30, IncludeFixedLunchIfLessThanMinutes = 240,
                SalaryMultiplier = 1, SalaryMultiplier_Overtime = 1.5m, Date_ActiveFrom = new DateTime(2024, 1, 1), Date_ActiveTo = new DateTime(1900, 1, 1)
            };
            objShift.Save();
            CGroup objGroup = new CGroup
            {
                Name = "Reports weekdays", Day_Monday = true, Day_Tuesday = true, Day_Wednesday = true, Day_Thursday = true, Day_Friday = true,
                WorkDay_Monday = true, WorkDay_Tuesday = true, WorkDay_Wednesday = true, WorkDay_Thursday = true, WorkDay_Friday = true
            };
            objGroup.Save();
            new CShiftGroup(objShift.ShiftID, objGroup.GroupID) { isEnabled = true }.Save();
            // Interval 1 with 8 hours, where SeedWorkloadDepartment uses interval 2 with 40 hours
            // for its weekly rule.
            CGroupAllocation objAllocation = new CGroupAllocation { LanvatiaDepartmentID = s_objDepartment.LanvatiaDepartmentID, HoursRequiredIntervalID = 1, HoursRequired = 8 };
            objAllocation.Save();
            new CGroupGroupAllocation(objAllocation.GroupAllocationID, objGroup.GroupID) { isActive = true }.Save();

            // Only R1's id is kept, since R2 gets no clockings.
            int intPresent = AddEmployee("R1", "Present Employee", "7001015000080");
            AddEmployee("R2", "Absent Employee", "");
            // Monday and Tuesday clock in (event 1) and out (event 2); Wednesday changes to job
            // code 3 (Open3) at 10:00 before clocking out.
            foreach (var clocking in new[] { Tuple.Create(0, 8, 1), Tuple.Create(0, 17, 2), Tuple.Create(1, 8, 1), Tuple.Create(1, 18, 2), Tuple.Create(2, 8, 1), Tuple.Create(2, 10, 3), Tuple.Create(2, 12, 2) })
                new CLogEntry { LanvatiaEmployeeID = intPresent, LoggedTime = Monday.AddDays(clocking.Item1).AddHours(clocking.Item2), LogEntryEventID = clocking.Item3, ReaderName = "Door" }.Save();

            // The lists are reloaded after all rows are saved, so screens created later see the
            // seeded employees.
            g_GlobalData.LoadAllLists();
        }

        /// <summary>R1 (or the employee with that code) clocks in and out (events 1 and 2)</summary>
        private static void Clock(DateTime dtIn, DateTime dtOut, string strCode = "R1")
        {
            // First throws if no employee has that code.
            int intEmployeeID = new CLanvatiaEmployeeList().First(x => x.ClockSystemCode == strCode).LanvatiaEmployeeID;
            new CLogEntry { LanvatiaEmployeeID = intEmployeeID, LoggedTime = dtIn, LogEntryEventID = 1, ReaderName = "Door" }.Save();
            new CLogEntry { LanvatiaEmployeeID = intEmployeeID, LoggedTime = dtOut, LogEntryEventID = 2, ReaderName = "Door" }.Save();
        }

        /// <summary>
        /// A second department, Workload, requiring 40 hours per week of a Monday-Friday group, with
        /// employee W1; the user is given every department, as User Access Control would
        /// </summary>
        private static void SeedWorkloadDepartment()
        {
            // The department is created only once. It reuses Seed's "Reports day" shift, so Seed
            // must have run first, which the constructor ensures.
            if (!new CLanvatiaDepartmentList().Any(x => x.Name == "Workload"))
            {
                CLanvatiaDepartment objDepartment = new CLanvatiaDepartment { Name = "Workload", DisplayName = "Workload" };
                objDepartment.Save();
                CGroup objGroup = new CGroup
                {
                    Name = "Workload weekdays", Day_Monday = true, Day_Tuesday = true, Day_Wednesday = true, Day_Thursday = true, Day_Friday = true,
                    WorkDay_Monday = true, WorkDay_Tuesday = true, WorkDay_Wednesday = true, WorkDay_Thursday = true, WorkDay_Friday = true
                };
                objGroup.Save();
                new CShiftGroup(new CShiftList().First(x => x.Name == "Reports day").ShiftID, objGroup.GroupID) { isEnabled = true }.Save();
                CGroupAllocation objAllocation = new CGroupAllocation { LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID, HoursRequiredIntervalID = 2, HoursRequired = 40 };
                objAllocation.Save();
                new CGroupGroupAllocation(objAllocation.GroupAllocationID, objGroup.GroupID) { isActive = true }.Save();
                CLanvatiaEmployee objEmployee = new CLanvatiaEmployee { ClockSystemCode = "W1", ClockSystemID = "W1", FirstnameAndSurname = "Workload Employee" };
                objEmployee.Save();
                new CLanvatiaEmployeeEmployementHistory { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, Date_FromEmployed = new DateTime(2024, 1, 1), Date_ToEmployed = new DateTime(1900, 1, 1) }.Save();
                new CLanvatiaDepartmentLanvatiaEmployee { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID, Date_From = new DateTime(2024, 1, 1), Date_To = new DateTime(1900, 1, 1) }.Save();
            }
            CLanvatiaUserLanvatiaDepartmentList objAccess = new CLanvatiaUser(g_Login.CurrentUser.LanvatiaUserID).LanvatiaUserLanvatiaDepartments;
            // Every department the current user has no access row for gets one, including
            // departments other tests created.
            foreach (CLanvatiaDepartment objDepartment in new CLanvatiaDepartmentList().Where(d => !objAccess.Any(x => x.LanvatiaDepartmentID == d.LanvatiaDepartmentID)))
                new CLanvatiaUserLanvatiaDepartment { LanvatiaUserID = g_Login.CurrentUser.LanvatiaUserID, LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID }.Save();
            g_Login.Login(new CLanvatiaUser(g_Login.CurrentUser.LanvatiaUserID));
            g_GlobalData.LanvatiaDepartmentList = new CLanvatiaDepartmentList();
            g_GlobalData.LoadAllLists();
        }

        /// <summary>
        /// Department Pairs Rules with employee Pairs1: the 08:00-17:00 shift (clock-in from 07:00, 30
        /// minutes fixed lunch, overtime 1.5) in a Monday-Friday group ticked in its rule, which
        /// requires 8 hours a day, and a Saturday group left unticked
        /// </summary>
        private static CLanvatiaDepartment SeedRules()
        {
            if (s_objRules != null)
                return s_objRules;
            s_objRules = new CLanvatiaDepartment { Name = "Pairs Rules", DisplayName = "Pairs Rules" };
            s_objRules.Save();
            new CLanvatiaUserLanvatiaDepartment { LanvatiaUserID = g_Login.CurrentUser.LanvatiaUserID, LanvatiaDepartmentID = s_objRules.LanvatiaDepartmentID }.Save();
            g_Login.Login(new CLanvatiaUser(g_Login.CurrentUser.LanvatiaUserID));
            CShift objShift = new CShift
            {
                Name = "Pairs day", Time_ShiftStart = new DateTime(1900, 1, 1, 8, 0, 0), Time_ShiftEnd = new DateTime(1900, 1, 1, 17, 0, 0),
                Time_LunchStart = new DateTime(1900, 1, 1, 12, 0, 0), Time_LunchEnd = new DateTime(1900, 1, 1, 12, 30, 0),
                Include_IfMinutesBeforeStart = 60, isFixedLunch = true, FixedLunch_Minutes = 30, IncludeFixedLunchIfLessThanMinutes = 240,
                SalaryMultiplier = 1, SalaryMultiplier_Overtime = 1.5m, Date_ActiveFrom = new DateTime(2024, 1, 1), Date_ActiveTo = new DateTime(1900, 1, 1)
            };
            objShift.Save();
            CGroupAllocation objAllocation = new CGroupAllocation { LanvatiaDepartmentID = s_objRules.LanvatiaDepartmentID, HoursRequiredIntervalID = 1, HoursRequired = 8 };
            objAllocation.Save();
            foreach (CGroup objGroup in new[] {
                new CGroup { Name = "Pairs weekdays", Day_Monday = true, Day_Tuesday = true, Day_Wednesday = true, Day_Thursday = true, Day_Friday = true,
                    WorkDay_Monday = true, WorkDay_Tuesday = true, WorkDay_Wednesday = true, WorkDay_Thursday = true, WorkDay_Friday = true },
                new CGroup { Name = "Pairs Saturday", Day_Saturday = true, WorkDay_Saturday = true } })
            {
                objGroup.Save();
                new CShiftGroup(objShift.ShiftID, objGroup.GroupID) { isEnabled = true }.Save();
                // isActive follows Day_Monday, so the weekday group is ticked in the rule and the
                // Saturday group is not.
                new CGroupGroupAllocation(objAllocation.GroupAllocationID, objGroup.GroupID) { isActive = objGroup.Day_Monday }.Save();
            }
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee { ClockSystemCode = "Pairs1", ClockSystemID = "7250", FirstnameAndSurname = "Pairs Worker" };
            objEmployee.Save();
            new CLanvatiaEmployeeEmployementHistory { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, Date_FromEmployed = new DateTime(2024, 1, 1), Date_ToEmployed = new DateTime(1900, 1, 1) }.Save();
            new CLanvatiaDepartmentLanvatiaEmployee { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, LanvatiaDepartmentID = s_objRules.LanvatiaDepartmentID, Date_From = new DateTime(2024, 1, 1), Date_To = new DateTime(1900, 1, 1) }.Save();
            // The cached department list is replaced and the lists reloaded, so Pairs Rules
            // appears in the print tab's combo.
            g_GlobalData.LanvatiaDepartmentList = new CLanvatiaDepartmentList();
            g_GlobalData.LoadAllLists();
            return s_objRules;
        }

        /// <summary>
        /// Runs act logged in as a user with access to Clerk Child (under Clerk Parent) and Clerk Top
        /// alone; Clerk Top's child Clerk Top Kid, listed under it, has no access row of its own.
        /// Clerk Child Worker and Clerk Kid Worker work in Clerk Child and Clerk Top Kid.
        /// </summary>
        private static void AsDepartmentClerk(Action act)
        {
            if (s_objClerkTopKid == null)
            {
                CLanvatiaDepartment objParent = new CLanvatiaDepartment { Name = "Clerk Parent", DisplayName = "Clerk Parent" };
                objParent.Save();
                // Clerk Child hangs under Clerk Parent, while Clerk Top Kid hangs under Clerk Top.
                CLanvatiaDepartment objChild = new CLanvatiaDepartment { Name = "Clerk Child", DisplayName = "Clerk Child", ParentLanvatiaDepartmentID = objParent.LanvatiaDepartmentID };
                objChild.Save();
                CLanvatiaDepartment objTop = new CLanvatiaDepartment { Name = "Clerk Top", DisplayName = "Clerk Top" };
                objTop.Save();
                s_objClerkTopKid = new CLanvatiaDepartment { Name = "Clerk Top Kid", DisplayName = "Clerk Top Kid", ParentLanvatiaDepartmentID = objTop.LanvatiaDepartmentID };
                s_objClerkTopKid.Save();
                foreach (var worker in new[] { Tuple.Create("Clerk Child Worker", objChild, "7351"), Tuple.Create("Clerk Kid Worker", s_objClerkTopKid, "7352") })
                {
                    CLanvatiaEmployee objEmployee = new CLanvatiaEmployee { ClockSystemCode = worker.Item1, ClockSystemID = worker.Item3, FirstnameAndSurname = worker.Item1 };
                    objEmployee.Save();
                    new CLanvatiaEmployeeEmployementHistory { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, Date_FromEmployed = new DateTime(2024, 1, 1), Date_ToEmployed = new DateTime(1900, 1, 1) }.Save();
                    new CLanvatiaDepartmentLanvatiaEmployee { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, LanvatiaDepartmentID = worker.Item2.LanvatiaDepartmentID, Date_From = new DateTime(2024, 1, 1), Date_To = new DateTime(1900, 1, 1) }.Save();
                }
                s_objClerk = new CLanvatiaUser { Username = "Department Clerk" };
                s_objClerk.Save();
                // The clerk gets rows for Clerk Child and Clerk Top only.
                foreach (CLanvatiaDepartment objDepartment in new[] { objChild, objTop })
                    new CLanvatiaUserLanvatiaDepartment { LanvatiaUserID = s_objClerk.LanvatiaUserID, LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID }.Save();
                // The admin keeps access to every department
                foreach (CLanvatiaDepartment objDepartment in new[] { objParent, objChild, objTop, s_objClerkTopKid })
                    new CLanvatiaUserLanvatiaDepartment { LanvatiaUserID = g_Login.CurrentUser.LanvatiaUserID, LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID }.Save();
                g_GlobalData.LanvatiaDepartmentList = new CLanvatiaDepartmentList();
                g_GlobalData.LoadAllLists();
            }
            int intAdminID = g_Login.CurrentUser.LanvatiaUserID;
            // The admin's id is kept before switching, so the finally block can log the admin back
            // in even when act fails.
            g_Login.Login(new CLanvatiaUser(s_objClerk.LanvatiaUserID));
            try
            {
                act();
            }
            finally
            {
                g_Login.Login(new CLanvatiaUser(intAdminID));
            }
        }

        /// <summary>Sync setup: code from sUserID, name from sUserName; then Sync > Run BioStar Sync</summary>
        private static void SyncBioStar()
        {
            // Maps the employee's code and name fields to the numbered sync columns before the
            // sync reads any user.
            new CLanvatiaCustomFieldBioStarField((int)CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.ClockSystemCode, 5).Save();
            new CLanvatiaCustomFieldBioStarField((int)CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.FirstnameAndSurname, 1).Save();
            using (frmMain objMain = new frmMain())
            {
                // Runs the sync through frmMain's menu item, as the user would.
                Get<ToolStripMenuItem>(objMain, "mnuSyncBiostarTimeEntries").PerformClick();
                // The sync's end starts the ten-minute timer
                System.Windows.Forms.Timer tmrRefresh = Get<System.Windows.Forms.Timer>(objMain, "tmrRefreshFromBiostar");
                // The refresh timer being enabled is the only signal here that the sync has ended.
                // It is stopped so it cannot fire again during later tests.
                Pump(() => tmrRefresh.Enabled);
                tmrRefresh.Stop();
            }
        }

        /// <summary>Builds the Job Costing report for the day; returns the rows of the employee with that code as text</summary>
        private static string[] JobCosting(DateTime dtDay, string strCode)
        {
            ucTnAReport objScreen = new ucTnAReport();
            Get<DateTimePicker>(objScreen, "dtpStart").Value = dtDay;
            Get<DateTimePicker>(objScreen, "dtpEnd").Value = dtDay;
            // The build runs while the screen is hosted; the form is closed before the table is
            // read.
            using (Form frm = Host(objScreen))
                Get<Button>(objScreen, "btnBuildReport").PerformClick();
            // Each row of that employee becomes its values joined by spaces, in column order.
            return objScreen.ReportDataTable.Rows.Cast<DataRow>().Where(x => (string)x["Code"] == strCode).Select(x => string.Join(" ", x.ItemArray)).ToArray();
        }

        private static int AddEmployee(string strCode, string strName, string strIDNumber)
        {
            // ClockSystemID is the code without its first character, so "R1" gives "1".
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee { ClockSystemCode = strCode, ClockSystemID = strCode.Substring(1), FirstnameAndSurname = strName, IDNumber = strIDNumber };
            objEmployee.Save();
            new CLanvatiaEmployeeEmployementHistory { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, Date_FromEmployed = new DateTime(2024, 1, 1), Date_ToEmployed = new DateTime(1900, 1, 1) }.Save();
            // Every employee made here belongs to Reports, from the start of the seeded year with
            // an open end date.
            new CLanvatiaDepartmentLanvatiaEmployee { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, LanvatiaDepartmentID = s_objDepartment.LanvatiaDepartmentID, Date_From = new DateTime(2024, 1, 1), Date_To = new DateTime(1900, 1, 1) }.Save();
            return objEmployee.LanvatiaEmployeeID;
        }
    }
}
