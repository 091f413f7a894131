/*
 * Loads rows of tblExportRounding into a list of CExportRounding objects through a private CAccess
 * whose SelectSQL is built from AND-joined filters and an optional sort column. The constructors
 * set up the query and by default call Reload, which runs it, makes one item per row and fills the
 * ID index that Lookup reads. Setting OrderBy or OrderByDescending, or adding a filter, only
 * rewrites the SQL, so Reload must follow to refresh the items. Removing items by ID or by object
 * also deletes their database rows.
 */
using System;

namespace LANVATIA
{
    ///--------------------------------------------------------------------------------/ 
    /// <Description>
    /// A list to wrap a collection of CExportRounding objects and access method.
    /// </Description>
    ///--------------------------------------------------------------------------------/ 
    public class CExportRoundingList : System.Collections.Generic.List<CExportRounding>
    {
        #region Private Variables
        /// <summary>
        /// Owns SelectSQL and the last select result that GetDataTable returns.
        /// </summary>
        private CAccess m_objAccess;
        /// <summary>
        /// Conditions only grow, because no method in this list removes one.
        /// </summary>
        private System.Collections.Generic.List<string> m_strFilters;
        private CExportRounding.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
		/// <summary>
		/// Built by Reload and rebuilt by Remove. It maps each rounding ID to its list position, and
		/// Lookup depends on it.
		/// </summary>
		private System.Collections.Generic.Dictionary<int, int> m_dicIndex; //<FieldID, List Index>
        #endregion

        #region Properties
        /// <summary>
        /// DESC is added only while OrderBy is not the zero value.
        /// </summary>
        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            set { m_blnOrderDesc = value; SetSelectSQL(); }
        }
        public CExportRounding.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set { m_eOrderBy = value; SetSelectSQL(); }
        }
        public System.Data.DataTable GetDataTable
        {
            get { return m_objAccess.GetDataTable(); }
        }
        #endregion

        #region Constructors
        public CExportRoundingList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new System.Collections.Generic.List<string>();
            m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Passing false leaves the list empty until Reload is called.
        /// </summary>
        public CExportRoundingList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new System.Collections.Generic.List<string>();
            m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
            SetSelectSQL();
            if (blnReload) Reload();
        }

        /// <summary>
        /// The custom SQL is kept until a sort or filter change regenerates the table query and
        /// discards it.
        /// </summary>
        public CExportRoundingList(string strSelectSQL)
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
        /// Example: one filter X = 3 with OrderBy F gives SELECT * FROM [tblExportRounding] WHERE X
        /// = 3 ORDER BY [F]. The sort field's enum name is used as the column name.
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportRounding] WHERE " + string.Join(" AND ", strFilters);
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportRounding]";
            }
            // A zero enum value means no ordering, which also suppresses DESC.
            if (m_eOrderBy != 0)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }
            if (m_blnOrderDesc && m_eOrderBy != 0) m_objAccess.SelectSQL += " DESC";
        }

        /// <summary>
        /// For IsNull and IsNotNull, where the empty-string value is never written into the
        /// condition.
        /// </summary>
        public void AddFilter(CExportRounding.Fields objField, FieldComparer objCompareMethod)
        {
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        /// objValue cannot be null, because GetType is called on it. Example: a DateTime before
        /// 1753 with Equal becomes F = '1900-01-01 00:00:00', true becomes F = 1, and 12 becomes F
        /// = 12.
        /// </summary>
        public void AddFilter(CExportRounding.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strComparer;

            if (objValue.GetType() == typeof(int)) strComparer = objValue.ToString();
            else if (objValue.GetType() == typeof(System.DateTime)) strComparer = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((System.DateTime)objValue));
            else if (objValue.GetType() == typeof(bool)) strComparer = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            else
            {
                // Single quotes are doubled here. LIKE wildcards are added only on this text path,
                // so StartsWith with 5 gives F LIKE 5 with no %.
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

            // An unlisted comparer adds no condition, though SelectSQL is still rebuilt
            // afterwards.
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
        /// The select runs first, so if it fails the current items and index are kept. Index values
        /// equal list positions because the list starts empty.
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
                    CExportRounding objExportRounding = new CExportRounding();
                    objExportRounding.Load(m_objAccess.GetDataTable(), intRowIndex);
                    this.Add(objExportRounding);
                    m_dicIndex.Add(objExportRounding.ExportRoundingID, intRowIndex);
                }
            }
        }

        /// <summary>
        /// Takes rows from dt without touching CAccess, so GetDataTable keeps showing the last
        /// select. A repeated ExportRoundingID makes Dictionary.Add throw with only the earlier
        /// rows loaded.
        /// </summary>
        public void Reload(System.Data.DataTable dt)
        {
            this.Clear();
            m_dicIndex.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CExportRounding objExportRounding = new CExportRounding();
                objExportRounding.Load(dt, i);
                this.Add(objExportRounding);
                m_dicIndex.Add(objExportRounding.ExportRoundingID, i);
            }
        }

        /// <summary>
        /// Returns a new, unsaved CExportRounding instead of null for an ID that is not indexed.
        /// </summary>
        public CExportRounding Lookup(int iID)
        {
            if(m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            else
            {
                return new CExportRounding();
            }
        }

        public void Delete(int intExportRoundingID)
        {
            Remove(intExportRoundingID);
        }

        /// <summary>
        /// Walks a ToArray copy so that removals don't disturb the loop. Every matching item is
        /// removed and its row deleted.
        /// </summary>
        public void Remove(int intExportRoundingID)
        {
            foreach (CExportRounding objExportRounding in this.ToArray())
            {
                if (objExportRounding.ExportRoundingID == intExportRoundingID)
                {
                    Remove(objExportRounding);
                }
            }
        }

        /// <summary>
        /// This hides List.Remove, so a call through a List&lt;CExportRounding&gt; reference
        /// removes the item without reindexing or deleting its row.
        /// </summary>
        public void Remove(CExportRounding objExportRounding)
        {
            if (base.Remove(objExportRounding))
            {
                // The index is rebuilt because later positions shift down. The row is deleted only
                // if the item was found in the list.
                m_dicIndex.Clear();
                for (int i = 0; i < Count; i++) m_dicIndex[this[i].ExportRoundingID] = i;
                objExportRounding.Delete();
            }
        }
        #endregion
    }
}
