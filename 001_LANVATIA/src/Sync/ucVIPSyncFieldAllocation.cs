/*
 * Builds one label and drop-down row per LANVATIA custom field, read from tblLanvatiaCustomField
 * in DisplayIndex order. Each drop-down lists every VIP column and starts on the column already
 * allocated for this company. The dictionary ties each field to its drop-down, so the save handler
 * can write one allocation per field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LANVATIA.Sync
{
    /// <summary>
    /// Chooses, for one payroll company, which VIP column each LANVATIA custom field fills. The
    /// rows are built in the constructor, which runs on the worker that loads the company tabs.
    /// </summary>
    public partial class ucVIPSyncFieldAllocation : UserControl
    {
        /// <summary>
        /// Row pitch in pixels: row i puts its drop-down at y = 10 + i * 30 and its label 3 pixels
        /// lower, so row 2 sits at y = 70.
        /// </summary>
        int controlHeight = 30;
        int controlWidth = 255;

        private CVIPPayrolCompany m_objCompany;
        /// <summary>
        /// Filled in the constructor and read only by btnSave_Click, so each field shown on screen
        /// gets exactly one save.
        /// </summary>
        private Dictionary<CLanvatiaCustomField, ComboBox> m_dicFields = new Dictionary<CLanvatiaCustomField, ComboBox>();

        public ucVIPSyncFieldAllocation(CVIPPayrolCompany company, BackgroundWorker bw)
        {
            InitializeComponent();
            m_objCompany = company;
            // The company ID is passed as the progress value, not as a percentage.
            bw.ReportProgress(company.VIPPayrolCompanyID);

            // Columns are listed by type, so "Select One" and "Ignore" come first.
            CVIPColumnList lstColumns = new CVIPColumnList(false);
            lstColumns.OrderBy = CVIPColumn.Fields.VIPColumnTypeID;
            lstColumns.Reload();
            CLanvatiaCustomFieldVIPColumnList lstAllocations = new CLanvatiaCustomFieldVIPColumnList(CLanvatiaCustomFieldVIPColumnList.FilterBy.VIPPayrolCompany, company.VIPPayrolCompanyID);

            CAccess objDA = new CAccess();
            objDA.ExecuteSelect("SELECT * FROM tblLanvatiaCustomField ORDER BY DisplayIndex");
            DataTable dt = objDA.GetDataTable();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CLanvatiaCustomField field = new CLanvatiaCustomField();
                field.Load(dt, i);

                Label lbl = new Label();
                lbl.Text = field.Name;
                lbl.Location = new Point(10, 13 + i * controlHeight);
                lbl.Size = new Size(200, 20);

                ComboBox cb = new ComboBox();
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.Location = new Point(220, 10 + i * controlHeight);
                cb.Width = controlWidth;
                cb.Items.AddRange(lstColumns.ToArray());
                CLanvatiaCustomFieldVIPColumn allocation = lstAllocations.FirstOrDefault(x => x.LanvatiaCustomFieldID == field.LanvatiaCustomFieldID);
                // A field with no saved allocation starts on the first column in type order. A
                // saved VIPColumnID that is missing from the list leaves nothing selected.
                cb.SelectedItem = allocation == null ? lstColumns.FirstOrDefault() : lstColumns.FirstOrDefault(x => x.VIPColumnID == allocation.VIPColumnID);

                panFields.Controls.Add(lbl);
                panFields.Controls.Add(cb);
                m_dicFields.Add(field, cb);
            }
            // The button's right edge lines up with the drop-downs' right edge (220 + 255 = 475).
            // It sits one row below the last field, so with 5 fields it is at y = 160.
            btnSave.Location = new Point(220 + controlWidth - btnSave.Width, 10 + dt.Rows.Count * controlHeight);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Reloaded at click time, so a field that already has a record for this company
            // updates it, and only fields without one get a new record.
            CLanvatiaCustomFieldVIPColumnList lstAllocations = new CLanvatiaCustomFieldVIPColumnList(CLanvatiaCustomFieldVIPColumnList.FilterBy.VIPPayrolCompany, m_objCompany.VIPPayrolCompanyID);
            foreach (var item in m_dicFields)
            {
                CLanvatiaCustomFieldVIPColumn allocation = lstAllocations.FirstOrDefault(x => x.LanvatiaCustomFieldID == item.Key.LanvatiaCustomFieldID) ?? new CLanvatiaCustomFieldVIPColumn();
                allocation.VIPPayrolCompanyID = m_objCompany.VIPPayrolCompanyID;
                allocation.LanvatiaCustomFieldID = item.Key.LanvatiaCustomFieldID;
                allocation.VIPColumnID = ((CVIPColumn)item.Value.SelectedItem).VIPColumnID;
                allocation.Save();
            }
            MessageBox.Show("Field allocations successfully saved.");
        }
    }
}
