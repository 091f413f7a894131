/*
 * Keeps the signed-in user in static state for the whole process and answers permission questions
 * against it. Login stores the user and sets IsLoggedIn from whether that user is null, and Logout
 * clears both. HasAccess is the public check: it maps each menu entry to the page permissions
 * behind it and passes the other members on to HasPermmission. HasPermmission searches the current
 * user's page-access records by name. ExecuteReloadAccess raises ReloadAccess for any subscribers;
 * Login and Logout do not raise it, so callers have to call it themselves.
 */
using System;
using System.Linq;

namespace LANVATIA.Class.CustomEntities
{
    public static class g_Login
    {
        /// <summary>
        /// Login keeps this in step with CurrentUser: true for a non-null user, false for null.
        /// Logout sets it false.
        /// </summary>
        public static bool IsLoggedIn { get; set; }
        /// <summary>
        /// Every permission check reads this. While it is null, HasPermmission returns false, so
        /// HasAccess denies everything, menu entries included.
        /// </summary>
        public static CLanvatiaUser CurrentUser { get; set; }

        public static event Action ReloadAccess;

        public static void ExecuteReloadAccess()
        {
            // The null check covers the case with no subscribers, where invoking the event would
            // throw a NullReferenceException.
            if (ReloadAccess != null)
                ReloadAccess();
        }

        
        /// <summary>
        /// Passing null works like Logout: CurrentUser becomes null and IsLoggedIn false.
        /// </summary>
        public static void Login(CLanvatiaUser user)
        {
            CurrentUser = user;
            if (CurrentUser != null)
            {
                IsLoggedIn = true;
            }
            else
            {
                IsLoggedIn = false;
            }
        }

        public static void Logout()
        {
            CurrentUser = null;
            IsLoggedIn = false;
        }

        /// <summary>
        /// Menu_ entries are derived: a menu is open when the user holds any one of its page
        /// permissions. Members without a case, such as Menu_LANVATIA, are looked up directly.
        /// </summary>
        public static bool HasAccess(Permissions permission)
        {
            // Example: a user whose only page-access record is ReasonCodes gets true for
            // Menu_Leave and false for Menu_Setup.
            switch (permission)
            {
                case Permissions.Menu_Setup:
                    {
                        return 
                            HasPermmission(Permissions.Shifts) ||
                            HasPermmission(Permissions.Groups) ||
                            HasPermmission(Permissions.Departments) ||
                            HasPermmission(Permissions.EventSetup);
                    }
                case Permissions.Menu_Leave:
                    {
                        return
                            HasPermmission(Permissions.Leave) ||
                            HasPermmission(Permissions.LeaveTypes) ||
                            HasPermmission(Permissions.ReasonCodes) ||
                            HasPermmission(Permissions.ExportLeave);
                    }
                case Permissions.Menu_Reports:
                    {
                        return
                            HasPermmission(Permissions.DailyAttendanceRegisterReport) ||
                            HasPermmission(Permissions.AttendanceRegisterReport) ||
                            HasPermmission(Permissions.EmployeeSummaryReport) ||
                            HasPermmission(Permissions.EmployeeReportReport) ||
                            HasPermmission(Permissions.JobCostingReport);                            
                    }
                case Permissions.Menu_Export:
                    {
                        return
                            HasPermmission(Permissions.Export) ||
                            HasPermmission(Permissions.ExportBatches) ||
                            HasPermmission(Permissions.ExportSetup);
                    }
                case Permissions.Menu_UserAccess:
                    {
                        return HasPermmission(Permissions.UserAccessControl) || 
                            HasPermmission(Permissions.UserAccessLog);
                    }
                case Permissions.Menu_Stats:
                    {
                        return
                            HasPermmission(Permissions.StatsMonthlySummary) ||
                            HasPermmission(Permissions.StatsDepartmentalSummary);
                    }
                // These two cases do the same direct lookup as the default branch.
                case Permissions.ChangeClientKey:
                    {
                        return HasPermmission(Permissions.ChangeClientKey);
                    }
                case Permissions.ProxySettings:
                    {
                        return HasPermmission(Permissions.ProxySettings);
                    }
                case Permissions.Menu_Sync:
                {
                    return
                        HasPermmission(Permissions.VIPPayrollSync) ||
                        HasPermmission(Permissions.VIPPayrollSync);
                }
                // Menu_JobCosting depends on JobCostingReport alone, the same page that also opens
                // Menu_Reports.
                case Permissions.Menu_JobCosting:
                {
                    return HasPermmission(Permissions.JobCostingReport);
                }
                default:
                    {
                        return HasPermmission(permission);
                    }
            }
        }

        /// <summary>
        /// Returns true when any of the current user's page-access records has a name that equals
        /// the enum member's name once every space is removed. The comparison is exact, case
        /// included.
        /// </summary>
        private static bool HasPermmission(Permissions permission)
        {
            if (CurrentUser == null)
                return false;
            // Example: a record named "Leave Types" becomes "LeaveTypes" and matches
            // Permissions.LeaveTypes, while "Leave types" would not match. The lambda reads
            // x.PageAccess.Name, so each record needs its PageAccess and Name set.
            if (CurrentUser.LanvatiaUserPageAccesses.FirstOrDefault((x) => { return x.PageAccess.Name.Replace(" ", "") == permission.ToString(); }) != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Member names are compared as text against page-access names, so renaming a member
        /// changes which records grant it. A new member needs a page-access record whose name, with
        /// spaces removed, is the same.
        /// </summary>
        public enum Permissions
        {
            Menu_Setup,
            Menu_Leave,
            Menu_Reports,
            Menu_Export,
            Menu_UserAccess,
            Menu_LANVATIA,
            Shifts,
            Groups,
            Departments,
            DailyAttendanceRegisterReport,
            AttendanceRegisterReport,
            EmployeeSummaryReport,
            EmployeeReportReport,
            ExportSetup,
            ExportBatches,
            Export,
            Leave,
            LeaveTypes,
            ReasonCodes,
            ExportLeave,
            JobCostingReport,
            EventSetup,
            UserAccessControl,
            UserAccessLog,
            Menu_Stats,
            ChangeClientKey,
            ProxySettings,
            YearSummaryStats,
            DepartmentsStats,
            VIPPayrollSync,
            ImportExportTimeEntries,
            EditShifts,
            EditGroups,
            EditDepartments,
            EditDepartmentRules,
            EditEventSetup,
            EditTimeEntries,
            Menu_Sync,
            Menu_JobCosting,
            RunLanvatiaCommand,           
            BiostarSyncSetup,
            EditCompanyDetails,
            EmployeeManagement,
            EditCustomFields,
            BasicEmployeeReport, 
            BasicEmployeeSummary, 
            StatsMonthlySummary, 
            StatsDepartmentalSummary, 
            StatsEmployeeWorkload,
            BioStarSync,
            BioStarSyncLeave,
            CustomizeReportFields
        }
    }
}
