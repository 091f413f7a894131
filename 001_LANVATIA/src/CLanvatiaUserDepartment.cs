using System;
using System.Data;

namespace LANVATIA
{
    /// <summary>
    /// 'RowVersion:  [1.2.3.3]
    /// '2014-01-28  Bug fix for GetCellValueObject returning wrong data type if not found
    /// 'RowVersion:  [1.2.2.4]
    /// '2013-02-27  Beta code found in Business Layer.  Brought back into production/
    /// 'RowVersion:  [1.2.2.3]
    /// '2012-10-29  Project version 1.2.2. ID updates 
    /// </summary>
    /// <remarks></remarks>
    public class CLanvatiaUserDepartment : CEntityBase
    {
        #region Enums
        public enum Fields
        {
            None = 0,
            LanvatiaUserDepartmentID = 1,
            LanvatiaUserID = 2,
            DepartmentID = 3
        }
        #endregion

        #region Variables
        private CLanvatiaUser m_objLanvatiaUser;
        private int m_intLanvatiaUserDepartmentID;
        private int m_intLanvatiaUserID;
        private int m_intDepartmentID;
        #endregion
		
        #region Foreign
        public CLanvatiaUser LanvatiaUser
        {
            get 
            {
                // The cached user is rebuilt whenever LanvatiaUserID no longer matches it. Setting
                // the ID through the property is therefore enough for this property to follow the
                // new link.
                if (m_objLanvatiaUser == null || m_objLanvatiaUser.LanvatiaUserID != LanvatiaUserID)
                {
                    DetachLanvatiaUserHandlers();
                    // An ID of 0 or below gives an empty, unsaved user rather than a database
                    // lookup.
                    if (LanvatiaUserID > 0)
                    {
                        m_objLanvatiaUser = new CLanvatiaUser(LanvatiaUserID);
                    }
                    else
                    {
                        m_objLanvatiaUser = new CLanvatiaUser();
                    }
                    // A select or a save on the user copies its ID back into this row. A delete
                    // resets the link to 0. The handlers are attached whenever a new user object
                    // is built here or one is assigned.
                    m_objLanvatiaUser.DataBaseSelected += new DataBaseEventHandler(m_objLanvatiaUser_DataBaseCommit);
                    m_objLanvatiaUser.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaUser_Delete);
                    m_objLanvatiaUser.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaUser_DataBaseCommit); 
                }
                return m_objLanvatiaUser;
            }
            set
            {
                // The ID is read from the given object before anything is assigned, so a null
                // value throws and leaves this row unchanged.
                m_intLanvatiaUserID = value.LanvatiaUserID;
                m_blnValuesUpdated = true;
                DetachLanvatiaUserHandlers();
                m_objLanvatiaUser = value; 
                m_objLanvatiaUser.DataBaseSelected += new DataBaseEventHandler(m_objLanvatiaUser_DataBaseCommit);
                m_objLanvatiaUser.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaUser_Delete);
                m_objLanvatiaUser.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaUser_DataBaseCommit);
            }
        }

        #region  Related(Linked) Objects
        /// <summary>
        /// If you add a linked object to the related object. The only variable that will be changed is the Object. If it is an array. It means you can use any
        /// AddLinked methods to set the variables your self. 
        /// IF it is setup like CEmployee, where even has its own module. You have no access to the Object.  If it is an array.  Then you would
        /// need to add the key variable in the add linked method. Adding it here won't do anything
        /// </summary>
        /// <remarks></remarks>
        #endregion
					
        public override void ClearObjects()
        {
            m_objLanvatiaUser = null;
                     
            base.ClearObjects();
        }

        /// <summary>
        /// Only a user already fetched through LanvatiaUser is saved. A link set only by ID is left
        /// as it is.
        /// </summary>
        public override void SaveForeign()
        {
            if(m_objLanvatiaUser != null)
            {
                m_objLanvatiaUser.Save();
            }    
        }

        /// <summary>
        /// Shared by the select and save events. Re-reading the user's ID picks up an ID assigned
        /// while that user was saved.
        /// </summary>
        private void m_objLanvatiaUser_DataBaseCommit()
        {
            m_intLanvatiaUserID = m_objLanvatiaUser.LanvatiaUserID;
            m_blnValuesUpdated = true; 
        }

        private void m_objLanvatiaUser_Delete()
        {
            // After its user is deleted, this row points at user 0 and is flagged so the next Save
            // writes that.
            m_intLanvatiaUserID = 0;
            m_blnValuesUpdated = true; 
        }

        private void DetachLanvatiaUserHandlers()
        {
            if (m_objLanvatiaUser != null)
            {
                m_objLanvatiaUser.DataBaseSelected -= new DataBaseEventHandler(m_objLanvatiaUser_DataBaseCommit);
                m_objLanvatiaUser.DataBaseDeleted -= new DataBaseEventHandler(m_objLanvatiaUser_Delete);
                m_objLanvatiaUser.DataBaseSaved -= new DataBaseEventHandler(m_objLanvatiaUser_DataBaseCommit);
            }
        }
        #endregion
        
        #region Properties
        public int LanvatiaUserDepartmentID
        {
            get { return m_intLanvatiaUserDepartmentID; }
        }
        
        public int LanvatiaUserID
        {
            get {  return m_intLanvatiaUserID;}
            set{m_intLanvatiaUserID = value; m_blnValuesUpdated = true;}
        }
        
        public int DepartmentID
        {
            get {  return m_intDepartmentID;}
            set{m_intDepartmentID = value; m_blnValuesUpdated = true;}
        }
        #endregion
		
        #region Constructors
        /// <summary>
        /// This initializes all the variables. So it doesn't throw errors when you request the variables without populating this class from the database or setting them manually first
        /// </summary>
        /// <remarks></remarks>
        public CLanvatiaUserDepartment() 
        {
            Initialize();
        }
        #endregion
        
        #region Sub New - Unique
        /// <summary>
        /// If no row has this ID, the fields keep their Initialize defaults, the ID stays as given,
        /// and values stay flagged. A later Save then inserts under this ID.
        /// </summary>
        public CLanvatiaUserDepartment(int intLanvatiaUserDepartmentID)
        {
            Initialize();
            m_intLanvatiaUserDepartmentID = intLanvatiaUserDepartmentID;
            Load();
        }

        /// <summary>
        /// The ID is not reset here. The constructor sets it afterwards, and Load(DataTable)
        /// overwrites it. Flagging values as updated makes a new object write on its first Save
        /// even if nothing is set.
        /// </summary>
        protected void Initialize()
        {
            m_intLanvatiaUserID = 0;
            m_intDepartmentID = 0;
            m_blnValuesUpdated = true;
            ClearObjects();
        }
        #endregion
        #region Loading Data
        /// <summary>
        /// This will populate every variable available in this class with its value in the database.
        /// </summary>
        /// <remarks></remarks>
        public override void Load()
        {
            m_objAccess.ExecuteSelect("SELECT * FROM tblLanvatiaUserDepartment WHERE ([LanvatiaUserDepartmentID] = " + LanvatiaUserDepartmentID + ")");

            if (m_objAccess.RowCount > 0)
            {
                Load(m_objAccess.GetDataTable(), 0);
            }
            
            base.Load();
        }

        /// <summary>
        /// This will load its values from a data table. The index is the row in that data table.
        /// </summary>
        /// <param name="dtDataSource"></param>
        /// <param name="intIndex"></param>
        /// <remarks></remarks>
        public override void Load(DataTable dtDataSource, int intIndex)
        {
            // The index must be below the row count. Otherwise this throws instead of leaving a
            // partly loaded object.
            if (dtDataSource.Rows.Count > intIndex)
            {
                // Initialize drops cached linked objects, so nothing fetched for an earlier row
                // carries over.
                Initialize();
                // A null from GetCellValueObject becomes 0. A non-null value that is not an int
                // fails the cast.
                m_intLanvatiaUserDepartmentID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserDepartmentID") ?? 0);
                m_intLanvatiaUserID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserID") ?? 0);
                m_intDepartmentID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DepartmentID") ?? 0);
                // Cleared last, so a freshly loaded row is not rewritten by Save until a property
                // changes.
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Index is Out of Bounds. You cannot populate this CLanvatiaUserDepartment with a record who's index is greater than the maximum rows in the DataTable from the Select.");
            }
            base.Load();
        }
        
        #endregion
        #region Save
        /// <summary>
        /// This will insert a record into the tblLanvatiaUserDepartment table.
        /// </summary>
        /// <remarks></remarks>
        protected override void Insert()
        {
            //NOTE:  Determine valid conditions for Inserting,  based on Primary Key id integer.
            if (LanvatiaUserDepartmentID == 0)
            {
                // Only an ID of exactly 0 takes the next available ID. A negative ID is kept and
                // reaches the exception below.
                m_intLanvatiaUserDepartmentID = m_objAccess.GetNextAvailableID("tblLanvatiaUserDepartment");
            }

            if (LanvatiaUserDepartmentID > 0)
            {
                string strSQL;
                strSQL = "INSERT INTO tblLanvatiaUserDepartment ([LanvatiaUserDepartmentID], [LanvatiaUserID], [DepartmentID]) ";

                // The user ID goes through GetForeignKeyString, while DepartmentID is written as a
                // plain number.
                strSQL += "VALUES (" + m_intLanvatiaUserDepartmentID + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaUserID) + ", " + m_intDepartmentID + ")";
                m_objAccess.ExecuteInsert(strSQL);
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CLanvatiaUserDepartment entry with not all Primary Keys set to greater than 0.");
            }
            base.Insert();
        }

        /// <summary>
        /// Updates a value in the tblLanvatiaUserDepartment based on the LanvatiaUserDepartmentID field.
        /// </summary>
        /// <remarks></remarks>
        protected override void Update()
        {
            string strSQL;
            // Writes the same two columns as Insert. The key is matched, never changed.
            strSQL = "UPDATE tblLanvatiaUserDepartment SET [LanvatiaUserID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaUserID) + ", [DepartmentID] = " + m_intDepartmentID + " WHERE ([LanvatiaUserDepartmentID] = " + LanvatiaUserDepartmentID + ")";
            m_objAccess.ExecuteUpdate(strSQL);

            m_blnValuesUpdated = false;
            base.Update();
        }

        /// <summary>
        /// Deletes this object and all linked objects in the database.
        /// </summary>
        /// <remarks></remarks>
        public override void Delete()
        {
            // Related rows are removed before this row.
            DeleteRelated();
            
            m_objAccess.ExecuteDelete("DELETE FROM tblLanvatiaUserDepartment WHERE ([LanvatiaUserDepartmentID] = " + LanvatiaUserDepartmentID + ")");

            base.Delete();
        }

        /// <summary>
        /// If blnForce is set false,  This object will save values only if the values were updated. If blnForce is true.  The row will be forced to save all values whether updated or not.
        /// blnSaveLinked will automatically save foreign objects and related objects 
        /// </summary>
        /// <remarks></remarks>
        public override void Save(bool blnSaveLinked, bool blnForce)
        {
            // The user is saved first. Its save event can then copy a new user ID into this row
            // before the row is written.
            if (blnSaveLinked)
            {
                SaveForeign();
            }
            
            if (m_blnValuesUpdated || blnForce)
            {
                // The row's existence decides between UPDATE and INSERT. An ID with no row,
                // including 0, is inserted.
                m_objAccess.ExecuteSelect("SELECT * FROM tblLanvatiaUserDepartment WHERE ([LanvatiaUserDepartmentID] = " + LanvatiaUserDepartmentID + ")");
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
            
            // Related objects are saved after this row has been written and holds its final ID.
            if (blnSaveLinked)
            {
                SaveRelated();
            }
        }
        #endregion
    }
}
