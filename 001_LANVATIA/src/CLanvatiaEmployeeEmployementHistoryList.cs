/*
 * Reads rows of tblLanvatiaEmployeeEmployementHistory into a list of
 * CLanvatiaEmployeeEmployementHistory objects and calls each removed item's Delete. A constructor
 * creates the CAccess and either builds the SELECT from the filter state through SetSelectSQL or
 * takes caller SQL as given. Reload then runs that query, loads one object per row and records
 * each item's history ID against its list position in m_dicIndex. AddFilter and the order
 * properties only rewrite the SELECT, so the list changes on the next Reload. Lookup reads through
 * the index, and Remove rebuilds it so positions stay correct.
 */
using System;

namespace LANVATIA
{
    ///--------------------------------------------------------------------------------/ 
    /// <Description>
    /// A list to wrap a collection of CLanvatiaEmployeeEmployementHistory objects and access method.
    /// </Description>
    ///--------------------------------------------------------------------------------/ 
    public class CLanvatiaEmployeeEmployementHistoryList : System.Collections.Generic.List<CLanvatiaEmployeeEmployementHistory>
    {
        #region Private Variables
        /// <summary>
        /// Holds the current SELECT text and the result of the last query; Reload and GetDataTable
        /// both read that result.
        /// </summary>
        private CAccess m_objAccess;
        /// <summary>
        /// Clauses are joined with AND. Once any exist they replace the ID filter entirely, and no
        /// member here removes them.
        /// </summary>
        private System.Collections.Generic.List<string> m_strFilters;
        private CLanvatiaEmployeeEmployementHistory.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
		/// <summary>
		/// Built by Reload and rebuilt by Remove. It maps each history ID to its list position, and
		/// Lookup depends on it.
		/// </summary>
		private System.Collections.Generic.Dictionary<int, int> m_dicIndex; //<FieldID, List Index>
        /// <summary>
        /// -1 means no ID filter. Only the FilterBy constructor sets another value.
        /// </summary>
        private int m_intID;
        private FilterBy m_eFilterBy;
        /// <summary>
        /// The member name plus "ID" forms the filtered column. For example, LanvatiaEmployee gives
        /// LanvatiaEmployeeID.
        /// </summary>
        public enum FilterBy
        {
            LanvatiaEmployee
        }
        #endregion

