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
    public class CExportBatchColumnShiftType : CEntityBase
    {
        #region Enums
        /// <summary>
        /// None is 0, so the default value of this enum means no field.
        /// </summary>
        public enum Fields
        {
            None = 0,
            ExportBatchColumnShiftTypeID = 1,
            Description = 2
        }
        #endregion

        #region Variables
        /// <summary>
        /// Built on first access and kept until ClearObjects runs.
        /// </summary>
        private CExportBatchColumnShiftList m_objExportBatchColumnShifts;
        private int m_intExportBatchColumnShiftTypeID;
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
        public CExportBatchColumnShiftList ExportBatchColumnShifts
        {
            get
            {
                if (m_objExportBatchColumnShifts == null)
                {
                    // Uses the ID held at first access. If Insert assigns an ID afterwards, the
                    // list still reflects the old one until ClearObjects.
                    m_objExportBatchColumnShifts = new CExportBatchColumnShiftList(CExportBatchColumnShiftList.FilterBy.ExportBatchColumnShiftType, ExportBatchColumnShiftTypeID);
                }
                return m_objExportBatchColumnShifts;
            }
        }


        /// <summary>
        /// Dropping the list makes the next access query again.
        /// </summary>
        public override void ClearObjects()
        {
            m_objExportBatchColumnShifts = null;

            base.ClearObjects();
        }
        #endregion

        #region Properties

        public int ExportBatchColumnShiftTypeID
        {
            get { return m_intExportBatchColumnShiftTypeID; }
        }

        public string Description
        {
            // The getter decodes the stored field through ENCD.Decode. The setter stores the value
            // unchanged. Insert and Update write it through ENCD.Encode.
            get { return ENCD.Decode(m_strDescription); }
            set { m_strDescription = value; m_blnValuesUpdated = true; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// This initializes all the variables. So it doesn't throw errors when you request the variables without populating this class from the database or setting them manually first
        /// </summary>
        /// <remarks></remarks>
        public CExportBatchColumnShiftType()
        {
            Initialize();
        }
        #endregion

        #region Sub New - Unique
        /// <summary>
        /// Loads at once. An unknown ID keeps the defaults and stays flagged, so a later Save
        /// inserts under that ID.
        /// </summary>
        public CExportBatchColumnShiftType(int intExportBatchColumnShiftTypeID)
        {
            Initialize();
            m_intExportBatchColumnShiftTypeID = intExportBatchColumnShiftTypeID;
            Load();
        }

        /// <summary>
        /// The ID is not touched here. The constructor and Load(DataTable) set it after this runs.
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
            m_objAccess.ExecuteSelect("SELECT * FROM tblExportBatchColumnShiftType WHERE ([ExportBatchColumnShiftTypeID] = " + ExportBatchColumnShiftTypeID + ")");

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
                // Null cells become 0 or an empty string. Any other type fails the cast.
                m_intExportBatchColumnShiftTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchColumnShiftTypeID") ?? 0);
                m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
                // Cleared so an unchanged loaded row is skipped by Save.
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Index is Out of Bounds. You cannot populate this CExportBatchColumnShiftType with a record who's index is greater than the maximum rows in the DataTable from the Select.");
            }
            base.Load();
        }

        #endregion
        #region Save
        /// <summary>
        /// This will insert a record into the tblExportBatchColumnShiftType table.
        /// </summary>
        /// <remarks></remarks>
        protected override void Insert()
        {
            //NOTE:  Determine valid conditions for Inserting,  based on Primary Key id integer.
            if (ExportBatchColumnShiftTypeID == 0)
            {
                // Only an ID of 0 is replaced with the next available ID. A negative ID throws
                // below.
                m_intExportBatchColumnShiftTypeID = m_objAccess.GetNextAvailableID("tblExportBatchColumnShiftType");
            }

            if (ExportBatchColumnShiftTypeID > 0)
            {
                string strSQL;
                strSQL = "INSERT INTO tblExportBatchColumnShiftType ([ExportBatchColumnShiftTypeID], [Description]) ";

                // Description is written quoted after ENCD.Encode. The ID is written as a bare
                // number.
                strSQL += "VALUES (" + m_intExportBatchColumnShiftTypeID + ", '" + ENCD.Encode(m_strDescription) + "')";
                m_objAccess.ExecuteInsert(strSQL);
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CExportBatchColumnShiftType entry with not all Primary Keys set to greater than 0.");
            }
            base.Insert();
        }

        /// <summary>
        /// Updates a value in the tblExportBatchColumnShiftType based on the ExportBatchColumnShiftTypeID field.
        /// </summary>
        /// <remarks></remarks>
        protected override void Update()
        {
            string strSQL;
            strSQL = "UPDATE tblExportBatchColumnShiftType SET [Description] = '" + ENCD.Encode(m_strDescription) + "' WHERE ([ExportBatchColumnShiftTypeID] = " + ExportBatchColumnShiftTypeID + ")";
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
            // Linked rows go before this row.
            DeleteRelated();

            m_objAccess.ExecuteDelete("DELETE FROM tblExportBatchColumnShiftType WHERE ([ExportBatchColumnShiftTypeID] = " + ExportBatchColumnShiftTypeID + ")");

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
                SaveForeign();
            }

            // blnForce writes the row even when nothing changed.
            if (m_blnValuesUpdated || blnForce)
            {
                // An existing row is updated. A missing one, including ID 0, is inserted.
                m_objAccess.ExecuteSelect("SELECT * FROM tblExportBatchColumnShiftType WHERE ([ExportBatchColumnShiftTypeID] = " + ExportBatchColumnShiftTypeID + ")");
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
                // Related objects save after this row has its ID.
                SaveRelated();
            }
        }
        #endregion
    }
}
