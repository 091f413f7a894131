/*
 * CalendarColumn clones each new cell from a CalendarCell template, and that cell declares
 * DateTime values, shows them as short dates and names CalendarEditingControl as its editor. When
 * editing starts, the cell loads its date into the picker. The grid then reads the picked date
 * back as short-date text through EditingControlFormattedValue. The picker stores the grid, row
 * index and changed flag that the grid sets and reads. OnValueChanged relies on
 * EditingControlDataGridView being set before the picker's value changes.
 */
using System;
using System.Windows.Forms;

namespace LANVATIA.custom_controls
{
    /// <summary>
    /// A DataGridView column whose cells hold dates and are edited with a date picker.
    /// </summary>
    public class CalendarColumn : DataGridViewColumn
    {
        /// <summary>
        /// The cell passed here becomes the column's CellTemplate, which the grid copies for each
        /// row.
        /// </summary>
        public CalendarColumn() : base(new CalendarCell())
        {
        }
    }

    public class CalendarCell : DataGridViewTextBoxCell
    {
        public CalendarCell()
        {
            // "d" is the current culture's short-date pattern, so a stored time of day is not
            // shown.
            this.Style.Format = "d";
        }

        public override Type EditType
        {
            get { return typeof(CalendarEditingControl); }
        }

        public override Type ValueType
        {
            get { return typeof(DateTime); }
        }

        /// <summary>
        /// A new row starts at the current date and time, though only the date part is displayed.
        /// </summary>
        public override object DefaultNewRowValue
        {
            get { return DateTime.Now; }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // Mono edits text-box cells with its own text box, which takes the date as text.
            CalendarEditingControl ctl = DataGridView.EditingControl as CalendarEditingControl;
            // A cell without a date shows today in the picker.
            if (ctl != null)
                ctl.Value = this.Value is DateTime ? (DateTime)this.Value : DateTime.Now;
        }
    }

    public class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        private DataGridView m_objGrid;
        private bool m_blnValueChanged;
        private int m_intRowIndex;

        public CalendarEditingControl()
        {
            this.Format = DateTimePickerFormat.Short;
        }

        public object EditingControlFormattedValue
        {
            // ToShortDateString and DateTime.Parse both use the current culture, so the text the
            // getter produces parses back in the setter, though without its time of day.
            get { return this.Value.ToShortDateString(); }
            set { this.Value = DateTime.Parse((string)value); }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
        }

        public int EditingControlRowIndex
        {
            get { return m_intRowIndex; }
            set { m_intRowIndex = value; }
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // The picker keeps the keys it uses to move between and change date parts.
            switch (key & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
                default:
                    // Any other key goes to the picker only if the grid does not want it, so keys
                    // the grid claims, such as Tab, still move between cells.
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange
        {
            // False keeps the picker in place within the cell when its date changes.
            get { return false; }
        }

        public DataGridView EditingControlDataGridView
        {
            get { return m_objGrid; }
            set { m_objGrid = value; }
        }

        public bool EditingControlValueChanged
        {
            get { return m_blnValueChanged; }
            set { m_blnValueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            // Tells the grid the cell is dirty so the picked date is committed to the cell.
            m_blnValueChanged = true;
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
    }
}
