using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace LANVATIA
{
    /// <summary>Raised by entities after a database action.</summary>
    public delegate void DataBaseEventHandler();

    /// <summary>How a list's AddFilter compares a field with a value.</summary>
    public enum FieldComparer
    {
        Equal,
        NotEqual,
        Greater,
        GreaterOrEqual,
        Smaller,
        SmallerOrEqual,
        IsNull,
        IsNotNull,
        StartsWith,
        EndsWith,
        Contains,
    }

    /// <summary>
    /// Runs SQL on the database named by db.txt in the program's folder (the connection string
    /// frmSetupDatabase writes). Each instance keeps the result of its last select.
    /// </summary>
    public class CAccess
    {
        private OleDbConnection m_objConnection;
        private DataTable m_dtResult = new DataTable();

        public CAccess()
        {
            SelectSQL = "";
        }

        /// <summary>The select run by ExecuteSelect()</summary>
        public string SelectSQL { get; set; }

        /// <summary>Rows of the last select</summary>
        public int RowCount
        {
            get { return m_dtResult.Rows.Count; }
        }

        /// <summary>The connection, made from db.txt on first use</summary>
        public OleDbConnection CONNECTION
        {
            get
            {
                if (m_objConnection == null)
                {
                    m_objConnection = new OleDbConnection(System.IO.File.ReadAllText(System.IO.Path.Combine(Application.StartupPath, "db.txt")).Trim());
                }
                return m_objConnection;
            }
        }

        #region Execute

        public void ExecuteSelect()
        {
            ExecuteSelect(SelectSQL);
        }

        public void ExecuteSelect(string strSQL)
        {
            DataTable dtResult = new DataTable();
            Run(strSQL, delegate (OleDbCommand cmd) { new OleDbDataAdapter(cmd).Fill(dtResult); });
            m_dtResult = dtResult;
        }

        public void ExecuteInsert(string strSQL)
        {
            ExecuteNonQuery(strSQL);
        }

        public void ExecuteUpdate(string strSQL)
        {
            ExecuteNonQuery(strSQL);
        }

        public void ExecuteDelete(string strSQL)
        {
            ExecuteNonQuery(strSQL);
        }

        public void ExecuteAlterTable(string strSQL)
        {
            ExecuteNonQuery(strSQL);
        }

        private void ExecuteNonQuery(string strSQL)
        {
            Run(strSQL, delegate (OleDbCommand cmd) { cmd.ExecuteNonQuery(); });
        }

        /// <summary>Opens the connection for one command and closes it again</summary>
        private void Run(string strSQL, Action<OleDbCommand> actCommand)
        {
            if (CONNECTION.State != ConnectionState.Open)
                CONNECTION.Open();
            try
            {
                using (OleDbCommand cmd = new OleDbCommand(strSQL, CONNECTION))
                {
                    actCommand(cmd);
                }
            }
            finally
            {
                CONNECTION.Close();
            }
        }

        #endregion

        #region Results

        public DataTable GetDataTable()
        {
            return m_dtResult;
        }

        public string GetCellValue(int intRow, string strColumn)
        {
            return m_dtResult.Rows[intRow][strColumn].ToString();
        }

        /// <summary>The raw cell, or null for DBNull</summary>
        public object GetCellValueObject(DataTable dt, int intRow, string strColumn)
        {
            object objValue = dt.Rows[intRow][strColumn];
            return objValue == DBNull.Value ? null : objValue;
        }

        /// <summary>Highest value of the table's first column (its key) plus one</summary>
        public int GetNextAvailableID(string strTable)
        {
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect("SELECT * FROM " + strTable + " WHERE 1 = 0");
            string strKey = objAccess.GetDataTable().Columns[0].ColumnName;
            objAccess.ExecuteSelect("SELECT MAX([" + strKey + "]) AS MaxID FROM " + strTable);
            return Convert.ToInt32(objAccess.GetCellValueObject(objAccess.GetDataTable(), 0, "MaxID") ?? 0) + 1;
        }

        #endregion

        #region SQL values

        public static string GetBooleanString(bool bln)
        {
            return bln ? "1" : "0";
        }

        /// <summary>A key of 0 means no link and is written as NULL</summary>
        public string GetForeignKeyString(int intID)
        {
            return intID == 0 ? "NULL" : intID.ToString();
        }

        /// <summary>Dates before SQL Server's datetime range become 1900/1/1, the "no date" value</summary>
        public DateTime GetValidDateTime(DateTime dt)
        {
            return dt < new DateTime(1753, 1, 1) ? new DateTime(1900, 1, 1) : dt;
        }

        public string GetValidDateTimeString(DateTime dt)
        {
            return GetValidDateTime(dt).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
