#region Imports 

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Lanvatia;
using System.Collections.Generic;
using Lanvatia.Licence;
using LANVATIA;

#endregion

namespace LANVATIA
{
    #region Public Classes
    /// <summary>
    /// <para>Business Logic / Data Access Layer Class: Database Table 'Shift'.</para>
    /// </summary>
    public class CShift : CEntityBase
    {
        #region Declarations
        // Enumerations:
        /// <summary>
        /// How lunch is split over rates. The values are the SplitLunch_OptionID keys seeded in
        /// tblSplitLunch_Option.
        /// </summary>
        public enum SPLITLUNCHOPTIONS
        {
            StandardDistribution = 1, RelationshipToClockingTimes = 2, DistributeAccordingToPercentages = 3
        }
        public enum Fields
        {
            None = 0, ShiftID = 1, Name = 2, Description = 3, Time_ShiftStart = 4, Time_ShiftEnd = 5, From_ShiftRoundingID = 6, From_ShiftRoundingMinutes = 7, To_ShiftRoundingID = 8
            , To_ShiftRoundingMinutes = 9, isLunch = 10, Time_LunchStart = 11, Time_LunchEnd = 12, From_LunchRoundingID = 13, From_LunchRoundingMinutes = 14, Lunch_IncludeLimit = 15, Include_IfMinutesBeforeStart = 16
            , Include_IfMinutesAfterEnd = 17, To_LunchRoundingID = 18, To_LunchRoundingMinutes = 19, TotalTime_Hours = 20, TotalTime_Minutes = 21, isBreak = 22, Break_Hours = 23, Break_Minutes = 24
            , SalaryMultiplier = 25, SalaryMultiplier_Overtime = 26, OvertimeRateCarriesOver = 27, isDisabled = 28, isFixedLunch = 29, Date_ActiveFrom = 30, Date_ActiveTo = 31, Split_OnSaturdays = 32
            , Split_OnSundays = 33, Split_OnHolidays = 34, Split_HolidayList = 35, FixedLunch_Hours = 36, FixedLunch_Minutes = 37, ActiveTo_Hour = 38, ActiveTo_Minute = 39, ActiveFrom_Hour = 40
            , ActiveFrom_Minute = 41, IsSaturdayShift = 42, IsSundayShift = 43, IsHolidayShift = 44, IncludeFixedLunchIfLessThanMinutes = 45, Split_OnStandardDays = 46, IsStandardShift = 47, HolidayNormalHours = 48
            , AddFixedHolidayHoursToRate = 49, FixedLunch_AdditionalHours = 50, FixedLunch_AdditionalMinutes = 51, FixedLunch_AdditionalMinutesWorked = 52, SplitLunch_OptionID = 53, SplitLunch_PercentageOne = 54, SplitLunch_PercentageTwo = 55, SplitLunch_IfMoreThanMinutes = 56
            , MoveFixedHolidayHoursToShiftID = 57
        }

        #region Private variables
        private int m_intShiftID;
        private string m_strName;
        private string m_strDescription;
        private DateTime m_dtTime_ShiftStart;
        private DateTime m_dtTime_ShiftEnd;
        private int m_intFrom_ShiftRoundingID;
        private int m_intFrom_ShiftRoundingMinutes;
        private int m_intTo_ShiftRoundingID;
        private int m_intTo_ShiftRoundingMinutes;
        private bool m_blnisLunch;
        private DateTime m_dtTime_LunchStart;
        private DateTime m_dtTime_LunchEnd;
        private int m_intFrom_LunchRoundingID;
        private int m_intFrom_LunchRoundingMinutes;
        private int m_intLunch_IncludeLimit;
        private int m_intInclude_IfMinutesBeforeStart;
        private int m_intInclude_IfMinutesAfterEnd;
        private int m_intTo_LunchRoundingID;
        private int m_intTo_LunchRoundingMinutes;
        private int m_intTotalTime_Hours;
        private int m_intTotalTime_Minutes;
        private bool m_blnisBreak;
        private int m_intBreak_Hours;
        private int m_intBreak_Minutes;
        private decimal m_dSalaryMultiplier;
        private decimal m_dSalaryMultiplier_Overtime;
        private bool m_blnOvertimeRateCarriesOver;
        private bool m_blnisDisabled;
        private bool m_blnisFixedLunch;
        private DateTime m_dtDate_ActiveFrom;
        private DateTime m_dtDate_ActiveTo;
        private bool m_blnSplit_OnSaturdays;
        private bool m_blnSplit_OnSundays;
        private bool m_blnSplit_OnHolidays;
        private string m_strSplit_HolidayList;
        private decimal m_dFixedLunch_Hours;
        private decimal m_dFixedLunch_Minutes;
        private int m_intActiveTo_Hour;
        private int m_intActiveTo_Minute;
        private int m_intActiveFrom_Hour;
        private int m_intActiveFrom_Minute;
        private bool m_blnIsSaturdayShift;
        private bool m_blnIsSundayShift;
        private bool m_blnIsHolidayShift;
        private int m_intIncludeFixedLunchIfLessThanMinutes;
        private bool m_blnSplit_OnStandardDays;
        private bool m_blnIsStandardShift;
        private decimal m_dHolidayNormalHours;
        private decimal m_dAddFixedHolidayHoursToRate;
        private int m_intFixedLunch_AdditionalHours;
        private int m_intFixedLunch_AdditionalMinutes;
        private int m_intFixedLunch_AdditionalMinutesWorked;
        private int m_intSplitLunch_OptionID;
        private decimal m_dSplitLunch_PercentageOne;
        private decimal m_dSplitLunch_PercentageTwo;
        private decimal m_dSplitLunch_IfMoreThanMinutes;
        private int m_intMoveFixedHolidayHoursToShiftID;
        #endregion

        #region Private Object variables
        // Foreign Keys:
        private CShiftRounding m_objFrom_ShiftRounding = null;
        private CShiftRounding m_objTo_ShiftRounding = null;
        private CShiftRounding m_objFrom_LunchRounding = null;
        private CShiftRounding m_objTo_LunchRounding = null;
        private CSplitLunch_Option m_objSplitLunch_Option = null;
        private CShift m_objMoveFixedHolidayHoursToShift = null;
        private CExportBatchColumnShiftList m_objExportBatchColumnShifts = null;
        private CShiftList m_objMoveFixedHolidayHoursToShifts = null;
        private CShiftGroupList m_objShiftGroups = null;
        #endregion

