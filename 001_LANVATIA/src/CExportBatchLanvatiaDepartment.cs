using System;
using System.Data;

namespace LANVATIA
{
    /// <summary>
    /// The CExportBatchLanvatiaDepartment here is suppose to represent a single record out of
    /// the "tblExportBatchLanvatiaDepartment".  Its for data access and should take care pulling back
    /// information on a requested CExportBatchLanvatiaDepartment as well as setting individual fields on the object.
    /// </summary>
    public class CExportBatchLanvatiaDepartment : CEntityBase
    {
        #region Private Attributes

        // Connected Objects (enumerate)
        private CLanvatiaDepartment m_objLanvatiaDepartment;
        // Database Attributes (important to dab purposes)
        private int m_intExportBatchLanvatiaDepartmentID;
        private int m_intExportBatchID;
        private int m_intLanvatiaDepartmentID;
        #endregion

        #region Properties

        // Database Properties (enumerate)
        public CLanvatiaDepartment LanvatiaDepartment
        {
            get
            {
                // The cached department is rebuilt whenever its ID no longer matches the stored
                // key, and a key of zero or less gives a blank department.
                if (m_objLanvatiaDepartment == null || m_objLanvatiaDepartment.LanvatiaDepartmentID != this.LanvatiaDepartmentID)
                {
                    if (this.LanvatiaDepartmentID > 0)
                    {
                        m_objLanvatiaDepartment = new CLanvatiaDepartment(this.LanvatiaDepartmentID);
                    }
                    else
                    {
                        m_objLanvatiaDepartment = new CLanvatiaDepartment();
                    }
                    // Add Events
                    m_objLanvatiaDepartment.DataBaseSelected += new DataBaseEventHandler(m_objLanvatiaDepartment_DataBaseCommit);
                    m_objLanvatiaDepartment.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaDepartment_Delete);
                    m_objLanvatiaDepartment.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaDepartment_DataBaseCommit);
                }

