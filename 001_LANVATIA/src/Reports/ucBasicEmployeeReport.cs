/*
 * Builds a per-employee daily attendance report. Each day gets up to four In/Out pairs, a leave,
 * absent or off-day marker, and a total in hours, and each employee can get a total row. Report
 * settings come from the shared ucReportData control, which is placed on the Settings tab. Its
 * BuildReport event and the printing control's preview and print events all end in BuildReport.
 * BuildReport may run an ExportBuilder first, and then CompleteReport fills one table for the grid
 * plus per-employee tables and header values in the three dictionaries. DisplayReport passes these
 * to ucPrinting, and the shared PREVIEW flag decides whether it previews or prints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using LANVATIA.Class.Reporting;
using LANVATIA.Class.CustomEntities;
using LANVATIA.Export;
using LANVATIA.Class.Global;
using LANVATIA.Class;
using System.Linq;


namespace LANVATIA.Reports
{
	public partial class ucBasicEmployeeReport : UserControl
	{
		/// <summary>
		/// Holds the report output whose table is ReportDataTable. It stays null until
		/// CompleteReport first runs, which btnExport_Click checks.
		/// </summary>
		private CAccess m_objReport;
		private CGroupAllocationList gal;
		private List<string> lstReportShfitList;
		private List<string> lstReportOvertimeList;
		/// <summary>
		/// Reloaded for every newly seen employee in CompleteReport.
		/// </summary>
		private CReportCustomFieldList lstReportCustField;
		private ucPrinting printReport;
		/// <summary>
		/// Set only inside an ExportBuilder's Completed callback. CompleteReport reads it when
		/// export batch values are shown.
		/// </summary>
		private ExportBuilder m_ExportBuilder = null;

		/// <summary>
		/// Each read goes through m_objReport, so reading it before CompleteReport has created
		/// m_objReport throws NullReferenceException.
		/// </summary>
		public DataTable ReportDataTable
		{
			get { return m_objReport.GetDataTable(); }
		}


		/// <summary>
		/// Filled with leave results by CompleteReport and scanned row by row in isOnLeave.
		/// </summary>
		CAccess objLeave = new CAccess();
		private string m_sOvertimePrefix = "O/Time ";
		/// <summary>
		/// One shared instance. Adding it to the Settings tab in the constructor makes this control
		/// its parent.
		/// </summary>
		private LANVATIA.Reports.ucReportData ucReportData = LANVATIA.Class.Global.ActiveScreens.ucReportData;
		private DataGridViewCellStyle styleTotal = new DataGridViewCellStyle();


		private BackgroundWorker bw_BuildForPrinting = new BackgroundWorker();

		/// <summary>
		/// Chooses preview or print in DisplayReport. The Build Report path sets it to preview
		/// before building.
		/// </summary>
		bool PREVIEW = true;

		/// <summary>
		/// Wires three entry points (Build Report, preview and print) that all lead to BuildReport.
		/// Only the preview and print paths reload data through SelectData first.
		/// </summary>
		public ucBasicEmployeeReport()
		{
			InitializeComponent();

			tcMain.SelectedIndex = 2; //view report first so headers get printed first

            // Replaces whatever the Settings tab held with the shared report-settings control.
            tcMain.TabPages[0].Controls.Clear();
            tcMain.TabPages[0].Controls.Add(ucReportData);
            ucReportData.Dock = DockStyle.Fill;

			// The printing control gets the single extra column "Total Time". A saved setting
			// restores its export-batch checkbox, and that value must be "True" or "False" for
			// bool.Parse.
			printReport = new ucPrinting();
			printReport.UpdateColumns(GetColumnArray());
			printReport.SetForBasicReports();
			if (!String.IsNullOrEmpty(CSetting.GetValue("EmployeeReport_ShowExportBatchValues")))
			{
				printReport.ShowExportBatchValues = bool.Parse(CSetting.GetValue("EmployeeReport_ShowExportBatchValues"));
			}
			tpPrinting.Controls.Clear();
			tpPrinting.Controls.Add(printReport);
			printReport.Dock = DockStyle.Fill;

            // Builds the report, binds the grid to this control's report table by property name,
            // then switches to the Report tab (index 1).
            ucReportData.BuildReport += new Action(() =>
            {
                try
                {
                    PREVIEW = true;
                    BuildReport();
                    dgvExportView.DataBindings.Clear();
                    dgvExportView.DataBindings.Add(new Binding("DataSource", this, "ReportDatatable"));
                    dgvExportView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvExportView_DataBindingComplete);

                    tcMain.SelectedIndex = 1;
                    tcMain.SelectedIndex = 1;
                }
                catch (Exception ex) { MessageBox.Show("An error as occurred. Please report this to Dalnonix: " + ex.Message); }
            });

			// The completion handler is attached before SelectData runs so that it sees the
			// finished selection. It removes itself when called, so each preview click builds
			// once.
			printReport.ExecutePreviewReport += new Action(() =>
			   {
                   try
                   {
                       CSetting.SetValue("EmployeeReport_ShowExportBatchValues", printReport.ShowExportBatchValues.ToString());
                       printReport.ShowBusy = true;
                       ucReportData.SelectDataCompleted += ucReportData_SelectDataCompleted;
                       printReport.SyncReportDataAndPrintData(ucReportData);
                       ucReportData.SelectData(null);
                   }
                   catch (Exception ex) { MessageBox.Show("An error as occurred. Please report this to Dalnonix: " + ex.Message); }
               });

			// Same sequence as preview, but the attached handler sets PREVIEW to false so
			// DisplayReport prints instead of previewing.
			printReport.ExecutePrint += new Action(() =>
			{
                try
                {
                    CSetting.SetValue("EmployeeReport_ShowExportBatchValues", printReport.ShowExportBatchValues.ToString());
                    printReport.ShowBusy = true;
                    ucReportData.SelectDataCompleted += ucReportData_SelectDataCompletedForPrinting;
                    printReport.SyncReportDataAndPrintData(ucReportData);
                    ucReportData.SelectData(null);
                }
                catch (Exception ex) { MessageBox.Show("An error as occurred. Please report this to Dalnonix: " + ex.Message); }
			});

		}

		/// <summary>
		/// Picks an export batch in three steps. First it uses the batch linked to the selected
		/// department. Next it walks back day by day from dtEnd to dtStart, for example the 3rd,
		/// then the 2nd, then the 1st, looking for the department the first report user was active
		/// in; the latest matching day wins. Last it uses the batch linked to department ID 0. If
		/// none is found it shows a message and returns null.
		/// </summary>
		private ExportBuilder BuildExportBuilder(DateTime dtStart, DateTime dtEnd)
		{
			CExportBatchList lstExportBatches = new CExportBatchList();
			CExportBatch objExportBatch = null;
			//Get it from the department
			if (ucReportData.SelectedLanvatiaDepartment != null)
			{
				objExportBatch = lstExportBatches.FirstOrDefault(x => x.ExportBatchLanvatiaDepartments.FirstOrDefault(x2 => x2.LanvatiaDepartmentID == ucReportData.SelectedLanvatiaDepartment.LanvatiaDepartmentID) != null);
			}

			//Get it from a departmetn the employee is assigned to
			try
			{
				// An exception in this step, for example from an empty UserReportList, is
				// swallowed, so the default-batch lookup below still runs.
				if (objExportBatch == null)
				{
					for (DateTime dtCurrent = dtEnd; dtCurrent.Date >= dtStart.Date; dtCurrent = dtCurrent.AddDays(-1))
					{
						objExportBatch = lstExportBatches.FirstOrDefault(x => x.ExportBatchLanvatiaDepartments.FirstOrDefault(x2 => x2.LanvatiaDepartmentID == ucReportData.UserReportList.FirstOrDefault().LanvatiaEmployee.ActiveDepartmentIDAtDate(dtCurrent)) != null);
						if (objExportBatch != null)
						{
							break;
						}
					}
				}
			}
			catch (Exception) { }

			//Get default batch
			if (objExportBatch == null)
			{
				objExportBatch = lstExportBatches.FirstOrDefault(x => x.ExportBatchLanvatiaDepartments.FirstOrDefault(x2 => x2.LanvatiaDepartmentID == 0) != null);
			}

			if (objExportBatch != null)
			{
                ExportBuilder eb = new ExportBuilder();
                // The report is finished from this callback, not by the caller. m_ExportBuilder
                // must be set before CompleteReport reads its user list.
                eb.Completed += () => { m_ExportBuilder = eb; CompleteReport(); };
                // The hour and minute strings must be numeric, or int.Parse throws
                // FormatException.
                eb.Execute(objExportBatch, int.Parse(ucReportData.StartHour), int.Parse(ucReportData.StartMinute), int.Parse(ucReportData.EndHour), int.Parse(ucReportData.EndMinute),
                     ucReportData.DateStart, ucReportData.DateEnd, ucReportData, "All");
                return eb;
			}
			else
			{
				MessageBox.Show("Could not find an export batch to use for this report.", "Export Batch Not Found");
			}
			return null;
		}

		/// <summary>
		/// One-shot print handler. It detaches before building so that a later SelectData does not
		/// print again.
		/// </summary>
		private void ucReportData_SelectDataCompletedForPrinting()
		{
			PREVIEW = false;
			ucReportData.SelectDataCompleted -= ucReportData_SelectDataCompletedForPrinting;
			BuildReport();
		}
		/// <summary>
		/// One-shot preview handler, detached for the same reason as the print handler above.
		/// </summary>
		private void ucReportData_SelectDataCompleted()
		{
			PREVIEW = true;
			ucReportData.SelectDataCompleted -= ucReportData_SelectDataCompleted;
			BuildReport();
		}

		/// <summary>
		/// Rounds the minutes up and formats them as hours and minutes. For example, 125.2 becomes
		/// 126, which gives "02:06". Hours are not capped at 24, so 1500 gives "25:00".
		/// </summary>
		private string GetTimeSpanString(double minutes)
		{
			TimeSpan ts = new TimeSpan(0, int.Parse(Math.Ceiling(minutes).ToString()), 0);
			return string.Format("{0:00}:{1:00}", (int)ts.TotalHours, ts.Minutes);
		}

		/// <summary>
		/// Rounds up to whole minutes and returns them as a double, for example 90.1 gives 91.
		/// </summary>
		private double GetTimeSpanInt(decimal minutes)
		{
			TimeSpan ts = new TimeSpan(0, int.Parse(Math.Ceiling(minutes).ToString()), 0);
			return ts.TotalMinutes;
		}

		private double GetTimeSpanInt(double minutes)
		{
			TimeSpan ts = new TimeSpan(0, int.Parse(Math.Ceiling(minutes).ToString()), 0);
			return ts.TotalMinutes;
		}

		/// <summary>
		/// Column widths are set by name. This needs the Code, Name, Department, Date and Total
		/// Time columns that CompleteReport's column SELECT defines.
		/// </summary>
		private void dgvExportView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			printReport.DataTableForCSVExport = ReportDataTable;
			styleTotal.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);

			dgvExportView.Columns["Code"].Width = 35;
			dgvExportView.Columns["Name"].Width = 180;
			dgvExportView.Columns["Department"].Width = 100;
			dgvExportView.Columns["Date"].Width = 150;
			dgvExportView.Columns["Total Time"].Width = 80;
		}

		/// <summary>
		/// Nothing is exported until a report has been built.
		/// </summary>
		private void btnExport_Click(object sender, EventArgs e)
		{
			if (m_objReport == null)
				return;
			ExportDataTable.ExportFile(ReportDataTable);
		}


		/// <summary>
		/// Scans the loaded leave rows in order. A row matches when its LoggedTime equals the given
		/// date at midnight and its user ID matches as text. The first matching row with code 8, 9
		/// or 10 decides the label, and an empty string means no match.
		/// </summary>
		private string isOnLeave(int UserId, DateTime dtDate)
		{

			for (int i = 0; i < this.objLeave.RowCount; i++)
			{
				if (DateTime.Parse(this.objLeave.GetCellValue(i, "LoggedTime")) == DateTime.Parse(dtDate.ToShortDateString()) && this.objLeave.GetCellValue(i, "nUserIdn").ToString() == UserId.ToString())
				{
					if (this.objLeave.GetCellValue(i, "nTAResult") == "8")
					{
						return "Sick Leave";
					}
					else if (this.objLeave.GetCellValue(i, "nTAResult") == "9")
					{
						return "Annual Leave";
					}
					else if (this.objLeave.GetCellValue(i, "nTAResult") == "10")
					{
						return "Monthly Leave";
					}
				}
			}
			return "";

		}



		private void ppcMain_Click(object sender, EventArgs e)
		{
		}


		/// <summary>
		/// These column names are passed to the printing control in the constructor.
		/// </summary>
		public List<string> GetColumnArray()
		{
			return new List<string>() { "Total Time" };
		}


		/// <summary>
		/// With export batch values on, CompleteReport runs from the ExportBuilder's Completed
		/// event. If no batch exists, it runs here at once instead. With the option off, it also
		/// runs at once.
		/// </summary>
		private void BuildReport()
		{
            if (printReport.ShowExportBatchValues)
            {
                ExportBuilder eb = BuildExportBuilder(ucReportData.DateStart, ucReportData.DateEnd);
                if (eb == null)
                {
                    CompleteReport();
                }
            }
            else
            {
                CompleteReport();
            }
		}

		/// <summary>
		/// Keyed by employee ID. The first holds each employee's daily rows, the second holds
		/// custom header titles mapped to values, and the third holds export column names mapped to
		/// display values. CompleteReport clears all three at its start.
		/// </summary>
		Dictionary<int, DataTable> dictUserDataTables = new Dictionary<int, DataTable>();
        Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues = new Dictionary<int, Dictionary<string, string>>();
        Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues2 = new Dictionary<int, Dictionary<string, string>>();

        /// <summary>
        /// A SELECT of literal empty columns only. It is run to get a table with the report's
        /// column layout, and the single returned row is then removed.
        /// </summary>
        private string m_SQL_Complete = "";

		/// <summary>
		/// Loads leave data and builds the column layout. Then, for each employee in the date
		/// range, it adds daily rows to the grid table and to that employee's own table and
		/// collects header and export values, then calls DisplayReport.
		/// </summary>
		private void CompleteReport()
		{
            // nDateTime holds seconds since 1970-01-01 and is turned into a datetime with DATEADD.
            // The filter keeps only result codes 8 to 10, which are the codes isOnLeave turns into
            // labels.
            string sLoggingsAndLeaveSQL = @"
select DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) As LoggedTime,
nUserIdn, nTAResult from TB_TA_Result
where nTAResult > 7 and nTAResult < 11 and
DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) >= '" + g_GlobalData.CorrectDateTime(ucReportData.DateStart) + @"' and
DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) <= '" + g_GlobalData.CorrectDateTime(ucReportData.DateEnd) + @"' 
order by loggedtime
";

			dictUserDataTables.Clear();
			dictUserDataKeyValues.Clear();
            dictUserDataKeyValues2.Clear();
			objLeave.ExecuteSelect(sLoggingsAndLeaveSQL);
			
			//Define the report output table and the accompanying list.
			m_objReport = new CAccess();
			gal = new CGroupAllocationList();
			lstReportShfitList = new List<string>();
			lstReportOvertimeList = new List<string>();

			string sCompleteSQLStart = @"select 
'' as Code,
'' as Name,
'' as Department,
'' as Date,
";

			// The loop runs for 1 to 4, so it creates four pairs, In1/Out1 through In4/Out4,
			// between Date and Total Time.
			for (int nLogging = 1; nLogging < 5; nLogging++)
			{
				sCompleteSQLStart += "'' as [In" + nLogging + "],\r\n";
				sCompleteSQLStart += "'' as [Out" + nLogging + "],\r\n";
			}

            sCompleteSQLStart += @"'' As [Total Time]";

			m_SQL_Complete = sCompleteSQLStart;
			m_objReport.ExecuteSelect(m_SQL_Complete);
			ReportDataTable.Rows.Clear();

			// Get a list of employees for selected dept between selected dates (distinct employeeid fetch)
			CLanvatiaEmployeeList ucsel;
			// Stays 0 unless department selection is on and a department is chosen.
			int nSelectedDepartmentID = 0;
			if (ucReportData.SelectDepartment && ucReportData.SelectedLanvatiaDepartment != null)
			{
				nSelectedDepartmentID = ucReportData.SelectedLanvatiaDepartment.LanvatiaDepartmentID;
			}

            // With a single employee selected, the department ID passed is 0 and the employee ID
            // is given. Otherwise the department is given and the employee ID is 0. Both bounds
            // combine the selected date with the parsed hour and minute.
            if (ucReportData.SelectEmployee)
			{
				ucsel = g_GlobalData.GetDistinctEmployeeList(0, new DateTime(ucReportData.DateStart.Year, ucReportData.DateStart.Month, ucReportData.DateStart.Day, int.Parse(ucReportData.StartHour), int.Parse(ucReportData.StartMinute), 0), new DateTime(ucReportData.DateEnd.Year, ucReportData.DateEnd.Month, ucReportData.DateEnd.Day, int.Parse(ucReportData.EndHour), int.Parse(ucReportData.EndMinute), 0), ucReportData.SelectedEmployee.LanvatiaEmployeeID);
			}
			else
			{
				ucsel = g_GlobalData.GetDistinctEmployeeList(nSelectedDepartmentID, new DateTime(ucReportData.DateStart.Year, ucReportData.DateStart.Month, ucReportData.DateStart.Day, int.Parse(ucReportData.StartHour), int.Parse(ucReportData.StartMinute), 0), new DateTime(ucReportData.DateEnd.Year, ucReportData.DateEnd.Month, ucReportData.DateEnd.Day, int.Parse(ucReportData.EndHour), int.Parse(ucReportData.EndMinute), 0), 0);
			}

            foreach (CLanvatiaEmployee employee in ucsel)
			{
				#region Product Bulk

				// Reuses the ReportUser already loaded by ucReportData. If there is none, it
				// builds one for the date range.
				LANVATIA.Class.Reporting.ReportUser ru = ucReportData.UserReportList.FirstOrDefault(x => x.LanvatiaEmployee.LanvatiaEmployeeID == employee.LanvatiaEmployeeID);
				if(ru == null)
				{
					ru = new ReportUser(employee.LanvatiaEmployeeID, ucReportData.DateStart, ucReportData.DateEnd);
				}

				
				// This runs before the header values are built, because AddRows sets
				// ru.LastDepartment, which report field 1 below reads.
				AddRows(ru, ReportDataTable);
				
				// Header and export values are built once per employee ID. An employee listed
				// twice skips this setup, but the AddRows call after it still adds that employee's
				// days again.
				if(!dictUserDataTables.ContainsKey(ru.LanvatiaEmployee.LanvatiaEmployeeID)){
					// Creates a fresh, emptied table with the same columns for this employee.
					CAccess dtCustomFields = new CAccess();
					dtCustomFields.ExecuteSelect(m_SQL_Complete);
					dtCustomFields.GetDataTable().Rows.Clear();
					dictUserDataTables.Add(ru.LanvatiaEmployee.LanvatiaEmployeeID, dtCustomFields.GetDataTable());

					dictUserDataKeyValues.Add(ru.LanvatiaEmployee.LanvatiaEmployeeID, new Dictionary<string, string>());
                    dictUserDataKeyValues2.Add(ru.LanvatiaEmployee.LanvatiaEmployeeID, new Dictionary<string, string>());


					lstReportCustField = new CReportCustomFieldList();

					foreach (CReportCustomField objReportCustomField in lstReportCustField)
					{
						// Fields with an empty Title are skipped, and a report field ID takes
						// precedence over a custom field ID. Field 1 gives the employee's last
						// department and field 2 gives the printing control's date range. Titles
						// must be unique, or Dictionary.Add throws.
						if (objReportCustomField.Title != "")
						{
						    if(objReportCustomField.LanvatiaReportFieldID != 0) {
						        switch(objReportCustomField.LanvatiaReportFieldID) {
									case 1:
										dictUserDataKeyValues[ru.LanvatiaEmployee.LanvatiaEmployeeID].Add(objReportCustomField.Title, ru.LastDepartment);
										break;
									case 2:
										dictUserDataKeyValues[ru.LanvatiaEmployee.LanvatiaEmployeeID].Add(objReportCustomField.Title, printReport.DateStart.ToShortDateString() + " - " + printReport.DateEnd.ToShortDateString());
										break;
									default:
										break;
								}
							} 
							else if(objReportCustomField.LanvatiaCustomFieldID != 0)
							{
								string sDataBeingAdded = GetLanvatiaEmployeeFieldValue(ru.LanvatiaEmployee, new CLanvatiaCustomField(objReportCustomField.LanvatiaCustomFieldID));
								dictUserDataKeyValues[ru.LanvatiaEmployee.LanvatiaEmployeeID].Add(objReportCustomField.Title, sDataBeingAdded);
							}
						}
					}

					// Export values are sorted by Rate, and only values with a Rate above 0 are
					// kept. Any exception, such as a null m_ExportBuilder when no batch was found,
					// is swallowed, and entries added before it remain.
					if (printReport.ShowExportBatchValues)
					{
						try {
							List<ReportUser> lstReportUsers = m_ExportBuilder.ucReportData.UserReportList;
							ReportUser reportUser = lstReportUsers.FirstOrDefault(x => x.LanvatiaEmployee.LanvatiaEmployeeID == ru.LanvatiaEmployee.LanvatiaEmployeeID);
						
							if (reportUser != null)
							{
								var list = reportUser.ExportColumnValues.OrderBy(x => x.Rate).ToList();
								foreach (ExportColumnValue item in list)
								{
									if (item.Rate > 0)
									{
										dictUserDataKeyValues2[ru.LanvatiaEmployee.LanvatiaEmployeeID].Add(item.Name, item.DisplayValue);
									}
								}
							}
						} catch(Exception) { }
					}
				}

				AddRows(ru, dictUserDataTables[ru.LanvatiaEmployee.LanvatiaEmployeeID]);
				#endregion

				// Appends a blank row to the grid table after each employee's days.
				DataRow dr = ReportDataTable.NewRow();
				ReportDataTable.Rows.Add(dr);
			}
			DisplayReport();
		}

		/// <summary>
		/// A value stored for this employee wins if it is not empty. Otherwise the custom field's
		/// Name selects an employee property, and unknown names give "".
		/// </summary>
		private string GetLanvatiaEmployeeFieldValue(CLanvatiaEmployee objLanvatiaEmployee, CLanvatiaCustomField objLanvatiaCustomField)
		{
			CLanvatiaEmployeeCustomField objLanvatiaEmployeeCustomField = new CLanvatiaEmployeeCustomField(objLanvatiaEmployee.LanvatiaEmployeeID, objLanvatiaCustomField.LanvatiaCustomFieldID);
			if (objLanvatiaEmployeeCustomField.Value != "")
				return objLanvatiaEmployeeCustomField.Value;
			
switch(objLanvatiaCustomField.Name)
{
	case "IDNumber":
		return objLanvatiaEmployee.IDNumber;
	case "Title":
		return objLanvatiaEmployee.Title;
	case "Firstname":
		return objLanvatiaEmployee.Firstname;
	case "Lastname":
		return objLanvatiaEmployee.Lastname;
	case "KnownAsName":
		return objLanvatiaEmployee.KnownAsName;
	case "JobGrade":
		return objLanvatiaEmployee.JobGrade;
	case "JobTitle":
		return objLanvatiaEmployee.JobTitle;
	case "TelNumber":
		return objLanvatiaEmployee.TelNumber;
	case "CellNumber":
		return objLanvatiaEmployee.CellNumber;
	case "FaxNumber":
		return objLanvatiaEmployee.FaxNumber;
	case "Email":
		return objLanvatiaEmployee.Email;
	case "Date_BirthDate":
		return objLanvatiaEmployee.Date_BirthDate.ToShortDateString();
	case "ClockSystemCode":
		return objLanvatiaEmployee.ClockSystemCode;
	case "FirstnameAndSurname":
		return objLanvatiaEmployee.FirstnameAndSurname;
	case "VIP Company ID":
		return objLanvatiaEmployee.VIPCompanyID;
	case "VIP Employee ID":
		return objLanvatiaEmployee.VIPEmployeeID;
	default:
		return "";
}
		}

		/// <summary>
		/// Rebinds the grid and hands the per-employee tables and dictionaries to the printing
		/// control.
		/// </summary>
		private void DisplayReport()
		{
			printReport.DataTableForCSVExport = ReportDataTable;
			dgvExportView.DataBindings.Clear();
			dgvExportView.DataBindings.Add(new Binding("DataSource", this, "ReportDatatable"));
			dgvExportView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvExportView_DataBindingComplete);


			// Every processed employee gets a key here even without export values, so this branch
			// is taken whenever the employee list was not empty.
			if (dictUserDataKeyValues2.Keys.Count > 0)
			{
				if (PREVIEW)
				{
                    printReport.PreviewReport("Employee Report", dictUserDataTables, dictUserDataKeyValues, dictUserDataKeyValues2);
				}
				else
				{
                    printReport.PrintCurrentDocument("Employee Report", dictUserDataTables, dictUserDataKeyValues, dictUserDataKeyValues2);
				}
			}
			else
			{
				if (PREVIEW)
				{
                    printReport.PreviewReport("Employee Report", dictUserDataTables, dictUserDataKeyValues, null);
				}
				else
				{
                    printReport.PrintCurrentDocument("Employee Report", dictUserDataTables, dictUserDataKeyValues, null);
				}
			}
		}

		/// <summary>
		/// Adds one row per calendar day from DateStart to DateEnd, then an optional total row.
		/// Rows go to whichever table is passed in, either the grid table or an employee's own
		/// table.
		/// </summary>
		private void AddRows(ReportUser ru, DataTable dtAddToThisOne)
		{
			double dtTotalTimeForPeriodMinutes = 0;

			for(DateTime dtCurrent = ucReportData.DateStart; dtCurrent <= ucReportData.DateEnd; dtCurrent = dtCurrent.AddDays(1))
			{
				double dtTotalTimeForDayMinutes = 0;
				double dtTotalTimeForLunchMinutes = 0;

				// The day's shift record is matched by comparing short date strings.
				ShiftRegistryValue objShiftRegistryValue = ru.ShiftRegistryValues.FirstOrDefault(x=>x.StartDateString == dtCurrent.ToShortDateString());


				#region New Code For Dataa
				DataRow drAddToThisOne = dtAddToThisOne.NewRow();
                drAddToThisOne["Code"] = ru.LanvatiaEmployee.ClockSystemCode;
				drAddToThisOne["Name"] = ru.LanvatiaEmployee.FirstnameAndSurname;
                // ru.LastDepartment ends up as the department of the latest day in the range that
                // had an active department.
                if (ru.LanvatiaEmployee.ActiveDepartmentAtDate(dtCurrent) != null)
                {
                    drAddToThisOne["Department"] = ru.LanvatiaEmployee.ActiveDepartmentAtDate(dtCurrent).Name;
                    ru.LastDepartment = ru.LanvatiaEmployee.ActiveDepartmentAtDate(dtCurrent).Name;
                }
                else
                {
                    drAddToThisOne["Department"] = "N/A";
                }

				string sTooltipText = "";
				if(ru.UsedHolidayList.Contains(dtCurrent.Date))
				{
					sTooltipText = " - " + "PPH";
				}

				// The weekday name is cut to three letters, for example Monday becomes Mon. Dates
				// in UsedHolidayList get an extra suffix.
				drAddToThisOne["Date"] = dtCurrent.ToShortDateString() + " - " + dtCurrent.DayOfWeek.ToString().Substring(0, 3) + sTooltipText;

				int nLogging = 1;

                // ClockSystemID must be numeric for int.Parse.
                string isLeave = isOnLeave(int.Parse(ru.LanvatiaEmployee.ClockSystemID), dtCurrent);
				// Checks run in this order: leave on a normal working day, then a recorded shift,
				// then Absent on a normal working day, then "-" otherwise. Leave on a non-working
				// day falls through to the shift check.
				if (g_GlobalData.IsDayFallsinWorkingGroupNormal(ru.LanvatiaEmployee, dtCurrent) && isLeave != "")
				{
					//show leave
					for (int i = 1; i < 5; i++)
					{
						drAddToThisOne["In" + i] = isLeave;
						drAddToThisOne["Out" + i] = isLeave;
					}

				}
                else if (objShiftRegistryValue != null)
				{
					//Calculate total time for the hours without lunch and base total and employee total on this
					dtTotalTimeForDayMinutes += objShiftRegistryValue.TotalMinutes;
					dtTotalTimeForLunchMinutes += objShiftRegistryValue.TotalLunch;

					foreach (LogValue objLogValue in objShiftRegistryValue.Logvalues)
					{
						// Only the first four log values fill cells. Any further logs are still
						// counted in the shift's TotalMinutes.
						if (nLogging < 5)
						{
							drAddToThisOne["In" + nLogging] = objLogValue.New_StartTime.ToShortTimeString();
							drAddToThisOne["Out" + nLogging] = objLogValue.New_EndTime.ToShortTimeString();
							nLogging++;
						}
					}
				}
                else if (g_GlobalData.IsDayFallsinWorkingGroupNormal(ru.LanvatiaEmployee, dtCurrent))
				{
					//highlight absences
					for (int i = 1; i < 5; i++)
					{
						drAddToThisOne["In" + i] = "Absent";
						drAddToThisOne["Out" + i] = "Absent";
					}
				}
                else
                {
                    for(int i = 1; i < 5; i++)
                    {
                        drAddToThisOne["In" + i] = "-";
                        drAddToThisOne["Out" + i] = "-";
                    }
                }
				

				//Convert to hours less lunch
				if (dtTotalTimeForDayMinutes > 0)
				{
					// For example, TotalMinutes 540 and TotalLunch 30 give 9 − 0.5 = 8.5 hours.
					// Lunch is subtracted only when the day has time, and from here the variable
					// holds hours, not minutes.
					dtTotalTimeForDayMinutes = (dtTotalTimeForDayMinutes / 60) - (dtTotalTimeForLunchMinutes / 60);
				}

				// Sums hours, so days of 8.5 and 7.25 give a period total of 15.75.
				dtTotalTimeForPeriodMinutes += dtTotalTimeForDayMinutes;
				drAddToThisOne["Total Time"] = g_GlobalData.ConvertDecimalToHours(dtTotalTimeForDayMinutes);
				

				dtAddToThisOne.Rows.Add(drAddToThisOne);
				#endregion
			}

			// Only Code and Total Time are filled on the total row.
			if (bool.Parse(CSetting.GetValue("Print_ShowGrandTotals", g_Login.CurrentUser.LanvatiaUserID)))
			{
                // This runs once per call to AddRows, so both the grid table and each employee's
                // own table get their own total row when the setting is on.
                DataRow dr = dtAddToThisOne.NewRow();
                dr["Code"] = "Total";
				dr["Total Time"] = g_GlobalData.ConvertDecimalToHours(dtTotalTimeForPeriodMinutes);
				dtAddToThisOne.Rows.Add(dr);
			}
		}
	}
}
