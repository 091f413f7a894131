/*
 * Maps one row of tblLanvatiaUser onto an in-memory entity. Values are read in by ID or from a row
 * of a DataTable, changed through properties that flag the entity as changed, and written back by
 * Save. Save checks whether the row exists and then calls Update or Insert. Text fields pass
 * through ENCD.Decode when read from properties and through ENCD.Encode when built into SQL.
 * Related department, page-access and setting lists are created lazily from LanvatiaUserID and
 * dropped again by ClearObjects.
 */
using System;
using System.Data;
using LANVATIA;

namespace LANVATIA {
    /// <summary>
    /// The CLanvatiaUser provides an access layer to the LanvatiaUser table in the database.
    /// </summary>
    public class CLanvatiaUser : CEntityBase {
        #region Enum Fields
        /// <summary>
        /// Load looks up each cell with Fields.X.ToString(), so every member name must match a
        /// column name exactly; renaming a member changes which column is read.
        /// </summary>
        public enum Fields {
            None = 0,
            LanvatiaUserID = 1,
            Firstname = 2,
            Lastname = 3,
            Username = 4,
            Password = 5,
            CellphoneNr = 6,
            EMailAddress = 7
        }
        #endregion

        #region Field Variables
        /// <summary>
        /// The primary key has no setter. It is set only by the ID constructor, by Load from a row,
        /// or by Insert when it is still 0.
        /// </summary>
        private int m_intLanvatiaUserID;
        /// <summary>
        /// These fields hold text as it was assigned or loaded. Getters return ENCD.Decode of the
        /// stored value, and Insert and Update write ENCD.Encode of it.
        /// </summary>
        private string m_strFirstname;
        private string m_strLastname;
        private string m_strUsername;
        private string m_strPassword;
        private string m_strCellphoneNr;
        private string m_strEMailAddress;

        /// <summary>
        /// Each list stays null until its property is first read, and ClearObjects sets it back to
        /// null.
        /// </summary>
        private CLanvatiaUserDepartmentList m_objLanvatiaUserDepartments;
        private CLanvatiaUserLanvatiaDepartmentList m_objLanvatiaUserLanvatiaDepartments;
        private CLanvatiaUserPageAccessList m_objLanvatiaUserPageAccesses;
        private CSettingList m_objSettings;
        #endregion

        #region Public Properties
        public int LanvatiaUserID {
            get { return m_intLanvatiaUserID; }
        }

        public string Firstname {
            get { return ENCD.Decode(m_strFirstname); }
            // The setter stores the value as given and sets m_blnValuesUpdated, so a later Save
            // with blnForce false still writes the row.
            set {
                m_strFirstname = value;
                m_blnValuesUpdated = true;
            }
        }

        public string Lastname {
            get { return ENCD.Decode(m_strLastname); }
            set {
                m_strLastname = value;
                m_blnValuesUpdated = true;
            }
        }

        public string Username {
            get { return ENCD.Decode(m_strUsername); }
            set {
                m_strUsername = value;
                m_blnValuesUpdated = true;
            }
        }

        public string Password {
            get { return ENCD.Decode(m_strPassword); }
            set {
                m_strPassword = value;
                m_blnValuesUpdated = true;
            }
        }

        public string CellphoneNr {
            get { return ENCD.Decode(m_strCellphoneNr); }
            set {
                m_strCellphoneNr = value;
                m_blnValuesUpdated = true;
            }
        }

