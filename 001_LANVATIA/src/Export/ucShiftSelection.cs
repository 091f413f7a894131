/*
 * Fills a drop-down with a blank entry, the non-shift column types, and a normal-rate and an
 * overtime-rate entry for each shift, then preselects the entry that matches the values passed in.
 * Picking an entry that is not of type None raises ShiftSelected with that entry's shift, rate
 * kind and rate. The rate passed in stays readable as LoadedRate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LANVATIA.Export
{
    /// <summary>
    /// One row of a batch column: picks a shift at its normal or overtime rate, or a non-shift
    /// item (company, employee, leave, ...). With a rate given, only shifts paid at that rate are
    /// offered; shifts picked in other rows are left out.
    /// </summary>
    public partial class ucShiftSelection : UserControl
    {
        private decimal m_decLoadedRate;

        public event Action<CShift, bool, decimal> ShiftSelected;

        public ucShiftSelection(List<int> lstShiftIDs, CShift shift, bool isNormalTime, decimal currentRate, int intExportBatchColumnShiftTypeID)
        {
            InitializeComponent();
            m_decLoadedRate = currentRate;
            // A column shift row without a shift hands over an unsaved CShift with ID 0.
            int intShiftID = shift == null ? 0 : shift.ShiftID;
            // The blank entry stays selected when nothing below matches the loaded values.
            ExportBatchColumnShiftItem selected = new ExportBatchColumnShiftItem(null, true, 0, "", ExportBatchColumnShiftItem.ItemType.None);
            cbShift.Items.Add(selected);
            foreach (CExportBatchColumnShiftType ebcst in new CExportBatchColumnShiftTypeList())
            {
                // Type IDs of 1 or less are skipped here; the loaded-shift check below treats them
                // as meaning the row holds a shift.
                if (ebcst.ExportBatchColumnShiftTypeID <= 1) continue;
                ExportBatchColumnShiftItem item = new ExportBatchColumnShiftItem(null, true, 0, ebcst.Description, (ExportBatchColumnShiftItem.ItemType)ebcst.ExportBatchColumnShiftTypeID);
                cbShift.Items.Add(item);
                if (item.ExportBatchColumnShiftTypeID == intExportBatchColumnShiftTypeID) selected = item;
            }
            foreach (CShift s in LANVATIA.Class.Global.g_GlobalData.ShiftList)
            {
                // Shifts picked in other rows are left out, but this row's own shift is kept so
                // that it can still be shown. Example: with lstShiftIDs {3, 5} and intShiftID 5,
                // shift 3 is skipped and shift 5 is listed.
                if (s.ShiftID != intShiftID && lstShiftIDs.Contains(s.ShiftID)) continue;
                foreach (bool isNormal in new bool[] { true, false })
                {
                    ExportBatchColumnShiftItem item = new ExportBatchColumnShiftItem(s, isNormal, isNormal ? s.SalaryMultiplier : s.SalaryMultiplier_Overtime);
                    bool isLoaded = intExportBatchColumnShiftTypeID <= 1 && s.ShiftID == intShiftID && isNormal == isNormalTime;
                    // A currentRate of 0 turns the rate filter off. Otherwise entries at another
                    // rate are dropped, except the loaded entry. Example: with currentRate 1.5,
                    // normal 1.0 and overtime 1.5, only the overtime entry is listed unless the
                    // normal one is loaded.
                    if (currentRate != 0 && item.CurrentRate != currentRate && !isLoaded) continue;
                    cbShift.Items.Add(item);
                    if (isLoaded) selected = item;
                }
            }
            // This runs inside the constructor, before any outside code can subscribe to
            // ShiftSelected, so the preselection reaches no handler.
            cbShift.SelectedItem = selected;
        }

        public string Title
        {
            set { lblTitle.Text = value; }
        }

        public ExportBatchColumnShiftItem SelectedExportBatchColumn
        {
            get { return cbShift.SelectedItem as ExportBatchColumnShiftItem; }
        }

        public decimal LoadedRate
        {
            get { return m_decLoadedRate; }
        }

        public bool Selected
        {
            // False for the blank first entry, whose type is None.
            get { return SelectedExportBatchColumn.CurrentItemType != ExportBatchColumnShiftItem.ItemType.None; }
        }

        public bool IsNormalRate
        {
            get { return SelectedExportBatchColumn.IsNormalRate; }
        }

        private void cbShift_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Selected && ShiftSelected != null)
                ShiftSelected(SelectedExportBatchColumn.Shift, SelectedExportBatchColumn.IsNormalRate, SelectedExportBatchColumn.CurrentRate);
        }
    }
}
