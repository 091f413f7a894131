/*
 * Maps one row of tblLogEntry onto an in-memory entity, with the same load, flag-change and
 * save-or-insert cycle as the other entities. Three foreign keys each have a lazily loaded linked
 * object: the child log entry, the log entry event and the employee. Events on each linked object
 * keep the key column in step: a select or save copies the object's ID back, and a delete sets the
 * key to 0. Save first saves any linked objects already in memory, so their IDs can flow back
 * before this row is written. Entries compare equal by LogEntryID, and IsPaired and PairedLogEntry
 * add per-entry pairing state that is never stored.
 */
using System;
using System.Windows.Forms;
using System.Data;
using LANVATIA;

namespace LANVATIA {
    /// <summary>
    /// The CLogEntry provides an access layer to the LogEntry table in the database.
    /// </summary>
    public class CLogEntry : CEntityBase {
        #region Enum Fields
        /// <summary>
        /// Each member name is also the column name passed to GetCellValueObject in Load.
        /// </summary>
        public enum Fields {
            None = 0,
            LogEntryID = 1,
            ChildLogEntryID = 2,
            LoggedTime = 3,
            LogEntryEventID = 4,
            nReaderIdn = 5,
            ReaderName = 6,
            IsDisabled = 7,
            LanvatiaEmployeeID = 8,
            ClockSystemID = 9,
            Date_Updated = 10
        }
        #endregion

        #region Field Variables
        /// <summary>
        /// The primary key has no public setter. It is filled by the ID constructor, by Load, or by
        /// Insert when it is 0.
        /// </summary>
        private int m_intLogEntryID;
        /// <summary>
        /// These foreign key IDs use 0 to mean no link. The delete handlers set them to 0, and the
        /// link getters build an empty object for 0.
        /// </summary>
        private int m_intChildLogEntryID;
        /// <summary>
        /// Both DateTime fields start as default(DateTime) and pass through GetValidDateTime in
        /// their property getters and setters.
        /// </summary>
        private DateTime m_dtLoggedTime;
        private int m_intLogEntryEventID;
        /// <summary>
        /// nReaderIdn and ClockSystemID are written as plain numbers rather than through
        /// GetForeignKeyString, and they have no linked object.
        /// </summary>
        private int m_intnReaderIdn;
        private string m_strReaderName;
        private bool m_blnIsDisabled;
        private int m_intLanvatiaEmployeeID;
        private int m_intClockSystemID;
        private DateTime m_dtDate_Updated;

        /// <summary>
        /// These are cached linked objects. Each getter compares the cached object's ID with the
        /// current foreign key and reloads when they differ.
        /// </summary>
        private CLogEntry m_objChildLogEntry;
        private CLogEntryEvent m_objLogEntryEvent;
        private CLanvatiaEmployee m_objLanvatiaEmployee;

        private CLogEntryList m_objChildLogEntries;
        #endregion

        #region Public Properties
        public int LogEntryID {
            get { return m_intLogEntryID; }
        }

        public int ChildLogEntryID {
            get { return m_intChildLogEntryID; }
            set {
                m_intChildLogEntryID = value;
                m_blnValuesUpdated = true;
            }
        }

        public DateTime LoggedTime {
            // The stored value is validated again on every read, and values assigned through the
            // setter are validated before they are stored.
            get { return m_objAccess.GetValidDateTime(m_dtLoggedTime); }
            set {
                m_dtLoggedTime = m_objAccess.GetValidDateTime(value);
                m_blnValuesUpdated = true;
            }
        }

        public int LogEntryEventID {
            get { return m_intLogEntryEventID; }
            set {
                m_intLogEntryEventID = value;
                m_blnValuesUpdated = true;
            }
        }

        public int nReaderIdn {
            get { return m_intnReaderIdn; }
            set {
                m_intnReaderIdn = value;
                m_blnValuesUpdated = true;
            }
        }

        public string ReaderName {
            get { return ENCD.Decode(m_strReaderName); }
            set {
                m_strReaderName = value;
                m_blnValuesUpdated = true;
            }
        }

        public bool IsDisabled {
            get { return m_blnIsDisabled; }
            set {
                m_blnIsDisabled = value;
                m_blnValuesUpdated = true;
            }
        }