        #region Public Object Properties
        /// <summary>
        /// Represents my Shift Rounding object.
        /// </summary>
        public CShiftRounding From_ShiftRounding
        {
            get
            {
                // If no object defined OR
                // the foreign key has been updated...
                if ((m_objFrom_ShiftRounding == null) || (m_objFrom_ShiftRounding.ShiftRoundingID != From_ShiftRoundingID))
                {
                    // Lazy load object
                    if (From_ShiftRoundingID > 0)
                        m_objFrom_ShiftRounding = new CShiftRounding(From_ShiftRoundingID);
                    else
                        m_objFrom_ShiftRounding = new CShiftRounding();
                    // Keeps the foreign key in step with the loaded object. When that object is
                    // selected or saved, its ID is copied into From_ShiftRoundingID; when it is
                    // deleted, the key is set to 0. Handlers are attached only to objects created
                    // here, not to one assigned through the setter.
                    m_objFrom_ShiftRounding.DataBaseSelected += new DataBaseEventHandler(this.m_objFrom_ShiftRounding_DataBaseCommit);
                    m_objFrom_ShiftRounding.DataBaseDeleted += new DataBaseEventHandler(this.m_objFrom_ShiftRounding_Delete);
                    m_objFrom_ShiftRounding.DataBaseSaved += new DataBaseEventHandler(this.m_objFrom_ShiftRounding_DataBaseCommit);
                }
                return m_objFrom_ShiftRounding;
            }
            set
            {
                // The value must not be null; reading ShiftRoundingID off it would throw before
                // anything changes. The key is taken from the object's ID at the time of
                // assignment.
                m_intFrom_ShiftRoundingID = value.ShiftRoundingID;
                m_blnValuesUpdated = true;
                m_objFrom_ShiftRounding = value; // New object was created, maintain reference.
            }
        }
        /// <summary>
        /// Represents my Shift Rounding object.
        /// </summary>
        public CShiftRounding To_ShiftRounding
        {
            get
            {
                // If no object defined OR
                // the foreign key has been updated...
                if ((m_objTo_ShiftRounding == null) || (m_objTo_ShiftRounding.ShiftRoundingID != To_ShiftRoundingID))
                {
                    // Lazy load object
                    if (To_ShiftRoundingID > 0)
                        m_objTo_ShiftRounding = new CShiftRounding(To_ShiftRoundingID);
                    else
                        m_objTo_ShiftRounding = new CShiftRounding();
                    // Same syncing as From_ShiftRounding: a select or save copies the ID into
                    // To_ShiftRoundingID, and a delete sets it to 0.
                    m_objTo_ShiftRounding.DataBaseSelected += new DataBaseEventHandler(this.m_objTo_ShiftRounding_DataBaseCommit);
                    m_objTo_ShiftRounding.DataBaseDeleted += new DataBaseEventHandler(this.m_objTo_ShiftRounding_Delete);
                    m_objTo_ShiftRounding.DataBaseSaved += new DataBaseEventHandler(this.m_objTo_ShiftRounding_DataBaseCommit);
                }
                return m_objTo_ShiftRounding;
            }
            set
            {
                // The value must not be null. The key is taken from the object's ID at the time of
                // assignment.
                m_intTo_ShiftRoundingID = value.ShiftRoundingID;
                m_blnValuesUpdated = true;
                m_objTo_ShiftRounding = value; // New object was created, maintain reference.
            }
        }
        /// <summary>
        /// Represents my Shift Rounding object.
        /// </summary>
        public CShiftRounding From_LunchRounding
        {
            get
            {
                // If no object defined OR
                // the foreign key has been updated...
                if ((m_objFrom_LunchRounding == null) || (m_objFrom_LunchRounding.ShiftRoundingID != From_LunchRoundingID))
                {
                    // Lazy load object
                    if (From_LunchRoundingID > 0)
                        m_objFrom_LunchRounding = new CShiftRounding(From_LunchRoundingID);
                    else
                        m_objFrom_LunchRounding = new CShiftRounding();
                    // Same syncing as From_ShiftRounding, writing into From_LunchRoundingID.
                    m_objFrom_LunchRounding.DataBaseSelected += new DataBaseEventHandler(this.m_objFrom_LunchRounding_DataBaseCommit);
                    m_objFrom_LunchRounding.DataBaseDeleted += new DataBaseEventHandler(this.m_objFrom_LunchRounding_Delete);
                    m_objFrom_LunchRounding.DataBaseSaved += new DataBaseEventHandler(this.m_objFrom_LunchRounding_DataBaseCommit);
                }
                return m_objFrom_LunchRounding;
            }
            set
            {
                // The value must not be null. The key is taken from the object's ID at the time of
                // assignment.
                m_intFrom_LunchRoundingID = value.ShiftRoundingID;
                m_blnValuesUpdated = true;
                m_objFrom_LunchRounding = value; // New object was created, maintain reference.
            }
        }
        /// <summary>
        /// Represents my Shift Rounding object.
        /// </summary>
        public CShiftRounding To_LunchRounding
        {
            get
            {
                // If no object defined OR
                // the foreign key has been updated...
                if ((m_objTo_LunchRounding == null) || (m_objTo_LunchRounding.ShiftRoundingID != To_LunchRoundingID))
                {
                    // Lazy load object
                    if (To_LunchRoundingID > 0)
                        m_objTo_LunchRounding = new CShiftRounding(To_LunchRoundingID);
                    else
                        m_objTo_LunchRounding = new CShiftRounding();
                    // Same syncing as From_ShiftRounding, writing into To_LunchRoundingID.
                    m_objTo_LunchRounding.DataBaseSelected += new DataBaseEventHandler(this.m_objTo_LunchRounding_DataBaseCommit);
                    m_objTo_LunchRounding.DataBaseDeleted += new DataBaseEventHandler(this.m_objTo_LunchRounding_Delete);
                    m_objTo_LunchRounding.DataBaseSaved += new DataBaseEventHandler(this.m_objTo_LunchRounding_DataBaseCommit);
                }
                return m_objTo_LunchRounding;
            }
            set
            {
                // The value must not be null. The key is taken from the object's ID at the time of
                // assignment.
                m_intTo_LunchRoundingID = value.ShiftRoundingID;
                m_blnValuesUpdated = true;
                m_objTo_LunchRounding = value; // New object was created, maintain reference.
            }
        }
        /// <summary>
        /// Represents my Split Lunch Option object.
        /// </summary>
        public CSplitLunch_Option SplitLunch_Option
        {
            get
            {
                // If no object defined OR
                // the foreign key has been updated...
                if ((m_objSplitLunch_Option == null) || (m_objSplitLunch_Option.SplitLunch_OptionID != SplitLunch_OptionID))
                {
                    // Lazy load object
                    if (SplitLunch_OptionID > 0)
                        m_objSplitLunch_Option = new CSplitLunch_Option(SplitLunch_OptionID);
                    else
                        m_objSplitLunch_Option = new CSplitLunch_Option();
                    // A select or save copies the option's ID into SplitLunch_OptionID; a delete
                    // sets it to 0.
                    m_objSplitLunch_Option.DataBaseSelected += new DataBaseEventHandler(this.m_objSplitLunch_Option_DataBaseCommit);
                    m_objSplitLunch_Option.DataBaseDeleted += new DataBaseEventHandler(this.m_objSplitLunch_Option_Delete);
                    m_objSplitLunch_Option.DataBaseSaved += new DataBaseEventHandler(this.m_objSplitLunch_Option_DataBaseCommit);
                }
                return m_objSplitLunch_Option;
            }
            set
            {
                // The value must not be null. The key is taken from the object's ID at the time of
                // assignment.
                m_intSplitLunch_OptionID = value.SplitLunch_OptionID;
                m_blnValuesUpdated = true;
                m_objSplitLunch_Option = value; // New object was created, maintain reference.
            }
        }
        /// <summary>
        /// Represents my Internal Shift object.
        /// </summary>
        public CShift MoveFixedHolidayHoursToShift
        {
            get
            {
                // If no object defined OR
                // the foreign key has been updated...
                if ((m_objMoveFixedHolidayHoursToShift == null) || (m_objMoveFixedHolidayHoursToShift.ShiftID != MoveFixedHolidayHoursToShiftID))
                {
                    // Lazy load object
                    if (MoveFixedHolidayHoursToShiftID > 0)
                        m_objMoveFixedHolidayHoursToShift = new CShift(MoveFixedHolidayHoursToShiftID);
                    else
                        m_objMoveFixedHolidayHoursToShift = new CShift();
                    // A select or save copies the target's ShiftID into
                    // MoveFixedHolidayHoursToShiftID; a delete sets it to 0.
                    m_objMoveFixedHolidayHoursToShift.DataBaseSelected += new DataBaseEventHandler(this.m_objMoveFixedHolidayHoursToShift_DataBaseCommit);
                    m_objMoveFixedHolidayHoursToShift.DataBaseDeleted += new DataBaseEventHandler(this.m_objMoveFixedHolidayHoursToShift_Delete);
                    m_objMoveFixedHolidayHoursToShift.DataBaseSaved += new DataBaseEventHandler(this.m_objMoveFixedHolidayHoursToShift_DataBaseCommit);
                }
                return m_objMoveFixedHolidayHoursToShift;
            }
            set
            {
				// The value must not be null. The key is taken from the object's ShiftID at the
				// time of assignment.
				m_intMoveFixedHolidayHoursToShiftID = value.ShiftID;
                m_blnValuesUpdated = true;
                m_objMoveFixedHolidayHoursToShift = value; // New object was created, maintain reference.
            }
        }
        /// <summary>
        /// Represents a collection of CExportBatchColumnShift objects for this CShift object.
        /// </summary>
        public CExportBatchColumnShiftList ExportBatchColumnShifts
        {
            get
            {
                // Loaded once, filtered on ShiftID as it stands at first read. Reading this on a
                // new shift before Insert assigns an ID builds a list filtered on 0, which is kept
                // until ClearObjects runs.
                if (m_objExportBatchColumnShifts == null)
                    m_objExportBatchColumnShifts = new CExportBatchColumnShiftList(CExportBatchColumnShiftList.FilterBy.Shift, ShiftID);
                return m_objExportBatchColumnShifts;
            }
        }
        /// <summary>
        /// Represents a collection of CShift objects for this CShift object.
        /// </summary>
        public CShiftList MoveFixedHolidayHoursToShifts
        {
            get
            {
                // Lists the shifts whose MoveFixedHolidayHoursToShiftID points at this shift. Like
                // the other lists, it keeps the ShiftID it was first built with until ClearObjects
                // runs.
                if (m_objMoveFixedHolidayHoursToShifts == null)
                    m_objMoveFixedHolidayHoursToShifts = new CShiftList(CShiftList.FilterBy.MoveFixedHolidayHoursToShift, ShiftID);
                return m_objMoveFixedHolidayHoursToShifts;
            }
        }
        /// <summary>
        /// Represents a collection of CShiftGroup objects for this CShift object.
        /// </summary>
        public CShiftGroupList ShiftGroups
        {
            get
            {
                // WorkingDayCount walks this list for every day of its range, so it is built once
                // and reused. Call ClearObjects to pick up changed group links.
                if (m_objShiftGroups == null)
                    m_objShiftGroups = new CShiftGroupList(CShiftGroupList.FilterBy.Shift, ShiftID);
                return m_objShiftGroups;
            }
        }
        #endregion
        #endregion

        #region Public functions

