using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LANVATIA.Sync_BioStarLogEntries
{
    /// <summary>
    /// Maps each LANVATIA custom field to the BioStar user field that the BioStar sync copies into
    /// it (tblLanvatiaCustomFieldBioStarField). A field set to "None" is not mapped.
    /// </summary>
    public partial class ucBioStarSyncSetup : UserControl
    {
        public event Action Closed;

        private int m_intNoneBioStarFieldID;

        public ucBioStarSyncSetup()
        {
            InitializeComponent();
            // Under Mono the first BindingContext made in a form rebinds its grids, which ends the
            // edit that asked for it: the screen has its own before the first drop-down opens.
            BindingContext = new BindingContext();
            LoadFields();
        }

        private void LoadFields()
        {
            CAccess objBioStarFields = new CAccess();
            objBioStarFields.ExecuteSelect("SELECT * FROM tblBioStarField ORDER BY BioStarFieldID");
            DataTable dtBioStarFields = objBioStarFields.GetDataTable();
            m_intNoneBioStarFieldID = (int)dtBioStarFields.Select("Description = 'None'")[0]["BioStarFieldID"];
            colBioStarField.DataSource = dtBioStarFields;
            colBioStarField.DisplayMember = "Description";
            colBioStarField.ValueMember = "BioStarFieldID";

            CLanvatiaCustomFieldBioStarFieldList lstLinks = new CLanvatiaCustomFieldBioStarFieldList();
            CAccess objCustomFields = new CAccess();
            objCustomFields.ExecuteSelect("SELECT * FROM tblLanvatiaCustomField ORDER BY LanvatiaCustomFieldID");
            foreach (DataRow dr in objCustomFields.GetDataTable().Rows)
            {
                int intLanvatiaCustomFieldID = (int)dr["LanvatiaCustomFieldID"];
                CLanvatiaCustomFieldBioStarField objLink = lstLinks.FirstOrDefault(x => x.LanvatiaCustomFieldID == intLanvatiaCustomFieldID);
                int intRow = dgvFields.Rows.Add(dr["Name"].ToString(), objLink == null ? m_intNoneBioStarFieldID : objLink.BioStarFieldID);
                dgvFields.Rows[intRow].Tag = intLanvatiaCustomFieldID;
            }
        }

        /// <summary>
        /// Under Mono the combo box cell shows its BioStarFieldID rather than the field's description.
        /// </summary>
        private void dgvFields_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataRow drField = GetBioStarField("BioStarFieldID", e.Value);
            if (e.ColumnIndex == colBioStarField.Index && drField != null)
            {
                e.Value = drField["Description"];
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Under Mono the drop-down opens on its first field, not on the cell's.
        /// </summary>
        private void dgvFields_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ((ComboBox)e.Control).SelectedValue = dgvFields.CurrentCell.Value;
        }

        /// <summary>
        /// Under Mono leaving an edited cell gives it the picked field's description, which is no
        /// BioStarFieldID and so is refused: the cell takes the field's ID instead.
        /// </summary>
        private void dgvFields_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            DataRow drField = dgvFields.EditingControl == null ? null : GetBioStarField("Description", dgvFields.EditingControl.Text);
            if (drField != null)
            {
                dgvFields.CurrentCell.Value = drField["BioStarFieldID"];
                dgvFields.CancelEdit();
            }
        }

        private DataRow GetBioStarField(string strColumn, object objValue)
        {
            return ((DataTable)colBioStarField.DataSource).Rows.Cast<DataRow>().FirstOrDefault(x => x[strColumn].ToString() == Convert.ToString(objValue));
        }

        /// <summary>
        /// Replaces all mappings with the ones chosen in the grid, then closes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            dgvFields.EndEdit();
            foreach (CLanvatiaCustomFieldBioStarField objLink in new CLanvatiaCustomFieldBioStarFieldList())
            {
                objLink.Delete();
            }

            foreach (DataGridViewRow row in dgvFields.Rows)
            {
                int intBioStarFieldID = Convert.ToInt32(row.Cells[colBioStarField.Index].Value);
                if (intBioStarFieldID != m_intNoneBioStarFieldID)
                {
                    new CLanvatiaCustomFieldBioStarField((int)row.Tag, intBioStarFieldID).Save();
                }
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
