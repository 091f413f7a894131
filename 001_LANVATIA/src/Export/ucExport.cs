/*
 * Lets the user pick an export batch and a date and time range, runs an ExportBuilder over it, and
 * then either writes the resulting table to a delimited or fixed-width text file or turns it into
 * a printable report. The constructor loads per-user defaults and the batch list, and choosing a
 * batch fills the summary labels and ExportBatchDepartmentList. Each build starts
 * ExportBuilder.Execute, shows a modal busy form, and relies on the builder's Completed handler to
 * close that form and act on eb.DataTable. The print path stores the table in printExportTable,
 * adds a Name column, and has BuildDocument create a ReportClass. The preview paging and zoom
 * controls then read that ReportClass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using ReportLibrary;
using System.Data.SqlClient;
using LANVATIA.General;

namespace LANVATIA.Export {
    public partial class ucExport : UserControl {
        /// <summary>
        /// SaveFile uses this only to pick the dialog filter: Delimeted gets a CSV filter, and both
        /// VIP formats get a txt filter.
        /// </summary>
        public enum ExportType {
            Delimeted,
            VIPClassic,
            VIPPremier
        };

        /// <summary>
        /// Backing fields for the hour and minute combo bindings; the defaults cover the whole day,
        /// 00:00 to 23:59, until SetTimeDefaults replaces them with stored settings.
        /// </summary>
        private string m_startHour = "00";
        private string m_startMinute = "00";
        private string m_endHour = "23";
        private string m_endMinute = "59";
        /// <summary>
        /// Report from the latest BuildDocument call; while it is null, the page labels leave the
        /// total page count blank.
        /// </summary>
        ReportClass objRepLib;

        /// <summary>
        /// Order matters: the controls must exist before SetTimeDefaults binds them, and
        /// PopulateBatches selecting index 0 fires SelectedIndexChanged, which needs the labels
        /// already created.
        /// </summary>
        public ucExport() {
            InitializeComponent();

            SetTimeDefaults();

            PopulateBatches();
        }

        /// <summary>
        /// Set by LoadData's Completed handler from the selected batch's first department; the
        /// export-file path reads it to compute working days.
        /// </summary>
        private CLanvatiaDepartment DepartmentGlobal {
            get;
            set;
        }

        /// <summary>
        /// Replaced on every BuildDocument with the report's own document, which both the preview
        /// control and the print dialog use.
        /// </summary>
        public PrintDocument PrintDocument {
            get;
            set;
        }

        public DateTime DateStart {
            get {
                return dtpStart.Value;
            }
        }

        public DateTime DateEnd {
            get {
                return dtpEnd.Value;
            }
        }

        /// <summary>
        /// Toggles the "Building Report" panel on the print tab; PrintingCompleted and
        /// PrintCurrentDocument both clear it.
        /// </summary>
        public bool ShowBusy {
            get {
                return gbLoading.Visible;
            }
            set {
                gbLoading.Visible = value;
            }
        }

        /// <summary>
        /// Kept as strings because they bind to SelectedItem of string hour and minute lists; an
        /// empty value is turned into "0" before Convert.ToInt32 runs.
        /// </summary>
        public string StartHour {
            get {
                return m_startHour;
            }
            set {
                m_startHour = value;
            }
        }

        public string StartMinute {
            get {
                return m_startMinute; 
            }
            set {
                m_startMinute = value;
            }
        }

        public string EndHour {
            get {
                return m_endHour;
            }
            set {
                m_endHour = value;
            }
        }

        public string EndMinute {
            get {
                return m_endMinute; 
            }
            set {
                m_endMinute = value;
            }
        }

        /// <summary>
        /// Created lazily so readers never get null, even if the setter is given null; selecting a
        /// batch replaces it with that batch's department list.
        /// </summary>
        public CExportBatchLanvatiaDepartmentList ExportBatchDepartmentList {
            get {
                if(m_ExportBatchDepartmentList == null) {
                    m_ExportBatchDepartmentList = new CExportBatchLanvatiaDepartmentList();
                }

                return m_ExportBatchDepartmentList;
            }
            set {
                m_ExportBatchDepartmentList = value;
            }
        }

        /// <summary>
        /// By default the range runs from the first to the last day of the current month, for
        /// example the 1st to the 30th in a 30-day month. A non-empty stored DateFrom or DateTo
        /// overrides each end and is read with DateTime.Parse, which reverses SaveSettings'
        /// Convert.ToString in the same culture. Setting the pickers fires ValueChanged, so the
        /// calendar-day label is filled here.
        /// </summary>
        private void SetTimeDefaults() {
            DateTime dtStart, dtEnd;

            dtStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtEnd = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month));

            if(CSetting.GetValue("DateFrom", LANVATIA.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) != "") {
                dtStart = DateTime.Parse(CSetting.GetValue("DateFrom", LANVATIA.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
            }

            if(CSetting.GetValue("DateTo", LANVATIA.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) != "") {
                dtEnd = DateTime.Parse(CSetting.GetValue("DateTo", LANVATIA.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
            }

            dtpStart.Value = dtStart;
            dtpEnd.Value = dtEnd;

            // Both hour combos share one HoursList and both minute combos share one MinutesList;
            // each combo's SelectedItem is bound to the matching string property.
            cbFromHour.DataSource = LANVATIA.Class.Global.g_GlobalData.HoursList;
            cbFromHour.DataBindings.Add(new Binding("SelectedItem", this, "StartHour"));
            cbToHour.DataSource = LANVATIA.Class.Global.g_GlobalData.HoursList;

            cbToHour.DataBindings.Add(new Binding("SelectedItem", this, "EndHour"));
            cbFromMinute.DataSource = LANVATIA.Class.Global.g_GlobalData.MinutesList;
            cbFromMinute.DataBindings.Add(new Binding("SelectedItem", this, "StartMinute"));
            cbToMinute.DataSource = LANVATIA.Class.Global.g_GlobalData.MinutesList;
            cbToMinute.DataBindings.Add(new Binding("SelectedItem", this, "EndMinute"));

            // Stored times overwrite the defaults even when a stored value is empty; the build
            // methods later turn an empty value into "0".
            StartHour = CSetting.GetValue("Hour_From", LANVATIA.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
            EndHour = CSetting.GetValue("Hour_To", LANVATIA.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
            StartMinute = CSetting.GetValue("Minute_From", LANVATIA.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
            EndMinute = CSetting.GetValue("Minute_To", LANVATIA.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
        }

        /// <summary>
        /// Fills the grid only; isPrinting stays false, so no preview is built.
        /// </summary>
        private void btnBuild_Click(object sender, EventArgs e) {
            LoadData();
        }

        /// <summary>
        /// Runs the same builder as LoadData, but its Completed handler writes a file instead of
        /// only binding the grid.
        /// </summary>
        private void btnExportFile_Click(object sender, EventArgs e) {


            ExportBuilder eb = new ExportBuilder();
            LANVATIA.General.frmBusy frmWait = new LANVATIA.General.frmBusy();

            // Runs once the build finishes: it closes the busy form, formats and saves
            // eb.DataTable according to the batch settings, and refreshes the working-days label.
            eb.Completed += new Action(()=> {

                // Hide frmBusy 
                frmWait.Close();
                
                // Result
                ExportBatchFile(eb.DataTable);

                // Update Label
                lblWorkingDays.Text = LANVATIA.Class.Global.g_GlobalData.WorkingDays(DepartmentGlobal, eb.DateStart, eb.DateEnd);
            });

            #region MyRegion
            // Convert.ToInt32("") throws FormatException, so empty values become "0". An empty
            // EndHour therefore means hour 0, not 23.
            if(StartHour == "") {
                StartHour = "0";
            }

            if(StartMinute == "") {
                StartMinute = "0";
            }

            if(EndHour == "") {
                EndHour = "0";
            }

            if(EndMinute == "") {
                EndMinute = "0";
            }
            #endregion

            // The builder gets the selected batch, the four time parts and both picker dates; the
            // last two arguments are fixed.
            eb.Execute(cbBatches.SelectedItem as CExportBatch, Convert.ToInt32(StartHour), Convert.ToInt32(StartMinute), Convert.ToInt32(EndHour), Convert.ToInt32(EndMinute), dtpStart.Value, dtpEnd.Value, null, "All");

            // The modal busy form waits here until the Completed handler closes it; any exception
            // from the dialog is ignored.
            try {
                // Show frmBusy while we wait
                frmWait.ShowDialog();
            } catch(Exception) { }
        }

        /// <summary>
        /// Builds a fresh report from printExportTable, the table kept by the last "Preview Report"
        /// run. It then offers the print dialog, shows the same document in the preview from its
        /// first page, and raises ExecutePrint.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e) {
            // Do build again
            SaveSettings();
            // New dictionaries are passed because BuildDocument adds key 0, and Dictionary.Add
            // would throw on a reused one.
            PrintCurrentDocument("Export", new Dictionary<int, DataTable>(), new Dictionary<int, Dictionary<string, string>>());
            ppcPreview.Document = PrintDocument;
            ppcPreview.StartPage = 0;
            lblCurrentPage.Text = "1";

            if(ExecutePrint != null) {
                ExecutePrint();
            }
        }

        /// <summary>
        /// Setting isPrinting makes LoadData's Completed handler add names and call ViewPreview.
        /// </summary>
        private void btnUpdateReport_Click(object sender, EventArgs e) {
            // Preview all the data
            LoadData(true);
        }

        /// <summary>
        /// Loads all batches ordered by BatchNo and adds the batch objects themselves as items, so
        /// handlers can cast SelectedItem back to CExportBatch.
        /// </summary>
        private void PopulateBatches() {
            ebl = new CExportBatchList(false);
            ebl.OrderBy = CExportBatch.Fields.BatchNo;
            ebl.Reload();

            foreach(CExportBatch eb in ebl) {
                cbBatches.Items.Add(eb);
            }

            cbBatches.DisplayMember = "MyDisplayName";
            cbBatches.ValueMember = "ExportBatchID";
            // Selecting index 0 raises SelectedIndexChanged, which fills the batch labels. With
            // no batches yet nothing is selected.
            if(cbBatches.Items.Count > 0) {
                cbBatches.SelectedIndex = 0;
            }
        }

        CExportBatchList ebl;
        /// <summary>
        /// Set only on LoadData's printing path; BuildDocument passes it to the report as table 0.
        /// </summary>
        DataTable printExportTable;
        CExportBatchLanvatiaDepartmentList m_ExportBatchDepartmentList;

        /// <summary>
        /// The delimited flag wins over the type: otherwise type ID 1 gives VIP Classic and 2 gives
        /// VIP Premier. Any other type ID writes nothing and opens no dialog.
        /// </summary>
        private void ExportBatchFile(DataTable dt) {
            CExportBatch eb = cbBatches.SelectedItem as CExportBatch;

            if(eb.IsDelimeted) {
                SaveFile(ExportDelimeted(eb, dt), ExportType.Delimeted);

            } else {            
                if(eb.ExportBatchTypeID == 1) {
                    SaveFile(ExportVIPClassic(eb, dt), ExportType.VIPClassic);

                } else {
                    if(eb.ExportBatchTypeID == 2) {
                        SaveFile(ExportVIPPremier(eb, dt), ExportType.VIPPremier);
                    }
                }
            }
        }

        /// <summary>
        /// Writes a header line of column names, then one line per row. Every value, the last
        /// included, is followed by the batch delimiter, and lines end in CRLF. For example,
        /// columns A and B with ";" give a first line of "A;B;".
        /// </summary>
        private string ExportDelimeted(CExportBatch exportBatch, DataTable dt) {
            string data = "";

            for(int i = 0; i < dt.Columns.Count; i++) {
                data += dt.Columns[i].ColumnName + exportBatch.DelimeterValue;
            }

            data += "\r\n";

            foreach(DataRow dr in dt.Rows) {
                for(int col = 0; col < dt.Columns.Count; col++) {
                    data += dr[col] + exportBatch.DelimeterValue;
                }

                data += "\r\n";
            }

            return data;
        }

        /// <summary>
        /// Builds one fixed-width record per row: "D", column 0 zero-padded to 2, the batch number,
        /// column 1 space-padded to 8, six amount fields of 8 digits each followed by "+", 13
        /// spaces, then "Z" and CRLF. Only columns 2 to 7 feed amounts, and PadLeft never shortens
        /// a longer value.
        /// </summary>
        private string ExportVIPClassic(CExportBatch exportBatch, DataTable dt) {
            string data = "";
            int iAmount;
            int iCount;            

            foreach(DataRow dr in dt.Rows) {
                data += "D";
                data += dr[0].ToString().PadLeft(2, '0');
                data += exportBatch.BatchNo;
                data += dr[1].ToString().PadRight(8, ' ');

                iAmount = 0;
                for(int col = 2; col < dt.Columns.Count; col++) {
                    if(col <= 7) {
                        iAmount++;
                        // Removes "." and ":" before scaling, so "7.50" becomes 750 and "8:30"
                        // becomes 830; with MultiplyNumbersBy 1, these are written as "00000750"
                        // and "00000830". Convert.ToInt32 rounds a fractional product to the
                        // nearest integer, with ties to even.
                        iCount = Convert.ToInt32(Convert.ToDecimal(dr[col].ToString().Replace(".", "").Replace(":", "")) * exportBatch.MultiplyNumbersBy);
                        data += iCount.ToString().PadLeft(8, '0');
                        data += "+";
                    }
                }

                // Pad the rest
                for(; iAmount < 6; iAmount++) {
                    data += "".ToString().PadLeft(8, '0');
                    data += "+";
                }

                // Adds 13 spaces of filler before the "Z" terminator.
                data += "".PadLeft(13, ' ');
                data += "Z\r\n";
            }

            return data;
        }

        /// <summary>
        /// Builds the same record layout as ExportVIPClassic, except column 0 is padded to 3 digits
        /// and each amount field is 11 digits wide.
        /// </summary>
        private string ExportVIPPremier(CExportBatch exportBatch, DataTable dt) {
            string data = "";
            int iAmount;
            int iCount;            

            foreach(DataRow dr in dt.Rows) {
                data += "D";

                data += dr[0].ToString().PadLeft(3,'0');
                data += exportBatch.BatchNo;
                data += dr[1].ToString().PadRight(8, ' ');

                iAmount = 0;
                for(int col = 2; col < dt.Columns.Count; col++) {
                    if(col <= 7) {
                        iAmount++;
                        iCount = Convert.ToInt32( Convert.ToDecimal(dr[col].ToString().Replace(".", "").Replace(":", "")) * exportBatch.MultiplyNumbersBy);
                        data += iCount.ToString().PadLeft(11, '0');
                        data += "+";                      
                    }
                }

                // Pad the rest
                for(; iAmount < 6; iAmount++) {
                    data += "".ToString().PadLeft(11, '0');
                    data += "+";
                }

                data += "".PadLeft(13, ' ');
                data += "Z\r\n";
            }

            return data;
        }

        /// <summary>
        /// The file is written inside FileOk, so it is saved only when the user confirms a file
        /// name; cancelling writes nothing.
        /// </summary>
        private void SaveFile(string sOutput, ExportType exportType) {
            SaveFileDialog sfd = new SaveFileDialog();

            if(exportType == ExportType.Delimeted) {
                sfd.Filter = "CSV|*.csv";

            } else {
                sfd.Filter = "txt|*.txt";
            }

            sfd.FileOk += new System.ComponentModel.CancelEventHandler((object ss, System.ComponentModel.CancelEventArgs ee) => {
                System.IO.File.WriteAllText((ss as SaveFileDialog).FileName, sOutput);
            });

            sfd.ShowDialog();
        }

        /// <summary>
        /// Copies the batch's departments into ExportBatchDepartmentList and shows its number and
        /// name. The department name appears only when exactly one department is linked and its ID
        /// is not 0. No departments, several departments, or a single department with ID 0 all show
        /// "Multiple Departments".
        /// </summary>
        private void cbBatches_SelectedIndexChanged(object sender, EventArgs e) {

            if(cbBatches.SelectedItem != null) {
                ExportBatchDepartmentList = (cbBatches.SelectedItem as CExportBatch).ExportBatchLanvatiaDepartments;
                lblBatchNo.Text = (cbBatches.SelectedItem as CExportBatch).BatchNo;
                lblBatchName.Text = (cbBatches.SelectedItem as CExportBatch).BatchName;

                if((cbBatches.SelectedItem as CExportBatch).ExportBatchLanvatiaDepartments.Where(x=>x.LanvatiaDepartmentID == 0).Count() == 0 &&
                    (cbBatches.SelectedItem as CExportBatch).ExportBatchLanvatiaDepartments.Count == 1) {

                    lblDepartment.Text = ExportBatchDepartmentList.FirstOrDefault().LanvatiaDepartment.Name;
                        
                } else {
                    lblDepartment.Text = "Multiple Departments";                    
                }

                lblExportType.Text = new CExportBatchType((cbBatches.SelectedItem as CExportBatch).ExportBatchTypeID).Description;
            }
        }

        /// <summary>
        /// Both pickers recompute the calendar-day count.
        /// </summary>
        private void dtpStart_ValueChanged(object sender, EventArgs e) {
            UpdateDates();
        }               

        private void dtpEnd_ValueChanged(object sender, EventArgs e) {
            UpdateDates();
        }

        /// <summary>
        /// StartPage is zero-based, so the label adds 1.
        /// </summary>
        private void btnPageNext_Click_1(object sender, EventArgs e) {
            ppcPreview.StartPage += 1;

            lblCurrentPage.Text = (ppcPreview.StartPage + 1).ToString() + " of " + (objRepLib == null ? "" : objRepLib.TotalPages.ToString());
        }

        /// <summary>
        /// The guard stops StartPage from going below the first page.
        /// </summary>
        private void btnPagePrevious_Click_1(object sender, EventArgs e) {
            if(ppcPreview.StartPage > 0) {
                ppcPreview.StartPage -= 1;

                lblCurrentPage.Text = (ppcPreview.StartPage + 1).ToString() + " of " + (objRepLib == null ? "" : objRepLib.TotalPages.ToString());
            }
        }

        /// <summary>
        /// Each click adds 0.1, which is 10 percentage points of zoom.
        /// </summary>
        private void btnZoomIn_Click_1(object sender, EventArgs e) {
            ppcPreview.Zoom += 0.1;
            lblZoom.Text = (ppcPreview.Zoom * 100.0) + "%";
        }

        /// <summary>
        /// Zoom only shrinks while the result stays above 0.001, so it stops at about 0.1 and never
        /// reaches zero.
        /// </summary>
        private void btnZoomOut_Click_1(object sender, EventArgs e) {
            if(ppcPreview.Zoom - 0.1 > 0.001) {
                ppcPreview.Zoom -= 0.1;
            }
            lblZoom.Text = (ppcPreview.Zoom * 100.0) + "%";
        }

        /// <summary>
        /// Saves the settings, builds the report, shows it from the first page, then raises
        /// ExecutePreviewReport for any subscriber.
        /// </summary>
        private void ViewPreview() {
            SaveSettings();
            BuildDocument("Export", new Dictionary<int, DataTable>(), new Dictionary<int, Dictionary<string, string>>());
            ppcPreview.Document = PrintDocument;
            ppcPreview.Update();
            ppcPreview.StartPage = 0;
            lblCurrentPage.Text = "1";

            if(ExecutePreviewReport != null) {
                ExecutePreviewReport();
            }
        }

        /// <summary>
        /// Prints only when the dialog returns OK; the busy panel is hidden either way.
        /// </summary>
        public void PrintCurrentDocument(string sTitle, Dictionary<int, DataTable> dictUserDataTables, Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues) {
            BuildDocument(sTitle, dictUserDataTables, dictUserDataKeyValues);

            PrintDialog pd = new PrintDialog();
            pd.Document = PrintDocument;

            if(pd.ShowDialog() == DialogResult.OK) {
                pd.Document.Print();
            }

            ShowBusy = false;
        }

        public event Action ExecutePreviewReport;
        public event Action ExecutePrint;
                
        /// <summary>
        /// Counts calendar days inclusively by stepping one day at a time, comparing full DateTime
        /// values. From the 1st to the 30th at the same time gives 30. A start of the 1st at 10:00
        /// and an end of the 3rd at 09:00 gives 2, and an end before the start gives 0.
        /// </summary>
        private void UpdateDates() {
            DateTime dtStart = dtpStart.Value;
            int count = 0;

            while(dtStart <= dtpEnd.Value) {
                count++;
                dtStart = dtStart.AddDays(1);
            }

            lblCalendarDays.Text = count.ToString();
        }

        /// <summary>
        /// Stores the time parts as they are and the dates as culture-formatted strings, which
        /// SetTimeDefaults parses back.
        /// </summary>
        private void SaveSettings() {
            CSetting.SetValue("Hour_From", StartHour);
            CSetting.SetValue("Hour_To", EndHour); 
            CSetting.SetValue("Minute_From", StartMinute);
            CSetting.SetValue("Minute_To", EndMinute);

            CSetting.SetValue("DateFrom", Convert.ToString(DateStart));
            CSetting.SetValue("DateTo", Convert.ToString(DateEnd)); 
        }

        /// <summary>
        /// Puts printExportTable under key 0 and the batch header pairs under key 0 of the second
        /// dictionary, so both dictionaries must arrive without a key 0. It then creates a new
        /// ReportClass and uses that report's PrintDocument.
        /// </summary>
        public void BuildDocument(string sTitle, Dictionary<int, DataTable> dictUserDataTables, Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues) {
            CExportBatch exportBatch = cbBatches.SelectedItem as CExportBatch;

            SaveSettings();
            dictUserDataTables.Add(0, printExportTable);

            dictUserDataKeyValues.Add(0, new Dictionary<string, string>());
            dictUserDataKeyValues[0].Add("Batch No", exportBatch.BatchNo);
            dictUserDataKeyValues[0].Add("Batch name", exportBatch.BatchName);
            dictUserDataKeyValues[0].Add("Company No", exportBatch.CompanyNo);
            // Formats the multiplier with two decimals, so 100 shows as "100.00".
            dictUserDataKeyValues[0].Add("Numbers Multiplied By", exportBatch.MultiplyNumbersBy.ToString("f2"));

            objRepLib = new ReportClass();
            PrintDocument = new PrintDocument();
            PrintDocument = objRepLib.ReportPrintDocument;

            objRepLib.ReportSourceSet = dictUserDataTables;
            objRepLib.ReportTitleSet = dictUserDataKeyValues;
            objRepLib.ReportTitleFirstPageOnly = false;
            objRepLib.ReportHasLogo = true;
            objRepLib.TableWidth = 1050;
            objRepLib.User = LANVATIA.Class.CustomEntities.g_Login.CurrentUser.Firstname + " " + LANVATIA.Class.CustomEntities.g_Login.CurrentUser.Lastname;
            SetReportLogo(objRepLib);
            
            objRepLib.HasTitle = true;
            objRepLib.ReportShowTotals = false;
            objRepLib.IsLandscape = true;          
            objRepLib.HideGrid = false;
            objRepLib.ReportTitle = sTitle;

            // When the report has finished rendering, shows the current zoom and "page of total",
            // and hides the busy panel.
            objRepLib.PrintingCompleted += new Action(() => {
                lblZoom.Text = (ppcPreview.Zoom * 100.0) + "%";
                lblCurrentPage.Text = (ppcPreview.StartPage + 1).ToString() + " of " + objRepLib.TotalPages;

                ShowBusy = false;
            });
        }

        /// <summary>
        /// A batch with exactly one department uses that department's logo and four lines.
        /// Otherwise, a non-empty CompanyLogo setting supplies the company logo and lines, and
        /// failing that a built-in resource logo is used. Any exception, for example with no batch
        /// selected, is swallowed and leaves the logo unset.
        /// </summary>
        public void SetReportLogo(ReportLibrary.ReportClass objReportLibrary) {
            try {
                CExportBatch exportBatch = cbBatches.SelectedItem as CExportBatch;

                if(exportBatch.ExportBatchLanvatiaDepartments.Count == 1) {
                    objReportLibrary.ReportLogo = exportBatch.ExportBatchLanvatiaDepartments[0].LanvatiaDepartment.GetLogo();
                    objReportLibrary.Line1 = exportBatch.ExportBatchLanvatiaDepartments[0].LanvatiaDepartment.Field1;
                    objReportLibrary.Line2 = exportBatch.ExportBatchLanvatiaDepartments[0].LanvatiaDepartment.Field2;
                    objReportLibrary.Line3 = exportBatch.ExportBatchLanvatiaDepartments[0].LanvatiaDepartment.Field3;
                    objReportLibrary.Line4 = exportBatch.ExportBatchLanvatiaDepartments[0].LanvatiaDepartment.Field4;

                } else {
                    if(CSetting.GetValue("CompanyLogo") != "") {
                        objReportLibrary.ReportLogo = LANVATIA.Class.Global.g_GlobalData.GetCompanyLogo();
                        objReportLibrary.Line1 = CSetting.GetValue("CompanyLine1");
                        objReportLibrary.Line2 = CSetting.GetValue("CompanyLine2");
                        objReportLibrary.Line3 = CSetting.GetValue("CompanyLine3");
                        objReportLibrary.Line4 = CSetting.GetValue("CompanyLine4");

                    } else {
                        objReportLibrary.ReportLogo = global::LANVATIA.Properties.Resources.dalnonix_logo_small;
                    }                   
                }
            } catch(Exception) {}
        }

        /// <summary>
        /// Starts the build, binds the grid to the builder's DataTable, and waits on a modal busy
        /// form. The Completed handler updates the department-based labels, optionally builds the
        /// preview, and closes that form.
        /// </summary>
        private void LoadData(bool isPrinting = false) {
            LANVATIA.General.frmBusy frmWait = new LANVATIA.General.frmBusy();
            ExportBuilder eb = new ExportBuilder();


            eb.Completed += new Action(() => {
                // Calc department
                if(ExportBatchDepartmentList.FirstOrDefault() != null) {
                    DepartmentGlobal = LANVATIA.Class.Global.g_GlobalData.LanvatiaDepartmentList.SingleOrDefault(x => x.LanvatiaDepartmentID == ExportBatchDepartmentList.FirstOrDefault().LanvatiaDepartmentID);
                }

                // Shows "N/A" unless exactly one department is linked and it was found.
                if(DepartmentGlobal == null || ExportBatchDepartmentList.Count != 1) {
                    lblWorkingDays.Text = "N/A";
                    lblHoursRequired.Text = "N/A";
                } else {
                    lblWorkingDays.Text = LANVATIA.Class.Global.g_GlobalData.WorkingDays(DepartmentGlobal, eb.DateStart, eb.DateEnd);
                    lblHoursRequired.Text = LANVATIA.Class.Global.g_GlobalData.HoursRequired(DepartmentGlobal, eb.DateStart, DateEnd).ToString("f2");
                }

                // On the print path, the built table is kept for BuildDocument, given a Name
                // column, and previewed.
                if(isPrinting) {
                    // Do build again
                    printExportTable = eb.DataTable;

                    // Add Names
                    AddNamesToTable(printExportTable, eb);

                    ViewPreview();
                }

                // Close the busy form when completed.
                frmWait.Close();              
            });
           
            #region MyRegion
            if(StartHour == "") {
                StartHour = "0";
            }

            if(StartMinute == "") {
                StartMinute = "0";
            }

            if(EndHour == "") {
                EndHour = "0";
            }

            if(EndMinute == "") {
                EndMinute = "0";
            }
            #endregion

            eb.Execute(cbBatches.SelectedItem as CExportBatch, Convert.ToInt32(StartHour), Convert.ToInt32(StartMinute), Convert.ToInt32(EndHour), Convert.ToInt32(EndMinute), dtpStart.Value, dtpEnd.Value, null, "All");

            // Clearing first matters because adding a second DataSource binding to the same grid
            // property throws.
            dgvExport.DataBindings.Clear();
            dgvExport.DataBindings.Add(new Binding("DataSource", eb, "DataTable"));

            try {
                // Show frmBusy while we wait
                frmWait.ShowDialog();
            } catch(Exception) { }

        }
                
        /// <summary>
        /// The user-ID column is the first batch column with a shift of type ID 3; its heading
        /// names the table column to match. The query reads user ID, name, and a custom field
        /// column whose name ends with a suffix from settings. Without such a column the table is
        /// left unchanged.
        /// </summary>
        private void AddNamesToTable(DataTable dtPrintDataTable, ExportBuilder exportBuilder) {
            // Add Names
            CExportBatchColumn eb_column_uid = exportBuilder.ExportBatch.ExportBatchColumns.Where(x => x.ExportBatchColumnShifts.FirstOrDefault(x2 => x2.ExportBatchColumnShiftTypeID == 3) != null).FirstOrDefault();
            CAccess userInfo = new CAccess();
            string sSuffix = CSetting.GetValue("BioStarField_SelectedEmployeeId");
            // Keeps only letters, digits and underscore, so "2 x" becomes "2x" and a null setting
            // becomes empty.
            sSuffix = new string((sSuffix ?? "").Where(c => char.IsLetterOrDigit(c) || c == '_').ToArray());
           
            userInfo.ExecuteSelect(@"
select TB_User.nUserIdn, sUserName, sFieldValue"+sSuffix+@" from TB_USER_CUSTOMINFO
inner join TB_User on TB_USER_CUSTOMINFO.nUserIdn = TB_User.nUserIdn
");

            if(eb_column_uid != null) {
                DataColumn dtnPrintColumnUid = dtPrintDataTable.Columns.Add("Name", Type.GetType("System.String"));
                // Moves Name to the third column.
                dtnPrintColumnUid.SetOrdinal(2);

                for(int row = 0; row < dtPrintDataTable.Rows.Count; row++) {
                    // Let's find the name that matches the UID
                    int Matchrow = -1;

                    for(int userinfo_row = 0; userinfo_row < userInfo.RowCount; userinfo_row++) {
                        // Matches by string equality between the field value and the row's ID,
                        // scanning every user row; the first match wins, and rows without a match
                        // get an empty name.
                        if(userInfo.GetCellValue(userinfo_row, "sFieldValue"+sSuffix) == dtPrintDataTable.Rows[row][eb_column_uid.ColumnHeading].ToString()) {
                            Matchrow = userinfo_row;
                            break;
                        }
                    }

                    dtPrintDataTable.Rows[row]["Name"] = Matchrow < 0 ? "" : userInfo.GetCellValue(Matchrow, "sUserName");
                }
            }
        }
    }
}
