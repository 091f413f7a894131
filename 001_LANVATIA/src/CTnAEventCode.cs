/*
 * Maps one row of tblTnAEventCode onto a CEntityBase subclass, using the inherited m_objAccess,
 * m_blnValuesUpdated and linked-save hooks. The key constructor loads the row at once, while
 * Load(DataTable, int) fills fields from any table row. Setters mark the object changed, and Save
 * writes only changed objects unless forced. Before writing, Save checks whether the key exists to
 * choose between Update and Insert.
 */
using System;
using System.Data;

namespace LANVATIA
{
    /// <summary>
    /// Row of tblTnAEventCode keyed by TnAEventCode, the event code itself, with its Number and
    /// Description.
    /// </summary>
    public class CTnAEventCode : CEntityBase
    {

        public enum Fields
        {
            None,
            TnAEventCode,
            Number,
            Description
        }

        private Int32 m_intTnAEventCode;
        /// <summary>
        /// Get the value of the primary key for this class.
        /// </summary>
        public Int32 TnAEventCode
        {
            // Read-only; only the key constructor, Load(DataTable, int) and Insert set it.
            get { return m_intTnAEventCode; }
        }
        private Int32 m_intNumber;
        public Int32 Number
        {
            get { return m_intNumber; }
            set
            {
                m_intNumber = value;
                m_blnValuesUpdated = true;
            }
        }
        private String m_strDescription;
        public String Description
        {
            // The setter stores the value as given and the getter decodes what is stored; Insert
            // and Update write it through ENCD.Encode.
            get { return ENCD.Decode(m_strDescription); }
            set
            {
                m_strDescription = value;
                m_blnValuesUpdated = true;
            }
        }

        public CTnAEventCode()
        {
            Initialize();
        }
        public CTnAEventCode(Int32 intTnAEventCode)
        {
            Initialize();
            m_intTnAEventCode = intTnAEventCode;
            Load();
        }
        protected void Initialize()
        {
            m_intNumber = 0;
            m_strDescription = "";
            // New objects start as changed, so their first Save writes them even without blnForce.
            m_blnValuesUpdated = true;
            ClearObjects();
        }

        public override void Load()
        {
            m_objAccess.ExecuteSelect("SELECT * FROM tblTnAEventCode WHERE ([TnAEventCode] = " + this.TnAEventCode + ")");
            if (m_objAccess.RowCount > 0)
                Load(m_objAccess.GetDataTable(), 0);
            base.Load();
        }
        public override void Load(DataTable dtDataSource, Int32 intIndex)
        {
            // Initialize runs first so no field keeps a value from an earlier row. The flag is
            // cleared afterwards, so a freshly loaded row counts as unchanged.
            if (dtDataSource.Rows.Count > intIndex)
            {
                Initialize();
                // Null cells fall back to 0 or an empty string through ??.
                m_intTnAEventCode = (Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "TnAEventCode") ?? 0);
                m_intNumber = (Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Number") ?? 0);
                m_strDescription = (String)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
                m_blnValuesUpdated = false;
            }
            else
            {
                throw (new Exception("Index is Out of Bounds. You cannot populate this CTnAEventCode with a record who's index is greater than the maximum rows in the DataTable from the Select."));
            }
            base.Load();
        }

        protected override void Insert()
        {
            // A key of 0 takes the next ID from GetNextAvailableID; a negative key skips that and
            // reaches the throw below.
            if (this.TnAEventCode == 0)
                m_intTnAEventCode = m_objAccess.GetNextAvailableID("tblTnAEventCode");
            if (this.TnAEventCode > 0)
            {
                String strSQL = null;
                strSQL = "INSERT INTO tblTnAEventCode ([TnAEventCode], [Number], [Description]) ";
                strSQL += "VALUES (" + m_intTnAEventCode + ", " + m_intNumber + ", '" + ENCD.Encode(m_strDescription) + "')";
                m_objAccess.ExecuteInsert(strSQL);
                m_blnValuesUpdated = false;
            }
            else
            {
                throw (new Exception("Composite Primary Keys cannot be 0.  You tried to save a CTnAEventCode entry with not all Primary Keys set to greater than 0."));
            }
            base.Insert();
        }
        protected override void Update()
        {
            String strSQL = null;
            strSQL = "UPDATE tblTnAEventCode SET [Number] = " + m_intNumber + ", [Description] = '" + ENCD.Encode(m_strDescription) + "'";
            strSQL += " WHERE ([TnAEventCode] = " + TnAEventCode + ")";
            m_objAccess.ExecuteUpdate(strSQL);
            m_blnValuesUpdated = false;
            base.Update();
        }

        public override void Delete()
        {
            // Related rows are deleted before this row.
            DeleteRelated();
            m_objAccess.ExecuteDelete("DELETE FROM tblTnAEventCode WHERE ([TnAEventCode] = " + TnAEventCode + ")");
            base.Delete();
        }
        /// <summary>
        /// SaveForeign runs before this row is written and SaveRelated after it. With both flags
        /// false and no change since Load, nothing is written.
        /// </summary>
        public override void Save(Boolean blnSaveLinked, Boolean blnForce)
        {
            if (blnSaveLinked)
                SaveForeign();
            if (this.m_blnValuesUpdated || blnForce)
            {
                // The key decides Update or Insert; e.g. a new object with key 0 finds no row, so
                // Insert assigns it an ID.
                m_objAccess.ExecuteSelect("SELECT * FROM tblTnAEventCode WHERE ([TnAEventCode] = " + TnAEventCode + ")");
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
