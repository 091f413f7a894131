/*
 * Fetches tblHoursRequiredInterval rows into CHoursRequiredInterval objects and keeps an
 * ID-to-position dictionary beside the list for Lookup. Filters and ordering accumulate as SQL
 * text inside the CAccess object through SetSelectSQL. Only Reload actually runs the query and
 * repopulates the list and the index, so changes made before it have no effect on the items.
 * Removing an item reindexes and then calls Delete on the object.
 */
using System;

namespace LANVATIA
{
    ///--------------------------------------------------------------------------------/ 
    /// <Description>
    /// A list to wrap a collection of CHoursRequiredInterval objects and access method.
    /// </Description>
    ///--------------------------------------------------------------------------------/ 
    public class CHoursRequiredIntervalList : System.Collections.Generic.List<CHoursRequiredInterval>
    {
        #region Private Variables
        /// <summary>
        /// Keeps the SELECT text between SetSelectSQL and Reload.
        /// </summary>
        private CAccess m_objAccess;
        /// <summary>
        /// One condition per AddFilter call, combined with AND.
        /// </summary>
        private System.Collections.Generic.List<string> m_strFilters;
        /// <summary>
        /// 0 stands for no ordering, which also suppresses DESC.
        /// </summary>
        private CHoursRequiredInterval.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
		/// <summary>
		/// Built by Reload and rebuilt by Remove. It maps each record ID to that record's position
		/// in the list, and Lookup depends on it.
		/// </summary>
		private System.Collections.Generic.Dictionary<int, int> m_dicIndex; //<FieldID, List Index>
        #endregion

