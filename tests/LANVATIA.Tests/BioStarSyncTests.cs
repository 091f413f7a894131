/*
 * Drives the BioStar time and leave sync, its field-mapping setup, the time-entry CSV export and
 * import, the time-entry editor and the employee-management screen against the shared test
 * database, as a user would. Each test seeds the BioStar tables with raw SQL through Run, then
 * either runs the sync on a background worker or shows a screen on a bare form with Show. It then
 * drives that screen with mouse window messages (Click, ClickCell, EditCell, PickInDropDown).
 * Answering closes message boxes and answers file dialogs while an action runs. Pump spins the
 * message loop until a condition holds or two minutes pass.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LANVATIA.Export;
using LANVATIA.Sync_BioStarLogEntries;
using Xunit;

namespace LANVATIA.Tests
{
    /// <summary>
    /// BioStar sync, its field setup, the leave import, the time-entry CSV export and import, time
    /// entry editing and employee management, on the fixture's database. BioStar rows use IDs from
    /// 6000 up so that they do not meet other tests' rows.
    /// </summary>
    [Collection("Database")]
    public class BioStarSyncTests
    {
        /// <summary>
        /// The constructor only takes the fixture so that xUnit builds the Database collection's
        /// shared fixture first. Nothing from it is kept, because every helper reaches the database
        /// through a new CAccess.
        /// </summary>
        public BioStarSyncTests(DatabaseFixture fixture)
        {
        }

        [Fact]
        public void SyncBringsDepartmentUsersAndClockingsOnceOnly()
        {
            // The department and both users share BioStar ID 6001, so the later lookups by
            // ClockSystemID "6001" find one department and one employee. Start and end dates are
            // Unix seconds from Epoch.
            Run("INSERT INTO TB_USER_DEPT (nDepartmentIdn, nParentIdn, sName, sDepartment) VALUES (6001, 0, 'Workshop', 'Workshop')");
            Run("INSERT INTO TB_USER (nUserIdn, sUserID, sUserName, nDepartmentIdn, nStartDate, nEndDate) VALUES (6001, '6001', 'Ann', 6001, " + Epoch(2024, 1, 1) + ", " + Epoch(2030, 12, 31) + ")");
            Run("INSERT INTO TB_USER (nUserIdn, sUserID, sUserName, nDepartmentIdn, nStartDate, nEndDate) VALUES (6002, '6002', 'Ben', 6001, " + Epoch(2024, 1, 1) + ", " + Epoch(2030, 12, 31) + ")");
            // Three clockings give three log-entry rows, whose ClockSystemID values 6001 to 6003
            // are the nEventLogIdn values checked at the end.
            Run("INSERT INTO TB_EVENT_LOG (nEventLogIdn, nDateTime, nReaderIdn, nUserID, nTNAEvent) VALUES (6001, " + Epoch(2024, 3, 4, 8) + ", 1, 6001, 0)");
            Run("INSERT INTO TB_EVENT_LOG (nEventLogIdn, nDateTime, nReaderIdn, nUserID, nTNAEvent) VALUES (6002, " + Epoch(2024, 3, 4, 17) + ", 1, 6001, 1)");
            Run("INSERT INTO TB_EVENT_LOG (nEventLogIdn, nDateTime, nReaderIdn, nUserID, nTNAEvent) VALUES (6003, " + Epoch(2024, 3, 4, 8) + ", 1, 6002, 0)");
            // A correction of a clocking not yet synced is taken instead of it.
            Run("INSERT INTO TB_EVENT_LOG_MODIFY (nEventLogIdn, nDateTime, nReaderIdn, nUserID, nTNAEvent, nFlag) VALUES (6003, " + Epoch(2024, 3, 4, 9) + ", 1, 6002, 0, 1)");
            // A mapping exists, so the sync does not ask for its setup.
            new CLanvatiaCustomFieldBioStarField((int)CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.Firstname, 1).Save();

            // Running the sync twice checks that a second run adds nothing. The counts asserted
            // below would grow if already-synced users or clockings were brought in again.
            SyncBiostarTime();
            SyncBiostarTime();

            // Single throws if the department was created on both runs, so this line doubles as a
            // duplicate check.
            CLanvatiaDepartment objDepartment = new CLanvatiaDepartmentList().Single(x => x.ClockSystemID == "6001");
            CLanvatiaEmployee[] arrEmployees = new CLanvatiaEmployeeList().Where(x => x.ClockSystemID == "6001" || x.ClockSystemID == "6002").ToArray();
            Assert.Equal(new[] { "Ann", "Ben" }, arrEmployees.Select(x => x.Firstname).OrderBy(x => x));
            Assert.All(arrEmployees, x => Assert.Equal(objDepartment.LanvatiaDepartmentID, x.LanvatiaDepartmentLanvatiaEmployees.Single().LanvatiaDepartmentID));
            // Exactly three entries means one per event-log row across both runs. The correction
            // of 6003 took the place of its clocking rather than adding a fourth entry.
            Assert.Equal(3, new CLogEntryList().Count(x => x.ClockSystemID >= 6001 && x.ClockSystemID <= 6003));
            Assert.Equal(new DateTime(2024, 3, 4, 17, 0, 0), new CLogEntryList().Single(x => x.ClockSystemID == 6002).LoggedTime);
            // 09:00 comes from the TB_EVENT_LOG_MODIFY row, not the 08:00 of the original clocking
            // it corrects.
            Assert.Equal(new DateTime(2024, 3, 4, 9, 0, 0), new CLogEntryList().Single(x => x.ClockSystemID == 6003).LoggedTime);
        }

        [Fact]
        public void CorrectionOfASyncedClockingReplacesItsTimeEventAndReader()
        {
            // The user's sUserID (16501) differs from nUserIdn (6501), and the event row names the
            // user by the sUserID value. The two numbers are therefore never interchangeable in
            // this data.
            Run("INSERT INTO TB_USER (nUserIdn, sUserID, sUserName, nDepartmentIdn, nStartDate, nEndDate) VALUES (6501, '16501', 'Eve', 0, " + Epoch(2024, 1, 1) + ", " + Epoch(2030, 12, 31) + ")");
            // Two named readers make the change of reader visible as a change of ReaderName, not
            // only of nReaderIdn.
            Run("INSERT INTO TB_READER (nReaderIdn, sName) VALUES (6501, 'Front door')");
            Run("INSERT INTO TB_READER (nReaderIdn, sName) VALUES (6502, 'Back door')");
            Run("INSERT INTO TB_EVENT_LOG (nEventLogIdn, nDateTime, nReaderIdn, nUserID, nTNAEvent) VALUES (6501, " + Epoch(2024, 3, 5, 17, 5) + ", 6501, 16501, 1)");
            new CLanvatiaCustomFieldBioStarField((int)CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.Firstname, 1).Save();
            // The first sync stores the 17:05 clocking, so the correction added next meets an
            // entry that already exists.
            SyncBiostarTime();
            // Corrected in BioStar after it was synced: another time, event and reader.
            Run("INSERT INTO TB_EVENT_LOG_MODIFY (nEventLogIdn, nDateTime, nReaderIdn, nUserID, nTNAEvent, nFlag) VALUES (6501, " + Epoch(2024, 3, 5, 18, 30) + ", 6502, 16501, 0, 1)");

            // This second run must update the stored entry in place. Single at the next step fails
            // if a second entry was made.
            SyncBiostarTime();

            CLogEntry objLogEntry = new CLogEntryList().Single(x => x.ClockSystemID == 6501);
            // Comparing the four values as one array reports every wrong value in one failure. The
            // corrected row's nTNAEvent 0 is expected to arrive as LogEntryEventID 1.
            Assert.Equal(new object[] { new DateTime(2024, 3, 5, 18, 30, 0), 1, 6502, "Back door" }, new object[] { objLogEntry.LoggedTime, objLogEntry.LogEntryEventID, objLogEntry.nReaderIdn, objLogEntry.ReaderName });
        }

        [Fact]
        public void SyncOfMappedStandardFieldsWritesNoCustomFieldRows()
        {
            // The sEmail and sUserID values here are the ones expected to land in Email and
            // ClockSystemCode.
            Run("INSERT INTO TB_USER (nUserIdn, sUserID, sUserName, nDepartmentIdn, sEmail, nStartDate, nEndDate) VALUES (6601, '16601', 'Dan', 0, 'dan@example.com', " + Epoch(2024, 1, 1) + ", " + Epoch(2030, 12, 31) + ")");
            // Firstname, Email and ClockSystemCode are each mapped to a BioStar field by that
            // field's ID. All three are standard fields with their own employee property.
            new CLanvatiaCustomFieldBioStarField((int)CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.Firstname, 1).Save();
            new CLanvatiaCustomFieldBioStarField((int)CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.Email, 4).Save();
            new CLanvatiaCustomFieldBioStarField((int)CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.ClockSystemCode, 5).Save();

            // The second sync meets the properties the first one filled.
            SyncBiostarTime();
            // On this run the employee already holds the three values, which is the case the
            // existing comment above describes.
            SyncBiostarTime();

            // The employee is found by nUserIdn ("6601"), while sUserID "16601" is expected in
            // ClockSystemCode.
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployeeList().Single(x => x.ClockSystemID == "6601");
            Assert.Equal(new[] { "Dan", "dan@example.com", "16601" }, new[] { objEmployee.Firstname, objEmployee.Email, objEmployee.ClockSystemCode });
            // Fields with a dedicated property never get a row of their own.
            Assert.DoesNotContain(new CLanvatiaEmployeeCustomFieldList(CLanvatiaEmployeeCustomFieldList.FilterBy.LanvatiaEmployee, objEmployee.LanvatiaEmployeeID), x => Enum.IsDefined(typeof(CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType), x.LanvatiaCustomFieldID));
        }

        [Fact]
        public void SyncRunAsksForItsSetupOnce()
        {
            // A new site: no field mapping yet, so the sync asks for its setup.
            Run("DELETE FROM tblLanvatiaCustomFieldBioStarField");
            Run("INSERT INTO TB_USER (nUserIdn, sUserID, sUserName, nDepartmentIdn, nStartDate, nEndDate) VALUES (6701, '16701', 'Fay', 0, " + Epoch(2024, 1, 1) + ", " + Epoch(2030, 12, 31) + ")");
            Run("INSERT INTO TB_EVENT_LOG (nEventLogIdn, nDateTime, nReaderIdn, nUserID, nTNAEvent) VALUES (6701, " + Epoch(2024, 3, 6, 8) + ", 1, 16701, 0)");

            // Answering closes the setup question. The empty file string is never used because no
            // file dialog is expected.
            int intQuestions = Answering("", SyncBiostarTime);

            // One message box means the question was asked once, not once per user or clocking.
            Assert.Equal(1, intQuestions);
            // The clocking is still imported after the question was dismissed.
            Assert.Equal(new DateTime(2024, 3, 6, 8, 0, 0), new CLogEntryList().Single(x => x.ClockSystemID == 6701).LoggedTime);
        }

        [Fact]
        public void SyncRunThatFailsShowsItsError()
        {
            // A user of a department with no start date in BioStar: the sync stops at that user.
            Run("INSERT INTO TB_USER_DEPT (nDepartmentIdn, nParentIdn, sName, sDepartment) VALUES (7471, 0, 'Stores', 'Stores')");
            // NULL start and end dates are what stops the sync at this user.
            Run("INSERT INTO TB_USER (nUserIdn, sUserID, sUserName, nDepartmentIdn, nStartDate, nEndDate) VALUES (7471, '7471', 'Gus', 7471, NULL, NULL)");
            new CLanvatiaCustomFieldBioStarField((int)CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.Firstname, 1).Save();
            int intMessages;
            try
            {
                // The sync is started from frmMain's own menu so that its error handling, not the
                // helper SyncBiostarTime, is what the test sees.
                using (frmMain objMain = new frmMain())
                {
                    // The menu item and the running flag are private fields, so they are read by
                    // reflection.
                    BindingFlags bf = BindingFlags.NonPublic | BindingFlags.Instance;
                    // Clicking the menu starts the sync in the background. Pump then waits for
                    // frmMain to clear m_BiostarSyncRunning, and Answering counts the error box
                    // shown meanwhile.
                    intMessages = Answering("", delegate
                    {
                        ((ToolStripMenuItem)typeof(frmMain).GetField("mnuSyncBiostarTimeEntries", bf).GetValue(objMain)).PerformClick();
                        Pump(() => !(bool)typeof(frmMain).GetField("m_BiostarSyncRunning", bf).GetValue(objMain));
                    });
                }
            }
            finally
            {
                // The user is removed even if the test fails, because with NULL dates it would
                // stop the sync run by every later test on the shared database.
                Run("DELETE FROM TB_USER WHERE nUserIdn = 7471");
            }

            // Exactly one message box: the error is shown once.
            Assert.Equal(1, intMessages);
        }

        [Fact]
        public void SyncSetupSavesTheChosenMappingAndCloses()
        {
            // Closed is hooked before the control is shown, so a close raised while saving is
            // seen.
            ucBioStarSyncSetup ctrl = new ucBioStarSyncSetup();
            bool blnClosed = false;
            ctrl.Closed += delegate { blnClosed = true; };
            Form frm = Show(ctrl);
            // Each grid row's Tag holds a LanvatiaEmployeeCustomFieldType value, which is how the
            // Email and Title rows are found.
            DataGridView dgvFields = Get<DataGridView>(ctrl, "dgvFields");
            DataGridViewRow row = dgvFields.Rows.Cast<DataGridViewRow>().Single(x => (int)x.Tag == (int)CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.Email);

            // The user opens Title's drop-down and leaves it without a pick, then picks sEmail for Email.
            EditCell(dgvFields, 1, dgvFields.Rows.Cast<DataGridViewRow>().Single(x => (int)x.Tag == (int)CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.Title).Index);
            // The Value column (index 1) of the Email row is opened for editing.
            EditCell(dgvFields, 1, row.Index);
            PickInDropDown(dgvFields, "sEmail");
            // The Save button is pressed with mouse messages rather than PerformClick, so any
            // pending cell edit goes through the grid's normal focus loss.
            Click(Get<Button>(ctrl, "btnSave"));
            // After saving, the cell still shows the picked BioStar field.
            Assert.Equal("sEmail", row.Cells[1].FormattedValue);
            frm.Close();

            Assert.True(blnClosed);
            // The saved mapping links Email to the BioStar field described as sEmail.
            Assert.Contains(new CLanvatiaCustomFieldBioStarFieldList(), x => x.LanvatiaCustomFieldID == (int)CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.Email && x.BioStarField.Description == "sEmail");
            // A drop-down left without a pick must not produce a mapping row for Title.
            Assert.DoesNotContain(new CLanvatiaCustomFieldBioStarFieldList(), x => x.LanvatiaCustomFieldID == (int)CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.Title);
        }

        [Fact]
        public void LeaveImportOfTwoRowsGivesTwoLeaveRecords()
        {
            // The employee's ClockSystemID "6101" is the nUserIdn the leave rows below refer to.
            CLanvatiaEmployee objEmployee = NewEmployee("6101");
            // The sync matches the employee by nUserIdn; BioStar's own user ID is another number.
            Run("INSERT INTO TB_USER (nUserIdn, sUserID, sUserName, nDepartmentIdn, nStartDate, nEndDate) VALUES (6101, '" + (objEmployee.LanvatiaEmployeeID + 1000) + "', 'Cat', 0, 0, 0)");
            // The 6th to the 8th are one row of the screen.
            foreach (int intDay in new[] { 6, 7, 8 })
                Run("INSERT INTO TB_TA_RESULT (nDateTime, nUserIdn, nShiftIdn, nStartTime, nTAResult) VALUES (" + Epoch(2024, 5, intDay) + ", 6101, 1, 1, 8)");
            // A fifth day with another nTAResult is expected as a separate leave record.
            Run("INSERT INTO TB_TA_RESULT (nDateTime, nUserIdn, nShiftIdn, nStartTime, nTAResult) VALUES (" + Epoch(2024, 5, 9) + ", 6101, 1, 1, 9)");
            // A long-used database: the last leave record took line 32767.
            CReasonCode objReason = new CReasonCode();
            // The old leave record is given a reason code of its own.
            objReason.Code = "OLD";
            objReason.Save();
            CLeave objOld = new CLeave();
            // 32767 is the largest value a 16-bit signed integer holds. The next lines are
            // expected as 32768 and 32769, so numbering must continue past that limit.
            objOld.LeaveLineNr = "32767";
            // Any existing leave type will do for the old record. The first in the list is taken.
            objOld.LeaveTypeID = new CLeaveTypeList()[0].LeaveTypeID;
            objOld.ReasonCodeID = objReason.ReasonCodeID;
            objOld.Save();

            // The control is built inside Answering because its load may show message boxes, which
            // must be closed for the test to go on.
            ucSyncBiostarLeaveToLanvatia ctrl = null;
            Answering("", delegate
            {
                ctrl = new ucSyncBiostarLeaveToLanvatia();
                Form frm = Show(ctrl);
                Get<Button>(ctrl, "btnImport").PerformClick();
                // Pump waits until the loading panel is hidden, which is taken as the end of the
                // import.
                Pump(() => !Get<GroupBox>(ctrl, "gbLoading").Visible);
                // Every day is flagged synced: the reloaded grid holds only the new row, under the same columns.
                DataGridView dgvLeaveSync = Get<DataGridView>(ctrl, "dgvLeaveSync");
                // RowCount and ColumnCount are checked together: one row, fifteen columns.
                Assert.Equal(new[] { 1, 15 }, new[] { dgvLeaveSync.RowCount, dgvLeaveSync.ColumnCount });
                frm.Close();
            });

            Assert.Equal(new[] { "2024-05-06 2024-05-08 32768", "2024-05-09 2024-05-09 32769" }, new CLeaveList().Where(x => x.LanvatiaEmployeeID == objEmployee.LanvatiaEmployeeID).Select(x => x.LeaveTakenFrom.ToString("yyyy-MM-dd") + " " + x.LeaveTakenTo.ToString("yyyy-MM-dd") + " " + x.LeaveLineNr).OrderBy(x => x));
            // Count must find no leave day of this user still unflagged after the import.
            Assert.Equal(0, Count("SELECT * FROM TB_TA_RESULT WHERE nUserIdn = 6101 AND isSyncToLANVATIA IS NULL"));
        }

        [Fact]
        public void LeaveImportThatFailsOnALaterRowDoesNotImportTheEarlierRowsTwice()
        {
            // ClockSystemID "7481" equals this user's nUserIdn.
            CLanvatiaEmployee objEmployee = NewEmployee("7481");
            Run("INSERT INTO TB_USER (nUserIdn, sUserID, sUserName, nDepartmentIdn, nStartDate, nEndDate) VALUES (7481, '7481', 'Import Ed', 0, 0, 0)");
            // The 23rd and the 25th are not adjacent, so they arrive as two grid rows.
            Run("INSERT INTO TB_TA_RESULT (nDateTime, nUserIdn, nShiftIdn, nStartTime, nTAResult) VALUES (" + Epoch(2026, 11, 23) + ", 7481, 1, 1, 8)");
            Run("INSERT INTO TB_TA_RESULT (nDateTime, nUserIdn, nShiftIdn, nStartTime, nTAResult) VALUES (" + Epoch(2026, 11, 25) + ", 7481, 1, 1, 9)");

            Answering("", delegate
            {
                ucSyncBiostarLeaveToLanvatia ctrl = new ucSyncBiostarLeaveToLanvatia();
                Form frm = Show(ctrl);
                DataGridView dgvLeaveSync = Get<DataGridView>(ctrl, "dgvLeaveSync");
                // The import runs on the control's private worker, whose IsBusy is the signal to
                // wait on.
                BackgroundWorker bwSync = (BackgroundWorker)typeof(ucSyncBiostarLeaveToLanvatia).GetField("bwSync", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ctrl);
                // A half day on the second row stops the import after the first; the user imports again.
                EditCell(dgvLeaveSync, 5, 1);
                // A half day is typed into column 5 of the second row.
                dgvLeaveSync.EditingControl.Text = "0.5";
                // Clicking another cell ends the edit so that the typed value is committed before
                // the import.
                ClickCell(dgvLeaveSync, 2, 0);
                // The first import handles the first row and stops at the second.
                Click(Get<Button>(ctrl, "btnImport"));
                Pump(() => !bwSync.IsBusy);
                // The second import runs after the user's retry. Rows the first run already
                // imported must be skipped.
                Click(Get<Button>(ctrl, "btnImport"));
                Pump(() => !bwSync.IsBusy);
                frm.Close();
            });

            // Exactly one record per day: the 23rd from the first run and the 25th from the
            // second, none twice.
            Assert.Equal(new[] { "2026-11-23", "2026-11-25" }, new CLeaveList().Where(x => x.LanvatiaEmployeeID == objEmployee.LanvatiaEmployeeID).Select(x => x.LeaveTakenFrom.ToString("yyyy-MM-dd")).OrderBy(x => x));
        }

        [Fact]
        public void LeaveImportTakesTheTypePickedInTheDropDownAndKeepsTheOthers()
        {
            CLanvatiaEmployee objEmployee = NewEmployee("6801");
            Run("INSERT INTO TB_USER (nUserIdn, sUserID, sUserName, nDepartmentIdn, nStartDate, nEndDate) VALUES (6801, '" + (objEmployee.LanvatiaEmployeeID + 1000) + "', 'Dot', 0, 0, 0)");
            Run("INSERT INTO TB_TA_RESULT (nDateTime, nUserIdn, nShiftIdn, nStartTime, nTAResult) VALUES (" + Epoch(2024, 5, 13) + ", 6801, 1, 1, 8)");
            Run("INSERT INTO TB_TA_RESULT (nDateTime, nUserIdn, nShiftIdn, nStartTime, nTAResult) VALUES (" + Epoch(2024, 5, 15) + ", 6801, 1, 1, 9)");
            Run("INSERT INTO TB_TA_RESULT (nDateTime, nUserIdn, nShiftIdn, nStartTime, nTAResult) VALUES (" + Epoch(2024, 5, 17) + ", 6801, 1, 1, 10)");
            // The leave types are loaded once so that the test can look them up by Name and show
            // them by Description.
            CLeaveTypeList lstLeaveTypes = new CLeaveTypeList();

            Answering("", delegate
            {
                ucSyncBiostarLeaveToLanvatia ctrl = new ucSyncBiostarLeaveToLanvatia();
                Form frm = Show(ctrl);
                DataGridView dgvLeaveSync = Get<DataGridView>(ctrl, "dgvLeaveSync");
                // The first row's type cell is in edit mode from the start, and again after the
                // reload. The user picks Family Leave for the second row, unticks the third and
                // imports, then ticks the note of the row left and imports that.
                EditCell(dgvLeaveSync, 0, 1);
                // The drop-down lists types by Description, so the pick uses the Family Leave
                // type's Description.
                PickInDropDown(dgvLeaveSync, lstLeaveTypes.Single(x => x.Name == "Family Leave").Description);
                // Unticking SyncToLANVATIA keeps the third row out of this import.
                ClickCell(dgvLeaveSync, dgvLeaveSync.Columns["SyncToLANVATIA"].Index, 2);
                // The picked type must still show once the edit has moved to another cell.
                Assert.Equal(lstLeaveTypes.Single(x => x.Name == "Family Leave").Description, dgvLeaveSync.Rows[1].Cells[0].FormattedValue);
                Click(Get<Button>(ctrl, "btnImport"));
                Pump(() => !Get<GroupBox>(ctrl, "gbLoading").Visible);
                // After the reload only the unticked row is left, at index 0. Its NoteReceived box
                // is ticked before the second import.
                ClickCell(dgvLeaveSync, dgvLeaveSync.Columns["NoteReceived"].Index, 0);
                Click(Get<Button>(ctrl, "btnImport"));
                Pump(() => !Get<GroupBox>(ctrl, "gbLoading").Visible);
                frm.Close();
            });

            CLeave[] arrLeave = new CLeaveList().Where(x => x.LanvatiaEmployeeID == objEmployee.LanvatiaEmployeeID).OrderBy(x => x.LeaveTakenFrom).ToArray();
            // The expected types come from the untouched first row, the type picked for the
            // second, and the third row's own type, each with its NoteRecieved flag.
            Assert.Equal(new[] { "Sick Leave False", "Family Leave False", "Family Leave True" }, arrLeave.Select(x => lstLeaveTypes.Single(y => y.LeaveTypeID == x.LeaveTypeID).Name + " " + x.NoteRecieved));
        }

        [Fact]
        public void LeaveRowWithAMistypedDateGivesAFormatErrorWhenAutoCalculateDaysIsTicked()
        {
            CLanvatiaEmployee objEmployee = NewEmployee("7461");
            Run("INSERT INTO TB_USER (nUserIdn, sUserID, sUserName, nDepartmentIdn, nStartDate, nEndDate) VALUES (7461, '7461', 'Import Di', 0, 0, 0)");
            Run("INSERT INTO TB_TA_RESULT (nDateTime, nUserIdn, nShiftIdn, nStartTime, nTAResult) VALUES (" + Epoch(2026, 11, 20) + ", 7461, 1, 1, 9)");
            ucSyncBiostarLeaveToLanvatia ctrl = new ucSyncBiostarLeaveToLanvatia();
            Form frm = Show(ctrl);
            DataGridView dgvLeaveSync = Get<DataGridView>(ctrl, "dgvLeaveSync");
            // The last grid row is the empty row for a new entry.
            int intNewRow = dgvLeaveSync.RowCount - 1;

            // The user types a wrong date into the empty row, then ticks its AutoCalculateDays.
            int intMessages = Answering("", delegate
            {
                // Column 3 is the date cell into which "abc" is typed.
                EditCell(dgvLeaveSync, 3, intNewRow);
                dgvLeaveSync.EditingControl.Text = "abc";
                // Clicking a cell of the first row leaves the date cell.
                ClickCell(dgvLeaveSync, 2, 0);
                // Column 6 is AutoCalculateDays. It is clicked twice, as the user does to tick it.
                ClickCell(dgvLeaveSync, 6, intNewRow);
                ClickCell(dgvLeaveSync, 6, intNewRow);
                // Moving to another cell commits the tick.
                ClickCell(dgvLeaveSync, 2, 0);
            });
            // The form is closed outside Answering, after the message boxes have been counted.
            frm.Close();
            // The BioStar row is removed so that leave screens in later tests do not list it.
            Run("DELETE FROM TB_TA_RESULT WHERE nUserIdn = 7461");

            // Two message boxes are expected across the date entry and the tick.
            Assert.Equal(2, intMessages);
        }

        [Fact]
        public void LeaveImportShowsAndImportsABusinessTripOnTheFirstOpen()
        {
            CLanvatiaEmployee objEmployee = NewEmployee("7441");
            Run("INSERT INTO TB_USER (nUserIdn, sUserID, sUserName, nDepartmentIdn, nStartDate, nEndDate) VALUES (7441, '7441', 'Import Bo', 0, 0, 0)");
            // This user's one day is expected to come in as Business Trip, a type the screen's
            // load creates.
            Run("INSERT INTO TB_TA_RESULT (nDateTime, nUserIdn, nShiftIdn, nStartTime, nTAResult) VALUES (" + Epoch(2026, 11, 16) + ", 7441, 1, 1, 6)");

            Answering("", delegate
            {
                // The load creates the Business Trip type; the user clicks the first row, then imports.
                ucSyncBiostarLeaveToLanvatia ctrl = new ucSyncBiostarLeaveToLanvatia();
                Form frm = Show(ctrl);
                DataGridView dgvLeaveSync = Get<DataGridView>(ctrl, "dgvLeaveSync");
                // Column 0 shows the type's Description, which carries the prefix "Employee
                // Standard".
                Assert.Equal("Employee Standard Business Trip", dgvLeaveSync.Rows[0].Cells[0].FormattedValue);
                // The user clicks the first row before importing, as the existing comment above
                // describes.
                ClickCell(dgvLeaveSync, 2, 0);
                Click(Get<Button>(ctrl, "btnImport"));
                Pump(() => !Get<GroupBox>(ctrl, "gbLoading").Visible);
                frm.Close();
            });

            CLeave objLeave = new CLeaveList().Single(x => x.LanvatiaEmployeeID == objEmployee.LanvatiaEmployeeID);
            // The record's type is looked up by ID and checked by Name.
            Assert.Equal("Business Trip", new CLeaveTypeList().Single(x => x.LeaveTypeID == objLeave.LeaveTypeID).Name);
        }

        [Fact]
        public void LeaveImportMakesTheSickLeaveTypeAgainWhenItWasRenamed()
        {
            CLanvatiaEmployee objEmployee = NewEmployee("7451");
            Run("INSERT INTO TB_USER (nUserIdn, sUserID, sUserName, nDepartmentIdn, nStartDate, nEndDate) VALUES (7451, '7451', 'Import Cy', 0, 0, 0)");
            Run("INSERT INTO TB_TA_RESULT (nDateTime, nUserIdn, nShiftIdn, nStartTime, nTAResult) VALUES (" + Epoch(2026, 11, 18) + ", 7451, 1, 1, 8)");
            // Renamed on the Leave Types screen: no type is called Sick Leave any more.
            CLeaveType objSick = new CLeaveTypeList().Single(x => x.Name == "Sick Leave");
            // After the rename no type has the name Sick Leave, so the import cannot reuse the old
            // one.
            objSick.Name = "Sick";
            objSick.Save();

            Answering("", delegate
            {
                ucSyncBiostarLeaveToLanvatia ctrl = new ucSyncBiostarLeaveToLanvatia();
                Form frm = Show(ctrl);
                // The grid still shows the Sick Leave description, so the load made the type again
                // under its standard name.
                Assert.Equal("Employee Standard Sick Leave", Get<DataGridView>(ctrl, "dgvLeaveSync").Rows[0].Cells[0].FormattedValue);
                Click(Get<Button>(ctrl, "btnImport"));
                Pump(() => !Get<GroupBox>(ctrl, "gbLoading").Visible);
                frm.Close();
            });

            CLeave objLeave = new CLeaveList().Single(x => x.LanvatiaEmployeeID == objEmployee.LanvatiaEmployeeID);
            // The imported record points to a type named Sick Leave, not to the renamed one.
            Assert.Equal("Sick Leave", new CLeaveTypeList().Single(x => x.LeaveTypeID == objLeave.LeaveTypeID).Name);
        }

        [Fact]
        public void LeaveScreenOpensAfterItsLoadFails()
        {
            // Leave of a BioStar user that the sync has not brought in: the load fails.
            Run("INSERT INTO TB_USER (nUserIdn, sUserID, sUserName, nDepartmentIdn, nStartDate, nEndDate) VALUES (6901, '6901', 'Eve', 0, 0, 0)");
            // The leave row refers to a BioStar user with no employee, which makes the screen's
            // load fail.
            Run("INSERT INTO TB_TA_RESULT (nDateTime, nUserIdn, nShiftIdn, nStartTime, nTAResult) VALUES (" + Epoch(2024, 5, 20) + ", 6901, 1, 1, 8)");
            bool blnBusyLeftOpen = false;
            // A 15-second timer closes any busy form still open and records that it found one. A
            // busy form left open then shows up as a failed assertion rather than a hang.
            Timer tmr = new Timer();
            tmr.Interval = 15000;
            tmr.Tick += delegate
            {
                tmr.Stop();
                foreach (General.frmBusy frmBusy in Application.OpenForms.OfType<General.frmBusy>().ToArray())
                {
                    blnBusyLeftOpen = true;
                    frmBusy.Close();
                }
            };
            tmr.Start();
            try
            {
                // The screen is built and disposed at once. Any error box from its failing load is
                // closed by Answering.
                Answering("", delegate { new ucSyncBiostarLeaveToLanvatia().Dispose(); });
            }
            finally
            {
                // The timer is stopped and the row removed even when the test fails, so later
                // leave screens do not meet this load failure.
                tmr.Stop();
                Run("DELETE FROM TB_TA_RESULT WHERE nUserIdn = 6901");
            }

            // No busy form was left open by the failed load.
            Assert.False(blnBusyLeftOpen);
        }

        [Fact]
        public void TimeEntryChangedBeforeCsvExportIsImportedAsANewEntry()
        {
            CLanvatiaEmployee objEmployee = NewEmployee("6201");
            CLogEntry objLogEntry = new CLogEntry();
            objLogEntry.LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID;
            objLogEntry.LoggedTime = new DateTime(2024, 6, 3, 8, 0, 0);
            objLogEntry.LogEntryEventID = 1;
            objLogEntry.Save();
            // A unique file under the temp folder keeps parallel or repeated runs from sharing an
            // export.
            string strFile = Path.Combine(Path.GetTempPath(), "lanvatia-" + Guid.NewGuid() + ".csv");

            ucSyncExportTimeEntries ctrl = new ucSyncExportTimeEntries();
            Form frm = Show(ctrl);
            // Both pickers are set to the day of the saved entry, so the list holds exactly that
            // entry.
            Get<DateTimePicker>(ctrl, "dtpFrom").Value = new DateTime(2024, 6, 3);
            Get<DateTimePicker>(ctrl, "dtpTO").Value = new DateTime(2024, 6, 3);
            // strFile answers the save dialog that btnExportFile opens.
            Answering(strFile, delegate
            {
                Get<Button>(ctrl, "btnGetTimeEntries").PerformClick();
                // Only the grid value is changed, so the exported time differs from the stored
                // one.
                Get<DataGridView>(ctrl, "dgvTimeEntries").Rows[0].Cells["LoggedTime"].Value = new DateTime(2024, 6, 3, 8, 5, 0);
                // The export writes the changed 08:05 time while the database still holds 08:00.
                Get<Button>(ctrl, "btnExportFile").PerformClick();
            });
            Answering(strFile, delegate
            {
                // The same file is imported back. Here strFile answers the open dialog.
                Get<Button>(ctrl, "btnImportTimeEntries").PerformClick();
                // The import is over when the loading panel is hidden and no busy form is open.
                Pump(() => !Get<GroupBox>(ctrl, "gbLoading").Visible && !Application.OpenForms.Cast<Form>().Any(x => x is General.frmBusy));
            });
            frm.Close();

            // The imported entry is linked to the original through ChildLogEntryID, and Single
            // requires exactly one such entry.
            CLogEntry objImported = new CLogEntryList().Single(x => x.ChildLogEntryID == objLogEntry.LogEntryID);
            // The new entry carries the 08:05 time from the file.
            Assert.Equal(new DateTime(2024, 6, 3, 8, 5, 0), objImported.LoggedTime);
        }

        [Fact]
        public void EditedTimeEntryIsSaved()
        {
            CLanvatiaEmployee objEmployee = NewEmployee("6301");
            CLogEntry objLogEntry = new CLogEntry();
            objLogEntry.LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID;
            objLogEntry.LoggedTime = new DateTime(2024, 7, 1, 8, 0, 0);
            objLogEntry.LogEntryEventID = 1;
            objLogEntry.Save();

            ucEditTimeEntries ctrl = new ucEditTimeEntries();
            Form frm = Show(ctrl);
            // The employee is chosen by SelectedValue, which cbEmployee binds to
            // LanvatiaEmployeeID.
            Get<ComboBox>(ctrl, "cbEmployee").SelectedValue = objEmployee.LanvatiaEmployeeID;
            Get<DateTimePicker>(ctrl, "dtpFrom").Value = new DateTime(2024, 7, 1);
            Get<DateTimePicker>(ctrl, "dtpTO").Value = new DateTime(2024, 7, 1);
            // PerformClick loads the entries directly, with no mouse messages.
            Get<Button>(ctrl, "btnGetTimeEntries").PerformClick();
            DataGridView dgvTimeEntries = Get<DataGridView>(ctrl, "dgvTimeEntries");
            // Column 0 is the time and column 3 the disabled flag, in the order AddRow passes them
            // to Rows.Add.
            dgvTimeEntries.Rows[0].Cells[0].Value = new DateTime(2024, 7, 1, 7, 45, 0);
            dgvTimeEntries.Rows[0].Cells[3].Value = true;
            // The stored 08:00 differs from the cell's 07:45, so btnSave_Click writes the entry.
            Get<Button>(ctrl, "btnSave").PerformClick();
            frm.Close();

            // The entry is read back by ID, not through the grid's row.
            CLogEntry objSaved = new CLogEntry(objLogEntry.LogEntryID);
            Assert.Equal(new DateTime(2024, 7, 1, 7, 45, 0), objSaved.LoggedTime);
            // The disabled flag set in the grid was saved with the new time.
            Assert.True(objSaved.IsDisabled);
        }

        [Fact]
        public void TimeEntryEventsShowTheirNamesAndTheEventPickedIsSaved()
        {
            CLanvatiaEmployee objEmployee = NewEmployee("7431");
            CLogEntry objLogEntry = new CLogEntry();
            objLogEntry.LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID;
            objLogEntry.LoggedTime = new DateTime(2026, 11, 16, 8, 0, 0);
            objLogEntry.LogEntryEventID = 1;
            objLogEntry.Save();
            // A second entry with event 2 is saved, so the grid holds one row of each event.
            new CLogEntry { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, LoggedTime = new DateTime(2026, 11, 16, 17, 0, 0), LogEntryEventID = 2 }.Save();

            ucEditTimeEntries ctrl = new ucEditTimeEntries();
            Form frm = Show(ctrl);
            Get<ComboBox>(ctrl, "cbEmployee").SelectedValue = objEmployee.LanvatiaEmployeeID;
            Get<DateTimePicker>(ctrl, "dtpFrom").Value = new DateTime(2026, 11, 16);
            Get<DateTimePicker>(ctrl, "dtpTO").Value = new DateTime(2026, 11, 16);
            // The entries are loaded through a mouse click, as a user does.
            Click(Get<Button>(ctrl, "btnGetTimeEntries"));
            DataGridView dgvTimeEntries = Get<DataGridView>(ctrl, "dgvTimeEntries");
            // The Event cell holds an ID, and dgvTimeEntries_CellFormatting shows that ID's
            // description instead.
            Assert.Equal("Clock In", dgvTimeEntries.Rows[0].Cells[1].FormattedValue);
            // The clock-out's list opens on Clock Out; the clock-in becomes Clock Out, and so does a new entry.
            EditCell(dgvTimeEntries, 1, 1);
            // dgvTimeEntries_EditingControlShowing opened the list on the cell's own event, not on
            // its first item.
            Assert.Equal("Clock Out", dgvTimeEntries.EditingControl.Text);
            // Row 0 holds the clock-in, whose event is changed next.
            EditCell(dgvTimeEntries, 1, 0);
            // The pick goes through the grid's DataError path, which puts the event's ID back into
            // the cell.
            PickInDropDown(dgvTimeEntries, "Clock Out");
            // btnAdd_Click appends a clock-in for 00:00 of the From day as row 2, with LogEntryID
            // 0.
            Click(Get<Button>(ctrl, "btnAdd"));
            EditCell(dgvTimeEntries, 1, 2);
            PickInDropDown(dgvTimeEntries, "Clock Out");
            // The changed row and the new row are written, the new one because its LogEntryID is
            // 0.
            Click(Get<Button>(ctrl, "btnSave"));
            frm.Close();

            // All three of the employee's entries now hold event 2.
            Assert.Equal(new[] { 2, 2, 2 }, new CLogEntryList().Where(x => x.LanvatiaEmployeeID == objEmployee.LanvatiaEmployeeID).Select(x => x.LogEntryEventID));
        }

        [Fact]
        public void EmployeeEditedInEmployeeManagementKeepsItsCustomFieldValues()
        {
            CLanvatiaEmployee objEmployee = NewEmployee("6401");
            // The custom field is keyed by employee ID and field type, and its value is saved
            // before the screen opens.
            CLanvatiaEmployeeCustomField objCustomField = new CLanvatiaEmployeeCustomField(objEmployee.LanvatiaEmployeeID, (int)CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.VIPCompanyId);
            objCustomField.Value = "C01";
            objCustomField.Save();

            edit_forms.ucEmployeeManagement ctrl = new edit_forms.ucEmployeeManagement();
            Form frm = Show(ctrl);
            ListBox lstEmployees = Get<ListBox>(ctrl, "lstEmployees");
            // The employee is selected by its index in the list.
            lstEmployees.SelectedIndex = lstEmployees.Items.Cast<CLanvatiaEmployee>().ToList().FindIndex(x => x.LanvatiaEmployeeID == objEmployee.LanvatiaEmployeeID);
            DataGridView dgvFields = Get<DataGridView>(ctrl, "dgvFields");
            // Only Lastname is changed in the grid.
            dgvFields.Rows.Cast<DataGridViewRow>().Single(x => x.Cells[0].Value.ToString() == "Lastname").Cells[1].Value = "Smith";
            Get<Button>(ctrl, "btnSave").PerformClick();
            frm.Close();

            Assert.Equal("Smith", new CLanvatiaEmployee(objEmployee.LanvatiaEmployeeID).Lastname);
            // The custom field's value, read back through PayRollComapnyID, must survive the save.
            Assert.Equal("C01", new CLanvatiaEmployee(objEmployee.LanvatiaEmployeeID).PayRollComapnyID);
        }

        [Fact]
        public void BirthDateMistypedInTheGridGivesAFormatErrorAndSavesNothing()
        {
            // A department exists, so the refusal tested here can only come from the birth date.
            new CLanvatiaDepartment { Name = "Staff Stores", DisplayName = "Staff Stores" }.Save();
            // The employee count before the attempt is kept to show later that nothing was added.
            int intEmployees = new CLanvatiaEmployeeList().Count;
            edit_forms.ucEmployeeManagement ctrl = new edit_forms.ucEmployeeManagement();
            Form frm = Show(ctrl);
            DataGridView dgvFields = Get<DataGridView>(ctrl, "dgvFields");
            Get<Button>(ctrl, "btnNew").PerformClick();
            TypeInCell(dgvFields, "Firstname", "Staff Ann");
            TypeInCell(dgvFields, "Date_BirthDate", "31 Febr 1990");
            // Answering counts the format error box. The null file string is unused because no
            // file dialog is expected.
            int intMessages = Answering(null, delegate { Get<Button>(ctrl, "btnSave").PerformClick(); });
            object objFirstname = dgvFields.Rows.Cast<DataGridViewRow>().Single(x => x.Cells[0].Value.ToString() == "Firstname").Cells[1].Value;
            frm.Close();

            Assert.Equal(1, intMessages);
            // The count is unchanged: the refused save added no employee.
            Assert.Equal(intEmployees, new CLanvatiaEmployeeList().Count);
            // The typed first name is still in the grid after the refusal.
            Assert.Equal("Staff Ann", objFirstname);
        }

        [Fact]
        public void NewEmployeeIsRefusedBeforeAnyDepartmentExists()
        {
            // A new database, as before the first BioStar sync
            string strFolder = Environment.GetEnvironmentVariable("LANVATIA_SQLDATA");
            // The subfolder holds a database separate from the fixture's, for this test alone.
            Directory.CreateDirectory(Path.Combine(strFolder, "i22"));
            // Pointing LANVATIA_SQLDATA at the subfolder makes every CAccess created from here on
            // use the new database.
            Environment.SetEnvironmentVariable("LANVATIA_SQLDATA", Path.Combine(strFolder, "i22"));
            try
            {
                // An empty file takes the database's name so that the schema scripts below build
                // into it.
                File.WriteAllBytes(Path.Combine(strFolder, "i22", DatabaseFixture.DatabaseName + ".sqlite"), new byte[0]);
                // BioStar.sql is read from the test's base directory and run to create the BioStar
                // tables.
                new CAccess().ExecuteUpdate(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BioStar.sql")));
                // The base schema update adds the program's own tables, leaving no departments and
                // no employees.
                General.Updates.BaseSchema.UpdateDatabase();
                edit_forms.ucEmployeeManagement ctrl = new edit_forms.ucEmployeeManagement();
                Form frm = Show(ctrl);
                Get<Button>(ctrl, "btnNew").PerformClick();
                TypeInCell(Get<DataGridView>(ctrl, "dgvFields"), "Firstname", "Staff Ann");
                int intMessages = Answering(null, delegate { Get<Button>(ctrl, "btnSave").PerformClick(); });
                frm.Close();

                // One message box: the save was refused.
                Assert.Equal(1, intMessages);
                Assert.Empty(new CLanvatiaEmployeeList());
            }
            finally
            {
                // The environment variable is restored even after a failure, so later tests use
                // the shared database again.
                Environment.SetEnvironmentVariable("LANVATIA_SQLDATA", strFolder);
            }
        }

        [Fact]
        public void EmployeeManagementShowsTheSelectedEmployeesOwnDepartment()
        {
            CLanvatiaDepartment objHeadOffice = new CLanvatiaDepartment { Name = "Staff Head Office", DisplayName = "Staff Head Office" };
            objHeadOffice.Save();
            new CLanvatiaDepartment { Name = "Staff Workshop", DisplayName = "Staff Workshop" }.Save();
            // Both employees are placed in Head Office from a date in the past.
            int[] intIDs = new[] { "7301", "7302" }.Select(x =>
            {
                CLanvatiaEmployee objEmployee = new CLanvatiaEmployee { ClockSystemID = x, Firstname = "Staff " + x };
                objEmployee.Save();
                new CLanvatiaDepartmentLanvatiaEmployee { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, LanvatiaDepartmentID = objHeadOffice.LanvatiaDepartmentID, Date_From = new DateTime(2020, 1, 1) }.Save();
                return objEmployee.LanvatiaEmployeeID;
            }).ToArray();
            edit_forms.ucEmployeeManagement ctrl = new edit_forms.ucEmployeeManagement();
            Form frm = Show(ctrl);
            ListBox lstEmployees = Get<ListBox>(ctrl, "lstEmployees");
            lstEmployees.SelectedIndex = lstEmployees.Items.Cast<CLanvatiaEmployee>().ToList().FindIndex(x => x.LanvatiaEmployeeID == intIDs[0]);
            // New starts a blank employee. The Workshop pick below belongs to that unsaved
            // employee.
            Get<Button>(ctrl, "btnNew").PerformClick();
            PickInDropDown(Get<ComboBox>(ctrl, "cbDepartment"), "Staff Workshop");
            // Selecting the second employee must replace the department left from the new
            // employee's pick.
            lstEmployees.SelectedIndex = lstEmployees.Items.Cast<CLanvatiaEmployee>().ToList().FindIndex(x => x.LanvatiaEmployeeID == intIDs[1]);
            string strDepartment = Get<ComboBox>(ctrl, "cbDepartment").Text;
            frm.Close();

            // The combo box shows the selected employee's own department.
            Assert.Equal("Staff Head Office", strDepartment);
        }

        [Fact]
        public void EmployeePickedAfterARefusedBirthDateIsShown()
        {
            // Two employees with no department are enough here, since only the display after a
            // refusal is checked.
            int[] intIDs = new[] { "7701", "7702" }.Select(x =>
            {
                CLanvatiaEmployee objEmployee = new CLanvatiaEmployee { ClockSystemID = x, Firstname = "Refused " + x };
                objEmployee.Save();
                return objEmployee.LanvatiaEmployeeID;
            }).ToArray();
            edit_forms.ucEmployeeManagement ctrl = new edit_forms.ucEmployeeManagement();
            Form frm = Show(ctrl);
            ListBox lstEmployees = Get<ListBox>(ctrl, "lstEmployees");
            DataGridView dgvFields = Get<DataGridView>(ctrl, "dgvFields");
            lstEmployees.SelectedIndex = lstEmployees.Items.Cast<CLanvatiaEmployee>().ToList().FindIndex(x => x.LanvatiaEmployeeID == intIDs[0]);
            // The typed birth date is not a valid date, so the save is refused.
            TypeInCell(dgvFields, "Date_BirthDate", "1985/13/45");
            int intMessages = Answering(null, delegate { Get<Button>(ctrl, "btnSave").PerformClick(); });
            // The test selects the other employee, then the first one again.
            lstEmployees.SelectedIndex = lstEmployees.Items.Cast<CLanvatiaEmployee>().ToList().FindIndex(x => x.LanvatiaEmployeeID == intIDs[1]);
            lstEmployees.SelectedIndex = lstEmployees.Items.Cast<CLanvatiaEmployee>().ToList().FindIndex(x => x.LanvatiaEmployeeID == intIDs[0]);
            // The first name shown must be the stored one of the reselected employee.
            object objFirstname = dgvFields.Rows.Cast<DataGridViewRow>().Single(x => x.Cells[0].Value.ToString() == "Firstname").Cells[1].Value;
            // The grid must not be left editing the refused cell.
            bool blnEditing = dgvFields.IsCurrentCellInEditMode;
            frm.Close();

            Assert.Equal(1, intMessages);
            Assert.Equal("Refused 7701", objFirstname);
            // No cell is still in edit mode after the switch.
            Assert.False(blnEditing);
        }

        #region Helpers

        /// <summary>frmMain.SyncBiostarTime: the sync on a background worker that reports its progress.</summary>
        private static void SyncBiostarTime()
        {
            // The progress control receives each reported percentage as its ProgressText.
            ucSync_BioStarTimeProgress ucProgress = new ucSync_BioStarTimeProgress();
            Sync_BiostarTimeEntries BiostarSync = new Sync_BiostarTimeEntries();
            BackgroundWorker bwBiostarTimeSync = new BackgroundWorker();
            // The sync is handed the worker and may report progress, and ReportProgress throws on
            // a worker without this flag.
            bwBiostarTimeSync.WorkerReportsProgress = true;
            bool blnDone = false;
            // The flag is set in RunWorkerCompleted, which Pump's DoEvents delivers.
            bwBiostarTimeSync.RunWorkerCompleted += (s, e) => { blnDone = true; };
            // DoWork runs on a thread-pool thread, so the sync runs off the thread that pumps
            // messages.
            bwBiostarTimeSync.DoWork += (s, e) => { BiostarSync.SyncBiostar(bwBiostarTimeSync); };
            bwBiostarTimeSync.ProgressChanged += (s, e) => { ucProgress.ProgressText = e.ProgressPercentage.ToString(); };
            bwBiostarTimeSync.RunWorkerAsync();
            // Pump keeps the message loop running, so progress and completion events are delivered
            // while the sync runs.
            Pump(() => blnDone);
        }

        /// <summary>
        /// NewEmployee saves an employee with the given ClockSystemID and a Firstname built from
        /// it.
        /// </summary>
        private static CLanvatiaEmployee NewEmployee(string strClockSystemID)
        {
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee();
            objEmployee.ClockSystemID = strClockSystemID;
            objEmployee.Firstname = "Employee " + strClockSystemID;
            objEmployee.Save();
            return objEmployee;
        }

        private static void Run(string strSQL)
        {
            // Every raw statement in these tests, DELETEs included, goes through ExecuteInsert.
            new CAccess().ExecuteInsert(strSQL);
        }

        /// <summary>
        /// Count returns the row count of a SELECT. The leave test expects 0 from it for unflagged
        /// days.
        /// </summary>
        private static int Count(string strSQL)
        {
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(strSQL);
            return objAccess.RowCount;
        }

        /// <summary>A click of the left mouse button at ptAt, sent as the window messages Mono gets from X.</summary>
        private static void Click(Control ctrl, Point ptAt)
        {
            // WndProc is protected, so it is called by reflection to hand the control the messages
            // a real click would send.
            MethodInfo miWndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            // WM_LBUTTONDOWN with MK_LBUTTON, then WM_LBUTTONUP
            miWndProc.Invoke(ctrl, new object[] { Message.Create(ctrl.Handle, 0x201, (IntPtr)1, (IntPtr)((ptAt.Y << 16) | ptAt.X)) });
            // DoEvents lets the control handle the press before the release arrives.
            Application.DoEvents();
            miWndProc.Invoke(ctrl, new object[] { Message.Create(ctrl.Handle, 0x202, IntPtr.Zero, (IntPtr)((ptAt.Y << 16) | ptAt.X)) });
            Application.DoEvents();
        }

        private static void Click(Button btn)
        {
            // The button is clicked at its centre using integer halves. A 75 by 23 button is
            // clicked at (37, 11).
            Click(btn, new Point(btn.Width / 2, btn.Height / 2));
        }

        /// <summary>Clicks the middle of a cell, first scrolling the grid to it as a user does.</summary>
        private static void ClickCell(DataGridView dgv, int intColumn, int intRow)
        {
            // A cell out of view gives an empty rectangle. Any width or height short of the
            // column's or row's size means the cell is not fully shown.
            Rectangle rcCell = dgv.GetCellDisplayRectangle(intColumn, intRow, false);
            if (rcCell.Width < dgv.Columns[intColumn].Width || rcCell.Height < dgv.Rows[intRow].Height)
            {
                // Making the cell the first shown column and row brings it fully into view.
                dgv.FirstDisplayedScrollingColumnIndex = intColumn;
                dgv.FirstDisplayedScrollingRowIndex = intRow;
                Application.DoEvents();
                // The rectangle is read again after the scroll has been processed.
                rcCell = dgv.GetCellDisplayRectangle(intColumn, intRow, false);
            }
            Click(dgv, new Point(rcCell.X + rcCell.Width / 2, rcCell.Y + rcCell.Height / 2));
        }

        /// <summary>
        /// Clicks a cell until its editor is open, as a user clicks again when a click under Mono
        /// only selected the cell or only ended the edit of another.
        /// </summary>
        private static void EditCell(DataGridView dgv, int intColumn, int intRow)
        {
            // The cell is clicked at most three times, stopping once the grid is editing that
            // exact cell.
            for (int i = 0; i < 3 && !(dgv.IsCurrentCellInEditMode && dgv.CurrentCell.ColumnIndex == intColumn && dgv.CurrentCell.RowIndex == intRow); i++)
            {
                ClickCell(dgv, intColumn, intRow);
            }
            Assert.True(dgv.IsCurrentCellInEditMode && dgv.CurrentCell.RowIndex == intRow, "no editor");
        }

        /// <summary>
        /// Opens the drop-down of the combo box cell being edited and clicks the item strText in its
        /// list (Mono's ComboBox.ComboListBox), scrolling the list to it first as a user does.
        /// </summary>
        private static void PickInDropDown(DataGridView dgv, string strText)
        {
            // The grid's editor is cast to ComboBox, so this overload is only for combo box cells.
            PickInDropDown((ComboBox)dgv.EditingControl, strText);
        }

        private static void PickInDropDown(ComboBox cbx, string strText)
        {
            BindingFlags bf = BindingFlags.NonPublic | BindingFlags.Instance;
            // Dropping the list down creates Mono's list control so that its private fields can be
            // read.
            cbx.DroppedDown = true;
            Application.DoEvents();
            // The item is found by its shown text, and Single requires exactly one match.
            int intIndex = Enumerable.Range(0, cbx.Items.Count).Single(x => cbx.GetItemText(cbx.Items[x]) == strText);
            // listbox_ctrl is Mono's private drop-down list inside the ComboBox.
            Control ctlList = (Control)typeof(ComboBox).GetField("listbox_ctrl", bf).GetValue(cbx);
            // top_item is the index of the first shown item, and page_size the number of items
            // shown.
            int intTop = (int)ctlList.GetType().GetField("top_item", bf).GetValue(ctlList);
            // The list is scrolled only when the item lies outside the shown window of items.
            if (intIndex < intTop || intIndex >= intTop + (int)ctlList.GetType().GetField("page_size", bf).GetValue(ctlList))
            {
                ((ScrollBar)ctlList.GetType().GetField("vscrollbar_ctrl", bf).GetValue(ctlList)).Value = intIndex;
                Application.DoEvents();
                // The first shown index is read again, because the scroll may stop short of the
                // requested index.
                intTop = (int)ctlList.GetType().GetField("top_item", bf).GetValue(ctlList);
            }
            // The click lands in the middle of the item's line. With index 7, top 3 and ItemHeight
            // 15, y = 4 × 15 + 7 = 67, with x fixed at 5.
            Click(ctlList, new Point(5, (intIndex - intTop) * cbx.ItemHeight + cbx.ItemHeight / 2));
        }

        /// <summary>Types the text into the Value cell of the named field and leaves the cell.</summary>
        private static void TypeInCell(DataGridView dgv, string strField, string strText)
        {
            // The row is the one whose column 0 shows the field name, and the text goes into
            // column 1.
            EditCell(dgv, 1, dgv.Rows.Cast<DataGridViewRow>().Single(x => x.Cells[0].Value.ToString() == strField).Index);
            dgv.EditingControl.Text = strText;
            // Clicking cell (0, 0) leaves the edited cell and commits the text.
            ClickCell(dgv, 0, 0);
        }

        private static long Epoch(int intYear, int intMonth, int intDay, int intHour = 0, int intMinute = 0)
        {
            // The DateTime is taken as it stands, with no time-zone conversion, and turned into
            // seconds. 08:00 on the day after the epoch gives 86400 + 28800 = 115200.
            return (long)(new DateTime(intYear, intMonth, intDay, intHour, intMinute, 0) - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        private static T Get<T>(Control ctrl, string strName) where T : Control
        {
            // The search includes nested containers, and Single requires exactly one control with
            // the name.
            return (T)ctrl.Controls.Find(strName, true).Single();
        }

        /// <summary>Shows the screen on a form, as frmMain shows it in its content panel.</summary>
        private static Form Show(Control ctrl)
        {
            // Each screen gets its own bare form, which the test closes when it is done.
            Form frm = new Form();
            frm.Show();
            ctrl.Dock = DockStyle.Fill;
            frm.Controls.Add(ctrl);
            return frm;
        }

        private static void Pump(Func<bool> blnDone)
        {
            // The two-minute limit turns a condition that never comes true into a failed test.
            DateTime dtEnd = DateTime.Now.AddMinutes(2);
            while (!blnDone())
            {
                Assert.True(DateTime.Now < dtEnd, "timed out");
                Application.DoEvents();
                // A short sleep keeps the loop from spinning at full speed between checks.
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Acts as the user at the modal dialogs opened while act runs: closes message boxes and
        /// answers file dialogs with strFile. Returns the number of message boxes closed.
        /// </summary>
        private static int Answering(string strFile, Action act)
        {
            // A set counts each box once, even when one box is seen on two ticks before it closes.
            System.Collections.Generic.HashSet<Form> lstMessageBoxes = new System.Collections.Generic.HashSet<Form>();
            Timer tmr = new Timer();
            // Every 100 ms the open forms are checked for dialogs to close or answer.
            tmr.Interval = 100;
            tmr.Tick += delegate
            {
                // The open forms are copied first, because closing one changes
                // Application.OpenForms during the loop.
                foreach (Form frm in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Mono's message boxes and file dialogs are recognised by the names of their
                    // form types.
                    if (frm.GetType().Name == "MessageBoxForm")
                    {
                        lstMessageBoxes.Add(frm);
                        frm.Close();
                    }
                    else if (frm.GetType().Name == "DialogForm")
                    {
                        // File dialogs are handed to FileDialogs.Answer together with strFile.
                        FileDialogs.Answer(frm, strFile);
                    }
                }
            };
            tmr.Start();
            try
            {
                // The action runs on this thread. A modal dialog runs its own message loop, in
                // which the timer keeps ticking.
                act();
            }
            finally
            {
                // The timer is stopped even when the action throws, so it does not act on later
                // tests.
                tmr.Stop();
            }
            // Only message boxes are counted. Answered file dialogs are not included.
            return lstMessageBoxes.Count;
        }

        #endregion
    }
}
