/*
 * Pushes employee field values into each VIP payroll company's EMPLOYEE table on a background
 * worker that starts once the form is shown. For every company, the worker picks the employees
 * whose VIP company field value equals the company name. It updates each one's row by VIP Employee
 * ID, or inserts a row when none matched. Failures are caught per company and per employee into a
 * shared list, which the completion handler shows before enabling Close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using LANVATIA.Class.Global;
using FieldType = LANVATIA.CLanvatiaEmployee.LanvatiaEmployeeCustomFieldType;

namespace LANVATIA.Sync
{
    /// <summary>
    /// Writes the employees' mapped field values into the VIP payroll company databases. For each
    /// company, the employees whose VIP Company ID equals the company code are written to its
    /// EMPLOYEE table, keyed by their VIP Employee ID in EmployeeCode. The sync starts when the
    /// form is shown; errors are listed when it ends.
    /// </summary>
    public partial class frmVIPSync : Form
    {
        /// <summary>
        /// Filled only by the worker during DoWork and read only in RunWorkerCompleted, which runs
        /// after DoWork has ended, so the two never use it at once.
        /// </summary>
        private List<string> m_lstErrors = new List<string>();

        public frmVIPSync()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shown fires after the form is first displayed, so the progress bar is visible before
        /// work begins.
        /// </summary>
        private void frmVIPSync_Shown(object sender, EventArgs e)
        {
            bwSync.RunWorkerAsync();
        }

        private void bwSync_DoWork(object sender, DoWorkEventArgs e)
        {
            CVIPPayrolCompanyList lstCompanies = new CVIPPayrolCompanyList();
            CLanvatiaEmployeeList lstEmployees = new CLanvatiaEmployeeList();
            int intCompany = 0;

            foreach (CVIPPayrolCompany company in lstCompanies)
            {
                // Reports the share done before this company, using integer division: 3 companies
                // show 0, 33 and 66, and completion sets 100. An empty list never enters the loop,
                // so Count is never zero here.
                bwSync.ReportProgress(intCompany++ * 100 / lstCompanies.Count, "Company " + company.Name);
                try
                {
                    // "Select One" and "Ignore" have no VIP column name and are skipped.
                    List<CLanvatiaCustomFieldVIPColumn> lstAllocations = new CLanvatiaCustomFieldVIPColumnList(CLanvatiaCustomFieldVIPColumnList.FilterBy.VIPPayrolCompany, company.VIPPayrolCompanyID).Where(x => x.VIPColumn.VIPColumnName != "").ToList();

                    using (OdbcConnection conn = new OdbcConnection(g_GlobalData.VIPCompanyConnectionString(company)))
                    {
                        conn.Open();
                        // The filter goes through the field lookup, so a stored custom VIP company
                        // value overrides the employee's property, and it must equal the company
                        // name exactly.
                        foreach (CLanvatiaEmployee employee in lstEmployees.Where(x => GetLanvatiaEmployeeFieldValue(x, (int)FieldType.VIPCompanyId) == company.Name))
                        {
                            // A failing employee is logged with company and name, and the rest of
                            // the company still syncs.
                            try
                            {
                                WriteEmployee(conn, employee, lstAllocations);
                            }
                            catch (Exception ex)
                            {
                                m_lstErrors.Add(company.Name + ", " + employee.FirstnameAndSurname + ": " + ex.Message);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure while loading the column mapping or opening the connection skips
                    // the whole company.
                    m_lstErrors.Add(company.Name + ": " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Updates the employee's VIP record, or inserts it when VIP has none yet.
        /// </summary>
        private void WriteEmployee(OdbcConnection conn, CLanvatiaEmployee employee, List<CLanvatiaCustomFieldVIPColumn> lstAllocations)
        {
            // An empty ID throws, which DoWork records as this employee's error, so nothing is
            // written for them.
            string strEmployeeCode = GetLanvatiaEmployeeFieldValue(employee, (int)FieldType.VIPEmployeeID);
            if (strEmployeeCode == "")
                throw new Exception("no VIP Employee ID.");

            Dictionary<string, string> dicValues = new Dictionary<string, string>();
            foreach (CLanvatiaCustomFieldVIPColumn allocation in lstAllocations)
                dicValues[allocation.VIPColumn.VIPColumnName] = GetLanvatiaEmployeeFieldValue(employee, allocation.LanvatiaCustomFieldID);
            // Set after the mapped columns so that a mapping onto EmployeeCode cannot change the
            // key being written.
            dicValues["EmployeeCode"] = strEmployeeCode;

            // ODBC binds ? placeholders by position, not by name, so values must be added in the
            // same key order used to build the SQL. Mapping Name and Surname gives SET Name = ?,
            // Surname = ?, EmployeeCode = ? WHERE EmployeeCode = ?, with four parameters and the
            // key last.
            OdbcCommand cmd = new OdbcCommand("UPDATE EMPLOYEE SET " + string.Join(", ", dicValues.Keys.Select(x => x + " = ?")) + " WHERE EmployeeCode = ?", conn);
            foreach (var value in dicValues)
                cmd.Parameters.AddWithValue(value.Key, value.Value);
            cmd.Parameters.AddWithValue("Key", strEmployeeCode);

            // No row matched the employee code, so the same columns and values are inserted
            // instead.
            if (cmd.ExecuteNonQuery() == 0)
            {
                cmd = new OdbcCommand("INSERT INTO EMPLOYEE (" + string.Join(", ", dicValues.Keys) + ") VALUES (" + string.Join(", ", dicValues.Keys.Select(x => "?")) + ")", conn);
                foreach (var value in dicValues)
                    cmd.Parameters.AddWithValue(value.Key, value.Value);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// A value stored for this employee wins, as in the reports. Otherwise the custom field
        /// picks the built-in employee property.
        /// </summary>
        private string GetLanvatiaEmployeeFieldValue(CLanvatiaEmployee employee, int intLanvatiaCustomFieldID)
        {
            CLanvatiaEmployeeCustomField custom = employee.LanvatiaEmployeeCustomFields.FirstOrDefault(x => x.LanvatiaCustomFieldID == intLanvatiaCustomFieldID);
            // An empty stored value counts as absent and falls through to the built-in property.
            if (custom != null && custom.Value != "")
                return custom.Value;

            switch ((FieldType)intLanvatiaCustomFieldID)
            {
                case FieldType.IDNumber: return employee.IDNumber;
                case FieldType.Title: return employee.Title;
                case FieldType.Firstname: return employee.Firstname;
                case FieldType.Lastname: return employee.Lastname;
                case FieldType.KnownAs: return employee.KnownAsName;
                case FieldType.JobGrade: return employee.JobGrade;
                case FieldType.JobTitle: return employee.JobTitle;
                case FieldType.TelNumber: return employee.TelNumber;
                case FieldType.CellNumber: return employee.CellNumber;
                case FieldType.FaxNUmber: return employee.FaxNumber;
                case FieldType.Email: return employee.Email;
                case FieldType.BirthDate: return employee.Date_BirthDate.ToShortDateString();
                case FieldType.ClockSystemCode: return employee.ClockSystemCode;
                case FieldType.FirstnameAndSurname: return employee.FirstnameAndSurname;
                case FieldType.VIPCompanyId: return employee.VIPCompanyID;
                case FieldType.VIPEmployeeID: return employee.VIPEmployeeID;
                // Any other field ID has no built-in value and yields an empty string.
                default: return "";
            }
        }

        private void bwSync_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pbProgress.Value = e.ProgressPercentage;
            lblProgress.Text = (string)e.UserState;
        }

        private void bwSync_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Set when DoWork throws outside its try blocks, for example while loading the company
            // or employee lists.
            if (e.Error != null)
                m_lstErrors.Add(e.Error.Message);

            pbProgress.Value = 100;
            lblProgress.Text = m_lstErrors.Count == 0 ? "Synchronization complete." : "Synchronization complete, with errors:";
            lbErrors.Items.AddRange(m_lstErrors.ToArray());
            btnClose.Enabled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