        public string EMailAddress {
            get { return ENCD.Decode(m_strEMailAddress); }
            set {
                m_strEMailAddress = value;
                m_blnValuesUpdated = true;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// A new entity has an ID of 0 and empty strings, and it is flagged as changed, so its
        /// first Save reaches Insert and takes the next available ID.
        /// </summary>
        public CLanvatiaUser() {
            Initialize();
        }

        /// <summary>
        /// If no row matches, Load leaves the Initialize defaults but keeps the given ID. A later
        /// Save then inserts under that ID, because Insert draws a new ID only when the ID is 0.
        /// </summary>
        public CLanvatiaUser(int intLanvatiaUserID) {
            Initialize();

            m_intLanvatiaUserID = intLanvatiaUserID;
            Load();
        }
        #endregion

        #region Methods
        /// <summary>
        /// LanvatiaUserID is not reset here, so the key survives when Load(DataTable, int) calls
        /// this before filling the fields.
        /// </summary>
        protected void Initialize() {
            m_strFirstname = "";
            m_strLastname = "";
            m_strUsername = "";
            m_strPassword = "";
            m_strCellphoneNr = "";
            m_strEMailAddress = "";

            // Marks the entity as unsaved. Only Load, Insert and Update clear the flag.
            m_blnValuesUpdated = true;
            // Dropping the cached lists means they are rebuilt from the current LanvatiaUserID on
            // their next access.
            ClearObjects();
        }

        #region Commits
        /// <summary>Retrieves a tblLanvatiaUser entry.</summary>
        public override void Load() {
            // RowCount after this select decides whether the row is copied in. With no match, only
            // base.Load runs.
            m_objAccess.ExecuteSelect("SELECT * FROM tblLanvatiaUser WHERE ([LanvatiaUserID] = " + LanvatiaUserID + ")");

            if (m_objAccess.RowCount > 0)
                Load(m_objAccess.GetDataTable(), 0);

            base.Load();
        }

        /// <summary>Retrieves the information from a tblLanvatiaUser entry.</summary>
        public override void Load(DataTable dtDataSource, int intIndex) {
            // The index must be below the row count. For example, with 3 rows, indexes 0 to 2 load
            // and index 3 throws.
            if (dtDataSource.Rows.Count > intIndex) {
                // Resetting first stops values and cached lists from an earlier row carrying over
                // into this one.
                Initialize();

                // If a cell value comes back as null, the cast to int? or string gives null, and
                // the ?? operator falls back to 0 or "".
                m_intLanvatiaUserID = (int?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.LanvatiaUserID.ToString()) ?? 0;
                m_strFirstname = (string)m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.Firstname.ToString()) ?? "";
                m_strLastname = (string)m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.Lastname.ToString()) ?? "";
                m_strUsername = (string)m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.Username.ToString()) ?? "";
                m_strPassword = (string)m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.Password.ToString()) ?? "";
                m_strCellphoneNr = (string)m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.CellphoneNr.ToString()) ?? "";
                m_strEMailAddress = (string)m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.EMailAddress.ToString()) ?? "";

                // A freshly loaded entity counts as unchanged, so Save(false, false) skips the
                // select and the write.
                m_blnValuesUpdated = false;
            } else {
                throw new Exception("Index is Out of Bounds. You cannot populate this CLanvatiaUser with a record who's index is greater than the maximum rows in the DataTable from the Select.");
            }

            base.Load();
        }

        /// <summary>Inserts a tblLanvatiaUser entry into the database.</summary>
        protected override void Insert() {
            // Only an unassigned ID of 0 is replaced with the next ID from tblLanvatiaUser. A
            // nonzero ID is inserted as it stands.
            if (LanvatiaUserID == 0) {
                m_intLanvatiaUserID = m_objAccess.GetNextAvailableID("tblLanvatiaUser");
            }

            // If GetNextAvailableID returned 0 or less, nothing is written and an exception is
            // thrown.
            if (LanvatiaUserID > 0) {
                string strSQL = "INSERT INTO tblLanvatiaUser ([LanvatiaUserID], [Firstname], [Lastname], [Username], [Password], [CellphoneNr], [EMailAddress]) ";
                strSQL += "VALUES (" + m_intLanvatiaUserID + ", '" + ENCD.Encode(m_strFirstname) + "', '" + ENCD.Encode(m_strLastname) + "', '" + ENCD.Encode(m_strUsername) + "', '" + ENCD.Encode(m_strPassword) + "', '" + ENCD.Encode(m_strCellphoneNr) + "', '" + ENCD.Encode(m_strEMailAddress) + "')";
                m_objAccess.ExecuteInsert(strSQL);

                m_blnValuesUpdated = false;
            } else {
                throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CLanvatiaUser entry with not all Primary Keys set to greater than 0.");
            }

            base.Insert();
        }

        /// <summary>Updates a tblLanvatiaUser entry in the database.</summary>
        protected override void Update() {
            // Every column except the key is rewritten, whichever property changed, and the row is
            // matched by LanvatiaUserID.
            string strSQL = "UPDATE tblLanvatiaUser SET [Firstname] = '" + ENCD.Encode(m_strFirstname) + "', ";
            strSQL += "[Lastname] = '" + ENCD.Encode(m_strLastname) + "', ";
            strSQL += "[Username] = '" + ENCD.Encode(m_strUsername) + "', ";
            strSQL += "[Password] = '" + ENCD.Encode(m_strPassword) + "', ";
            strSQL += "[CellphoneNr] = '" + ENCD.Encode(m_strCellphoneNr) + "', ";
            strSQL += "[EMailAddress] = '" + ENCD.Encode(m_strEMailAddress) + "' ";
            strSQL += "WHERE ([LanvatiaUserID] = " + LanvatiaUserID + ")";
            m_objAccess.ExecuteUpdate(strSQL);

            m_blnValuesUpdated = false;

            base.Update();
        }

        /// <summary>Deletes a tblLanvatiaUser entry from the database.</summary>
        public override void Delete() {
            // Related entries are removed before the user's own row is deleted.
            DeleteRelated();

            m_objAccess.ExecuteDelete("DELETE FROM tblLanvatiaUser WHERE ([LanvatiaUserID] = " + LanvatiaUserID + ")");

            base.Delete();
        }

        /// <summary>Saves a tblLanvatiaUser entry into the database.</summary>
        /// <param name="blnSaveLinked">True to save Linked Entries (Foreign Tables).</param>
        public override void Save(bool blnSaveLinked, bool blnForce) {
            //Verify Foreign Entities are up to date.
            if (blnSaveLinked) SaveForeign();

            // With no changes and blnForce false, nothing is written here, but SaveForeign and
            // SaveRelated still run when blnSaveLinked is true.
            if (m_blnValuesUpdated || blnForce) {
                // The existence check chooses the write. For example, a new entity with ID 0 finds
                // no row, so Insert runs and assigns the next ID.
                m_objAccess.ExecuteSelect("SELECT * FROM tblLanvatiaUser WHERE ([LanvatiaUserID] = " + LanvatiaUserID + ")");

                if (m_objAccess.RowCount > 0)
                    Update();
                else
                    Insert();

                base.Save(blnSaveLinked, blnForce);
            }

            // Related entries are saved only after the user's own row has been inserted or
            // updated.
            if (blnSaveLinked) SaveRelated();
        }
        #endregion

        #region Link Methods
        /// <summary>
        /// The list is built once, with whatever LanvatiaUserID holds at first access. If it is
        /// read before Insert assigns the ID, it keeps the old ID until ClearObjects runs.
        /// </summary>
        public CLanvatiaUserDepartmentList LanvatiaUserDepartments {
            get {
                if (m_objLanvatiaUserDepartments == null)
                    m_objLanvatiaUserDepartments = new CLanvatiaUserDepartmentList(CLanvatiaUserDepartmentList.FilterBy.LanvatiaUser, LanvatiaUserID);

                return m_objLanvatiaUserDepartments;
            }
        }

        public CLanvatiaUserLanvatiaDepartmentList LanvatiaUserLanvatiaDepartments {
            get {
                if (m_objLanvatiaUserLanvatiaDepartments == null)
                    m_objLanvatiaUserLanvatiaDepartments = new CLanvatiaUserLanvatiaDepartmentList(CLanvatiaUserLanvatiaDepartmentList.FilterBy.LanvatiaUser, LanvatiaUserID);

                return m_objLanvatiaUserLanvatiaDepartments;
            }
        }

        public CLanvatiaUserPageAccessList LanvatiaUserPageAccesses {
            get {
                if (m_objLanvatiaUserPageAccesses == null)
                    m_objLanvatiaUserPageAccesses = new CLanvatiaUserPageAccessList(CLanvatiaUserPageAccessList.FilterBy.LanvatiaUser, LanvatiaUserID);

                return m_objLanvatiaUserPageAccesses;
            }
        }

        public CSettingList Settings {
            get {
                if (m_objSettings == null)
                    m_objSettings = new CSettingList(CSettingList.FilterBy.LanvatiaUser, LanvatiaUserID);

                return m_objSettings;
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Called by Initialize, so every Load and construction discards the four cached lists
        /// before the base class clears its own state.
        /// </summary>
        public override void ClearObjects() {
            m_objLanvatiaUserDepartments = null;
            m_objLanvatiaUserLanvatiaDepartments = null;
            m_objLanvatiaUserPageAccesses = null;
            m_objSettings = null;

            base.ClearObjects();
        }

        #endregion
        #endregion
    }
}
