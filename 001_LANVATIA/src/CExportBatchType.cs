using System;
using System.Linq;
using System.Data;

namespace LANVATIA
{
    /// <summary>
    /// Entity Class for tblExportBatchType
    /// </summary>
    /// <remarks></remarks>
    public class CExportBatchType : CEntityBase
    {

        // BEGIN TABLE CODE

        private int m_intExportBatchTypeID;
        /// <summary>
        /// Primary Key, Unique identifier
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public int ExportBatchTypeID
        {
            get { return m_intExportBatchTypeID; }
        }

        private string m_strDescription;
        /// <summary>
        /// Stored as given. Encode runs when the SQL is built, and Decode runs on read.
        /// </summary>
        public string Description
        {
            get { return ENCD.Decode(m_strDescription); }
            set
            {
                m_strDescription = value;
                m_blnValuesUpdated = true;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks></remarks>
        public CExportBatchType()
        {
            Initialize();
        }

        /// <summary>
        /// Primary Key constructor
        /// Initialized class to point to the specific record
        /// </summary>
        /// <param name="intExportBatchTypeID"></param>
        /// <remarks></remarks>
        public CExportBatchType(int intExportBatchTypeID)
        {
            Initialize();
            m_intExportBatchTypeID = intExportBatchTypeID;
            Load();
        }

        /// <summary>
        /// Sets class level default values
        /// </summary>
        /// <remarks></remarks>
        protected void Initialize()
        {
            m_strDescription = "";
            // A new object counts as changed, so the first Save writes it.
            m_blnValuesUpdated = true;
            ClearObjects();
        }

        /// <summary>
        /// Loads the values from the database for the first entry in the Select method of this Entity class
        /// </summary>
        /// <remarks></remarks>
        public override void Load()
        {
            // If nothing matches, the defaults remain with this ID, and a later Save inserts a row
            // under it.
            m_objAccess.ExecuteSelect("SELECT * FROM tblExportBatchType WHERE ([ExportBatchTypeID] = " + this.ExportBatchTypeID + ")");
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
                // A null cell gives 0 or an empty string.
                m_intExportBatchTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchTypeID") ?? 0);
                m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
                m_blnValuesUpdated = false;
            }
            else { throw new Exception("Index is Out of Bounds. You cannot populate this CExportBatchType with a record who's index is greater than the maximum rows in the DataTable from the Select."); }

            base.Load();
        }


        /// <summary>
        /// Creats a New Record in the Database with the loaded data for this object
        /// </summary>
        /// <remarks></remarks>
        protected override void Insert()
        {
            // ID 0 takes the next free ID from the table. A negative ID throws below.
            if (this.ExportBatchTypeID == 0) { m_intExportBatchTypeID = m_objAccess.GetNextAvailableID("tblExportBatchType"); }
            if (this.ExportBatchTypeID > 0)
            {
                string strSQL = "INSERT INTO tblExportBatchType ([ExportBatchTypeID], [Description]) ";
                strSQL += "VALUES (" + m_intExportBatchTypeID + ", '" + ENCD.Encode(m_strDescription) + "')";
                m_objAccess.ExecuteInsert(strSQL);
                m_blnValuesUpdated = false;
            }
            else { throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CExportBatchType entry with not all Primary Keys set to greater than 0."); }

            base.Insert();
        }

        /// <summary>
        /// Updates the Database with the current objects values
        /// </summary>
        /// <remarks></remarks>
        protected override void Update()
        {
            string strSQL = "UPDATE tblExportBatchType SET [Description] = '" + ENCD.Encode(m_strDescription) + "' WHERE ([ExportBatchTypeID] = " + this.ExportBatchTypeID + ")";
            m_objAccess.ExecuteUpdate(strSQL);
            m_blnValuesUpdated = false;

            base.Update();
        }


        public override void Delete()
        {
            // Related rows go before this row.
            DeleteRelated();
            m_objAccess.ExecuteDelete("DELETE FROM tblExportBatchType WHERE ([ExportBatchTypeID] = " + this.ExportBatchTypeID + ")");
            base.Delete();
        }

        /// <summary>
        /// Updates the Database with the current objects values if there were any changes since it was loaded.
        /// If there are no matching records in the Database it creates a new one.
        /// </summary>
        /// <remarks></remarks>
        public override void Save(bool blnSaveLinked, bool blnForce)
        {
            // Foreign records are saved before this row, and related ones after it.
            if (blnSaveLinked) { SaveForeign(); }

            if (m_blnValuesUpdated || blnForce)
            {
                // Whether the row exists picks UPDATE or INSERT, so Save also works for an ID
                // passed to the constructor.
                m_objAccess.ExecuteSelect("SELECT * FROM tblExportBatchType WHERE ([ExportBatchTypeID] = " + this.ExportBatchTypeID + ")");

                if (m_objAccess.RowCount > 0) { Update(); }
                else { Insert(); }

                base.Save(blnSaveLinked, blnForce);
            }

            if (blnSaveLinked) { SaveRelated(); }
        }

        /// <summary>
        /// Clears all the objects of this class to NULL (Nothing)
        /// </summary>
        /// <remarks></remarks>
        public override void ClearObjects()
        {
            // This type caches no related objects, so only the base state is cleared.
            base.ClearObjects();
        }

        // Enum of fields

        public enum Fields
        {
            /// <summary>
            /// Member names match the table's columns. None stands for no field.
            /// </summary>
            None = 0,
            ExportBatchTypeID = 1,
            Description = 2,
        }
    }
}
