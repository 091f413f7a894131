/*
 * Builds an hours-per-employee report from the log entries held by ucReportData, shows it in a
 * grid, and passes it to a ucPrinting control for preview, printing and CSV export. BuildReport
 * sets the table's columns from a literal SQL select, adds one row per employee through AddRow,
 * and stores the table and its header values under key 0 in the two dictionaries. The grid is then
 * bound, and dgvExportView_DataBindingComplete aligns the numeric columns and hands the table to
 * printReport. For preview and print, a completion handler is subscribed before data is requested,
 * and it removes itself when it runs. The column lists and dictionaries are rebuilt on each
 * BuildReport and read afterwards by AddRow, the binding handler and printing.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LANVATIA.Reports;
using LANVATIA.Class;
using LANVATIA.Class.Reporting;
using Global = LANVATIA.Class.Global;

namespace LANVATIA.Reports
{
    public partial class TransactionExport : UserControl
    {
        /// <summary>
        /// Created anew by each BuildReport, so it stays null until the first report is built.
        /// btnExport_Click checks for that.
        /// </summary>
        CAccess                                                     m_objReport;
        /// <summary>
        /// Taken from Global.ActiveScreens when the control is constructed. Adding it to the
        /// Settings tab gives it this control as its WinForms parent.
        /// </summary>
        ucReportData                                                ucReportData                = Global.ActiveScreens.ucReportData;
        /// <summary>
        /// Shift names found on the employees' ReportUser objects. They decide which shift cells
        /// AddRow initialises and which grid columns are right-aligned.
        /// </summary>
        List<string>                                                lstReportShfitList;
        List<string>                                                lstReportOvertimeList;
        /// <summary>
        /// Put in front of each overtime value to form its column name. BuildReport, AddRow and the
        /// binding handler must all use the same prefix so the names match.
        /// </summary>
        string                                                      m_sOvertimePrefix           = "O/Time ";
        /// <summary>
        /// Both dictionaries use key 0 only and are passed whole to the print and preview calls.
        /// </summary>
        Dictionary<int, DataTable>                                  dictUserDataTables          = new Dictionary<int, DataTable>();
        Dictionary<int, Dictionary<string, string>>                 dictUserDataKeyValues       = new Dictionary<int, Dictionary<string, string>>();
           
        ucPrinting printReport;


        public TransactionExport()
        {
            InitializeComponent();
            // Opens on the third tab, "Print Report".
            tcMain.SelectedIndex = 2;

            //Add User Control with threaded work, select main report controls
            tcMain.TabPages[0].Controls.Clear();
            tcMain.TabPages[0].Controls.Add(ucReportData);
            ucReportData.Dock           = DockStyle.Fill;
            
            printReport                 = new ucPrinting();
            printReport.UpdateColumns(GetColumnArray());

            tpPrinting.Controls.Clear();
            tpPrinting.Controls.Add(printReport);
            printReport.Dock            = DockStyle.Fill;
      
            // When the user asks for the report, the table is rebuilt and the grid is rebound to
            // this control's property. The Report tab is then shown. Any exception ends in a
            // message box.
            ucReportData.BuildReport    += delegate
            {
                try
                {
                    BuildReport();
                    dgvExportView.DataBindings.Clear();
                    dgvExportView.DataBindings.Add(new Binding("DataSource", this, "ReportDatatable"));
                    dgvExportView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvExportView_DataBindingComplete);
                    tcMain.SelectedIndex = 1;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("An error as occurred. Please report this to Dalnonix: " + ex.Message);
                }
            };

            printReport.ExecutePreviewReport += delegate
            {
                try
                {
                    //To get the data in the right format as on the screen, the data must first be .
                    printReport.ShowBusy = true;
                    // The handler is subscribed before SelectData is called so the completion
                    // event is caught. The handler unsubscribes itself, so it runs once per
                    // request.
                    ucReportData.SelectDataCompleted += new System.Action(ucReportData_SelectDataCompleted);
                    printReport.SyncReportDataAndPrintData(ucReportData);
                    ucReportData.SelectData(null);
                }
                catch ( Exception ex)
                {
                    MessageBox.Show("An error as occurred. Please report this to Dalnonix: " + ex.Message);
                }
            };

              printReport.ExecutePrint    += delegate
              {
                  try
                  {
                      //To get the data in the right format as on the screen, the data must first be .
                      printReport.ShowBusy = true;
                      // Same order as the preview path, but the completion handler prints instead
                      // of previewing.
                      ucReportData.SelectDataCompleted += new System.Action(ucReportData_SelectDataCompletedForPrinting);
                      printReport.SyncReportDataAndPrintData(ucReportData);
                      ucReportData.SelectData(null);
                  }
                  catch (Exception ex)
                  {
                      MessageBox.Show("An error as occurred. Please report this to Dalnonix: " + ex.Message);
                  }
              };
        }

        /// <summary>
        /// Called when background thread from report control has finished retreiving data from server
        /// </summary>
        void ucReportData_SelectDataCompletedForPrinting()
        {
            //Remove delegate
            ucReportData.SelectDataCompleted -= ucReportData_SelectDataCompletedForPrinting;

            //Layout data as normal
            BuildReport();
            // The grid is rebound so the screen shows the same data that is about to be printed.
            dgvExportView.DataBindings.Clear();
            dgvExportView.DataBindings.Add(new Binding("DataSource", this, "ReportDatatable"));
            dgvExportView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvExportView_DataBindingComplete);

            //Print current data in the memory
            printReport.PrintCurrentDocument("Transaction Report", dictUserDataTables, dictUserDataKeyValues, null);
        }

        /// <summary>
        /// Called when background thread from report control has finished retreiving data from server
        /// </summary>
        void ucReportData_SelectDataCompleted()
        {
            //Remove delegate
            ucReportData.SelectDataCompleted -= ucReportData_SelectDataCompleted;

            //Layout data as normal
            BuildReport();
            dgvExportView.DataBindings.Clear();
            dgvExportView.DataBindings.Add(new Binding("DataSource", this, "ReportDatatable"));
            dgvExportView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvExportView_DataBindingComplete);

            //Preview current data in the memory
            printReport.PreviewReport("Employee Summary", dictUserDataTables, dictUserDataKeyValues, null);
        }

        /// <summary>
        /// Needs ucReportData.myLogEntries to be filled already. Column names come from its
        /// ShiftList and OvertimeList, but AddRow fills shift cells only for names found on each
        /// employee's ReportUser.
        /// </summary>
        public void BuildReport()
        {
            m_objReport = new CAccess();
            lstReportShfitList          = new List<string>();
            lstReportOvertimeList       = new List<string>();

            dictUserDataTables.Clear();
            dictUserDataKeyValues.Clear();

            string sShiftAndOvertimeColums = "";
            // Brackets in names are doubled inside the quoted identifier. For example, a shift
            // named "A]B" becomes the column [A]]B].
            foreach (string shiftName in ucReportData.myLogEntries.ShiftList)
            {
                sShiftAndOvertimeColums += "\r\n'0.00' As [" + shiftName.Replace("]", "]]") + "], ";
            }

            foreach (string overtimeValue in ucReportData.myLogEntries.OvertimeList)
            {
                if (!lstReportOvertimeList.Contains(overtimeValue))
                {
                    lstReportOvertimeList.Add(overtimeValue);
                }

                // An overtime value of "1.5" gives the column [O/Time 1.5]. The list skips
                // repeats, but this line runs for every value in OvertimeList.
                sShiftAndOvertimeColums += "\r\n'0.00' As [" + (m_sOvertimePrefix + overtimeValue).Replace("]", "]]") + "], ";
            }

            // The select has no FROM clause, so it returns one row of placeholder literals. Only
            // its column layout is used.
            string sSqlSelect = "select\r\n" +
                "'' As [Code],\r\n" +
                "'' As [Name], \r\n" +
                "'' As [Department],\r\n" + sShiftAndOvertimeColums;
            sSqlSelect += "'' As [SickLeave],\r\n" +
                          "'' As [MonthlyLeave],\r\n " +
                          "'' As [AnnualLeave]," +
                                    "\r\n'0.00' As [Total]\r\n";

            m_objReport.ExecuteSelect(sSqlSelect);
            // Removes the placeholder row before the employee rows are added.
            ReportDataTable.Rows.Clear();
            CGroupAllocationList myGroupUsers = new CGroupAllocationList();

            // 0 is passed when no department filter applies.
            int nDepartmentID = 0;

            if (ucReportData.SelectDepartment)
            {
                if (ucReportData.SelectedLanvatiaDepartment != null)
                {
                    nDepartmentID = ucReportData.SelectedLanvatiaDepartment.LanvatiaDepartmentID;
                }
            }

            CLanvatiaEmployeeList lstEmps = null;
            if (ucReportData.SelectEmployee)
            {
                lstEmps = new CLanvatiaEmployeeList(false);
                lstEmps.Add(ucReportData.SelectedEmployee);
            }
            else
                lstEmps = Global.g_GlobalData.GetDistinctEmployeeList(nDepartmentID, new DateTime(ucReportData.DateStart.Year, ucReportData.DateStart.Month, ucReportData.DateStart.Day, Int32.Parse(ucReportData.StartHour), Int32.Parse(ucReportData.StartMinute), 0), new DateTime(ucReportData.DateEnd.Year, ucReportData.DateEnd.Month, ucReportData.DateEnd.Day, Int32.Parse(ucReportData.EndHour), Int32.Parse(ucReportData.EndMinute), 0), 0);

            foreach (CLanvatiaEmployee employee in lstEmps)
            {
                ReportUser ru = ucReportData.myLogEntries.UserReportList.FirstOrDefault(x => x.LanvatiaEmployee.LanvatiaEmployeeID == employee.LanvatiaEmployeeID);
                if (ru == null)
                {
                    // Employees with no entry in UserReportList still get a row, built from a new
                    // ReportUser over the selected date range.
                    ru = new ReportUser(employee.LanvatiaEmployeeID, ucReportData.DateStart, ucReportData.DateEnd);
                }

                foreach (string shiftName in ru.ShiftList)
                {
                    if (!lstReportShfitList.Contains(shiftName))
                    {
                        lstReportShfitList.Add(shiftName);
                    }
                }

                AddRow(ru, ReportDataTable);
            }

            dictUserDataTables.Add(0, ReportDataTable);
            dictUserDataKeyValues.Add(0, new Dictionary<string, string>());

            // The header values come from printReport's selections, not ucReportData's. "All" is
            // used when nothing is selected.
            string sDepartment = "All";
            if (printReport.SelectedDepartment != null)
            {
                sDepartment = printReport.SelectedDepartment.DisplayName.ToString();
            }

            string sEmployee = "All";
            if (printReport.SelectedEmployee != null)
            {
                sEmployee = printReport.SelectedEmployee.FirstnameAndSurname.ToString();
            }

            dictUserDataKeyValues[0].Add("Department",  sDepartment);
            dictUserDataKeyValues[0].Add("Employee",    sEmployee);
            dictUserDataKeyValues[0].Add("Date",        printReport.DateStart.ToShortDateString() + " - " + printReport.DateEnd.ToShortDateString());

        }

        void dgvExportView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // The print control's CSV export gets the same table that the grid is bound to.
            printReport.DataTableForCSVExport   = ReportDataTable;
            foreach(string shiftName in lstReportShfitList)
            {
                // Looks up the columns by the same names BuildReport gave them, so the names must
                // match exactly.
                dgvExportView.Columns[shiftName].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            foreach(string overtimeValue in lstReportOvertimeList)
            {
                dgvExportView.Columns[m_sOvertimePrefix + overtimeValue].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            dgvExportView.Columns["Total"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvExportView.Columns["Name"].Width = 200;
        }

        /// <summary>
        /// If ru.LanvatiaEmployee is null, an empty new row is still added, with no values filled
        /// in.
        /// </summary>
        private void AddRow(ReportUser ru, DataTable dtAddToThisOne)
        {
            DataRow dr = dtAddToThisOne.NewRow();
            if (ru.LanvatiaEmployee != null)
            {
                dr["Code"]          = ru.LanvatiaEmployee.ClockSystemCode;
                dr["Name"]          = ru.LanvatiaEmployee.FirstnameAndSurname;
                // The department shown is the one active now, not during the report period.
                if (ru.LanvatiaEmployee.ActiveDepartmentAtDate(DateTime.Now) != null)
                {
                    dr["Department"]    = ru.LanvatiaEmployee.ActiveDepartmentAtDate(DateTime.Now).DisplayName;
                }
                else
                {
                    dr["Department"]    = "N/A";
                }

                double dTotalHours = 0;

                try
                {
                    // An assignment to a column name that is not in the table throws. The empty
                    // catch then leaves the remaining shift cells as they were.
                    foreach (string shiftName in lstReportShfitList)
                    {
                        // Cells start at "0:00" so AddTwoTimes has a time string to add to.
                        dr[shiftName] = "0:00";
                    }
                }
                catch
                {
                }

                foreach (string overtimeValue in lstReportOvertimeList)
                {
                    dr[m_sOvertimePrefix + overtimeValue ] = "0:00";
                }

                // Missing leave keys count as 0. A value of 7.5 is written as "7.50".
                dr["SickLeave"]     = (ru.LeaveValues.ContainsKey(8)    ? ru.LeaveValues[8]     : 0.0).ToString("f2");
                dr["MonthlyLeave"]  = (ru.LeaveValues.ContainsKey(10)   ? ru.LeaveValues[10]    : 0.0).ToString("f2");
                dr["AnnualLeave"]   = (ru.LeaveValues.ContainsKey(9)    ? ru.LeaveValues[9]     : 0.0).ToString("f2");

                // Leave values are added to the total as they are, while shift and overtime values
                // are divided by 60 first.
                dTotalHours += ru.LeaveValues.ContainsKey(8) ? ru.LeaveValues[8] : 0.0;
                dTotalHours += ru.LeaveValues.ContainsKey(10) ? ru.LeaveValues[10] : 0.0;
                dTotalHours += ru.LeaveValues.ContainsKey(9) ? ru.LeaveValues[9] : 0.0;

                foreach (CShift shift in ru.ShiftObjects)
                {
                    double dHours = 0;
                    try
                    {
                        // Minutes are turned into decimal hours: 450 becomes 7.5. The value is
                        // converted to a time string and added to the cell's current value. If any
                        // step throws, this shift is skipped and not counted in the total.
                        dHours = (double)ru.GetShiftTotalWihtoutOvertime(shift) / 60.0;       
                        string sNewTotal = Global.g_GlobalData.AddTwoTimes(dr[shift.Name].ToString(), Global.g_GlobalData.ConvertDecimalToHours(dHours));
                        // An empty sum is stored as "0.00".
                        dr[shift.Name] = (sNewTotal != "" ? sNewTotal : "0.00");
                        dTotalHours += dHours;
                    }
                    catch
                    {

                    }
                }

                foreach (KeyValuePair<double, double> kvpOvertimeValue in ru.OvertimeValues)
                {
                    // The double key is formatted with ToString, so it must give the same text as
                    // the OvertimeList value used for the column. This loop has no try, so a key
                    // without a matching column throws out of AddRow.
                    string sOvertimeKey = m_sOvertimePrefix + kvpOvertimeValue.Key.ToString();
                    string sValue       = dr[sOvertimeKey].ToString();
                    if (sValue == "")
                    {
                        // An empty cell is treated as zero before adding.
                        sValue = "0:0";
                    }

                    dr[sOvertimeKey]    = Global.g_GlobalData.AddTwoTimes(sValue, Global.g_GlobalData.ConvertDecimalToHours(kvpOvertimeValue.Value / 60.0));

                    dTotalHours         = dTotalHours + kvpOvertimeValue.Value / 60.0;
                }

                // The total of leave, shift and overtime decimal hours is converted to a time
                // string.
                dr["Total"]         = Global.g_GlobalData.ConvertDecimalToHours(dTotalHours);
            }
            dtAddToThisOne.Rows.Add(dr);
        }

        /// <summary>
        /// Reads from whatever m_objReport is set to, so it throws a NullReferenceException before
        /// the first BuildReport. Grid binding, printing and export all go through it.
        /// </summary>
        public DataTable ReportDataTable
        {
            get
            {
                return m_objReport.GetDataTable();
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (m_objReport == null)
                return;
            // Exports the current table through ExportDataTable.
            ExportDataTable.ExportFile(this.ReportDataTable);
        }

        /// <summary>
        /// Passed to printReport in the constructor, before any report exists. Because of that it
        /// holds only the fixed leave and total columns, and no shift or overtime columns.
        /// </summary>
        public List<string> GetColumnArray()
        {
            List<string> lstColumns     = new List<string>()
                                        {
                                                "SickLeave",
                                                "MonthlyLeave",
                                                "AnnualLeave",
                                                "Total"  
                                        };

            return lstColumns;
        }
        SaveFileDialog sfd;
    }
}
