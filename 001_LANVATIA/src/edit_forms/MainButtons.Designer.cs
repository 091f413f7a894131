namespace LANVATIA.edit_forms
{
    partial class MainButtons
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnDailyAttendanceRegister = new System.Windows.Forms.Button();
            this.btnAttendanceRegister = new System.Windows.Forms.Button();
            this.btnBasicEmployeeReport = new System.Windows.Forms.Button();
            this.btnBasicEmployeeSummary = new System.Windows.Forms.Button();
            this.btnEmployeeRecord = new System.Windows.Forms.Button();
            this.btnTransactionExport = new System.Windows.Forms.Button();
            this.btnYearlyStats = new System.Windows.Forms.Button();
            this.btnDepartmentStats = new System.Windows.Forms.Button();
            this.btnEmployeeEfficiencyStats = new System.Windows.Forms.Button();
            this.btnLeave = new System.Windows.Forms.Button();
            this.btnLeaveTypes = new System.Windows.Forms.Button();
            this.btnReasonCodes = new System.Windows.Forms.Button();
            this.btnLeaveExport = new System.Windows.Forms.Button();
            this.btnTnaReport = new System.Windows.Forms.Button();
            this.btnTnaSetup = new System.Windows.Forms.Button();
            this.btnExportSetup = new System.Windows.Forms.Button();
            this.btnExportBatches = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnVIPSync = new System.Windows.Forms.Button();
            this.btnSyncTimeEntries = new System.Windows.Forms.Button();
            this.btnBioStarSync = new System.Windows.Forms.Button();
            this.btnBiostarLeaveSync = new System.Windows.Forms.Button();
            this.btnBiostarSyncSetup = new System.Windows.Forms.Button();
            this.btnEditDepartments = new System.Windows.Forms.Button();
            this.btnEditEmployees = new System.Windows.Forms.Button();
            this.btnEditTimeEntries = new System.Windows.Forms.Button();
            this.btnShifts = new System.Windows.Forms.Button();
            this.btnGroups = new System.Windows.Forms.Button();
            this.btnDepartments = new System.Windows.Forms.Button();
            this.btnUserAccess = new System.Windows.Forms.Button();
            this.btnCustomFields = new System.Windows.Forms.Button();
            this.btnCompanyDetails = new System.Windows.Forms.Button();
            this.btnDatabaseConnection = new System.Windows.Forms.Button();
            this.btnCustomReportFields = new System.Windows.Forms.Button();
            this.flpButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpButtons
            // 
            this.flpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.Padding = new System.Windows.Forms.Padding(6);
            this.flpButtons.Controls.Add(this.btnDailyAttendanceRegister);
            this.flpButtons.Controls.Add(this.btnAttendanceRegister);
            this.flpButtons.Controls.Add(this.btnBasicEmployeeReport);
            this.flpButtons.Controls.Add(this.btnBasicEmployeeSummary);
            this.flpButtons.Controls.Add(this.btnEmployeeRecord);
            this.flpButtons.Controls.Add(this.btnTransactionExport);
            this.flpButtons.Controls.Add(this.btnYearlyStats);
            this.flpButtons.Controls.Add(this.btnDepartmentStats);
            this.flpButtons.Controls.Add(this.btnEmployeeEfficiencyStats);
            this.flpButtons.Controls.Add(this.btnLeave);
            this.flpButtons.Controls.Add(this.btnLeaveTypes);
            this.flpButtons.Controls.Add(this.btnReasonCodes);
            this.flpButtons.Controls.Add(this.btnLeaveExport);
            this.flpButtons.Controls.Add(this.btnTnaReport);
            this.flpButtons.Controls.Add(this.btnTnaSetup);
            this.flpButtons.Controls.Add(this.btnExportSetup);
            this.flpButtons.Controls.Add(this.btnExportBatches);
            this.flpButtons.Controls.Add(this.btnExport);
            this.flpButtons.Controls.Add(this.btnVIPSync);
            this.flpButtons.Controls.Add(this.btnSyncTimeEntries);
            this.flpButtons.Controls.Add(this.btnBioStarSync);
            this.flpButtons.Controls.Add(this.btnBiostarLeaveSync);
            this.flpButtons.Controls.Add(this.btnBiostarSyncSetup);
            this.flpButtons.Controls.Add(this.btnEditDepartments);
            this.flpButtons.Controls.Add(this.btnEditEmployees);
            this.flpButtons.Controls.Add(this.btnEditTimeEntries);
            this.flpButtons.Controls.Add(this.btnShifts);
            this.flpButtons.Controls.Add(this.btnGroups);
            this.flpButtons.Controls.Add(this.btnDepartments);
            this.flpButtons.Controls.Add(this.btnUserAccess);
            this.flpButtons.Controls.Add(this.btnCustomFields);
            this.flpButtons.Controls.Add(this.btnCompanyDetails);
            this.flpButtons.Controls.Add(this.btnDatabaseConnection);
            this.flpButtons.Controls.Add(this.btnCustomReportFields);
            // 
            // btnDailyAttendanceRegister
            // 
            this.btnDailyAttendanceRegister.Name = "btnDailyAttendanceRegister";
            this.btnDailyAttendanceRegister.Size = new System.Drawing.Size(150, 40);
            this.btnDailyAttendanceRegister.TabIndex = 0;
            this.btnDailyAttendanceRegister.Text = "Daily Attendance Register";
            this.btnDailyAttendanceRegister.Click += new System.EventHandler(this.btnDailyAttendanceRegister_Click);
            // 
            // btnAttendanceRegister
            // 
            this.btnAttendanceRegister.Name = "btnAttendanceRegister";
            this.btnAttendanceRegister.Size = new System.Drawing.Size(150, 40);
            this.btnAttendanceRegister.TabIndex = 1;
            this.btnAttendanceRegister.Text = "Attendance Register";
            this.btnAttendanceRegister.Click += new System.EventHandler(this.btnAttendanceRegister_Click);
            // 
            // btnBasicEmployeeReport
            // 
            this.btnBasicEmployeeReport.Name = "btnBasicEmployeeReport";
            this.btnBasicEmployeeReport.Size = new System.Drawing.Size(150, 40);
            this.btnBasicEmployeeReport.TabIndex = 2;
            this.btnBasicEmployeeReport.Text = "Basic Employee Report";
            this.btnBasicEmployeeReport.Click += new System.EventHandler(this.btnBasicEmployeeReport_Click);
            // 
            // btnBasicEmployeeSummary
            // 
            this.btnBasicEmployeeSummary.Name = "btnBasicEmployeeSummary";
            this.btnBasicEmployeeSummary.Size = new System.Drawing.Size(150, 40);
            this.btnBasicEmployeeSummary.TabIndex = 3;
            this.btnBasicEmployeeSummary.Text = "Basic Employee Summary";
            this.btnBasicEmployeeSummary.Click += new System.EventHandler(this.btnBasicEmployeeSummary_Click);
            // 
            // btnEmployeeRecord
            // 
            this.btnEmployeeRecord.Name = "btnEmployeeRecord";
            this.btnEmployeeRecord.Size = new System.Drawing.Size(150, 40);
            this.btnEmployeeRecord.TabIndex = 4;
            this.btnEmployeeRecord.Text = "Employee Report";
            this.btnEmployeeRecord.Click += new System.EventHandler(this.btnEmployeeRecord_Click);
            // 
            // btnTransactionExport
            // 
            this.btnTransactionExport.Name = "btnTransactionExport";
            this.btnTransactionExport.Size = new System.Drawing.Size(150, 40);
            this.btnTransactionExport.TabIndex = 5;
            this.btnTransactionExport.Text = "Employee Summary";
            this.btnTransactionExport.Click += new System.EventHandler(this.btnTransactionExport_Click);
            // 
            // btnYearlyStats
            // 
            this.btnYearlyStats.Name = "btnYearlyStats";
            this.btnYearlyStats.Size = new System.Drawing.Size(150, 40);
            this.btnYearlyStats.TabIndex = 6;
            this.btnYearlyStats.Text = "Monthly Summary Stats";
            this.btnYearlyStats.Click += new System.EventHandler(this.btnYearlyStats_Click);
            // 
            // btnDepartmentStats
            // 
            this.btnDepartmentStats.Name = "btnDepartmentStats";
            this.btnDepartmentStats.Size = new System.Drawing.Size(150, 40);
            this.btnDepartmentStats.TabIndex = 7;
            this.btnDepartmentStats.Text = "Department Stats";
            this.btnDepartmentStats.Click += new System.EventHandler(this.btnDepartmentStats_Click);
            // 
            // btnEmployeeEfficiencyStats
            // 
            this.btnEmployeeEfficiencyStats.Name = "btnEmployeeEfficiencyStats";
            this.btnEmployeeEfficiencyStats.Size = new System.Drawing.Size(150, 40);
            this.btnEmployeeEfficiencyStats.TabIndex = 8;
            this.btnEmployeeEfficiencyStats.Text = "Employee Workload";
            this.btnEmployeeEfficiencyStats.Click += new System.EventHandler(this.btnEmployeeEfficiencyStats_Click);
            // 
            // btnLeave
            // 
            this.btnLeave.Name = "btnLeave";
            this.btnLeave.Size = new System.Drawing.Size(150, 40);
            this.btnLeave.TabIndex = 9;
            this.btnLeave.Text = "Leave";
            this.btnLeave.Click += new System.EventHandler(this.btnLeave_Click);
            // 
            // btnLeaveTypes
            // 
            this.btnLeaveTypes.Name = "btnLeaveTypes";
            this.btnLeaveTypes.Size = new System.Drawing.Size(150, 40);
            this.btnLeaveTypes.TabIndex = 10;
            this.btnLeaveTypes.Text = "Leave Types";
            this.btnLeaveTypes.Click += new System.EventHandler(this.btnLeaveTypes_Click);
            // 
            // btnReasonCodes
            // 
            this.btnReasonCodes.Name = "btnReasonCodes";
            this.btnReasonCodes.Size = new System.Drawing.Size(150, 40);
            this.btnReasonCodes.TabIndex = 11;
            this.btnReasonCodes.Text = "Reason Codes";
            this.btnReasonCodes.Click += new System.EventHandler(this.btnReasonCodes_Click);
            // 
            // btnLeaveExport
            // 
            this.btnLeaveExport.Name = "btnLeaveExport";
            this.btnLeaveExport.Size = new System.Drawing.Size(150, 40);
            this.btnLeaveExport.TabIndex = 12;
            this.btnLeaveExport.Text = "Export Leave";
            this.btnLeaveExport.Click += new System.EventHandler(this.btnLeaveExport_Click);
            // 
            // btnTnaReport
            // 
            this.btnTnaReport.Name = "btnTnaReport";
            this.btnTnaReport.Size = new System.Drawing.Size(150, 40);
            this.btnTnaReport.TabIndex = 13;
            this.btnTnaReport.Text = "Job Costing Report";
            this.btnTnaReport.Click += new System.EventHandler(this.btnTnaReport_Click);
            // 
            // btnTnaSetup
            // 
            this.btnTnaSetup.Name = "btnTnaSetup";
            this.btnTnaSetup.Size = new System.Drawing.Size(150, 40);
            this.btnTnaSetup.TabIndex = 14;
            this.btnTnaSetup.Text = "Event Setup";
            this.btnTnaSetup.Click += new System.EventHandler(this.btnTnaSetup_Click);
            // 
            // btnExportSetup
            // 
            this.btnExportSetup.Name = "btnExportSetup";
            this.btnExportSetup.Size = new System.Drawing.Size(150, 40);
            this.btnExportSetup.TabIndex = 15;
            this.btnExportSetup.Text = "Export Setup";
            this.btnExportSetup.Click += new System.EventHandler(this.btnExportSetup_Click);
            // 
            // btnExportBatches
            // 
            this.btnExportBatches.Name = "btnExportBatches";
            this.btnExportBatches.Size = new System.Drawing.Size(150, 40);
            this.btnExportBatches.TabIndex = 16;
            this.btnExportBatches.Text = "Export Batches";
            this.btnExportBatches.Click += new System.EventHandler(this.btnExportBatches_Click);
            // 
            // btnExport
            // 
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(150, 40);
            this.btnExport.TabIndex = 17;
            this.btnExport.Text = "Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnVIPSync
            // 
            this.btnVIPSync.Name = "btnVIPSync";
            this.btnVIPSync.Size = new System.Drawing.Size(150, 40);
            this.btnVIPSync.TabIndex = 18;
            this.btnVIPSync.Text = "VIP Payroll Sync";
            this.btnVIPSync.Click += new System.EventHandler(this.btnVIPSync_Click);
            // 
            // btnSyncTimeEntries
            // 
            this.btnSyncTimeEntries.Name = "btnSyncTimeEntries";
            this.btnSyncTimeEntries.Size = new System.Drawing.Size(150, 40);
            this.btnSyncTimeEntries.TabIndex = 19;
            this.btnSyncTimeEntries.Text = "Import/Export Time Entries";
            this.btnSyncTimeEntries.Click += new System.EventHandler(this.btnSyncTimeEntries_Click);
            // 
            // btnBioStarSync
            // 
            this.btnBioStarSync.Name = "btnBioStarSync";
            this.btnBioStarSync.Size = new System.Drawing.Size(150, 40);
            this.btnBioStarSync.TabIndex = 20;
            this.btnBioStarSync.Text = "Run BioStar Sync";
            this.btnBioStarSync.Click += new System.EventHandler(this.btnBioStarSync_Click);
            // 
            // btnBiostarLeaveSync
            // 
            this.btnBiostarLeaveSync.Name = "btnBiostarLeaveSync";
            this.btnBiostarLeaveSync.Size = new System.Drawing.Size(150, 40);
            this.btnBiostarLeaveSync.TabIndex = 21;
            this.btnBiostarLeaveSync.Text = "Sync BioStar Leave";
            this.btnBiostarLeaveSync.Click += new System.EventHandler(this.btnBiostarLeaveSync_Click);
            // 
            // btnBiostarSyncSetup
            // 
            this.btnBiostarSyncSetup.Name = "btnBiostarSyncSetup";
            this.btnBiostarSyncSetup.Size = new System.Drawing.Size(150, 40);
            this.btnBiostarSyncSetup.TabIndex = 22;
            this.btnBiostarSyncSetup.Text = "BioStar Sync Setup";
            this.btnBiostarSyncSetup.Click += new System.EventHandler(this.btnBiostarSyncSetup_Click);
            // 
            // btnEditDepartments
            // 
            this.btnEditDepartments.Name = "btnEditDepartments";
            this.btnEditDepartments.Size = new System.Drawing.Size(150, 40);
            this.btnEditDepartments.TabIndex = 23;
            this.btnEditDepartments.Text = "Department Management";
            this.btnEditDepartments.Click += new System.EventHandler(this.btnEditDepartments_Click);
            // 
            // btnEditEmployees
            // 
            this.btnEditEmployees.Name = "btnEditEmployees";
            this.btnEditEmployees.Size = new System.Drawing.Size(150, 40);
            this.btnEditEmployees.TabIndex = 24;
            this.btnEditEmployees.Text = "Employee Management";
            this.btnEditEmployees.Click += new System.EventHandler(this.btnEditEmployees_Click);
            // 
            // btnEditTimeEntries
            // 
            this.btnEditTimeEntries.Name = "btnEditTimeEntries";
            this.btnEditTimeEntries.Size = new System.Drawing.Size(150, 40);
            this.btnEditTimeEntries.TabIndex = 25;
            this.btnEditTimeEntries.Text = "Time Entries";
            this.btnEditTimeEntries.Click += new System.EventHandler(this.btnEditTimeEntries_Click);
            // 
            // btnShifts
            // 
            this.btnShifts.Name = "btnShifts";
            this.btnShifts.Size = new System.Drawing.Size(150, 40);
            this.btnShifts.TabIndex = 26;
            this.btnShifts.Text = "Shifts";
            this.btnShifts.Click += new System.EventHandler(this.btnShifts_Click);
            // 
            // btnGroups
            // 
            this.btnGroups.Name = "btnGroups";
            this.btnGroups.Size = new System.Drawing.Size(150, 40);
            this.btnGroups.TabIndex = 27;
            this.btnGroups.Text = "Groups";
            this.btnGroups.Click += new System.EventHandler(this.btnGroups_Click);
            // 
            // btnDepartments
            // 
            this.btnDepartments.Name = "btnDepartments";
            this.btnDepartments.Size = new System.Drawing.Size(150, 40);
            this.btnDepartments.TabIndex = 28;
            this.btnDepartments.Text = "Department Rules";
            this.btnDepartments.Click += new System.EventHandler(this.btnDepartments_Click);
            // 
            // btnUserAccess
            // 
            this.btnUserAccess.Name = "btnUserAccess";
            this.btnUserAccess.Size = new System.Drawing.Size(150, 40);
            this.btnUserAccess.TabIndex = 29;
            this.btnUserAccess.Text = "User Access Control";
            this.btnUserAccess.Click += new System.EventHandler(this.btnUserAccess_Click);
            // 
            // btnCustomFields
            // 
            this.btnCustomFields.Name = "btnCustomFields";
            this.btnCustomFields.Size = new System.Drawing.Size(150, 40);
            this.btnCustomFields.TabIndex = 30;
            this.btnCustomFields.Text = "Custom Fields";
            this.btnCustomFields.Click += new System.EventHandler(this.btnCustomFields_Click);
            // 
            // btnCompanyDetails
            // 
            this.btnCompanyDetails.Name = "btnCompanyDetails";
            this.btnCompanyDetails.Size = new System.Drawing.Size(150, 40);
            this.btnCompanyDetails.TabIndex = 31;
            this.btnCompanyDetails.Text = "Company Details";
            this.btnCompanyDetails.Click += new System.EventHandler(this.btnCompanyDetails_Click);
            // 
            // btnDatabaseConnection
            // 
            this.btnDatabaseConnection.Name = "btnDatabaseConnection";
            this.btnDatabaseConnection.Size = new System.Drawing.Size(150, 40);
            this.btnDatabaseConnection.TabIndex = 32;
            this.btnDatabaseConnection.Text = "Setup Database Connection";
            this.btnDatabaseConnection.Click += new System.EventHandler(this.btnDatabaseConnection_Click);
            // 
            // btnCustomReportFields
            // 
            this.btnCustomReportFields.Name = "btnCustomReportFields";
            this.btnCustomReportFields.Size = new System.Drawing.Size(150, 40);
            this.btnCustomReportFields.TabIndex = 33;
            this.btnCustomReportFields.Text = "Customize Report Fields";
            this.btnCustomReportFields.Click += new System.EventHandler(this.btnCustomReportFields_Click);
            // 
            // MainButtons
            // 
            this.Controls.Add(this.flpButtons);
            this.Name = "MainButtons";
            this.Size = new System.Drawing.Size(960, 320);
            this.flpButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpButtons;
        private System.Windows.Forms.Button btnDailyAttendanceRegister;
        private System.Windows.Forms.Button btnAttendanceRegister;
        private System.Windows.Forms.Button btnBasicEmployeeReport;
        private System.Windows.Forms.Button btnBasicEmployeeSummary;
        private System.Windows.Forms.Button btnEmployeeRecord;
        private System.Windows.Forms.Button btnTransactionExport;
        private System.Windows.Forms.Button btnYearlyStats;
        private System.Windows.Forms.Button btnDepartmentStats;
        private System.Windows.Forms.Button btnEmployeeEfficiencyStats;
        private System.Windows.Forms.Button btnLeave;
        private System.Windows.Forms.Button btnLeaveTypes;
        private System.Windows.Forms.Button btnReasonCodes;
        private System.Windows.Forms.Button btnLeaveExport;
        private System.Windows.Forms.Button btnTnaReport;
        private System.Windows.Forms.Button btnTnaSetup;
        private System.Windows.Forms.Button btnExportSetup;
        private System.Windows.Forms.Button btnExportBatches;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnVIPSync;
        private System.Windows.Forms.Button btnSyncTimeEntries;
        private System.Windows.Forms.Button btnBioStarSync;
        private System.Windows.Forms.Button btnBiostarLeaveSync;
        private System.Windows.Forms.Button btnBiostarSyncSetup;
        private System.Windows.Forms.Button btnEditDepartments;
        private System.Windows.Forms.Button btnEditEmployees;
        private System.Windows.Forms.Button btnEditTimeEntries;
        private System.Windows.Forms.Button btnShifts;
        private System.Windows.Forms.Button btnGroups;
        private System.Windows.Forms.Button btnDepartments;
        private System.Windows.Forms.Button btnUserAccess;
        private System.Windows.Forms.Button btnCustomFields;
        private System.Windows.Forms.Button btnCompanyDetails;
        private System.Windows.Forms.Button btnDatabaseConnection;
        private System.Windows.Forms.Button btnCustomReportFields;
    }
}
