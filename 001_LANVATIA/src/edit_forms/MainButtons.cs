/*
 * Serves as a home screen that turns button clicks into events and shows or hides each button by
 * the logged-in user's rights. Each of the 34 click handlers passes its matching Action event to
 * Raise, which calls the subscribers only when there are any, so the control itself opens nothing.
 * UpdateAccessControl asks g_Login.HasAccess about every button and writes the answer straight to
 * Visible. The host subscribes to the events and calls UpdateAccessControl; until that call, each
 * button keeps the visibility set in the designer.
 */
using System;
using System.Windows.Forms;
using LANVATIA.Class.CustomEntities;

namespace LANVATIA.edit_forms
{
    /// <summary>
    /// The home screen: one button per screen. Each button raises its event; frmMain opens the
    /// screen. UpdateAccessControl hides the buttons the user may not open, by the same rights
    /// frmMain.UpdateMenuAccessControl gives the menu items (an item the menu leaves ungated
    /// follows its menu).
    /// </summary>
    public partial class MainButtons : UserControl
    {
        /// <summary>
        /// Each event pairs with one button below, and its field stays null until the host attaches
        /// a handler. Adding a screen means adding an event here, a button whose click handler
        /// raises it, and a line in UpdateAccessControl; without that line the new button is never
        /// gated.
        /// </summary>
        public event Action LoadDailyAttendanceRegister;
        public event Action LoadAttendanceRegister;
        public event Action LoadBasicEmployeeReport;
        public event Action LoadBasicEmployeeSummary;
        public event Action LoadEmployeeRecord;
        public event Action LoadTransactionExport;
        public event Action LoadYearlyStats;
        public event Action LoadDepartmentStats;
        public event Action LoadEmployeeEfficiencyStats;
        public event Action LoadLeave;
        public event Action LoadLeaveTypes;
        public event Action LoadReasonCodes;
        public event Action LoadLeaveExport;
        public event Action LoadTnaReport;
        public event Action LoadTnaSetup;
        public event Action LoadExportSetup;
        public event Action LoadExportBatches;
        public event Action LoadExport;
        public event Action LoadVIPSync;
        public event Action LoadSyncTimeEntries;
        public event Action LoadBioStarSync;
        public event Action LoadBiostarLeaveSync;
        public event Action LoadBiostarSyncSetup;
        public event Action LoadEditDepartments;
        public event Action LoadEditEmployees;
        public event Action LoadEditTimeEntries;
        public event Action LoadShifts;
        public event Action LoadGroups;
        public event Action LoadDepartments;
        public event Action LoadUserAccess;
        public event Action LoadCustomFields;
        public event Action LoadCompanyDetails;
        public event Action LoadDatabaseConnection;
        public event Action LoadCustomReportFields;

        public MainButtons()
        {
            // InitializeComponent creates the button fields that UpdateAccessControl reads, and
            // this constructor does not call UpdateAccessControl itself, so no button is gated by
            // rights at construction.
            InitializeComponent();
        }

