/*
 * Shows a chosen year's total hours worked, less lunch, for each month across all employees. The
 * Show button loads the clockings one month at a time, twelve loads in all, and adds one row per
 * month, named in the current culture.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LANVATIA.Class.Global;
using LANVATIA.Class.Reporting;

namespace LANVATIA.Stats
{
    /// <summary>
    /// A year's hours worked, less lunch, month by month, from the clockings.
    /// </summary>
    public partial class ucSummaries : UserControl
    {
        public ucSummaries()
        {
            InitializeComponent();
            nudYear.Value = DateTime.Today.Year;
        }

        private void btnBuild_Click(object sender, EventArgs e)
        {
            DataTable dtStats = new DataTable();
            dtStats.Columns.Add("Month");
            dtStats.Columns.Add("Hours");
            for (int iMonth = 1; iMonth <= 12; iMonth++)
            {
                DateTime dtStart = new DateTime((int)nudYear.Value, iMonth, 1);
                // Each month ends one minute before the next begins: for December, the first of
                // January minus a minute is December 31 at 23:59.
                BiostarLogEntries logEntries = new BiostarLogEntries(dtStart, dtStart.AddMonths(1).AddMinutes(-1));
                double dMinutes = logEntries.UserReportList.Sum(ru => ru.ShiftRegistryValues.Sum(x => x.TotalMinutes - x.TotalLunch));
                dtStats.Rows.Add(dtStart.ToString("MMMM"), g_GlobalData.ConvertDecimalToHours(dMinutes / 60));
            }
            dgvStats.DataSource = dtStats;
        }
    }
}
