using System.Data;
using System.Windows.Forms;

namespace LANVATIA.Sync
{
    /// <summary>
    /// Shows a DataTable in a grid.
    /// </summary>
    public partial class frmShowDataTable : Form
    {
        public frmShowDataTable(DataTable dt)
        {
            InitializeComponent();
            dgvData.DataSource = dt;
        }
    }
}
