using System;
using System.Linq;
using System.Data;

namespace LANVATIA
{
    /// <summary>
    /// Entity Class for tblVIPColumn
    /// </summary>
    /// <remarks></remarks>
    public class CVIPColumn : CEntityBase
    {

        private CVIPColumnType m_objVIPColumnType;
        private CLanvatiaCustomFieldVIPColumnList m_objLanvatiaCustomFieldVIPColumns;

        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Instance equality comparer
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>boolean</returns>
        /// <remarks></remarks>
        public override bool Equals(object obj)
        {
            // Equality is by VIPColumnID alone, so two unsaved columns, both with ID 0, are equal.
            return ((obj is CVIPColumn) && this.VIPColumnID == ((CVIPColumn)obj).VIPColumnID);
        }

        /// <summary>
        /// Static equality comparer
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static bool Equals(CVIPColumn left, CVIPColumn right)
        {
            // Either side may be null. Two nulls count as equal, and one null as unequal.
            if (left == null && right == null) { return true; }
            if ((left == null && right != null) || (left != null && right == null)) { return false; }
            return left.VIPColumnID == right.VIPColumnID;
        }

        public CVIPColumnType VIPColumnType
        {
            get
            {
                // The cache is rebuilt when the foreign key changed, e.g. after VIPColumnTypeID is
                // set to 7 the next read loads type 7.
                if (m_objVIPColumnType == null || m_objVIPColumnType.VIPColumnTypeID != this.VIPColumnTypeID)
                {
                    // A key of 0 or less gives an empty type instead of a database lookup.
                    if (this.VIPColumnTypeID > 0)
                    {
                        m_objVIPColumnType = new CVIPColumnType(this.VIPColumnTypeID);
                    }
                    else
                    {
                        m_objVIPColumnType = new CVIPColumnType();
                    }
                    // Selecting or saving the type copies its ID into this column's key, and
                    // deleting it resets the key to 0. Both mark this column changed.
                    m_objVIPColumnType.DataBaseSelected += new DataBaseEventHandler(m_objVIPColumnType_DataBaseCommit);
                    m_objVIPColumnType.DataBaseDeleted += new DataBaseEventHandler(m_objVIPColumnType_Delete);
                    m_objVIPColumnType.DataBaseSaved += new DataBaseEventHandler(m_objVIPColumnType_DataBaseCommit);
                }
                return m_objVIPColumnType;
            }
            set
            {
                // value must not be null. The key follows the given type's ID, and the instance
                // becomes the cache.
                this.m_intVIPColumnTypeID = value.VIPColumnTypeID;
                m_blnValuesUpdated = true;
                m_objVIPColumnType = value;
                m_objVIPColumnType.DataBaseSelected += new DataBaseEventHandler(m_objVIPColumnType_DataBaseCommit);
                m_objVIPColumnType.DataBaseDeleted += new DataBaseEventHandler(m_objVIPColumnType_Delete);
                m_objVIPColumnType.DataBaseSaved += new DataBaseEventHandler(m_objVIPColumnType_DataBaseCommit);
            }
        }

        public CLanvatiaCustomFieldVIPColumnList LanvatiaCustomFieldVIPColumns
        {
            get
            {
                if (m_objLanvatiaCustomFieldVIPColumns == null)
                {
                    // Bound to the ID at first read and kept until ClearObjects.
                    m_objLanvatiaCustomFieldVIPColumns = new CLanvatiaCustomFieldVIPColumnList(CLanvatiaCustomFieldVIPColumnList.FilterBy.VIPColumn, this.VIPColumnID);
                }
                return m_objLanvatiaCustomFieldVIPColumns;
            }
        }

        public override void ClearObjects()
        {
            m_objVIPColumnType = null;
            m_objLanvatiaCustomFieldVIPColumns = null;
            base.ClearObjects();
        }

        public override void SaveForeign()
        {
            // Only a type already read or assigned is saved. This runs before this row is written,
            // so a key copied back by the DataBaseSaved handler is included.
            if (m_objVIPColumnType != null) { m_objVIPColumnType.Save(); }
        }

        void m_objVIPColumnType_DataBaseCommit()
        {
            // Keeps the key in step with the type after it is selected or saved, e.g. a newly
            // inserted type.
            this.m_intVIPColumnTypeID = m_objVIPColumnType.VIPColumnTypeID;
            m_blnValuesUpdated = true;
        }

        void m_objVIPColumnType_Delete()
        {
            this.m_intVIPColumnTypeID = 0;
            m_blnValuesUpdated = true;
        }

        // BEGIN TABLE CODE

        private int m_intVIPColumnID;
        /// <summary>
        /// Primary Key, Unique identifier
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public int VIPColumnID
        {
            get { return m_intVIPColumnID; }
        }

        private int m_intVIPColumnTypeID;
        /// <summary>
        /// Foreign Key, type of VIP column
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public int VIPColumnTypeID
        {
            get { return m_intVIPColumnTypeID; }
            set
            {
                m_intVIPColumnTypeID = value;
                m_blnValuesUpdated = true;
            }
        }

        private string m_strName;
        public string Name
        {
            get { return ENCD.Decode(m_strName); }
            set
            {
                m_strName = value;
                m_blnValuesUpdated = true;
            }
        }

