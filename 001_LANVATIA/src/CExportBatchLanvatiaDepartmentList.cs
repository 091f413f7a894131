/*
 * Builds and keeps an in-memory list of tblExportBatchLanvatiaDepartment records read through a
 * CAccess query. The SELECT text is rebuilt by SetSelectSQL whenever filters, the ID filter or the
 * sort change. The new text only takes effect on the next Reload, which re-runs the query and
 * rebuilds both the list and an ID-to-position index. Lookup uses that index. Remove uses it too,
 * and keeps it in step while also deleting the removed record from the database.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace LANVATIA
{
    public class CExportBatchLanvatiaDepartmentList : List<CExportBatchLanvatiaDepartment>
    {
        /// <summary>
        /// Owns the query text and the result table of the last select; GetDataTable exposes that
        /// table.
        /// </summary>
        private CAccess m_objAccess;
        /// <summary>
        /// SQL condition fragments built by AddFilter and joined with AND; when any exist, the ID
        /// filter is ignored.
        /// </summary>
        private List<String> m_strFilters;
        /// <summary>
        /// Maps ExportBatchLanvatiaDepartmentID to its position in this list; Reload and Remove
        /// rebuild it so positions stay accurate.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;
        private CExportBatchLanvatiaDepartment.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// -1 means no ID filter; any value of 0 or more adds "WHERE &lt;FilterBy&gt;ID = n".
        /// </summary>
        private int m_intID;
        private FilterBy m_eFilterBy;

        public enum FilterBy : int
        {
            ExportBatch,
            LanvatiaDepartment
        }

        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            set 
            { 
                m_blnOrderDesc = value;
                // The new order only applies after the next Reload.
                SetSelectSQL();
            }
        }

        public CExportBatchLanvatiaDepartment.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set 
            { 
                m_eOrderBy = value;
                SetSelectSQL();
            }
        }

        public int GetID { get { return m_intID; } }

        public FilterBy GetFilterBy 
        { 
            get { return m_eFilterBy; } 
        }

        public DataTable GetDataTable
        {
            get { return m_objAccess.GetDataTable(); }
        }

        #region Constructors
        public CExportBatchLanvatiaDepartmentList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<String>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;
            SetSelectSQL();
            Reload();
        }

        public CExportBatchLanvatiaDepartmentList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<String>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;
            SetSelectSQL();
            if (blnReload) { Reload(); }
        }

        /// <summary>
        /// This constructor uses the given SQL as is; setting OrderBy, OrderByDescending or adding
        /// a filter later calls SetSelectSQL and replaces it.
        /// </summary>
        public CExportBatchLanvatiaDepartmentList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<String>();
            m_dicIndex = new Dictionary<int, int>();
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            Reload();
        }

        public CExportBatchLanvatiaDepartmentList(FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<String>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            SetSelectSQL();
            Reload();
        }
        #endregion

        /// <summary>
        /// Precedence is filters first, then the ID filter, then the whole table. For example,
        /// FilterBy.ExportBatch with ID 5 and no filters gives "SELECT * FROM
        /// [tblExportBatchLanvatiaDepartment] WHERE ExportBatchID = 5", plus " ORDER BY [field]"
        /// and " DESC" if a sort field is set.
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchLanvatiaDepartment] WHERE " + String.Join(" AND ", strFilters);
            }
            else if (m_intID > -1) { m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchLanvatiaDepartment] WHERE " + m_eFilterBy.ToString() + "ID = " + m_intID; }
            else { m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchLanvatiaDepartment]"; }

            if (m_eOrderBy != CExportBatchLanvatiaDepartment.Fields.None) { m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy.ToString() + "]"; }
            // DESC is only appended when a sort field exists, so OrderByDescending alone changes
            // nothing.
            if (m_blnOrderDesc && m_eOrderBy != CExportBatchLanvatiaDepartment.Fields.None) { m_objAccess.SelectSQL += " DESC"; }
        }

        public void AddFilter(CExportBatchLanvatiaDepartment.Fields objField, FieldComparer objCompareMethod)
        {
            // An empty string takes the string path below, which is harmless for IsNull and
            // IsNotNull since those never use the value.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        /// Appends one condition, named by the field's enum name, and rebuilds the SELECT; the list
        /// is not refreshed until Reload.
        /// </summary>
        public void AddFilter(CExportBatchLanvatiaDepartment.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;

            // Int32 values go in unquoted; DateTime and Boolean are formatted by CAccess; any
            // other type is treated as text.
            if (objValue.GetType() == typeof(Int32)) { strValue = objValue.ToString(); }
            else if (objValue.GetType() == typeof(DateTime)) { strValue = String.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue)); }
            else if (objValue.GetType() == typeof(Boolean)) { strValue = String.Format("{0}", CAccess.GetBooleanString((bool)objValue)); }
            else
            {
                // Single quotes are doubled for SQL text, and LIKE wildcards are added per
                // comparer; for example Contains with O'Neil gives '%O''Neil%'.
                string strEscaped = objValue.ToString().Replace("'", "''");
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        strValue = String.Format("'{0}%'", strEscaped);
                        break;
                    case FieldComparer.EndsWith:
                        strValue = String.Format("'%{0}'", strEscaped);
                        break;
                    case FieldComparer.Contains:
                        strValue = String.Format("'%{0}%'", strEscaped);
                        break;
                    default:
                        strValue = String.Format("'{0}'", strEscaped);
                        break;
                }
            }

            switch (objCompareMethod)
            {
                case FieldComparer.Equal:
                    m_strFilters.Add(objField + " = " + strValue);
                    break;
                case FieldComparer.NotEqual:
                    m_strFilters.Add(objField + " != " + strValue);
                    break;
                case FieldComparer.Greater:
                    m_strFilters.Add(objField + " > " + strValue);
                    break;
                case FieldComparer.GreaterOrEqual:
                    m_strFilters.Add(objField + " >= " + strValue);
                    break;
                case FieldComparer.Smaller:
                    m_strFilters.Add(objField + " < " + strValue);
                    break;
                case FieldComparer.SmallerOrEqual:
                    m_strFilters.Add(objField + " <= " + strValue);
                    break;
                case FieldComparer.IsNull:
                    m_strFilters.Add(objField + " IS NULL");
                    break;
                case FieldComparer.IsNotNull:
                    m_strFilters.Add(objField + " IS NOT NULL");
                    break;
                case FieldComparer.StartsWith:
                    m_strFilters.Add(objField + " LIKE " + strValue);
                    break;
                case FieldComparer.EndsWith:
                    m_strFilters.Add(objField + " LIKE " + strValue);
                    break;
                case FieldComparer.Contains:
                    m_strFilters.Add(objField + " LIKE " + strValue);
                    break;
            }
            SetSelectSQL();
        }

        /// <summary>
        /// Runs the current SELECT, then replaces the list contents and the index with one object
        /// per returned row, in row order.
        /// </summary>
        public void Reload()
        {
            m_objAccess.ExecuteSelect();
            Clear();
            m_dicIndex.Clear();
            if (m_objAccess.RowCount > 0)
            {

                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CExportBatchLanvatiaDepartment objExportBatchLanvatiaDepartment = new CExportBatchLanvatiaDepartment();
                    objExportBatchLanvatiaDepartment.Load(m_objAccess.GetDataTable(), i);
                    this.Add(objExportBatchLanvatiaDepartment);
                    // Dictionary.Add throws if two rows share the same ID.
                    m_dicIndex.Add(objExportBatchLanvatiaDepartment.ExportBatchLanvatiaDepartmentID, i);
                }
            }
        }

        /// <summary>
        /// Fills the list from a table the caller supplies without querying; the CAccess query and
        /// GetDataTable are left unchanged.
        /// </summary>
        public void Reload(DataTable dt)
        {
            Clear();
            m_dicIndex.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CExportBatchLanvatiaDepartment objExportBatchLanvatiaDepartment = new CExportBatchLanvatiaDepartment();
                objExportBatchLanvatiaDepartment.Load(dt, i);
                Add(objExportBatchLanvatiaDepartment);
                m_dicIndex.Add(objExportBatchLanvatiaDepartment.ExportBatchLanvatiaDepartmentID, i);
            }
        }

        public CExportBatchLanvatiaDepartment Lookup(int iID)
        {
            if (m_dicIndex.ContainsKey(iID)) { return this[m_dicIndex[iID]]; }
            // The fallback object is not added to the list or the index.
            return new CExportBatchLanvatiaDepartment();  // Returns an empty record that is the same as a new table in the Database where ID is 0
        }

        public void Delete(int intExportBatchLanvatiaDepartmentID)
        {
            this.Remove(intExportBatchLanvatiaDepartmentID);
        }

        public void Remove(int intExportBatchLanvatiaDepartmentID)
        {
            foreach (CExportBatchLanvatiaDepartment objExportBatchLanvatiaDepartment in this)
            {
                if (objExportBatchLanvatiaDepartment.ExportBatchLanvatiaDepartmentID == intExportBatchLanvatiaDepartmentID)
                {
                    Remove(objExportBatchLanvatiaDepartment);
                    // The break is required: Remove changes this list, and continuing the foreach
                    // would throw. Only the first matching record is removed.
                    break;
                }
            }

        }


        /// <summary>
        /// Hides List.Remove, so calls through a List&lt;CExportBatchLanvatiaDepartment&gt;
        /// reference reach the base method and skip the index rebuild and the database delete.
        /// </summary>
        public new void Remove(CExportBatchLanvatiaDepartment objExportBatchLanvatiaDepartment)
        {
            if (base.Remove(objExportBatchLanvatiaDepartment))
            {
                m_dicIndex.Clear();
                // Every item after the removed one shifts down one place, so the whole index is
                // rebuilt.
                for (int i = 0; i < Count; i++) { m_dicIndex[this[i].ExportBatchLanvatiaDepartmentID] = i; }
                // Runs only when the object was in this list, and deletes its database record as
                // well.
                objExportBatchLanvatiaDepartment.Delete();
            }
        }


    }
}
