using System;
using System.Collections.Generic;

namespace LANVATIA.Class.Reporting
{
    /// <summary>
    /// One occurrence of a shift on a day for a report user: the window from StartTime to EndTime
    /// that the shift's clockings fall in, their LogValues, and the minutes they add up to.
    /// </summary>
    public class ShiftRegistryValue
    {
        DateTime m_StartTime;
        DateTime m_EndTime;
        CShift m_Shift;
        double m_TotalMinutes;
        double m_TotalLunch;
        double m_TotalOverTime;
        List<LogValue> m_Logvalues = new List<LogValue>();

        public DateTime StartTime {
            get {
                return m_StartTime;
            } set {
                m_StartTime = value;
            }
        }

        public DateTime EndTime {
            get {
                return m_EndTime;
            } set {
                m_EndTime = value;
            }
        }

        public CShift Shift {
            get {
                return m_Shift;
            } set {
                m_Shift = value;
            }
        }

        /// <summary>
        /// The day the window starts on, as ToShortDateString gives it
        /// </summary>
        public string StartDateString {
            get {
                return m_StartTime.ToShortDateString();
            }
        }

        public double TotalMinutes {
            get {
                return m_TotalMinutes;
            } set {
                m_TotalMinutes = value;
            }
        }

        public double TotalLunch {
            get {
                return m_TotalLunch;
            } set {
                m_TotalLunch = value;
            }
        }

        public double TotalOverTime {
            get {
                return m_TotalOverTime;
            } set {
                m_TotalOverTime = value;
            }
        }

        public List<LogValue> Logvalues {
            get {
                return m_Logvalues;
            }
        }
    }
}
