namespace LANVATIA
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.homeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReports = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDailyAttendanceRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAttendanceRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicEmployeeReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicEmployeeSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEmployeeReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEmployeeSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStats = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuYearSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStatsDepartments = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEmployeeWorkload = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLeave = new System.Windows.Forms.ToolStripMenuItem();
            this.lvmLeave = new System.Windows.Forms.ToolStripMenuItem();
            this.lvmLeaveType = new System.Windows.Forms.ToolStripMenuItem();
            this.lvmReasonCodes = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLeave_Export = new System.Windows.Forms.ToolStripMenuItem();
            this.jobCostingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmJobCostingReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEventSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExportBatches = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExport = new System.Windows.Forms.ToolStripMenuItem();
            this.syncToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSyncVIPPayroll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportExportTimeEntries = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSyncBiostarTimeEntries = new System.Windows.Forms.ToolStripMenuItem();
            this.syncBioStarLeaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBiostarSyncSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.departmentManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTimeEntries = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSetup_Shifts = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSetupGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSetupDepartments = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUserAccess = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUserAccess_Users = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCustomFields = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCompanyDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetupDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLog = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCustomizeReportFields = new System.Windows.Forms.ToolStripMenuItem();
            this.lanvaTiaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChangePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChangeClientKey = new System.Windows.Forms.ToolStripMenuItem();
            this.changeLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProxySettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRunAutoUpdater = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLANVATIACommand = new System.Windows.Forms.ToolStripMenuItem();
            this.lsmLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshFromBiostarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.panContent = new System.Windows.Forms.Panel();
            this.lblAutoUpdate = new System.Windows.Forms.Label();
            this.btnCloseAutoUpdateInfo = new System.Windows.Forms.Button();
            this.ucSyncBiostarTimeProgress = new LANVATIA.Sync_BioStarLogEntries.ucSync_BioStarTimeProgress();
            this.menuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.homeToolStripMenuItem,
            this.mnuReports,
            this.mnuStats,
            this.mnuLeave,
            this.jobCostingToolStripMenuItem,
            this.toolStripMenuItem3,
            this.mnuExport,
            this.syncToolStripMenuItem,
            this.toolStripMenuItem4,
            this.mnuSetup,
            this.mnuUserAccess,
            this.lanvaTiaToolStripMenuItem,
            this.toolStripMenuItem1,
            this.refreshFromBiostarToolStripMenuItem,
            this.toolStripMenuItem2});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(797, 24);
            this.menuMain.TabIndex = 0;
            this.menuMain.Text = "menuStrip1";
            // 
            // homeToolStripMenuItem
            // 
            this.homeToolStripMenuItem.Name = "homeToolStripMenuItem";
            this.homeToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.homeToolStripMenuItem.Text = "Home";
            this.homeToolStripMenuItem.Click += new System.EventHandler(this.homeToolStripMenuItem_Click);
            // 
            // mnuReports
            // 
            this.mnuReports.BackColor = System.Drawing.Color.AntiqueWhite;
            this.mnuReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDailyAttendanceRegister,
            this.tsmAttendanceRegister,
            this.mnuBasicEmployeeReport,
            this.mnuBasicEmployeeSummary,
            this.tsmEmployeeReport,
            this.tsmEmployeeSummary});
            this.mnuReports.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mnuReports.ForeColor = System.Drawing.Color.Black;
            this.mnuReports.Name = "mnuReports";
            this.mnuReports.Size = new System.Drawing.Size(59, 20);
            this.mnuReports.Text = "Reports";
            // 
            // tsmDailyAttendanceRegister
            // 
            this.tsmDailyAttendanceRegister.Name = "tsmDailyAttendanceRegister";
            this.tsmDailyAttendanceRegister.Size = new System.Drawing.Size(210, 22);
            this.tsmDailyAttendanceRegister.Text = "Daily Attendance Register";
            this.tsmDailyAttendanceRegister.Click += new System.EventHandler(this.dailyAttendanceRegisterToolStripMenuItem_Click);
            // 
            // tsmAttendanceRegister
            // 
            this.tsmAttendanceRegister.Name = "tsmAttendanceRegister";
            this.tsmAttendanceRegister.Size = new System.Drawing.Size(210, 22);
            this.tsmAttendanceRegister.Text = "Attendance Register";
            this.tsmAttendanceRegister.Click += new System.EventHandler(this.attendanceRegisterToolStripMenuItem_Click);
            // 
            // mnuBasicEmployeeReport
            // 
            this.mnuBasicEmployeeReport.Name = "mnuBasicEmployeeReport";
            this.mnuBasicEmployeeReport.Size = new System.Drawing.Size(210, 22);
            this.mnuBasicEmployeeReport.Text = "Basic Employee Report";
            this.mnuBasicEmployeeReport.Click += new System.EventHandler(this.mnuBasicEmployeeReport_Click);
            // 
            // mnuBasicEmployeeSummary
            // 
            this.mnuBasicEmployeeSummary.Name = "mnuBasicEmployeeSummary";
            this.mnuBasicEmployeeSummary.Size = new System.Drawing.Size(210, 22);
            this.mnuBasicEmployeeSummary.Text = "Basic Employee Summary";
            this.mnuBasicEmployeeSummary.Click += new System.EventHandler(this.mnuBasicEmployeeSummary_Click);
            // 
            // tsmEmployeeReport
            // 
            this.tsmEmployeeReport.Name = "tsmEmployeeReport";
            this.tsmEmployeeReport.Size = new System.Drawing.Size(210, 22);
            this.tsmEmployeeReport.Text = "Employee Report";
            this.tsmEmployeeReport.Click += new System.EventHandler(this.transaToolStripMenuItem_Click);
            // 
            // tsmEmployeeSummary
            // 
            this.tsmEmployeeSummary.Name = "tsmEmployeeSummary";
            this.tsmEmployeeSummary.Size = new System.Drawing.Size(210, 22);
            this.tsmEmployeeSummary.Text = "Employee Summary";
            this.tsmEmployeeSummary.Click += new System.EventHandler(this.transactionExportToolStripMenuItem_Click);
            // 
            // mnuStats
            // 
            this.mnuStats.BackColor = System.Drawing.Color.AntiqueWhite;
            this.mnuStats.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuYearSummary,
            this.mnuStatsDepartments,
            this.mnuEmployeeWorkload});
            this.mnuStats.ForeColor = System.Drawing.Color.Black;
            this.mnuStats.Name = "mnuStats";
            this.mnuStats.Size = new System.Drawing.Size(44, 20);
            this.mnuStats.Text = "Stats";
            // 
            // mnuYearSummary
            // 
            this.mnuYearSummary.Name = "mnuYearSummary";
            this.mnuYearSummary.Size = new System.Drawing.Size(180, 22);
            this.mnuYearSummary.Text = "Year Summary";
            this.mnuYearSummary.Click += new System.EventHandler(this.mnuYearSummary_Click);
            // 
            // mnuStatsDepartments
            // 
            this.mnuStatsDepartments.Name = "mnuStatsDepartments";
            this.mnuStatsDepartments.Size = new System.Drawing.Size(180, 22);
            this.mnuStatsDepartments.Text = "Departments";
            this.mnuStatsDepartments.Click += new System.EventHandler(this.mnuStatsSummaries_Click);
            // 
            // mnuEmployeeWorkload
            // 
            this.mnuEmployeeWorkload.Name = "mnuEmployeeWorkload";
            this.mnuEmployeeWorkload.Size = new System.Drawing.Size(180, 22);
            this.mnuEmployeeWorkload.Text = "Employee Workload";
            this.mnuEmployeeWorkload.Click += new System.EventHandler(this.mnuEmployeeWorkload_Click);
            // 
            // mnuLeave
            // 
            this.mnuLeave.BackColor = System.Drawing.Color.AntiqueWhite;
            this.mnuLeave.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lvmLeave,
            this.lvmLeaveType,
            this.lvmReasonCodes,
            this.mnuLeave_Export});
            this.mnuLeave.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mnuLeave.ForeColor = System.Drawing.Color.Black;
            this.mnuLeave.Name = "mnuLeave";
            this.mnuLeave.Size = new System.Drawing.Size(49, 20);
            this.mnuLeave.Text = "Leave";
            // 
            // lvmLeave
            // 
            this.lvmLeave.Name = "lvmLeave";
            this.lvmLeave.Size = new System.Drawing.Size(148, 22);
            this.lvmLeave.Text = "Leave";
            this.lvmLeave.Click += new System.EventHandler(this.lvmLeave_Click_1);
            // 
            // lvmLeaveType
            // 
            this.lvmLeaveType.Name = "lvmLeaveType";
            this.lvmLeaveType.Size = new System.Drawing.Size(148, 22);
            this.lvmLeaveType.Text = "Leave Types";
            this.lvmLeaveType.Click += new System.EventHandler(this.lvmLeaveType_Click);
            // 
            // lvmReasonCodes
            // 
            this.lvmReasonCodes.Name = "lvmReasonCodes";
            this.lvmReasonCodes.Size = new System.Drawing.Size(148, 22);
            this.lvmReasonCodes.Text = "Reason Codes";
            this.lvmReasonCodes.Click += new System.EventHandler(this.lvmReasonCodes_Click);
            // 
            // mnuLeave_Export
            // 
            this.mnuLeave_Export.Name = "mnuLeave_Export";
            this.mnuLeave_Export.Size = new System.Drawing.Size(148, 22);
            this.mnuLeave_Export.Text = "Export";
            this.mnuLeave_Export.Click += new System.EventHandler(this.mnuLeave_Export_Click);
            // 
            // jobCostingToolStripMenuItem
            // 
            this.jobCostingToolStripMenuItem.BackColor = System.Drawing.Color.AntiqueWhite;
            this.jobCostingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmJobCostingReport,
            this.mnuEventSetup});
            this.jobCostingToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.jobCostingToolStripMenuItem.Name = "jobCostingToolStripMenuItem";
            this.jobCostingToolStripMenuItem.Size = new System.Drawing.Size(81, 20);
            this.jobCostingToolStripMenuItem.Text = "Job Costing";
            // 
            // tsmJobCostingReport
            // 
            this.tsmJobCostingReport.Name = "tsmJobCostingReport";
            this.tsmJobCostingReport.Size = new System.Drawing.Size(174, 22);
            this.tsmJobCostingReport.Text = "Job Costing Report";
            this.tsmJobCostingReport.Click += new System.EventHandler(this.tsmJobCostingReport_Click);
            // 
            // mnuEventSetup
            // 
            this.mnuEventSetup.Name = "mnuEventSetup";
            this.mnuEventSetup.Size = new System.Drawing.Size(174, 22);
            this.mnuEventSetup.Text = "Event Setup";
            this.mnuEventSetup.Click += new System.EventHandler(this.mnuEventSetup_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(22, 20);
            this.toolStripMenuItem3.Text = "|";
            // 
            // mnuExport
            // 
            this.mnuExport.BackColor = System.Drawing.Color.LemonChiffon;
            this.mnuExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmExportBatches,
            this.tsmExport});
            this.mnuExport.ForeColor = System.Drawing.Color.Black;
            this.mnuExport.Name = "mnuExport";
            this.mnuExport.Size = new System.Drawing.Size(52, 20);
            this.mnuExport.Text = "Export";
            // 
            // tsmExportBatches
            // 
            this.tsmExportBatches.Name = "tsmExportBatches";
            this.tsmExportBatches.Size = new System.Drawing.Size(151, 22);
            this.tsmExportBatches.Text = "Export Batches";
            this.tsmExportBatches.Click += new System.EventHandler(this.tsmExportBatches_Click);
            // 
            // tsmExport
            // 
            this.tsmExport.Name = "tsmExport";
            this.tsmExport.Size = new System.Drawing.Size(151, 22);
            this.tsmExport.Text = "Export";
            this.tsmExport.Click += new System.EventHandler(this.tsmExport_Click);
            // 
            // syncToolStripMenuItem
            // 
            this.syncToolStripMenuItem.BackColor = System.Drawing.Color.LemonChiffon;
            this.syncToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSyncVIPPayroll,
            this.mnuImportExportTimeEntries,
            this.mnuSyncBiostarTimeEntries,
            this.syncBioStarLeaveToolStripMenuItem,
            this.mnuBiostarSyncSetup});
            this.syncToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.syncToolStripMenuItem.Name = "syncToolStripMenuItem";
            this.syncToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.syncToolStripMenuItem.Text = "Sync";
            // 
            // mnuSyncVIPPayroll
            // 
            this.mnuSyncVIPPayroll.Name = "mnuSyncVIPPayroll";
            this.mnuSyncVIPPayroll.Size = new System.Drawing.Size(216, 22);
            this.mnuSyncVIPPayroll.Text = "VIP Payroll";
            this.mnuSyncVIPPayroll.Click += new System.EventHandler(this.mnuSyncVIPPayroll_Click);
            // 
            // mnuImportExportTimeEntries
            // 
            this.mnuImportExportTimeEntries.Name = "mnuImportExportTimeEntries";
            this.mnuImportExportTimeEntries.Size = new System.Drawing.Size(216, 22);
            this.mnuImportExportTimeEntries.Text = "Import/Export Time Entries";
            this.mnuImportExportTimeEntries.Click += new System.EventHandler(this.mnuImportExportTimeEntries_Click);
            // 
            // mnuSyncBiostarTimeEntries
            // 
            this.mnuSyncBiostarTimeEntries.Name = "mnuSyncBiostarTimeEntries";
            this.mnuSyncBiostarTimeEntries.Size = new System.Drawing.Size(216, 22);
            this.mnuSyncBiostarTimeEntries.Text = "Run BioStar Sync";
            this.mnuSyncBiostarTimeEntries.Click += new System.EventHandler(this.mnuSyncBiostarTimeEntries_Click);
            // 
            // syncBioStarLeaveToolStripMenuItem
            // 
            this.syncBioStarLeaveToolStripMenuItem.Name = "syncBioStarLeaveToolStripMenuItem";
            this.syncBioStarLeaveToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.syncBioStarLeaveToolStripMenuItem.Text = "Sync BioStar Leave";
            this.syncBioStarLeaveToolStripMenuItem.Click += new System.EventHandler(this.syncBioStarLeaveToolStripMenuItem_Click);
            // 
            // mnuBiostarSyncSetup
            // 
            this.mnuBiostarSyncSetup.Name = "mnuBiostarSyncSetup";
            this.mnuBiostarSyncSetup.Size = new System.Drawing.Size(216, 22);
            this.mnuBiostarSyncSetup.Text = "Sync BioStar Setup";
            this.mnuBiostarSyncSetup.Click += new System.EventHandler(this.mnuBiostarSyncSetup_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(22, 20);
            this.toolStripMenuItem4.Text = "|";
            // 
            // mnuSetup
            // 
            this.mnuSetup.BackColor = System.Drawing.Color.MintCream;
            this.mnuSetup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.departmentManagementToolStripMenuItem,
            this.employeeManagementToolStripMenuItem,
            this.mnuTimeEntries,
            this.tsmSetup_Shifts,
            this.tsmSetupGroups,
            this.tsmSetupDepartments});
            this.mnuSetup.ForeColor = System.Drawing.Color.Black;
            this.mnuSetup.Name = "mnuSetup";
            this.mnuSetup.Size = new System.Drawing.Size(39, 20);
            this.mnuSetup.Text = "Edit";
            // 
            // departmentManagementToolStripMenuItem
            // 
            this.departmentManagementToolStripMenuItem.Name = "departmentManagementToolStripMenuItem";
            this.departmentManagementToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.departmentManagementToolStripMenuItem.Text = "Department Management";
            this.departmentManagementToolStripMenuItem.Click += new System.EventHandler(this.departmentManagementToolStripMenuItem_Click);
            // 
            // employeeManagementToolStripMenuItem
            // 
            this.employeeManagementToolStripMenuItem.Name = "employeeManagementToolStripMenuItem";
            this.employeeManagementToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.employeeManagementToolStripMenuItem.Text = "Employee Management";
            this.employeeManagementToolStripMenuItem.Click += new System.EventHandler(this.employeeManagementToolStripMenuItem_Click);
            // 
            // mnuTimeEntries
            // 
            this.mnuTimeEntries.Name = "mnuTimeEntries";
            this.mnuTimeEntries.Size = new System.Drawing.Size(211, 22);
            this.mnuTimeEntries.Text = "Time Entries";
            this.mnuTimeEntries.Click += new System.EventHandler(this.mnuTimeEntries_Click);
            // 
            // tsmSetup_Shifts
            // 
            this.tsmSetup_Shifts.Name = "tsmSetup_Shifts";
            this.tsmSetup_Shifts.Size = new System.Drawing.Size(211, 22);
            this.tsmSetup_Shifts.Text = "Shifts";
            this.tsmSetup_Shifts.Click += new System.EventHandler(this.tsmSetup_Shifts_Click);
            // 
            // tsmSetupGroups
            // 
            this.tsmSetupGroups.Name = "tsmSetupGroups";
            this.tsmSetupGroups.Size = new System.Drawing.Size(211, 22);
            this.tsmSetupGroups.Text = "Groups";
            this.tsmSetupGroups.Click += new System.EventHandler(this.tsmSetupGroups_Click);
            // 
            // tsmSetupDepartments
            // 
            this.tsmSetupDepartments.Name = "tsmSetupDepartments";
            this.tsmSetupDepartments.Size = new System.Drawing.Size(211, 22);
            this.tsmSetupDepartments.Text = "Department Rules";
            this.tsmSetupDepartments.Click += new System.EventHandler(this.tsmSetupDepartments_Click);
            // 
            // mnuUserAccess
            // 
            this.mnuUserAccess.BackColor = System.Drawing.Color.MintCream;
            this.mnuUserAccess.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUserAccess_Users,
            this.mnuCustomFields,
            this.mnuCompanyDetails,
            this.mnuSetupDatabase,
            this.mnuLog,
            this.mnuCustomizeReportFields});
            this.mnuUserAccess.ForeColor = System.Drawing.Color.Black;
            this.mnuUserAccess.Name = "mnuUserAccess";
            this.mnuUserAccess.Size = new System.Drawing.Size(57, 20);
            this.mnuUserAccess.Text = "System";
            // 
            // mnuUserAccess_Users
            // 
            this.mnuUserAccess_Users.Name = "mnuUserAccess_Users";
            this.mnuUserAccess_Users.Size = new System.Drawing.Size(220, 22);
            this.mnuUserAccess_Users.Text = "User Access Control";
            this.mnuUserAccess_Users.Click += new System.EventHandler(this.mnuUserAccess_Click);
            // 
            // mnuCustomFields
            // 
            this.mnuCustomFields.Name = "mnuCustomFields";
            this.mnuCustomFields.Size = new System.Drawing.Size(220, 22);
            this.mnuCustomFields.Text = "Custom Fields";
            this.mnuCustomFields.Click += new System.EventHandler(this.mnuCustomFields_Click);
            // 
            // mnuCompanyDetails
            // 
            this.mnuCompanyDetails.Name = "mnuCompanyDetails";
            this.mnuCompanyDetails.Size = new System.Drawing.Size(220, 22);
            this.mnuCompanyDetails.Text = "Company Details";
            this.mnuCompanyDetails.Click += new System.EventHandler(this.mnuCompanyDetails_Click_1);
            // 
            // mnuSetupDatabase
            // 
            this.mnuSetupDatabase.Name = "mnuSetupDatabase";
            this.mnuSetupDatabase.Size = new System.Drawing.Size(220, 22);
            this.mnuSetupDatabase.Text = "Setup Database Connection";
            this.mnuSetupDatabase.Click += new System.EventHandler(this.mnuSetupDatabase_Click);
            // 
            // mnuLog
            // 
            this.mnuLog.Name = "mnuLog";
            this.mnuLog.Size = new System.Drawing.Size(220, 22);
            this.mnuLog.Text = "Log";
            this.mnuLog.Click += new System.EventHandler(this.mnuLog_Click);
            // 
            // mnuCustomizeReportFields
            // 
            this.mnuCustomizeReportFields.Name = "mnuCustomizeReportFields";
            this.mnuCustomizeReportFields.Size = new System.Drawing.Size(220, 22);
            this.mnuCustomizeReportFields.Text = "Customize Report Fields";
            this.mnuCustomizeReportFields.Click += new System.EventHandler(this.customizeReportFieldsToolStripMenuItem_Click);
            // 
            // lanvaTiaToolStripMenuItem
            // 
            this.lanvaTiaToolStripMenuItem.BackColor = System.Drawing.Color.MintCream;
            this.lanvaTiaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuChangePassword,
            this.mnuChangeClientKey,
            this.changeLogToolStripMenuItem,
            this.mnuProxySettings,
            this.mnuRunAutoUpdater,
            this.mnuLANVATIACommand,
            this.lsmLogout});
            this.lanvaTiaToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.lanvaTiaToolStripMenuItem.Name = "lanvaTiaToolStripMenuItem";
            this.lanvaTiaToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.lanvaTiaToolStripMenuItem.Text = "LANVATIA";
            // 
            // mnuChangePassword
            // 
            this.mnuChangePassword.Name = "mnuChangePassword";
            this.mnuChangePassword.Size = new System.Drawing.Size(191, 22);
            this.mnuChangePassword.Text = "Change My Password";
            this.mnuChangePassword.Click += new System.EventHandler(this.mnuChangePassword_Click);
            // 
            // mnuChangeClientKey
            // 
            this.mnuChangeClientKey.Name = "mnuChangeClientKey";
            this.mnuChangeClientKey.Size = new System.Drawing.Size(191, 22);
            this.mnuChangeClientKey.Text = "Change Client Key";
            this.mnuChangeClientKey.Click += new System.EventHandler(this.mnuChangeClientKey_Click);
            // 
            // changeLogToolStripMenuItem
            // 
            this.changeLogToolStripMenuItem.Name = "changeLogToolStripMenuItem";
            this.changeLogToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.changeLogToolStripMenuItem.Text = "Change Log";
            this.changeLogToolStripMenuItem.Click += new System.EventHandler(this.changeLogToolStripMenuItem_Click);
            // 
            // mnuProxySettings
            // 
            this.mnuProxySettings.Name = "mnuProxySettings";
            this.mnuProxySettings.Size = new System.Drawing.Size(191, 22);
            this.mnuProxySettings.Text = "Proxy Settings";
            this.mnuProxySettings.Click += new System.EventHandler(this.mnuProxySettings_Click);
            // 
            // mnuRunAutoUpdater
            // 
            this.mnuRunAutoUpdater.Name = "mnuRunAutoUpdater";
            this.mnuRunAutoUpdater.Size = new System.Drawing.Size(191, 22);
            this.mnuRunAutoUpdater.Text = "Run Auto-Updater";
            this.mnuRunAutoUpdater.Click += new System.EventHandler(this.mnuRunAutoUpdater_Click);
            // 
            // mnuLANVATIACommand
            // 
            this.mnuLANVATIACommand.Name = "mnuLANVATIACommand";
            this.mnuLANVATIACommand.Size = new System.Drawing.Size(191, 22);
            this.mnuLANVATIACommand.Text = "Run LANVATIA Command";
            this.mnuLANVATIACommand.Click += new System.EventHandler(this.mnuLANVATIACommand_Click);
            // 
            // lsmLogout
            // 
            this.lsmLogout.Name = "lsmLogout";
            this.lsmLogout.Size = new System.Drawing.Size(191, 22);
            this.lsmLogout.Text = "Logout";
            this.lsmLogout.Click += new System.EventHandler(this.lsmLogout_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(22, 20);
            this.toolStripMenuItem1.Text = "|";
            // 
            // refreshFromBiostarToolStripMenuItem
            // 
            this.refreshFromBiostarToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.refreshFromBiostarToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.refreshFromBiostarToolStripMenuItem.Name = "refreshFromBiostarToolStripMenuItem";
            this.refreshFromBiostarToolStripMenuItem.Size = new System.Drawing.Size(94, 20);
            this.refreshFromBiostarToolStripMenuItem.Text = "Reload Biostar";
            this.refreshFromBiostarToolStripMenuItem.Click += new System.EventHandler(this.refreshFromBiostarToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(22, 20);
            this.toolStripMenuItem2.Text = "|";
            // 
            // panContent
            // 
            this.panContent.AutoScroll = true;
            this.panContent.BackColor = System.Drawing.Color.FromArgb(75, 145, 23);
            this.panContent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panContent.Location = new System.Drawing.Point(0, 24);
            this.panContent.Name = "panContent";
            this.panContent.Size = new System.Drawing.Size(797, 673);
            this.panContent.TabIndex = 1;
            // 
            // lblAutoUpdate
            // 
            this.lblAutoUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAutoUpdate.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.lblAutoUpdate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAutoUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoUpdate.Location = new System.Drawing.Point(644, 24);
            this.lblAutoUpdate.Name = "lblAutoUpdate";
            this.lblAutoUpdate.Size = new System.Drawing.Size(138, 33);
            this.lblAutoUpdate.TabIndex = 0;
            this.lblAutoUpdate.Text = "BioStar Auto Sync Pending...";
            this.lblAutoUpdate.Visible = false;
            // 
            // btnCloseAutoUpdateInfo
            // 
            this.btnCloseAutoUpdateInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCloseAutoUpdateInfo.BackColor = System.Drawing.Color.MistyRose;
            this.btnCloseAutoUpdateInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCloseAutoUpdateInfo.Location = new System.Drawing.Point(781, 24);
            this.btnCloseAutoUpdateInfo.Name = "btnCloseAutoUpdateInfo";
            this.btnCloseAutoUpdateInfo.Size = new System.Drawing.Size(15, 33);
            this.btnCloseAutoUpdateInfo.TabIndex = 2;
            this.btnCloseAutoUpdateInfo.Text = "-";
            this.btnCloseAutoUpdateInfo.UseVisualStyleBackColor = false;
            this.btnCloseAutoUpdateInfo.Visible = false;
            this.btnCloseAutoUpdateInfo.Click += new System.EventHandler(this.btnCloseAutoUpdateInfo_Click);
            // 
            // ucSyncBiostarTimeProgress
            // 
            this.ucSyncBiostarTimeProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucSyncBiostarTimeProgress.BackColor = System.Drawing.Color.White;
            this.ucSyncBiostarTimeProgress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ucSyncBiostarTimeProgress.HeadingText = "";
            this.ucSyncBiostarTimeProgress.Location = new System.Drawing.Point(418, 24);
            this.ucSyncBiostarTimeProgress.Name = "ucSyncBiostarTimeProgress";
            this.ucSyncBiostarTimeProgress.ProgressText = "";
            this.ucSyncBiostarTimeProgress.Size = new System.Drawing.Size(220, 33);
            this.ucSyncBiostarTimeProgress.TabIndex = 3;
            this.ucSyncBiostarTimeProgress.Visible = false;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(797, 697);
            this.Controls.Add(this.ucSyncBiostarTimeProgress);
            this.Controls.Add(this.btnCloseAutoUpdateInfo);
            this.Controls.Add(this.lblAutoUpdate);
            this.Controls.Add(this.panContent);
            this.Controls.Add(this.menuMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuMain;
            this.Name = "frmMain";
            this.Text = "LANVATIA - Mastering Time and Integration";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.Panel panContent;
        private System.Windows.Forms.ToolStripMenuItem mnuReports;
        private System.Windows.Forms.ToolStripMenuItem tsmEmployeeReport;
        private System.Windows.Forms.ToolStripMenuItem tsmEmployeeSummary;
        private System.Windows.Forms.ToolStripMenuItem tsmAttendanceRegister;
        private System.Windows.Forms.ToolStripMenuItem homeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmDailyAttendanceRegister;
        private System.Windows.Forms.ToolStripMenuItem refreshFromBiostarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuExport;
        private System.Windows.Forms.ToolStripMenuItem tsmExportBatches;
        private System.Windows.Forms.ToolStripMenuItem tsmExport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuLeave;
        private System.Windows.Forms.ToolStripMenuItem lvmLeave;
        private System.Windows.Forms.ToolStripMenuItem lvmLeaveType;
        private System.Windows.Forms.ToolStripMenuItem lvmReasonCodes;
        private System.Windows.Forms.ToolStripMenuItem mnuSetup;
        private System.Windows.Forms.ToolStripMenuItem tsmSetup_Shifts;
        private System.Windows.Forms.ToolStripMenuItem tsmSetupGroups;
        private System.Windows.Forms.ToolStripMenuItem tsmSetupDepartments;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuUserAccess;
        private System.Windows.Forms.ToolStripMenuItem mnuUserAccess_Users;
        private System.Windows.Forms.ToolStripMenuItem mnuLog;
        private System.Windows.Forms.ToolStripMenuItem lanvaTiaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuChangeClientKey;
        private System.Windows.Forms.ToolStripMenuItem mnuLeave_Export;
        private System.Windows.Forms.ToolStripMenuItem mnuProxySettings;
        private System.Windows.Forms.ToolStripMenuItem mnuStats;
        private System.Windows.Forms.ToolStripMenuItem mnuStatsDepartments;
        private System.Windows.Forms.ToolStripMenuItem mnuYearSummary;
        private System.Windows.Forms.ToolStripMenuItem syncToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuSyncVIPPayroll;
        private System.Windows.Forms.Label lblAutoUpdate;
        private System.Windows.Forms.Button btnCloseAutoUpdateInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuChangePassword;
        private System.Windows.Forms.ToolStripMenuItem lsmLogout;
        private System.Windows.Forms.ToolStripMenuItem jobCostingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmJobCostingReport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private LANVATIA.Sync_BioStarLogEntries.ucSync_BioStarTimeProgress ucSyncBiostarTimeProgress;
        private System.Windows.Forms.ToolStripMenuItem mnuSyncBiostarTimeEntries;
        private System.Windows.Forms.ToolStripMenuItem mnuTimeEntries;
        private System.Windows.Forms.ToolStripMenuItem changeLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuBiostarSyncSetup;
        private System.Windows.Forms.ToolStripMenuItem mnuLANVATIACommand;
        private System.Windows.Forms.ToolStripMenuItem departmentManagementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem employeeManagementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuCustomFields;
        private System.Windows.Forms.ToolStripMenuItem mnuCompanyDetails;
        private System.Windows.Forms.ToolStripMenuItem mnuEmployeeWorkload;
        private System.Windows.Forms.ToolStripMenuItem mnuEventSetup;
        private System.Windows.Forms.ToolStripMenuItem mnuImportExportTimeEntries;
        private System.Windows.Forms.ToolStripMenuItem syncBioStarLeaveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuBasicEmployeeReport;
        private System.Windows.Forms.ToolStripMenuItem mnuBasicEmployeeSummary;
        private System.Windows.Forms.ToolStripMenuItem mnuRunAutoUpdater;
        private System.Windows.Forms.ToolStripMenuItem mnuSetupDatabase;
        private System.Windows.Forms.ToolStripMenuItem mnuCustomizeReportFields;
    }
}
