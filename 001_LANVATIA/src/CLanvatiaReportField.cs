using System;
using System.Data;
using System.Windows.Forms;

namespace LANVATIA
{
    /// <summary>
    /// This object represents the properties and methods of a CLanvatiaReportField.
    /// </summary>
    public class CLanvatiaReportField : CEntityBase
    {
        /// <summary>Private variable to hold the associated CReportCustomField objects.  Access this via the public ReportCustomFields property.</summary>
        private CReportCustomFieldList m_objReportCustomFields = null;
        
        /// <summary>Private variable for LanvatiaReportFieldID</summary>
        private int m_intLanvatiaReportFieldID;
        /// <summary>Private variable for Description</summary>
        private string m_strDescription;

        #region Foreign Entities

        /// <summary>Property to Get the reportcustomfield of this LanvatiaReportField.</summary>
        public CReportCustomFieldList ReportCustomFields
        {
            get
            {
                // The list is queried once, on first access, using the ID at that moment, and
                // stays cached until ClearObjects.
                if (m_objReportCustomFields == null)
                {
                    m_objReportCustomFields = new CReportCustomFieldList(CReportCustomFieldList.FilterBy.LanvatiaReportField, this.LanvatiaReportFieldID);
                }
                return m_objReportCustomFields;
            }
        }

        public override void ClearObjects()
        {
            // Initialize calls this, so each load drops the cached list and the next access
            // queries again with the loaded ID.
            m_objReportCustomFields = null;
            base.ClearObjects();
        }
        #endregion

        #region Values

        /// <summary>Primary Key in the database</summary>
        public int LanvatiaReportFieldID
        {
            get { return m_intLanvatiaReportFieldID; }
        }

        /// <summary>Description</summary>
        public string Description
        {
            // Returns the decoded form. The setter stores the value as given, and Insert and
            // Update encode it before writing.
            get { return ENCD.Decode(m_strDescription); }
            set { m_strDescription = value; m_blnValuesUpdated = true; }
        }

        #endregion

        #region Constructors

        /// <summary>Create a new object with initial values</summary>
        public CLanvatiaReportField()
        {
            this.Initialize();
        }

        /// <summary>Select a record from the database and create this object</summary>
        public CLanvatiaReportField(int intLanvatiaReportFieldID)
        {
            // Initialize leaves the ID alone, so it is set afterwards for Load to select by. If no
            // row matches, the object keeps its defaults and stays marked as changed, so a later
            // Save inserts it under this ID.
            this.Initialize();
            m_intLanvatiaReportFieldID = intLanvatiaReportFieldID;
            this.Load();
        }

        #endregion

        #region Database CRUD

        /// <summary>Initialize the values</summary>
        protected void Initialize()
        {
            m_strDescription = "";
            // New objects start marked as changed so that a plain Save() writes them.
            m_blnValuesUpdated = true;
            this.ClearObjects();
        }

        /// <summary>Load this object by the primary key</summary>
        public override void Load()
        {
            m_objAccess.ExecuteSelect("SELECT * FROM tblLanvatiaReportField WHERE ([LanvatiaReportFieldID] = " + this.LanvatiaReportFieldID + ")");
            if (m_objAccess.RowCount > 0)
            {
                this.Load(m_objAccess.GetDataTable(), 0);
            }
            // Raised even when no row matched. When one did, Load(DataTable, int) has already
            // raised it once.
            base.Load();
        }

        /// <summary>Load this object by a datatable and row</summary>
        public override void Load(System.Data.DataTable dtDataSource, int intIndex)
        {
            if (dtDataSource.Rows.Count > intIndex)
            {
                // Resets every field and the cached list first, so no value from an earlier row
                // can survive.
                this.Initialize();
                // A null cell gives 0 here and an empty string below. The unboxing cast needs the
                // column to hold an Int32; any other type throws InvalidCastException.
                m_intLanvatiaReportFieldID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaReportFieldID") ?? (int)0);
                m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Index is Out of Bounds. You cannot populate this CLanvatiaReportField with a record who's index is greater than the maximum rows in the DataTable from the Select.");
            }
            base.Load();
        }

        /// <summary>Save this object to the database (insert the record)</summary>
        protected override void Insert()
        {
            // 0 means there is no key yet, so one is taken from the table. A negative ID is not
            // replaced and ends in the exception below.
            if (this.LanvatiaReportFieldID == 0)
            {
                m_intLanvatiaReportFieldID = m_objAccess.GetNextAvailableID("tblLanvatiaReportField");
            }
            if (this.LanvatiaReportFieldID > 0)
            {
                string strInsertSQL;
                strInsertSQL = "INSERT INTO tblLanvatiaReportField ([LanvatiaReportFieldID], [Description]) ";
                strInsertSQL += "VALUES (" + m_intLanvatiaReportFieldID + ", '" + ENCD.Encode(m_strDescription) + "')";
                m_objAccess.ExecuteInsert(strInsertSQL);
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CLanvatiaReportField entry with not all Primary Keys set to greater than 0.");
            }
            base.Insert();
        }

        /// <summary>Save this object to the database (update the record)</summary>
        protected override void Update()
        {
            string strUpdateSQL;
            strUpdateSQL = "UPDATE tblLanvatiaReportField SET [Description] = '" + ENCD.Encode(m_strDescription) + "' WHERE ([LanvatiaReportFieldID] = " + this.LanvatiaReportFieldID + ")";
            m_objAccess.ExecuteUpdate(strUpdateSQL);
            m_blnValuesUpdated = false;
            base.Update();
        }

        /// <summary>Delete this object from the database</summary>
        public override void Delete()
        {
            this.DeleteRelated();
            m_objAccess.ExecuteDelete("DELETE FROM tblLanvatiaReportField WHERE ([LanvatiaReportFieldID] = " + this.LanvatiaReportFieldID + ")");
            base.Delete();
        }

        /// <summary>Check to see if this record already exists, then decide if you should insert or update</summary>
        public override void Save(bool blnSaveLinked, bool blnForce)
        {
            // Foreign-key entities are saved before this row and related entities after it. The
            // select decides between UPDATE and INSERT, and DataBaseSaved is raised only when a
            // write happened.
            if (blnSaveLinked)
            {
                this.SaveForeign();
            }
            if (m_blnValuesUpdated | blnForce)
            {
                m_objAccess.ExecuteSelect("SELECT * FROM tblLanvatiaReportField WHERE ([LanvatiaReportFieldID] = " + this.LanvatiaReportFieldID + ")");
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
            LanvatiaReportFieldID = 1,
            Description = 2,
        }

        #endregion
    }
}
