using System;
using System.Data;

namespace LANVATIA
{
    /// <summary>
	/// The CLanvatiaUserPageAccess here is suppose to represent a single record out of
	/// the "tblLanvatiaUserPageAccess".  Its for data access and should take care pulling back
	/// information on a requested CLanvatiaUserPageAccess as well as setting individual fields on the object.
	/// </summary>
    public class CLanvatiaUserPageAccess : CEntityBase
    {

        #region Private Attributes

        // Connected Objects (enumerate)
        private CLanvatiaUser m_objLanvatiaUser;
        private CPageAccess m_objPageAccess;
        // Database Attributes (important to dab purposes)
        private int m_intLanvatiaUserID;
        private int m_intPageAccessID;
        #endregion

        #region Properties

        // Database Properties (enumerate)
        public CLanvatiaUser LanvatiaUser
        {
            get
            {
                // The cached user is rebuilt whenever its ID no longer matches the stored key. A
                // key changed by Load or by an event therefore makes the next read fetch the
                // matching user.
                if (m_objLanvatiaUser == null || m_objLanvatiaUser.LanvatiaUserID != this.LanvatiaUserID)
                {
                    // A key of zero or less gives a blank user instead of a database lookup.
                    if (this.LanvatiaUserID > 0)
                    {
                        m_objLanvatiaUser = new CLanvatiaUser(this.LanvatiaUserID);
                    }
                    else
                    {
                        m_objLanvatiaUser = new CLanvatiaUser();
                    }
                    // Add Events
                    m_objLanvatiaUser.DataBaseSelected += new DataBaseEventHandler(m_objLanvatiaUser_DataBaseCommit);
                    // Deleting the linked user sets this record's user key back to zero. Selecting
                    // or saving the user copies its ID into this record.
                    m_objLanvatiaUser.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaUser_Delete);
                    m_objLanvatiaUser.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaUser_DataBaseCommit);
                }