        private string m_strVIPColumnName;
        public string VIPColumnName
        {
            get { return ENCD.Decode(m_strVIPColumnName); }
            set
            {
                m_strVIPColumnName = value;
                m_blnValuesUpdated = true;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks></remarks>
        public CVIPColumn()
        {
            Initialize();
        }

        /// <summary>
        /// Primary Key constructor
        /// Initialized class to point to the specific record
        /// </summary>
        /// <param name="intVIPColumnID"></param>
        /// <remarks></remarks>
        public CVIPColumn(int intVIPColumnID)
        {
            Initialize();
            m_intVIPColumnID = intVIPColumnID;
            Load();
        }

        /// <summary>
        /// Sets class level default values
        /// </summary>
        /// <remarks></remarks>
        protected void Initialize()
        {
            m_intVIPColumnTypeID = 0;
            m_strName = "";
            m_strVIPColumnName = "";
            // A new object counts as changed, so its first Save writes it.
            m_blnValuesUpdated = true;
            ClearObjects();
        }

        /// <summary>
        /// Loads the values from the database for the first entry in the Select method of this Entity class
        /// </summary>
        /// <remarks></remarks>
        public override void Load()
        {
            // With no matching row, the defaults remain and the ID is kept, so a later Save
            // inserts under that ID.
            m_objAccess.ExecuteSelect("SELECT * FROM tblVIPColumn WHERE ([VIPColumnID] = " + this.VIPColumnID + ")");
            if (m_objAccess.RowCount > 0)
            {
                this.Load(m_objAccess.GetDataTable(), 0);
            }

            base.Load();
        }


        /// <summary>
        /// Loads the values from the row at the given index of the specified DataTable
        /// </summary>
        /// <param name="dtDataSource">DataTable to load the object from</param>
        /// <param name="intIndex">Index of the row to load</param>
        /// <remarks></remarks>
        public override void Load(DataTable dtDataSource, int intIndex)
        {
            if (dtDataSource.Rows.Count > intIndex)
            {
                Initialize(); // Sets all values to defaults
                m_intVIPColumnID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "VIPColumnID") ?? 0);
                m_intVIPColumnTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "VIPColumnTypeID") ?? 0);
                m_strName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
                m_strVIPColumnName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "VIPColumnName") ?? "");
                m_blnValuesUpdated = false;
            }
            else { throw new Exception("Index is Out of Bounds. You cannot populate this CVIPColumn with a record who's index is greater than the maximum rows in the DataTable from the Select."); }

            base.Load();
        }


        /// <summary>
        /// Creats a New Record in the Database with the loaded data for this object
        /// </summary>
        /// <remarks></remarks>
        protected override void Insert()
        {
            // 0 means unsaved and takes the next free ID. A negative ID throws below.
            if (this.VIPColumnID == 0) { m_intVIPColumnID = m_objAccess.GetNextAvailableID("tblVIPColumn"); }
            if (this.VIPColumnID > 0)
            {
                string strSQL = "INSERT INTO tblVIPColumn ([VIPColumnID], [VIPColumnTypeID], [Name], [VIPColumnName]) ";
                // The foreign key goes through GetForeignKeyString rather than as a raw number.
                // Text fields are encoded on write.
                strSQL += "VALUES (" + m_intVIPColumnID + ", " + m_objAccess.GetForeignKeyString(m_intVIPColumnTypeID) + ", '" + ENCD.Encode(m_strName) + "', '" + ENCD.Encode(m_strVIPColumnName) + "')";
                m_objAccess.ExecuteInsert(strSQL);
                m_blnValuesUpdated = false;
            }
            else { throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CVIPColumn entry with not all Primary Keys set to greater than 0."); }

            base.Insert();
        }

        /// <summary>
        /// Updates the Database with the current objects values
        /// </summary>
        /// <remarks></remarks>
        protected override void Update()
        {
            string strSQL = "UPDATE tblVIPColumn SET [VIPColumnTypeID] = " + m_objAccess.GetForeignKeyString(m_intVIPColumnTypeID) + ", [Name] = '" + ENCD.Encode(m_strName) + "', [VIPColumnName] = '" + ENCD.Encode(m_strVIPColumnName) + "' WHERE ([VIPColumnID] = " + this.VIPColumnID + ")";
            m_objAccess.ExecuteUpdate(strSQL);
            m_blnValuesUpdated = false;

            base.Update();
        }


        public override void Delete()
        {
            // Related rows are removed before the row they refer to.
            DeleteRelated();
            m_objAccess.ExecuteDelete("DELETE FROM tblVIPColumn WHERE ([VIPColumnID] = " + this.VIPColumnID + ")");
            base.Delete();
        }

        /// <summary>
        /// Updates the Database with the current objects values if there were any changes since it was loaded.
        /// If there are no matching records in the Database it creates a new one.
        /// </summary>
        /// <remarks></remarks>
        public override void Save(bool blnSaveLinked, bool blnForce)
        {
            if (blnSaveLinked) { SaveForeign(); }

            if (m_blnValuesUpdated || blnForce)
            {
                // Whether the row exists picks UPDATE or INSERT.
                m_objAccess.ExecuteSelect("SELECT * FROM tblVIPColumn WHERE ([VIPColumnID] = " + this.VIPColumnID + ")");

                if (m_objAccess.RowCount > 0) { Update(); }
                else { Insert(); }

                base.Save(blnSaveLinked, blnForce);
            }

            if (blnSaveLinked) { SaveRelated(); }
        }

        // Enum of fields

        public enum Fields
        {
            None = 0,
            VIPColumnID = 1,
            VIPColumnTypeID = 2,
            Name = 3,
            VIPColumnName = 4,
        }
    }
}
