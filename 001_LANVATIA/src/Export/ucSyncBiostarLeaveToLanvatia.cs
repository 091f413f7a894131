/*
 * Loads the clock system's unsynced absence results (nTAResult 6 to 10) into an editable grid, and
 * on Import saves the ticked rows as leave records and marks their source rows as synced.
 * GetLeaveToSync fills dtBuild, GetDateRange folds each user's consecutive days with the same
 * result into one row, and LoadGridViewRows adds one grid row per remaining dtBuild row, so grid
 * index i and dtBuild index i always describe the same leave. A single BackgroundWorker runs both
 * the first load and every import, and isStartUpLoad picks which one. After an import the whole
 * grid is rebuilt from the database, so rows already synced drop out. The cell events check typed
 * values and, under Mono, translate the combo box cells between IDs and names.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LANVATIA.Class;
using LANVATIA.Class.Global;
using LANVATIA.General;

namespace LANVATIA.Export
{
    public partial class ucSyncBiostarLeaveToLanvatia : UserControl
    {
        #region - Column Name -
        /// <summary>
        /// Each name is the Name of a grid column, and the order matches the order in which
        /// LoadColumns adds them. The numeric cases in dgvLeaveSync_CellEndEdit rely on that order.
        /// </summary>
        enum ColumnName
        {
            LeaveType,
            EmployeeID,
            EmployeeName,
            LeaveTakenFrom,
            LeaveTakenTo,
            DaysTaken,
            AutoCalculateDays,
            ReasonCode,
            LeaveReason,
            DocterName,
            DocterPracticeNumber,
            NoteReceived,
            LeaveReferenceNumber,
            Comments,
            SyncToLANVATIA,
        }
        #endregion

        /// <summary>
        /// Shared query object: a query is run with ExecuteSelect or ExecuteUpdate, and its result
        /// is read afterwards with GetDataTable.
        /// </summary>
        CAccess objAccess;   
        /// <summary>
        /// Pending results after GetDateRange has removed the days it merged, so it holds one row
        /// per grid row, at the same index.
        /// </summary>
        DataTable dtBuild;   
        /// <summary>
        /// The same worker runs the first load and every import. Only one run is active at a time.
        /// </summary>
        BackgroundWorker bwSync = new BackgroundWorker();
        /// <summary>
        /// Item list of the LeaveType combo column. CreateNewLeaveType adds to it while the rows
        /// load.
        /// </summary>
        DataTable dtCBXLeave;
        DataTable dtCBXReason;
        /// <summary>
        /// True until the first load succeeds. While it is true, DoWork reloads the grid instead of
        /// syncing.
        /// </summary>
        bool isStartUpLoad = true;
        frmBusy busy;
        /// <summary>
        /// Maps a clock user (ClockSystemID) to a LanvatiaEmployeeID, and gives RunAutoCalcDays the
        /// employee whose working days it counts.
        /// </summary>
        CLanvatiaEmployeeList lanvatiaEmployeeList = new CLanvatiaEmployeeList();

        #region - Construktors -
        public ucSyncBiostarLeaveToLanvatia()
        {
            InitializeComponent();
            busy = new frmBusy();
            objAccess = new CAccess();
            InitBackgroundWorker();
            // The load starts before ShowDialog. The dialog then blocks the constructor until
            // bw_RunWorkerCompleted closes busy, which it does in every startup outcome, so the
            // control comes back with the grid already filled.
            bwSync.RunWorkerAsync();
            busy.ShowDialog();
        }
        #endregion

        #region - Button State -
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // CancelAsync only sets CancellationPending. bw_DoWork reads that flag once, before
            // its work begins.
            if (bwSync.IsBusy)
            {
                bwSync.CancelAsync();
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            btnCancel.Enabled = true;
            btnCancel.Visible = true ;
            gbLoading.Visible = true;
            gbLoading.Enabled = true;
            // isStartUpLoad is false after a successful first load, so this run goes to SyncData.
            bwSync.RunWorkerAsync();
        }
        #endregion

        #region - DataGridView -
        private void dgvLeaveSync_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow dgvRowSelected = dgvLeaveSync.Rows[e.RowIndex];
            DataGridViewCell dgvCellSelected = dgvLeaveSync.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // Under Mono an edited combo box cell holds the name of its item: it gets the ID back.
            DataRow drItem = GetComboItem(e.ColumnIndex, dgvCellSelected.Value, true);
            if (drItem != null)
                dgvCellSelected.Value = drItem[((DataGridViewComboBoxColumn)dgvLeaveSync.Columns[e.ColumnIndex]).ValueMember];

            // The case numbers are column positions from LoadColumns: 1 EmployeeID, 3
            // LeaveTakenFrom, 4 LeaveTakenTo, 5 DaysTaken and 6 AutoCalculateDays. Other columns
            // are not checked. A null cell makes ToString throw, and the catch treats that the
            // same way as bad text.
            switch(e.ColumnIndex)
            {
                case 1:
                    try
                    {
                        // The parsed value is discarded. The text stays in the cell, and SyncData
                        // parses it again later.
                        int.Parse(dgvCellSelected.Value.ToString());
                    }
                    catch
                    {
                        SetCellSelection(dgvCellSelected);
                        MessageBox.Show("Must be a numeric value", "Format Error");
                    }
                    break;
                case 3:
                    try
                    {
                        DateTime.Parse(dgvCellSelected.Value.ToString());
                    }
                    catch
                    {
                        SetCellSelection(dgvCellSelected);
                        MessageBox.Show("Must be a date value like 1900/12/21", "Format Error");
                    }
                    break;
                case 4:
                    try
                    {
                        DateTime.Parse(dgvCellSelected.Value.ToString());
                    }
                    catch
                    {
                        SetCellSelection(dgvCellSelected);
                        MessageBox.Show("Must be a date value like 1900/12/21", "Format Error");
                    }
                    break;
                case 5:
                    try
                    {
                        int.Parse(dgvCellSelected.Value.ToString());
                    }
                    catch
                    {
                        SetCellSelection(dgvCellSelected);
                        MessageBox.Show("Must be a numeric value", "Format Error");
                        dgvCellSelected.Selected = true;
                    }
                    break;
                case 6:
                    // Only ticking the box recalculates DaysTaken, from the row's dates and
                    // employee. Unticking keeps the current DaysTaken.
                    if (Convert.ToString(dgvCellSelected.Value) == "True")
                    {
                        try
                        {
                            if (Convert.ToString(dgvRowSelected.Cells[ColumnName.LeaveTakenFrom.ToString()].Value) != "")
                            {
                                DateTime.Parse(dgvRowSelected.Cells[ColumnName.LeaveTakenFrom.ToString()].Value.ToString());
                                if (Convert.ToString(dgvRowSelected.Cells[ColumnName.LeaveTakenTo.ToString()].Value) != "")
                                {
                                    DateTime.Parse(dgvRowSelected.Cells[ColumnName.LeaveTakenTo.ToString()].Value.ToString());
                                    // EmployeeID must be present and not 0. Text that is not a
                                    // number throws and reaches the catch, which shows the date
                                    // message.
                                    if (Convert.ToString(dgvRowSelected.Cells[ColumnName.EmployeeID.ToString()].Value) != "" && int.Parse(dgvRowSelected.Cells[ColumnName.EmployeeID.ToString()].Value.ToString()) != 0)
                                    {
                                        dgvRowSelected.Cells[ColumnName.DaysTaken.ToString()].Value = RunAutoCalcDays(DateTime.Parse(dgvRowSelected.Cells[ColumnName.LeaveTakenFrom.ToString()].Value.ToString()),
                                        DateTime.Parse(dgvRowSelected.Cells[ColumnName.LeaveTakenTo.ToString()].Value.ToString()), int.Parse(dgvRowSelected.Cells[ColumnName.EmployeeID.ToString()].Value.ToString()));
                                    }
                                    else
                                    {
                                        SetCellSelection(dgvCellSelected);
                                        MessageBox.Show("Please check if you have entered values in EmployeeID,LeaveTakenFrom and LeaveTakenTo.", "Empty Cells");
                                    }
                                }
                                else
                                {
                                    SetCellSelection(dgvCellSelected);
                                    MessageBox.Show("Please check if you have entered values in EmployeeID,LeaveTakenFrom and LeaveTakenTo.", "Empty Cells");
                                }
                            }
                            else
                            {
                                SetCellSelection(dgvCellSelected);
                                MessageBox.Show("Please check if you have entered values in EmployeeID,LeaveTakenFrom and LeaveTakenTo.", "Empty Cells");
                            }
                        }
                        catch
                        {
                            SetCellSelection(dgvCellSelected);
                            MessageBox.Show("Must be a date value like 1900/12/21", "Format Error");
                        }
                    }
                    break;

            }
        }

        /// <summary>
        /// Under Mono a combo box cell shows its ID rather than the name of the item.
        /// </summary>
        private void dgvLeaveSync_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // This looks the value up by ID. Non-combo columns and null values return null and
            // keep the default formatting.
            DataRow drItem = GetComboItem(e.ColumnIndex, e.Value, false);
            if (drItem != null)
            {
                e.Value = drItem[((DataGridViewComboBoxColumn)dgvLeaveSync.Columns[e.ColumnIndex]).DisplayMember];
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Under Mono the drop-down of a combo box cell opens on its first item, not on the cell's.
        /// </summary>
        private void dgvLeaveSync_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox cbxEdit = e.Control as ComboBox;
            // Only combo box editors are adjusted, and only when the cell already holds an ID.
            if (cbxEdit != null && dgvLeaveSync.CurrentCell.Value != null)
                cbxEdit.SelectedValue = dgvLeaveSync.CurrentCell.Value;
        }

        /// <summary>
        /// The row of a combo box column's items whose ID (or name) is value, else null.
        /// </summary>
        private DataRow GetComboItem(int iColumnIndex, object value, bool blnByName)
        {
            DataGridViewComboBoxColumn cmbColumn = dgvLeaveSync.Columns[iColumnIndex] as DataGridViewComboBoxColumn;
            if (cmbColumn == null || value == null)
                return null;
            // The lookup compares the ToString form of the two values, so the string ID "3"
            // matches a stored 3 as well as "3".
            string sMember = blnByName ? cmbColumn.DisplayMember : cmbColumn.ValueMember;
            return ((DataTable)cmbColumn.DataSource).Rows.Cast<DataRow>().FirstOrDefault(x => x[sMember].ToString() == value.ToString());
        }

        private void SetCellSelection(DataGridViewCell cl)
        {
            // Moves the current cell to the cell that failed its check, so the user lands back on
            // it after the message.
            dgvLeaveSync.ClearSelection();
            dgvLeaveSync.CurrentCell = cl;
            dgvLeaveSync.CurrentCell.Selected = true;
        }
        #endregion

        #region - Background Worker -
        private void InitBackgroundWorker()
        {
            bwSync.WorkerReportsProgress = true;
            bwSync.WorkerSupportsCancellation = true;

            bwSync.DoWork += new DoWorkEventHandler(bw_DoWork);
            bwSync.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            bwSync.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
        }

        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            // Cancellation is checked only here. Once SyncData or BuildDataTable has started, it
            // runs to its end.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            if (!isStartUpLoad)
            {
                SyncData();
            }
            else
            {
                BuildDataTable();
            }
        }

        void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled first load only closes the busy form. isStartUpLoad stays true, so the
            // next Import reloads the grid.
            if (e.Cancelled)
            {
                if (!isStartUpLoad)
                {
                    MessageBox.Show("Process interupted by user", "Operation Cancelled");
                }
                else
                {
                    busy.Close();
                    return;                                   
                }
            }
            else if (e.Error != null)
            {
                // Any exception thrown inside SyncData or BuildDataTable reaches this branch.
                // After a failed first load isStartUpLoad stays true, so Import reloads instead of
                // syncing.
                busy.Close();
                MessageBox.Show("Error Occured while processing the request", "Error");
                if (!isStartUpLoad)
                {
                    gbLoading.Visible = false;
                    gbLoading.Enabled = false;
                    // The rows imported before the error are marked as synced, so the reload drops
                    // them and the next Import does not add them again.
                    BuildDataTable();
                }
            }
            else
            {
                if (!isStartUpLoad)
                {
                    MessageBox.Show("Sync Completed", "Finished");
                    gbLoading.Visible = false;
                    gbLoading.Enabled = false;
                    // The reload queries again and drops every row that SyncData has just flagged
                    // as synced.
                    BuildDataTable();
                }
                else
                {
                    busy.Close();
                    // From here on, bw_DoWork runs SyncData.
                    isStartUpLoad = false;
                }
            }
        }
        #endregion

        #region - Methods -
        private void SyncData()
        {
            // This is queried before any row is flagged, so it still holds the days that
            // GetDateRange removed from dtBuild. The flag loop below needs those days.
            DataTable dtPending = GetLeaveToSync();
            for (int i = 0; i < dgvLeaveSync.Rows.Count; i++)
            {
                DataGridViewRow row = dgvLeaveSync.Rows[i];

                // The grid's empty new row has null cells and is never saved.
                if (!dgvLeaveSync.Rows[i].IsNewRow)
                {
                    // LoadGridViewRows sets this box to true on every row. Unticked rows are not
                    // flagged, so they show up again after the reload.
                    if ((bool)row.Cells["SyncToLANVATIA"].Value == true)
                    {
                        CLeave objLeave = new CLeave();
                        objLeave.LeaveLineNr = GenerateLineNr();
                        // The combo cells hold their ID as text, which int.Parse turns into the
                        // stored key. A failed parse ends the whole run in the error branch.
                        objLeave.LeaveTypeID = int.Parse(row.Cells[ColumnName.LeaveType.ToString()].Value.ToString());
                        objLeave.LanvatiaEmployeeID = int.Parse(row.Cells[ColumnName.EmployeeID.ToString()].Value.ToString());
                        objLeave.LeaveTakenFrom = objAccess.GetValidDateTime(DateTime.Parse(row.Cells[ColumnName.LeaveTakenFrom.ToString()].Value.ToString()));
                        objLeave.LeaveTakenTo = objAccess.GetValidDateTime(DateTime.Parse(row.Cells[ColumnName.LeaveTakenTo.ToString()].Value.ToString()));
                        objLeave.DaysTaken = int.Parse(row.Cells[ColumnName.DaysTaken.ToString()].Value.ToString());
                        objLeave.ReasonCodeID = int.Parse(row.Cells[ColumnName.ReasonCode.ToString()].Value.ToString());
                        // Empty text cells are null and are saved as "None".
                        objLeave.LeaveReason = row.Cells[ColumnName.LeaveReason.ToString()].Value == null ? "None" : row.Cells[ColumnName.LeaveReason.ToString()].Value.ToString();
                        objLeave.DoctorName = row.Cells[ColumnName.DocterName.ToString()].Value == null ? "None" : row.Cells[ColumnName.DocterName.ToString()].Value.ToString();
                        objLeave.DoctorPracticeNr = row.Cells[ColumnName.DocterPracticeNumber.ToString()].Value == null ? "None" : row.Cells[ColumnName.DocterPracticeNumber.ToString()].Value.ToString();
                        objLeave.NoteRecieved = (bool)row.Cells[ColumnName.NoteReceived.ToString()].Value;
                        objLeave.LeaveRefNr = row.Cells[ColumnName.LeaveReferenceNumber.ToString()].Value == null ? "None" : row.Cells[ColumnName.LeaveReferenceNumber.ToString()].Value.ToString();
                        objLeave.Comments = row.Cells[ColumnName.Comments.ToString()].Value == null ? "None" : row.Cells[ColumnName.Comments.ToString()].Value.ToString();
                        objLeave.AutoCalculateDays = (bool)row.Cells[ColumnName.AutoCalculateDays.ToString()].Value;
                        // Each Save happens before the next row calls GenerateLineNr, which reads
                        // the highest line number from tblLeave again.
                        objLeave.Save();

                        // The grid row stands for the dtBuild row at the same index and for the
                        // following days that GetDateRange folded into it, so every unsynced
                        // TB_TA_RESULT row of that user and result up to LeaveTakenTo is flagged.
                        // Grid rows and dtBuild rows must therefore keep the same count and order.
                        foreach (DataRow drDay in dtPending.Rows)
                        {
                            // This matches on user and result, from the row's first logged time up
                            // to the end of its LeaveTakenTo day. A three-day row therefore flags
                            // all three source rows.
                            if (drDay["nUserIdn"].ToString() == dtBuild.Rows[i]["nUserIdn"].ToString()
                                && drDay["nTAResult"].ToString() == dtBuild.Rows[i]["nTAResult"].ToString()
                                && (DateTime)drDay["LoggedTime"] >= (DateTime)dtBuild.Rows[i]["LoggedTime"]
                                && ((DateTime)drDay["LoggedTime"]).Date <= objLeave.LeaveTakenTo.Date)
                            {
                                UpdateTB_TA_RESULT(int.Parse(drDay["nDateTime"].ToString()), int.Parse(drDay["nUserIdn"].ToString()), int.Parse(drDay["nShiftIdn"].ToString()));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the flag on every TB_TA_RESULT row with this time, user and shift. GetLeaveToSync
        /// skips flagged rows from then on.
        /// </summary>
        private void UpdateTB_TA_RESULT(int iDateTime, int iUserIdn, int iShiftIdn)
        {
            string sQuery = "\r\nUPDATE TB_TA_RESULT \r\n" +
                            "SET     isSyncToLANVATIA = 'True'\r\n" +
                            "WHERE   nDateTime = " + iDateTime +
                            " AND nUserIdn = " + iUserIdn +
                            " AND nShiftIdn = " + iShiftIdn;
            objAccess.ExecuteUpdate(sQuery);
        }

        private string GenerateLineNr()
        {
            // Sorting on the numeric value puts 10000 above 9999, which a text sort would not do.
            // Only the top row is read.
            CLeaveList objLeaveList = new CLeaveList("Select Top 1 * from tblLeave Order By CAST(LeaveLineNr AS INT) Desc");

            // An empty tblLeave, or a top row whose number is blank, starts the numbering at
            // "0001".
            if (objLeaveList.Count == 0)
            {
                return "0001";
            }
            else
            {
                if (objLeaveList[0].LeaveLineNr != "")
                {
                    // For example, "0042" becomes "0043". PadLeft only adds zeros, so 10000 stays
                    // five digits.
                    int lineNr = Convert.ToInt32(objLeaveList[0].LeaveLineNr);
                    return (lineNr + 1).ToString().PadLeft(4, '0');
                }
                else { return "0001"; }
            }
        }

        private int GetLeaveTypeID(int iTAResult)
        {
            CLeaveTypeList objLtl = new CLeaveTypeList();
            int iTypeID = 0;

            // Results 6 to 10 each map to one named leave type, found by Name. Any other result
            // falls back to type ID 1. GetLeaveToSync only returns 6 to 10.
            switch(iTAResult)
            {
                // Each type is created when missing.
                case 6:
                    // The list is searched again to read the ID, so a type is found by the first
                    // item with that exact Name.
                    if (objLtl.FirstOrDefault(x => x.Name == "Business Trip") != null)
                        iTypeID = objLtl.FirstOrDefault(x => x.Name == "Business Trip").LeaveTypeID;
                    else { iTypeID = CreateNewLeaveType("Business Trip", "Employee Standard Business Trip"); }
                    break;
                case 7:
                    if (objLtl.FirstOrDefault(x => x.Name == "Training") != null)
                        iTypeID = objLtl.FirstOrDefault(x => x.Name == "Training").LeaveTypeID;
                    else { iTypeID = CreateNewLeaveType("Training", "Employee Standard Training"); }
                    break;
                case 8:
                    if (objLtl.FirstOrDefault(x => x.Name == "Sick Leave") != null)
                        iTypeID = objLtl.FirstOrDefault(x => x.Name == "Sick Leave").LeaveTypeID;
                    else { iTypeID = CreateNewLeaveType("Sick Leave", "Employee Standard Sick Leave"); }
                    break;
                case 9:
                    if (objLtl.FirstOrDefault(x => x.Name == "Annual Leave") != null)
                        iTypeID = objLtl.FirstOrDefault(x => x.Name == "Annual Leave").LeaveTypeID;
                    else { iTypeID = CreateNewLeaveType("Annual Leave", "Employee Standard Annual Leave"); }
                    break;
                case 10:
                    if (objLtl.FirstOrDefault(x => x.Name == "Family Leave") != null)
                        iTypeID = objLtl.FirstOrDefault(x => x.Name == "Family Leave").LeaveTypeID;
                    else { iTypeID = CreateNewLeaveType("Family Leave", "Employee Standard Family Leave"); }
                    break;
                default:
                    iTypeID = 1;
                    break;

            }
            return iTypeID;
        }

        /// <summary>
        /// Saves a type with neutral defaults and returns its ID as it stands after Save.
        /// </summary>
        private int CreateNewLeaveType(string sName, string sDescr)
        {
            CLeaveType objLType = new CLeaveType();
            objLType.Name = sName;
            objLType.Description = sDescr;
            objLType.IsDisabled = false;
            objLType.MethodNr = "";
            objLType.LeaveLineNr = 0;
            objLType.LeaveType = "";
            objLType.Earning = 0;
            objLType.UnpaidLeave = false;
            objLType.Save();
            // LoadColumns has filled the type column's list already: the new type joins it.
            dtCBXLeave.Rows.Add(objLType.Description, objLType.LeaveTypeID);

            return objLType.LeaveTypeID;
        }

        /// <summary>
        /// Runs on the worker for the first load and on the UI side after each import. Both times
        /// it replaces the columns and rows entirely.
        /// </summary>
        private void BuildDataTable()
        {
            //Clear datatable
            if (dtBuild != null)
            {
                // The columns go too, because LoadColumns adds them again.
                dgvLeaveSync.Rows.Clear();
                dgvLeaveSync.Columns.Clear();
                dtBuild.Clear();
            }
        
            // GetDateRange, called from LoadGridViewRows, then removes merged days from this
            // table.
            dtBuild = GetLeaveToSync();

            // Mono sizes the columns while one is added, before the new row holds its cell.
            dgvLeaveSync.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            LoadColumns();
            dgvLeaveSync.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            LoadGridViewRows();
            // Under Mono a combo box cell put in edit mode while the rows were added keeps showing
            // the item it had then, and leaving it would store that item.
            dgvLeaveSync.CancelEdit();
        }

        /// <summary>
        /// Each grid row is filled from dtBuild row i. LeaveTakenFrom is the first logged time, and
        /// LeaveTakenTo is the last day of the run that GetDateRange finds.
        /// </summary>
        private void LoadGridViewRows()
        {
            // Rows.Count is read again on each pass because GetDateRange removes later rows. With
            // days 1, 2, 3 and 5 of one user and result, this loop runs twice.
            for (int i = 0; i < dtBuild.Rows.Count; i++)
            {
                // The values are in the column order of LoadColumns. LeaveType and ReasonCode are
                // left null here and filled in below. AutoCalculateDays and SyncToLANVATIA start
                // ticked, and NoteReceived starts unticked.
                dgvLeaveSync.Rows.Add(null,
                                             lanvatiaEmployeeList.First(x => x.ClockSystemID == dtBuild.Rows[i]["nUserIdn"].ToString()).LanvatiaEmployeeID,
                                             dtBuild.Rows[i]["sUserName"],
                                             dtBuild.Rows[i]["LoggedTime"],
                                             GetDateRange(i),
                                             null,
                                             true,
                                             null,
                                             null,
                                             null,
                                             null,
                                             false,
                                             null,
                                             null, 
                                             true);
            }

            // The inner loop walks grid rows and dtBuild rows in step, so grid row i gets the type
            // of dtBuild row i, with reason 1. It ends with iRow on the new row, which gets type 1
            // and reason 1. The outer loop then stops after a single pass.
            for (int iRow = 0; iRow < dgvLeaveSync.RowCount; iRow++)
            {
                for (int i = 0; i < dtBuild.Rows.Count; i++)
                {
                    // ToString is needed because dtCBXLeave stores its IDs as text, so a combo
                    // cell only matches its item when it holds that text.
                    dgvLeaveSync.Rows[iRow].Cells[ColumnName.LeaveType.ToString()].Value = GetLeaveTypeID((int)dtBuild.Rows[i]["nTAResult"]).ToString();
                    dgvLeaveSync.Rows[iRow].Cells[ColumnName.ReasonCode.ToString()].Value = "1";
                    iRow++;
                }
                dgvLeaveSync.Rows[iRow].Cells[ColumnName.LeaveType.ToString()].Value = "1";
                dgvLeaveSync.Rows[iRow].Cells[ColumnName.ReasonCode.ToString()].Value = "1";
            }

            foreach (DataGridViewRow dgvRow in dgvLeaveSync.Rows)
            {
                if (!dgvRow.IsNewRow)
                {
                    // Every row starts with AutoCalculateDays ticked, so DaysTaken is filled in
                    // for all of them here.
                    if ((bool)dgvRow.Cells[ColumnName.AutoCalculateDays.ToString()].Value == true)
                    {
                        dgvLeaveSync.Rows[dgvRow.Index].Cells[ColumnName.DaysTaken.ToString()].Value = RunAutoCalcDays((DateTime)dgvRow.Cells[ColumnName.LeaveTakenFrom.ToString()].Value,
                        (DateTime)dgvRow.Cells[ColumnName.LeaveTakenTo.ToString()].Value, int.Parse(dgvRow.Cells[ColumnName.EmployeeID.ToString()].Value.ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Extends the run that starts at dtBuild row iIndex and returns its last day. The rows it
        /// merges are removed from dtBuild.
        /// </summary>
        private DateTime GetDateRange(int iIndex)
        {
            int k = iIndex + 1;
            DateTime endDate = (DateTime)dtBuild.Rows[iIndex]["LoggedTime"];

            // GetLeaveToSync sorts by sUserID and LoggedTime, so one user's days sit next to each
            // other. The first row that does not extend the run ends the search.
            while (k < dtBuild.Rows.Count)
            {
                // EmployeeIndex                    EmployeeIndex+1
                if (dtBuild.Rows[iIndex]["sUserID"].ToString() == dtBuild.Rows[k]["sUserID"].ToString())
                {
                    DateTime dtEmployee = endDate;
                    DateTime dtEmployeePlus1 = dtEmployee.AddDays(1);
                    
                    // IndexDate                        IndexDate+1                      
                    if (dtEmployeePlus1.Date == DateTime.Parse(dtBuild.Rows[k]["LoggedTime"].ToString()).Date
                        && dtBuild.Rows[iIndex]["nTAResult"].ToString() == dtBuild.Rows[k]["nTAResult"].ToString())
                    {
                        endDate = (DateTime)dtBuild.Rows[k]["LoggedTime"];
                        // After RemoveAt, the following row moves to index k, so k stays
                        // unchanged.
                        dtBuild.Rows.RemoveAt(k);
                        continue;
                    }
                }

                // A different user, a gap, or a different result ends the run.
                return endDate.Date;
            }
            return endDate.Date;
        }

        private double RunAutoCalcDays(DateTime dtFrom, DateTime dtTo, int iEmployeeID)
        {
            double iCalcDays = 0;
            CLanvatiaEmployee objNE = lanvatiaEmployeeList.FirstOrDefault(x => x.LanvatiaEmployeeID == iEmployeeID);

            DateTime date = dtFrom;
            double EmployeeDayHours = 0;
            // Both ends count, and times of day are ignored. If dtTo is before dtFrom, the result
            // is 0.
            for (; date.Date <= dtTo.Date; date = date.AddDays(1))
            {
                // Only days with working hours count. For example, if this returns 0 for Saturday
                // and Sunday, Friday to Monday gives 2.
                EmployeeDayHours = g_GlobalData.DayFallsinWorkingGroupNormal(objNE, date);

                if (EmployeeDayHours > 0)
                {
                    iCalcDays++;
                }
            }

            return iCalcDays;
        }

        private DataTable LoadLeaveTypes()
        {
            CLeaveTypeList tableSource = new CLeaveTypeList();
            dtCBXLeave = new DataTable();
            // Columns added by name alone hold strings, so IDs are stored as text. The column
            // order, Description then ID, must match every Rows.Add call on this table.
            dtCBXLeave.Columns.Add(CLeaveType.Fields.Description.ToString());
            dtCBXLeave.Columns.Add(CLeaveType.Fields.LeaveTypeID.ToString());
            if (tableSource.Count != 0)
            {
                foreach (CLeaveType ct in tableSource)
                {
                    dtCBXLeave.Rows.Add(ct.Description, ct.LeaveTypeID);
                }
            }
            else
            {
                // The fallback item has ID "1", the default that LoadGridViewRows puts in the type
                // cells.
                dtCBXLeave.Rows.Add("No Leave Types In Database", "1");
            }
            return dtCBXLeave;
        }

        private DataTable LoadReasonTypes()
        {
            CReasonCodeList tableSource = new CReasonCodeList();
            dtCBXReason = new DataTable();
            dtCBXReason.Columns.Add(CReasonCode.Fields.Description.ToString());
            dtCBXReason.Columns.Add(CReasonCode.Fields.ReasonCodeID.ToString());
            if (tableSource.Count != 0)
            {
                foreach (CReasonCode ct in tableSource)
                {
                    dtCBXReason.Rows.Add(ct.Description, ct.ReasonCodeID);
                }
            }
            else
            {
                // The fallback item has ID "1", which matches the reason code "1" that
                // LoadGridViewRows sets on every row.
                dtCBXReason.Rows.Add("No Reasons Codes In Database", "1");
            }
            return dtCBXReason;
        }

        private void LoadColumns()
        {
            DataGridViewComboBoxColumn cmbLeaveTypes = new DataGridViewComboBoxColumn();
            cmbLeaveTypes.DataSource = LoadLeaveTypes();
            cmbLeaveTypes.DisplayMember = CLeaveType.Fields.Description.ToString();
            cmbLeaveTypes.ValueMember = CLeaveType.Fields.LeaveTypeID.ToString();
            cmbLeaveTypes.HeaderText = ColumnName.LeaveType.ToString();
            cmbLeaveTypes.Name = ColumnName.LeaveType.ToString();

            DataGridViewComboBoxColumn cmbReasonsTypes = new DataGridViewComboBoxColumn();
            cmbReasonsTypes.DataSource = LoadReasonTypes();
            cmbReasonsTypes.DisplayMember = CReasonCode.Fields.Description.ToString();
            cmbReasonsTypes.ValueMember = CReasonCode.Fields.ReasonCodeID.ToString();
            cmbReasonsTypes.HeaderText = ColumnName.ReasonCode.ToString();
            cmbReasonsTypes.Name = ColumnName.ReasonCode.ToString();

            DataGridViewCheckBoxColumn chkAutoCalcDays = new DataGridViewCheckBoxColumn();
            chkAutoCalcDays.HeaderText = ColumnName.AutoCalculateDays.ToString();
            chkAutoCalcDays.Name = ColumnName.AutoCalculateDays.ToString();

            DataGridViewCheckBoxColumn chkCmbNoteReceived = new DataGridViewCheckBoxColumn();
            chkCmbNoteReceived.HeaderText = ColumnName.NoteReceived.ToString();
            chkCmbNoteReceived.Name = ColumnName.NoteReceived.ToString();

            DataGridViewCheckBoxColumn chkCmbSyncToLANVATIA = new DataGridViewCheckBoxColumn();
            chkCmbSyncToLANVATIA.HeaderText = ColumnName.SyncToLANVATIA.ToString();
            chkCmbSyncToLANVATIA.Name = ColumnName.SyncToLANVATIA.ToString();

            // This order must match ColumnName, the value order in LoadGridViewRows, and the case
            // numbers in dgvLeaveSync_CellEndEdit.
            dgvLeaveSync.Columns.Add(cmbLeaveTypes);
            dgvLeaveSync.Columns.Add(ColumnName.EmployeeID.ToString(), ColumnName.EmployeeID.ToString());
            dgvLeaveSync.Columns.Add(ColumnName.EmployeeName.ToString(), ColumnName.EmployeeName.ToString());
            dgvLeaveSync.Columns.Add(ColumnName.LeaveTakenFrom.ToString(), ColumnName.LeaveTakenFrom.ToString());
            dgvLeaveSync.Columns.Add(ColumnName.LeaveTakenTo.ToString(), ColumnName.LeaveTakenTo.ToString());
            dgvLeaveSync.Columns.Add(ColumnName.DaysTaken.ToString(), ColumnName.DaysTaken.ToString());
            dgvLeaveSync.Columns.Add(chkAutoCalcDays);
            dgvLeaveSync.Columns.Add(cmbReasonsTypes);
            dgvLeaveSync.Columns.Add(ColumnName.LeaveReason.ToString(), ColumnName.LeaveReason.ToString());
            dgvLeaveSync.Columns.Add(ColumnName.DocterName.ToString(), ColumnName.DocterName.ToString());
            dgvLeaveSync.Columns.Add(ColumnName.DocterPracticeNumber.ToString(), ColumnName.DocterPracticeNumber.ToString());
            dgvLeaveSync.Columns.Add(chkCmbNoteReceived);
            dgvLeaveSync.Columns.Add(ColumnName.LeaveReferenceNumber.ToString(), ColumnName.LeaveReferenceNumber.ToString());
            dgvLeaveSync.Columns.Add(ColumnName.Comments.ToString(), ColumnName.Comments.ToString());
            dgvLeaveSync.Columns.Add(chkCmbSyncToLANVATIA);
        }

        private DataTable GetLeaveToSync()
        {
            // nDateTime is in seconds since 1970-01-01. For example, 86400 becomes 1970-01-02
            // 00:00. An isSyncToLANVATIA value of 0 or NULL both count as not yet synced.
            string sQuery = "\r\nSELECT \r\n" +
	                        "\tDATEADD(SECOND, TB_TA_RESULT.nDateTime, convert(datetime, '1970/1/1')) As LoggedTime,\r\n" +
                            "    TB_TA_RESULT.nDateTime,\r\n" +
	                        "\tTB_TA_RESULT.nUserIdn,\r\n" +
	                        "\tTB_TA_RESULT.nShiftIdn,\r\n" +
	                        "\tTB_TA_RESULT.nTAResult,\r\n" +
	                        "\tTB_TA_RESULT.isSyncToLANVATIA,\r\n" +
	                        "\tTB_USER.sUserID, \r\n" +
	                        "\tTB_USER.sUserName\r\n" +
                            "FROM TB_TA_RESULT\r\n" +
                            "INNER JOIN TB_USER\r\n" + 
                            "ON TB_TA_RESULT.nUserIdn = TB_USER.nUserIdn\r\n" +
                            "WHERE (TB_TA_RESULT.isSyncToLANVATIA = 0 or TB_TA_RESULT.isSyncToLANVATIA is NULL) AND TB_TA_RESULT.nTAResult BETWEEN 6 AND 10\r\n" +
                            "and TB_TA_RESULT.nStartTime > 0 \r\n" + 
                            "ORDER BY TB_USER.sUserID,LoggedTime";
            
            // GetDataTable returns the result of this ExecuteSelect, so the two calls must stay
            // together and in this order.
            objAccess.ExecuteSelect(sQuery);
            return objAccess.GetDataTable();
        }
        #endregion
    }
}
