using System;
using System.Data;

namespace LANVATIA
{
    /// <summary>
    /// Entity Class for tblVIPPayrolCompany
    /// </summary>
    /// <remarks>Name is the VIP company code of the ODBC DSN VIP_Company&lt;Name&gt;. Username,
    /// PasswordHashed and the optional NTL, LLU, RDB, PC, DS and RO values complete its connection
    /// string.</remarks>
    public class CVIPPayrolCompany : CEntityBase
    {

        // BEGIN TABLE CODE

        private int m_intVIPPayrolCompanyID;
        /// <summary>
        /// Primary Key, Unique identifier
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public int VIPPayrolCompanyID
        {
            get { return m_intVIPPayrolCompanyID; }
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

        private string m_strUsername;
        public string Username
        {
            get { return ENCD.Decode(m_strUsername); }
            set
            {
                m_strUsername = value;
                m_blnValuesUpdated = true;
            }
        }

        private string m_strPasswordHashed;
        public string PasswordHashed
        {
            get { return ENCD.Decode(m_strPasswordHashed); }
            set
            {
                m_strPasswordHashed = value;
                m_blnValuesUpdated = true;
            }
        }

        private string m_strNTL;
        public string NTL
        {
            get { return ENCD.Decode(m_strNTL); }
            set
            {
                m_strNTL = value;
                m_blnValuesUpdated = true;
            }
        }

        private string m_strLLU;
        public string LLU
        {
            get { return ENCD.Decode(m_strLLU); }
            set
            {
                m_strLLU = value;
                m_blnValuesUpdated = true;
            }
        }

        private string m_strRDB;
        public string RDB
        {
            get { return ENCD.Decode(m_strRDB); }
            set
            {
                m_strRDB = value;
                m_blnValuesUpdated = true;
            }
        }

        private string m_strPC;
        public string PC
        {
            get { return ENCD.Decode(m_strPC); }
            set
            {
                m_strPC = value;
                m_blnValuesUpdated = true;
            }
        }

        private string m_strDS;
        public string DS
        {
            get { return ENCD.Decode(m_strDS); }
            set
            {
                m_strDS = value;
                m_blnValuesUpdated = true;
            }
        }

        private string m_strRO;
        public string RO
        {
            get { return ENCD.Decode(m_strRO); }
            set
            {
                m_strRO = value;
                m_blnValuesUpdated = true;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks></remarks>
        public CVIPPayrolCompany()
        {
            Initialize();
        }

        /// <summary>
        /// Primary Key constructor
        /// Initialized class to point to the specific record
        /// </summary>
        /// <param name="intVIPPayrolCompanyID"></param>
        /// <remarks></remarks>
        public CVIPPayrolCompany(int intVIPPayrolCompanyID)
        {
            Initialize();
            m_intVIPPayrolCompanyID = intVIPPayrolCompanyID;
            Load();
        }

        /// <summary>
        /// Sets class level default values
        /// </summary>
        /// <remarks></remarks>
        protected void Initialize()
        {
            m_strName = "";
            m_strUsername = "";
            m_strPasswordHashed = "";
            m_strNTL = "";
            m_strLLU = "";
            m_strRDB = "";
            m_strPC = "";
            m_strDS = "";
            m_strRO = "";
            m_blnValuesUpdated = true;
            ClearObjects();
        }

        /// <summary>
        /// Loads the values from the database for the first entry in the Select method of this Entity class
        /// </summary>
        /// <remarks></remarks>
        public override void Load()
        {
            m_objAccess.ExecuteSelect("SELECT * FROM tblVIPPayrolCompany WHERE ([VIPPayrolCompanyID] = " + this.VIPPayrolCompanyID + ")");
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
                m_intVIPPayrolCompanyID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "VIPPayrolCompanyID") ?? 0);
                m_strName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
                m_strUsername = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Username") ?? "");
                m_strPasswordHashed = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "PasswordHashed") ?? "");
                m_strNTL = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "NTL") ?? "");
                m_strLLU = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LLU") ?? "");
                m_strRDB = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "RDB") ?? "");
                m_strPC = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "PC") ?? "");
                m_strDS = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DS") ?? "");
                m_strRO = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "RO") ?? "");
                m_blnValuesUpdated = false;
            }
            else { throw new Exception("Index is Out of Bounds. You cannot populate this CVIPPayrolCompany with a record who's index is greater than the maximum rows in the DataTable from the Select."); }

            base.Load();
        }


        /// <summary>
        /// Creats a New Record in the Database with the loaded data for this object
        /// </summary>
        /// <remarks></remarks>
        protected override void Insert()
        {
            if (this.VIPPayrolCompanyID == 0) { m_intVIPPayrolCompanyID = m_objAccess.GetNextAvailableID("tblVIPPayrolCompany"); }
            if (this.VIPPayrolCompanyID > 0)
            {
                string strSQL = "INSERT INTO tblVIPPayrolCompany ([VIPPayrolCompanyID], [Name], [Username], [PasswordHashed], [NTL], [LLU], [RDB], [PC], [DS], [RO]) ";
                strSQL += "VALUES (" + m_intVIPPayrolCompanyID + ", '" + ENCD.Encode(m_strName) + "', '" + ENCD.Encode(m_strUsername) + "', '" + ENCD.Encode(m_strPasswordHashed) + "', '" + ENCD.Encode(m_strNTL) + "', '" + ENCD.Encode(m_strLLU) + "', '" + ENCD.Encode(m_strRDB) + "', '" + ENCD.Encode(m_strPC) + "', '" + ENCD.Encode(m_strDS) + "', '" + ENCD.Encode(m_strRO) + "')";
                m_objAccess.ExecuteInsert(strSQL);
                m_blnValuesUpdated = false;
            }
            else { throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CVIPPayrolCompany entry with not all Primary Keys set to greater than 0."); }

            base.Insert();
        }

        /// <summary>
        /// Updates the Database with the current objects values
        /// </summary>
        /// <remarks></remarks>
        protected override void Update()
        {
            string strSQL = "UPDATE tblVIPPayrolCompany SET [Name] = '" + ENCD.Encode(m_strName) + "', [Username] = '" + ENCD.Encode(m_strUsername) + "', [PasswordHashed] = '" + ENCD.Encode(m_strPasswordHashed) + "', [NTL] = '" + ENCD.Encode(m_strNTL) + "', [LLU] = '" + ENCD.Encode(m_strLLU) + "', [RDB] = '" + ENCD.Encode(m_strRDB) + "', [PC] = '" + ENCD.Encode(m_strPC) + "', [DS] = '" + ENCD.Encode(m_strDS) + "', [RO] = '" + ENCD.Encode(m_strRO) + "' WHERE ([VIPPayrolCompanyID] = " + this.VIPPayrolCompanyID + ")";
            m_objAccess.ExecuteUpdate(strSQL);
            m_blnValuesUpdated = false;

            base.Update();
        }


        public override void Delete()
        {
            DeleteRelated();
            m_objAccess.ExecuteDelete("DELETE FROM tblVIPPayrolCompany WHERE ([VIPPayrolCompanyID] = " + this.VIPPayrolCompanyID + ")");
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
                m_objAccess.ExecuteSelect("SELECT * FROM tblVIPPayrolCompany WHERE ([VIPPayrolCompanyID] = " + this.VIPPayrolCompanyID + ")");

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
            VIPPayrolCompanyID = 1,
            Name = 2,
            Username = 3,
            PasswordHashed = 4,
            NTL = 5,
            LLU = 6,
            RDB = 7,
            PC = 8,
            DS = 9,
            RO = 10,
        }
    }
}
