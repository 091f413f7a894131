using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LANVATIA.Class.Global;
using LANVATIA.Class.Reporting;

namespace LANVATIA.Reports
{
    /// <summary>
    /// Job costing: the time from each clocking to the same employee's next clocking counts for the
    /// first clocking's TnA event code. Time after a Clock Out counts for nothing.
    /// </summary>
    public partial class ucTnAReport : UserControl
    {
        private DataTable m_dtReport;

        public DataTable ReportDataTable
        {
            get { return m_dtReport; }
        }

        public ucTnAReport()
        {
            InitializeComponent();
            dtpStart.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        private void btnBuildReport_Click(object sender, EventArgs e)
        {
            Dictionary<int, string> dictEvents = new Dictionary<int, string>();
            foreach (DataRow row in new CTnAEventCodeList().GetDataTable.Rows)
            {
                dictEvents[(int)row["TnAEventCode"]] = row["Description"].ToString();
            }

            CLogEntryList lstLogEntries = new CLogEntryList(false);
            lstLogEntries.AddFilter(CLogEntry.Fields.LoggedTime, FieldComparer.GreaterOrEqual, dtpStart.Value.Date);
            lstLogEntries.AddFilter(CLogEntry.Fields.LoggedTime, FieldComparer.Smaller, dtpEnd.Value.Date.AddDays(1));
            lstLogEntries.OrderBy = CLogEntry.Fields.LoggedTime;
            lstLogEntries.Reload();

            m_dtReport = new DataTable();
            m_dtReport.Columns.Add("Code");
            m_dtReport.Columns.Add("Name");
            m_dtReport.Columns.Add("Event");
            m_dtReport.Columns.Add("Hours");

            foreach (IGrouping<int, CLogEntry> employeeEntries in lstLogEntries.GroupBy(x => x.LanvatiaEmployeeID))
            {
                List<CLogEntry> lstEntries = employeeEntries.ToList();
                SortedDictionary<int, double> dictMinutes = new SortedDictionary<int, double>();
                for (int i = 0; i + 1 < lstEntries.Count; i++)
                {
                    // LogEntryEventID is the event code: 1 is Clock In, 2 is Clock Out.
                    if (lstEntries[i].LogEntryEventID == 2)
                        continue;
                    if (!dictMinutes.ContainsKey(lstEntries[i].LogEntryEventID))
                        dictMinutes.Add(lstEntries[i].LogEntryEventID, 0);
                    dictMinutes[lstEntries[i].LogEntryEventID] += g_GlobalData.GetTotalTime(lstEntries[i].LoggedTime, lstEntries[i + 1].LoggedTime);
                }

                CLanvatiaEmployee employee = new CLanvatiaEmployee(employeeEntries.Key);
                foreach (KeyValuePair<int, double> kvp in dictMinutes)
                {
                    m_dtReport.Rows.Add(employee.ClockSystemCode, employee.FirstnameAndSurname,
                        dictEvents[kvp.Key],
                        g_GlobalData.ConvertDecimalToHours(kvp.Value / 60));
                }
            }

            dgvReport.DataSource = m_dtReport;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            ExportDataTable.ExportFile(m_dtReport);
        }
    }
}
