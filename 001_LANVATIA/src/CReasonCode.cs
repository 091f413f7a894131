using System;
using System.Data;
using System.Windows.Forms;

namespace LANVATIA
{
    /// <summary>
    /// This object represents the properties and methods of a CReasonCode.
    /// </summary>
    public class CReasonCode : CEntityBase
    {
        /// <summary>
        /// Returns the decoded Code, so anything that shows the object through ToString shows its
        /// code.
        /// </summary>
        public override string ToString()
        {
            return Code;
        }

        /// <summary>Private variable to hold the associated CLeave objects.  Access this via the public Leaves property.</summary>
        private CLeaveList m_objLeaves = null;

        /// <summary>Private variable for ReasonCodeID</summary>
        private int m_intReasonCodeID;
        /// <summary>Private variable for Code</summary>
        private string m_strCode;
        /// <summary>Private variable for Description</summary>
        private string m_strDescription;
        /// <summary>Private variable for IsDisabled</summary>
        private bool m_blnIsDisabled;

        #region Foreign Entities

        /// <summary>Property to Get the leaves of this ReasonCode.</summary>
        public CLeaveList Leaves
        {
            get
            {
                // Queried once, with the ID at first access. Initialize drops it, so each load
                // queries again on the next access.
                if (m_objLeaves == null)
                {
                    m_objLeaves = new CLeaveList(CLeaveList.FilterBy.ReasonCode, this.ReasonCodeID);
                }
                return m_objLeaves;
            }
        }

        public override void ClearObjects()
        {
            m_objLeaves = null;
            base.ClearObjects();
        }
        #endregion

        #region Values

        /// <summary>Primary Key in the database</summary>
        public int ReasonCodeID
        {
            get { return m_intReasonCodeID; }
        }

        /// <summary>Code</summary>
        public string Code
        {
            get { return ENCD.Decode(m_strCode); }
            // Stores the value as given. The getter decodes it, and Insert and Update encode it.
            set { m_strCode = value; m_blnValuesUpdated = true; }
        }

        /// <summary>Description</summary>
        public string Description
        {
            get { return ENCD.Decode(m_strDescription); }
            set { m_strDescription = value; m_blnValuesUpdated = true; }
        }

        /// <summary>IsDisabled</summary>
        public bool IsDisabled
        {
            get { return m_blnIsDisabled; }
            set { m_blnIsDisabled = value; m_blnValuesUpdated = true; }
        }

        #endregion

        #region Constructors

        /// <summary>Create a new object with initial values</summary>
        public CReasonCode()
        {
            this.Initialize();
        }

        /// <summary>Select a record from the database and create this object</summary>
        public CReasonCode(int intReasonCodeID)
        {
            // The ID is set after Initialize because Initialize leaves it alone. If no row
            // matches, the object stays marked as changed, so a later Save inserts it under this
            // ID.
            this.Initialize();
            m_intReasonCodeID = intReasonCodeID;
            this.Load();
        }

        #endregion

        #region Database CRUD

        /// <summary>Initialize the values</summary>
        protected void Initialize()
        {
            m_strCode = "";
            m_strDescription = "";
            m_blnIsDisabled = false;
            // New objects have an empty Code and Description, are not disabled, and are marked as
            // changed so a plain Save() inserts them.
            m_blnValuesUpdated = true;
            this.ClearObjects();
        }

        /// <summary>Load this object by the primary key</summary>
        public override void Load()
        {
            m_objAccess.ExecuteSelect("SELECT * FROM tblReasonCode WHERE ([ReasonCodeID] = " + this.ReasonCodeID + ")");
            if (m_objAccess.RowCount > 0)
            {
                this.Load(m_objAccess.GetDataTable(), 0);
            }
            base.Load();
        }

