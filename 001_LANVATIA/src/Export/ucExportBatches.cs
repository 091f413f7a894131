/*
 * Edits export batches through a list of batches on the left and a three-tab editor: batch
 * settings, departments, and batch columns. Opening or creating a batch goes through
 * ViewExportBatch and LoadBatchExport. These bind the text boxes straight to a CExportBatch
 * object, fill the company and department lists, and load its columns into ExportBatchColumnList.
 * Selecting a column calls LoadBatchColumn, which rebinds the column editors and rebuilds a stack
 * of ucShiftSelection rows in panShiftSelection. The row list, the iY offset and the m_iColCount
 * counter are always changed together. Column, department and delete handlers all read
 * CurrentExportBatch, so a batch must be opened first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;

namespace LANVATIA.Export
{
    public partial class ucExportBatches : UserControl
    {
        /// <summary>
        /// Sets up the display bindings once and loads every export batch, ordered by BatchNo, into
        /// the binding list that lbExportBatches shows.
        /// </summary>
        public ucExportBatches()
        {
            InitializeComponent();
            // ebtl is a field initializer, so it is already filled when the constructor body runs.
            cbExportBatchType.DataSource = ebtl; 
            cbExportBatchType.DisplayMember = "Description";
            cbExportBatchType.ValueMember = "ExportBatchTypeID";
            lbExportBatchColumn.ValueMember = "ExportBatchColumnID";
            lbExportBatchColumn.DisplayMember = "ColumnName";
            CExportBatchList ebl = new CExportBatchList(false);
            ebl.OrderBy = CExportBatch.Fields.BatchNo;
            ebl.Reload();
            // Batches are copied into a BindingList so that the Add in NewExportBatch and the
            // Remove in btnDeleteBatch_Click show up in lbExportBatches without rebinding.
            foreach (CExportBatch eb in ebl)
            {
                ExportBatchList.Add(eb);
            }
            lbExportBatches.DataSource = ExportBatchList; 
            lbExportBatches.ValueMember = "ExportBatchID"; 
            lbExportBatches.DisplayMember = "MyDisplayName";
            // cbRates is filled in the designer with "1.0", "1.5" and "2.0", so index 0 selects
            // "1.0".
            cbRates.SelectedIndex = 0;
        }
        /// <summary>
        /// lbExportBatches is bound to the instance held here at construction time. Assigning
        /// another list through the setter does not rebind the list box.
        /// </summary>
        private BindingList<CExportBatch> m_ExportBatchList = new BindingList<CExportBatch>();
        public BindingList<CExportBatch> ExportBatchList { get { return this.m_ExportBatchList; } set { this.m_ExportBatchList = value; } }
        /// <summary>
        /// Backs lbExportBatchColumn. LoadAllColumns replaces this instance each time it runs,
        /// while SaveCurrentBatch and DeleteBatchColumn add to it and remove from it in place.
        /// </summary>
        private BindingList<CExportBatchColumn> ExportBatchColumnList = new BindingList<CExportBatchColumn>();
        private void ucExportBatches_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The batch being edited. It is set by LoadBatchExport and NewExportBatch, and it stays
        /// null until a batch is first opened.
        /// </summary>
        public CExportBatch CurrentExportBatch
        {
            get { return m_exportBatch; }
            set { m_exportBatch = value; }
        }
        /// <summary>
        /// Old bindings are removed before new ones are added, because WinForms throws
        /// ArgumentException when a second Binding targets the same control property.
        /// </summary>
        private void ClearData()
        {
            txtBatchNo.DataBindings.Clear();
            txtMultiplyNumbersBy.DataBindings.Clear();
            txtExprotTypeDelimeted.DataBindings.Clear();
            txtMinCompanyLength.DataBindings.Clear();
            txtBatchName.DataBindings.Clear();
        }
        /// <summary>
        /// The order matters here. CurrentExportBatch is set first because SelectCorrectDepartments
        /// reads it, and ClearData must run before the Bindings.Add calls.
        /// </summary>
        private void LoadBatchExport(CExportBatch exportBatch)
        {
            CurrentExportBatch = exportBatch;
            cbCompanyNo.Items.Clear();
            CAccess ca = new CAccess();
            // Fills the company combo with the distinct values of one employee custom field, each
            // cast to text.
            ca.ExecuteSelect("select distinct CAST([value] AS varchar(40)) as CompanyNr from tblLanvatiaEmployeeCustomField\r\nwhere LanvatiaCustomFieldID = 15");
            for (int i = 0; i < ca.RowCount; i++)
            {
                cbCompanyNo.Items.Add(ca.GetCellValue(i, "CompanyNr"));
            }
            // Picks the first company as a default. The batch's stored CompanyNo is applied
            // further down, after the bindings.
            if (cbCompanyNo.Items.Count > 0) cbCompanyNo.SelectedIndex = 0;
            ClearData();
            cblDepartments.Items.Clear();
            // The department list is rebuilt for every batch, and then ticked to match the rows
            // saved for that batch.
            LANVATIA.Class.Global.g_GlobalData.PopulateCheckboxList_DepartmentList(cblDepartments,false,true);
            SelectCorrectDepartments();
            txtBatchNo.DataBindings.Add(new Binding("Text", exportBatch, "BatchNo"));
            txtMultiplyNumbersBy.DataBindings.Add(new Binding("Text", exportBatch, "MultiplyNumbersBy"));
            txtMinCompanyLength.DataBindings.Add(new Binding("Text", exportBatch, "MinCompanyNoLength"));
            // SelectedItem needs the very instance held in the data source, so the type is looked
            // up in ebtl by ID. If no type matches, FirstOrDefault gives null.
            CExportBatchType selectedExportBatchType = ebtl.FirstOrDefault(x => x.ExportBatchTypeID == exportBatch.ExportBatchTypeID);
            cbExportBatchType.SelectedItem = selectedExportBatchType;
            txtBatchName.DataBindings.Add(new Binding("Text", exportBatch, "BatchName"));
            // The delimited flag is set by hand rather than bound. btnSave_Click copies the radio
            // state back into the batch.
            rbExportTypeDelimeted.Checked = exportBatch.IsDelimeted;
            txtExprotTypeDelimeted.DataBindings.Add(new Binding("Text", exportBatch, "DelimeterValue"));
            // CompanyNo is compared with the string items added from the query above.
            cbCompanyNo.SelectedItem= exportBatch.CompanyNo;
            LoadAllColumns(exportBatch);
        }
         
        /// <summary>
        /// Builds a fresh list each call, so the list box shows the columns in stored ColumnIndex
        /// order. Columns not already held in exportBatch.ExportBatchColumns are appended to it,
        /// and Contains prevents duplicates.
        /// </summary>
        private void LoadAllColumns(CExportBatch exportBatch)
        {
            ExportBatchColumnList = new BindingList<CExportBatchColumn>();
            CExportBatchColumnList exportBatchColumnList = new CExportBatchColumnList(false);
            exportBatchColumnList.AddFilter(CExportBatchColumn.Fields.ExportBatchID, FieldComparer.Equal, exportBatch.ExportBatchID);
            exportBatchColumnList.OrderBy = CExportBatchColumn.Fields.ColumnIndex;
            exportBatchColumnList.Reload();
            foreach (CExportBatchColumn o in exportBatchColumnList)
            {
                ExportBatchColumnList.Add(o);
                if (!exportBatch.ExportBatchColumns.Contains(o))
                {
                    exportBatch.ExportBatchColumns.Add(o);
                }
            }
            lbExportBatchColumn.DataBindings.Clear();
            // Setting a new DataSource keeps the ValueMember and DisplayMember set in the
            // constructor.
            lbExportBatchColumn.DataSource = ExportBatchColumnList;
        }
        private void btnNewExportBatch_Click(object sender, EventArgs e)
        {
            // Selecting the new item inside NewExportBatch can raise
            // lbExportBatches_SelectedIndexChanged, which loads a reloaded copy. The
            // ViewExportBatch call here runs last, so the editors end up on the returned instance,
            // after its default columns are saved.
            lbExportBatches.SelectedItems.Clear();
            ViewExportBatch(NewExportBatch());
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            CancelBatch();
        }
        /// <summary>
        /// Hides both editors, clears the batch selection and returns to the first tab. It does not
        /// reload the batch.
        /// </summary>
        private void CancelBatch()
        {
            CancelBatchColumn();
            lbExportBatches.SelectedItems.Clear();
            gbExportBatchDetails.Visible = false;
            gbBatchColumn.Visible = false;
            tcExportBatch.SelectedIndex = 0;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The radio state, company and type are not data-bound, so they are copied into the
            // batch before Save.
            CurrentExportBatch.IsDelimeted = rbExportTypeDelimeted.Checked;
            if (cbCompanyNo.SelectedItem != null) CurrentExportBatch.CompanyNo = cbCompanyNo.SelectedItem.ToString();
            if (cbExportBatchType.SelectedItem != null) CurrentExportBatch.ExportBatchTypeID = (cbExportBatchType.SelectedItem as CExportBatchType).ExportBatchTypeID;
            CurrentExportBatch.Save();
            CurrentExportBatch.Refresh();
            // Index 1 is the Departments tab, because the tabs are added in the order tabPage1,
            // tabPage3, tabPage2.
            tcExportBatch.SelectedIndex = 1;
        }
        /// <summary>
        /// Creates and saves a batch with defaults, then saves two starting columns, each with one
        /// shift link. The column rows take ExportBatchID from the batch after its Save.
        /// </summary>
        private CExportBatch NewExportBatch()
        {
            CExportBatch exportBatch = new CExportBatch();
            exportBatch.BatchName = "New";
            exportBatch.MultiplyNumbersBy = 1; 
            exportBatch.ExportBatchTypeID = 3;
            // Added to the bound list before saving, so the new entry appears in lbExportBatches
            // at once.
            ExportBatchList.Add(exportBatch);
            exportBatch.Save();
            CurrentExportBatch = exportBatch; 
            lbExportBatches.SelectedItem = exportBatch;

            // adding default company column

            CExportBatchColumn ebC = new CExportBatchColumn();
            ebC.ExportBatchID = exportBatch.ExportBatchID; 
            ebC.ColumnName = "Company";
            ebC.ColumnHeading = "Company";
            ebC.Save();
            // The link has no shift, uses the normal rate and has shift type ID 2. No ColumnIndex
            // is set on these default columns.
            CExportBatchColumnShift ebcsC = new CExportBatchColumnShift();
            ebcsC.ExportBatchColumnID = ebC.ExportBatchColumnID;
            ebcsC.UseNormalRate = true; 
            ebcsC.ExportBatchColumnShiftTypeID = 2;
            ebcsC.Save();
            // Adding the link after its Save keeps the in-memory list in step with the stored
            // rows.
            ebC.ExportBatchColumnShifts.Add(ebcsC);

            // adding default employee no

            CExportBatchColumn ebE = new CExportBatchColumn();
            ebE.ExportBatchID = exportBatch.ExportBatchID;
            ebE.ColumnName = "Employee";
            ebE.ColumnHeading = "Employee";
            ebE.Save();
            CExportBatchColumnShift ebcsE = new CExportBatchColumnShift();
            ebcsE.ExportBatchColumnID = ebE.ExportBatchColumnID;
            ebcsE.UseNormalRate = true;
            ebcsE.ExportBatchColumnShiftTypeID = 3;
            ebcsE.Save();
            ebE.ExportBatchColumnShifts.Add(ebcsE);
            // The returned batch's ExportBatchColumns is not filled here. LoadAllColumns fills it
            // from storage when the batch is viewed.
            return exportBatch;
        }
        private void rbExportTypeFixed_CheckedChanged(object sender, EventArgs e)
        {
            UpdateExportTypeTextBox();
        }
        private void rbExportTypeDelimeted_CheckedChanged(object sender, EventArgs e)
        {
            UpdateExportTypeTextBox();
        }
        /// <summary>
        /// Both radio handlers route here. The delimiter box is enabled only while Fixed Width is
        /// unchecked, so switching the pair fires both handlers with the same result.
        /// </summary>
        private void UpdateExportTypeTextBox()
        {
            if (rbExportTypeFixed.Checked)
            {
                txtExprotTypeDelimeted.Enabled = false;
            }
            else
            {
                txtExprotTypeDelimeted.Enabled = true;
            }
        }
        private CExportBatch m_exportBatch;
        public CExportDataTypeList ExportDataTypeList
        {
            // Each read constructs a new CExportDataTypeList, so every LoadBatchColumn binds the
            // combo to a fresh list.
            get { return new CExportDataTypeList(); }
        }
        public CExportRoundingList ExportRoundingList
        {
            get { return new CExportRoundingList(); }
        }
        /// <summary>
        /// Returns only the rounding values for the given data type, ordered by Description,
        /// descending.
        /// </summary>
        public CExportRoundingValueList GetExportRoundingValueList(int ExportDataTypeID)
        {
            CExportRoundingValueList evrl = new CExportRoundingValueList(false);
            evrl.AddFilter(CExportRoundingValue.Fields.ExportDataTypeID, FieldComparer.Equal, ExportDataTypeID);
            evrl.OrderBy = CExportRoundingValue.Fields.Description;
            evrl.OrderByDescending = true;
            evrl.Reload();
            return evrl;
        }
        public CExportBatchColumn CurrentExportBatchColumn
        {
            get { return m_CurrentExportBatchColumn; }
            set { m_CurrentExportBatchColumn = value; }
        }
        /// <summary>
        /// Same reason as ClearData. cbExportDataTypeRoundingValue is left out because
        /// cbExportDataType_SelectedIndexChanged clears and rebinds it.
        /// </summary>
        private void ClearColumnBindings()
        {
            txtColumnName.DataBindings.Clear();
            txtColumnHeading.DataBindings.Clear();
            txtExceptionTimeSmallerThan.DataBindings.Clear();
            txtExceptionTimeSmallerThanValue.DataBindings.Clear();
            txtExceptionTimeGreaterThan.DataBindings.Clear();
            txtExceptionTimeGreaterThanFirst.DataBindings.Clear();
            txtExceptionTimeGreaterThanFirstBy.DataBindings.Clear();
            txtExceptionTimeGreaterThanSecondlyBy.DataBindings.Clear();
            cbMonday.DataBindings.Clear();
            cbTuesday.DataBindings.Clear();
            cbWednesday.DataBindings.Clear();
            cbThursday.DataBindings.Clear();
            cbFriday.DataBindings.Clear();
            cbSaturday.DataBindings.Clear();
            cbSunday.DataBindings.Clear();
            cbFromHour.DataBindings.Clear();
            cbToHour.DataBindings.Clear();
            cbFromMinute.DataBindings.Clear();
            cbToMinute.DataBindings.Clear();
            cbExportDataType.DataBindings.Clear();
            cbExportDataTypeRounding.DataBindings.Clear();
            txtBonusHours.DataBindings.Clear();
            txtBonusMinutes.DataBindings.Clear();
            cbEnableBonusTime.DataBindings.Clear();
        }
        /// <summary>
        /// CurrentExportBatchColumn is set first because assigning cbExportDataType.DataSource
        /// below raises cbExportDataType_SelectedIndexChanged, which binds the rounding value to
        /// CurrentExportBatchColumn.
        /// </summary>
        private void LoadBatchColumn(CExportBatchColumn exportColumn)
        {
            CurrentExportBatchColumn = exportColumn;
            ClearColumnBindings();
            txtColumnName.DataBindings.Add(new Binding("Text", exportColumn, "ColumnName"));
            txtColumnHeading.DataBindings.Add(new Binding("Text", exportColumn, "ColumnHeading")); 
            txtExceptionTimeSmallerThan.DataBindings.Add(new Binding("Text", exportColumn, "ExceptionTime_LessThan")); 
            txtExceptionTimeSmallerThanValue.DataBindings.Add(new Binding("Text", exportColumn, "ExceptionTime_LessThanEqual")); 
            txtExceptionTimeGreaterThan.DataBindings.Add(new Binding("Text", exportColumn, "ExceptionTime_GreaterThan")); 
            txtExceptionTimeGreaterThanFirst.DataBindings.Add(new Binding("Text", exportColumn, "ExceptionTime_GreaterThanMultiplyFirst")); 
            txtExceptionTimeGreaterThanFirstBy.DataBindings.Add(new Binding("Text", exportColumn, "ExceptionTime_GreaterThanMultiplyFirstBy"));
            txtExceptionTimeGreaterThanSecondlyBy.DataBindings.Add(new Binding("Text", exportColumn, "ExceptionTime_GreaterThanRestBy"));
            txtBonusHours.DataBindings.Add(new Binding("Text", exportColumn, "BonusHours"));
            txtBonusMinutes.DataBindings.Add(new Binding("Text", exportColumn, "BonusMinutes"));
            cbEnableBonusTime.DataBindings.Add(new Binding("Checked", exportColumn, "HasBonusTime")); 
            cbMonday.DataBindings.Add(new Binding("Checked", exportColumn, "BonusTime_Monday")); 
            cbTuesday.DataBindings.Add(new Binding("Checked", exportColumn, "BonusTime_Tuesday")); 
            cbWednesday.DataBindings.Add(new Binding("Checked", exportColumn, "BonusTime_Wednesday")); 
            cbThursday.DataBindings.Add(new Binding("Checked", exportColumn, "BonusTime_Thursday")); 
            cbFriday.DataBindings.Add(new Binding("Checked", exportColumn, "BonusTime_Friday")); 
            cbSaturday.DataBindings.Add(new Binding("Checked", exportColumn, "BonusTime_Saturday")); 
            cbSunday.DataBindings.Add(new Binding("Checked", exportColumn, "BonusTime_Sunday"));
            cbFromHour.DataSource = LANVATIA.Class.Global.g_GlobalData.HoursList; 
            cbFromHour.DataBindings.Add(new Binding("SelectedItem", exportColumn, "BonusTime_FromHour"));
            cbToHour.DataSource = LANVATIA.Class.Global.g_GlobalData.HoursList; 
            cbToHour.DataBindings.Add(new Binding("SelectedItem", exportColumn, "BonusTime_ToHour")); 
            cbFromMinute.DataSource = LANVATIA.Class.Global.g_GlobalData.MinutesList; 
            cbFromMinute.DataBindings.Add(new Binding("SelectedItem", exportColumn, "BonusTime_FromMinute"));
            cbToMinute.DataSource = LANVATIA.Class.Global.g_GlobalData.MinutesList; 
            cbToMinute.DataBindings.Add(new Binding("SelectedItem", exportColumn, "BonusTime_ToMinute"));

            // PadLeft turns a stored 7 into "07", so the selection matches only if the hour and
            // minute lists hold two-digit text.
            cbFromHour.SelectedItem = exportColumn.BonusTime_FromHour.ToString().PadLeft(2,'0'); 
            cbToHour.SelectedItem = exportColumn.BonusTime_ToHour.ToString().PadLeft(2, '0');
            cbFromMinute.SelectedItem = exportColumn.BonusTime_FromMinute.ToString().PadLeft(2, '0');
            cbToMinute.SelectedItem = exportColumn.BonusTime_ToMinute.ToString().PadLeft(2, '0');

            cbExportDataType.DataSource = ExportDataTypeList; 
            cbExportDataType.ValueMember = "ExportDataTypeID"; 
            cbExportDataType.DisplayMember = "Description"; 
            cbExportDataType.DataBindings.Add(new Binding("SelectedValue", exportColumn, "ExportDataTypeID")); 
            cbExportDataTypeRounding.DataSource = ExportRoundingList; 
            cbExportDataTypeRounding.ValueMember = "ExportRoundingID"; 
            cbExportDataTypeRounding.DisplayMember = "Description"; 
            cbExportDataTypeRounding.DataBindings.Add(new Binding("SelectedValue", exportColumn, "ExportRoundingID"));
            // Runs after the HasBonusTime binding, so the bonus panel's enabled state follows the
            // loaded column.
            UpdateBonusStatus();
            ClearShiftList();
            // Only the first shift link decides normal versus overtime and the rate for every row.
            // For example, a first link on normal rate whose shift has SalaryMultiplier 1.5 gives
            // isBasicTime true and currentRate 1.5. A first link with no shift gives rate 0.
            bool isBasicTime = true;
            decimal currentRate = 0;
            lstShfitIDs = new List<int>();
            foreach (CExportBatchColumnShift s in CurrentExportBatchColumn.ExportBatchColumnShifts)
            {
                isBasicTime = s.UseNormalRate;
                currentRate = s.Shift == null ? 0 : (isBasicTime ? s.Shift.SalaryMultiplier : s.Shift.SalaryMultiplier_Overtime);
                break;
            }
            int i = 0;
            foreach (CExportBatchColumnShift s in CurrentExportBatchColumn.ExportBatchColumnShifts)
            {
                // The first row is always built with rate 0, and every later row gets currentRate.
                if (i == 0)
                {
                    AddShiftSelection(isBasicTime, 0, s.Shift, s);
                }
                else
                {
                    AddShiftSelection(isBasicTime, currentRate, s.Shift, s);
                }
                i++;
            } 
            // Appends one empty row so there is always a free slot to pick another shift.
            AddShiftSelection(isBasicTime, currentRate);
        }
        /// <summary>
        /// Resets the panel, the row list, the row counter and the y offset together, so the next
        /// row starts at the top titled "Col: 0".
        /// </summary>
        private void ClearShiftList()
        {
            panShiftSelection.Controls.Clear();
            lstShiftSelections.Clear();
            m_iColCount = 0;
            iY = 0;
        }
        private void btnNewBatchColumn_Click(object sender, EventArgs e)
        {
            lbExportBatchColumn.SelectedItems.Clear();
            // Mono's data-bound ListBox re-selects the first column when another one was
            // selected; clearing again leaves none selected.
            lbExportBatchColumn.SelectedItems.Clear();
            lstShfitIDs = new List<int>();
            gbBatchColumn.Visible = true;
            CExportBatchColumn newExportBatchColumn = new CExportBatchColumn();
            newExportBatchColumn.ExportBatchID = CurrentExportBatch.ExportBatchID;
            // The new column goes after the existing ones: with columns at 0, 1 and 2 it gets 3.
            // Nothing is stored until Save Batch Column is pressed.
            newExportBatchColumn.ColumnIndex = lbExportBatchColumn.Items.Count;
            LoadBatchColumn(newExportBatchColumn);
        }
        /// <summary>
        /// True while at least one row has no selection. An empty row list gives false.
        /// </summary>
        public bool IsAvailableSelections
        {
            get
            {
                foreach (ucShiftSelection ucSS in lstShiftSelections)
                {
                    if (!ucSS.Selected) return true;
                }
                return false;
            }
        }
        /// <summary>
        /// A link's type ID is passed on only when it is above 1. New rows and links of type 1 or
        /// lower get 1. Rows are 25 px tall and placed 27 px apart, so the third row sits at y=54.
        /// </summary>
        private void AddShiftSelection(bool isNormalTime, decimal currentRate = 0, CShift shift = null, CExportBatchColumnShift ebcShift = null)
        {
            ucShiftSelection lvShifts;
            if (ebcShift != null && ebcShift.ExportBatchColumnShiftTypeID > 1)
            {
                lvShifts = new ucShiftSelection(lstShfitIDs, shift, isNormalTime, currentRate, ebcShift.ExportBatchColumnShiftTypeID);
            }
            else
            {
                lvShifts = new ucShiftSelection(lstShfitIDs, shift, isNormalTime, currentRate, 1);
            }
            lvShifts.Location = new Point(0, iY);
            lvShifts.Size = new Size(335,25);
            lvShifts.Title = "Col: " + m_iColCount;
            iY = iY + 27;
            panShiftSelection.Controls.Add(lvShifts);
            lstShiftSelections.Add(lvShifts);
            m_iColCount++;
            // Each pick rebuilds the distinct shift IDs from every row in the panel; the cast
            // assumes the panel holds only ucShiftSelection rows. A rate different from the last
            // one prunes rows through ValidateCurrentShifts, and a new empty row is added once
            // every row is filled.
            lvShifts.ShiftSelected += new Action<CShift, bool, decimal>((ss, bb, rr) =>
            {
                // Reassigning creates a new list. Rows constructed from now on receive this
                // instance.
                lstShfitIDs = new List<int>();
                foreach (Control c in panShiftSelection.Controls)
                {
                    if ((c as ucShiftSelection).SelectedExportBatchColumn.Shift != null && !lstShfitIDs.Contains((c as ucShiftSelection).SelectedExportBatchColumn.Shift.ShiftID)) lstShfitIDs.Add((c as ucShiftSelection).SelectedExportBatchColumn.Shift.ShiftID);
                }
                if (m_CurrentRate != rr)
                {
                    ValidateCurrentShifts(rr); 
                }
                m_CurrentRate = rr;
                if (!IsAvailableSelections)
                {
                    AddShiftSelection(bb, rr);
                }
            });
        }
        /// <summary>
        /// Last rate reported by any row. It is compared on each pick to decide whether to prune.
        /// </summary>
        private decimal m_CurrentRate = 0;
        private void ValidateCurrentShifts(decimal currentRate)
        {
            // Walks backwards so that removals do not shift the indexes still to be visited.
            // Because of i != 1, the first row is always kept.
            for (int i = panShiftSelection.Controls.Count; i > 0; i--)
            {
                Control c = panShiftSelection.Controls[i - 1];
                if ((c as ucShiftSelection).LoadedRate != currentRate && i != 1)
                {
                    // Each removal pulls the y offset and counter back one step. Rows that remain
                    // keep their positions. For example, four rows at rates 0, 1.5, 1.5 and 2.0
                    // with a new rate of 1.5 lose only the last row, and iY goes from 108 to 81.
                    iY = iY - 27;
                    m_iColCount = m_iColCount - 1;
                    panShiftSelection.Controls.Remove(c);
                    lstShiftSelections.Remove(c as ucShiftSelection);
                }
            }
        }
        /// <summary>
        /// Y position for the next row added to panShiftSelection.
        /// </summary>
        private int iY = 0;
        /// <summary>
        /// Number used in the next row's title. ClearShiftList sets it to 0 before rows are built.
        /// </summary>
        private int m_iColCount = 1;
        /// <summary>
        /// Mirrors panShiftSelection.Controls, and every add or remove updates both.
        /// </summary>
        private List<ucShiftSelection> lstShiftSelections = new List<ucShiftSelection>();
        private List<int> lstShfitIDs = new List<int>();
        private void btnCancelBatchColumn_Click(object sender, EventArgs e)
        {
            CancelBatchColumn();
        }
        private void btnSaveBatchColumn_Click(object sender, EventArgs e)
        {
            SaveCurrentBatch();
        }
        /// <summary>
        /// Saves the column first, so its ExportBatchColumnID exists for the links. It then deletes
        /// every stored shift link and rebuilds the links from the selected rows.
        /// </summary>
        private void SaveCurrentBatch()
        {
            if (CurrentExportBatchColumn != null)
            {
                CurrentExportBatchColumn.Save();
                if (!CurrentExportBatch.ExportBatchColumns.Contains(CurrentExportBatchColumn)) CurrentExportBatch.ExportBatchColumns.Add(CurrentExportBatchColumn);
                if (!ExportBatchColumnList.Contains(CurrentExportBatchColumn)) ExportBatchColumnList.Add(CurrentExportBatchColumn);
                foreach (CExportBatchColumnShift ebcs in CurrentExportBatchColumn.ExportBatchColumnShifts)
                {
                    ebcs.Delete();
                }
                CurrentExportBatchColumn.ExportBatchColumnShifts.Clear();
                foreach (ucShiftSelection ucSS in lstShiftSelections)
                {
                    if (ucSS.Selected)
                    {
                        // One link is kept per shift and rate flag, so a second row with the same
                        // shift and the same normal or overtime choice is skipped.
                        if (CurrentExportBatchColumn != null && ucSS.SelectedExportBatchColumn.Shift != null && CurrentExportBatchColumn.ExportBatchColumnShifts.Where(x => x.ShiftID == ucSS.SelectedExportBatchColumn.Shift.ShiftID && x.UseNormalRate == ucSS.IsNormalRate).Count() == 0)
                        {
                            SaveExportBatchColumnShift(ucSS);
                        }
                        else if (CurrentExportBatchColumn != null && ucSS.SelectedExportBatchColumn.Shift == null && CurrentExportBatchColumn.ExportBatchColumnShifts.Where(x => x.Shift == null && (
                            (x.ExportBatchColumnShiftTypeID == 4 && ucSS.SelectedExportBatchColumn.CurrentItemType == ExportBatchColumnShiftItem.ItemType.AnnualLeave)
                            || (x.ExportBatchColumnShiftTypeID == 5 && ucSS.SelectedExportBatchColumn.CurrentItemType == ExportBatchColumnShiftItem.ItemType.SickLeave)
                            || (x.ExportBatchColumnShiftTypeID == 6 && ucSS.SelectedExportBatchColumn.CurrentItemType == ExportBatchColumnShiftItem.ItemType.FamilyLeave)
                            )).Count() == 0)
                        {
                            SaveExportBatchColumnShift(ucSS);
                        }
                    }
                }                
            }
            // Hides the column editor even when no column was loaded.
            CancelBatchColumn();
        }
        /// <summary>
        /// Builds one stored link from a row. ShiftID is set only when the row has a shift, and the
        /// type ID comes from the row.
        /// </summary>
        private void SaveExportBatchColumnShift(ucShiftSelection ucSS)
        {
            CExportBatchColumnShift ebcs = new CExportBatchColumnShift();
            if (ucSS.SelectedExportBatchColumn.Shift != null)
            {
                ebcs.Shift = ucSS.SelectedExportBatchColumn.Shift;
                ebcs.ShiftID = ucSS.SelectedExportBatchColumn.Shift.ShiftID;
            }
            ebcs.UseNormalRate = ucSS.IsNormalRate;
            ebcs.ExportBatchColumn = CurrentExportBatchColumn;
            ebcs.ExportBatchColumnID = CurrentExportBatchColumn.ExportBatchColumnID;
            ebcs.ExportBatchColumnShiftTypeID = ucSS.SelectedExportBatchColumn.ExportBatchColumnShiftTypeID;
            ebcs.Save();
            CurrentExportBatchColumn.ExportBatchColumnShifts.Add(ebcs);            
        }
        private void txtColumnName_TextChanged(object sender, EventArgs e)
        {
            lblColumnHeading.Text = txtColumnName.Text;
        }
        /// <summary>
        /// Only hides the editor and clears the selection. The column object is not reloaded.
        /// </summary>
        private void CancelBatchColumn()
        {
            gbBatchColumn.Visible = false;
            lbExportBatchColumn.SelectedItems.Clear();
        }
        private void lbExportBatchColumn_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Clearing the selection raises this event with no item, so the null check keeps the
            // editor hidden.
            if (lbExportBatchColumn.SelectedItem != null)
            {
                LoadBatchColumn(lbExportBatchColumn.SelectedItem as CExportBatchColumn);
                gbBatchColumn.Visible = true;
            }
        }
        private CExportBatchColumn m_CurrentExportBatchColumn;
        private CExportBatchTypeList ebtl= new CExportBatchTypeList();
        private void lbExportBatches_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbExportBatches.SelectedItem != null)
            {
                CancelBatchColumn();
                // Opens a copy reloaded by ID. Edits go to that copy, not to the instance held in
                // ExportBatchList.
                CExportBatch exportBatch = new CExportBatch((lbExportBatches.SelectedItem as CExportBatch).ExportBatchID);
                ViewExportBatch(exportBatch);
            }
        }
        private void ViewExportBatch(CExportBatch exportBatch)
        {
            gbExportBatchDetails.Visible = true;
            tcExportBatch.SelectedIndex = 0; 
            LoadBatchExport(exportBatch);
        }
        private void cbExportDataTypeRounding_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// The rounding-value choices depend on the data type, so the combo is rebound on every
        /// change. This also runs during LoadBatchColumn when the data type source is assigned.
        /// </summary>
        private void cbExportDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbExportDataType.SelectedItem != null)
            {
                cbExportDataTypeRoundingValue.DataBindings.Clear();
                cbExportDataTypeRoundingValue.DataSource = GetExportRoundingValueList(Convert.ToInt32((cbExportDataType.SelectedItem as CExportDataType).ExportDataTypeID));
                cbExportDataTypeRoundingValue.ValueMember = "ExportRoundingValueID";
                cbExportDataTypeRoundingValue.DisplayMember = "Description";
                cbExportDataTypeRoundingValue.DataBindings.Add(new Binding("SelectedValue", CurrentExportBatchColumn, "ExportRoundingValueID"));
            }
        }

        private void btnBrowseSpecial_Click(object sender, EventArgs e)
        {
            ofdBrowseFile.FileOk += new CancelEventHandler((ss, ee) =>
            {
                // The whole file's text is stored as the column's BonusTime_DayList.
                CurrentExportBatchColumn.BonusTime_DayList = File.ReadAllText(ofdBrowseFile.FileName);
            });
            ofdBrowseFile.ShowDialog();
        }

        private void llViweSpecials_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LANVATIA.edit_forms.displaydaylist ddl = new LANVATIA.edit_forms.displaydaylist("Bonus Days List",CurrentExportBatchColumn.BonusTime_DayList);
            ddl.ShowDialog();
        }

        private void llClearList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // An empty string clears the special day list on the current column.
            CurrentExportBatchColumn.BonusTime_DayList = "";
        }

        private void btnDeleteBatchColumn_Click(object sender, EventArgs e)
        {
            DeleteBatchColumn(CurrentExportBatchColumn);
        }

        private void btnDeleteBatch_Click(object sender, EventArgs e)
        {
            // Clears the selection first, so the list's change handler does not load this batch
            // again.
            lbExportBatches.SelectedItems.Clear();
            // The columns are reloaded from storage rather than read from ExportBatchColumnList,
            // so every stored column of the batch is deleted, last first.
            CExportBatchColumnList columns = new CExportBatchColumnList(false);
            columns.AddFilter(CExportBatchColumn.Fields.ExportBatchID, FieldComparer.Equal, CurrentExportBatch.ExportBatchID);
            columns.Reload();
            for (int i = columns.Count - 1; i >= 0; i--)
            {
                DeleteBatchColumn(columns[i]);
            }
            CurrentExportBatch.Delete();
            CancelBatch();
            // Removed from the bound list last, which drops it from lbExportBatches.
            ExportBatchList.Remove(CurrentExportBatch);
        }
        /// <summary>
        /// Deletes the shift links before the column itself, then detaches the column from
        /// CurrentExportBatch and the bound list. The caller's CurrentExportBatch must be the batch
        /// that owns ebc.
        /// </summary>
        private void DeleteBatchColumn(CExportBatchColumn ebc)
        {
            foreach (CExportBatchColumnShift s in ebc.ExportBatchColumnShifts)
            {
                s.Delete();
            }
            if (CurrentExportBatch.ExportBatchColumns.Contains(ebc))
            {
                CurrentExportBatch.ExportBatchColumns.Remove(ebc);
            }
            ebc.Delete();
            ExportBatchColumnList.Remove(ebc);
            CancelBatchColumn();
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (lbExportBatchColumn.SelectedItem != null)
            {
                CExportBatchColumn ebc = lbExportBatchColumn.SelectedItem as CExportBatchColumn; 
                // Moves the selected column one slot down unless it is already last, then
                // renumbers the others around it in list order. For A0 B1 C2 D3, moving B down
                // gives B=2, then A=0, C=1, and D=3 after skipping slot 2.
                if (ebc.ColumnIndex < lbExportBatchColumn.Items.Count - 1)
                {
                    ebc.ColumnIndex =ebc.ColumnIndex + 1;
                }
                ebc.Save();
                int i = 0;
                foreach (CExportBatchColumn e2 in lbExportBatchColumn.Items)
                {
                    if (e2.ExportBatchColumnID != ebc.ExportBatchColumnID)
                    {
                        if (i == ebc.ColumnIndex)
                        {
                            i++;
                        }
                        e2.ColumnIndex = i; 
                        e2.Save();
                        i++; 
                    }
                }
                // Reloads so the list box shows the new order.
                LoadAllColumns(CurrentExportBatch);
             }
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            if (lbExportBatchColumn.SelectedItem != null)
            {
                CExportBatchColumn ebc = lbExportBatchColumn.SelectedItem as CExportBatchColumn;
                // Mirror of move down, skipping the freed slot when renumbering. For A0 B1 C2 D3,
                // moving C up gives C=1, then A=0, B=2 and D=3. This pass also closes gaps: with
                // the first of indexes 0, 2 and 5 selected, the result is 0, 1 and 2.
                if (ebc.ColumnIndex > 0)
                {
                    ebc.ColumnIndex = ebc.ColumnIndex -1;
                }
                ebc.Save();
                int i = 0;
                foreach (CExportBatchColumn e2 in lbExportBatchColumn.Items)
                {
                    if (e2.ExportBatchColumnID != ebc.ExportBatchColumnID)
                    {
                        if (i == ebc.ColumnIndex)
                        {
                            i++;
                        }
                        e2.ColumnIndex = i;
                        e2.Save();
                        i++;
                    }
                }
                LoadAllColumns(CurrentExportBatch);
            }
        }

        private void btnSelectColumnByRates_Click(object sender, EventArgs e)
        {
        } 
        // bonus time
        private void cbEnableBonusTime_CheckedChanged(object sender, EventArgs e)
        {
            UpdateBonusStatus();
        }

        /// <summary>
        /// Disabling panBonusTime disables every bonus control inside it. cbEnableBonusTime sits
        /// outside the panel in groupBox8, so it stays clickable.
        /// </summary>
        private void UpdateBonusStatus()
        {
            if (cbEnableBonusTime.Checked) 
            {
                panBonusTime.Enabled = true; 
            }
            else
            {
                panBonusTime.Enabled = false; 
            }
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Checks every entry, including the first "All" entry.
            for (int i = 0; i < cblDepartments.Items.Count; i++)
            {
                cblDepartments.SetItemChecked(i, true);
            }
        }

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            ClearAllDepartmentSelections(); 
        }

        private void btnSaveDepartments_Click(object sender, EventArgs e)
        {
            CAccess ca = new CAccess();
            // Saving replaces all stored department rows for the batch, one row per checked item.
            ca.ExecuteDelete("Delete from tblExportBatchLanvatiaDepartment where ExportBatchID = " + CurrentExportBatch.ExportBatchID );
            for (int i = 0; i < cblDepartments.CheckedItems.Count; i++)
            {
                CExportBatchLanvatiaDepartment ebld = new CExportBatchLanvatiaDepartment();
                // The "All" entry is a string, stored as department ID 0.
                ebld.LanvatiaDepartmentID = cblDepartments.CheckedItems[i] is CLanvatiaDepartment ? (cblDepartments.CheckedItems[i] as CLanvatiaDepartment).LanvatiaDepartmentID : 0;
                ebld.ExportBatchID = CurrentExportBatch.ExportBatchID;
                ebld.Save();
            }
            // Index 2 is the Batch Columns tab, given the tab order tabPage1, tabPage3, tabPage2.
            tcExportBatch.SelectedIndex = 2;
            // Drops the cached lists so that ExportBatchLanvatiaDepartments reflects the rows just
            // written, while the text boxes stay bound to this batch.
            CurrentExportBatch.ClearObjects();
        }

        private void ClearAllDepartmentSelections()
        {
            for (int i = 0; i < cblDepartments.Items.Count; i++)
            {
                cblDepartments.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Unticks everything, then ticks one entry per stored department row of
        /// CurrentExportBatch.
        /// </summary>
        private void SelectCorrectDepartments()
        {
            ClearAllDepartmentSelections(); 
            foreach (CExportBatchLanvatiaDepartment ebnd in CurrentExportBatch.ExportBatchLanvatiaDepartments)
            {
                // A LanvatiaDepartmentID of 0 checks the first entry in the list.
                if (ebnd.LanvatiaDepartmentID != 0)
                {
                    SelectDepartment(ebnd.LanvatiaDepartment);
                }
                else
                {
                    SelectDepartment(null); 
                }
            }
        }

        /// <summary>
        /// Null ticks the first entry. Otherwise every department entry with a matching ID is
        /// ticked; string entries are skipped by the type check.
        /// </summary>
        private void SelectDepartment(CLanvatiaDepartment department)
        {
            if (department == null)
            {
                cblDepartments.SetItemChecked(0, true); 
            }
            else
            {
                for (int i = 0; i < cblDepartments.Items.Count; i++)
                {
                    if (cblDepartments.Items[i] is CLanvatiaDepartment && (cblDepartments.Items[i] as CLanvatiaDepartment).LanvatiaDepartmentID == department.LanvatiaDepartmentID)
                    {
                        cblDepartments.SetItemChecked(i, true);
                    }
                }
            }
        }
        private void btnCancelDepartments_Click(object sender, EventArgs e)
        {
            // Restores the saved ticks, dropping unsaved changes, and returns to the first tab.
            SelectCorrectDepartments();
            tcExportBatch.SelectedIndex = 0;
        }
    }
}
