/*
 * Opens a dialog around one of two editing controls, picked by the EditType passed in. The dialog
 * closes when the control raises its Saved or Closed event, and it is sized to the control's
 * designed size.
 */
using System;
using System.Windows.Forms;

namespace LANVATIA.Sync_BioStarLogEntries
{
    /// <summary>
    /// A dialog that hosts one editing screen, chosen by EditType, and closes when that screen is
    /// saved or closed.
    /// </summary>
    public partial class frmEditUC : Form
    {
        public enum EditType
        {
            CompanyDetails,
            BiostarSyncSetup
        }

        public frmEditUC(EditType type)
        {
            InitializeComponent();

            UserControl ctrl;
            if (type == EditType.CompanyDetails)
            {
                LANVATIA.edit_forms.ucCompanyDetails ucCompany = new LANVATIA.edit_forms.ucCompanyDetails();
                ucCompany.Saved += delegate() { this.Close(); };
                ucCompany.Closed += delegate() { this.Close(); };
                ctrl = ucCompany;
                this.Text = "Company Details";
            }
            else
            {
                ucBioStarSyncSetup ucSetup = new ucBioStarSyncSetup();
                // Only Closed is hooked here, because this control's own Save button raises Closed
                // once it has saved.
                ucSetup.Closed += delegate() { this.Close(); };
                ctrl = ucSetup;
                this.Text = "BioStar Sync Setup";
            }
            // The size is read before docking, so the dialog opens at the control's designed size,
            // for example 500 by 403 for the BioStar setup screen.
            this.ClientSize = ctrl.Size;
            ctrl.Dock = DockStyle.Fill;
            this.Controls.Add(ctrl);
        }
    }
}