                return m_objLanvatiaUser;
            }
            set
            {
                // The value must not be null. Its ID becomes the key at once, even if it is still
                // zero before its first save.
                m_intLanvatiaUserID = value.LanvatiaUserID;
                m_blnValuesUpdated = true;
                if (m_objLanvatiaUser != null)
                {
                    m_objLanvatiaUser.DataBaseSelected -= new DataBaseEventHandler(m_objLanvatiaUser_DataBaseCommit);
                    m_objLanvatiaUser.DataBaseDeleted -= new DataBaseEventHandler(m_objLanvatiaUser_Delete);
                    m_objLanvatiaUser.DataBaseSaved -= new DataBaseEventHandler(m_objLanvatiaUser_DataBaseCommit);
                }
                m_objLanvatiaUser = value;
                m_objLanvatiaUser.DataBaseSelected += new DataBaseEventHandler(m_objLanvatiaUser_DataBaseCommit);
                m_objLanvatiaUser.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaUser_Delete);
                m_objLanvatiaUser.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaUser_DataBaseCommit);
            }
        }
        public CPageAccess PageAccess
        {
            get
            {
                if (m_objPageAccess == null || m_objPageAccess.PageAccessID != this.PageAccessID)
                {
                    if (this.PageAccessID > 0)
                    {
                        m_objPageAccess = new CPageAccess(this.PageAccessID);
                    }
                    else
                    {
                        m_objPageAccess = new CPageAccess();
                    }
                    // Add Events
                    m_objPageAccess.DataBaseSelected += new DataBaseEventHandler(m_objPageAccess_DataBaseCommit);
                    m_objPageAccess.DataBaseDeleted += new DataBaseEventHandler(m_objPageAccess_Delete);
                    m_objPageAccess.DataBaseSaved += new DataBaseEventHandler(m_objPageAccess_DataBaseCommit);
                }

                return m_objPageAccess;
            }
            set
            {
                m_intPageAccessID = value.PageAccessID;
                m_blnValuesUpdated = true;
                m_objPageAccess = value;
            }
        }

        #endregion

        #region Public Methods

        public override void ClearObjects()
        {
            // Dropping the cached objects makes the next property read fetch them again from the
            // current keys.
            m_objLanvatiaUser = null;
            m_objPageAccess = null;
            base.ClearObjects();
        }

        public override void SaveForeign()
        {
            // Only related objects that were already read or assigned get saved. Untouched ones
            // are never loaded for this.
            if (m_objLanvatiaUser != null)
            {
                m_objLanvatiaUser.Save();
            }
            if (m_objPageAccess != null)
            {
                m_objPageAccess.Save();
            }
        }

        #endregion

        #region Events
        // These allow the connected entities to update the primary keys once they are created and saved since they are not known at the time of creation.
        private void m_objLanvatiaUser_DataBaseCommit()
        {
            // A new user's ID is only known after it is saved. Copying it here lets a new user and
            // this link be saved in one pass.
            m_intLanvatiaUserID = m_objLanvatiaUser.LanvatiaUserID;
            m_blnValuesUpdated = true;
        }

        private void m_objLanvatiaUser_Delete()
        {
            // This record keeps a zero key after the user is deleted, so Insert refuses it until a
            // user is assigned again.
            m_intLanvatiaUserID = 0;
            m_blnValuesUpdated = true;
        }

        private void m_objPageAccess_DataBaseCommit()
        {
            m_intPageAccessID = m_objPageAccess.PageAccessID;
            m_blnValuesUpdated = true;
        }

        private void m_objPageAccess_Delete()
        {
            m_intPageAccessID = 0;
            m_blnValuesUpdated = true;
        }

        #endregion

        #region Database Properties

        /// <summary>
        /// None (0) stands for no field. The other members follow the table's columns.
        /// </summary>
        public enum Fields
        {
            None = 0,
            LanvatiaUserID,
            PageAccessID,
        }

        /// <summary>
        /// Record Identifier
        /// </summary>
        public int LanvatiaUserID
        {
            get { return m_intLanvatiaUserID; }
        }
        /// <summary>
        /// Record Identifier
        /// </summary>
        public int PageAccessID
        {
            get { return m_intPageAccessID; }
        }

        #endregion

        #region Constructors and Initializers

        /// <summary>
        /// New Instance of CLanvatiaUserPageAccess
        /// </summary>
        public CLanvatiaUserPageAccess()
        {
            Initialize();
        }
        /// <summary>
        /// New Instance of CLanvatiaUserPageAccess using Composite Primary Key
        /// </summary>
        public CLanvatiaUserPageAccess(int intLanvatiaUserID, int intPageAccessID)
        {
            // The keys must be set before Load, because Load selects on them.
            Initialize();
            m_intLanvatiaUserID = intLanvatiaUserID;
            m_intPageAccessID = intPageAccessID;
            // If no row matches, the given keys stay, and the object is still marked changed, so a
            // later Save inserts it.
            Load();
        }

        /// <summary>
        /// Default Values for New Instance
        /// </summary>
        protected void Initialize()
        {
            // A new instance counts as changed so that its first Save writes it.
            m_blnValuesUpdated = true;
            ClearObjects();
        }

        #endregion

        #region Load Methods

        public override void Load()
        {
            m_objAccess.ExecuteSelect("SELECT * FROM tblLanvatiaUserPageAccess WHERE ([LanvatiaUserID] = " + this.LanvatiaUserID + ") AND ([PageAccessID] = " + this.PageAccessID + ")");
            // When no row matches, the fields are left as they are and nothing is thrown.
            if (m_objAccess.RowCount > 0)
            {
                Load(m_objAccess.GetDataTable(), 0);
            }
            base.Load();
        }

        public override void Load(DataTable dtDataSource, int intIndex)
        {
            // Specified Index is within bounds
            if (dtDataSource.Rows.Count > intIndex)
            {
                // Initialize clears the cached related objects before the row's values are read.
                Initialize();
                // A null cell becomes 0.
                m_intLanvatiaUserID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserID") ?? (int)0);
                m_intPageAccessID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "PageAccessID") ?? (int)0);
                // A freshly loaded row counts as unchanged, so Save skips it unless forced.
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Index is Out of Bounds. You cannot populate this CLanvatiaUserPageAccess with a record who's index is greater than the maximum rows in the DataTable from the Select.");
            }
            base.Load();
        }

        #endregion

        #region Saving & Deleting Methods

        protected override void Insert()
        {
            // Both key parts must be above zero. The row has no columns besides the two keys.
            if (this.LanvatiaUserID > 0 && this.PageAccessID > 0)
            {
                string strInsert = "INSERT INTO tblLanvatiaUserPageAccess ([LanvatiaUserID], [PageAccessID]) ";
                strInsert += "VALUES (" + m_intLanvatiaUserID + ", " + m_intPageAccessID + ")";
                m_objAccess.ExecuteInsert(strInsert);
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CLanvatiaUserPageAccess entry with not all Primary Keys set to greater than 0.");
            }
            base.Insert();
        }

        protected override void Update()
        {
            // The table holds only the two key columns, so an existing row has nothing to update.
            // This only clears the changed flag.
            m_blnValuesUpdated = false;
            base.Update();
        }

        public override void Delete()
        {
            // Related rows are deleted before this row.
            DeleteRelated();
            m_objAccess.ExecuteDelete("DELETE FROM tblLanvatiaUserPageAccess WHERE ([LanvatiaUserID] = " + this.LanvatiaUserID + ") AND ([PageAccessID] = " + this.PageAccessID + ")");
            base.Delete();
        }



        /// <summary>
        /// This save method checks the provided value of blnSaveLinked and recursively saves all
        /// objects that are linked from this object if true.  It then checks if the record already exists.
        /// If not it will Insert as a new entry, else it will update the record.
        /// </summary>
        /// <param name="blnSaveLinked">boolean - determines if a recursive save is done</param>
        /// <param name="blnForce">boolean - determines if the save is done even when no values changed</param>
        public override void Save(bool blnSaveLinked, bool blnForce)
        {
            // The linked user and page access are saved first so that their events can set the
            // keys before the existence check. Related objects are saved last.
            if (blnSaveLinked)
            {
                SaveForeign();
            }

            if (m_blnValuesUpdated || blnForce)
            {
                // Whether a row with both keys exists decides between Update and Insert.
                m_objAccess.ExecuteSelect("SELECT * FROM tblLanvatiaUserPageAccess WHERE ([LanvatiaUserID] = " + this.LanvatiaUserID + ") AND ([PageAccessID] = " + this.PageAccessID + ")");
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
                SaveRelated();
            }
        }

        #endregion

    } // End of Class
}