        #region Properties
        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            set { m_blnOrderDesc = value; SetSelectSQL(); }
        }
        public CLanvatiaEmployeeEmployementHistory.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set { m_eOrderBy = value; SetSelectSQL(); }
        }
        public int GetID
        {
            get { return m_intID; }
        }
        /// <summary>
        /// Defaults to LanvatiaEmployee when no FilterBy was given. It has meaning only when
        /// GetID is above -1.
        /// </summary>
        public FilterBy GetFilterBy
        {
            get { return m_eFilterBy; }
        }
        public System.Data.DataTable GetDataTable
        {
            get { return m_objAccess.GetDataTable(); }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Queries the whole table at once, since neither filters nor an ID are set yet.
        /// </summary>
        public CLanvatiaEmployeeEmployementHistoryList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new System.Collections.Generic.List<string>();
            m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
            m_intID = -1;
            SetSelectSQL();
            Reload();
        }
        /// <summary>
        /// With false the list stays empty until Reload is called, so filters and order can be set
        /// first without a wasted query.
        /// </summary>
        public CLanvatiaEmployeeEmployementHistoryList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new System.Collections.Generic.List<string>();
            m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
            m_intID = -1;
            SetSelectSQL();
            if (blnReload) Reload();
        }

        /// <summary>
        /// The given SQL is used untouched, but any later AddFilter or OrderBy or OrderByDescending
        /// change calls SetSelectSQL and overwrites it.
        /// </summary>
        public CLanvatiaEmployeeEmployementHistoryList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new System.Collections.Generic.List<string>();
            m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            Reload();
        }

        /// <summary>
        /// Loads only the history of one employee. An ID of 0 or above filters,
        /// while -1 or below loads all.
        /// </summary>
        public CLanvatiaEmployeeEmployementHistoryList(FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new System.Collections.Generic.List<string>();
            m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            SetSelectSQL();
            Reload();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Chooses the WHERE part in order of precedence: added filters, then the ID filter, then
        /// all rows. Ordering is appended after that.
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaEmployeeEmployementHistory] WHERE " + string.Join(" AND ", strFilters);
            }
            else if (m_intID > -1)
            {
                // For example, LanvatiaEmployee and 42 give "WHERE LanvatiaEmployeeID = 42".
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaEmployeeEmployementHistory] WHERE " + m_eFilterBy + "ID = " + m_intID;
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaEmployeeEmployementHistory]";
            }
            // An order field whose value is 0 adds no ORDER BY. Setting OrderByDescending alone
            // therefore does nothing. With an order field set, the query gains " ORDER BY [field]
            // DESC".
            if (m_eOrderBy != 0)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }
            if (m_blnOrderDesc && m_eOrderBy != 0) m_objAccess.SelectSQL += " DESC";
        }

        /// <summary>
        /// Passes an empty string, which only IsNull and IsNotNull ignore. Equal through this
        /// overload gives "field = ''".
        /// </summary>
        public void AddFilter(CLanvatiaEmployeeEmployementHistory.Fields objField, FieldComparer objCompareMethod)
        {
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        /// A null objValue throws at GetType. An int is written bare, a DateTime is quoted after
        /// GetValidDateTimeString, and a bool goes through GetBooleanString. Any other value is
        /// turned to text with each quote doubled.
        /// </summary>
        public void AddFilter(CLanvatiaEmployeeEmployementHistory.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strComparer;

            if (objValue.GetType() == typeof(int)) strComparer = objValue.ToString();
            else if (objValue.GetType() == typeof(System.DateTime)) strComparer = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((System.DateTime)objValue));
            else if (objValue.GetType() == typeof(bool)) strComparer = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            else
            {
                // For example, "O'Neil" with StartsWith becomes 'O''Neil%'. LIKE wildcards are
                // added only on this path, so an int used with Contains gives "field LIKE 5".
                string strValue = string.Format("{0}", objValue).Replace("'", "''");
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        strComparer = string.Format("'{0}%'", strValue);
                        break;
                    case FieldComparer.EndsWith:
                        strComparer = string.Format("'%{0}'", strValue);
                        break;
                    case FieldComparer.Contains:
                        strComparer = string.Format("'%{0}%'", strValue);
                        break;
                    default:
                        strComparer = string.Format("'{0}'", strValue);
                        break;
                }
            }

            // The enum member name is written as the column name, unbracketed. A comparer not
            // listed here adds no clause, but SetSelectSQL still runs.
            switch (objCompareMethod)
            {
                case FieldComparer.Equal:
                    m_strFilters.Add(objField + " = " + strComparer);
                    break;
                case FieldComparer.NotEqual:
                    m_strFilters.Add(objField + " != " + strComparer);
                    break;
                case FieldComparer.Greater:
                    m_strFilters.Add(objField + " > " + strComparer);
                    break;
                case FieldComparer.GreaterOrEqual:
                    m_strFilters.Add(objField + " >= " + strComparer);
                    break;
                case FieldComparer.Smaller:
                    m_strFilters.Add(objField + " < " + strComparer);
                    break;
                case FieldComparer.SmallerOrEqual:
                    m_strFilters.Add(objField + " <= " + strComparer);
                    break;
                case FieldComparer.IsNull:
                    m_strFilters.Add(objField + " IS NULL");
                    break;
                case FieldComparer.IsNotNull:
                    m_strFilters.Add(objField + " IS NOT NULL");
                    break;
                case FieldComparer.StartsWith:
                    m_strFilters.Add(objField + " LIKE " + strComparer);
                    break;
                case FieldComparer.EndsWith:
                    m_strFilters.Add(objField + " LIKE " + strComparer);
                    break;
                case FieldComparer.Contains:
                    m_strFilters.Add(objField + " LIKE " + strComparer);
                    break;
            }
            SetSelectSQL();
        }

        /// <summary>
        /// The list and index are cleared together, so each row number equals the item's list
        /// position and the index stays in step. If two rows share a history ID, Dictionary.Add
        /// throws and the rows already added stay in the list.
        /// </summary>
        public void Reload()
        {
            m_objAccess.ExecuteSelect();
            this.Clear();
            m_dicIndex.Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (int intRowIndex = 0; intRowIndex < m_objAccess.RowCount; intRowIndex++)
                {
                    CLanvatiaEmployeeEmployementHistory objLanvatiaEmployeeEmployementHistory = new CLanvatiaEmployeeEmployementHistory();
                    objLanvatiaEmployeeEmployementHistory.Load(m_objAccess.GetDataTable(), intRowIndex);
                    this.Add(objLanvatiaEmployeeEmployementHistory);
                    m_dicIndex.Add(objLanvatiaEmployeeEmployementHistory.LanvatiaEmployeeEmployementHistoryID, intRowIndex);
                }
            }
        }

        /// <summary>
        /// Fills from the caller's table and leaves SelectSQL alone, so GetDataTable still returns
        /// the last query's result and not dt. The table must have the columns the item's Load
        /// reads.
        /// </summary>
        public void Reload(System.Data.DataTable dt)
        {
            this.Clear();
            m_dicIndex.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CLanvatiaEmployeeEmployementHistory objLanvatiaEmployeeEmployementHistory = new CLanvatiaEmployeeEmployementHistory();
                objLanvatiaEmployeeEmployementHistory.Load(dt, i);
                this.Add(objLanvatiaEmployeeEmployementHistory);
                m_dicIndex.Add(objLanvatiaEmployeeEmployementHistory.LanvatiaEmployeeEmployementHistoryID, i);
            }
        }

        /// <summary>
        /// A missing ID returns a new blank object that is not in the list, never null. Callers
        /// cannot use a null check to detect a miss.
        /// </summary>
        public CLanvatiaEmployeeEmployementHistory Lookup(int iID)
        {
            if(m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            else
            {
                return new CLanvatiaEmployeeEmployementHistory();
            }
        }

        public void Delete(int intLanvatiaEmployeeEmployementHistoryID)
        {
            Remove(intLanvatiaEmployeeEmployementHistoryID);
        }

        public void Remove(int intLanvatiaEmployeeEmployementHistoryID)
        {
            // Loops over a ToArray snapshot, so removing items does not break the enumeration.
            // Every item with a matching ID is removed.
            foreach (CLanvatiaEmployeeEmployementHistory objLanvatiaEmployeeEmployementHistory in this.ToArray())
            {
                if (objLanvatiaEmployeeEmployementHistory.LanvatiaEmployeeEmployementHistoryID == intLanvatiaEmployeeEmployementHistoryID)
                {
                    Remove(objLanvatiaEmployeeEmployementHistory);
                }
            }
        }

        public void Remove(CLanvatiaEmployeeEmployementHistory objLanvatiaEmployeeEmployementHistory)
        {
            // The item's Delete is called only when the item was actually in this list.
            if (base.Remove(objLanvatiaEmployeeEmployementHistory))
            {
                // Removal shifts later items down by one, so the index is rebuilt. Removing
                // position 1 of 3 moves the ID stored at 2 to 1.
                m_dicIndex.Clear();
                // The indexer assignment overwrites a repeated ID instead of throwing as Add
                // would.
                for (int i = 0; i < Count; i++) m_dicIndex[this[i].LanvatiaEmployeeEmployementHistoryID] = i;
                objLanvatiaEmployeeEmployementHistory.Delete();
            }
        }
        #endregion
    }
}
