using System;
using System.Linq;
using System.Windows.Forms;

namespace LANVATIA.Sync_BioStarLogEntries
{
    /// <summary>
    /// Lists an employee's time entries (tblLogEntry) between two dates. The time, the event and
    /// the disabled flag can be changed, and new entries added; Save writes the changed and new
    /// rows.
    /// </summary>
    public partial class ucEditTimeEntries : UserControl
    {
        public ucEditTimeEntries()
        {
            InitializeComponent();
            colLogEntryEvent.DataSource = new CLogEntryEventList();
            colLogEntryEvent.DisplayMember = "Description";
            colLogEntryEvent.ValueMember = "LogEntryEventID";
            cbEmployee.DataSource = new CLanvatiaEmployeeList();
            cbEmployee.DisplayMember = "CodeFirstnameLastname";
            cbEmployee.ValueMember = "LanvatiaEmployeeID";
        }

        private void btnGetTimeEntries_Click(object sender, EventArgs e)
        {
            CLogEntryList lstLogEntries = new CLogEntryList(false);
            lstLogEntries.AddFilter(CLogEntry.Fields.LanvatiaEmployeeID, FieldComparer.Equal, (int)cbEmployee.SelectedValue);
            lstLogEntries.AddFilter(CLogEntry.Fields.LoggedTime, FieldComparer.GreaterOrEqual, dtpFrom.Value.Date);
            lstLogEntries.AddFilter(CLogEntry.Fields.LoggedTime, FieldComparer.Smaller, dtpTO.Value.Date.AddDays(1));
            lstLogEntries.OrderBy = CLogEntry.Fields.LoggedTime;
            lstLogEntries.Reload();

            dgvTimeEntries.Rows.Clear();
            foreach (CLogEntry objLogEntry in lstLogEntries)
            {
                AddRow(objLogEntry);
            }
        }

        private void AddRow(CLogEntry objLogEntry)
        {
            int intRow = dgvTimeEntries.Rows.Add(objLogEntry.LoggedTime, objLogEntry.LogEntryEventID, objLogEntry.ReaderName, objLogEntry.IsDisabled);
            dgvTimeEntries.Rows[intRow].Tag = objLogEntry;
        }

        /// <summary>
        /// Under Mono the Event cell shows its LogEntryEventID rather than the event's description.
        /// </summary>
        private void dgvTimeEntries_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex != colLogEntryEvent.Index)
                return;
            CLogEntryEvent objEvent = GetLogEntryEvent(x => x.LogEntryEventID.ToString() == Convert.ToString(e.Value));
            if (objEvent != null)
            {
                e.Value = objEvent.Description;
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Under Mono the drop-down opens on its first event, not on the cell's.
        /// </summary>
        private void dgvTimeEntries_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox cbxEdit = e.Control as ComboBox;
            if (cbxEdit != null)
                cbxEdit.SelectedValue = dgvTimeEntries.CurrentCell.Value;
        }

        /// <summary>
        /// Under Mono leaving an edited Event cell gives it the picked event's description, which is
        /// no LogEntryEventID and so is refused: the cell takes the event's ID instead.
        /// </summary>
        private void dgvTimeEntries_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            CLogEntryEvent objEvent = dgvTimeEntries.EditingControl == null ? null : GetLogEntryEvent(x => x.Description == dgvTimeEntries.EditingControl.Text);
            if (objEvent != null)
            {
                dgvTimeEntries.CurrentCell.Value = objEvent.LogEntryEventID;
                dgvTimeEntries.CancelEdit();
            }
        }

        private CLogEntryEvent GetLogEntryEvent(Func<CLogEntryEvent, bool> match)
        {
            return ((CLogEntryEventList)colLogEntryEvent.DataSource).FirstOrDefault(match);
        }

        /// <summary>
        /// Adds a clock-in for the selected employee at the start of the From day. It is written
        /// by Save, after the user has set its time.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            CLogEntry objLogEntry = new CLogEntry();
            objLogEntry.LanvatiaEmployeeID = (int)cbEmployee.SelectedValue;
            objLogEntry.LoggedTime = dtpFrom.Value.Date;
            objLogEntry.LogEntryEventID = 1;
            AddRow(objLogEntry);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            dgvTimeEntries.EndEdit();
            foreach (DataGridViewRow row in dgvTimeEntries.Rows)
            {
                CLogEntry objLogEntry = (CLogEntry)row.Tag;
                DateTime dtLoggedTime = Convert.ToDateTime(row.Cells[colLoggedTime.Index].Value);
                int intLogEntryEventID = Convert.ToInt32(row.Cells[colLogEntryEvent.Index].Value);
                bool blnIsDisabled = Convert.ToBoolean(row.Cells[colIsDisabled.Index].Value);

                // Unchanged entries are not written, so their Date_Updated stays as it was.
                if (objLogEntry.LogEntryID == 0 || objLogEntry.LoggedTime != dtLoggedTime || objLogEntry.LogEntryEventID != intLogEntryEventID || objLogEntry.IsDisabled != blnIsDisabled)
                {
                    objLogEntry.LoggedTime = dtLoggedTime;
                    objLogEntry.LogEntryEventID = intLogEntryEventID;
                    objLogEntry.IsDisabled = blnIsDisabled;
                    objLogEntry.Date_Updated = DateTime.Now;
                    objLogEntry.Save();
                }
            }
        }
    }
}
