/*
 * Loads leave for a chosen date range into a grid, writes it as a fixed-width text file, and
 * previews or prints it as a report. Preview Export runs LoadData, which refills LeaveGlobal and
 * builds either a per-record table or a per-employee summary table; that table becomes both the
 * grid's source and printExportTable. Export File reads the record table back from the grid and
 * pairs each row with the leave at the same position in LeaveGlobal to build lines in
 * ExportVIPPremier, and SaveFile then writes them. The print tab's buttons call BuildDocument,
 * which hands printExportTable to a ReportLibrary report, so Preview Export must run first. The
 * dates are stored through CSetting on each preview or print and read back as defaults when the
 * control is created.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LANVATIA.General;
using System.IO;
using System.Linq;
using System.Data;
using System.Drawing.Printing;
using LANVATIA.Class.Global;

namespace LANVATIA.Export
{
    public partial class ucExportLeave : UserControl
    {
        /// <summary>
        /// Picks which branch of LoadData builds the grid table, and so which columns that table
        /// has.
        /// </summary>
        private enum LoadType
        {
            Record,
            Summary
        }

        /// <summary>
        /// In SaveFile, Delimeted selects a CSV filter and every other value a txt filter;
        /// ExportBatchFile passes VIPPremier.
        /// </summary>
        public enum ExportType 
        { 
            Delimeted, 
            VIPClassic,
            VIPPremier
        }
        
        #region Declarations

        /// <summary>
        /// Holds the leave from the latest LoadData. ExportVIPPremier takes row i's employee from
        /// the i-th entry here, which matches because the Record load adds its rows in the order it
        /// enumerates this list.
        /// </summary>
        private CLeaveList LeaveGlobal { get; set; }

        /// <summary>
        /// Replaced on each BuildDocument with the report library's document, then shown in
        /// ppcPreview and handed to the print dialog.
        /// </summary>
        public PrintDocument PrintDocument { get; set; }
        /// <summary>
        /// Report from the latest BuildDocument; the page labels read TotalPages from it and show
        /// an empty total while it is null.
        /// </summary>
        ReportLibrary.ReportClass objRepLib;
        /// <summary>
        /// The table LoadData last put in the grid, record or summary; BuildDocument reports it as
        /// table 0, so it is null until Preview Export has run once.
        /// </summary>
        private DataTable printExportTable;

        public DateTime DateStart { get { return dtpStart.Value; } }
        public DateTime DateEnd { get { return dtpEnd.Value; } }

        #endregion

        /// <summary>
        /// InitializeComponent must come first, since the next two calls set values on the pickers
        /// and combo boxes it creates.
        /// </summary>
        public ucExportLeave()
        {
            InitializeComponent();

            SetTimeDefaults();
            LoadDataTypes();
        }

        #region Events

        /// <summary>
        /// Raised after the preview document is built and shown; a host with no handler is allowed,
        /// as the raising code tests for null.
        /// </summary>
        public event Action ExecutePreviewReport;
        public event Action ExecutePrint;

        /// <summary>
        /// Shows or hides the "Building Report" panel on the print tab; the code here only hides
        /// it, after the print dialog closes or when the report signals that printing has
        /// completed.
        /// </summary>
        public bool ShowBusy
        {
            set { gbLoading.Visible = value; }
            get { return gbLoading.Visible; }
        }

        #endregion

        #region Loading

        private void SetTimeDefaults()
        {
            // Defaults the range to the whole current month, from the 1st through DaysInMonth,
            // e.g. the 1st to the 30th in a 30-day month.
            dtpStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month));

            // A non-empty value saved by SaveSettings overrides the default; it was written with
            // Convert.ToString and is parsed back with DateTime.Parse, both using the current
            // culture.
            if (CSetting.GetValue("DateFrom") != "")
                dtpStart.Value = DateTime.Parse(CSetting.GetValue("DateFrom"));

            if (CSetting.GetValue("DateTo") != "")
                dtpEnd.Value = DateTime.Parse(CSetting.GetValue("DateTo"));
        }

        #endregion

        #region Export File Generation

        /// <summary>
        /// Both radio buttons sit in groupBox2, so at most one is checked and LoadData runs once
        /// per click; Record starts checked.
        /// </summary>
        private void btnBuild_Click(object sender, EventArgs e)
        {
            if (radRecord.Checked)
                LoadData(dtpStart.Value, dtpEnd.Value, LoadType.Record);
            if (radSummary.Checked)
                LoadData(dtpStart.Value, dtpEnd.Value, LoadType.Summary);
        }

        #region Export File Building

        /// <summary>
        /// Supplies the batch whose company number goes into each export line.
        /// </summary>
        private CExportBatchList exportBatchList = new CExportBatchList();

        /// <summary>
        /// Uses only the first batch in the list, so the list must hold at least one.
        /// </summary>
        private void ExportBatchFile(DataTable dt)
        {
            CExportBatch batch = exportBatchList[0];

            SaveFile(ExportVIPPremier(batch, dt), ExportType.VIPPremier);
        }

        /// <summary>
        /// The text is written inside the FileOk handler, which fires only once the user confirms a
        /// file name; cancelling writes nothing, and WriteAllText overwrites an existing file.
        /// </summary>
        private void SaveFile(string sOutput, ExportType exportType)
        {
            SaveFileDialog sfd = new SaveFileDialog();

            if (exportType == ExportType.Delimeted)
                sfd.Filter = "CSV|*.csv";
            else
                sfd.Filter = "txt|*.txt";

            sfd.FileOk += new System.ComponentModel.CancelEventHandler(delegate(object ss, System.ComponentModel.CancelEventArgs ee)
            {
                System.IO.File.WriteAllText((ss as SaveFileDialog).FileName, sOutput);
            });

            sfd.ShowDialog();
        }

        #endregion

        private void btnExportFile_Click(object sender, EventArgs e)
        {
            ExportBuilder exp = new ExportBuilder();

            // The file holds one line per leave record, so only a Record load can be written; a
            // Summary load, or none yet, has no leave dates.
            DataTable dt = dgvExport.DataSource as DataTable;
            if (dt == null || !dt.Columns.Contains("LeaveTakenFrom"))
            {
                MessageBox.Show("The export file is built from leave records. Choose Record Report and click Preview Export first.", "Export File");
                return;
            }

            // The file is written at once, with no busy form.
            ExportBatchFile(dt);
        }

        #endregion

        #region Export File Types
        /// <summary>
        /// Builds a fresh report from printExportTable, offers the print dialog, then points the
        /// preview at the new document on its first page before raising ExecutePrint.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            SaveSettings();
            PrintCurrentDocument("Export", new Dictionary<Int32, DataTable>(), new Dictionary<Int32, Dictionary<String, String>>());
            ppcPreview.Document = PrintDocument;
            ppcPreview.StartPage = 0;
            lblCurrentPage.Text = "1";

            if (ExecutePrint != null)
                ExecutePrint();
        }
        #endregion

        private void btnUpdateReport_Click(object sender, EventArgs e)
        {
            ViewPreview();
        }

        #region PrintClean

        /// <summary>
        /// Expects text Boolean.Parse accepts, such as "True" or "False" in any case; "True" gives
        /// "Y" and "False" gives "N".
        /// </summary>
        private String ConvertBoolStatus(String BoolVal)
        {
            if (Boolean.Parse(BoolVal))
                return "Y";
            else
                return "N";
        }

        /// <summary>
        /// Upper-cases the first three characters, e.g. "Sick" gives "SIC", so the name needs at
        /// least three characters.
        /// </summary>
        private String ConvertLeaveReason(String LeaveReason)
        {
            char[] LeaveLetters = LeaveReason.ToCharArray();
            return LeaveLetters[0].ToString().ToUpper() + LeaveLetters[1].ToString().ToUpper() + LeaveLetters[2].ToString().ToUpper();
        }

        /// <summary>
        /// Zero counts as positive: 0 gives "+" and -1 gives "-".
        /// </summary>
        private String NegativeOrPositive(Int32 val)
        {
            if (val > -1)
                return "+";
            else
                return "-";
        }

        /// <summary>
        /// Builds one line per table row, each starting with "D" and ending with "Z" and a newline.
        /// The pad widths are minimums, since PadLeft and PadRight never shorten, so a longer value
        /// widens its field and moves every field after it.
        /// </summary>
        private String ExportVIPPremier(CExportBatch exportBatch, DataTable dt)
        {
            string sOutput = "";

            foreach (DataRow dr in dt.Rows)
            {
                // Row position is the link to the employee: the i-th row was built from the i-th
                // leave in LeaveGlobal.
                CLanvatiaEmployee emp = LeaveGlobal[dt.Rows.IndexOf(dr)].LanvatiaEmployee;
                string EmpPayrollID = emp.PayRollID;

                var test = new CLeaveTypeList();
                // The type is found by the name in column 1, so the first type with a matching
                // Name is used, and it is then loaded again by its ID.
                CLeaveType lt = new CLeaveType(test.FirstOrDefault(x => x.Name == (String)dr[1]).LeaveTypeID);

                #region Batch + Standard 16 char dump

                sOutput += "D";
                sOutput += exportBatch.CompanyNo;//Sage Company No
                sOutput += "@";
                sOutput += "1"; //Additional standard leave
                sOutput += EmpPayrollID.PadRight(8, ' ');//Sage EmpPayrollID No
                sOutput += lt.LeaveType.PadRight(1, ' ');//A = sick,L = 'le',g = grace Sage LeaveTypeName
                // The earning code is zero-padded to two digits, e.g. 5 becomes "05"; the method
                // is padded to one character with '0', so an empty value becomes "0".
                sOutput += lt.Earning.ToString().PadLeft(2, '0');//Earning code
                sOutput += lt.MethodNr.PadRight(1, '0'); ;// Earning Method
                sOutput += " "; //Reserved
                sOutput += ConvertLeaveReason(lt.Name);

                // The dates were stored as text in the record table and are parsed back here, then
                // written as eight digits each: year, month, day.
                DateTime Start = DateTime.Parse((String)dr["LeaveTakenFrom"]);

                String StartDate = Start.ToString("yyyyMMdd");
                sOutput += StartDate;

                DateTime End = DateTime.Parse((String)dr["LeaveTakenTo"]);

                String EndDate = End.ToString("yyyyMMdd");
                sOutput += EndDate;

                // Days are written as nine zero-padded digits followed by a sign, e.g. 3 becomes
                // "000000003+"; Int32.Parse needs whole-number text.
                Int32 drNo = Int32.Parse((String)dr["DaysTaken"]);

                sOutput += drNo.ToString().PadLeft(9, '0');
                sOutput += NegativeOrPositive(drNo);

                sOutput += ConvertBoolStatus((String)dr["NoteRecieved"]);

                // Reference, doctor name, practice number and comments are left-aligned and
                // space-padded to 15, 20, 15 and 49 characters.
                String No = (String)dr["LeaveRefNr"];
                sOutput += No.PadRight(15, ' ');

                String DrName = (String)dr["DoctorName"];
                sOutput += DrName.PadRight(20, ' ');

                String DrPrac = (String)dr["DoctorPracticeNr"];
                sOutput += DrPrac.PadRight(15, ' ');

                String Comments = (String)dr["Comments"];
                sOutput += Comments.PadRight(49, ' ');

                sOutput += "Z" + Environment.NewLine;

                #endregion
            }

            return sOutput;
        }


        #endregion

        #region Preview and Print Functions
        private void dtpStart_ValueChanged(object sender, EventArgs e)
        {
            UpdateDates();
        }

        private void dtpEnd_ValueChanged(object sender, EventArgs e)
        {
            UpdateDates();
        }

        /// <summary>
        /// The label shows StartPage plus one, so StartPage 0 reads "1 of N", with N taken from the
        /// latest report.
        /// </summary>
        private void btnPageNext_Click_1(object sender, EventArgs e)
        {
            ppcPreview.StartPage += 1;
            lblCurrentPage.Text = (ppcPreview.StartPage + 1).ToString() + " of " + (objRepLib == null ? "" : objRepLib.TotalPages.ToString());
        }

        /// <summary>
        /// Stops at the first page: StartPage is only lowered while it is above 0.
        /// </summary>
        private void btnPagePrevious_Click_1(object sender, EventArgs e)
        {
            if (ppcPreview.StartPage > 0)
            {
                ppcPreview.StartPage -= 1;
                lblCurrentPage.Text = (ppcPreview.StartPage + 1).ToString() + " of " + (objRepLib == null ? "" : objRepLib.TotalPages.ToString());
            }
        }

        private void btnZoomIn_Click_1(object sender, EventArgs e)
        {
            // Each click adds 0.1 to the zoom factor, and the label shows it times 100, e.g. 1.1
            // reads as "110%"; double arithmetic can add trailing digits.
            ppcPreview.Zoom += 0.1;
            lblZoom.Text = (ppcPreview.Zoom * 100).ToString() + "%";
        }

        private void btnZoomOut_Click_1(object sender, EventArgs e)
        {
            // Zoom is lowered only while the result stays above 0.001, so it stops at about 0.1
            // and never reaches zero or below.
            if (ppcPreview.Zoom - 0.1 > 0.001)
                ppcPreview.Zoom -= 0.1;
            lblZoom.Text = (ppcPreview.Zoom * 100).ToString() + "%";
        }

        /// <summary>
        /// Builds the report from printExportTable with fresh dictionaries, shows it from its first
        /// page, then raises ExecutePreviewReport.
        /// </summary>
        private void ViewPreview()
        {
            SaveSettings();

            BuildDocument("Export", new Dictionary<Int32, DataTable>(), new Dictionary<Int32, Dictionary<String, String>>());
            ppcPreview.Document = PrintDocument;
            ppcPreview.Update();
            ppcPreview.StartPage = 0;
            lblCurrentPage.Text = "1";

            if (ExecutePreviewReport != null)
                ExecutePreviewReport();
        }

        /// <summary>
        /// Prints only when the dialog returns OK; the busy panel is hidden either way.
        /// </summary>
        public void PrintCurrentDocument(String sTitle, Dictionary<Int32, DataTable> dictUserDataTables, Dictionary<Int32, Dictionary<String, String>> dictUserDataKeyValues)
        {
            BuildDocument(sTitle, dictUserDataTables, dictUserDataKeyValues);
            PrintDialog objPrintDialog = new PrintDialog();
            objPrintDialog.Document = PrintDocument;

            if (objPrintDialog.ShowDialog() == DialogResult.OK)
                objPrintDialog.Document.Print();
            
            ShowBusy = false;
        }

        private void UpdateDates()
        {
            #region Work out days in the selected period

            DateTime DateStart = dtpStart.Value;

            int Days = 0;

            while (DateStart <= dtpEnd.Value)
            {
                Days++;
                DateStart = DateStart.AddDays(1);
            }

            #endregion
        }

        private void SaveSettings()
        {
            //Here we save our values so when the next export is run they are saved but can be changed
            CSetting.SetValue("DateFrom", Convert.ToString(DateStart));
            CSetting.SetValue("DateTo", Convert.ToString(DateEnd));

        }

        /// <summary>
        /// Fills key 0 of both dictionaries with the table and a two-entry title map.
        /// Dictionary.Add throws if key 0 or either title key already exists, so each call needs
        /// new dictionaries, as the callers here pass.
        /// </summary>
        public void BuildDocument(String sTitle, Dictionary<Int32, DataTable> dictUserDataTables, Dictionary<Int32, Dictionary<String, String>> dictUserDataKeyValues)
        {
            SaveSettings();

            dictUserDataTables.Add(0, printExportTable);
            dictUserDataKeyValues.Add(0, new Dictionary<String, String>());
            dictUserDataKeyValues[0].Add("User ID", "ID");
            dictUserDataKeyValues[0].Add("Name", "User");

            // Each call replaces the previous report, and PrintDocument is then taken from the new
            // one, so preview and print always use the latest build.
            objRepLib = new ReportLibrary.ReportClass();

            PrintDocument = new PrintDocument();
            PrintDocument = objRepLib.ReportPrintDocument;
            objRepLib.ReportSourceSet = dictUserDataTables;
            objRepLib.ReportTitleSet = dictUserDataKeyValues;
            objRepLib.ReportTitleFirstPageOnly = false;
            objRepLib.ReportHasLogo = true;
            objRepLib.TableWidth = 1050;
            objRepLib.ReportLogo = LANVATIA.Properties.Resources.DALNONIX_blue;
            objRepLib.HasTitle = true;
            objRepLib.ReportShowTotals = false;
            objRepLib.IsLandscape = true;
            objRepLib.HideGrid = false;
            objRepLib.ReportTitle = sTitle;

            // When the report finishes printing, this refreshes the zoom and page labels from the
            // preview control and the new page total, and hides the busy panel.
            objRepLib.PrintingCompleted += new Action(
                delegate()
                {
                    lblZoom.Text = (ppcPreview.Zoom * 100).ToString() + "%";
                    lblCurrentPage.Text = (ppcPreview.StartPage + 1).ToString() + " of " + objRepLib.TotalPages;
                    ShowBusy = false;
                });
        }

        #endregion

        #region Load Data
        /// <summary>
        /// Bound to the data type and rounding-from combos by LoadDataTypes; as field initializers
        /// they exist before the constructor body runs.
        /// </summary>
        CExportDataTypeList DataTypeList = new CExportDataTypeList();
        CExportRoundingList RoundList = new CExportRoundingList();

        /// <summary>
        /// LeaveGlobal is rebuilt on every call, so no filter from an earlier load carries over.
        /// </summary>
        private void LoadData(DateTime from, DateTime To, LoadType ReportType)
        {
            LeaveGlobal = new CLeaveList();

            CLeaveTypeList LeaveTypes = new CLeaveTypeList();
            LeaveTypes.OrderBy = CLeaveType.Fields.LeaveTypeID;

            switch (ReportType)
            {
                case LoadType.Record:
                    // Keeps only leave lying wholly inside the range: it must start on or after
                    // from and end on or before To, so leave crossing either edge is left out.
                    LeaveGlobal.AddFilter(CLeave.Fields.LeaveTakenFrom, FieldComparer.GreaterOrEqual, from);
                    LeaveGlobal.AddFilter(CLeave.Fields.LeaveTakenTo, FieldComparer.SmallerOrEqual, To);

                    LeaveGlobal.Reload();

                    #region Detailed or Leave

                    // Columns are filled by index below, and ExportVIPPremier reads column 1 by
                    // index, so their order must stay as added.
                    DataTable dtDetailed = new DataTable();

                    dtDetailed.Columns.Add("LeaveLineNr", typeof(String));
                    dtDetailed.Columns.Add("LeaveType", typeof(String));
                    dtDetailed.Columns.Add("Employee", typeof(String));
                    dtDetailed.Columns.Add("LeaveTakenFrom", typeof(String));
                    dtDetailed.Columns.Add("LeaveTakenTo", typeof(String));
                    dtDetailed.Columns.Add("DaysTaken", typeof(String));
                    dtDetailed.Columns.Add("ReasonCode", typeof(String));
                    dtDetailed.Columns.Add("LeaveReason", typeof(String));
                    dtDetailed.Columns.Add("DoctorName", typeof(String));
                    dtDetailed.Columns.Add("DoctorPracticeNr", typeof(String));
                    dtDetailed.Columns.Add("NoteRecieved", typeof(String));
                    dtDetailed.Columns.Add("LeaveRefNr", typeof(String));
                    dtDetailed.Columns.Add("Comments", typeof(String));

                    foreach (CLeave leave in LeaveGlobal)
                    {
                        DataRow dr = dtDetailed.NewRow();

                        dr[0] = leave.LeaveLineNr;
                        dr[1] = leave.LeaveType.Name;
                        dr[2] = leave.LanvatiaEmployee.FirstnameAndSurname;
                        dr[3] = leave.LeaveTakenFrom;
                        dr[4] = leave.LeaveTakenTo;
                        dr[5] = leave.DaysTaken;
                        dr[6] = leave.ReasonCode.Code;
                        dr[7] = leave.LeaveReason;
                        dr[8] = leave.DoctorName;
                        dr[9] = leave.DoctorPracticeNr;
                        dr[10] = leave.NoteRecieved;
                        dr[11] = leave.LeaveRefNr;
                        dr[12] = leave.Comments;

                        dtDetailed.Rows.Add(dr);
                    }

                    dgvExport.DataSource = null;
                    dgvExport.DataSource = dtDetailed;
                    // Also reported by BuildDocument on the print tab.
                    printExportTable = dtDetailed;
                    #endregion

                    break;

                case LoadType.Summary:
                    // Counts the same leave as the Record load, not the leave of every date.
                    LeaveGlobal.AddFilter(CLeave.Fields.LeaveTakenFrom, FieldComparer.GreaterOrEqual, from);
                    LeaveGlobal.AddFilter(CLeave.Fields.LeaveTakenTo, FieldComparer.SmallerOrEqual, To);
                    LeaveGlobal.Reload();

                    DataTable dt = new DataTable();

                    DataRow drTable = null;

                    // After Employee comes one column per distinct leave type name; two types with
                    // the same name share a column, and the later type's total overwrites the
                    // earlier one in each row.
                    dt.Columns.Add("Employee", typeof(System.String));

                    foreach (CLeaveType lt in LeaveTypes)
                    {
                        if (!dt.Columns.Contains(lt.Name))
                            dt.Columns.Add(lt.Name, typeof(System.String));
                    }

                    // One row per employee returned for the range, including employees with no
                    // leave, whose cells hold the rounded form of zero.
                    foreach (CLanvatiaEmployee employee in g_GlobalData.ActiveLanvatiaEmployeeListAtDateRange(0, from, To, true))
                    {
                        drTable = dt.NewRow();
                        drTable["Employee"] = employee.FirstnameAndSurname;

                        foreach (CLeaveType leavetype in LeaveTypes)
                        {
                            Double Days = 0;

                            foreach (CLeave leave in LeaveGlobal.Where(x => x.LanvatiaEmployeeID == employee.LanvatiaEmployeeID && x.LeaveTypeID == leavetype.LeaveTypeID))
                            {
                                DateTime DateStart = leave.LeaveTakenFrom;

                                // Walks each calendar day of the leave, both ends included and
                                // time of day ignored, so leave from the 1st to the 3rd visits
                                // three days; each day's DayFallsinWorkingGroup value is divided
                                // by 60, so 480 adds 8.
                                while (DateStart.Date <= leave.LeaveTakenTo.Date)
                                {
                                    Days += (g_GlobalData.DayFallsinWorkingGroup(employee, DateStart) / 60d);
                                    DateStart = DateStart.AddDays(1);
                                }
                            }

                            // The total goes to RoundNumber as text, with the current data type,
                            // direction and rounding value; each of these is null when its combo
                            // has no selection.
                            drTable[leavetype.Name] = g_GlobalData.RoundNumber(cboDataType.SelectedItem as CExportDataType, cboRoundingFrom.SelectedItem as CExportRounding, cboRoundingTo.SelectedItem as CExportRoundingValue, Days.ToString());
                        }

                        dt.Rows.Add(drTable);
                    }

                    dgvExport.DataSource = null;
                    dgvExport.DataSource = dt;
                    printExportTable = dt;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Rounding Loads
        /// <summary>
        /// Clears the items before binding, which drops the entries the designer put in the
        /// rounding-from combo; a combo's Items cannot be edited while a DataSource is set.
        /// </summary>
        private void LoadDataTypes()
        {
            cboDataType.Items.Clear();

            cboRoundingFrom.Items.Clear();
            cboRoundingFrom.DataSource = RoundList;
            cboRoundingFrom.ValueMember = "ExportRoundingID";
            cboRoundingFrom.DisplayMember = "Description";
            // Binding this list selects the first data type and raises
            // cboDataType_SelectedIndexChanged, which fills cboRoundingTo.
            cboDataType.DataSource = DataTypeList;
            cboDataType.ValueMember = "ExportDataTypeID";
            cboDataType.DisplayMember = "Description";
        }

        /// <summary>
        /// Returns the rounding values of one data type, sorted by description in descending order.
        /// </summary>
        public CExportRoundingValueList GetExportRoundingValueList(Int32 ExportDataTypeID)
        {
            CExportRoundingValueList t = new CExportRoundingValueList(false);
            t.AddFilter(CExportRoundingValue.Fields.ExportDataTypeID, FieldComparer.Equal, ExportDataTypeID);
            t.OrderBy = CExportRoundingValue.Fields.Description;
            t.OrderByDescending = true;
            t.Reload();
            return t;
        }

        private void cboDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The check skips the event when no item is selected, such as while the list is being
            // rebound.
            if (cboDataType.SelectedItem != null)
            {
                cboRoundingTo.DataBindings.Clear();
                // Each change of data type rebinds the rounding-to choices, so a value picked
                // earlier is dropped.
                cboRoundingTo.DataSource = GetExportRoundingValueList(Convert.ToInt32((cboDataType.SelectedItem as CExportDataType).ExportDataTypeID));
                cboRoundingTo.ValueMember = "ExportRoundingValueID";
                cboRoundingTo.DisplayMember = "Description";
            }
        }
        #endregion
    }
}