        /// <summary>
        /// Sets Visible to true as well as false, so calling this again after the login changes
        /// both hides and reveals buttons. Every call asks g_Login again for all 34 buttons;
        /// nothing is cached here.
        /// </summary>
        public void UpdateAccessControl()
        {
            btnDailyAttendanceRegister.Visible = g_Login.HasAccess(g_Login.Permissions.DailyAttendanceRegisterReport);
            btnAttendanceRegister.Visible = g_Login.HasAccess(g_Login.Permissions.AttendanceRegisterReport);
            // Both basic employee buttons check the same Menu_Reports right, so they always show
            // or hide together. For example, a user with Menu_Reports but without
            // DailyAttendanceRegisterReport sees these two buttons but not
            // btnDailyAttendanceRegister.
            btnBasicEmployeeReport.Visible = g_Login.HasAccess(g_Login.Permissions.Menu_Reports);
            btnBasicEmployeeSummary.Visible = g_Login.HasAccess(g_Login.Permissions.Menu_Reports);
            btnEmployeeRecord.Visible = g_Login.HasAccess(g_Login.Permissions.EmployeeReportReport);
            // btnTransactionExport is gated by EmployeeSummaryReport, not by any export right, so
            // a user granted only Export still does not see it.
            btnTransactionExport.Visible = g_Login.HasAccess(g_Login.Permissions.EmployeeSummaryReport);
            btnYearlyStats.Visible = g_Login.HasAccess(g_Login.Permissions.StatsMonthlySummary);
            btnDepartmentStats.Visible = g_Login.HasAccess(g_Login.Permissions.StatsDepartmentalSummary);
            // This button uses the whole Menu_Stats right, while the two above use the monthly and
            // departmental rights, so a user can see it while both of those are hidden.
            btnEmployeeEfficiencyStats.Visible = g_Login.HasAccess(g_Login.Permissions.Menu_Stats);
            btnLeave.Visible = g_Login.HasAccess(g_Login.Permissions.Leave);
            btnLeaveTypes.Visible = g_Login.HasAccess(g_Login.Permissions.LeaveTypes);
            btnReasonCodes.Visible = g_Login.HasAccess(g_Login.Permissions.ReasonCodes);
            btnLeaveExport.Visible = g_Login.HasAccess(g_Login.Permissions.Menu_Leave);
            btnTnaReport.Visible = g_Login.HasAccess(g_Login.Permissions.JobCostingReport);
            btnTnaSetup.Visible = g_Login.HasAccess(g_Login.Permissions.Menu_JobCosting);
            btnExportSetup.Visible = g_Login.HasAccess(g_Login.Permissions.ExportSetup);
            btnExportBatches.Visible = g_Login.HasAccess(g_Login.Permissions.ExportBatches);
            btnExport.Visible = g_Login.HasAccess(g_Login.Permissions.Export);
            btnVIPSync.Visible = g_Login.HasAccess(g_Login.Permissions.VIPPayrollSync);
            // The time-entry sync and BioStar leave sync buttons share Menu_Sync, while BioStar
            // time-entry sync needs ImportExportTimeEntries instead, so the three sync buttons
            // need not appear together.
            btnSyncTimeEntries.Visible = g_Login.HasAccess(g_Login.Permissions.Menu_Sync);
            btnBioStarSync.Visible = g_Login.HasAccess(g_Login.Permissions.ImportExportTimeEntries);
            btnBiostarLeaveSync.Visible = g_Login.HasAccess(g_Login.Permissions.Menu_Sync);
            btnBiostarSyncSetup.Visible = g_Login.HasAccess(g_Login.Permissions.BiostarSyncSetup);
            // Department and employee editing both follow Menu_Setup, whereas btnDepartments
            // further down needs EditDepartmentRules, so the two department buttons can differ in
            // visibility for the same user.
            btnEditDepartments.Visible = g_Login.HasAccess(g_Login.Permissions.Menu_Setup);
            btnEditEmployees.Visible = g_Login.HasAccess(g_Login.Permissions.Menu_Setup);
            btnEditTimeEntries.Visible = g_Login.HasAccess(g_Login.Permissions.EditTimeEntries);
            btnShifts.Visible = g_Login.HasAccess(g_Login.Permissions.EditShifts);
            btnGroups.Visible = g_Login.HasAccess(g_Login.Permissions.EditGroups);
            btnDepartments.Visible = g_Login.HasAccess(g_Login.Permissions.EditDepartmentRules);
            btnUserAccess.Visible = g_Login.HasAccess(g_Login.Permissions.UserAccessControl);
            // Custom fields and database connection both rest on Menu_UserAccess, while
            // btnUserAccess needs UserAccessControl, so a user can see these two without the user
            // access button.
            btnCustomFields.Visible = g_Login.HasAccess(g_Login.Permissions.Menu_UserAccess);
            btnCompanyDetails.Visible = g_Login.HasAccess(g_Login.Permissions.EditCompanyDetails);
            btnDatabaseConnection.Visible = g_Login.HasAccess(g_Login.Permissions.Menu_UserAccess);
            btnCustomReportFields.Visible = g_Login.HasAccess(g_Login.Permissions.CustomizeReportFields);
        }

        /// <summary>
        /// The event is passed in as a parameter, so the null test and the call use the same
        /// delegate even if a handler is removed between them. Without the test, clicking a button
        /// whose event has no subscriber would throw NullReferenceException.
        /// </summary>
        private void Raise(Action action)
        {
            if (action != null)
                action();
        }

        /// <summary>
        /// Every click handler below only forwards its own event to Raise. The host decides what
        /// opens, and a click with no subscriber does nothing.
        /// </summary>
        private void btnDailyAttendanceRegister_Click(object sender, EventArgs e)
        {
            Raise(LoadDailyAttendanceRegister);
        }

