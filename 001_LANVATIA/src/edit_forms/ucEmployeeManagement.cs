/*
 * Edits employees picked from a list. Selecting one fills a grid with its custom-field values and
 * a second grid with its department and employment periods. A grid row's Tag records whether its
 * value lives in a same-named CLanvatiaEmployee property, reached by reflection, or in a
 * per-employee custom-field record. Save checks every property value first, then writes properties
 * and changed custom fields. For a new employee it also adds a department link and an employment
 * period starting on the chosen date. Terminate closes open periods and redraws.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace LANVATIA.edit_forms
{
    /// <summary>
    /// Employees with their custom fields, department periods and employment periods. New saves
    /// a new employee in the chosen department from the chosen date; Terminate ends the open
    /// department and employment periods on the chosen date.
    /// </summary>
    public partial class ucEmployeeManagement : UserControl
    {
        /// <summary>
        /// The employee being shown; an ID of 0 marks a new, unsaved one, which both ShowEmployee
        /// and btnSave_Click test.
        /// </summary>
        private CLanvatiaEmployee m_objEmployee = new CLanvatiaEmployee();
        /// <summary>
        /// Custom field definitions, read once and ordered by ID; each row becomes one grid row, in
        /// that order.
        /// </summary>
        private DataTable m_dtCustomFields;

        public ucEmployeeManagement()
        {
            InitializeComponent();
            CAccess objCustomFields = new CAccess();
            objCustomFields.ExecuteSelect("SELECT * FROM tblLanvatiaCustomField ORDER BY LanvatiaCustomFieldID");
            m_dtCustomFields = objCustomFields.GetDataTable();
            cbDepartment.DataSource = new CLanvatiaDepartmentList();
            cbDepartment.DisplayMember = "Name";
            cbDepartment.ValueMember = "LanvatiaDepartmentID";
            LoadEmployees();
        }

        private void LoadEmployees()
        {
            lstEmployees.DataSource = new CLanvatiaEmployeeList();
            lstEmployees.DisplayMember = "CodeFirstnameLastname";
        }

        private void lstEmployees_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem can be null, for example while the list is empty or being rebound.
            if (lstEmployees.SelectedItem != null)
            {
                m_objEmployee = (CLanvatiaEmployee)lstEmployees.SelectedItem;
                ShowEmployee();
            }
        }

        /// <summary>
        /// Custom fields named like a CLanvatiaEmployee property (IDs 1 to 14) are that property;
        /// the others are rows of tblLanvatiaEmployeeCustomField.
        /// </summary>
        private void ShowEmployee()
        {
            dgvFields.CancelEdit();
            dgvFields.Rows.Clear();
            foreach (DataRow dr in m_dtCustomFields.Rows)
            {
                // GetProperty returns null when no public property has this exact name, and the
                // value then comes from the custom-field record keyed by employee ID and field ID.
                PropertyInfo objProperty = typeof(CLanvatiaEmployee).GetProperty(dr["Name"].ToString());
                object objValue = objProperty != null ? objProperty.GetValue(m_objEmployee, null) : new CLanvatiaEmployeeCustomField(m_objEmployee.LanvatiaEmployeeID, (int)dr["LanvatiaCustomFieldID"]).Value;
                int intRow = dgvFields.Rows.Add(dr["Name"].ToString(), objValue);
                // btnSave_Click tells the two kinds apart with "as PropertyInfo" and unboxes the
                // field ID with (int).
                dgvFields.Rows[intRow].Tag = objProperty ?? dr["LanvatiaCustomFieldID"];
            }

            // The department is chosen for a new employee only; Save does not move an existing one.
            cbDepartment.Enabled = m_objEmployee.LanvatiaEmployeeID == 0;
            // An existing employee shows the department active today; a new one keeps the current
            // choice or defaults to the first department.
            if (!cbDepartment.Enabled)
                cbDepartment.SelectedValue = m_objEmployee.ActiveDepartmentIDAtDate(DateTime.Now);
            else if (cbDepartment.SelectedIndex == -1 && cbDepartment.Items.Count > 0)
                cbDepartment.SelectedIndex = 0;
            // Department periods are listed first, then employment periods, each with its from and
            // to dates.
            dgvHistory.Rows.Clear();
            foreach (CLanvatiaDepartmentLanvatiaEmployee objLink in m_objEmployee.LanvatiaDepartmentLanvatiaEmployees)
            {
                dgvHistory.Rows.Add(objLink.LanvatiaDepartment.Name, objLink.Date_From, objLink.Date_To);
            }
            foreach (CLanvatiaEmployeeEmployementHistory objHistory in m_objEmployee.LanvatiaEmployeeEmployementHistories)
            {
                dgvHistory.Rows.Add("Employed", objHistory.Date_FromEmployed, objHistory.Date_ToEmployed);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            m_objEmployee = new CLanvatiaEmployee();
            ShowEmployee();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            dgvFields.EndEdit();
            // Every value, as typed, is converted before anything is saved, so a typing mistake
            // leaves no blank new employee behind.
            foreach (DataGridViewRow row in dgvFields.Rows)
            {
                // Only property rows can fail here, since custom-field values are stored as text;
                // typing "abc" for an int property, for example, shows that field's name with the
                // FormatException message and saves nothing.
                PropertyInfo objProperty = row.Tag as PropertyInfo;
                try
                {
                    if (objProperty != null)
                        Convert.ChangeType(Convert.ToString(row.Cells[colValue.Index].EditedFormattedValue), objProperty.PropertyType);
                }
                catch (FormatException ex)
                {
                    MessageBox.Show(row.Cells[0].Value + ": " + ex.Message, "Format Error");
                    return;
                }
            }
            // Captured before the first Save, which gives the employee an ID, so the check further
            // down still sees the employee as new.
            bool blnNew = m_objEmployee.LanvatiaEmployeeID == 0;
            if (blnNew && cbDepartment.SelectedValue == null)
            {
                MessageBox.Show("Add a department before adding an employee.", "No Department");
                return;
            }
            if (blnNew)
            {
                // The custom field rows need the employee's ID.
                m_objEmployee.Save();
            }

            foreach (DataGridViewRow row in dgvFields.Rows)
            {
                // Reads Value rather than EditedFormattedValue because EndEdit above has committed
                // any pending edit.
                string strValue = Convert.ToString(row.Cells[colValue.Index].Value);
                PropertyInfo objProperty = row.Tag as PropertyInfo;
                if (objProperty != null)
                {
                    objProperty.SetValue(m_objEmployee, Convert.ChangeType(strValue, objProperty.PropertyType), null);
                }
                else
                {
                    CLanvatiaEmployeeCustomField objCustomField = new CLanvatiaEmployeeCustomField(m_objEmployee.LanvatiaEmployeeID, (int)row.Tag);
                    // A custom-field record is written only when its text has changed.
                    if (objCustomField.Value != strValue)
                    {
                        objCustomField.Value = strValue;
                        objCustomField.Save();
                    }
                }
            }
            // Second Save for a new employee, storing the property values set in the loop above.
            m_objEmployee.Save();

            if (blnNew)
            {
                CLanvatiaDepartmentLanvatiaEmployee objLink = new CLanvatiaDepartmentLanvatiaEmployee();
                objLink.LanvatiaEmployeeID = m_objEmployee.LanvatiaEmployeeID;
                objLink.LanvatiaDepartmentID = (int)cbDepartment.SelectedValue;
                objLink.Date_From = dtpDate.Value.Date;
                objLink.Save();

                CLanvatiaEmployeeEmployementHistory objHistory = new CLanvatiaEmployeeEmployementHistory();
                objHistory.LanvatiaEmployeeID = m_objEmployee.LanvatiaEmployeeID;
                objHistory.Date_FromEmployed = dtpDate.Value.Date;
                objHistory.Save();

                // The ID is kept because LoadEmployees rebinds the list; FindIndex then locates
                // the new employee, and setting SelectedIndex raises SelectedIndexChanged, which
                // shows it.
                int intEmployeeID = m_objEmployee.LanvatiaEmployeeID;
                LoadEmployees();
                lstEmployees.SelectedIndex = ((CLanvatiaEmployeeList)lstEmployees.DataSource).FindIndex(x => x.LanvatiaEmployeeID == intEmployeeID);
            }
        }

        /// <summary>
        /// Open periods carry the 1900/1/1 end date.
        /// </summary>
        private void btnTerminate_Click(object sender, EventArgs e)
        {
            // Comparing .Date ignores the time of day, so any period ending on the 1900-01-01
            // marker counts as open and gets the chosen date plus the terminated flag.
            foreach (CLanvatiaDepartmentLanvatiaEmployee objLink in m_objEmployee.LanvatiaDepartmentLanvatiaEmployees.Where(x => x.Date_To.Date == new DateTime(1900, 1, 1)))
            {
                objLink.Date_To = dtpDate.Value.Date;
                objLink.IsTerminated = true;
                objLink.Save();
            }
            foreach (CLanvatiaEmployeeEmployementHistory objHistory in m_objEmployee.LanvatiaEmployeeEmployementHistories.Where(x => x.Date_ToEmployed.Date == new DateTime(1900, 1, 1)))
            {
                objHistory.Date_ToEmployed = dtpDate.Value.Date;
                objHistory.IsTerminated = true;
                objHistory.Save();
            }
            // Redraws so the history grid shows the new end dates.
            ShowEmployee();
        }
    }
}
