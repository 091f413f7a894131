using System.Windows.Forms;

namespace LANVATIA.General
{
    /// <summary>
    /// The modal "please wait" form shown while a background worker runs. Its caller closes it when
    /// the work is done.
    /// </summary>
    public partial class frmBusy : Form
    {
        public frmBusy()
        {
            InitializeComponent();
        }

        /// <summary>What the work is doing now</summary>
        public string Progress
        {
            set { lblProgress.Text = value; }
        }
    }
}
