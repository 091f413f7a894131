using System;
using System.Windows.Forms;

namespace LANVATIA.General
{
    /// <summary>
    /// The splash shown at each start. While it is up it brings the database to the current
    /// schema, then closes itself.
    /// </summary>
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
        }

        private void frmAbout_Shown(object sender, EventArgs e)
        {
            this.Refresh();
            try
            {
                LANVATIA.General.Updates.BaseSchema.UpdateDatabase();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error updating the database. " + ex.Message, "Database Update");
            }
            this.Close();
        }
    }
}
