/*
 * Edits the titled fields shown above each employee on the reports. The constructor fills the
 * combo column with a blank entry, then every report-field description and custom-field name, and
 * records the ID for each text in one of two dictionaries. It then adds one grid row for each
 * saved field, ordered by FieldNumber. Save checks that titles are unique, then copies grid row i
 * into list item i and saves it. This works only because the grid allows no added or deleted rows,
 * so the row order matches the list order. Closed is raised after a save and on Close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LANVATIA.Reports
{
    /// <summary>
    /// Edits the titled fields printed above each employee on the employee reports
    /// (tblReportCustomField). A field shows either a report field (department, date period) or one
    /// of the employee's custom fields.
    /// </summary>
    public partial class ucCustomizeReportFields : UserControl
    {
        /// <summary>
        /// Raised after a successful save and after Close; the host decides what closing means.
        /// </summary>
        public event Action Closed;

        private CReportCustomFieldList m_lstReportCustomFields;
        /// <summary>
        /// Keyed by Description. Dictionary.Add throws if two report fields share a description.
        /// </summary>
        private Dictionary<string, int> m_dictReportFields = new Dictionary<string, int>();
        /// <summary>
        /// Keyed by Name, and duplicate names throw in the same way.
        /// </summary>
        private Dictionary<string, int> m_dictCustomFields = new Dictionary<string, int>();

        public ucCustomizeReportFields()
        {
            InitializeComponent();

            // Choosing the blank entry matches neither dictionary, so saving sets both IDs to 0
            // and the field shows nothing.
            colField.Items.Add("");
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect("SELECT LanvatiaReportFieldID, Description FROM tblLanvatiaReportField");
            for (int i = 0; i < objAccess.RowCount; i++)
            {
                m_dictReportFields.Add(objAccess.GetCellValue(i, "Description"), int.Parse(objAccess.GetCellValue(i, "LanvatiaReportFieldID")));
                colField.Items.Add(objAccess.GetCellValue(i, "Description"));
            }
            objAccess.ExecuteSelect("SELECT LanvatiaCustomFieldID, Name FROM tblLanvatiaCustomField");
            for (int i = 0; i < objAccess.RowCount; i++)
            {
                m_dictCustomFields.Add(objAccess.GetCellValue(i, "Name"), int.Parse(objAccess.GetCellValue(i, "LanvatiaCustomFieldID")));
                colField.Items.Add(objAccess.GetCellValue(i, "Name"));
            }

            m_lstReportCustomFields = new CReportCustomFieldList(false);
            m_lstReportCustomFields.OrderBy = CReportCustomField.Fields.FieldNumber;
            m_lstReportCustomFields.Reload();
            foreach (CReportCustomField objReportCustomField in m_lstReportCustomFields)
            {
                string sField = "";
                // When both IDs are set, the report field is shown.
                if (objReportCustomField.LanvatiaReportFieldID != 0)
                    sField = objReportCustomField.LanvatiaReportField.Description;
                else if (objReportCustomField.LanvatiaCustomFieldID != 0)
                    sField = objReportCustomField.LanvatiaCustomField.Name;
                dgvFields.Rows.Add(objReportCustomField.FieldNumber, objReportCustomField.Title, sField);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A report keys the fields above each employee by title, so a title may be used once.
            List<string> lstTitles = new List<string>();
            // Reads rows by list index, which relies on grid row i being list item i.
            for (int i = 0; i < m_lstReportCustomFields.Count; i++)
            {
                string sTitle = Convert.ToString(dgvFields.Rows[i].Cells[colTitle.Index].Value);
                // Empty titles may repeat. If two rows are titled "Dept", the second one stops the
                // save before anything is written. The comparison is case-sensitive.
                if (sTitle != "" && lstTitles.Contains(sTitle))
                {
                    MessageBox.Show("The title \"" + sTitle + "\" is already used by another field. Please give each field its own title.");
                    return;
                }
                lstTitles.Add(sTitle);
            }
            for (int i = 0; i < m_lstReportCustomFields.Count; i++)
            {
                CReportCustomField objReportCustomField = m_lstReportCustomFields[i];
                string sField = Convert.ToString(dgvFields.Rows[i].Cells[colField.Index].Value);
                objReportCustomField.Title = Convert.ToString(dgvFields.Rows[i].Cells[colTitle.Index].Value);
                // If the chosen text exists in both dictionaries, both IDs are set.
                objReportCustomField.LanvatiaReportFieldID = m_dictReportFields.ContainsKey(sField) ? m_dictReportFields[sField] : 0;
                objReportCustomField.LanvatiaCustomFieldID = m_dictCustomFields.ContainsKey(sField) ? m_dictCustomFields[sField] : 0;
                // Every row is saved, including rows the user did not change.
                objReportCustomField.Save();
            }
            if (Closed != null)
                Closed();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (Closed != null)
                Closed();
        }
    }
}
