/*
 * Holds one tblExportDataType row, an ID and a Description, and loads it either by ID or from a
 * row of a DataTable. Save checks whether the row exists and then calls Update or Insert, guarded
 * by the inherited dirty flag m_blnValuesUpdated. Description is stored raw, decoded by ENCD on
 * read and encoded on write. The export batch columns and rounding values that reference this data
 * type are built lazily as filtered lists, and ClearObjects drops them so they are rebuilt from
 * the database on the next access.
 */
using System;
using System.Linq;
using System.Data;

namespace LANVATIA
{
    public class CExportDataType : CEntityBase
    {
        private CExportBatchColumnList m_objExportBatchColumns;
        public CExportBatchColumnList ExportBatchColumns
        {
            get
            {
                if (m_objExportBatchColumns == null)
                {
                    // The list is filtered by the ID current at first access and then cached, so a
                    // later ID change, for example from Insert, is not reflected until
                    // ClearObjects runs.
                    m_objExportBatchColumns = new CExportBatchColumnList(CExportBatchColumnList.FilterBy.ExportDataType, this.ExportDataTypeID);
                }
                return m_objExportBatchColumns;
            }
        }

        private CExportRoundingValueList m_objExportRoundingValues;
        public CExportRoundingValueList ExportRoundingValues
        {
            get
            {
                if (m_objExportRoundingValues == null)
                {
                    m_objExportRoundingValues = new CExportRoundingValueList(CExportRoundingValueList.FilterBy.ExportDataType, this.ExportDataTypeID);
                }
                return m_objExportRoundingValues;
            }
        }

        /// <summary>
        /// Initialize calls this, so every Load also discards cached child lists.
        /// </summary>
        public override void ClearObjects()
        {
            m_objExportBatchColumns = null;
            m_objExportRoundingValues = null;
            base.ClearObjects();
        }

        private int m_intExportDataTypeID;
        private string m_strDescription;

        public int ExportDataTypeID
        {
            get { return m_intExportDataTypeID; }
        }

        public string Description
        {
            get { return ENCD.Decode(m_strDescription); }
            set 
            { 
                m_strDescription = value;
                m_blnValuesUpdated = true;
            }
        }

        public CExportDataType()
        {
            Initialize();
        }

        public CExportDataType(int intExportDataTypeID)
        {
            Initialize();
            m_intExportDataTypeID = intExportDataTypeID;
            Load();
        }

        protected void Initialize()
        {
            m_strDescription = "";
            // Marked dirty so that a newly built object is written by Save even if nothing is set.
            m_blnValuesUpdated = true;
            ClearObjects();
        }

        public override void Load()
        {
            m_objAccess.ExecuteSelect("SELECT * FROM tblExportDataType WHERE ([ExportDataTypeID] = " + this.ExportDataTypeID + ")");
            if (m_objAccess.RowCount > 0)
            {
                // If no row matches, the fields keep their defaults and no error is raised.
                this.Load(m_objAccess.GetDataTable(), 0);
            }

            base.Load();
        }

        public override void Load(DataTable dtDataSource, int intIndex)
        {
            if (dtDataSource.Rows.Count > intIndex)
            {
                // Resets the fields before copying, so columns that are missing or null fall back
                // to 0 or "".
                Initialize();
                m_intExportDataTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportDataTypeID") ?? 0);
                m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
                // Cleared after loading, so a loaded object is not written again unless a property
                // changes or Save is forced.
                m_blnValuesUpdated = false;
            }
            else { throw new Exception("Index is Out of Bounds. You cannot populate this CExportDataType with a record who's index is greater than the maximum rows in the DataTable from the Select."); }

            base.Load();
        }

        protected override void Insert()
        {
            // An ID of 0 means no ID has been assigned yet, so the next free ID from the table is
            // used; a negative ID is not replaced and reaches the exception below.
            if (this.ExportDataTypeID == 0) { m_intExportDataTypeID = m_objAccess.GetNextAvailableID("tblExportDataType"); }
            if (this.ExportDataTypeID > 0)
            {
                string strSQL = "INSERT INTO tblExportDataType ([ExportDataTypeID], [Description]) ";
                strSQL += "VALUES (" + m_intExportDataTypeID + ", '" + ENCD.Encode(m_strDescription) + "')";
                m_objAccess.ExecuteInsert(strSQL);
                m_blnValuesUpdated = false;
            }
            else { throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CExportDataType entry with not all Primary Keys set to greater than 0."); }

            base.Insert();
        }

        protected override void Update()
        {
            string strSQL = "UPDATE tblExportDataType SET [Description] = '" + ENCD.Encode(m_strDescription) + "' WHERE ([ExportDataTypeID] = " + this.ExportDataTypeID + ")";
            m_objAccess.ExecuteUpdate(strSQL);
            m_blnValuesUpdated = false;

            base.Update();
        }

        public override void Delete()
        {
            // Related records are removed before this row's DELETE runs.
            DeleteRelated();
            m_objAccess.ExecuteDelete("DELETE FROM tblExportDataType WHERE ([ExportDataTypeID] = " + this.ExportDataTypeID + ")");
            base.Delete();
        }

        public override void Save(bool blnSaveLinked, bool blnForce)
        {
            // Linked objects are saved before this row, and related lists after it; both happen
            // even when this row is unchanged.
            if (blnSaveLinked) { SaveForeign(); }

            if (m_blnValuesUpdated || blnForce)
            {
                // An existing row is updated; otherwise a new row is inserted.
                m_objAccess.ExecuteSelect("SELECT * FROM tblExportDataType WHERE ([ExportDataTypeID] = " + this.ExportDataTypeID + ")");

                if (m_objAccess.RowCount > 0) { Update(); }
                else { Insert(); }

                base.Save(blnSaveLinked, blnForce);
            }

            if (blnSaveLinked) { SaveRelated(); }
        }

        public enum Fields
        {
            None = 0,
            ExportDataTypeID = 1,
            Description = 2
        }

    }
}
