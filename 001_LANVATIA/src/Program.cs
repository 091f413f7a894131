using System;
using System.Windows.Forms;

namespace LANVATIA
{
    static class Program
    {
        /// <summary>
        /// The program starts with the main form, which probes the database, shows the splash,
        /// runs the licence check and asks for a login.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