        /// <summary>Load this object by a datatable and row</summary>
        public override void Load(System.Data.DataTable dtDataSource, int intIndex)
        {
            if (dtDataSource.Rows.Count > intIndex)
            {
                // Clears all fields and the cached leaves first, so nothing from a previous row
                // remains.
                this.Initialize();
                m_intReasonCodeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ReasonCodeID") ?? (int)0);
                m_strCode = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Code") ?? "");
                m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
                // A null cell gives false. Otherwise Convert.ToBoolean applies, so a numeric 0 is
                // false and any other number is true.
                m_blnIsDisabled = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsDisabled") ?? false);
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Index is Out of Bounds. You cannot populate this CReasonCode with a record who's index is greater than the maximum rows in the DataTable from the Select.");
            }
            base.Load();
        }

        /// <summary>Save this object to the database (insert the record)</summary>
        protected override void Insert()
        {
            // 0 means there is no key yet, so the next ID is taken from the table. A negative ID
            // is kept and reaches the exception below.
            if (this.ReasonCodeID == 0)
            {
                m_intReasonCodeID = m_objAccess.GetNextAvailableID("tblReasonCode");
            }
            if (this.ReasonCodeID > 0)
            {
                string strInsertSQL;
                strInsertSQL = "INSERT INTO tblReasonCode ([ReasonCodeID], [Code], [Description], [IsDisabled]) ";
                // Code and Description are encoded and quoted. IsDisabled is written unquoted, in
                // the form CAccess.GetBooleanString returns.
                strInsertSQL += "VALUES (" + m_intReasonCodeID + ", '" + ENCD.Encode(m_strCode) + "', '" + ENCD.Encode(m_strDescription) + "', " + CAccess.GetBooleanString(m_blnIsDisabled) + ")";
                m_objAccess.ExecuteInsert(strInsertSQL);
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CReasonCode entry with not all Primary Keys set to greater than 0.");
            }
            base.Insert();
        }

        /// <summary>Save this object to the database (update the record)</summary>
        protected override void Update()
        {
            string strUpdateSQL;
            // Writes all three columns whatever changed, so a forced save overwrites the row with
            // this object's values.
            strUpdateSQL = "UPDATE tblReasonCode SET [Code] = '" + ENCD.Encode(m_strCode) + "', [Description] = '" + ENCD.Encode(m_strDescription) + "', [IsDisabled] = " + CAccess.GetBooleanString(m_blnIsDisabled) + " WHERE ([ReasonCodeID] = " + this.ReasonCodeID + ")";
            m_objAccess.ExecuteUpdate(strUpdateSQL);
            m_blnValuesUpdated = false;
            base.Update();
        }

        /// <summary>Delete this object from the database</summary>
        public override void Delete()
        {
            // Related entities are deleted before this row, and DataBaseDeleted is raised after
            // it.
            this.DeleteRelated();
            m_objAccess.ExecuteDelete("DELETE FROM tblReasonCode WHERE ([ReasonCodeID] = " + this.ReasonCodeID + ")");
            base.Delete();
        }

        /// <summary>Check to see if this record already exists, then decide if you should insert or update</summary>
        public override void Save(bool blnSaveLinked, bool blnForce)
        {
            if (blnSaveLinked)
            {
                this.SaveForeign();
            }
            if (m_blnValuesUpdated | blnForce)
            {
                // The existence check by ID decides between UPDATE and INSERT. DataBaseSaved is
                // raised only when one of them ran.
                m_objAccess.ExecuteSelect("SELECT * FROM tblReasonCode WHERE ([ReasonCodeID] = " + this.ReasonCodeID + ")");
                if (m_objAccess.RowCount > 0)
                    Update();
                else
                    Insert();
                base.Save(blnSaveLinked, blnForce);
            }
            if (blnSaveLinked)
            {
                this.SaveRelated();
            }
        }

        #endregion

        #region Nested Objects

        /// <summary>Returns the fields of this object as an ENUM for easier mapping and reference throughout the project.</summary>
        public enum Fields
        {
            None = 0,
            ReasonCodeID = 1,
            Code = 2,
            Description = 3,
            IsDisabled = 4,
        }

        #endregion
    }
}
