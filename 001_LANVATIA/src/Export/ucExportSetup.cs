using System;
using System.Windows.Forms;

namespace LANVATIA.Export
{
    /// <summary>
    /// Export settings: which BioStar custom field (TB_USER_CUSTOMINFO.sFieldValue1 to 20) holds
    /// the employee ID that ucExport matches to put names on the printed export. The setting
    /// BioStarField_SelectedEmployeeId keeps the field's number.
    /// </summary>
    public partial class ucExportSetup : UserControl
    {
        public event Action Saved;
        public event Action Cancelled;

        public ucExportSetup()
        {
            InitializeComponent();
            for (int i = 1; i <= 20; i++)
            {
                cbEmployeeIdField.Items.Add("CustomField" + i);
            }
            cbEmployeeIdField.SelectedItem = "CustomField" + CSetting.GetValue("BioStarField_SelectedEmployeeId");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cbEmployeeIdField.SelectedItem != null)
                CSetting.SetValue("BioStarField_SelectedEmployeeId", cbEmployeeIdField.SelectedItem.ToString().Replace("CustomField", ""));
            if (Saved != null)
                Saved();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (Cancelled != null)
                Cancelled();
        }
    }
}
