/*
 * Models clocked attendance for monthly reporting. LogValue pairs an in and out log entry for one
 * shift and keeps both the logged times and adjusted "new" times. Its minute-based duration
 * properties are derived from the adjusted times and rounded up. DetermineBreakTimes classifies
 * the gap since the previous pair in the same shift as lunch or other break.
 * AttendanceRegisterEntry sums hours per calendar day for one user.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LANVATIA.Class.Reporting
{
    public class LogValue
    {
        DateTime dtOriginalStart;
        DateTime dtOriginalEnd;
        DateTime dtNewStart;
        DateTime dtNewEnd;
        int m_DurationMinutes;
        double m_duration = 0.0;
        double m_lunchtime;
        double m_otherbreaktime;
        double m_CumulativeDuration;
        double m_CumulativeOvertime;
        CShift m_Shift;
        string dtComputed_TimeStart;
        string dtComputed_TimeEnd;
        double m_Duration;
        double m_overtime;

        public CLogEntry LogEntryIn { get; set; }

        public CLogEntry LogEntryOut { get; set; }

        public string ShiftDay { get; set; }

        /// <summary>
        /// Running totals are stored unrounded and rounded up only when read, so 480.2 is reported
        /// as 481 while later additions still use the exact value.
        /// </summary>
        public double CumulativeDuration {
            get {
                return Math.Ceiling(m_CumulativeDuration);
            }
            set {
                m_CumulativeDuration = value;
            }
        }

        public double CumulativeOvertime {
            get {
                return Math.Ceiling(m_CumulativeOvertime);
            } set {
                m_CumulativeOvertime = value;
            } 
        }


        public int DurationMinutes {
            get {
                return m_DurationMinutes;
            } set {
                m_DurationMinutes = value;
            }
        }

        public DateTime Original_StartTime
        {
            get
            {
                return dtOriginalStart;
            }
            set
            {
                dtOriginalStart = value;
            }
        }


        public DateTime Original_EndTime
        {
            get
            {
                return dtOriginalEnd;
            }
            set
            {
                dtOriginalEnd = value;
            }
        }

        public CShift Shift {
            get {
                return m_Shift;
            }
        }

        public DateTime New_StartTime {
            get {
                return dtNewStart;
            } set {
                dtNewStart = value;
            }
        }

        public DateTime New_EndTime {
            get {
                return dtNewEnd;
            } set {
                dtNewEnd = value;
            }
        }

        /// <summary>
        /// Once the stored text is an empty string, the getter builds the value from the logged
        /// start date and the adjusted start time. For example, a logged date of the 3rd with a new
        /// start of 08:00 gives the 3rd's short date followed by 08:00.
        /// </summary>
        public string Computed_TimeStart {
            get {
                if (dtComputed_TimeStart == "")
                {
                    return Original_StartTime.ToShortDateString() + " " + dtNewStart.ToShortTimeString();
                }
                else
                {
                    return dtComputed_TimeStart;
                }
            } set {
                dtComputed_TimeStart = value;
            }
        }

        public string Computed_TimeEnd
        {
            get
            {
                if (dtComputed_TimeEnd == "")
                {
                    return Original_EndTime.ToShortDateString() + " " + dtNewEnd.ToShortTimeString();
                }
                else
                {
                    return dtComputed_TimeEnd;
                }
            }
            set
            {
                dtComputed_TimeEnd = value;
            }
        }

        public Double Duration
        {
            get
            {
                return m_Duration;
            }
            set
            {
                m_Duration = value;
            }

        }

        String m_SiteIN = "";
        public String SiteIN {
            get {
                return m_SiteIN;
            } set {
                m_SiteIN = value;
            }
        }

        String m_SiteOUT = "";
        public String SiteOUT {
            get {
                return m_SiteOUT; 
            } set {
                m_SiteOUT = value;
            }
        }

        public ShiftRegistryValue ShiftRegistryValue { get; set; }

        /// <summary>
        /// The adjusted times start equal to the logged times, so every duration reflects the raw
        /// logs until New_StartTime or New_EndTime is changed.
        /// </summary>
        public LogValue(CShift shift, DateTime dtStartLoggedTime, DateTime dtEndLoggedTime, String sitein, String siteout)
        {
            m_Shift = shift;
            this.Original_StartTime = dtStartLoggedTime;
            this.Original_EndTime = dtEndLoggedTime;
            this.New_StartTime = Original_StartTime;
            this.New_EndTime = Original_EndTime;
            this.SiteIN = sitein;
            this.SiteOUT = siteout;
        }

        /// <summary>
        /// Minutes between the adjusted start and end, rounded up. For example, 08:00 to 16:30:20
        /// is 510.33 minutes and returns 511. An end before the start gives a negative value. The
        /// unrounded result is also kept in m_duration, which is separate from the m_Duration field
        /// behind Duration.
        /// </summary>
        public Double ActualDuration {
            get {
                TimeSpan timeDuration = this.New_EndTime.Subtract(this.New_StartTime);
                double db = timeDuration.TotalMinutes;
                m_duration = db;
                return Math.Ceiling(m_duration);
            }
        }


        /// <summary>
        /// Worked minutes excluding overtime, for example 511 − 30 = 481. It depends on Overtime
        /// having been set first.
        /// </summary>
        public Double NormalDuration {
            get {
                return Math.Ceiling(this.ActualDuration - this.Overtime);
            }
        }

        /// <summary>
        /// Subtracts the lunch minutes already recorded by DetermineBreakTimes from NormalDuration.
        /// It should be read after break times have been determined.
        /// </summary>
        public Double DurataionMinusOvertimeLunch
        {
            get
            {
                return Math.Ceiling(this.NormalDuration - this.LunchTimeUsedInMinutes);
            }
        }

        public Double Overtime {
            get {
                return m_overtime;
            }
            set
            {
                m_overtime = value;
            }
        }

        public double LunchTimeUsedInMinutes {
            get {
                return m_lunchtime;
            } set {
                m_lunchtime = value;
            }
        }

        public double OtherBreakTimeUsedInMinutes {
            get {
                return m_otherbreaktime;
            } set {
                m_otherbreaktime = value;
            }
        }

        /// <summary>
        /// Adds to the lunch or break totals rather than replacing them, so calling this twice for
        /// the same pair counts the gap twice.
        /// </summary>
        public void DetermineBreakTimes(bool sameShift, DateTime? dtLastEnd) {
            TimeSpan spanLunch;
            spanLunch = Shift.Time_LunchEnd.Subtract(Shift.Time_LunchStart);

            // The lunch window is the shift's lunch length plus or minus its include limit. A
            // 12:00–13:00 lunch with a limit of 10 accepts gaps from 50 to 70 minutes.
            double lunch_min = (spanLunch.TotalMinutes - Shift.Lunch_IncludeLimit);
            double lunch_max = (spanLunch.TotalMinutes + Shift.Lunch_IncludeLimit);

            if (dtLastEnd.HasValue == true) {
                if (sameShift == true) {
                    TimeSpan span;
                    span = this.New_StartTime.Subtract(dtLastEnd.Value);

                    // A 55-minute gap in that window counts as lunch only if the shift allows
                    // lunch. A 20-minute gap counts as another break only if breaks are allowed.
                    // Otherwise the gap is ignored.
                    if ((span.TotalMinutes >= lunch_min) && (span.TotalMinutes <= lunch_max))
                    {
                        if (Shift.isLunch)
                        {
                            this.LunchTimeUsedInMinutes += span.TotalMinutes;
                        }
                    }
                    else
                    {
                        if (Shift.isBreak)
                        {
                            this.OtherBreakTimeUsedInMinutes += span.TotalMinutes;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Accumulates one user's hours keyed by calendar day.
    /// </summary>
    class AttendanceRegisterEntry {
        int m_UserID;
        Dictionary<DateTime, double> dictDayValues = new Dictionary<DateTime, double>();

        public AttendanceRegisterEntry(int userId)
        {
            m_UserID = userId;
        }

        public void AddTime(DateTime dtSelected, double hours){
            // Round-tripping through the short date string drops the time of day, so entries at
            // 08:00 and 17:00 on the same date share a key and their hours are summed.
            DateTime key = DateTime.Parse(dtSelected.ToShortDateString());
            
            if (dictDayValues.ContainsKey(key) == false) {
                dictDayValues.Add(key, hours);
            }
            else {
                dictDayValues[key] = dictDayValues[key] + hours;
            }
        }

        public int UserID { get { return m_UserID; } }
    }
}
