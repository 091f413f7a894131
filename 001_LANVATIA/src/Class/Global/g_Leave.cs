/*
 * Runs one leave query for a date range and caches the result in a static instance. Instance(from,
 * to) rebuilds it only when the range changes, so callers asking for the same range share one
 * CAccess holding the rows. Instance() returns whatever was built last, or null before the first
 * build.
 */
namespace LANVATIA.Class.Global
{
    using ReportLibrary;
    using System;

    public class g_Leave
    {
        private CAccess objLeave = new CAccess();
        private static g_Leave m_Leave;
        private CGroupAllocationList gal = new CGroupAllocationList();
        private static DateTime m_dtFrom;
        private static DateTime m_dtTo;

        public g_Leave(DateTime dtFrom, DateTime dtTo)
        {
            // nDateTime is seconds after 1970-01-01, so DATEADD turns it into a datetime. The
            // query keeps rows with nTAResult strictly between 7 and 11 that fall inside the
            // inclusive range, oldest first.
            string sql = "\r\nselect DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) As LoggedTime,\r\nnUserIdn, nTAResult from TB_TA_Result\r\nwhere nTAResult > 7 and nTAResult < 11\r\nand DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) >= '" + g_GlobalData.CorrectDateTime(dtFrom) + "' \r\nand DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) <= '" + g_GlobalData.CorrectDateTime(dtTo) + "' \r\norder by loggedtime\r\n";
            this.objLeave.ExecuteSelect(sql);
        }

        public static g_Leave Instance(DateTime dtFrom, DateTime dtTo)
        {
            // The query re-runs on first use or when either bound differs. There is one cached
            // range for the whole process.
            if ((m_Leave == null) || (m_dtFrom != dtFrom) || (m_dtTo != dtTo))
            {
                m_dtFrom = dtFrom;
                m_dtTo = dtTo;
                m_Leave = new g_Leave(dtFrom, dtTo);
            }
            return m_Leave;
        }

        public static g_Leave Instance()
        {
            return m_Leave;
        }

        public CGroupAllocationList GroupAllocationList
        {
            get
            {
                return this.gal;
            }
        }

        public CAccess LeaveAccessObject
        {
            get
            {
                return this.objLeave;
            }
        }
    }
}