                return m_objLanvatiaDepartment;
            }
        }

        #endregion

        #region Public Methods

        public override void ClearObjects()
        {
            // Dropping the cached objects makes the next property read fetch them again from the
            // current keys.
            m_objLanvatiaDepartment = null;
            base.ClearObjects();
        }

        public override void SaveForeign()
        {
            // Only related objects that were already read or assigned get saved.
            if (m_objLanvatiaDepartment != null)
            {
                m_objLanvatiaDepartment.Save();
            }
        }

        #endregion

        #region Events
        // These allow the connected entities to update the primary keys once they are created and saved since they are not known at the time of creation.
        private void m_objLanvatiaDepartment_DataBaseCommit()
        {
            m_intLanvatiaDepartmentID = m_objLanvatiaDepartment.LanvatiaDepartmentID;
            m_blnValuesUpdated = true;
        }

        private void m_objLanvatiaDepartment_Delete()
        {
            m_intLanvatiaDepartmentID = 0;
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
            ExportBatchLanvatiaDepartmentID,
            ExportBatchID,
            LanvatiaDepartmentID,
        }

        /// <summary>
        /// Record Identifier
        /// </summary>
        public int ExportBatchLanvatiaDepartmentID
        {
            get { return m_intExportBatchLanvatiaDepartmentID; }
        }
        /// <summary>
        /// Linked Export Batch Identifier
        /// </summary>
        public int ExportBatchID
        {
            get { return m_intExportBatchID; }
            // Setting the key marks the record changed.
            set { m_intExportBatchID = value; m_blnValuesUpdated = true; }
        }
        /// <summary>
        /// Linked Department Identifier
        /// </summary>
        public int LanvatiaDepartmentID
        {
            get { return m_intLanvatiaDepartmentID; }
            set { m_intLanvatiaDepartmentID = value; m_blnValuesUpdated = true; }
        }

        #endregion

        #region Constructors and Initializers

        /// <summary>
        /// New Instance of CExportBatchLanvatiaDepartment
        /// </summary>
        public CExportBatchLanvatiaDepartment()
        {
            Initialize();
        }
        /// <summary>
        /// New Instance of CExportBatchLanvatiaDepartment connected to a Record
        /// </summary>
        public CExportBatchLanvatiaDepartment(int intExportBatchLanvatiaDepartmentID)
        {
            Initialize();
            m_intExportBatchLanvatiaDepartmentID = intExportBatchLanvatiaDepartmentID;
            // If no row has this ID, the foreign keys stay zero and the object stays marked
            // changed.
            Load();
        }

        /// <summary>
        /// Default Values for New Instance
        /// </summary>
        protected void Initialize()
        {
            // Both foreign keys start at zero, and Load relies on this to reset them before it
            // reads a row.
            m_intExportBatchID = 0;
            m_intLanvatiaDepartmentID = 0;
            m_blnValuesUpdated = true;
            ClearObjects();
        }

        #endregion

        #region Load Methods

        public override void Load()
        {
            m_objAccess.ExecuteSelect("SELECT * FROM tblExportBatchLanvatiaDepartment WHERE ([ExportBatchLanvatiaDepartmentID] = " + this.ExportBatchLanvatiaDepartmentID + ")");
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
                // Initialize resets both foreign keys and the cached objects before the row's
                // values are read.
                Initialize();
                // A null cell becomes 0.
                m_intExportBatchLanvatiaDepartmentID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchLanvatiaDepartmentID") ?? (int)0);
                m_intExportBatchID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchID") ?? (int)0);
                m_intLanvatiaDepartmentID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaDepartmentID") ?? (int)0);
                // A freshly loaded row counts as unchanged, so Save skips it unless forced.
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Index is Out of Bounds. You cannot populate this CExportBatchLanvatiaDepartment with a record who's index is greater than the maximum rows in the DataTable from the Select.");
            }
            base.Load();
        }

        #endregion

        #region Saving & Deleting Methods

        protected override void Insert()
        {
            // An ID of zero marks a new record, and it takes the next available ID for the table.
            if (this.ExportBatchLanvatiaDepartmentID == 0)
            {
                m_intExportBatchLanvatiaDepartmentID = m_objAccess.GetNextAvailableID("tblExportBatchLanvatiaDepartment");
            }

            // If no usable ID was obtained, the insert is refused with an exception.
            if (this.ExportBatchLanvatiaDepartmentID > 0)
            {
                string strInsert = "INSERT INTO tblExportBatchLanvatiaDepartment ([ExportBatchLanvatiaDepartmentID], [ExportBatchID], [LanvatiaDepartmentID]) ";
                // Only the foreign keys are passed through GetForeignKeyString. The record ID is
                // written as a plain number.
                strInsert += "VALUES (" + m_intExportBatchLanvatiaDepartmentID + ", " + m_objAccess.GetForeignKeyString(m_intExportBatchID) + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaDepartmentID) + ")";
                m_objAccess.ExecuteInsert(strInsert);
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CExportBatchLanvatiaDepartment entry with not all Primary Keys set to greater than 0.");
            }
            base.Insert();
        }

        protected override void Update()
        {
            // Update rewrites both foreign keys of the row that has this record's ID.
            string strUpdate = "UPDATE tblExportBatchLanvatiaDepartment SET [ExportBatchID] = " + m_objAccess.GetForeignKeyString(m_intExportBatchID) + ", [LanvatiaDepartmentID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaDepartmentID) + " WHERE ([ExportBatchLanvatiaDepartmentID] = " + this.ExportBatchLanvatiaDepartmentID + ")";
            m_objAccess.ExecuteUpdate(strUpdate);
            m_blnValuesUpdated = false;
            base.Update();
        }

        public override void Delete()
        {
            // Related rows are deleted before this row.
            DeleteRelated();
            m_objAccess.ExecuteDelete("DELETE FROM tblExportBatchLanvatiaDepartment WHERE ([ExportBatchLanvatiaDepartmentID] = " + this.ExportBatchLanvatiaDepartmentID + ")");
            base.Delete();
        }



        /// <summary>
        /// This save method checks the provided value of blnSaveLinked and recursively saves all
        /// objects that are linked from this object if true.  It then checks if the record already exists.
        /// If not it will Insert as a new entry, else it will update the record 
        /// using a non-destructive method (by specifying the fields)
        /// </summary>
        /// <param name="blnSaveLinked">boolean - determines if a recursive save is done</param>
        /// <param name="blnForce">boolean - determines if the save is done even when no values changed</param>
        public override void Save(bool blnSaveLinked, bool blnForce)
        {
            // Linked objects are saved first so that their events can set the foreign keys before
            // this row is written. Related objects are saved last.
            if (blnSaveLinked)
            {
                SaveForeign();
            }

            if (m_blnValuesUpdated || blnForce)
            {
                // A record whose ID matches no row is inserted, and Insert assigns an ID first
                // when it is zero.
                m_objAccess.ExecuteSelect("SELECT * FROM tblExportBatchLanvatiaDepartment WHERE ([ExportBatchLanvatiaDepartmentID] = " + this.ExportBatchLanvatiaDepartmentID + ")");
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

    } // End of  CExportBatchLanvatiaDepartment Class
}
