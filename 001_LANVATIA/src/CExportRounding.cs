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
    public class CExportRounding : CEntityBase
    {
        #region Enums
        /// <summary>
        /// None is 0, so the default value of this enum means no field.
        /// </summary>
        public enum Fields
        {
            None = 0,
            ExportRoundingID = 1,
            Description = 2
        }
        #endregion

        #region Variables
        /// <summary>
        /// Built on first access and kept until ClearObjects runs.
        /// </summary>
        private CExportBatchColumnList m_objExportBatchColumns;
        private int m_intExportRoundingID;
        private string m_strDescription;
        #endregion

        #region Related(Linked) Objects
        /// <summary>
        /// If you add a linked object to the related object. The only variable that will be changed is the Object. If it is an array. It means you can use any
        /// AddLinked methods to set the variables your self. 
        /// IF it is setup like CEmployee, where even has its own module. You have no access to the Object.  If it is an array.  Then you would
        /// need to add the key variable in the add linked method. Adding it here won't do anything
        /// </summary>
        /// <remarks></remarks>
        public CExportBatchColumnList ExportBatchColumns
        {
            get
            {
                if (m_objExportBatchColumns == null)
                {
                    // The list is built for the ID held at first access. It is not rebuilt when
                    // Insert later assigns an ID, only after ClearObjects.
                    m_objExportBatchColumns = new CExportBatchColumnList(CExportBatchColumnList.FilterBy.ExportRounding, ExportRoundingID);
                }
                return m_objExportBatchColumns;
            }
        }


        /// <summary>
        /// Dropping the list makes the next access run its query again.
        /// </summary>
        public override void ClearObjects()
        {
            m_objExportBatchColumns = null;

            base.ClearObjects();
        }
        #endregion

        #region Properties

        public int ExportRoundingID
        {
            get { return m_intExportRoundingID; }
        }

        public string Description
        {
            // The getter returns ENCD.Decode of the stored field. The setter stores the value as
            // given. Insert and Update write ENCD.Encode of the stored field.
            get { return ENCD.Decode(m_strDescription); }
            set { m_strDescription = value; m_blnValuesUpdated = true; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// This initializes all the variables. So it doesn't throw errors when you request the variables without populating this class from the database or setting them manually first
        /// </summary>
        /// <remarks></remarks>
        public CExportRounding()
        {
            Initialize();
        }
        #endregion

        #region Sub New - Unique
        /// <summary>
        /// Loads at once. An ID with no row keeps the defaults and stays flagged, so Save inserts
        /// under this ID.
        /// </summary>
        public CExportRounding(int intExportRoundingID)
        {
            Initialize();
            m_intExportRoundingID = intExportRoundingID;
            Load();
        }

        /// <summary>
        /// Leaves ExportRoundingID as it is. Flagging values means a new object is written on its
        /// first Save.
        /// </summary>
        protected void Initialize()
        {
            m_strDescription = "";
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
            m_objAccess.ExecuteSelect("SELECT * FROM tblExportRounding WHERE ([ExportRoundingID] = " + ExportRoundingID + ")");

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
            if (dtDataSource.Rows.Count > intIndex)
            {
                Initialize();
                // A null cell gives 0 for the ID and an empty string for Description. Other types
                // fail the cast.
                m_intExportRoundingID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportRoundingID") ?? 0);
                m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
                // Cleared so a just-loaded row is not rewritten until something changes.
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Index is Out of Bounds. You cannot populate this CExportRounding with a record who's index is greater than the maximum rows in the DataTable from the Select.");
            }
            base.Load();
        }

        #endregion
        #region Save
        /// <summary>
        /// This will insert a record into the tblExportRounding table.
        /// </summary>
        /// <remarks></remarks>
        protected override void Insert()
        {
            //NOTE:  Determine valid conditions for Inserting,  based on Primary Key id integer.
            if (ExportRoundingID == 0)
            {
                // Only an ID of 0 is replaced with the next available ID. A negative ID falls
                // through to the exception.
                m_intExportRoundingID = m_objAccess.GetNextAvailableID("tblExportRounding");
            }

            if (ExportRoundingID > 0)
            {
                string strSQL;
                strSQL = "INSERT INTO tblExportRounding ([ExportRoundingID], [Description]) ";

                // Description is written inside single quotes, so only the encoded text goes into
                // the statement.
                strSQL += "VALUES (" + m_intExportRoundingID + ", '" + ENCD.Encode(m_strDescription) + "')";
                m_objAccess.ExecuteInsert(strSQL);
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CExportRounding entry with not all Primary Keys set to greater than 0.");
            }
            base.Insert();
        }

        /// <summary>
        /// Updates a value in the tblExportRounding based on the ExportRoundingID field.
        /// </summary>
        /// <remarks></remarks>
        protected override void Update()
        {
            string strSQL;
            strSQL = "UPDATE tblExportRounding SET [Description] = '" + ENCD.Encode(m_strDescription) + "' WHERE ([ExportRoundingID] = " + ExportRoundingID + ")";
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
            // Rows linked to this rounding are deleted before the rounding itself.
            DeleteRelated();

            m_objAccess.ExecuteDelete("DELETE FROM tblExportRounding WHERE ([ExportRoundingID] = " + ExportRoundingID + ")");

            base.Delete();
        }

        /// <summary>
        /// If blnForce is set false,  This object will save values only if the values were updated. If blnForce is true.  The row will be forced to save all values whether updated or not.
        /// blnSaveLinked will automatically save foreign objects and related objects 
        /// </summary>
        /// <remarks></remarks>
        public override void Save(bool blnSaveLinked, bool blnForce)
        {
            if (blnSaveLinked)
            {
                // Foreign objects save before this row is written.
                SaveForeign();
            }

            if (m_blnValuesUpdated || blnForce)
            {
                // An existing row is updated. A missing one, including ID 0, is inserted.
                m_objAccess.ExecuteSelect("SELECT * FROM tblExportRounding WHERE ([ExportRoundingID] = " + ExportRoundingID + ")");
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
                // Related objects save after this row exists.
                SaveRelated();
            }
        }
        #endregion
    }
}
