using System;
using System.Data;

namespace LANVATIA
{
    /// <summary>
    /// This object represents the properties and methods of a CLanvatiaCustomField.
    /// </summary>
    public class CLanvatiaCustomField : CEntityBase
    {
        /// <summary>Private variable for LanvatiaCustomFieldID</summary>
        private int m_intLanvatiaCustomFieldID;
        /// <summary>Private variable for Name</summary>
        private string m_strName;
        /// <summary>Private variable for IsFixed</summary>
        private bool m_blnIsFixed;
        /// <summary>Private variable for DisplayIndex</summary>
        private int m_intDisplayIndex;

        #region Values

        /// <summary>Primary Key in the database</summary>
        public int LanvatiaCustomFieldID
        {
            get { return m_intLanvatiaCustomFieldID; }
        }

        /// <summary>Name</summary>
        public string Name
        {
            get { return ENCD.Decode(m_strName); }
            set { m_strName = value; m_blnValuesUpdated = true; }
        }

        /// <summary>IsFixed</summary>
        public bool IsFixed
        {
            get { return m_blnIsFixed; }
            set { m_blnIsFixed = value; m_blnValuesUpdated = true; }
        }

        /// <summary>DisplayIndex</summary>
        public int DisplayIndex
        {
            get { return m_intDisplayIndex; }
            set { m_intDisplayIndex = value; m_blnValuesUpdated = true; }
        }

        #endregion

        #region Constructors

        /// <summary>Create a new object with initial values</summary>
        public CLanvatiaCustomField()
        {
            this.Initialize();
        }

        /// <summary>Select a record from the database and create this object</summary>
        public CLanvatiaCustomField(int intLanvatiaCustomFieldID)
        {
            this.Initialize();
            m_intLanvatiaCustomFieldID = intLanvatiaCustomFieldID;
            this.Load();
        }

        #endregion

        #region Database CRUD

        /// <summary>Initialize the values</summary>
        protected void Initialize()
        {
            m_strName = "";
            m_blnIsFixed = false;
            m_intDisplayIndex = 0;
            m_blnValuesUpdated = true;
            this.ClearObjects();
        }

        /// <summary>Load this object by the primary key</summary>
        public override void Load()
        {
            m_objAccess.ExecuteSelect("SELECT * FROM tblLanvatiaCustomField WHERE ([LanvatiaCustomFieldID] = " + this.LanvatiaCustomFieldID + ")");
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
                this.Initialize();
                m_intLanvatiaCustomFieldID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaCustomFieldID") ?? (int)0);
                m_strName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
                m_blnIsFixed = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsFixed") ?? false);
                m_intDisplayIndex = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DisplayIndex") ?? (int)0);
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Index is Out of Bounds. You cannot populate this CLanvatiaCustomField with a record who's index is greater than the maximum rows in the DataTable from the Select.");
            }
            base.Load();
        }

        /// <summary>Save this object to the database (insert the record)</summary>
        protected override void Insert()
        {
            if (this.LanvatiaCustomFieldID == 0)
            {
                m_intLanvatiaCustomFieldID = m_objAccess.GetNextAvailableID("tblLanvatiaCustomField");
            }
            if (this.LanvatiaCustomFieldID > 0)
            {
                string strInsertSQL;
                strInsertSQL = "INSERT INTO tblLanvatiaCustomField ([LanvatiaCustomFieldID], [Name], [IsFixed], [DisplayIndex]) ";
                strInsertSQL += "VALUES (" + m_intLanvatiaCustomFieldID + ", '" + ENCD.Encode(m_strName) + "', " + CAccess.GetBooleanString(m_blnIsFixed) + ", " + m_intDisplayIndex + ")";
                m_objAccess.ExecuteInsert(strInsertSQL);
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CLanvatiaCustomField entry with not all Primary Keys set to greater than 0.");
            }
            base.Insert();
        }

        /// <summary>Save this object to the database (update the record)</summary>
        protected override void Update()
        {
            string strUpdateSQL;
            strUpdateSQL = "UPDATE tblLanvatiaCustomField SET [Name] = '" + ENCD.Encode(m_strName) + "', [IsFixed] = " + CAccess.GetBooleanString(m_blnIsFixed) + ", [DisplayIndex] = " + m_intDisplayIndex + " WHERE ([LanvatiaCustomFieldID] = " + this.LanvatiaCustomFieldID + ")";
            m_objAccess.ExecuteUpdate(strUpdateSQL);
            m_blnValuesUpdated = false;
            base.Update();
        }

        /// <summary>Delete this object from the database</summary>
        public override void Delete()
        {
            this.DeleteRelated();
            m_objAccess.ExecuteDelete("DELETE FROM tblLanvatiaCustomField WHERE ([LanvatiaCustomFieldID] = " + this.LanvatiaCustomFieldID + ")");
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
                m_objAccess.ExecuteSelect("SELECT * FROM tblLanvatiaCustomField WHERE ([LanvatiaCustomFieldID] = " + this.LanvatiaCustomFieldID + ")");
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
            LanvatiaCustomFieldID = 1,
            Name = 2,
            IsFixed = 3,
            DisplayIndex = 4,
        }

        #endregion
    }
}
