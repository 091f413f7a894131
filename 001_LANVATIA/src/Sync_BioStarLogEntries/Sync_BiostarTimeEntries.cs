/*
 * Copies attendance data from a BioStar database into LanvatiaIS records, driven by a
 * BackgroundWorker whose ReportProgress calls carry every status update. SyncBiostar first runs
 * SyncDepartments and then SyncUsers, once per instance. It then uses LoadData to fetch unsynced
 * clock-in/out logs and their flagged corrections, saves or updates them as CLogEntry records, and
 * writes isSyncToLANVATIA = 1 back to the source rows in batches. Each pass handles at most 10000
 * rows and then calls itself again, so passes continue until a load finds nothing left. The
 * instance keeps the list of known entries and the two once-only flags between passes.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;

using LANVATIA;


#endregion
namespace LANVATIA.Sync_BioStarLogEntries
{
    public class Sync_BiostarTimeEntries
    {

        #region Sync(Log Entries)
        /// <summary>
        ///	<para>Summary: Synchronize Biostar 1.7 Event Logs with LanvatiaIS Log Entries</para>
        /// </summary>
        public bool SyncBiostar(System.ComponentModel.BackgroundWorker bwMain)
        {
            try
            {
                // Negative values passed to ReportProgress mark the stages in order (-1 to -7, and
                // -100 when the load is empty), while the other calls carry totals and running
                // counts with no user state. bwMain must have WorkerReportsProgress set, or
                // ReportProgress throws.
                bwMain.ReportProgress(-1);
                Thread.Sleep(1000);

                // Each flag is set only after its sync returns, so a department or user sync that
                // throws is tried again on the next call, and recursive passes skip both.
                if (SyncedDepartments == false)
                {
                    SyncDepartments(bwMain);
                    SyncedDepartments = true;
                }

                if (SyncedEmployees == false)
                {
                    SyncUsers(bwMain);
                    SyncedEmployees = true;
                }

                Thread.Sleep(1000);

                CAccess objBiostarDBs = new CAccess();
                List<CLogEntry> LogEntries = null;

                LoadData(objBiostarDBs);
                bwMain.ReportProgress(objBiostarDBs.RowCount);

                Thread.Sleep(1000);

                // The list is created only when rows were found; with no rows the method returns
                // at the empty-table check before the list is read.
                if (objBiostarDBs.RowCount > 0 && LogEntryList == null)
                {
                    //if logentries collection hasnt been inited, init it.
                    LogEntryList = new CLogEntryList();
                }

                //get the row total
                int maxRows = 0;
                // Example: 23500 pending rows give three passes of 10000, 10000 and 3500 rows, and
                // a fourth pass that finds nothing.
                if (objBiostarDBs.RowCount < 10000)
                {
                    maxRows = objBiostarDBs.RowCount;
                }
                else
                {
                    //if the number of rows is too high, then load only the first 10000 at a time
                    maxRows = 10000;
                }

                bwMain.ReportProgress(-2);
                Thread.Sleep(1000);

                var dtMain = objBiostarDBs.GetDataTable();
                // An empty table ends the pass with false; in a recursive pass that false is
                // ignored by the caller, which goes on to return true.
                if (dtMain.Rows.Count == 0)
                {
                    bwMain.ReportProgress(-100);
                    Thread.Sleep(2000);
                    return false;
                }

                bwMain.ReportProgress(maxRows);
                Thread.Sleep(3000);

                bwMain.ReportProgress(-3);
                Thread.Sleep(1000);
                
                //add them to a temp list
                LogEntries = new List<CLogEntry>();
                var refLanvatiaEmployees = new CLanvatiaEmployeeList();

                // Each step sleeps 1 ms, so a 10000-row pass spends at least 10 seconds sleeping
                // here, and as long again in the flagging loop below.
                for(int i = 0; i < maxRows; i++)
                {
                    //build a CLogEntry for each record
                    CLogEntry me = new CLogEntry();
                    me.ClockSystemID = Int32.Parse(dtMain.Rows[i]["nEventLogIdn"].ToString());
                    // LoadData only returns nTNAEvent 0 or 1, so the stored event ID is always 1
                    // or 2.
                    me.LogEntryEventID = (Int32.Parse(dtMain.Rows[i]["nTNAEvent"].ToString()) + 1);
                    me.IsDisabled = false;
                    // LoggedTime arrives as text in yyyy/mm/dd hh:mi:ss form (SQL Server styles
                    // 111 and 108), and DateTime.Parse reads it with the current culture.
                    me.LoggedTime = DateTime.Parse(dtMain.Rows[i]["LoggedTime"].ToString());
                    me.nReaderIdn = Int32.Parse(dtMain.Rows[i]["nReaderIdn"].ToString());
                    // The employee list is built after SyncUsers has run, so users added in this
                    // pass can be matched. A log whose nUserIdn has no employee throws here, and
                    // the catch below passes the error on to the worker.
                    var masterEmployee = refLanvatiaEmployees.FirstOrDefault(x => x.ClockSystemID == dtMain.Rows[i]["nUserIdn"].ToString());
                    me.LanvatiaEmployeeID = masterEmployee.LanvatiaEmployeeID;
                    me.ReaderName = dtMain.Rows[i]["ReaderName"].ToString();
                    LogEntries.Add(me);

                    bwMain.ReportProgress(i + 1);
                    Thread.Sleep(1);
                }

                bwMain.ReportProgress(-4);

                //add all missing entries(based on uniqueid) into the CLogEntryList, update the corrected ones
                Int32 totalCount = 0;
                // Entries are matched by nEventLogIdn against LogEntryList; a match has its time,
                // event, reader ID and reader name overwritten, while its employee and disabled
                // state stay as stored.
                foreach (CLogEntry me in LogEntries)
                {
                    totalCount += 1;

                    CLogEntry objExisting = LogEntryList.FirstOrDefault(x => x.ClockSystemID == me.ClockSystemID);
                    if (objExisting == null)
                    {
                        me.Save();
                    }
                    else
                    {
                        // A BioStar correction comes back under the original's nEventLogIdn.
                        objExisting.LoggedTime = me.LoggedTime;
                        objExisting.LogEntryEventID = me.LogEntryEventID;
                        objExisting.nReaderIdn = me.nReaderIdn;
                        objExisting.ReaderName = me.ReaderName;
                        objExisting.Save();
                    }
                    bwMain.ReportProgress(totalCount);
                }

                bwMain.ReportProgress(-5);

                //mark the processed log entries as synced back on biostar
                totalCount = 0;
                // IDs are gathered into a comma-separated list and sent every 500 entries; for
                // example, 1234 entries give two updates inside the loop and one of 234 after it.
                string SQLList = "";
                CAccess objUniqueLogs = new CAccess();

                int counter = 0;
                // Every loaded entry is flagged, so it is not returned by the next query.
                foreach (CLogEntry me in LogEntries)
                {
                    totalCount += 1;
                    counter += 1;
                    SQLList = AddRecordToSQL(me.ClockSystemID, SQLList);
                    // counter runs across the whole loop for progress, while totalCount restarts
                    // at each batch of 500.
                    bwMain.ReportProgress(counter);
                    if (totalCount == 500)
                    {
                        UpdateBiostarTables(SQLList);
                        SQLList = "";
                        totalCount = 0;
                    }
                    Thread.Sleep(1);
                }
                bwMain.ReportProgress(-6);
                Thread.Sleep(1000);
                // Sends the last partial batch; when the entry count is an exact multiple of 500
                // the list is already empty and nothing more is sent.
                if (SQLList != "")
                {
                    UpdateBiostarTables(SQLList);
                }

                bwMain.ReportProgress(-7);
                Thread.Sleep(1000);

                // maxRows never exceeds RowCount, so this holds after every non-empty pass and the
                // method recurses until LoadData returns no rows. The flagging above keeps the
                // same rows from coming back, and each recursion adds a stack frame.
                if (maxRows <= objBiostarDBs.RowCount)
                {
                    SyncBiostar(bwMain);
                }
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Load
        #region Enums

        /// <summary>
        /// Sent as the user state of ReportProgress by SyncDepartments and SyncUsers, so the
        /// handler can tell whether the number is a total or a running count, and for which stage;
        /// SyncBiostar's own reports carry no state.
        /// </summary>
        public enum SyncBiosterProgress
        {
            DepartmentsTotal = 0,
            DepartmentsProgress = 1,
            UsersTotal = 2,
            UsersProgress = 3
        }
        #endregion Enums

        #region Sync(Departments)

        /// <summary>
        /// Adds BioStar departments missing from LanvatiaIS, matched by nDepartmentIdn held as a
        /// string in ClockSystemID, and links each new one to its parent; departments already
        /// present are not changed.
        /// </summary>
        private void SyncDepartments(System.ComponentModel.BackgroundWorker bwMain)
        {
            //create the master list
            CLanvatiaDepartmentList LanvatiaDepartmentList = new CLanvatiaDepartmentList();

            //load the biostar db
            CAccess objBiostarDepartments = new CAccess();
            objBiostarDepartments.ExecuteSelect("select * from tb_user_dept order by nParentIdn");

            bwMain.ReportProgress(objBiostarDepartments.RowCount, SyncBiosterProgress.DepartmentsTotal);
            Thread.Sleep(1000);

            //create the missing entries
            for (int i = 0; i < objBiostarDepartments.RowCount; i++)
            {
                //get if this biostar child department exists already
                if (LanvatiaDepartmentList.FirstOrDefault(x => x.ClockSystemID == objBiostarDepartments.GetCellValue(i, "nDepartmentIdn")) == null)
                {
                    //if no just add it and give it the ParentLanvatiaDepartmentID
                    CLanvatiaDepartment me = new CLanvatiaDepartment();
                    me.ClockSystemID = objBiostarDepartments.GetCellValue(i, "nDepartmentIdn");
                    me.Name = objBiostarDepartments.GetCellValue(i, "sName");
                    me.DisplayName = objBiostarDepartments.GetCellValue(i, "sDepartment");
                    me.Save();
                    LanvatiaDepartmentList.Add(me);

                    // The department is saved first so it has a LanvatiaDepartmentID, then saved
                    // again with its parent link. The parent must already be in the list, or the
                    // lookup returns null and throws. Ordering by nParentIdn puts the top-level
                    // rows (parent 0) first.
                    if (objBiostarDepartments.GetCellValue(i, "nParentIdn") != "0")
                    {
                        //set the parent department
                        me.ParentLanvatiaDepartmentID = LanvatiaDepartmentList.FirstOrDefault(x => x.ClockSystemID == objBiostarDepartments.GetCellValue(i, "nParentIdn")).LanvatiaDepartmentID;
                    }

                    me.Save();                    
                }
                // UpdateDepartmentIDs runs once per source row, whether or not a department was
                // added in that step.
                LANVATIA.Class.DataBaseUpdate.g_DataBaseUpdate.UpdateDepartmentIDs();

                bwMain.ReportProgress(i + 1, SyncBiosterProgress.DepartmentsProgress);
                Thread.Sleep(100);
            }
        }

        #endregion

        #region Sync(Users)

        /// <summary>
        /// Creates or updates one LanvatiaIS employee per tb_user row, matched on nUserIdn. It adds
        /// a department link and employment history when the employee has none, fills empty fields
        /// from the mapped custom columns, and flags the BioStar user as synced.
        /// </summary>
        private void SyncUsers(System.ComponentModel.BackgroundWorker bwMain)
        {
            //load the users from tb_user
            CAccess objBiostarEmployees = new CAccess();
            // nStartDate and nEndDate are seconds since 1970-01-01, so DATEADD turns 86400 into
            // 1970-01-02. The left join keeps users that have no custom info row.
            objBiostarEmployees.ExecuteSelect("\r\n" + 
            "select *,\r\n" +
            "DATEADD(second, tb_user.nStartDate, convert(datetime, '1970/1/1')) as Date_Started,\r\n" + 
            "DATEADD(second, tb_user.nEndDate, convert(datetime, '1970/1/1')) as Date_Terminated\r\n" + 
            "from tb_user \r\n" +
            "left outer join TB_USER_CUSTOMINFO on tb_user.nUserIdn = TB_USER_CUSTOMINFO.nUserIdn\r\n" +
            "");


            CAccess objMain = new CAccess();

            //load the masterlist from lanvatia employee, department etc
            CLanvatiaDepartmentList LanvatiaDepartmentList = new CLanvatiaDepartmentList();
            CLanvatiaEmployeeList LanvatiaEmployeeList = new CLanvatiaEmployeeList();
            

            bwMain.ReportProgress(objBiostarEmployees.RowCount, SyncBiosterProgress.UsersTotal);
            Thread.Sleep(1000);

            CLanvatiaCustomFieldBioStarFieldList CustomFields = new CLanvatiaCustomFieldBioStarFieldList();

            // The prompt appears when no field mapping exists or the DEMO setting is "1". After
            // the edit form closes, the mapping is reloaded; if it stays empty, the custom field
            // loop below does nothing.
            if (CustomFields.Count == 0 || CSetting.GetValue("DEMO") == "1")
            {
                if (MessageBox.Show(
                    "You have not yet updated your BioStar Synchronization settings. Would you like to do so now?",
                    "BioStar Sync Setup",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    var frm = new frmEditUC(frmEditUC.EditType.BiostarSyncSetup);
                    frm.ShowDialog();

                    CustomFields = new CLanvatiaCustomFieldBioStarFieldList();
                }
            }


            for (int i = 0; i < objBiostarEmployees.RowCount; i++)
            {
                //write department information
                CLanvatiaEmployee me = LanvatiaEmployeeList.FirstOrDefault(x => x.ClockSystemID == objBiostarEmployees.GetCellValue(i, "nUserIdn")) ?? new CLanvatiaEmployee();
                me.ClockSystemID = objBiostarEmployees.GetCellValue(i, "nUserIdn");
                CLanvatiaDepartment me2 = LanvatiaDepartmentList.FirstOrDefault(x => x.ClockSystemID == objBiostarEmployees.GetCellValue(i, "nDepartmentIdn"));                

                // Saving here gives a new employee the LanvatiaEmployeeID that the link and
                // history rows below read.
                me.Save();
                // With no matching department, neither the department link nor the employment
                // history is created.
                if (me2 != null)
                {
                    CLanvatiaDepartmentLanvatiaEmployee me3 = null;

                    if (me.LanvatiaDepartmentLanvatiaEmployees.Count == 0)
                    {
                        me3 = new CLanvatiaDepartmentLanvatiaEmployee();
                        me3.Date_From = DateTime.Parse(objBiostarEmployees.GetCellValue(i, "Date_Started"));

                        // A termination date equal to the fixed one in this check leaves Date_To
                        // unset, so the link stays open-ended; any other date becomes Date_To.
                        if (DateTime.Parse(objBiostarEmployees.GetCellValue(i, "Date_Terminated")).Date != new DateTime(2030, 12, 31))
                        {
                            me3.Date_To = DateTime.Parse(objBiostarEmployees.GetCellValue(i, "Date_Terminated"));
                        }

                        me3.LanvatiaDepartmentID = me2.LanvatiaDepartmentID;
                        me3.LanvatiaEmployeeID = me.LanvatiaEmployeeID;

                        me3.Save();
                    }
                    else
                    {
                        // An employee who already has links keeps them unchanged, and the first
                        // link only supplies the dates for a new employment history.
                        me3 = me.LanvatiaDepartmentLanvatiaEmployees.FirstOrDefault();
                    }

                    // The history copies its dates from me3, which is either the link just created
                    // or the first existing one.
                    if (me.LanvatiaEmployeeEmployementHistories.Count == 0)
                    {
                        CLanvatiaEmployeeEmployementHistory me4 = new CLanvatiaEmployeeEmployementHistory();

                        me4.LanvatiaEmployeeID = me.LanvatiaEmployeeID;
                        me4.Date_FromEmployed = me3.Date_From;
                        me4.Date_ToEmployed = me3.Date_To;

                        me4.Save();
                    }
                }

                //write custom information
                foreach (var field in CustomFields)
                {
                    // The mapping's description names the source column; for example, a
                    // description of CustomField3 selects the column sFieldValue3.
                    var fieldvalue = objBiostarEmployees.GetCellValue(i, field.BioStarField.Description.Replace("CustomField", "sFieldValue"));

                    #region custom fields
                    // Each field is only written while it is still empty, so values already set in
                    // LanvatiaIS are not overwritten.
                    if (field.LanvatiaCustomFieldID == (int)LANVATIA.CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.IDNumber && me.IDNumber == "")
                    {
                        me.IDNumber = fieldvalue;
                    }
                    else if (field.LanvatiaCustomFieldID == (int)LANVATIA.CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.Title && me.Title == "")
                    {
                        me.Title = fieldvalue;
                    }
                    else if (field.LanvatiaCustomFieldID == (int)LANVATIA.CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.Firstname && me.Firstname == "")
                    {
                        me.Firstname = fieldvalue;
                    }
                    else if (field.LanvatiaCustomFieldID == (int)LANVATIA.CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.Lastname && me.Lastname == "")
                    {
                        me.Lastname = fieldvalue;
                    }
                    else if (field.LanvatiaCustomFieldID == (int)LANVATIA.CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.KnownAs && me.KnownAsName == "")
                    {
                        me.KnownAsName = fieldvalue;
                    }
                    else if (field.LanvatiaCustomFieldID == (int)LANVATIA.CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.JobGrade && me.JobGrade == "")
                    {
                        me.JobGrade = fieldvalue;
                    }
                    else if (field.LanvatiaCustomFieldID == (int)LANVATIA.CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.JobTitle && me.JobTitle == "")
                    {
                        me.JobTitle = fieldvalue;
                    }
                    else if (field.LanvatiaCustomFieldID == (int)LANVATIA.CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.TelNumber && me.TelNumber == "")
                    {
                        me.TelNumber = fieldvalue;
                    }
                    else if (field.LanvatiaCustomFieldID == (int)LANVATIA.CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.CellNumber && me.CellNumber == "")
                    {
                        me.CellNumber = fieldvalue;
                    }
                    else if (field.LanvatiaCustomFieldID == (int)LANVATIA.CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.FaxNUmber && me.FaxNumber == "")
                    {
                        me.FaxNumber = fieldvalue;
                    }
                    else if (field.LanvatiaCustomFieldID == (int)LANVATIA.CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.Email && me.Email == "")
                    {
                        me.Email = fieldvalue;
                    }
                    else if (field.LanvatiaCustomFieldID == (int)LANVATIA.CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.BirthDate && me.Date_BirthDate.Date == new DateTime(1900, 01, 01).Date)
                    {
                        try
                        {
                            me.Date_BirthDate = DateTime.Parse(fieldvalue);
                        }
                        catch
                        {
                        }
                    }
                    else if (field.LanvatiaCustomFieldID == (int)LANVATIA.CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.ClockSystemCode && me.ClockSystemCode == "")
                    {
                        me.ClockSystemCode = fieldvalue;
                    }
                    else if (field.LanvatiaCustomFieldID == (int)LANVATIA.CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.FirstnameAndSurname && me.FirstnameAndSurname == "")
                    {
                        me.FirstnameAndSurname = fieldvalue;
                    }
                    else if (field.LanvatiaCustomFieldID == (int)LANVATIA.CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.VIPCompanyId && me.VIPCompanyID == "")
                    {
                        me.VIPCompanyID = fieldvalue;
                    }
                    else if (field.LanvatiaCustomFieldID == (int)LANVATIA.CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType.VIPEmployeeID && me.VIPEmployeeID == "")
                    {
                        me.VIPEmployeeID = fieldvalue;
                    }
                    else if (!Enum.IsDefined(typeof(LANVATIA.CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType), field.LanvatiaCustomFieldID))
                    {
                        var custom = new CLanvatiaEmployeeCustomField(me.LanvatiaEmployeeID, field.LanvatiaCustomFieldID);
                        if (custom.Value == "")
                        {
                            custom.Value = fieldvalue;
                            custom.Save();
                        }
                    }
                    #endregion
                }

                // The combined name is built when at least one part is set; for example, Firstname
                // "Ann" with an empty Lastname gives "Ann " with a trailing space.
                if (me.FirstnameAndSurname == "") {
                    if (me.Firstname != "" || me.Lastname != "") {
                        me.FirstnameAndSurname = me.Firstname + " " + me.Lastname;
                    }
                }

                // This second save stores the custom field values and the combined name set above.
                me.Save();

                int userIdn;
                // Only a numeric ClockSystemID is put into the UPDATE text, so a non-numeric one
                // leaves the BioStar user unflagged.
                if (Int32.TryParse(me.ClockSystemID, out userIdn))
                {
                    objMain.ExecuteUpdate("Update TB_User set isSyncToLANVATIA = 1 where nUserIdn = " + userIdn);
                }

                bwMain.ReportProgress(i + 1, SyncBiosterProgress.UsersProgress);
                Thread.Sleep(10);
            }
        }

        #endregion
        #endregion Load

        /// <summary>
        /// Runs the select for unsynced clock-in/out events (nTNAEvent 0 or 1) from a fixed start
        /// in 2000 up to one minute after now, leaving the rows in objAccess for RowCount and
        /// GetDataTable.
        /// </summary>
        private void LoadData(CAccess objAccess)
        {
            DateTime StartDate = new DateTime(2000, 01, 01, 00, 00, 00);
            // The bounds are written into the query as year/month/day hour:minute without leading
            // zeros or seconds, so 9:07 becomes 9:7. The extra minute keeps the upper bound past
            // the current time once the seconds are dropped.
            DateTime EndDate = DateTime.Now.AddMinutes(1);

            // The first select takes original logs that are unsynced and have no unsynced
            // correction pending; the second takes unsynced corrections with nFlag = 1, so an
            // original is held back while its correction is pending. Rows sort by numeric user ID,
            // then by LoggedTime, whose yyyy/mm/dd hh:mi:ss text sorts in time order.
            string SQL = @"SELECT 
CAST(sUserID as Int) As UserID,
TB_User.nUserIdn As nUserIdn,
sUsername,
'' as Department,
'' as Shift,
'' as ShiftDay,
CONVERT(VARCHAR,
DATEADD(second, TB_EVENT_LOG.nDateTime, convert(datetime, '1970/1/1')) , 111)
+ ' ' +
CONVERT(VARCHAR,
DATEADD(second, TB_EVENT_LOG.nDateTime, convert(datetime, '1970/1/1')) , 108)
as LoggedTime,
'' as Computed_Time,
'' as Duration,
'' as CumulativeDuration,
'' as Shift_TotalHours,
'' as Overtime,
'' as CumulativeOvertime,
nTNAEvent,
TB_EVENT_LOG.nReaderIdn,
TB_READER.sName as ReaderName,
'0' as Deleted,
TB_EVENT_LOG.nEventLogIdn
FROM TB_EVENT_LOG
inner join TB_User on TB_EVENT_LOG.nUserId = TB_User.sUserId
left outer join TB_READER on TB_EVENT_LOG.nReaderIdn = TB_READER.nReaderIdn
WHERE
(
	(nTNAEvent=1 or nTNAEvent=0) and
	DATEADD(second, TB_EVENT_LOG.nDateTime, convert(datetime, '1970/1/1')) between '" + StartDate.Year + "/" + StartDate.Month + "/" + StartDate.Day + " " + StartDate.Hour + ":" + StartDate.Minute + "' and '" + EndDate.Year + "/" + EndDate.Month + "/" + EndDate.Day + " " + EndDate.Hour + ":" + EndDate.Minute + @"'
	and not exists (select * from TB_EVENT_LOG_MODIFY where TB_EVENT_LOG.nEventLogIdn = TB_EVENT_LOG_MODIFY.nEventLogIdn and (isSyncToLANVATIA = 0 or isSyncToLANVATIA is null))
    and (TB_EVENT_LOG.isSyncToLANVATIA = 0 or TB_EVENT_LOG.isSyncToLANVATIA is null)
)
UNION ALL
SELECT 
CAST(sUserID as Int) As UserID,  
TB_User.nUserIdn As nUserIdn,
sUsername,
'' as Department,
'' as Shift,
'' as ShiftDay,
CONVERT(VARCHAR,
DATEADD(second, TB_EVENT_LOG_MODIFY.nDateTime, convert(datetime, '1970/1/1')) , 111) 
+ ' ' + 
CONVERT(VARCHAR,
DATEADD(second, TB_EVENT_LOG_MODIFY.nDateTime, convert(datetime, '1970/1/1')) , 108) 
as LoggedTime,
'' as Computed_Time,
'' as Duration,
'' as CumulativeDuration,
'' as Shift_TotalHours,
'' as Overtime,
'' as CumulativeOvertime,
nTNAEvent, 
TB_EVENT_LOG_MODIFY.nReaderIdn,
TB_READER.sName as ReaderName,
'0' as Deleted,
TB_EVENT_LOG_MODIFY.nEventLogIdn
FROM TB_EVENT_LOG_MODIFY
inner join TB_User on TB_EVENT_LOG_MODIFY.nUserId = TB_User.sUserId
left outer join TB_READER on TB_EVENT_LOG_MODIFY.nReaderIdn = TB_READER.nReaderIdn
WHERE
(
	(nTNAEvent=1 or nTNAEvent=0) and
	DATEADD(second, TB_EVENT_LOG_MODIFY.nDateTime, convert(datetime, '1970/1/1')) between '" + StartDate.Year + "/" + StartDate.Month + "/" + StartDate.Day + " " + StartDate.Hour + ":" + StartDate.Minute + "' and '" + EndDate.Year + "/" + EndDate.Month + "/" + EndDate.Day + " " + EndDate.Hour + ":" + EndDate.Minute + @"'
    And nFlag = 1
    and (TB_EVENT_LOG_MODIFY.isSyncToLANVATIA = 0 or TB_EVENT_LOG_MODIFY.isSyncToLANVATIA is null)
)
Order By CAST(sUserID as Int), LoggedTime
";

            objAccess.ExecuteSelect(SQL);
        }

        #region Helpers
        /// <summary>
        /// Known log entries, created on the first non-empty load and kept for later passes and
        /// calls on this instance.
        /// </summary>
        CLogEntryList LogEntryList;
        /// <summary>
        /// Set after the first completed department and user syncs, so each runs once per instance.
        /// </summary>
        bool SyncedDepartments;
        bool SyncedEmployees;

        /// <summary>
        /// Appends ID to a comma-separated list: an empty list and 17 give "17", then 42 gives "17,
        /// 42".
        /// </summary>
        private string AddRecordToSQL(Int32 ID, string SQL)
        {
            //log the ID
            if (SQL != "")
            {
                SQL = SQL + ", ";
            }
            SQL = SQL + ID;


            return SQL;
        }

        /// <summary>
        /// Each batch is flagged in both tables because a correction in tb_event_log_modify carries
        /// the nEventLogIdn of its original log.
        /// </summary>
        private void UpdateBiostarTables(string SQL)
        {
            ExecuteUpdateSyncSettings("tb_event_log", SQL);
            ExecuteUpdateSyncSettings("tb_event_log_modify", SQL);
        }

        private void ExecuteUpdateSyncSettings(string sTable, string SQLList)
        {
            CAccess objUpdateLogs = new CAccess();
            // The list goes into an IN clause and is never empty here, since both callers only
            // pass batches holding at least one ID.
            objUpdateLogs.ExecuteUpdate("update " + sTable + " set isSyncToLANVATIA =  1 where nEventLogIdn in (" + SQLList + ")");
        }
        #endregion Helpers
    }

}
