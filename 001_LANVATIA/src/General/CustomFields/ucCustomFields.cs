/*
 * Fills the BioStar field choices first, then lists the custom fields by reading each one's links.
 * Adding a field saves it, saves a link only for a real BioStar choice, then rebuilds the list
 * from the database. Close only raises Closed, so hiding or removing the control is up to whoever
 * subscribes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LANVATIA.General.CustomFields
{
    /// <summary>
    /// Lists the employee custom fields (tblLanvatiaCustomField) with the BioStar field that feeds
    /// each, and adds new fields, optionally linked to a BioStar field.
    /// </summary>
    public partial class ucCustomFields : UserControl
    {
        public event Action Closed;

        public ucCustomFields()
        {
            InitializeComponent();

            CAccess objBioStarFields = new CAccess();
            objBioStarFields.ExecuteSelect("SELECT * FROM tblBioStarField ORDER BY BioStarFieldID");
            for (int i = 0; i < objBioStarFields.RowCount; i++)
            {
                CBioStarField objBioStarField = new CBioStarField();
                objBioStarField.Load(objBioStarFields.GetDataTable(), i);
                cbBioStarField.Items.Add(objBioStarField);
                // If several rows are described "None", the last one stays selected; if none is,
                // SelectedItem stays null until the user picks one.
                if (objBioStarField.Description == "None")
                    cbBioStarField.SelectedItem = objBioStarField;
            }
            LoadFields();
        }

        private void LoadFields()
        {
            lvFields.Items.Clear();
            CAccess objFields = new CAccess();
            objFields.ExecuteSelect("SELECT * FROM tblLanvatiaCustomField ORDER BY LanvatiaCustomFieldID");
            for (int i = 0; i < objFields.RowCount; i++)
            {
                CLanvatiaCustomField objField = new CLanvatiaCustomField();
                objField.Load(objFields.GetDataTable(), i);
                CLanvatiaCustomFieldBioStarFieldList lstLinks = new CLanvatiaCustomFieldBioStarFieldList(CLanvatiaCustomFieldBioStarFieldList.FilterBy.LanvatiaCustomField, objField.LanvatiaCustomFieldID);

                ListViewItem item = lvFields.Items.Add(objField.Name);
                // Only the first link is shown, and a field with no link gets an empty cell.
                item.SubItems.Add(lstLinks.Count > 0 ? lstLinks[0].BioStarField.Description : "");
                item.Tag = objField;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name adds nothing.
            if (txtName.Text.Trim() == "")
                return;

            CLanvatiaCustomField objField = new CLanvatiaCustomField();
            objField.Name = txtName.Text.Trim();
            objField.IsFixed = false;
            // The new field goes after every listed one: with 3 rows shown, it gets DisplayIndex
            // 3.
            objField.DisplayIndex = lvFields.Items.Count;
            objField.Save();

            // The link below uses objField.LanvatiaCustomFieldID, which is read only after the
            // Save above.
            CBioStarField objBioStarField = cbBioStarField.SelectedItem as CBioStarField;
            if (objBioStarField != null && objBioStarField.Description != "None")
                new CLanvatiaCustomFieldBioStarField(objField.LanvatiaCustomFieldID, objBioStarField.BioStarFieldID).Save();

            txtName.Text = "";
            // The list is rebuilt from the database, so the new row shows its saved link.
            LoadFields();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // With no subscriber, Close does nothing.
            if (Closed != null)
                Closed();
        }
    }
}