        #region Clear Objects
        /// <summary>
        /// Clears all object references so new objects are created when they are queried for.
        /// </summary>
        public override void ClearObjects()
        {
            // Initialize calls this method, so every Load drops cached related objects and lists.
            // The next read then rebuilds them from the freshly loaded keys.
            m_objFrom_ShiftRounding = null;
            m_objTo_ShiftRounding = null;
            m_objFrom_LunchRounding = null;
            m_objTo_LunchRounding = null;
            m_objSplitLunch_Option = null;
            m_objMoveFixedHolidayHoursToShift = null;
            m_objExportBatchColumnShifts = null;
            m_objMoveFixedHolidayHoursToShifts = null;
            m_objShiftGroups = null;
            // Call all base class : clear objects functions:
            base.ClearObjects();
        }
        #endregion
        #region Save Foreign Key
        // Checks to see if there are changes to the Foreign Keys and makes sure they
        // are saved before this object.
        public override void SaveForeign()
        {
            // Only related objects already created, by a getter read or by assignment, are saved.
            // A key whose object was never touched is written by this row's own Insert or Update.
            if (m_objFrom_ShiftRounding != null)
                m_objFrom_ShiftRounding.Save();
            if (m_objTo_ShiftRounding != null)
                m_objTo_ShiftRounding.Save();
            if (m_objFrom_LunchRounding != null)
                m_objFrom_LunchRounding.Save();
            if (m_objTo_LunchRounding != null)
                m_objTo_LunchRounding.Save();
            if (m_objSplitLunch_Option != null)
                m_objSplitLunch_Option.Save();
            if (m_objMoveFixedHolidayHoursToShift != null)
                m_objMoveFixedHolidayHoursToShift.Save();
        }
        #endregion
        #region Database Commit functions
        // Database commit functions commit the member object back to the foreign key
        // of the current object if it is invalid
        private void m_objFrom_ShiftRounding_DataBaseCommit()
        {
            // Setting the updated flag makes the next Save write the new key, even when no other
            // field has changed.
            m_intFrom_ShiftRoundingID = m_objFrom_ShiftRounding.ShiftRoundingID;
            m_blnValuesUpdated = true;
        }
        private void m_objFrom_ShiftRounding_Delete()
        {
            // 0 is the value the getters treat as no link; the next read gives a blank object.
            m_intFrom_ShiftRoundingID = 0;
            m_blnValuesUpdated = true;
        }
        private void m_objTo_ShiftRounding_DataBaseCommit()
        {
            m_intTo_ShiftRoundingID = m_objTo_ShiftRounding.ShiftRoundingID;
            m_blnValuesUpdated = true;
        }
        private void m_objTo_ShiftRounding_Delete()
        {
            m_intTo_ShiftRoundingID = 0;
            m_blnValuesUpdated = true;
        }
        private void m_objFrom_LunchRounding_DataBaseCommit()
        {
            m_intFrom_LunchRoundingID = m_objFrom_LunchRounding.ShiftRoundingID;
            m_blnValuesUpdated = true;
        }
        private void m_objFrom_LunchRounding_Delete()
        {
            m_intFrom_LunchRoundingID = 0;
            m_blnValuesUpdated = true;
        }
        private void m_objTo_LunchRounding_DataBaseCommit()
        {
            m_intTo_LunchRoundingID = m_objTo_LunchRounding.ShiftRoundingID;
            m_blnValuesUpdated = true;
        }
        private void m_objTo_LunchRounding_Delete()
        {
            m_intTo_LunchRoundingID = 0;
            m_blnValuesUpdated = true;
        }
        private void m_objSplitLunch_Option_DataBaseCommit()
        {
            m_intSplitLunch_OptionID = m_objSplitLunch_Option.SplitLunch_OptionID;
            m_blnValuesUpdated = true;
        }
        private void m_objSplitLunch_Option_Delete()
        {
            m_intSplitLunch_OptionID = 0;
            m_blnValuesUpdated = true;
        }
        private void m_objMoveFixedHolidayHoursToShift_DataBaseCommit()
        {
			m_intMoveFixedHolidayHoursToShiftID = m_objMoveFixedHolidayHoursToShift.ShiftID;
            m_blnValuesUpdated = true;
        }
        private void m_objMoveFixedHolidayHoursToShift_Delete()
        {
            m_intMoveFixedHolidayHoursToShiftID = 0;
            m_blnValuesUpdated = true;
        }
        #endregion  
        #region Public Properties
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: SMALLINT Identity(1,1)</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityReadOnly</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int ShiftID
        {
            get
            {
                return m_intShiftID;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: NCHAR(250)</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityDoubleText</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public string Name
        {
            get
            {
                // Holds text in the form it was set or loaded. Reads pass it through ENCD.Decode,
                // and Insert and Update write it through ENCD.Encode.
                return ENCD.Decode(m_strName);
            }
            set
            {
                m_strName = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: NCHAR(250)</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityStringText</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: . Holds the full text of the shift e.g. 08:00AM - 16:30PM</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public string Description
        {
            get
            {
                return ENCD.Decode(m_strDescription);
            }
            set
            {
                m_strDescription = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: DATETIME</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityDate</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: . When the shift schedule should start.</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public DateTime Time_ShiftStart
        {
            get
            {
                // Both reading and writing go through GetValidDateTime, so the value read back is
                // what that method returns, not always the value set.
                return m_objAccess.GetValidDateTime(m_dtTime_ShiftStart);
            }
            set
            {
                m_dtTime_ShiftStart = m_objAccess.GetValidDateTime(value);
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: DATETIME</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityDate</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: . When the shift schedule should end.</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public DateTime Time_ShiftEnd
        {
            get
            {
                return m_objAccess.GetValidDateTime(m_dtTime_ShiftEnd);
            }
            set
            {
                m_dtTime_ShiftEnd = m_objAccess.GetValidDateTime(value);
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para> .</para>
        /// <para>Foreign Key to CShiftRounding.ShiftRoundingID </para>
        /// <para>Database Field Name: INT</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityForeignCombo</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: . </para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int From_ShiftRoundingID
        {
            get
            {
                return m_intFrom_ShiftRoundingID;
            }
            set
            {
                m_intFrom_ShiftRoundingID = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: INT</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityInteger</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: . </para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int From_ShiftRoundingMinutes
        {
            get
            {
                return m_intFrom_ShiftRoundingMinutes;
            }
            set
            {
                m_intFrom_ShiftRoundingMinutes = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para> .</para>
        /// <para>Foreign Key to CShiftRounding.ShiftRoundingID </para>
        /// <para>Database Field Name: INT</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityForeignCombo</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int To_ShiftRoundingID
        {
            get
            {
                return m_intTo_ShiftRoundingID;
            }
            set
            {
                m_intTo_ShiftRoundingID = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: INT</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityInteger</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int To_ShiftRoundingMinutes
        {
            get
            {
                return m_intTo_ShiftRoundingMinutes;
            }
            set
            {
                m_intTo_ShiftRoundingMinutes = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: BIT NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityBit</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public bool isLunch
        {
            get
            {
                return m_blnisLunch;
            }
            set
            {
                m_blnisLunch = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: DATETIME</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityDate</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: . When the lunch break should start.</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public DateTime Time_LunchStart
        {
            get
            {
                return m_objAccess.GetValidDateTime(m_dtTime_LunchStart);
            }
            set
            {
                m_dtTime_LunchStart = m_objAccess.GetValidDateTime(value);
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: DATETIME</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityDate</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: . When the lunch ends.</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public DateTime Time_LunchEnd
        {
            get
            {
                return m_objAccess.GetValidDateTime(m_dtTime_LunchEnd);
            }
            set
            {
                m_dtTime_LunchEnd = m_objAccess.GetValidDateTime(value);
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Foreign Key to CShiftRounding.ShiftRoundingID </para>
        /// <para>Database Field Name: INT</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityForeignCombo</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int From_LunchRoundingID
        {
            get
            {
                return m_intFrom_LunchRoundingID;
            }
            set
            {
                m_intFrom_LunchRoundingID = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: INT</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityInteger</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int From_LunchRoundingMinutes
        {
            get
            {
                return m_intFrom_LunchRoundingMinutes;
            }
            set
            {
                m_intFrom_LunchRoundingMinutes = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: INT</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityInteger</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int Lunch_IncludeLimit
        {
            get
            {
                return m_intLunch_IncludeLimit;
            }
            set
            {
                m_intLunch_IncludeLimit = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: INT</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityInteger</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int Include_IfMinutesBeforeStart
        {
            // The number of minutes ShiftStart_Boundary moves the start time earlier.
            get
            {
                return m_intInclude_IfMinutesBeforeStart;
            }
            set
            {
                m_intInclude_IfMinutesBeforeStart = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: INT</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityInteger</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int Include_IfMinutesAfterEnd
        {
            get
            {
                return m_intInclude_IfMinutesAfterEnd;
            }
            set
            {
                m_intInclude_IfMinutesAfterEnd = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para> .</para>
        /// <para>Foreign Key to CShiftRounding.ShiftRoundingID </para>
        /// <para>Database Field Name: INT</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityForeignCombo</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int To_LunchRoundingID
        {
            get
            {
                return m_intTo_LunchRoundingID;
            }
            set
            {
                m_intTo_LunchRoundingID = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: INT</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityInteger</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int To_LunchRoundingMinutes
        {
            get
            {
                return m_intTo_LunchRoundingMinutes;
            }
            set
            {
                m_intTo_LunchRoundingMinutes = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: INT</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityInteger</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: . If isUsingHours is checked, this field is used to define the total shift time. </para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int TotalTime_Hours
        {
            // When this or TotalTime_Minutes is above 0, GetShiftTotalMinutes returns their sum
            // and ignores the clock times, lunch and break.
            get
            {
                return m_intTotalTime_Hours;
            }
            set
            {
                m_intTotalTime_Hours = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: INT</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityInteger</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int TotalTime_Minutes
        {
            get
            {
                return m_intTotalTime_Minutes;
            }
            set
            {
                m_intTotalTime_Minutes = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: BIT NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityBit</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public bool isBreak
        {
            get
            {
                return m_blnisBreak;
            }
            set
            {
                m_blnisBreak = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: INT</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityInteger</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int Break_Hours
        {
            get
            {
                return m_intBreak_Hours;
            }
            set
            {
                m_intBreak_Hours = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: INT</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityInteger</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int Break_Minutes
        {
            get
            {
                return m_intBreak_Minutes;
            }
            set
            {
                m_intBreak_Minutes = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: MONEY(8,2)</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityMoney</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public decimal SalaryMultiplier
        {
            get
            {
                return m_dSalaryMultiplier;
            }
            set
            {
                m_dSalaryMultiplier = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: MONEY(8,2)</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityMoney</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public decimal SalaryMultiplier_Overtime
        {
            get
            {
                return m_dSalaryMultiplier_Overtime;
            }
            set
            {
                m_dSalaryMultiplier_Overtime = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: BIT NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityBit</para>
        /// <para>Default Value: 1</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public bool OvertimeRateCarriesOver
        {
            get
            {
                return m_blnOvertimeRateCarriesOver;
            }
            set
            {
                m_blnOvertimeRateCarriesOver = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: BIT NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityBit</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public bool isDisabled
        {
            get
            {
                return m_blnisDisabled;
            }
            set
            {
                m_blnisDisabled = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: BIT NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityBit</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public bool isFixedLunch
        {
            get
            {
                return m_blnisFixedLunch;
            }
            set
            {
                m_blnisFixedLunch = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: DATETIME</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityDate</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public DateTime Date_ActiveFrom
        {
            get
            {
                return m_objAccess.GetValidDateTime(m_dtDate_ActiveFrom);
            }
            set
            {
                m_dtDate_ActiveFrom = m_objAccess.GetValidDateTime(value);
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: DATETIME</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityDate</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public DateTime Date_ActiveTo
        {
            get
            {
                return m_objAccess.GetValidDateTime(m_dtDate_ActiveTo);
            }
            set
            {
                m_dtDate_ActiveTo = m_objAccess.GetValidDateTime(value);
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: BIT NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityBit</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public bool Split_OnSaturdays
        {
            get
            {
                return m_blnSplit_OnSaturdays;
            }
            set
            {
                m_blnSplit_OnSaturdays = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: BIT NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityBit</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public bool Split_OnSundays
        {
            get
            {
                return m_blnSplit_OnSundays;
            }
            set
            {
                m_blnSplit_OnSundays = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: BIT NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityBit</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public bool Split_OnHolidays
        {
            get
            {
                return m_blnSplit_OnHolidays;
            }
            set
            {
                m_blnSplit_OnHolidays = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: NTEXT</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityText</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public string Split_HolidayList
        {
            get
            {
                // One date per line, parsed by HolidayDaysList. Text that does not parse makes
                // that property throw.
                return ENCD.Decode(m_strSplit_HolidayList);
            }
            set
            {
                m_strSplit_HolidayList = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: MONEY(8,2)</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityMoney</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public decimal FixedLunch_Hours
        {
            get
            {
                return m_dFixedLunch_Hours;
            }
            set
            {
                m_dFixedLunch_Hours = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: MONEY(8,2)</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityMoney</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public decimal FixedLunch_Minutes
        {
            get
            {
                return m_dFixedLunch_Minutes;
            }
            set
            {
                m_dFixedLunch_Minutes = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: INT NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityInteger</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int ActiveTo_Hour
        {
            get
            {
                return m_intActiveTo_Hour;
            }
            set
            {
                m_intActiveTo_Hour = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: INT NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityInteger</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int ActiveTo_Minute
        {
            get
            {
                return m_intActiveTo_Minute;
            }
            set
            {
                m_intActiveTo_Minute = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: INT NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityInteger</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int ActiveFrom_Hour
        {
            get
            {
                return m_intActiveFrom_Hour;
            }
            set
            {
                m_intActiveFrom_Hour = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: INT NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityInteger</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int ActiveFrom_Minute
        {
            get
            {
                return m_intActiveFrom_Minute;
            }
            set
            {
                m_intActiveFrom_Minute = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: BIT NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityBit</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public bool IsSaturdayShift
        {
            get
            {
                return m_blnIsSaturdayShift;
            }
            set
            {
                m_blnIsSaturdayShift = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: BIT NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityBit</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public bool IsSundayShift
        {
            get
            {
                return m_blnIsSundayShift;
            }
            set
            {
                m_blnIsSundayShift = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: BIT NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityBit</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public bool IsHolidayShift
        {
            get
            {
                return m_blnIsHolidayShift;
            }
            set
            {
                m_blnIsHolidayShift = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: INT NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityInteger</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int IncludeFixedLunchIfLessThanMinutes
        {
            get
            {
                return m_intIncludeFixedLunchIfLessThanMinutes;
            }
            set
            {
                m_intIncludeFixedLunchIfLessThanMinutes = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: BIT NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityBit</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public bool Split_OnStandardDays
        {
            get
            {
                return m_blnSplit_OnStandardDays;
            }
            set
            {
                m_blnSplit_OnStandardDays = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: BIT NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityBit</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public bool IsStandardShift
        {
            get
            {
                return m_blnIsStandardShift;
            }
            set
            {
                m_blnIsStandardShift = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: MONEY(8,2) NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityMoney</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public decimal HolidayNormalHours
        {
            get
            {
                return m_dHolidayNormalHours;
            }
            set
            {
                m_dHolidayNormalHours = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: MONEY(8,2) NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityMoney</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public decimal AddFixedHolidayHoursToRate
        {
            get
            {
                return m_dAddFixedHolidayHoursToRate;
            }
            set
            {
                m_dAddFixedHolidayHoursToRate = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: INT NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityInteger</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int FixedLunch_AdditionalHours
        {
            get
            {
                return m_intFixedLunch_AdditionalHours;
            }
            set
            {
                m_intFixedLunch_AdditionalHours = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: INT NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityInteger</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int FixedLunch_AdditionalMinutes
        {
            get
            {
                return m_intFixedLunch_AdditionalMinutes;
            }
            set
            {
                m_intFixedLunch_AdditionalMinutes = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: INT NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityInteger</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int FixedLunch_AdditionalMinutesWorked
        {
            get
            {
                return m_intFixedLunch_AdditionalMinutesWorked;
            }
            set
            {
                m_intFixedLunch_AdditionalMinutesWorked = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para> .</para>
        /// <para>Foreign Key to CSplitLunch_Option.SplitLunch_OptionID </para>
        /// <para>Database Field Name: INT NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityForeignCombo</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int SplitLunch_OptionID
        {
            get
            {
                return m_intSplitLunch_OptionID;
            }
            set
            {
                m_intSplitLunch_OptionID = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: MONEY(8,2) NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityMoney</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public decimal SplitLunch_PercentageOne
        {
            get
            {
                return m_dSplitLunch_PercentageOne;
            }
            set
            {
                m_dSplitLunch_PercentageOne = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: MONEY(8,2) NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityMoney</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public decimal SplitLunch_PercentageTwo
        {
            get
            {
                return m_dSplitLunch_PercentageTwo;
            }
            set
            {
                m_dSplitLunch_PercentageTwo = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para></para>
        /// <para>Database Field Name: MONEY(8,2) NOT NULL</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityMoney</para>
        /// <para>Default Value: 0</para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public decimal SplitLunch_IfMoreThanMinutes
        {
            get
            {
                return m_dSplitLunch_IfMoreThanMinutes;
            }
            set
            {
                m_dSplitLunch_IfMoreThanMinutes = value;
                m_blnValuesUpdated = true;
            }
        }
        /// <summary>
        /// <para> .</para>
        /// <para>Foreign Key to CShift.ShiftID dbo.tblShift</para>
        /// <para>Database Field Name: SMALLINT INDEX (tblShift_FixedLunch)</para>
        /// <para>Database Field Type: SQL</para>
        /// <para>Entity Forms Field Type: EntityForeignCombo</para>
        /// <para>Default Value: </para>
        /// <para>Special Notes: .</para>
        /// <para>Localized Entity Forms Field Name: </para>
        /// </summary>
        public int MoveFixedHolidayHoursToShiftID
        {
            get
            {
                return m_intMoveFixedHolidayHoursToShiftID;
            }
            set
            {
                m_intMoveFixedHolidayHoursToShiftID = value;
                m_blnValuesUpdated = true;
            }
        }
        #endregion

        #region Public Functions for hours and minutes
        /// <summary>
        /// <para>Shift Start Hour</para>
        /// </summary>
        private string m_ShiftStart_Hour = "08";
        /// <summary>
        /// <para>Shift Start Minute</para>
        /// </summary>
        private string m_ShiftStart_Minute = "00"; 
        /// <summary>
        /// <para>Shift End Hour</para>
        /// </summary>
        private string m_ShiftEnd_Hour = "17"; 
        /// <summary>
        /// <para>Shift End Minute</para>
        /// </summary>
        private string m_ShiftEnd_Minute = "00";
        /// <summary>
        /// <para>Lunch Start Hour</para>
        /// </summary>
        private string m_LunchStart_Hour = "12";
        /// <summary>
        /// <para>Lunch Start Minute</para>
        /// </summary>
        private string m_LunchStart_Minute = "45";
        /// <summary>
        /// <para>Lunch End Hour</para>
        /// </summary>
        private string m_LunchEnd_Hour = "13";
        /// <summary>
        /// <para>Lunch End Minute</para> 
        /// </summary>
        private string m_LunchEnd_Minute = "30";
        /// <summary>
        /// <para>Break Hours</para> 
        /// </summary>
        private string m_BreakTime_Hours = "01";
        /// <summary>
        /// <para>Break Minutes</para>
        /// </summary>
        private string m_BreakTime_Minutes = "00";

        /// <summary>
        /// When true, GetShiftDetails leaves the picker strings at their defaults instead of
        /// reading the stored times.
        /// </summary>
        public bool isAdd;

        #region Constructor (with or without params)
        /// <summary>
        /// <para>Initializes a new blank instance of the CShift class.</para>
        /// </summary>
        public CShift()
        {
            Initialize();
        }

        /// <summary>
        /// <para>Initializes a new instance of the CShift class.</para>
        /// </summary>
        public CShift(int intShiftID)
        {
            // Initialize runs before the ID is assigned, and it never resets m_intShiftID, so Load
            // can build its SELECT on the ID that was passed in.
            Initialize();
            m_intShiftID = intShiftID;
            Load();
        }
        #endregion

        #region Public Methods

        #region Initialize
        /// <summary>
        /// <para>Initializes variables for a new instance of the CShift class.</para>
        /// </summary>
        protected void Initialize()
        {
            m_strName = "";
            m_strDescription = "";
            m_dtTime_ShiftStart = new DateTime();
            m_dtTime_ShiftEnd = new DateTime();
            m_intFrom_ShiftRoundingID = 0;
            m_intFrom_ShiftRoundingMinutes = 0;
            m_intTo_ShiftRoundingID = 0;
            m_intTo_ShiftRoundingMinutes = 0;
            m_blnisLunch = false;
            m_dtTime_LunchStart = new DateTime();
            m_dtTime_LunchEnd = new DateTime();
            m_intFrom_LunchRoundingID = 0;
            m_intFrom_LunchRoundingMinutes = 0;
            m_intLunch_IncludeLimit = 0;
            m_intInclude_IfMinutesBeforeStart = 0;
            m_intInclude_IfMinutesAfterEnd = 0;
            m_intTo_LunchRoundingID = 0;
            m_intTo_LunchRoundingMinutes = 0;
            m_intTotalTime_Hours = 0;
            m_intTotalTime_Minutes = 0;
            m_blnisBreak = false;
            m_intBreak_Hours = 0;
            m_intBreak_Minutes = 0;
            m_dSalaryMultiplier = 0;
            m_dSalaryMultiplier_Overtime = 0;
            m_blnOvertimeRateCarriesOver = false;
            m_blnisDisabled = false;
            m_blnisFixedLunch = false;
            m_dtDate_ActiveFrom = new DateTime();
            m_dtDate_ActiveTo = new DateTime();
            m_blnSplit_OnSaturdays = false;
            m_blnSplit_OnSundays = false;
            m_blnSplit_OnHolidays = false;
            m_strSplit_HolidayList = "";
            m_dFixedLunch_Hours = 0;
            m_dFixedLunch_Minutes = 0;
            m_intActiveTo_Hour = 0;
            m_intActiveTo_Minute = 0;
            m_intActiveFrom_Hour = 0;
            m_intActiveFrom_Minute = 0;
            m_blnIsSaturdayShift = false;
            m_blnIsSundayShift = false;
            m_blnIsHolidayShift = false;
            m_intIncludeFixedLunchIfLessThanMinutes = 0;
            m_blnSplit_OnStandardDays = false;
            m_blnIsStandardShift = false;
            m_dHolidayNormalHours = 0;
            m_dAddFixedHolidayHoursToRate = 0;
            m_intFixedLunch_AdditionalHours = 0;
            m_intFixedLunch_AdditionalMinutes = 0;
            m_intFixedLunch_AdditionalMinutesWorked = 0;
            m_intSplitLunch_OptionID = 0;
            m_dSplitLunch_PercentageOne = 0;
            m_dSplitLunch_PercentageTwo = 0;
            m_dSplitLunch_IfMoreThanMinutes = 0;
            m_intMoveFixedHolidayHoursToShiftID = 0;
            m_blnValuesUpdated = true;
            ClearObjects();
        }
        #endregion

        #region Load
        /// <summary>
        /// <para>Loads the instance of the CShift object with its current primary key from the database.</para>
        /// </summary>
        public override void Load()
        {
            // The ID is a number and is joined straight into the query.
            m_objAccess.ExecuteSelect("SELECT * FROM tblShift WHERE ([ShiftID] = " + ShiftID + ")");

            // When no row matches, the fields keep their Initialize defaults and
            // m_blnValuesUpdated stays true. A later Save then inserts a new row under this same
            // ShiftID.
            if (m_objAccess.RowCount > 0) 
            { 
                Load(m_objAccess.GetDataTable(), 0);
            }
            //END IF

            // Raise event in parent:
            base.Load();
        }
         //END Load
        #endregion
     
        #region Load(DataTable, int)
        /// <summary>
        /// <para>Loads the instance of the CShift class with the specified DataTable, and
        /// DataTable index.</para>
        /// </summary>
        public override void Load(DataTable dtDataSource, int intIndex)
        {
            // The index must be less than the row count, or an exception is thrown below.
            // Initialize runs first, so a column whose cell comes back null gets the same default
            // as a new shift, not a value left over from an earlier load.
            if (dtDataSource.Rows.Count > intIndex)
            {
                // Initialize Value Members:
                Initialize();

                m_intShiftID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ShiftID") ?? 0);
                m_strName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
                m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
                m_dtTime_ShiftStart = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Time_ShiftStart") ?? new DateTime());
                m_dtTime_ShiftEnd = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Time_ShiftEnd") ?? new DateTime());
                m_intFrom_ShiftRoundingID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "From_ShiftRoundingID") ?? 0);
                m_intFrom_ShiftRoundingMinutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "From_ShiftRoundingMinutes") ?? 0);
                m_intTo_ShiftRoundingID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "To_ShiftRoundingID") ?? 0);
                m_intTo_ShiftRoundingMinutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "To_ShiftRoundingMinutes") ?? 0);
                m_blnisLunch = System.Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "isLunch") ?? false);
                m_dtTime_LunchStart = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Time_LunchStart") ?? new DateTime());
                m_dtTime_LunchEnd = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Time_LunchEnd") ?? new DateTime());
                m_intFrom_LunchRoundingID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "From_LunchRoundingID") ?? 0);
                m_intFrom_LunchRoundingMinutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "From_LunchRoundingMinutes") ?? 0);
                m_intLunch_IncludeLimit = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Lunch_IncludeLimit") ?? 0);
                m_intInclude_IfMinutesBeforeStart = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Include_IfMinutesBeforeStart") ?? 0);
                m_intInclude_IfMinutesAfterEnd = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Include_IfMinutesAfterEnd") ?? 0);
                m_intTo_LunchRoundingID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "To_LunchRoundingID") ?? 0);
                m_intTo_LunchRoundingMinutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "To_LunchRoundingMinutes") ?? 0);
                m_intTotalTime_Hours = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "TotalTime_Hours") ?? 0);
                m_intTotalTime_Minutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "TotalTime_Minutes") ?? 0);
                m_blnisBreak = System.Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "isBreak") ?? false);
                m_intBreak_Hours = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Break_Hours") ?? 0);
                m_intBreak_Minutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Break_Minutes") ?? 0);
                // The fallback must be 0m and not 0. The ?? expression has type object, so a plain
                // 0 would be boxed as an int, and unboxing it as decimal throws
                // InvalidCastException whenever the cell is null.
                m_dSalaryMultiplier = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SalaryMultiplier") ?? 0m);
                m_dSalaryMultiplier_Overtime = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SalaryMultiplier_Overtime") ?? 0m);
                m_blnOvertimeRateCarriesOver = System.Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "OvertimeRateCarriesOver") ?? false);
                m_blnisDisabled = System.Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "isDisabled") ?? false);
                m_blnisFixedLunch = System.Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "isFixedLunch") ?? false);
                m_dtDate_ActiveFrom = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Date_ActiveFrom") ?? new DateTime());
                m_dtDate_ActiveTo = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Date_ActiveTo") ?? new DateTime());
                m_blnSplit_OnSaturdays = System.Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Split_OnSaturdays") ?? false);
                m_blnSplit_OnSundays = System.Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Split_OnSundays") ?? false);
                m_blnSplit_OnHolidays = System.Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Split_OnHolidays") ?? false);
                m_strSplit_HolidayList = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Split_HolidayList") ?? "");
                m_dFixedLunch_Hours = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FixedLunch_Hours") ?? 0m);
                m_dFixedLunch_Minutes = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FixedLunch_Minutes") ?? 0m);
                m_intActiveTo_Hour = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ActiveTo_Hour") ?? 0);
                m_intActiveTo_Minute = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ActiveTo_Minute") ?? 0);
                m_intActiveFrom_Hour = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ActiveFrom_Hour") ?? 0);
                m_intActiveFrom_Minute = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ActiveFrom_Minute") ?? 0);
                m_blnIsSaturdayShift = System.Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsSaturdayShift") ?? false);
                m_blnIsSundayShift = System.Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsSundayShift") ?? false);
                m_blnIsHolidayShift = System.Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsHolidayShift") ?? false);
                m_intIncludeFixedLunchIfLessThanMinutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IncludeFixedLunchIfLessThanMinutes") ?? 0);
                m_blnSplit_OnStandardDays = System.Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Split_OnStandardDays") ?? false);
                m_blnIsStandardShift = System.Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsStandardShift") ?? false);
                m_dHolidayNormalHours = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "HolidayNormalHours") ?? 0m);
                m_dAddFixedHolidayHoursToRate = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "AddFixedHolidayHoursToRate") ?? 0m);
                m_intFixedLunch_AdditionalHours = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FixedLunch_AdditionalHours") ?? 0);
                m_intFixedLunch_AdditionalMinutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FixedLunch_AdditionalMinutes") ?? 0);
                m_intFixedLunch_AdditionalMinutesWorked = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FixedLunch_AdditionalMinutesWorked") ?? 0);
                m_intSplitLunch_OptionID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SplitLunch_OptionID") ?? 0);
                m_dSplitLunch_PercentageOne = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SplitLunch_PercentageOne") ?? 0m);
                m_dSplitLunch_PercentageTwo = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SplitLunch_PercentageTwo") ?? 0m);
                m_dSplitLunch_IfMoreThanMinutes = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SplitLunch_IfMoreThanMinutes") ?? 0m);
                m_intMoveFixedHolidayHoursToShiftID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "MoveFixedHolidayHoursToShiftID") ?? 0);
                // Cleared last, because Initialize above set it to true. A freshly loaded object
                // therefore counts as unchanged, and Save without force writes nothing.
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception ("Index is Out of Bounds. You cannot populate this CShift with a record who's index is greater than the maximum rows in the DataTable from the Select.");
            }
            // Raise event in parent:
            base.Load();
        }
         //END Load
        #endregion
        #region Insert
        /// <summary>
        /// <para>Inserts a new CShift object into the database.</para>
        /// </summary>
        protected override void Insert()
        {
            // A new shift with ShiftID 0 takes the next ID from tblShift. A nonzero ID is kept,
            // for example one passed to the constructor whose row was not found, and is written as
            // given.
            if (ShiftID == 0)
            {
                m_intShiftID = m_objAccess.GetNextAvailableID("tblShift");
            }
            // END IF
            if (ShiftID > 0)
            {
                // The column list and the VALUES list must stay in the same order, and in step
                // with Update, Load and the Fields enum. Dates are written quoted, keys through
                // GetForeignKeyString, and text through ENCD.Encode. Decimal fields are joined
                // with the current culture's ToString, so the statement expects '.' as the decimal
                // separator.
                m_objAccess.ExecuteInsert("INSERT INTO tblShift ([ShiftID], [Name], [Description], [Time_ShiftStart], [Time_ShiftEnd], [From_ShiftRoundingID], [From_ShiftRoundingMinutes], [To_ShiftRoundingID], [To_ShiftRoundingMinutes], [isLunch], [Time_LunchStart], [Time_LunchEnd], [From_LunchRoundingID], [From_LunchRoundingMinutes], [Lunch_IncludeLimit], [Include_IfMinutesBeforeStart], [Include_IfMinutesAfterEnd], [To_LunchRoundingID], [To_LunchRoundingMinutes], [TotalTime_Hours], [TotalTime_Minutes], [isBreak], [Break_Hours], [Break_Minutes], [SalaryMultiplier], [SalaryMultiplier_Overtime], [OvertimeRateCarriesOver], [isDisabled], [isFixedLunch], [Date_ActiveFrom], [Date_ActiveTo], [Split_OnSaturdays], [Split_OnSundays], [Split_OnHolidays], [Split_HolidayList], [FixedLunch_Hours], [FixedLunch_Minutes], [ActiveTo_Hour], [ActiveTo_Minute], [ActiveFrom_Hour], [ActiveFrom_Minute], [IsSaturdayShift], [IsSundayShift], [IsHolidayShift], [IncludeFixedLunchIfLessThanMinutes], [Split_OnStandardDays], [IsStandardShift], [HolidayNormalHours], [AddFixedHolidayHoursToRate], [FixedLunch_AdditionalHours], [FixedLunch_AdditionalMinutes], [FixedLunch_AdditionalMinutesWorked], [SplitLunch_OptionID], [SplitLunch_PercentageOne], [SplitLunch_PercentageTwo], [SplitLunch_IfMoreThanMinutes], [MoveFixedHolidayHoursToShiftID]) "
                                    + "VALUES (" + m_intShiftID + ", '" + ENCD.Encode(m_strName) + "', '" + ENCD.Encode(m_strDescription) + "', '" + m_objAccess.GetValidDateTimeString(m_dtTime_ShiftStart) + "', '" + m_objAccess.GetValidDateTimeString(m_dtTime_ShiftEnd) + "', " + m_objAccess.GetForeignKeyString(m_intFrom_ShiftRoundingID) + ", " + m_intFrom_ShiftRoundingMinutes + ", " + m_objAccess.GetForeignKeyString(m_intTo_ShiftRoundingID) + ", " + m_intTo_ShiftRoundingMinutes + ", " + CAccess.GetBooleanString(m_blnisLunch) + ", '" + m_objAccess.GetValidDateTimeString(m_dtTime_LunchStart) + "', '" + m_objAccess.GetValidDateTimeString(m_dtTime_LunchEnd) + "', " + m_objAccess.GetForeignKeyString(m_intFrom_LunchRoundingID) + ", " + m_intFrom_LunchRoundingMinutes + ", " + m_intLunch_IncludeLimit + ", " + m_intInclude_IfMinutesBeforeStart + ", " + m_intInclude_IfMinutesAfterEnd + ", " + m_objAccess.GetForeignKeyString(m_intTo_LunchRoundingID) + ", " + m_intTo_LunchRoundingMinutes + ", " + m_intTotalTime_Hours + ", " + m_intTotalTime_Minutes + ", " + CAccess.GetBooleanString(m_blnisBreak) + ", " + m_intBreak_Hours + ", " + m_intBreak_Minutes + ", " + m_dSalaryMultiplier.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dSalaryMultiplier_Overtime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + CAccess.GetBooleanString(m_blnOvertimeRateCarriesOver) + ", " + CAccess.GetBooleanString(m_blnisDisabled) + ", " + CAccess.GetBooleanString(m_blnisFixedLunch) + ", '" + m_objAccess.GetValidDateTimeString(m_dtDate_ActiveFrom) + "', '" + m_objAccess.GetValidDateTimeString(m_dtDate_ActiveTo) + "', " + CAccess.GetBooleanString(m_blnSplit_OnSaturdays) + ", " + CAccess.GetBooleanString(m_blnSplit_OnSundays) + ", " + CAccess.GetBooleanString(m_blnSplit_OnHolidays) + ", '" + ENCD.Encode(m_strSplit_HolidayList) + "', " + m_dFixedLunch_Hours.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dFixedLunch_Minutes.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_intActiveTo_Hour + ", " + m_intActiveTo_Minute + ", " + m_intActiveFrom_Hour + ", " + m_intActiveFrom_Minute + ", " + CAccess.GetBooleanString(m_blnIsSaturdayShift) + ", " + CAccess.GetBooleanString(m_blnIsSundayShift) + ", " + CAccess.GetBooleanString(m_blnIsHolidayShift) + ", " + m_intIncludeFixedLunchIfLessThanMinutes + ", " + CAccess.GetBooleanString(m_blnSplit_OnStandardDays) + ", " + CAccess.GetBooleanString(m_blnIsStandardShift) + ", " + m_dHolidayNormalHours.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dAddFixedHolidayHoursToRate.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_intFixedLunch_AdditionalHours + ", " + m_intFixedLunch_AdditionalMinutes + ", " + m_intFixedLunch_AdditionalMinutesWorked + ", " + m_objAccess.GetForeignKeyString(m_intSplitLunch_OptionID) + ", " + m_dSplitLunch_PercentageOne.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dSplitLunch_PercentageTwo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dSplitLunch_IfMoreThanMinutes.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_objAccess.GetForeignKeyString(m_intMoveFixedHolidayHoursToShiftID) + ")");
                m_blnValuesUpdated = false;
            }
            else
            {
                // Reached only when ShiftID is still 0 or less after the step above. tblShift has
                // a single key, ShiftID, despite the wording of the message.
                throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CShift entry with not all Primary Keys set to greater than 0.");
            }
            // Raise event in parent:
            base.Insert();
        }
        #endregion

        #region Update
        /// <summary>
        /// <para>Updates the instance of the CShift object in the database.</para>
        /// </summary>
        protected override void Update()
        {
            // ShiftID is not in the SET list. It is used only in the WHERE clause, so an update
            // never changes the key. Keep the column list in step with Insert and Load.
            m_objAccess.ExecuteUpdate("UPDATE tblShift SET [Name] = '" + ENCD.Encode(m_strName) + "', [Description] = '" + ENCD.Encode(m_strDescription) + "', [Time_ShiftStart] = '" + m_objAccess.GetValidDateTimeString(m_dtTime_ShiftStart) + "', [Time_ShiftEnd] = '" + m_objAccess.GetValidDateTimeString(m_dtTime_ShiftEnd) + "', [From_ShiftRoundingID] = " + m_objAccess.GetForeignKeyString(m_intFrom_ShiftRoundingID) + ", [From_ShiftRoundingMinutes] = " + m_intFrom_ShiftRoundingMinutes + ", [To_ShiftRoundingID] = " + m_objAccess.GetForeignKeyString(m_intTo_ShiftRoundingID) + ", [To_ShiftRoundingMinutes] = " + m_intTo_ShiftRoundingMinutes + ", [isLunch] = " + CAccess.GetBooleanString(m_blnisLunch) + ", [Time_LunchStart] = '" + m_objAccess.GetValidDateTimeString(m_dtTime_LunchStart) + "', [Time_LunchEnd] = '" + m_objAccess.GetValidDateTimeString(m_dtTime_LunchEnd) + "', [From_LunchRoundingID] = " + m_objAccess.GetForeignKeyString(m_intFrom_LunchRoundingID) + ", [From_LunchRoundingMinutes] = " + m_intFrom_LunchRoundingMinutes + ", [Lunch_IncludeLimit] = " + m_intLunch_IncludeLimit + ", [Include_IfMinutesBeforeStart] = " + m_intInclude_IfMinutesBeforeStart + ", [Include_IfMinutesAfterEnd] = " + m_intInclude_IfMinutesAfterEnd + ", [To_LunchRoundingID] = " + m_objAccess.GetForeignKeyString(m_intTo_LunchRoundingID) + ", [To_LunchRoundingMinutes] = " + m_intTo_LunchRoundingMinutes + ", [TotalTime_Hours] = " + m_intTotalTime_Hours + ", [TotalTime_Minutes] = " + m_intTotalTime_Minutes + ", [isBreak] = " + CAccess.GetBooleanString(m_blnisBreak) + ", [Break_Hours] = " + m_intBreak_Hours + ", [Break_Minutes] = " + m_intBreak_Minutes + ", [SalaryMultiplier] = " + m_dSalaryMultiplier.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [SalaryMultiplier_Overtime] = " + m_dSalaryMultiplier_Overtime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [OvertimeRateCarriesOver] = " + CAccess.GetBooleanString(m_blnOvertimeRateCarriesOver) + ", [isDisabled] = " + CAccess.GetBooleanString(m_blnisDisabled) + ", [isFixedLunch] = " + CAccess.GetBooleanString(m_blnisFixedLunch) + ", [Date_ActiveFrom] = '" + m_objAccess.GetValidDateTimeString(m_dtDate_ActiveFrom) + "', [Date_ActiveTo] = '" + m_objAccess.GetValidDateTimeString(m_dtDate_ActiveTo) + "', [Split_OnSaturdays] = " + CAccess.GetBooleanString(m_blnSplit_OnSaturdays) + ", [Split_OnSundays] = " + CAccess.GetBooleanString(m_blnSplit_OnSundays) + ", [Split_OnHolidays] = " + CAccess.GetBooleanString(m_blnSplit_OnHolidays) + ", [Split_HolidayList] = '" + ENCD.Encode(m_strSplit_HolidayList) + "', [FixedLunch_Hours] = " + m_dFixedLunch_Hours.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [FixedLunch_Minutes] = " + m_dFixedLunch_Minutes.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [ActiveTo_Hour] = " + m_intActiveTo_Hour + ", [ActiveTo_Minute] = " + m_intActiveTo_Minute + ", [ActiveFrom_Hour] = " + m_intActiveFrom_Hour + ", [ActiveFrom_Minute] = " + m_intActiveFrom_Minute + ", [IsSaturdayShift] = " + CAccess.GetBooleanString(m_blnIsSaturdayShift) + ", [IsSundayShift] = " + CAccess.GetBooleanString(m_blnIsSundayShift) + ", [IsHolidayShift] = " + CAccess.GetBooleanString(m_blnIsHolidayShift) + ", [IncludeFixedLunchIfLessThanMinutes] = " + m_intIncludeFixedLunchIfLessThanMinutes + ", [Split_OnStandardDays] = " + CAccess.GetBooleanString(m_blnSplit_OnStandardDays) + ", [IsStandardShift] = " + CAccess.GetBooleanString(m_blnIsStandardShift) + ", [HolidayNormalHours] = " + m_dHolidayNormalHours.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [AddFixedHolidayHoursToRate] = " + m_dAddFixedHolidayHoursToRate.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [FixedLunch_AdditionalHours] = " + m_intFixedLunch_AdditionalHours + ", [FixedLunch_AdditionalMinutes] = " + m_intFixedLunch_AdditionalMinutes + ", [FixedLunch_AdditionalMinutesWorked] = " + m_intFixedLunch_AdditionalMinutesWorked + ", [SplitLunch_OptionID] = " + m_objAccess.GetForeignKeyString(m_intSplitLunch_OptionID) + ", [SplitLunch_PercentageOne] = " + m_dSplitLunch_PercentageOne.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [SplitLunch_PercentageTwo] = " + m_dSplitLunch_PercentageTwo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [SplitLunch_IfMoreThanMinutes] = " + m_dSplitLunch_IfMoreThanMinutes.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [MoveFixedHolidayHoursToShiftID] = " + m_objAccess.GetForeignKeyString(m_intMoveFixedHolidayHoursToShiftID) + " WHERE ([ShiftID] = " + ShiftID + ")");
            m_blnValuesUpdated = false;
         
            // Raise event in parent:
            base.Update();
        }
        #endregion

        #region Delete
        /// <summary>
        /// <para>Deletes the instance of the CShift object from the database.</para>
        /// </summary>
        public override void Delete()
        {
            // Attempt to Cascade Delete:
            DeleteRelated();

            // Related rows are removed by DeleteRelated first, so none are left referring to this
            // row when it is deleted.
            m_objAccess.ExecuteDelete("DELETE FROM tblShift WHERE ([ShiftID] = " + ShiftID + ")");
            // Raise event in parent:
            base.Delete();
        }
        #endregion

        #region Save
        /// <summary>
        /// <para>Intelligently saves the CShift object to the database, regardless if the object is new or existing.</para>
        /// </summary>
        public override void Save(bool blnSaveLinked, bool blnForce)
        {
            // Order matters: linked objects are saved first, then this row, then related lists. A
            // related record that this row points to is therefore written before the key that
            // refers to it.
            if (blnSaveLinked == true)
                SaveForeign();
            // END IF
            if ((m_blnValuesUpdated == true) || blnForce)
            {
                // Whether the row already exists is decided by querying for it, not by ShiftID
                // being 0. With no changes and blnForce false, no query runs, nothing is written
                // and base.Save is not called.
                m_objAccess.ExecuteSelect("SELECT * FROM tblShift WHERE ([ShiftID] = " + ShiftID + ")");
                if (m_objAccess.RowCount > 0) 
                { 
                    Update();
                }
                else
                {
                    Insert();
                } 
                //END IF
                // Raise event in parent:
                base.Save(blnSaveLinked, blnForce);
            }
            // END IF
            if (blnSaveLinked == true)
                SaveRelated();
            // END IF
        }		
        #endregion
        #region ToString
        /// <summary>
        /// <para>Returns a formatted string consisting of all properties that make up the CShift instance.</para>
        /// </summary>
        /// <returns>A formatted string consisting of all properties that make up the CShift instance.</returns>
        public override string ToString()
        {
            // Same text as DisplayName: Name and Description, both decoded.
            return Name + " (" + Description + ")";
        }
        #endregion
        #region GetShiftDetails
        /// <summary>
        /// For a shift being added (isAdd true), the default picker strings are kept (08:00 to
        /// 17:00, lunch 12:45 to 13:30). Otherwise they are filled from the stored times.
        /// </summary>
        public void GetShiftDetails()
        {
            if (isAdd == false)
            {
                // Padded to two digits so the strings match the entries of HoursList and
                // MinutesList, for example 8 becomes "08".
                m_ShiftStart_Hour = this.Time_ShiftStart.Hour.ToString().PadLeft(2, '0');
                m_ShiftStart_Minute = this.Time_ShiftStart.Minute.ToString().PadLeft(2, '0');
                m_ShiftEnd_Hour = this.Time_ShiftEnd.Hour.ToString().PadLeft(2, '0');
                m_ShiftEnd_Minute = this.Time_ShiftEnd.Minute.ToString().PadLeft(2, '0');
                m_LunchStart_Hour = this.Time_LunchStart.Hour.ToString().PadLeft(2, '0');
                m_LunchStart_Minute = this.Time_LunchStart.Minute.ToString().PadLeft(2, '0');
                m_LunchEnd_Hour = this.Time_LunchEnd.Hour.ToString().PadLeft(2, '0');
                m_LunchEnd_Minute = this.Time_LunchEnd.Minute.ToString().PadLeft(2, '0');
            }
        }
        #endregion
        #region SetShiftDetails
        public void SetShiftDetails()
        {
            // Each string must parse as an int: int.Parse throws on null or non-numeric text, and
            // the DateTime constructor throws for an hour above 23 or a minute above 59. The date
            // is fixed at 1900-01-01 so only the time of day varies, and GetShiftTotalMinutes
            // relies on that shared date. BreakTime_Hours and BreakTime_Minutes are not written
            // back here.
            Time_ShiftStart = new DateTime(1900, 1, 1, int.Parse(m_ShiftStart_Hour), int.Parse(m_ShiftStart_Minute), 0);
            Time_ShiftEnd = new DateTime(1900, 1, 1, int.Parse(m_ShiftEnd_Hour), int.Parse(m_ShiftEnd_Minute), 0);
            Time_LunchStart = new DateTime(1900, 1, 1, int.Parse(m_LunchStart_Hour), int.Parse(m_LunchStart_Minute), 0);
            Time_LunchEnd = new DateTime(1900, 1, 1, int.Parse(m_LunchEnd_Hour), int.Parse(m_LunchEnd_Minute), 0);
        }
        #endregion
        #endregion

        #region Public Properties

        private List<string> m_ListHours;
        /// <summary>
        /// <para>Returns System.Collections.Generic.List of Shift Hours with padding.</para>
        /// </summary>
        public List<string> HoursList
        {
            get
            {
                int i;
                m_ListHours = new List<string>();
                // Gives 24 entries, "00" to "23". A new list is built on each read, and each read
                // replaces the one held in m_ListHours.
                for (i = 0; i < 24; i++)
                {
                    m_ListHours.Add(i.ToString().PadLeft(2, '0'));
                }
                return m_ListHours;
            }
        }
        /// <summary>
        /// <para>Returns System.Collections.Generic.List of Hours Count with padding.</para>
        /// </summary>
        public List<string> HoursCountList
        {
            get
            {
                int i;
                m_ListHours = new List<string>();
                // Same 24 entries as HoursList, and it writes to the same m_ListHours field.
                // Callers keep their own reference to the list they received.
                for (i = 0; i < 24; i++)
                {
                    m_ListHours.Add(i.ToString().PadLeft(2, '0'));
                }
                return m_ListHours;
            }
        }
        /// <summary>
        /// <para>Holds List of Hours.</para>
        /// </summary>
        private List<string> m_ListHours2;
        private List<string> m_ListMinutes;
        /// <summary>
        /// <para>Returns System.Collections.Generic.List of Shift Minutes with padding.</para>
        /// </summary>
        public List<string> MinutesList
        {
            get
            {
                int i;
                m_ListMinutes = new List<string>();
                // Gives 60 entries, "00" to "59", in the same two-digit form that GetShiftDetails
                // produces.
                for (i = 0; i < 60; i++)
                {
                    m_ListMinutes.Add(i.ToString().PadLeft(2, '0'));
                }
                return m_ListMinutes;
            }
        }
        /// <summary>
        /// <para>Holds shift rounding data.</para>
        /// </summary>
        private CShiftRoundingList m_RoundList;
        /// <summary>
        /// <para>Returns ShiftRoundingList.</para>
        /// </summary>
        public CShiftRoundingList ShiftRoundingList
        {
            get
            {
                // Queries the database again on every read, sorted by description.
                m_RoundList = new CShiftRoundingList(false);
                m_RoundList.OrderBy = CShiftRounding.Fields.Description;
                m_RoundList.Reload();
                return m_RoundList;
            }
        }
        /// <summary>
        /// <para>Returns Shift Start Time hour.</para>
        /// </summary>
        public string ShiftStart_Hour
        {
            get
            {
                return m_ShiftStart_Hour;
            }
            set
            {
                m_ShiftStart_Hour = value;
            }
        }
        /// <summary>
        /// <para>Returns Shift Start Time minute.</para>
        /// </summary>
        public string ShiftStart_Minute
        {
            get
            {
                return m_ShiftStart_Minute;
            }
            set
            {
                m_ShiftStart_Minute = value;
            }
        }
        /// <summary>
        /// <para>Returns Shift End Time hour.</para>
        /// </summary>
        public string ShiftEnd_Hour
        {
            get
            {
                return m_ShiftEnd_Hour;
            }
            set
            {
                m_ShiftEnd_Hour = value;
            }
        }
        /// <summary>
        /// <para>Returns Shift End Time minute.</para>
        /// </summary>
        public string ShiftEnd_Minute
        {
            get
            {
                return m_ShiftEnd_Minute;
            }
            set
            {
                m_ShiftEnd_Minute = value;
            }
        }
        /// <summary>
        /// <para>Returns Lunch Start Time hour.</para>
        /// </summary>
        public string LunchStart_Hour
        {
            get
            {
                return m_LunchStart_Hour;
            }
            set
            {
                m_LunchStart_Hour = value;
            }
        }
        /// <summary>
        /// <para>Returns Lunch Start Time minute.</para>
        /// </summary>
        public string LunchStart_Minute
        {
            get
            {
                return m_LunchStart_Minute;
            }
            set
            {
                m_LunchStart_Minute = value;
            }
        }
        /// <summary>
        /// <para>Returns Lunch End Time hour.</para>
        /// </summary>
        public string LunchEnd_Hour
        {
            get
            {
                return m_LunchEnd_Hour;
            }
            set
            {
                m_LunchEnd_Hour = value;
            }
        }
        /// <summary>
        /// <para>Returns Lunch End Time minute.</para>
        /// </summary>
        public string LunchEnd_Minute
        {
            get
            {
                return m_LunchEnd_Minute;
            }
            set
            {
                m_LunchEnd_Minute = value;
            }
        }
        /// <summary>
        /// <para>Returns Break Time hour.</para>
        /// </summary>
        public string BreakTime_Hours
        {
            get
            {
                return m_BreakTime_Hours;
            }
            set
            {
                m_BreakTime_Hours = value;
            }
        }
        /// <summary>
        /// <para>Returns Break Time minute.</para>
        /// </summary>
        public string BreakTime_Minutes
        {
            get
            {
                return m_BreakTime_Minutes;
            }
            set
            {
                m_BreakTime_Minutes = value;
            }
        }
        /// <summary>
        /// <para>Returns Shift Name and Description. Used for display purpose.</para>
        /// </summary>
        public string DisplayName
        {
            get
            {
                return Name + " (" + Description + ")";
            }
        }
        /// <summary>
        /// <para>Returns the total shift minutes.</para>
        /// </summary>
        public double GetShiftTotalMinutes()
        {
            double lunchMin = 0;
            // A fixed total takes priority over the start, end, lunch and break settings. It is
            // returned as is, with no lunch or break taken off. For example, 7 hours 30 gives 450.
            // Both fields must be 0 for the clock times to be used.
            if (TotalTime_Hours > 0 || TotalTime_Minutes > 0)
            {
                // Return TotalTime_Hours and TotalTime_Minutes
                return (TotalTime_Hours * 60) + TotalTime_Minutes;
            }
            // Get the total shift minutes.
            DateTime dtStart = this.Time_ShiftStart;
            DateTime dtEnd = this.Time_ShiftEnd;
            TimeSpan ts;
            // Only the time of day is compared, so a shift running 22:00 to 06:00 has its end
            // moved to the next day and gives 480 minutes. Equal start and end times are not moved
            // and give 0. The subtraction below uses the full DateTime values, so both times are
            // expected to share one date part; SetShiftDetails always uses 1900-01-01.
            if (this.Time_ShiftEnd.TimeOfDay.Ticks < this.Time_ShiftStart.TimeOfDay.Ticks)
            {
                // If end time is less than start time then this is the next day.
                dtEnd = dtEnd.AddDays(1);
            }
            ts = dtEnd.Subtract(dtStart);
            // Check if the shift is lunch capable
            if (this.isLunch == true)
            {
                DateTime dtLunchStart = this.Time_LunchStart;
                DateTime dtLunchEnd = this.Time_LunchEnd;
                // Unlike the shift, no day is added here, so lunch must end after it starts on the
                // same date part. A lunch end before its start gives a negative span, which adds
                // minutes to the result instead of taking them off.
                TimeSpan ls = dtLunchEnd.Subtract(dtLunchStart);
                lunchMin = ls.TotalMinutes;
            }
            // Check if there is a break time.
            int breakMin = 0;
            if (this.isBreak == true)
            {
                if (this.Break_Hours != 0)
                {
                    breakMin = this.Break_Hours * 60;
                }
                // Break minutes are added whether or not Break_Hours is 0. For example, 0 hours 30
                // gives 30, and 1 hour 15 gives 75.
                breakMin += this.Break_Minutes;
            }
            // For example, 08:00 to 17:00 gives 540. Lunch from 12:45 to 13:30 takes off 45, and a
            // 1:00 break takes off 60, leaving 435. Lunch and break are taken off only when
            // isLunch or isBreak is set, even if their times or amounts are filled in.
            return ts.TotalMinutes - lunchMin - breakMin;
        }
        /// <summary>
        /// <para>Returns the Shift_Start boundary.</para>
        /// </summary>
        public DateTime ShiftStart_Boundary
        {
            get
            {
                // Moves the start earlier by the allowed minutes. For example, 08:00 with 15 gives
                // 07:45.
                return Time_ShiftStart.AddMinutes(-Include_IfMinutesBeforeStart);
            }
        }
        /// <summary>
        /// <para>Returns the Shift_End boundary.</para>
        /// </summary>
        public DateTime ShiftEnd_Boundary
        {
            get
            {
                return Time_ShiftEnd.AddMinutes(-Include_IfMinutesAfterEnd);
            }
        }

        private List<DateTime> m_HolidayDaysList;
        /// <summary>
        /// <para>Returns the holiday days.</para>
        /// </summary>
        public List<DateTime> HolidayDaysList
        {
            get
            {
                m_HolidayDaysList = new List<DateTime>();
                // One date per line, in a format that DateTime.Parse accepts under the current
                // culture. An empty list gives no dates, and a trailing line break adds no entry,
                // but a blank or unreadable line inside the text throws FormatException. A new
                // list is parsed on every read.
                using (System.IO.StringReader sr = new System.IO.StringReader(Split_HolidayList))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        m_HolidayDaysList.Add(DateTime.Parse(line));
                    }
                }
                return m_HolidayDaysList;
            }
        }
        /// <summary>
        /// <para>Returns the working day count.</para>
        /// </summary>
        public int WorkingDayCount(DateTime dtFrom, DateTime dtTo)
        {
            int days = 0;
            // Both ends are inclusive. For example, Monday 00:00 to Friday 00:00 visits 5 days.
            // The time of dtFrom is carried through each step, so if dtTo has an earlier time on
            // the last day, that day is skipped. A dtFrom later than dtTo gives 0.
            for (DateTime date = dtFrom; date <= dtTo; date = date.AddDays(1))
            {
                foreach (CShiftGroup sg in ShiftGroups)
                {
                    // check one of groups.
                    if (sg.Group.DayFallsinGroup(date))
                    {
                        // Count this working day.
                        days += 1;
                        // A day counts once even when several of this shift's groups contain it.
                        break;
                    }
                }
            }
            return days;
        }
        #endregion

        #region Object Overrides
        #region Equals
        /// <summary>Determines whether the specified object is equal to the current object.</summary>
        public override bool Equals(object obj)
        {
            // Equality uses ShiftID only. Two shifts not yet saved (both with ID 0) compare equal,
            // and the other fields are ignored.
            return obj is CShift && ShiftID == (obj as CShift).ShiftID;
        }
        /// <summary>Determines whether the specified CShift objects are equal.</summary>
        public static bool Equals(CShift left, CShift right)
        {
            // Two nulls are equal, and null is never equal to a shift. The (object) casts keep
            // these comparisons as reference checks.
            if ((object)left == null && (object)right == null)
                return true;
            if ((object)left == null || (object)right == null)
                return false;
            return left.ShiftID == right.ShiftID;
        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
    #endregion
}
