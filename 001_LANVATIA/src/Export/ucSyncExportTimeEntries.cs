using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using LANVATIA.General;

namespace LANVATIA.Export
{
    public partial class ucSyncExportTimeEntries : UserControl
    {
        frmBusy busy;

        //The Main Synchronisation engine
        BackgroundWorker bwSync = new BackgroundWorker();
        
        //Data Table holding all the entries to export and import for processing
        DataTable dtTimeEntries, dtExport, dtImport;

        //Declaration of an Access object.  USed for data access and manipulation
        CAccess objAccess;

        //Boolean to indicate import or export has occured
        bool isImport;

        //Select CSV file path
        string sFilePath;

        //Log of Time enters that were not added during the import stage
        private List<CLogEntry> lstNotAdded;

        #region Constructors
        public ucSyncExportTimeEntries()
        {
            InitializeComponent();
                
            dtTimeEntries = new DataTable();
            dtImport = new DataTable();
            objAccess = new CAccess();
            lstNotAdded = new List<CLogEntry>();

            InitBackgroundWorker();
            BuildExportTable();
        }
        #endregion

        #region Init Init--> Background Worker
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
            // Cancellation is checked only before the work starts. Once loading or importing
            // begins, it runs to the end.
            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            //Do the export
            else if (isImport == false)
            {
                // Runs on the worker thread. The result is bound to the grid only in
                // bw_RunWorkerCompleted.
                dtTimeEntries = LoadRecordsToExportAndImport();
            }

