using System;
using System.Linq;
using System.Data;

namespace LANVATIA
{
    public class CLeave : CEntityBase
    {
        public enum Fields
        {
            None = 0,
            LeaveID = 1,
            LeaveLineNr = 2,
            LeaveTypeID = 3,
            LeaveTakenFrom = 4,
            LeaveTakenTo = 5,
            DaysTaken = 6,
            ReasonCodeID = 7,
            LeaveReason = 8,
            DoctorName = 9,
            DoctorPracticeNr = 10,
            NoteRecieved = 11,
            LeaveRefNr = 12,
            Comments = 13,
            AutoCalculateDays = 14,
            LanvatiaEmployeeID = 15
        }

        #region CDataBase Objects

        private CLeaveType m_objLeaveType;
        /// <summary>
        /// Gets or sets the CLeaveType object that is associated with this CLeave.
        /// </summary>
        public CLeaveType LeaveType
        {
            get
            {
                // The cached object is rebuilt whenever LeaveTypeID no longer matches it. This
                // covers a direct change to LeaveTypeID, so the getter never returns a type that
                // belongs to an older ID.
                if (this.m_objLeaveType == null || this.m_objLeaveType.LeaveTypeID != this.LeaveTypeID)
                {
                    // An ID of 0 or below means no link. An empty CLeaveType is created in that
                    // case, so this getter never returns null.
                    if (this.LeaveTypeID > 0)
                    {
                        this.m_objLeaveType = new CLeaveType(this.LeaveTypeID);
                    }
                    else
                    {
                        this.m_objLeaveType = new CLeaveType();
                    }
                    // Selecting or saving the linked type copies its ID back into LeaveTypeID.
                    // Deleting it resets LeaveTypeID to 0. Either event marks this CLeave as
                    // changed.
                    this.m_objLeaveType.DataBaseSelected += new DataBaseEventHandler(m_objLeaveType_DataBaseCommit);
                    this.m_objLeaveType.DataBaseDeleted += new DataBaseEventHandler(m_objLeaveType_Delete);
                    this.m_objLeaveType.DataBaseSaved += new DataBaseEventHandler(m_objLeaveType_DataBaseCommit);
                }
                return this.m_objLeaveType;
            }
            set
            {
                // The value must not be null, because its ID is read first. Storing the ID
                // together with the object keeps the getter's ID check from replacing this
                // instance.
                this.m_intLeaveTypeID = value.LeaveTypeID;
                this.m_blnValuesUpdated = true;
                this.m_objLeaveType = value;
            }
        }
        private CReasonCode m_objReasonCode;
        /// <summary>
        /// Gets or sets the CReasonCode object that is associated with this CLeave.
        /// </summary>
        public CReasonCode ReasonCode
        {
            get
            {
                // This uses the same caching rule as LeaveType, keyed on ReasonCodeID. A value of
                // 0 or below yields an empty CReasonCode rather than null.
                if (this.m_objReasonCode == null || this.m_objReasonCode.ReasonCodeID != this.ReasonCodeID)
                {
                    if (this.ReasonCodeID > 0)
                    {
                        this.m_objReasonCode = new CReasonCode(this.ReasonCodeID);
                    }
                    else
                    {
                        this.m_objReasonCode = new CReasonCode();
                    }
                    this.m_objReasonCode.DataBaseSelected += new DataBaseEventHandler(m_objReasonCode_DataBaseCommit);
                    this.m_objReasonCode.DataBaseDeleted += new DataBaseEventHandler(m_objReasonCode_Delete);
                    this.m_objReasonCode.DataBaseSaved += new DataBaseEventHandler(m_objReasonCode_DataBaseCommit);
                }
                return this.m_objReasonCode;
            }
            set
            {
                this.m_intReasonCodeID = value.ReasonCodeID;
                this.m_blnValuesUpdated = true;
                this.m_objReasonCode = value;
            }
        }
        private CLanvatiaEmployee m_objLanvatiaEmployee;
        /// <summary>
        /// Gets or sets the CLanvatiaEmployee object that is associated with this CLeave.
        /// </summary>
        public CLanvatiaEmployee LanvatiaEmployee
        {
            get
            {
                // This uses the same caching rule as LeaveType, keyed on LanvatiaEmployeeID.
                if (this.m_objLanvatiaEmployee == null || this.m_objLanvatiaEmployee.LanvatiaEmployeeID != this.LanvatiaEmployeeID)
                {
                    if (this.LanvatiaEmployeeID > 0)
                    {
                        this.m_objLanvatiaEmployee = new CLanvatiaEmployee(this.LanvatiaEmployeeID);
                    }
                    else
                    {
                        this.m_objLanvatiaEmployee = new CLanvatiaEmployee();
                    }
                    this.m_objLanvatiaEmployee.DataBaseSelected += new DataBaseEventHandler(m_objLanvatiaEmployee_DataBaseCommit);
                    this.m_objLanvatiaEmployee.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaEmployee_Delete);
                    this.m_objLanvatiaEmployee.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaEmployee_DataBaseCommit);
                }
                return this.m_objLanvatiaEmployee;
            }
            set
            {
                this.m_intLanvatiaEmployeeID = value.LanvatiaEmployeeID;
                this.m_blnValuesUpdated = true;
                this.m_objLanvatiaEmployee = value;
            }
        }
        /// <summary>
        /// Sets all associated CDataBase objects to null so that they will be reinitialized on next GET.
        /// </summary>
        public override void ClearObjects()
        {
            // Only the cached objects are dropped and the IDs are kept. The next get rebuilds each
            // object from its stored ID.
            this.m_objLeaveType = null;
            this.m_objReasonCode = null;
            this.m_objLanvatiaEmployee = null;
            base.ClearObjects();
        }
        /// <summary>
        /// Commit any Database objects that are loaded in memory.
        /// </summary>
        public override void SaveForeign()
        {
            // Only linked objects already created through the getters are saved. Links that were
            // never read are not loaded here.
            if (this.m_objLeaveType != null)
            {
                this.m_objLeaveType.Save();
            }
            if (this.m_objReasonCode != null)
            {
                this.m_objReasonCode.Save();
            }
            if (this.m_objLanvatiaEmployee != null)
            {
                this.m_objLanvatiaEmployee.Save();
            }
        }
        private void m_objLeaveType_DataBaseCommit()
        {
            this.m_intLeaveTypeID = m_objLeaveType.LeaveTypeID;
            this.m_blnValuesUpdated = true;
        }
        private void m_objLeaveType_Delete()
        {
            this.m_intLeaveTypeID = 0;
            this.m_blnValuesUpdated = true;
        }
        private void m_objReasonCode_DataBaseCommit()
        {
            this.m_intReasonCodeID = m_objReasonCode.ReasonCodeID;
            this.m_blnValuesUpdated = true;
        }
        private void m_objReasonCode_Delete()
        {
            this.m_intReasonCodeID = 0;
            this.m_blnValuesUpdated = true;
        }
        private void m_objLanvatiaEmployee_DataBaseCommit()
        {
            this.m_intLanvatiaEmployeeID = m_objLanvatiaEmployee.LanvatiaEmployeeID;
            this.m_blnValuesUpdated = true;
        }
        private void m_objLanvatiaEmployee_Delete()
        {
            this.m_intLanvatiaEmployeeID = 0;
            this.m_blnValuesUpdated = true;
        }

        #endregion

        #region SQL Fields

        private int m_intLeaveID;
        /// <summary>
        /// Gets the LeaveID field from the database.
        /// SQL Definition: [LeaveID] [int] NOT NULL
        /// </summary>
        public int LeaveID
        {
            get { return m_intLeaveID; }
        }
        private string m_strLeaveLineNr;
        /// <summary>
        /// Gets or sets the LeaveLineNr field from the database.
        /// SQL Definition: [LeaveLineNr] [nvarchar](50) NULL
        /// </summary>
        /// <value>Must not be longer than 50 characters</value>
        public string LeaveLineNr
        {
            // The field keeps the text exactly as set or loaded. ENCD.Decode runs on every read,
            // and ENCD.Encode runs only when building SQL.
            get { return ENCD.Decode(this.m_strLeaveLineNr); }
            set
            {
                m_strLeaveLineNr = value;
                this.m_blnValuesUpdated = true;
            }
        }
        private int m_intLeaveTypeID;
        /// <summary>
        /// Gets or sets the LeaveTypeID field from the database.
        /// SQL Definition: [LeaveTypeID] [int] NULL
        /// </summary>
        public int LeaveTypeID
        {
            get { return m_intLeaveTypeID; }
            set
            {
                m_intLeaveTypeID = value;
                this.m_blnValuesUpdated = true;
            }
        }
        private DateTime m_dtLeaveTakenFrom;
        /// <summary>
        /// Gets or sets the LeaveTakenFrom field from the database.
        /// SQL Definition: [LeaveTakenFrom] [datetime] NULL
        /// </summary>
        public DateTime LeaveTakenFrom
        {
            // Values are passed through GetValidDateTime both on set and on get. Insert and Update
            // also use GetValidDateTimeString.
            get { return m_objAccess.GetValidDateTime(this.m_dtLeaveTakenFrom); }
            set
            {
                m_dtLeaveTakenFrom = m_objAccess.GetValidDateTime(value);
                this.m_blnValuesUpdated = true;
            }
        }
        private DateTime m_dtLeaveTakenTo;
        /// <summary>
        /// Gets or sets the LeaveTakenTo field from the database.
        /// SQL Definition: [LeaveTakenTo] [datetime] NULL
        /// </summary>
        public DateTime LeaveTakenTo
        {
            get { return m_objAccess.GetValidDateTime(this.m_dtLeaveTakenTo); }
            set
            {
                m_dtLeaveTakenTo = m_objAccess.GetValidDateTime(value);
                this.m_blnValuesUpdated = true;
            }
        }
        private int m_intDaysTaken;
        /// <summary>
        /// Gets or sets the DaysTaken field from the database.
        /// SQL Definition: [DaysTaken] [decimal](6, 2) NULL
        /// </summary>
        public int DaysTaken
        {
            get { return m_intDaysTaken; }
            set
            {
                m_intDaysTaken = value;
                this.m_blnValuesUpdated = true;
            }
        }
        private int m_intReasonCodeID;
        /// <summary>
        /// Gets or sets the ReasonCodeID field from the database.
        /// SQL Definition: [ReasonCodeID] [int] NULL
        /// </summary>
        public int ReasonCodeID
        {
            get { return m_intReasonCodeID; }
            set
            {
                m_intReasonCodeID = value;
                this.m_blnValuesUpdated = true;
            }
        }
        private string m_strLeaveReason;
        /// <summary>
        /// Gets or sets the LeaveReason field from the database.
        /// SQL Definition: [LeaveReason] [ntext] NULL
        /// </summary>
        public string LeaveReason
        {
            get { return ENCD.Decode(this.m_strLeaveReason); }
            set
            {
                m_strLeaveReason = value;
                this.m_blnValuesUpdated = true;
            }
        }
        private string m_strDoctorName;
        /// <summary>
        /// Gets or sets the DoctorName field from the database.
        /// SQL Definition: [DoctorName] [nvarchar](50) NULL
        /// </summary>
        /// <value>Must not be longer than 50 characters</value>
        public string DoctorName
        {
            get { return ENCD.Decode(this.m_strDoctorName); }
            set
            {
                m_strDoctorName = value;
                this.m_blnValuesUpdated = true;
            }
        }
        private string m_strDoctorPracticeNr;
        /// <summary>
        /// Gets or sets the DoctorPracticeNr field from the database.
        /// SQL Definition: [DoctorPracticeNr] [nvarchar](50) NULL
        /// </summary>
        /// <value>Must not be longer than 50 characters</value>
        public string DoctorPracticeNr
        {
            get { return ENCD.Decode(this.m_strDoctorPracticeNr); }
            set
            {
                m_strDoctorPracticeNr = value;
                this.m_blnValuesUpdated = true;
            }
        }
        private bool m_blnNoteRecieved;
        /// <summary>
        /// Gets or sets the NoteRecieved field from the database.
        /// SQL Definition: [NoteRecieved] [bit] NULL
        /// </summary>
        public bool NoteRecieved
        {
            get { return this.m_blnNoteRecieved; }
            set
            {
                m_blnNoteRecieved = value;
                this.m_blnValuesUpdated = true;
            }
        }
        private string m_strLeaveRefNr;
        /// <summary>
        /// Gets or sets the LeaveRefNr field from the database.
        /// SQL Definition: [LeaveRefNr] [nvarchar](50) NULL
        /// </summary>
        /// <value>Must not be longer than 50 characters</value>
        public string LeaveRefNr
        {
            get { return ENCD.Decode(this.m_strLeaveRefNr); }
            set
            {
                m_strLeaveRefNr = value;
                this.m_blnValuesUpdated = true;
            }
        }
        private string m_strComments;
        /// <summary>
        /// Gets or sets the Comments field from the database.
        /// SQL Definition: [Comments] [ntext] NULL
        /// </summary>
        public string Comments
        {
            get { return ENCD.Decode(this.m_strComments); }
            set
            {
                m_strComments = value;
                this.m_blnValuesUpdated = true;
            }
        }
        private bool m_blnAutoCalculateDays;
        /// <summary>
        /// Gets or sets the AutoCalculateDays field from the database.
        /// SQL Definition: [AutoCalculateDays] [bit] NULL
        /// </summary>
        public bool AutoCalculateDays
        {
            get { return this.m_blnAutoCalculateDays; }
            set
            {
                m_blnAutoCalculateDays = value;
                this.m_blnValuesUpdated = true;
            }
        }
        private int m_intLanvatiaEmployeeID;
        /// <summary>
        /// Gets or sets the LanvatiaEmployeeID field from the database.
        /// SQL Definition: [LanvatiaEmployeeID] [int] NULL
        /// </summary>
        public int LanvatiaEmployeeID
        {
            get { return m_intLanvatiaEmployeeID; }
            set
            {
                m_intLanvatiaEmployeeID = value;
                this.m_blnValuesUpdated = true;
            }
        }

        #endregion

        #region Constructors and Initialization

        /// <summary>
        /// CTOR to initialize the CLeave
        /// </summary>
        public CLeave()
        {
            Initialize();
        }
        /// <summary>
        /// CTOR to initialize the CLeave and load record where PrimaryKey equals provided parameter, intLeaveID.
        /// SQL Definition: [LeaveID] [int] NOT NULL Comments: None
        /// </summary>
        /// <param name="intLeaveID">[LeaveID] [int] NOT NULL</param>
        public CLeave(int intLeaveID)
        {
            Initialize();
            m_intLeaveID = intLeaveID;
            // If no row has this ID, the defaults stay in place and the record is still marked
            // changed. A later Save then inserts it under this ID.
            Load();
        }
        /// <summary>
        /// Initializes all values for the CLeave.
        /// </summary>
        protected void Initialize()
        {
            this.m_strLeaveLineNr = "";
            this.m_intLeaveTypeID = 0;
            this.m_dtLeaveTakenFrom = new DateTime();
            this.m_dtLeaveTakenTo = new DateTime();
            this.m_intDaysTaken = 0;
            this.m_intReasonCodeID = 0;
            this.m_strLeaveReason = "";
            this.m_strDoctorName = "";
            this.m_strDoctorPracticeNr = "";
            this.m_blnNoteRecieved = false;
            this.m_strLeaveRefNr = "";
            this.m_strComments = "";
            this.m_blnAutoCalculateDays = false;
            this.m_intLanvatiaEmployeeID = 0;
            // A freshly initialized object counts as changed, so Save writes it even without
            // edits. Only a successful row load, Insert or Update clears the flag.
            this.m_blnValuesUpdated = true;
            ClearObjects();
        }

        #endregion

        #region Database Functions

        /// <summary>
        /// Gets a record from the database.
        /// </summary>
        public override void Load()
        {
            // When no row matches, nothing is copied and the current field values are kept.
            m_objAccess.ExecuteSelect("SELECT * FROM tblLeave WHERE ([LeaveID] = " + this.LeaveID + ")");
            if (m_objAccess.RowCount > 0)
            {
                Load(m_objAccess.GetDataTable(), 0);
            }

            base.Load();
        }
        /// <summary>
        /// Load CLeave with a DataTable record.
        /// </summary>
        /// <param name="dtDataSource">A DataTable that contains the records from a select query.</param>
        /// <param name="intIndex">The index of the record to load from the DataTable.</param>
        public override void Load(DataTable dtDataSource, int intIndex)
        {
            // intIndex must be below Rows.Count. Otherwise the exception below is thrown before
            // any field is touched.
            if (dtDataSource.Rows.Count > intIndex)
            {
                // Resetting first also clears the cached linked objects, so they are rebuilt for
                // the newly loaded IDs.
                Initialize();
                // Each cell that comes back null falls back to the same default Initialize uses.
                // The casts unbox, so a non-null cell must already hold exactly the type it is
                // cast to, or an InvalidCastException is thrown. The two bit columns go through
                // Convert.ToBoolean instead, and DaysTaken goes through Convert.ToInt32.
                this.m_intLeaveID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LeaveID") ?? 0);
                this.m_strLeaveLineNr = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LeaveLineNr") ?? "");
                this.m_intLeaveTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LeaveTypeID") ?? 0);
                this.m_dtLeaveTakenFrom = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LeaveTakenFrom") ?? new DateTime());
                this.m_dtLeaveTakenTo = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LeaveTakenTo") ?? new DateTime());
                this.m_intDaysTaken = Convert.ToInt32(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DaysTaken") ?? 0);
                this.m_intReasonCodeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ReasonCodeID") ?? 0);
                this.m_strLeaveReason = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LeaveReason") ?? "");
                this.m_strDoctorName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DoctorName") ?? "");
                this.m_strDoctorPracticeNr = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DoctorPracticeNr") ?? "");
                this.m_blnNoteRecieved = Convert.ToBoolean((m_objAccess.GetCellValueObject(dtDataSource, intIndex, "NoteRecieved") ?? false));
                this.m_strLeaveRefNr = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LeaveRefNr") ?? "");
                this.m_strComments = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Comments") ?? "");
                this.m_blnAutoCalculateDays = Convert.ToBoolean((m_objAccess.GetCellValueObject(dtDataSource, intIndex, "AutoCalculateDays") ?? false));
                this.m_intLanvatiaEmployeeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaEmployeeID") ?? 0);
                // The fields now match the stored row, so the record is not marked as changed.
                this.m_blnValuesUpdated = false;
            }
            else
            {
                throw (new Exception("Index is Out of Bounds. You cannot populate this CLeave with a record who's index is greater than the maximum rows in the DataTable from the Select."));
            }

            base.Load();
        }
        /// <summary>
        /// Inserts a record into the database.
        /// </summary>
        protected override void Insert()
        {
            // An ID of 0 means no ID has been assigned yet, so the next free ID for tblLeave is
            // taken. A negative ID is left unchanged and ends in the exception below.
            if (this.LeaveID == 0)
            {
                m_intLeaveID = m_objAccess.GetNextAvailableID("tblLeave");
            }
            if (this.LeaveID > 0)
            {
                // The column list and the VALUES list must stay in the same order. Text is passed
                // through ENCD.Encode and quoted, and foreign keys go through GetForeignKeyString.
                string strSQL =
                    "INSERT INTO tblLeave ([LeaveID], [LeaveLineNr], [LeaveTypeID], [LeaveTakenFrom], [LeaveTakenTo], [DaysTaken], [ReasonCodeID], [LeaveReason], [DoctorName], [DoctorPracticeNr], [NoteRecieved], [LeaveRefNr], [Comments], [AutoCalculateDays], [LanvatiaEmployeeID]) " +
                    "VALUES (" + this.m_intLeaveID +
                    ", '" + ENCD.Encode(this.m_strLeaveLineNr) +
                    "', " + m_objAccess.GetForeignKeyString(this.m_intLeaveTypeID) +
                    ", '" + m_objAccess.GetValidDateTimeString(this.m_dtLeaveTakenFrom) +
                    "', '" + m_objAccess.GetValidDateTimeString(this.m_dtLeaveTakenTo) +
                    "', " + this.m_intDaysTaken +
                    ", " + m_objAccess.GetForeignKeyString(this.m_intReasonCodeID) +
                    ", '" + ENCD.Encode(this.m_strLeaveReason) +
                    "', '" + ENCD.Encode(this.m_strDoctorName) +
                    "', '" + ENCD.Encode(this.m_strDoctorPracticeNr) +
                    "', " + CAccess.GetBooleanString(this.m_blnNoteRecieved) +
                    ", '" + ENCD.Encode(this.m_strLeaveRefNr) +
                    "', '" + ENCD.Encode(this.m_strComments) +
                    "', " + CAccess.GetBooleanString(this.m_blnAutoCalculateDays) +
                    ", " + m_objAccess.GetForeignKeyString(this.m_intLanvatiaEmployeeID) +
                    ")";
                m_objAccess.ExecuteInsert(strSQL);
                this.m_blnValuesUpdated = false;
            }
            else
            {
                throw (new Exception("Composite Primary Keys cannot be 0.  You tried to save a CLeave entry with not all Primary Keys set to greater than 0."));
            }
            base.Insert();
        }
        /// <summary>
        /// Updates a record in the database.
        /// </summary>
        protected override void Update()
        {
            // Every column except LeaveID is rewritten, whichever fields changed.
            string strSQL = "UPDATE tblLeave SET [LeaveLineNr] = '" + ENCD.Encode(this.m_strLeaveLineNr)
                    + "', [LeaveTypeID] = " + m_objAccess.GetForeignKeyString(this.m_intLeaveTypeID)
                    + ", [LeaveTakenFrom] = '" + m_objAccess.GetValidDateTimeString(this.m_dtLeaveTakenFrom)
                    + "', [LeaveTakenTo] = '" + m_objAccess.GetValidDateTimeString(this.m_dtLeaveTakenTo)
                    + "', [DaysTaken] = " + this.m_intDaysTaken
                    + ", [ReasonCodeID] = " + m_objAccess.GetForeignKeyString(this.m_intReasonCodeID)
                    + ", [LeaveReason] = '" + ENCD.Encode(this.m_strLeaveReason)
                    + "', [DoctorName] = '" + ENCD.Encode(this.m_strDoctorName)
                    + "', [DoctorPracticeNr] = '" + ENCD.Encode(this.m_strDoctorPracticeNr)
                    + "', [NoteRecieved] = " + CAccess.GetBooleanString(this.m_blnNoteRecieved)
                    + ", [LeaveRefNr] = '" + ENCD.Encode(this.m_strLeaveRefNr)
                    + "', [Comments] = '" + ENCD.Encode(this.m_strComments)
                    + "', [AutoCalculateDays] = " + CAccess.GetBooleanString(this.m_blnAutoCalculateDays)
                    + ", [LanvatiaEmployeeID] = " + m_objAccess.GetForeignKeyString(this.m_intLanvatiaEmployeeID)
                    + " WHERE ([LeaveID] = " + this.LeaveID + ")";
            m_objAccess.ExecuteUpdate(strSQL);
            this.m_blnValuesUpdated = false;
            base.Update();
        }
        /// <summary>
        /// Deletes the record from the database that is associated with this CLeave.
        /// </summary>
        public override void Delete()
        {
            // Related records are removed before this row.
            DeleteRelated();
            m_objAccess.ExecuteDelete("DELETE FROM tblLeave WHERE ([LeaveID] = " + this.LeaveID + ")");
            base.Delete();
        }
        /// <summary>
        /// Checks whether the CLeave needs to be saved.  If so, either performs an insert or update operation.
        /// </summary>
        public override void Save(bool blnSaveLinked, bool blnForce)
        {
            if (blnSaveLinked)
            {
                // Linked objects are saved first. Their DataBaseSaved handlers then copy any new
                // IDs into this record before its own row is written.
                SaveForeign();
            }
            if (this.m_blnValuesUpdated || blnForce)
            {
                // Whether to insert or update depends on whether a row with this LeaveID exists,
                // not on the flag or on the ID being 0. When LeaveID is 0 and no row has that ID,
                // Insert assigns a new ID.
                m_objAccess.ExecuteSelect("SELECT * FROM tblLeave WHERE ([LeaveID] = " + this.LeaveID + ")");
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
            if (blnSaveLinked)
            {
                // SaveRelated runs after this record's row is written. It also runs when this
                // record had nothing to save.
                SaveRelated();
            }
        }
        #endregion
    }
}
