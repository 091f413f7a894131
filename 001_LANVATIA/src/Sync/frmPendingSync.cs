using System;
using System.Windows.Forms;

namespace LANVATIA.Sync
{
    /// <summary>
    /// Asks whether the scheduled VIP payroll sync should run now. The caller decides what Yes and
    /// No do and closes the form through CloseMe.
    /// </summary>
    public partial class frmPendingSync : Form
    {
        public event Action Yes;
        public event Action No;

        public frmPendingSync()
        {
            InitializeComponent();
        }

        /// <summary>Closes the form, from any thread</summary>
        public void CloseMe()
        {
            if (this.InvokeRequired)
                this.Invoke(new Action(this.Close));
            else
                this.Close();
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            if (Yes != null)
                Yes();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            if (No != null)
                No();
        }
    }
}