            // Do the import
            else if (isImport == true)
            {
                List<string[]> lstData = ParseCSV(sFilePath);
                dtImport = BuildImportTable(lstData);

                // StartImport reads dtImport, so it must be assigned first.
                StartImport();
            }
        }
        /// <summary>
        /// Progress changed 
        /// </summary>
        void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// What to do once the thread has finished work (i.e. either
        /// complete, aborted or error exit)
        /// </summary>
        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The cancel path closes busy without a message; the error path reports it. An exception thrown in
            // bw_DoWork shows up only as e.Error here.
            if (e.Cancelled==true)
            {
                //Close the loading screens
                gbLoading.Enabled = false;
                gbLoading.Visible = false;
                busy.Close();
            }
            else if (e.Error!=null)
            {
                //Close the loading screens
                gbLoading.Enabled = false;
                gbLoading.Visible = false;
                busy.Close();
                string sMsg = isImport ? "The import stopped before finishing. Time entries processed before the error remain saved.\n" + e.Error.Message : e.Error.Message;
                MessageBox.Show(sMsg, "Operation Failed Because");
            }
            else{ //Load the loaded items if not cancelled or error has occured
                if (isImport == false)
                {
                    busy.Close();
                    dgvTimeEntries.DataSource = dtTimeEntries;
                    SetGridView();
                }
                else
                {
                    // Both messages show even when the review list is empty.
                    dgvTimeEntries.DataSource=RecordsNotImported();
                    SetGridView();
                    busy.Close();
                    MessageBox.Show("Time entries succesfully imported to the database.", "Import Completed");
                    MessageBox.Show("The following time entries were not imported to the database, \n because no changes to them could be found.", "Time Entries Not Added");
                } 
            }
        }
        #endregion

        #region Button Events
        private void btnGetTimeEntries_Click(object sender, EventArgs e)
        {
            // busy is shown with ShowDialog only after RunWorkerAsync, so the worker must be
            // started first. ShowDialog then blocks this handler until bw_RunWorkerCompleted
            // closes it.
            if (bwSync.IsBusy)
            {
                MessageBox.Show("An operation is still running. Please wait for it to finish.", "Operation In Progress");
                return;
            }

            busy = new frmBusy();

            isImport = false;

            //Check that the From date is not later than the To date.
            if (dtpFrom.Value > dtpTO.Value)
            {
                // The outer check compares date and time, the inner one only dates. A From later
                // than To on the same day passes: From 14:51 and To 09:00 give 0 days, and the
                // load goes ahead.
                if ((dtpTO.Value.Date - dtpFrom.Value.Date).Days < 0)
                {
                    MessageBox.Show("The Date selected in the From Date box is later than the end date. \n Please ensure that it is smaller than the To date box!", "Ivalid Date Period");
                    return;
                }
            }

            //Clear the grid
            if (dgvTimeEntries.Rows.Count != 0)
            {
                dgvTimeEntries.DataSource = null;
                dgvTimeEntries.Rows.Clear();
            }

            //Run the Background Worker
            bwSync.RunWorkerAsync();

            //Show loading Box
            busy.ShowDialog();
        }


        /// <summary>
        /// Import the data to the database using a  background worker
        /// </summary>
        private void btnImportTimeEntries_Click(object sender, EventArgs e)
        {
            busy = new frmBusy();

            if (dgvTimeEntries.Rows.Count != 0)
            {
                dgvTimeEntries.DataSource = null;
                dgvTimeEntries.Rows.Clear();
            }

            isImport = true;

            sFilePath = "";

            //Browse for the logentry csv to be imported
            OpenFileDialog ofnImport = new OpenFileDialog();
            ofnImport.CheckFileExists = true;
            ofnImport.CheckPathExists = true;
            ofnImport.Filter = "Comma Separated File|*.csv";
            ofnImport.DefaultExt = "csv";
            ofnImport.Multiselect = false;
            ofnImport.Title = "Import Time Entries";

            //open
            if (ofnImport.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // The non-modal Show lets RunWorkerAsync be reached. The catch covers
                    // RunWorkerAsync throwing while the worker is still busy.
                    busy.Show();
                    sFilePath = ofnImport.FileName;
                    bwSync.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    busy.Close();
                    MessageBox.Show(ex.Message, "An error Has Occured");
                }
            }
            else
            {
                MessageBox.Show("Operation Cancelled By User", "Operation Cancelled");
                busy.Close();
            }
        }

        private void btnExportFile_Click(object sender, EventArgs e)
        {
            busy = new frmBusy();

            isImport = false;

            if (dgvTimeEntries.Rows.Count != 0)
            {
                //Build a data table from what the grid will contain after the user has
                //selected and deselected unnecesary rows
                gbLoading.Enabled = true;
                gbLoading.Visible = true;
                // dtExport is built once in the constructor and reused, so it is emptied before
                // each export.
                dtExport.Clear();
                foreach (DataGridViewRow row in dgvTimeEntries.Rows)
                {

                    // Skips the grid's blank new-row placeholder, which can appear once
                    // SetGridView makes the grid editable.
                    if (row.IsNewRow == false)
                    {
                        DataRow dr = dtExport.NewRow();
                        dr[CLogEntry.Fields.LogEntryID.ToString()] = row.Cells[CLogEntry.Fields.LogEntryID.ToString()].Value;
                        dr[CLogEntry.Fields.LanvatiaEmployeeID.ToString()] = row.Cells[CLogEntry.Fields.LanvatiaEmployeeID.ToString()].Value;
                        dr[CLogEntry.Fields.LoggedTime.ToString()] = row.Cells[CLogEntry.Fields.LoggedTime.ToString()].Value;
                        dr[CLogEntry.Fields.LogEntryEventID.ToString()] = row.Cells[CLogEntry.Fields.LogEntryEventID.ToString()].Value;
                        dr[CLogEntry.Fields.nReaderIdn.ToString()] = row.Cells[CLogEntry.Fields.nReaderIdn.ToString()].Value;
                        dr[CLogEntry.Fields.ReaderName.ToString()] = row.Cells[CLogEntry.Fields.ReaderName.ToString()].Value;
                        dr[CLogEntry.Fields.IsDisabled.ToString()] = row.Cells[CLogEntry.Fields.IsDisabled.ToString()].Value;
                        dr[CLogEntry.Fields.ClockSystemID.ToString()] = row.Cells[CLogEntry.Fields.ClockSystemID.ToString()].Value;
                        dr[CLogEntry.Fields.ChildLogEntryID.ToString()] = row.Cells[CLogEntry.Fields.ChildLogEntryID.ToString()].Value;
                        // Stamped with the export time rather than copied from the grid.
                        // FirstnameAndSurname has no column here and is not exported.
                        dr[CLogEntry.Fields.Date_Updated.ToString()] = DateTime.Now;
                        dtExport.Rows.Add(dr);
                    }
                }
                CreateCSVFile(dtExport);
            }
            
            else
                  MessageBox.Show("No Time Entries to Sync", "No Entries selected");
        }
        #endregion

        #region Load Required Data To ExportAndImport
        /// <summary>
        /// Load the records from the Database for syncing to flash drive
        /// </summary>
        private DataTable LoadRecordsToExportAndImport()
        {
            // Covers the start of From's day to the last second of To's day, both included,
            // whatever time the pickers hold.
            string sSelect = @"
select 
    tblLogEntry.LogEntryID,
    tblLogEntry.LanvatiaEmployeeID,
    tblLogEntry.ClockSystemID,
    tblLanvatiaEmployee.FirstnameAndSurname,
    tblLogEntry.LoggedTime,
    tblLogEntry.LogEntryEventID,
    tblLogEntry.nReaderIdn,
    tblLogEntry.ReaderName,
    tblLogEntry.IsDisabled,
    tblLogEntry.ChildLogEntryID,
    tblLogEntry.Date_Updated
from tblLogEntry
inner join tblLanvatiaEmployee 
on tblLogEntry.LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
where LoggedTime between '" + dtpFrom.Value.ToShortDateString() + " 00:00:00' and '" + dtpTO.Value.ToShortDateString() + " 23:59:59'";

            objAccess.ExecuteSelect( sSelect );
            
            return objAccess.GetDataTable();
        }

        /// <summary>
        /// Creates a  table using the column headers of 
        /// the Log entries
        /// </summary>
        private void BuildExportTable()
        {
            // Column order here is the CSV layout. CreateCSVFile writes fields by position with no
            // header row, and BuildImportTable and RecordsNotImported read them back by the same
            // positions, so all three must change together.
            dtExport = new DataTable();
            dtExport.Columns.Add(CLogEntry.Fields.LogEntryID.ToString());
            dtExport.Columns.Add(CLogEntry.Fields.LanvatiaEmployeeID.ToString());
            dtExport.Columns.Add(CLogEntry.Fields.LoggedTime.ToString());
            dtExport.Columns.Add(CLogEntry.Fields.LogEntryEventID.ToString());
            dtExport.Columns.Add(CLogEntry.Fields.nReaderIdn.ToString());
            dtExport.Columns.Add(CLogEntry.Fields.ReaderName.ToString());
            dtExport.Columns.Add(CLogEntry.Fields.IsDisabled.ToString());
            dtExport.Columns.Add(CLogEntry.Fields.ClockSystemID.ToString());
            dtExport.Columns.Add(CLogEntry.Fields.ChildLogEntryID.ToString());
            dtExport.Columns.Add(CLogEntry.Fields.Date_Updated.ToString());
        }

        /// <summary>
        /// The method gets a data table "dt" as a parameter and writes the content of
        /// the table as a CSV file
        /// </summary>
        public void CreateCSVFile(DataTable dt)
        {
            string filePath = "";

            SaveFileDialog exp = new SaveFileDialog();
            exp.Filter = "Comma Separated File|*.csv";
            exp.Title = "Save Time Entries";
            exp.DefaultExt = "csv";

            if (exp.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    filePath = exp.FileName;
                    // false overwrites an existing file. No header line is written, so every line
                    // is treated as data on import.
                    StreamWriter sw = new StreamWriter(filePath, false);

                    int iColCount = dt.Columns.Count;

                    //write entire data table
                    foreach (DataRow dr in dt.Rows)
                    {
                        for (int i = 0; i < iColCount; i++)
                        {
                            // A null becomes an empty field, which the import reads back as an
                            // empty string. An empty LogEntryID then marks the row as new.
                            if (!Convert.IsDBNull(dr[i]))
                            {
                                sw.Write(dr[i].ToString());
                            }

                            if (i < iColCount - 1)
                            {
                                sw.Write(",");
                            }
                        }
                        sw.Write(sw.NewLine);
                    }

                    sw.Close();

                    MessageBox.Show("Data Successfully Exported", "Success Export");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Operation Failed Because");   
                }
            }
            else
                MessageBox.Show("Operation Cancelled By User", "Operation Cancelled");

            gbLoading.Visible = false;
            gbLoading.Enabled = false;
        }

        private void SetGridView()
        {
            // The designer makes the grid read-only; editing is opened here so entries can be
            // changed before export. LogEntryID stays read-only because it ties an edited row back
            // to its database record.
            dgvTimeEntries.ReadOnly = false;
            //Set the LogEntryID Column to readonly
            for (int i = 0; i < dgvTimeEntries.RowCount; i++)
            {
                 dgvTimeEntries[CLogEntry.Fields.LogEntryID.ToString(),i].ReadOnly = true;
            }

            //Hiding Columns that are not required for visibility to the users
            for (int i = dgvTimeEntries.Columns[CLogEntry.Fields.IsDisabled.ToString()].Index; i < dgvTimeEntries.ColumnCount; i++)
            {
                // Hides IsDisabled and every column after it in the bound table's order, so what
                // shows depends on that order. With the query, IsDisabled, ChildLogEntryID and
                // Date_Updated are hidden; with RecordsNotImported, ClockSystemID is hidden too.
                dgvTimeEntries.Columns[i].Visible = false;
            }      
        }
        #endregion

        #region Methods Methods For Time Entry Import
        public List<string[]> ParseCSV(string path)
        {
            List<string[]> parsedData = new List<string[]>();
            try
            {
                using (StreamReader readFile = new StreamReader(path))
                {
                    string line;
                    string[] row;

                    while ((line = readFile.ReadLine()) != null)
                    {
                        // Every comma splits a field and there is no quoting, so a ReaderName
                        // containing a comma moves every later value one column to the right.
                        row = line.Split(',');
                        parsedData.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                // On a read failure the rows read so far, possibly none, are still returned, and
                // the import runs on them.
                MessageBox.Show(ex.Message);
            }
            return parsedData;
        }

        public DataTable BuildImportTable(List<string[]> sData)
        {
            DataTable dtData = new DataTable();

            // Each parsed line fills these columns by position. A line with more than ten fields
            // makes Rows.Add throw, and a shorter line leaves the trailing columns null.
            dtData.Columns.Add(CLogEntry.Fields.LogEntryID.ToString());
            dtData.Columns.Add(CLogEntry.Fields.LanvatiaEmployeeID.ToString());
            dtData.Columns.Add(CLogEntry.Fields.LoggedTime.ToString());
            dtData.Columns.Add(CLogEntry.Fields.LogEntryEventID.ToString());
            dtData.Columns.Add(CLogEntry.Fields.nReaderIdn.ToString());
            dtData.Columns.Add(CLogEntry.Fields.ReaderName.ToString());
            dtData.Columns.Add(CLogEntry.Fields.IsDisabled.ToString());
            dtData.Columns.Add(CLogEntry.Fields.ClockSystemID.ToString());
            dtData.Columns.Add(CLogEntry.Fields.ChildLogEntryID.ToString());
            dtData.Columns.Add(CLogEntry.Fields.Date_Updated.ToString());

            foreach (string[] item in sData)
            {
                dtData.Rows.Add(item);
            }

            return dtData;
        }

        /// <summary>
        /// Checks if a change occured during the export of time entries
        /// </summary>
        private void CheckIfChangeOccured(CLogEntry log, int iIndex)
        {
            // The ID check always passes for rows sent by StartImport, unless the file's ID has a
            // form int.Parse accepts but ToString does not give back. For example, "007" parses to
            // 7, but "7" != "007", so that row is neither saved nor listed. Only five fields are
            // compared, each as text. A change to IsDisabled or ClockSystemID alone counts as no
            // change, and the same LoggedTime written in another format counts as a change.
            int iEntryID = log.LogEntryID;

            //Check the log entry id
            if (iEntryID.ToString() == dtImport.Rows[iIndex][CLogEntry.Fields.LogEntryID.ToString()].ToString())
            {
                //Check  the lanvatia id for changes
                int iEmpID = log.LanvatiaEmployeeID;
                if (iEmpID.ToString() != dtImport.Rows[iIndex][CLogEntry.Fields.LanvatiaEmployeeID.ToString()].ToString())
                {
                    AddNewLogEntry(dtImport.Rows[iIndex]);
                }

                //Check logged time for changes
                else if (log.LoggedTime.ToString() != dtImport.Rows[iIndex][CLogEntry.Fields.LoggedTime.ToString()].ToString())
                {
                    AddNewLogEntry(dtImport.Rows[iIndex]);
                }

                //Check Event ID
                else if (log.LogEntryEventID.ToString() != dtImport.Rows[iIndex][CLogEntry.Fields.LogEntryEventID.ToString()].ToString())
                {
                    AddNewLogEntry(dtImport.Rows[iIndex]);
                }

                //Check reader id for changes
                else if(log.nReaderIdn.ToString() != dtImport.Rows[iIndex][CLogEntry.Fields.nReaderIdn.ToString()].ToString())
                {
                    AddNewLogEntry(dtImport.Rows[iIndex]);
                }

                //Reader Name
                else if (log.ReaderName.ToString() != dtImport.Rows[iIndex][CLogEntry.Fields.ReaderName.ToString()].ToString())
                {
                    AddNewLogEntry(dtImport.Rows[iIndex]);
                }
                //Else nothing changed and we do not want to add same time entry as before.
                //Add such entries to a list for logging purpose.
                else  {
                    // The database copy is listed, not the file row.
                    lstNotAdded.Add(log);
                }
            }
        }

        /// <summary>
        /// Adds a new Log Entry to the database from the import row at the given index,
        /// without a clock system or parent log entry
        /// </summary>
        private void AddNewLogEntry(int iIndex)
        {
            // Date_Updated goes through text, which keeps only whole seconds: 14:51:55.732 is
            // stored as 14:51:55.
            CLogEntry logTemp = new CLogEntry
            {
                LanvatiaEmployeeID = int.Parse(dtImport.Rows[iIndex][CLogEntry.Fields.LanvatiaEmployeeID.ToString()].ToString()),
                LoggedTime=DateTime.Parse(dtImport.Rows[iIndex][CLogEntry.Fields.LoggedTime.ToString()].ToString()),
                LogEntryEventID = int.Parse(dtImport.Rows[iIndex][CLogEntry.Fields.LogEntryEventID.ToString()].ToString()),
                nReaderIdn = int.Parse(dtImport.Rows[iIndex][CLogEntry.Fields.nReaderIdn.ToString()].ToString()),
                ReaderName = dtImport.Rows[iIndex][CLogEntry.Fields.ReaderName.ToString()].ToString(),
                IsDisabled = false,
                ClockSystemID = 0,
                ChildLogEntryID = 0,
                Date_Updated = DateTime.Parse(DateTime.Now.ToString())
            };

            logTemp.Save();
        }

        /// <summary>
        /// Adds a new Log Entry to the database taking ain the DataRow
        /// </summary>
        private void AddNewLogEntry(DataRow dr)
        {
            // The imported row's LogEntryID becomes ChildLogEntryID, which links the new record to
            // the one it replaces. IsDisabled and ClockSystemID must be parseable; an empty field,
            // as written for a null, throws and ends the import. Rows already passed to Save are
            // not undone by this code.
            CLogEntry logTemp = new CLogEntry
            {
                LanvatiaEmployeeID = int.Parse(dr[CLogEntry.Fields.LanvatiaEmployeeID.ToString()].ToString()),
                LoggedTime = DateTime.Parse(dr[CLogEntry.Fields.LoggedTime.ToString()].ToString()),
                LogEntryEventID = int.Parse(dr[CLogEntry.Fields.LogEntryEventID.ToString()].ToString()),
                nReaderIdn = int.Parse(dr[CLogEntry.Fields.nReaderIdn.ToString()].ToString()),
                ReaderName = dr[CLogEntry.Fields.ReaderName.ToString()].ToString(),
                IsDisabled = bool.Parse(dr[CLogEntry.Fields.IsDisabled.ToString()].ToString()),
                ClockSystemID = int.Parse(dr[CLogEntry.Fields.ClockSystemID.ToString()].ToString()),
                ChildLogEntryID = int.Parse(dr[CLogEntry.Fields.LogEntryID.ToString()].ToString()),
                Date_Updated = DateTime.Parse(DateTime.Now.ToString())
            };

            logTemp.Save();
        }

        /// <summary>
        /// Import time entries from a csv file to the database
        /// The logic check if the file is the first to import. If there are changes
        /// in the time entries it adds a new entry for specific lanvatia user id
        /// </summary>
        private void StartImport()
        {
            //Get the list of Log Entries from the local database for comparison
            CLogEntryList logList = new CLogEntryList();
            CLogEntry logEntry;

            // Cleared so the review list holds only this run's unchanged entries.
            lstNotAdded.Clear();

            // Rows are handled in file order. An empty LogEntryID marks an entry added after
            // export and is saved as new. A known ID is compared. An ID matching nothing in
            // logList is skipped without being saved or listed. A non-numeric ID makes int.Parse
            // throw and ends the import.
            for (int i = 0; i < dtImport.Rows.Count;i++ )
            {
                //Start Checking the Log Entries
                //First  check if the table data table has the LogEntryId (might empty)
                //If not just add the time entry. It's empty because it wasn't there the first time.
                //If it's the first sync the table would be empty. 
                if (dtImport.Rows[i][CLogEntry.Fields.LogEntryID.ToString()].ToString() != string.Empty)
                {
                    //Get the first log entry which meets this criteria from the db list
                    logEntry = logList.FirstOrDefault(x => x.LogEntryID == int.Parse(dtImport.Rows[i][CLogEntry.Fields.LogEntryID.ToString()].ToString()));

                    //Check if the Log Extry meets the requirement (added while checking if the log entryid is empty)
                    if (logEntry != null) 
                    {
                        CheckIfChangeOccured(logEntry, i);
                    }
                }
                else //Add the Entry Empty
                {
                    // For these rows the file's IsDisabled, ClockSystemID and ChildLogEntryID
                    // values are ignored.
                    AddNewLogEntry(i);
                }
            }           
        }

        /// <summary>
        /// Build a datatable for the Time Entries not added to the database becauseno changes
        /// to a particular time entry has occured.
        /// </summary>
        private DataTable RecordsNotImported()
        {
            // Reuses dtImport for the review grid, so the imported rows are gone once this runs.
            // Values are added by position in BuildImportTable's column order.
            dtImport.Clear();

            foreach (CLogEntry item in lstNotAdded)
            {
                dtImport.Rows.Add(item.LogEntryID, item.LanvatiaEmployeeID,item.LoggedTime,item.LogEntryEventID,item.nReaderIdn,item.ReaderName,item.IsDisabled,item.ClockSystemID,item.ChildLogEntryID,item.Date_Updated);
            }

            return dtImport;
        } 
        #endregion

    }
}
