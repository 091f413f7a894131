using System.Windows.Forms;

namespace LANVATIA.Sync
{
    /// <summary>
    /// Writes the employees' mapped field values into the VIP payroll company databases.
    /// (Shell: the sync itself comes with the VIP sync work, issue #9.)
    /// </summary>
    public partial class frmVIPSync : Form
    {
        public frmVIPSync()
        {
        }
    }
}
