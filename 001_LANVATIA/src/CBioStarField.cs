/*
 * Maps one row of tblBioStarField, an ID and a Description, to an object that is loaded by ID or
 * from a DataTable row and written back through Save. Save looks up the current ID and calls
 * Update if the row exists or Insert if not; Insert first assigns the next available ID when the
 * ID is 0. m_blnValuesUpdated marks unsaved changes: Initialize and the Description setter set it,
 * a load or write clears it, and Save skips the write while it is false unless forced. The linked
 * custom-field list is loaded on first use and dropped by ClearObjects.
 */
using System;
using System.Data;
using LANVATIA;

namespace LANVATIA
{
    public class CBioStarField : CEntityBase
    {

        /// <summary>
        /// Stays null until the property is first read; ClearObjects resets it so the next read
        /// queries again with the current ID.
        /// </summary>
        private CLanvatiaCustomFieldBioStarFieldList m_objLanvatiaCustomFieldBioStarFields;

        /// <summary>
        /// Any child LanvatiaCustomFieldBioStarField objects that are on file for this BioStarField.
        /// </summary>
        public CLanvatiaCustomFieldBioStarFieldList LanvatiaCustomFieldBioStarFields
        {
            get
            {
                // Filters on the current BioStarFieldID, so reading this on an unsaved object with
                // ID 0 queries "WHERE BioStarFieldID = 0", and that list is kept until
                // ClearObjects.
                if (m_objLanvatiaCustomFieldBioStarFields == null)
                    m_objLanvatiaCustomFieldBioStarFields = new CLanvatiaCustomFieldBioStarFieldList(CLanvatiaCustomFieldBioStarFieldList.FilterBy.BioStarField, this.BioStarFieldID);
                return m_objLanvatiaCustomFieldBioStarFields;
            }
        }

        public override void ClearObjects()
        {
            m_objLanvatiaCustomFieldBioStarFields = null;
            base.ClearObjects();
        }

        public enum Fields
        {
            None,
            BioStarFieldID,
            Description
        }

        private int m_intBioStarFieldID;
        /// <summary>
        /// Get the value of the primary key for this class.
        /// </summary>
        public int BioStarFieldID
        {
            get { return m_intBioStarFieldID; }
        }
        private String m_strDescription;
        public String Description
        {
            // Reads return decoded text, while Insert and Update encode the stored value before
            // writing it.
            get { return ENCD.Decode(m_strDescription); }
            set
            {
                m_strDescription = value;
                m_blnValuesUpdated = true;
            }
        }

        /// <summary>
        /// Returns the Description
        /// </summary>
        public override string ToString()
        {
            return Description;
        }

        /// <summary>
        /// Two nulls count as equal; otherwise only the IDs are compared, so two instances with ID
        /// 7 and different Descriptions are equal.
        /// </summary>
        public static bool Equals(CBioStarField left, CBioStarField right)
        {
            if (left == null && right == null) { return true; }
            if (left == null || right == null) { return false; }
            return left.BioStarFieldID == right.BioStarFieldID;
        }

        public CBioStarField()
        {
            Initialize();
        }
        public CBioStarField(Int32 intBioStarFieldID)
        {
            Initialize();
            m_intBioStarFieldID = intBioStarFieldID;
            // If no row matches, the fields keep the defaults Initialize set and the object stays
            // marked as changed.
            Load();
        }
        protected void Initialize()
        {
            m_strDescription = "";
            // A new object starts marked as changed, so its first Save writes it even without
            // blnForce.
            m_blnValuesUpdated = true;
            ClearObjects();
        }

        public override void Load()
        {
            m_objAccess.ExecuteSelect("SELECT * FROM tblBioStarField WHERE ([BioStarFieldID] = " + this.BioStarFieldID + ")");
            if (m_objAccess.RowCount > 0)
                Load(m_objAccess.GetDataTable(), 0);
            base.Load();
        }
        public override void Load(DataTable dtDataSource, Int32 intIndex)
        {
            if (dtDataSource.Rows.Count > intIndex)
            {
                // Resets Description and drops the cached child list before the row is copied in,
                // so nothing from a previous record survives; database nulls become 0 and "".
                Initialize();
                m_intBioStarFieldID = (Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BioStarFieldID") ?? 0);
                m_strDescription = (String)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
                m_blnValuesUpdated = false;
            }
            else
            {
                // For example, a table with 3 rows and intIndex 3 ends up here.
                throw (new Exception("Index is Out of Bounds. You cannot populate this CBioStarField with a record who's index is greater than the maximum rows in the DataTable from the Select."));
            }
            base.Load();
        }

        protected override void Insert()
        {
            // An ID of 0 marks an unsaved object, so a new ID is taken from the table; a negative
            // ID is kept and reaches the exception below.
            if (this.BioStarFieldID == 0)
                m_intBioStarFieldID = m_objAccess.GetNextAvailableID("tblBioStarField");
            if (this.BioStarFieldID > 0)
            {
                String strSQL = null;
                strSQL = "INSERT INTO tblBioStarField ([BioStarFieldID], [Description]) ";
                strSQL += "VALUES (" + m_intBioStarFieldID + ", '" + ENCD.Encode(m_strDescription) + "')";
                m_objAccess.ExecuteInsert(strSQL);
                m_blnValuesUpdated = false;
            }
            else
            {
                throw (new Exception("Composite Primary Keys cannot be 0.  You tried to save a CBioStarField entry with not all Primary Keys set to greater than 0."));
            }
            base.Insert();
        }
        protected override void Update()
        {
            String strSQL = null;
            strSQL = "UPDATE tblBioStarField SET [Description] = '" + ENCD.Encode(m_strDescription) + "'";
            strSQL += " WHERE ([BioStarFieldID] = " + BioStarFieldID + ")";
            m_objAccess.ExecuteUpdate(strSQL);
            m_blnValuesUpdated = false;
            base.Update();
        }

        public override void Delete()
        {
            // Linked rows are removed before this object's own row.
            DeleteRelated();
            m_objAccess.ExecuteDelete("DELETE FROM tblBioStarField WHERE ([BioStarFieldID] = " + BioStarFieldID + ")");
            base.Delete();
        }
        public override void Save(Boolean blnSaveLinked, Boolean blnForce)
        {
            // Linked objects are saved before this row, and the related list is saved after it,
            // once this row's ID exists in the table.
            if (blnSaveLinked)
                SaveForeign();
            if (this.m_blnValuesUpdated || blnForce)
            {
                // Whether a row with this ID already exists decides between Update and Insert.
                m_objAccess.ExecuteSelect("SELECT * FROM tblBioStarField WHERE ([BioStarFieldID] = " + BioStarFieldID + ")");
                if (m_objAccess.RowCount > 0)
                    this.Update();
                else
                    this.Insert();
                base.Save(blnSaveLinked, blnForce);
            }
            if (blnSaveLinked)
                SaveRelated();
        }
    }

}
