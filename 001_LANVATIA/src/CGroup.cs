/*
 * Maps one row of tblGroup, keyed by GroupID, to an object holding a name, a description, two sets
 * of weekday flags, two line-separated date lists, a disabled flag and a minimum minute count. Two
 * child lists, group allocations and shift groups, are loaded lazily by GroupID and dropped by
 * ClearObjects. The date lists are stored as text and parsed on demand into cached DateTime lists.
 * The text setters and Initialize, which Load calls, empty those caches so changed text is parsed
 * again. DayFallsinGroup decides membership of a date from the WorkDay flags and the special
 * dates. Save checks for the row and updates or inserts it, and every setter raises
 * m_blnValuesUpdated so an unchanged group is skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.IO;
    
namespace LANVATIA
{
/// <summary>
/// Class:  CGroup
/// Represents a grouping of employees, assigning them to a setting.
/// </summary>
    public class CGroup : CEntityBase
    {
        // Private Field declarations
        private CGroupGroupAllocationList m_objGroupGroupAllocations; // Allocations for this group
        private CShiftGroupList m_objShiftGroups; // Shift group omissions
        /// <summary>
        /// Primary key, set by the loading constructor, Load and Insert.
        /// </summary>
        private int m_intGroupID;
        private string m_strName;
        private string m_strDescription;
        private Boolean m_blnDay_Monday;
        private Boolean m_blnDay_Tuesday;
        private Boolean m_blnDay_Wednesday;
        private Boolean m_blnDay_Thursday;
        private Boolean m_blnDay_Friday;
        private Boolean m_blnDay_Saturday;
        private Boolean m_blnDay_Sunday;
        /// <summary>
        /// Stored text of the special date list, read through List_Special and parsed by
        /// SpecialDays.
        /// </summary>
        private string m_strList_Special;
        private string m_strList_Exception;
        private Boolean m_blnisDisabled;
        private Boolean m_blnWorkDay_Monday;
        private Boolean m_blnWorkDay_Tuesday;
        private Boolean m_blnWorkDay_Wednesday;
        private Boolean m_blnWorkDay_Thursday;
        private Boolean m_blnWorkDay_Friday;
        private Boolean m_blnWorkDay_Saturday;
        private Boolean m_blnWorkDay_Sunday;
        /// <summary>
        /// Written to the table as a plain integer, and no range is enforced here.
        /// </summary>
        private int m_intMinimumWorkingMinutes;

        #region Property Access Methods
        public CGroupGroupAllocationList GroupGroupAllocations
        {
            get
            {
                // Built on first read with the GroupID current at that moment, then reused.
                // ClearObjects, which Initialize also calls, drops it so the next read queries
                // again.
                if (m_objGroupGroupAllocations == null)
                {
                    m_objGroupGroupAllocations = new CGroupGroupAllocationList(CGroupGroupAllocationList.FilterBy.Group, GroupID);
                }

                return m_objGroupGroupAllocations;
            }
        }

        public CShiftGroupList ShiftGroups
        {
            get
            {
                // Same lazy rule as GroupGroupAllocations, filtered by Group and GroupID.
                if (m_objShiftGroups == null)
                {
                    m_objShiftGroups = new CShiftGroupList(CShiftGroupList.FilterBy.Group, GroupID);
                }

                return m_objShiftGroups;
            }
        }
        #endregion


        #region Clear Method
        // -----------------------------------------------------
        // METHOD:  ClearObjects
        // -----------------------------------------------------
        /// <summary>
        /// Clear all currently instanciated collection classes that are owned my this class.
        /// </summary>
        public override void ClearObjects()
        {
            // Only the child lists are dropped here; the parsed date lists are emptied by
            // Initialize and the list setters instead.
            m_objGroupGroupAllocations = null;
            m_objShiftGroups = null;

            base.ClearObjects();
        }
        #endregion

        /// <summary>
        /// Read-only. A value of 0 marks a group not yet saved, and Insert replaces it with a new
        /// ID.
        /// </summary>
        public int GroupID
        {
            get
            {
                return m_intGroupID;
            }
        }

        public string Name
        {
            get
            {
                // The getter passes the stored text through ENCD.Decode, the setter stores the
                // given value unchanged, and Insert and Update pass it through ENCD.Encode when
                // building the SQL.
                return ENCD.Decode( m_strName);
            }
            set
            {
                m_strName = value;
                m_blnValuesUpdated = true;
            }
        }

        public string Description
        {
            get
            {
                return ENCD.Decode( m_strDescription);
            }
            set
            {
                m_strDescription = value;
                m_blnValuesUpdated = true;
            }
        }

        /// <summary>
        /// The Day_ flags are stored and written with the row, but DayFallsinGroup reads the
        /// WorkDay_ flags, not these.
        /// </summary>
        public Boolean Day_Monday
        {
            get
            {
                return m_blnDay_Monday;
            }
            set
            {
                m_blnDay_Monday = value;
                m_blnValuesUpdated = true;
            }
        }

        public Boolean Day_Tuesday
        {
            get
            {
                return m_blnDay_Tuesday;
            }
            set
            {
                m_blnDay_Tuesday = value;
                m_blnValuesUpdated = true;
            }
        }

        public Boolean Day_Wednesday
        {
            get
            {
                return m_blnDay_Wednesday;
            }
            set
            {
                m_blnDay_Wednesday = value;
                m_blnValuesUpdated = true;
            }
        }

        public Boolean Day_Thursday
        {
            get
            {
                return m_blnDay_Thursday;
            }
            set
            {
                m_blnDay_Thursday = value;
                m_blnValuesUpdated = true;
            }
        }

        public Boolean Day_Friday
        {
            get
            {
                return m_blnDay_Friday;
            }
            set
            {
                m_blnDay_Friday = value;
                m_blnValuesUpdated = true;
            }
        }

        public Boolean Day_Saturday
        {
            get
            {
                return m_blnDay_Saturday;
            }
            set
            {
                m_blnDay_Saturday = value;
                m_blnValuesUpdated = true;
            }
        }

        public Boolean Day_Sunday
        {
            get
            {
                return m_blnDay_Sunday;
            }
            set
            {
                m_blnDay_Sunday = value;
                m_blnValuesUpdated = true;
            }
        }

        public string List_Special
        {
            get
            {
                // Holds one date per line and is read by SpecialDays. Setting it empties the
                // parsed SpecialDays list so that the next read parses it again.
                return ENCD.Decode( m_strList_Special);
            }
            set
            {
                m_strList_Special = value;
                m_SpecialDays.Clear();
                m_blnValuesUpdated = true;
            }
        }

        public string List_Exception
        {
            get
            {
                // Holds one date per line and is read by ExceptionDays. Setting it empties the
                // parsed ExceptionDays list so that the next read parses it again.
                return ENCD.Decode( m_strList_Exception);
            }
            set
            {
                m_strList_Exception = value;
                m_ExceptionDays.Clear();
                m_blnValuesUpdated = true;
            }
        }

        public Boolean isDisabled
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
        /// DayFallsinGroup uses the WorkDay_ flags for ordinary weekdays: a date matches when the
        /// flag for its DayOfWeek is true.
        /// </summary>
        public Boolean WorkDay_Monday
        {
            get
            {
                return m_blnWorkDay_Monday;
            }
            set
            {
                m_blnWorkDay_Monday = value;
                m_blnValuesUpdated = true;
            }
        }

        public Boolean WorkDay_Tuesday
        {
            get
            {
                return m_blnWorkDay_Tuesday;
            }
            set
            {
                m_blnWorkDay_Tuesday = value;
                m_blnValuesUpdated = true;
            }
        }

        public Boolean WorkDay_Wednesday
        {
            get
            {
                return m_blnWorkDay_Wednesday;
            }
            set
            {
                m_blnWorkDay_Wednesday = value;
                m_blnValuesUpdated = true;
            }
        }

        public Boolean WorkDay_Thursday
        {
            get
            {
                return m_blnWorkDay_Thursday;
            }
            set
            {
                m_blnWorkDay_Thursday = value;
                m_blnValuesUpdated = true;
            }
        }

        public Boolean WorkDay_Friday
        {
            get
            {
                return m_blnWorkDay_Friday;
            }
            set
            {
                m_blnWorkDay_Friday = value;
                m_blnValuesUpdated = true;
            }
        }

        public Boolean WorkDay_Saturday
        {
            get
            {
                return m_blnWorkDay_Saturday;
            }
            set
            {
                m_blnWorkDay_Saturday = value;
                m_blnValuesUpdated = true;
            }
        }

        public Boolean WorkDay_Sunday
        {
            get
            {
                return m_blnWorkDay_Sunday;
            }
            set
            {
                m_blnWorkDay_Sunday = value;
                m_blnValuesUpdated = true;
            }
        }

        public int MinimumWorkingMinutes
        {
            get
            {
                return m_intMinimumWorkingMinutes;
            }
            set
            {
                m_intMinimumWorkingMinutes = value;
                m_blnValuesUpdated = true;
            }
        }

        // List of special dates to include in this list.
        private List<DateTime> m_SpecialDays = new List<DateTime>();
        // List of exception dates to include in this list.
        private List<DateTime> m_ExceptionDays = new List<DateTime>();
        // New Constructor.
        public CGroup()
        {
            // Sets defaults only; no database access happens until Save.
            Initialize();
        }

        public CGroup(int intGroupID)
        {
            // If Load finds no row, the object keeps the given GroupID, the default fields and a
            // true changed flag, so a later Save inserts a row under that ID.
            Initialize();
            m_intGroupID = intGroupID;
            Load();
        }

        /// <summary>
        /// Resets every column except GroupID, empties both parsed date lists and marks the object
        /// changed.
        /// </summary>
        protected void Initialize()
        {
            m_strName = "";
            m_strDescription = "";
            m_blnDay_Monday = false;
            m_blnDay_Tuesday = false;
            m_blnDay_Wednesday = false;
            m_blnDay_Thursday = false;
            m_blnDay_Friday = false;
            m_blnDay_Saturday = false;
            m_blnDay_Sunday = false;
            m_strList_Special = "";
            // The parsed lists are created by their field initializers, which run before any
            // constructor body, so Clear here always has a list to act on.
            m_SpecialDays.Clear();
            m_strList_Exception = "";
            m_ExceptionDays.Clear();
            m_blnisDisabled = false;
            m_blnWorkDay_Monday = false;
            m_blnWorkDay_Tuesday = false;
            m_blnWorkDay_Wednesday = false;
            m_blnWorkDay_Thursday = false;
            m_blnWorkDay_Friday = false;
            m_blnWorkDay_Saturday = false;
            m_blnWorkDay_Sunday = false;
            m_intMinimumWorkingMinutes = 0;
             m_blnValuesUpdated = true;
// Also drops the child lists so they are queried again for the current GroupID.
ClearObjects();

        }


        // ---------------- Load ------------------------
        public override void Load()
        {
            // With no matching row nothing is read and the fields keep their current values,
            // although base.Load still runs.
            m_objAccess.ExecuteSelect("SELECT * FROM tblGroup WHERE ([GroupID] = " + GroupID + ")");
            if (m_objAccess.RowCount > 0)
            {
                Load(m_objAccess.GetDataTable(), 0);
            }
            base.Load();
        }
        // Override to use datatable
        public override void Load(DataTable dtDataSource, int intIndex)
        {
            // If index is valid then set the member fields else throw an exception
            if (dtDataSource.Rows.Count > intIndex)
            {
                // Clear the class
                Initialize();
                // Retrieve fields
                m_intGroupID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "GroupID") ?? 0);
                // Text columns fall back to an empty string when GetCellValueObject returns null.
                // The text is kept as read and is decoded only by the getters.
                m_strName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
                m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
                m_blnDay_Monday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Day_Monday") ?? false);
                m_blnDay_Tuesday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Day_Tuesday") ?? false);
                m_blnDay_Wednesday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Day_Wednesday") ?? false);
                m_blnDay_Thursday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Day_Thursday") ?? false);
                m_blnDay_Friday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Day_Friday") ?? false);
                m_blnDay_Saturday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Day_Saturday") ?? false);
                m_blnDay_Sunday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Day_Sunday") ?? false);
                // Assigned to the field directly rather than through the setter. Initialize has
                // already emptied the parsed list, so the next SpecialDays read parses this text.
                m_strList_Special = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "List_Special") ?? "");
                m_strList_Exception = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "List_Exception") ?? "");
                m_blnisDisabled = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "isDisabled") ?? false);
                m_blnWorkDay_Monday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "WorkDay_Monday") ?? false);
                m_blnWorkDay_Tuesday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "WorkDay_Tuesday") ?? false);
                m_blnWorkDay_Wednesday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "WorkDay_Wednesday") ?? false);
                m_blnWorkDay_Thursday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "WorkDay_Thursday") ?? false);
                m_blnWorkDay_Friday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "WorkDay_Friday") ?? false);
                m_blnWorkDay_Saturday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "WorkDay_Saturday") ?? false);
                m_blnWorkDay_Sunday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "WorkDay_Sunday") ?? false);
                m_intMinimumWorkingMinutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "MinimumWorkingMinutes") ?? 0);

                // Cleared after Initialize set it, so a freshly loaded group counts as unchanged.
                m_blnValuesUpdated = false;
            }
            else
            {
                // Reached when intIndex >= Rows.Count, for example index 0 on an empty table.
                throw new System.Exception("Index is Out of Bounds. You cannot populate this CGroup with a record who's index is greater than the maximum rows in the DataTable from the Select.");
            }
            base.Load();
        }

        // -------------- INSERT -------------------------
        protected override void Insert()
        {

            // A new group with GroupID 0 gets the next ID from GetNextAvailableID. A group created
            // with an ID that had no row keeps that ID.
            if (GroupID == 0)
            {
                        // This is a new item, therfore select the next available ID.
            m_intGroupID = m_objAccess.GetNextAvailableID("tblGroup");
            }
            // Check that all identities are set, then insert into the database.
            if (GroupID > 0)
            {
                // Text is passed through ENCD.Encode and wrapped in single quotes, flags go
                // through CAccess.GetBooleanString, and numbers are appended as plain integers.
                // The column list and the VALUES list must stay in the same order.
                m_objAccess.ExecuteInsert(
                    	"INSERT INTO tblGroup ([GroupID], [Name], [Description], [Day_Monday], [Day_Tuesday], [Day_Wednesday], [Day_Thursday], [Day_Friday], [Day_Saturday], [Day_Sunday], [List_Special], [List_Exception], [isDisabled], [WorkDay_Monday], [WorkDay_Tuesday], [WorkDay_Wednesday], [WorkDay_Thursday], [WorkDay_Friday], [WorkDay_Saturday], [WorkDay_Sunday], [MinimumWorkingMinutes]) " +
     "VALUES (" + m_intGroupID + ", '" + ENCD.Encode( m_strName) + "', '" + ENCD.Encode( m_strDescription) + "', " + CAccess.GetBooleanString(m_blnDay_Monday) + ", " + CAccess.GetBooleanString(m_blnDay_Tuesday) + ", " + CAccess.GetBooleanString(m_blnDay_Wednesday) + ", " + CAccess.GetBooleanString(m_blnDay_Thursday) + ", " + CAccess.GetBooleanString(m_blnDay_Friday) + ", " + CAccess.GetBooleanString(m_blnDay_Saturday) + ", " + CAccess.GetBooleanString(m_blnDay_Sunday) + ", '" + ENCD.Encode( m_strList_Special) + "', '" + ENCD.Encode( m_strList_Exception) + "', " + CAccess.GetBooleanString(m_blnisDisabled) + ", " + CAccess.GetBooleanString(m_blnWorkDay_Monday) + ", " + CAccess.GetBooleanString(m_blnWorkDay_Tuesday) + ", " + CAccess.GetBooleanString(m_blnWorkDay_Wednesday) + ", " + CAccess.GetBooleanString(m_blnWorkDay_Thursday) + ", " + CAccess.GetBooleanString(m_blnWorkDay_Friday) + ", " + CAccess.GetBooleanString(m_blnWorkDay_Saturday) + ", " + CAccess.GetBooleanString(m_blnWorkDay_Sunday) + ", " + m_intMinimumWorkingMinutes + ")"
                    );
                m_blnValuesUpdated = false;
            }
            else
            {
            // Reached when the key is still 0 or negative at this point.
            throw new System.Exception("Composite Primary Keys cannot be 0.  You tried to save a CGroup entry with not all Primary Keys set to greater than 0.");
            }
            base.Insert();
        }

        // ---------------- UPDATE -----------------------
        protected override void Update()
        {
            // Rewrites all 20 non-key columns; GroupID appears only in the WHERE clause.
            m_objAccess.ExecuteUpdate(
                	"UPDATE tblGroup SET [Name] = '" + ENCD.Encode( m_strName) + "', [Description] = '" + ENCD.Encode( m_strDescription) + "', [Day_Monday] = " + CAccess.GetBooleanString(m_blnDay_Monday) + ", [Day_Tuesday] = " + CAccess.GetBooleanString(m_blnDay_Tuesday) + ", [Day_Wednesday] = " + CAccess.GetBooleanString(m_blnDay_Wednesday) + ", [Day_Thursday] = " + CAccess.GetBooleanString(m_blnDay_Thursday) + ", [Day_Friday] = " + CAccess.GetBooleanString(m_blnDay_Friday) + ", [Day_Saturday] = " + CAccess.GetBooleanString(m_blnDay_Saturday) + ", [Day_Sunday] = " + CAccess.GetBooleanString(m_blnDay_Sunday) + ", [List_Special] = '" + ENCD.Encode( m_strList_Special) + "', [List_Exception] = '" + ENCD.Encode( m_strList_Exception) + "', [isDisabled] = " + CAccess.GetBooleanString(m_blnisDisabled) + ", [WorkDay_Monday] = " + CAccess.GetBooleanString(m_blnWorkDay_Monday) + ", [WorkDay_Tuesday] = " + CAccess.GetBooleanString(m_blnWorkDay_Tuesday) + ", [WorkDay_Wednesday] = " + CAccess.GetBooleanString(m_blnWorkDay_Wednesday) + ", [WorkDay_Thursday] = " + CAccess.GetBooleanString(m_blnWorkDay_Thursday) + ", [WorkDay_Friday] = " + CAccess.GetBooleanString(m_blnWorkDay_Friday) + ", [WorkDay_Saturday] = " + CAccess.GetBooleanString(m_blnWorkDay_Saturday) + ", [WorkDay_Sunday] = " + CAccess.GetBooleanString(m_blnWorkDay_Sunday) + ", [MinimumWorkingMinutes] = " + m_intMinimumWorkingMinutes + " WHERE ([GroupID] = " + GroupID + ")"
                );
            m_blnValuesUpdated = false;
            base.Update();
        }

        // -------------- Delete -------------------------
        public override void Delete()
        {
            // Related entities are removed before the group row itself.
            DeleteRelated();
            m_objAccess.ExecuteDelete("DELETE FROM tblGroup WHERE ([GroupID] = " + GroupID + ")");
            base.Delete();
        }

        // -------------- Save ---------------------------
        // The extra bool forces a save when updating linked values.

        public override void Save(bool blnSaveLinked, bool blnForce)
        {
            // Save linked entities if it is indicated that it is necessary.
            if (blnSaveLinked)
            {
                // Linked entities are saved before the row is written, and related ones
                // afterwards.
                SaveForeign();
            }

            // blnForce writes even when nothing changed; otherwise an unchanged group skips both
            // the select and the write.
            if (m_blnValuesUpdated || blnForce)
            {
                // A found row is updated; otherwise Insert runs and assigns GroupID if it is 0.
                m_objAccess.ExecuteSelect("SELECT * FROM tblGroup WHERE ([GroupID] = " + GroupID + ")");
                if (m_objAccess.RowCount > 0)
                {
                    Update();
                }
                else
                {
                    Insert();
                }
                base.Save(blnSaveLinked, blnForce);
            }
            // Save linked entities if it is indicated that it is necessary.
            if (blnSaveLinked)
            {
                // Runs after the write, so a newly inserted group already has its GroupID when
                // related entities are saved.
                SaveRelated();
            } 
        }

        // Special dates parsed from the special list, one date per line.
        public List<DateTime> SpecialDays
        {
            get
            {
                // The list is parsed only while it is empty. Setting List_Special and Initialize
                // empty it, so later changes are parsed again; ClearObjects does not empty this
                // list. An empty List_Special is re-read on every access
                // and gives an empty list.
                if (m_SpecialDays.Count == 0)
                {
                    // Reading through List_Special means each parsed line is the text returned by
                    // ENCD.Decode.
                    using (StringReader objReader = new StringReader(List_Special))
                    {
                        string strLine;
                        // StringReader.ReadLine splits on \n, \r or \r\n and returns no empty last
                        // line after a trailing line break, so text ending in a newline adds no
                        // extra entry.
                        while ((strLine = objReader.ReadLine()) != null)
                        {
                            // DateTime.Parse uses the current culture, and a blank or non-date
                            // line throws FormatException. Dates parsed before that line stay in
                            // the list, so the next read returns them without parsing again.
                            m_SpecialDays.Add(DateTime.Parse(strLine));
                        }
                    }
                }

                return m_SpecialDays;
            }
        }

        // Exception dates parsed from the exception list, one date per line.
        public List<DateTime> ExceptionDays
        {
            get
            {
                // The same rule as SpecialDays applies: the list is parsed only while it is empty.
                if (m_ExceptionDays.Count == 0)
                {
                    // Same parsing and failure behaviour as SpecialDays, applied to the text
                    // returned by List_Exception.
                    using (StringReader objReader = new StringReader(List_Exception))
                    {
                        string strLine;
                        while ((strLine = objReader.ReadLine()) != null)
                        {
                            m_ExceptionDays.Add(DateTime.Parse(strLine));
                        }
                    }
                }

                return m_ExceptionDays;
            }
        }

        // Returns true if this day falls in the group.
        public bool DayFallsinGroup(DateTime dtDate)
         {
            // A date has a single DayOfWeek, so at most one of the seven checks can match. For
            // example, a Saturday returns true here only when WorkDay_Saturday is set.
            if ((dtDate.DayOfWeek == DayOfWeek.Monday) && (WorkDay_Monday))
                return true;
            if ((dtDate.DayOfWeek == DayOfWeek.Tuesday) && (WorkDay_Tuesday))
                return true;
            if ((dtDate.DayOfWeek == DayOfWeek.Wednesday) && (WorkDay_Wednesday))
                return true;
            if ((dtDate.DayOfWeek == DayOfWeek.Thursday) && (WorkDay_Thursday))
                return true;
            if ((dtDate.DayOfWeek == DayOfWeek.Friday) && (WorkDay_Friday))
                return true;
            if ((dtDate.DayOfWeek == DayOfWeek.Saturday) && (WorkDay_Saturday))
                return true;
            if ((dtDate.DayOfWeek == DayOfWeek.Sunday) && (WorkDay_Sunday))
                return true;

            // Reached only when the weekday flag is off, and this call parses List_Special if the
            // cache is empty. Contains compares whole DateTime values, time of day included. A
            // line holding no time parses to midnight, so a dtDate at noon on that day does not
            // match.
            if (SpecialDays.Contains(dtDate)) 
                return true;
            return false; 
         }   

        // This enum defines the set of fields in the tblGroup table.
        // It can be used as a paramater so the user can specify which field, like in a collection.
        public enum Fields
        {
            /// <summary>
            /// Numbering follows the column order of the INSERT statement, and None = 0 means no
            /// field.
            /// </summary>
            None = 0,
            GroupID = 1,
            Name = 2,
            Description = 3,
            Day_Monday = 4,
            Day_Tuesday = 5,
            Day_Wednesday = 6,
            Day_Thursday = 7,
            Day_Friday = 8,
            Day_Saturday = 9,
            Day_Sunday = 10,
            List_Special = 11,
            List_Exception = 12,
            isDisabled = 13,
            WorkDay_Monday = 14,
            WorkDay_Tuesday = 15,
            WorkDay_Wednesday = 16,
            WorkDay_Thursday = 17,
            WorkDay_Friday = 18,
            WorkDay_Saturday = 19,
            WorkDay_Sunday = 20,
            MinimumWorkingMinutes = 21,
        }
    }
}