        private void btnAttendanceRegister_Click(object sender, EventArgs e)
        {
            Raise(LoadAttendanceRegister);
        }

        private void btnBasicEmployeeReport_Click(object sender, EventArgs e)
        {
            Raise(LoadBasicEmployeeReport);
        }

        private void btnBasicEmployeeSummary_Click(object sender, EventArgs e)
        {
            Raise(LoadBasicEmployeeSummary);
        }

        private void btnEmployeeRecord_Click(object sender, EventArgs e)
        {
            Raise(LoadEmployeeRecord);
        }

        private void btnTransactionExport_Click(object sender, EventArgs e)
        {
            Raise(LoadTransactionExport);
        }

        private void btnYearlyStats_Click(object sender, EventArgs e)
        {
            Raise(LoadYearlyStats);
        }

        private void btnDepartmentStats_Click(object sender, EventArgs e)
        {
            Raise(LoadDepartmentStats);
        }

        private void btnEmployeeEfficiencyStats_Click(object sender, EventArgs e)
        {
            Raise(LoadEmployeeEfficiencyStats);
        }

        private void btnLeave_Click(object sender, EventArgs e)
        {
            Raise(LoadLeave);
        }

        private void btnLeaveTypes_Click(object sender, EventArgs e)
        {
            Raise(LoadLeaveTypes);
        }

        private void btnReasonCodes_Click(object sender, EventArgs e)
        {
            Raise(LoadReasonCodes);
        }

        private void btnLeaveExport_Click(object sender, EventArgs e)
        {
            Raise(LoadLeaveExport);
        }

        private void btnTnaReport_Click(object sender, EventArgs e)
        {
            Raise(LoadTnaReport);
        }

        private void btnTnaSetup_Click(object sender, EventArgs e)
        {
            Raise(LoadTnaSetup);
        }

        private void btnExportSetup_Click(object sender, EventArgs e)
        {
            Raise(LoadExportSetup);
        }

        private void btnExportBatches_Click(object sender, EventArgs e)
        {
            Raise(LoadExportBatches);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            Raise(LoadExport);
        }

        private void btnVIPSync_Click(object sender, EventArgs e)
        {
            Raise(LoadVIPSync);
        }

        private void btnSyncTimeEntries_Click(object sender, EventArgs e)
        {
            Raise(LoadSyncTimeEntries);
        }

        private void btnBioStarSync_Click(object sender, EventArgs e)
        {
            Raise(LoadBioStarSync);
        }

        private void btnBiostarLeaveSync_Click(object sender, EventArgs e)
        {
            Raise(LoadBiostarLeaveSync);
        }

        private void btnBiostarSyncSetup_Click(object sender, EventArgs e)
        {
            Raise(LoadBiostarSyncSetup);
        }

        private void btnEditDepartments_Click(object sender, EventArgs e)
        {
            Raise(LoadEditDepartments);
        }

        private void btnEditEmployees_Click(object sender, EventArgs e)
        {
            Raise(LoadEditEmployees);
        }

        private void btnEditTimeEntries_Click(object sender, EventArgs e)
        {
            Raise(LoadEditTimeEntries);
        }

        private void btnShifts_Click(object sender, EventArgs e)
        {
            Raise(LoadShifts);
        }

        private void btnGroups_Click(object sender, EventArgs e)
        {
            Raise(LoadGroups);
        }

        private void btnDepartments_Click(object sender, EventArgs e)
        {
            Raise(LoadDepartments);
        }

        private void btnUserAccess_Click(object sender, EventArgs e)
        {
            Raise(LoadUserAccess);
        }

        private void btnCustomFields_Click(object sender, EventArgs e)
        {
            Raise(LoadCustomFields);
        }

        private void btnCompanyDetails_Click(object sender, EventArgs e)
        {
            Raise(LoadCompanyDetails);
        }

        private void btnDatabaseConnection_Click(object sender, EventArgs e)
        {
            Raise(LoadDatabaseConnection);
        }

        /// <summary>
        /// As with every button here, hiding it in UpdateAccessControl only stops clicks from
        /// reaching this handler, because a hidden control takes no mouse input. The event
        /// declaration and any handlers already attached to it are left as they are.
        /// </summary>
        private void btnCustomReportFields_Click(object sender, EventArgs e)
        {
            Raise(LoadCustomReportFields);
        }
    }
}
