/*
 * Builds a grid of hours worked against hours required, one row per employee from the global list
 * for the chosen period. The Show button loads the period's clockings and sums each employee's
 * shift minutes less lunch. It then asks the global data for the hours required by the department
 * the employee is in on the end date.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LANVATIA.Class.Global;
using LANVATIA.Class.Reporting;

namespace LANVATIA.Stats.ucGraphs
{
    /// <summary>
    /// Employee workload: hours worked, less lunch, against the hours their department's group
    /// allocation requires over the period.
    /// </summary>
    public partial class ucEmployeeEfficiency : UserControl
    {
        public ucEmployeeEfficiency()
        {
            InitializeComponent();
            // Defaults the start to the first of this month: on day 17, AddDays(-16) gives day 1.
            dtpStart.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        private void btnBuild_Click(object sender, EventArgs e)
        {
            DateTime dtStart = dtpStart.Value.Date;
            // Adding 1439 minutes includes the end day up to 23:59.
            DateTime dtEnd = dtpEnd.Value.Date.AddMinutes(23 * 60 + 59);
            BiostarLogEntries logEntries = new BiostarLogEntries(dtStart, dtEnd);

            DataTable dtStats = new DataTable();
            dtStats.Columns.Add("Code");
            dtStats.Columns.Add("Name");
            dtStats.Columns.Add("Hours Worked");
            dtStats.Columns.Add("Hours Required");
            foreach (CLanvatiaEmployee employee in g_GlobalData.GetDistinctEmployeeList(0, dtStart, dtEnd, 0))
            {
                ReportUser ru = logEntries.UserReportList.FirstOrDefault(x => x.LanvatiaEmployee.LanvatiaEmployeeID == employee.LanvatiaEmployeeID);
                // An employee with no clockings in the period still gets a row, with 0 minutes.
                double dMinutes = ru == null ? 0 : ru.ShiftRegistryValues.Sum(x => x.TotalMinutes - x.TotalLunch);
                dtStats.Rows.Add(employee.ClockSystemCode, employee.FirstnameAndSurname,
                    g_GlobalData.ConvertDecimalToHours(dMinutes / 60),
                    g_GlobalData.ConvertDecimalToHours(g_GlobalData.HoursRequired(employee.ActiveDepartmentAtDate(dtEnd), dtStart, dtEnd)));
            }
            dgvStats.DataSource = dtStats;
        }
    }
}
