/*
 * Holds one shared ucReportData in a static field, created on first read while the field is null.
 * Assigning null makes the next read create a new one.
 */
namespace LANVATIA.Class.Global
{
    using LANVATIA.Reports;

    public class ActiveScreens
    {
        private static ucReportData m_ucReportDate;

        public static ucReportData ucReportData
        {
            get
            {
                if (m_ucReportDate == null)
                {
                    m_ucReportDate = new ucReportData();
                }
                return m_ucReportDate;
            }
            set
            {
                m_ucReportDate = value;
            }
        }
    }
}