        public int LanvatiaEmployeeID {
            get { return m_intLanvatiaEmployeeID; }
            set {
                m_intLanvatiaEmployeeID = value;
                m_blnValuesUpdated = true;
            }
        }

        public int ClockSystemID {
            get { return m_intClockSystemID; }
            set {
                m_intClockSystemID = value;
                m_blnValuesUpdated = true;
            }
        }

        public DateTime Date_Updated {
            get { return m_objAccess.GetValidDateTime(m_dtDate_Updated); }
            set {
                m_dtDate_Updated = m_objAccess.GetValidDateTime(value);
                m_blnValuesUpdated = true;
            }
        }
        #endregion

        #region Constructors
        public CLogEntry() {
            Initialize();
        }

        /// <summary>
        /// If no row matches, the defaults from Initialize remain but the given ID is kept, so a
        /// later Save inserts under that ID.
        /// </summary>
        public CLogEntry(int intLogEntryID) {
            Initialize();

            m_intLogEntryID = intLogEntryID;
            Load();
        }
        #endregion

        #region Methods
        /// <summary>
        /// LogEntryID, IsPaired and PairedLogEntry are not reset here, so they keep their values
        /// when a row is loaded into this instance.
        /// </summary>
        protected void Initialize() {
            m_intChildLogEntryID = 0;
            m_dtLoggedTime = new DateTime();
            m_intLogEntryEventID = 0;
            m_intnReaderIdn = 0;
            m_strReaderName = "";
            m_blnIsDisabled = false;
            m_intLanvatiaEmployeeID = 0;
            m_intClockSystemID = 0;
            m_dtDate_Updated = new DateTime();

            m_blnValuesUpdated = true;
            // The cached linked objects and the child list are dropped, so the next access
            // rebuilds them from the current IDs.
            ClearObjects();
        }

        #region Commits
        /// <summary>Retrieves a tblLogEntry entry.</summary>
        public override void Load() {
            // The row is copied in only when the select by LogEntryID returns a row. Otherwise
            // only base.Load runs.
            m_objAccess.ExecuteSelect("SELECT * FROM tblLogEntry WHERE ([LogEntryID] = " + LogEntryID + ")");

            if (m_objAccess.RowCount > 0)
                Load(m_objAccess.GetDataTable(), 0);

            base.Load();
        }

        /// <summary>Retrieves the information from a tblLogEntry entry.</summary>
        public override void Load(DataTable dtDataSource, int intIndex) {
            // The index must be below the row count. For example, with 2 rows, index 2 throws.
            if (dtDataSource.Rows.Count > intIndex) {
                Initialize();

                m_intLogEntryID = (int?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.LogEntryID.ToString()) ?? 0;
                m_intChildLogEntryID = (int?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.ChildLogEntryID.ToString()) ?? 0;
                // A null cell gives a null DateTime?, which falls back to default(DateTime).
                m_dtLoggedTime = (DateTime?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.LoggedTime.ToString()) ?? new DateTime();
                m_intLogEntryEventID = (int?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.LogEntryEventID.ToString()) ?? 0;
                m_intnReaderIdn = (int?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.nReaderIdn.ToString()) ?? 0;
                m_strReaderName = (string)m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.ReaderName.ToString()) ?? "";
                // Convert.ToBoolean is used instead of a cast, so any convertible cell value
                // works. For example, 1 gives true, and null gives false through the ?? fallback.
                m_blnIsDisabled = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.IsDisabled.ToString()) ?? false);
                m_intLanvatiaEmployeeID = (int?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.LanvatiaEmployeeID.ToString()) ?? 0;
                m_intClockSystemID = (int?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.ClockSystemID.ToString()) ?? 0;
                m_dtDate_Updated = (DateTime?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.Date_Updated.ToString()) ?? new DateTime();

