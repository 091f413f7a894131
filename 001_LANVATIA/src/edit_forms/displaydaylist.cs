using System;
using System.Windows.Forms;

namespace LANVATIA.edit_forms
{
    /// <summary>
    /// Shows a day list (the text of the day-list file loaded into a shift or export column) read
    /// only, under the given title.
    /// </summary>
    public partial class displaydaylist : Form
    {
        public displaydaylist(string strTitle, string strDayList)
        {
            InitializeComponent();
            this.Text = strTitle;
            txtDayList.Text = strDayList ?? "";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
