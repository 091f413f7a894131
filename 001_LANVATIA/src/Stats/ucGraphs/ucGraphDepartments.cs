/*
 * Totals hours worked, less lunch, per department over the chosen dates and shows them in a grid.
 * Every known department starts at zero. Each shift's minutes then go to the department the
 * employee was in when that shift started, so someone who moved mid-period has hours split across
 * both.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LANVATIA.Class.Global;
using LANVATIA.Class.Reporting;

namespace LANVATIA.Stats.ucGraphs
{
    /// <summary>
    /// Hours worked, less lunch, per department over a period, from the clockings.
    /// </summary>
    public partial class ucGraphDepartments : UserControl
    {
        public ucGraphDepartments()
        {
            InitializeComponent();
            dtpStart.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        private void btnBuild_Click(object sender, EventArgs e)
        {
            Dictionary<string, double> dictMinutes = new Dictionary<string, double>();
            // Seeding keeps departments with no clockings in the table, at 0.
            foreach (CLanvatiaDepartment department in g_GlobalData.LanvatiaDepartmentList)
                dictMinutes[department.Name] = 0;

            BiostarLogEntries logEntries = new BiostarLogEntries(dtpStart.Value.Date, dtpEnd.Value.Date.AddMinutes(23 * 60 + 59));
            foreach (ReportUser ru in logEntries.UserReportList)
            {
                foreach (ShiftRegistryValue srv in ru.ShiftRegistryValues)
                {
                    string sDepartment = ru.LanvatiaEmployee.ActiveDepartmentAtDate(srv.StartTime).Name;
                    // A department missing from the global list still gets its own row.
                    if (!dictMinutes.ContainsKey(sDepartment))
                        dictMinutes.Add(sDepartment, 0);
                    dictMinutes[sDepartment] += srv.TotalMinutes - srv.TotalLunch;
                }
            }

            DataTable dtStats = new DataTable();
            dtStats.Columns.Add("Department");
            dtStats.Columns.Add("Hours");
            foreach (KeyValuePair<string, double> kvp in dictMinutes)
                dtStats.Rows.Add(kvp.Key, g_GlobalData.ConvertDecimalToHours(kvp.Value / 60));
            dgvStats.DataSource = dtStats;
        }
    }
}