                m_blnValuesUpdated = false;
            } else {
                throw new Exception("Index is Out of Bounds. You cannot populate this CLogEntry with a record who's index is greater than the maximum rows in the DataTable from the Select.");
            }

            base.Load();
        }

        /// <summary>Inserts a tblLogEntry entry into the database.</summary>
        protected override void Insert() {
            // Only an ID of 0 draws the next available ID from tblLogEntry.
            if (LogEntryID == 0) {
                m_intLogEntryID = m_objAccess.GetNextAvailableID("tblLogEntry");
            }

            if (LogEntryID > 0) {
                string strSQL = "INSERT INTO tblLogEntry ([LogEntryID], [ChildLogEntryID], [LoggedTime], [LogEntryEventID], [nReaderIdn], [ReaderName], [IsDisabled], [LanvatiaEmployeeID], [ClockSystemID], [Date_Updated]) ";
                // Foreign keys go through GetForeignKeyString, dates through
                // GetValidDateTimeString inside quotes, the flag through the static
                // CAccess.GetBooleanString, and the reader name through ENCD.Encode.
                strSQL += "VALUES (" + m_intLogEntryID + ", " + m_objAccess.GetForeignKeyString(m_intChildLogEntryID) + ", '" + m_objAccess.GetValidDateTimeString(m_dtLoggedTime) + "', " + m_objAccess.GetForeignKeyString(m_intLogEntryEventID) + ", " + m_intnReaderIdn + ", '" + ENCD.Encode(m_strReaderName) + "', " + CAccess.GetBooleanString(m_blnIsDisabled) + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + ", " + m_intClockSystemID + ", '" + m_objAccess.GetValidDateTimeString(m_dtDate_Updated) + "')";
                m_objAccess.ExecuteInsert(strSQL);

                m_blnValuesUpdated = false;
            } else {
                throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CLogEntry entry with not all Primary Keys set to greater than 0.");
            }

            base.Insert();
        }

        /// <summary>Updates a tblLogEntry entry in the database.</summary>
        protected override void Update() {
            // Every column except LogEntryID is rewritten from the stored fields. Date_Updated is
            // written as held and is not set here.
            string strSQL = "UPDATE tblLogEntry SET [ChildLogEntryID] = " + m_objAccess.GetForeignKeyString(m_intChildLogEntryID) + ", ";
            strSQL += "[LoggedTime] = '" + m_objAccess.GetValidDateTimeString(m_dtLoggedTime) + "', ";
            strSQL += "[LogEntryEventID] = " + m_objAccess.GetForeignKeyString(m_intLogEntryEventID) + ", ";
            strSQL += "[nReaderIdn] = " + m_intnReaderIdn + ", ";
            strSQL += "[ReaderName] = '" + ENCD.Encode(m_strReaderName) + "', ";
            strSQL += "[IsDisabled] = " + CAccess.GetBooleanString(m_blnIsDisabled) + ", ";
            strSQL += "[LanvatiaEmployeeID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + ", ";
            strSQL += "[ClockSystemID] = " + m_intClockSystemID + ", ";
            strSQL += "[Date_Updated] = '" + m_objAccess.GetValidDateTimeString(m_dtDate_Updated) + "' ";
            strSQL += "WHERE ([LogEntryID] = " + LogEntryID + ")";
            m_objAccess.ExecuteUpdate(strSQL);

            m_blnValuesUpdated = false;

            base.Update();
        }

        /// <summary>Deletes a tblLogEntry entry from the database.</summary>
        public override void Delete() {
            // Related entries are removed before the row itself is deleted.
            DeleteRelated();

            m_objAccess.ExecuteDelete("DELETE FROM tblLogEntry WHERE ([LogEntryID] = " + LogEntryID + ")");

            base.Delete();
        }

        /// <summary>Saves a tblLogEntry entry into the database.</summary>
        /// <param name="blnSaveLinked">True to save Linked Entries (Foreign Tables).</param>
        public override void Save(bool blnSaveLinked, bool blnForce) {
            //Verify Foreign Entities are up to date.
            if (blnSaveLinked) SaveForeign();

            // When blnSaveLinked is true, SaveForeign has already run, and a linked save may have
            // set the change flag through a commit handler. That makes this row be written even if
            // no property was set directly.
            if (m_blnValuesUpdated || blnForce) {
                m_objAccess.ExecuteSelect("SELECT * FROM tblLogEntry WHERE ([LogEntryID] = " + LogEntryID + ")");

                if (m_objAccess.RowCount > 0)
                    Update();
                else
                    Insert();

                base.Save(blnSaveLinked, blnForce);
            }

            if (blnSaveLinked) SaveRelated();
        }
        #endregion

        #region Link Methods
        /// <summary>
        /// For example, if ChildLogEntryID changes from 5 to 7, the cached entry with ID 5 no
        /// longer matches, so entry 7 is loaded. An ID of 0 gives an empty CLogEntry whose ID is
        /// also 0, so it stays cached.
        /// </summary>
        public CLogEntry ChildLogEntry {
            get {
                if (m_objChildLogEntry == null || m_objChildLogEntry.LogEntryID != ChildLogEntryID) {
                    if (ChildLogEntryID > 0)
                        m_objChildLogEntry = new CLogEntry(ChildLogEntryID);
                    else
                        m_objChildLogEntry = new CLogEntry();

                    // A newly built object gets the handlers, so a select or save copies its ID
                    // into ChildLogEntryID, and a delete sets ChildLogEntryID to 0.
                    m_objChildLogEntry.DataBaseSelected += new DataBaseEventHandler(m_objChildLogEntry_DataBaseCommit);
                    m_objChildLogEntry.DataBaseDeleted += new DataBaseEventHandler(m_objChildLogEntry_Delete);
                    m_objChildLogEntry.DataBaseSaved += new DataBaseEventHandler(m_objChildLogEntry_DataBaseCommit);
                }

                return m_objChildLogEntry;
            }
            set {
                // The assigned object must not be null, because its ID is read at once. An unsaved
                // object gives 0 until its DataBaseSaved handler copies the new ID.
                m_intChildLogEntryID = value.LogEntryID;
                m_blnValuesUpdated = true;

                m_objChildLogEntry = value;
                m_objChildLogEntry.DataBaseSelected += new DataBaseEventHandler(m_objChildLogEntry_DataBaseCommit);
                m_objChildLogEntry.DataBaseDeleted += new DataBaseEventHandler(m_objChildLogEntry_Delete);
                m_objChildLogEntry.DataBaseSaved += new DataBaseEventHandler(m_objChildLogEntry_DataBaseCommit);
            }
        }

        /// <summary>
        /// This follows the same cache-and-subscribe pattern as ChildLogEntry, keyed on
        /// LogEntryEventID.
        /// </summary>
        public CLogEntryEvent LogEntryEvent {
            get {
                if (m_objLogEntryEvent == null || m_objLogEntryEvent.LogEntryEventID != LogEntryEventID) {
                    if (LogEntryEventID > 0)
                        m_objLogEntryEvent = new CLogEntryEvent(LogEntryEventID);
                    else
                        m_objLogEntryEvent = new CLogEntryEvent();

                    m_objLogEntryEvent.DataBaseSelected += new DataBaseEventHandler(m_objLogEntryEvent_DataBaseCommit);
                    m_objLogEntryEvent.DataBaseDeleted += new DataBaseEventHandler(m_objLogEntryEvent_Delete);
                    m_objLogEntryEvent.DataBaseSaved += new DataBaseEventHandler(m_objLogEntryEvent_DataBaseCommit);
                }

                return m_objLogEntryEvent;
            }
            set {
                m_intLogEntryEventID = value.LogEntryEventID;
                m_blnValuesUpdated = true;

                m_objLogEntryEvent = value;
                m_objLogEntryEvent.DataBaseSelected += new DataBaseEventHandler(m_objLogEntryEvent_DataBaseCommit);
                m_objLogEntryEvent.DataBaseDeleted += new DataBaseEventHandler(m_objLogEntryEvent_Delete);
                m_objLogEntryEvent.DataBaseSaved += new DataBaseEventHandler(m_objLogEntryEvent_DataBaseCommit);
            }
        }

        /// <summary>
        /// This follows the same cache-and-subscribe pattern as ChildLogEntry, keyed on
        /// LanvatiaEmployeeID.
        /// </summary>
        public CLanvatiaEmployee LanvatiaEmployee {
            get {
                if (m_objLanvatiaEmployee == null || m_objLanvatiaEmployee.LanvatiaEmployeeID != LanvatiaEmployeeID) {
                    if (LanvatiaEmployeeID > 0)
                        m_objLanvatiaEmployee = new CLanvatiaEmployee(LanvatiaEmployeeID);
                    else
                        m_objLanvatiaEmployee = new CLanvatiaEmployee();

                    m_objLanvatiaEmployee.DataBaseSelected += new DataBaseEventHandler(m_objLanvatiaEmployee_DataBaseCommit);
                    m_objLanvatiaEmployee.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaEmployee_Delete);
                    m_objLanvatiaEmployee.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaEmployee_DataBaseCommit);
                }

                return m_objLanvatiaEmployee;
            }
            set {
                m_intLanvatiaEmployeeID = value.LanvatiaEmployeeID;
                m_blnValuesUpdated = true;

                m_objLanvatiaEmployee = value;
                m_objLanvatiaEmployee.DataBaseSelected += new DataBaseEventHandler(m_objLanvatiaEmployee_DataBaseCommit);
                m_objLanvatiaEmployee.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaEmployee_Delete);
                m_objLanvatiaEmployee.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaEmployee_DataBaseCommit);
            }
        }

        /// <summary>
        /// The list is filtered by ChildLogEntry on this entry's LogEntryID and is built once, with
        /// the ID held at first access.
        /// </summary>
        public CLogEntryList ChildLogEntries {
            get {
                if (m_objChildLogEntries == null)
                    m_objChildLogEntries = new CLogEntryList(CLogEntryList.FilterBy.ChildLogEntry, LogEntryID);

                return m_objChildLogEntries;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// This drops the three cached linked objects and the child list before the base class
        /// clears its own state.
        /// </summary>
        public override void ClearObjects() {
            m_objChildLogEntry = null;
            m_objLogEntryEvent = null;
            m_objLanvatiaEmployee = null;

            m_objChildLogEntries = null;

            base.ClearObjects();
        }

        /// <summary>
        /// Only linked objects already loaded or assigned, which are the non-null ones, are saved.
        /// A link that was never accessed is left untouched.
        /// </summary>
        public override void SaveForeign() {
            if (m_objChildLogEntry != null) m_objChildLogEntry.Save();
            if (m_objLogEntryEvent != null) m_objLogEntryEvent.Save();
            if (m_objLanvatiaEmployee != null) m_objLanvatiaEmployee.Save();
        }

        #endregion

        #region Events
        //Link Events
        private void m_objChildLogEntry_DataBaseCommit() {
            // The linked object's current ID is copied into the key column, and the row is flagged
            // so the next Save writes the new key.
            m_intChildLogEntryID = m_objChildLogEntry.LogEntryID;
            m_blnValuesUpdated = true;
        }

        private void m_objChildLogEntry_Delete() {
            // After the linked object is deleted, the key is set to 0 and the row is flagged so
            // Save stores the cleared link.
            m_intChildLogEntryID = 0;
            m_blnValuesUpdated = true;
        }

        private void m_objLogEntryEvent_DataBaseCommit() {
            m_intLogEntryEventID = m_objLogEntryEvent.LogEntryEventID;
            m_blnValuesUpdated = true;
        }

        private void m_objLogEntryEvent_Delete() {
            m_intLogEntryEventID = 0;
            m_blnValuesUpdated = true;
        }

        private void m_objLanvatiaEmployee_DataBaseCommit() {
            m_intLanvatiaEmployeeID = m_objLanvatiaEmployee.LanvatiaEmployeeID;
            m_blnValuesUpdated = true;
        }

        private void m_objLanvatiaEmployee_Delete() {
            m_intLanvatiaEmployeeID = 0;
            m_blnValuesUpdated = true;
        }
        #endregion
        #endregion

        #region ENTERxEXIT
        /// <summary>
        /// True indicates that the Log Entry has been paired up with its Clock Out pair.
        /// </summary>
        public bool IsPaired { get; set; }

        /// <summary>
        /// If IsPaired is true, this is the paired LogEntry object to this one. Otherwise it is NULL.
        /// </summary>
        public CLogEntry PairedLogEntry { get; set; }
        #endregion

        #region OverRides
        /// <summary>
        /// Only LogEntryID is compared, so two unsaved entries that both have ID 0 are equal, and
        /// an object of any other type is not equal.
        /// </summary>
        public override bool Equals(object obj) {
            return (obj is CLogEntry) && (this.LogEntryID == (obj as CLogEntry).LogEntryID);
        }

        /// <summary>
        /// Two nulls count as equal and a single null counts as unequal. Otherwise the two IDs are
        /// compared.
        /// </summary>
        public static bool Equals(CLogEntry left, CLogEntry right) {
            if (left == null && right == null) return true;
            if (left == null || right == null) return false;

            return (left.LogEntryID == right.LogEntryID);
        }
        #endregion

        #endregion
    }
}