        #region Properties
        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            // Takes effect on the items only after the next Reload.
            set { m_blnOrderDesc = value; SetSelectSQL(); }
        }
        public CHoursRequiredInterval.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set { m_eOrderBy = value; SetSelectSQL(); }
        }
        public System.Data.DataTable GetDataTable
        {
            // Served by CAccess. Reload(DataTable) bypasses it, so the two sources can hold
            // different rows.
            get { return m_objAccess.GetDataTable(); }
        }
        #endregion

        #region Constructors
        public CHoursRequiredIntervalList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new System.Collections.Generic.List<string>();
            m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// false defers the query, so filters can be set first and one Reload then fetches the
        /// filtered rows.
        /// </summary>
        public CHoursRequiredIntervalList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new System.Collections.Generic.List<string>();
            m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
            SetSelectSQL();
            if (blnReload) Reload();
        }

        /// <summary>
        /// Stores the caller's SQL without change. Adding a filter or changing the ordering later
        /// regenerates the default table query and discards it.
        /// </summary>
        public CHoursRequiredIntervalList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new System.Collections.Generic.List<string>();
            m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
            m_objAccess.SelectSQL = strSelectSQL;
            Reload();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Recomputes the full statement. With no filters and OrderBy unset it is just "SELECT *
        /// FROM [tblHoursRequiredInterval]". A set OrderBy with descending appends " ORDER BY
        /// [member] DESC".
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                m_objAccess.SelectSQL = "SELECT * FROM [tblHoursRequiredInterval] WHERE " + string.Join(" AND ", strFilters);
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblHoursRequiredInterval]";
            }
            if (m_eOrderBy != 0)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }
            // DESC is only meaningful after an ORDER BY, so both conditions are required.
            if (m_eOrderBy != 0 && m_blnOrderDesc) m_objAccess.SelectSQL += " DESC";
        }

        /// <summary>
        /// Supplies "" so IsNull and IsNotNull can be used without a value, and those cases ignore
        /// it.
        /// </summary>
        public void AddFilter(CHoursRequiredInterval.Fields objField, FieldComparer objCompareMethod)
        {
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        /// Encodes objValue by its runtime type and then adds the condition for the comparer.
        /// objValue cannot be null, because GetType would throw.
        /// </summary>
        public void AddFilter(CHoursRequiredInterval.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strComparer;

            // Exact type checks mean a long or enum value is not treated as a number and is quoted
            // as a string instead.
            if (objValue.GetType() == typeof(int)) strComparer = objValue.ToString();
            else if (objValue.GetType() == typeof(System.DateTime)) strComparer = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((System.DateTime)objValue));
            else if (objValue.GetType() == typeof(bool)) strComparer = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            else
            {
                // Embedded quotes are doubled: it's with EndsWith becomes '%it''s'.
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

            // Only string values get % wildcards, so bool true with StartsWith compares with LIKE
            // against CAccess's boolean text. A comparer with no case adds no filter.
            switch (objCompareMethod)
            {
                case FieldComparer.Equal:
                    m_strFilters.Add(objField + " = " + strComparer);
                    break;
                case FieldComparer.NotEqual:
                    m_strFilters.Add(objField + " != " + strComparer);
                    break;
                case FieldComparer.Greater:
                    // For example, int 8 gives "<member> > 8".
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

        public void Reload()
        {
            // The query runs before the list is cleared, so the old items are still present while
            // ExecuteSelect runs.
            m_objAccess.ExecuteSelect();
            this.Clear();
            m_dicIndex.Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (int intRowIndex = 0; intRowIndex < m_objAccess.RowCount; intRowIndex++)
                {
                    CHoursRequiredInterval objHoursRequiredInterval = new CHoursRequiredInterval();
                    objHoursRequiredInterval.Load(m_objAccess.GetDataTable(), intRowIndex);
                    this.Add(objHoursRequiredInterval);
                    // A repeated ID makes Dictionary.Add throw after the item has joined the list,
                    // and the remaining rows are not loaded.
                    m_dicIndex.Add(objHoursRequiredInterval.HoursRequiredIntervalID, intRowIndex);
                }
            }
        }

        /// <summary>
        /// Loads from a table the caller already has, and CAccess is left untouched.
        /// </summary>
        public void Reload(System.Data.DataTable dt)
        {
            this.Clear();
            m_dicIndex.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CHoursRequiredInterval objHoursRequiredInterval = new CHoursRequiredInterval();
                objHoursRequiredInterval.Load(dt, i);
                this.Add(objHoursRequiredInterval);
                m_dicIndex.Add(objHoursRequiredInterval.HoursRequiredIntervalID, i);
            }
        }

        /// <summary>
        /// Unknown IDs give a new default CHoursRequiredInterval, not null, and nothing is added to
        /// the list. Objects added through List.Add are not in the index until Reload.
        /// </summary>
        public CHoursRequiredInterval Lookup(int iID)
        {
            if(m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            else
            {
                return new CHoursRequiredInterval();
            }
        }

        public void Delete(int intHoursRequiredIntervalID)
        {
            Remove(intHoursRequiredIntervalID);
        }

        public void Remove(int intHoursRequiredIntervalID)
        {
            // The array copy keeps the enumeration valid while matches are removed. Every match is
            // removed.
            foreach (CHoursRequiredInterval objHoursRequiredInterval in this.ToArray())
            {
                if (objHoursRequiredInterval.HoursRequiredIntervalID == intHoursRequiredIntervalID)
                {
                    Remove(objHoursRequiredInterval);
                }
            }
        }

        /// <summary>
        /// Hides List.Remove. A call through the base type skips both the reindex and Delete.
        /// </summary>
        public void Remove(CHoursRequiredInterval objHoursRequiredInterval)
        {
            if (base.Remove(objHoursRequiredInterval))
            {
                // The index is recomputed before Delete, so it still matches the list if Delete
                // throws. IDs 3, 5, 8 at positions 0–2 become 3 and 8 at positions 0 and 1 after 5
                // is removed.
                m_dicIndex.Clear();
                // Assigning through the indexer means a repeated ID keeps its last position rather
                // than throwing.
                for (int i = 0; i < this.Count; i++) m_dicIndex[this[i].HoursRequiredIntervalID] = i;
                objHoursRequiredInterval.Delete();
            }
        }
        #endregion
    }
}
