using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using LANVATIA.Class.Global;
using LANVATIA.Class.Reporting;

namespace LANVATIA.Reports
{
    /// <summary>
    /// Job costing: the time from each clocking to the same employee's next clocking counts for the
    /// first clocking's event, named by the TnA event code with that Number. Time after a Clock Out
    /// counts for nothing.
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
            foreach (CTnAEventCode eventCode in new CTnAEventCodeList())
            {
                dictEvents[eventCode.Number] = eventCode.Description;
            }

            // The sync keeps Clock In and Clock Out only, so the job events (nTNAEvent 2 and up) come
            // from BioStar with the event number the reader sent. nDateTime is seconds since 1970-01-01.
            CAccess objAccess = new CAccess();
            objAccess.CONNECTION.Open();
            OleDbCommand cmdClockings = new OleDbCommand("SELECT TB_USER.nUserIdn, TB_EVENT_LOG.nTNAEvent, DATEADD(second, TB_EVENT_LOG.nDateTime, convert(datetime, '1970/1/1')) as LoggedTime "
                + "FROM TB_EVENT_LOG inner join TB_USER on TB_EVENT_LOG.nUserID = TB_USER.sUserID "
                + "WHERE TB_EVENT_LOG.nDateTime >= ? and TB_EVENT_LOG.nDateTime < ? and TB_EVENT_LOG.nTNAEvent >= 2 ORDER BY TB_EVENT_LOG.nDateTime", objAccess.CONNECTION);
            cmdClockings.Parameters.Add(new OleDbParameter("@From", (int)(dtpStart.Value.Date - new DateTime(1970, 1, 1)).TotalSeconds));
            cmdClockings.Parameters.Add(new OleDbParameter("@To", (int)(dtpEnd.Value.Date.AddDays(1) - new DateTime(1970, 1, 1)).TotalSeconds));
            DataTable dtClockings = new DataTable();
            new OleDbDataAdapter(cmdClockings).Fill(dtClockings);
            objAccess.CONNECTION.Close();
            // As in the sync, the employee's ClockSystemID is the BioStar user's nUserIdn. A user the
            // sync has not brought in yet is left out.
            CLanvatiaEmployeeList lstEmployees = new CLanvatiaEmployeeList();
            List<CLogEntry> lstClockings = new List<CLogEntry>();
            foreach (DataRow row in dtClockings.Rows)
            {
                CLanvatiaEmployee employee = lstEmployees.FirstOrDefault(x => x.ClockSystemID == row["nUserIdn"].ToString());
                if (employee != null)
                    lstClockings.Add(new CLogEntry { LanvatiaEmployeeID = employee.LanvatiaEmployeeID, LogEntryEventID = Convert.ToInt32(row["nTNAEvent"]) + 1, LoggedTime = (DateTime)row["LoggedTime"] });
            }
            // Clock In and Clock Out come from the time entries, as in the other reports, so a
            // correction made in Time Entries or in BioStar counts; a disabled entry is left out.
            CLogEntryList lstLogEntries = new CLogEntryList(false);
            lstLogEntries.AddFilter(CLogEntry.Fields.IsDisabled, FieldComparer.Equal, false);
            lstLogEntries.AddFilter(CLogEntry.Fields.LoggedTime, FieldComparer.GreaterOrEqual, dtpStart.Value.Date);
            lstLogEntries.AddFilter(CLogEntry.Fields.LoggedTime, FieldComparer.Smaller, dtpEnd.Value.Date.AddDays(1));
            lstLogEntries.Reload();
            lstClockings.AddRange(lstLogEntries);

            m_dtReport = new DataTable();
            m_dtReport.Columns.Add("Code");
            m_dtReport.Columns.Add("Name");
            m_dtReport.Columns.Add("Event");
            m_dtReport.Columns.Add("Hours");

            foreach (IGrouping<int, CLogEntry> employeeEntries in lstClockings.OrderBy(x => x.LoggedTime).GroupBy(x => x.LanvatiaEmployeeID))
            {
                CLanvatiaEmployee employee = lstEmployees.FirstOrDefault(x => x.LanvatiaEmployeeID == employeeEntries.Key);
                if (employee == null)
                    continue;
                List<CLogEntry> lstEntries = employeeEntries.ToList();
                SortedDictionary<int, double> dictMinutes = new SortedDictionary<int, double>();
                for (int i = 0; i + 1 < lstEntries.Count; i++)
                {
                    // The event ID less 1 is the event's Number: 0 is Clock In, 1 is Clock Out.
                    int intEvent = lstEntries[i].LogEntryEventID - 1;
                    if (intEvent == 1)
                        continue;
                    if (!dictMinutes.ContainsKey(intEvent))
                        dictMinutes.Add(intEvent, 0);
                    dictMinutes[intEvent] += g_GlobalData.GetTotalTime(lstEntries[i].LoggedTime, lstEntries[i + 1].LoggedTime);
                }

                foreach (KeyValuePair<int, double> kvp in dictMinutes)
                {
                    // A number whose event code was deleted is shown as the number.
                    m_dtReport.Rows.Add(employee.ClockSystemCode, employee.FirstnameAndSurname,
                        dictEvents.ContainsKey(kvp.Key) ? dictEvents[kvp.Key] : kvp.Key.ToString(),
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
