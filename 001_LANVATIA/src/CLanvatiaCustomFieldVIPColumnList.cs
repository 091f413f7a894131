/*
 * Keeps a list of CLanvatiaCustomFieldVIPColumn entities built from the SELECT text held by a
 * CAccess object. Callers can narrow the query with filters or an owner ID and can set its
 * ordering. SetSelectSQL rebuilds the query text whenever one of these settings changes, but the
 * list contents change only when Reload is called. Reload fills the list row by row and records
 * each entity's position by ID, which Lookup reads and Remove rebuilds. Removing an entity also
 * calls that entity's own Delete.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace LANVATIA
{
    /// <summary>
    /// Entities loaded from tblLanvatiaCustomFieldVIPColumn. m_dicIndex maps each entity ID to its
    /// position in the list and is rebuilt by each Reload.
    /// </summary>
    public class CLanvatiaCustomFieldVIPColumnList : List<CLanvatiaCustomFieldVIPColumn>
    {
        private CAccess m_objAccess;
        private List<string> m_strFilters;
        private CLanvatiaCustomFieldVIPColumn.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        private Dictionary<int, int> m_dicIndex;
        /// <summary>
        /// -1 means no ID filter. SetSelectSQL uses the ID only when it is above -1 and no
        /// AddFilter filters exist.
        /// </summary>
        private int m_intID;
        private FilterBy m_eFilterBy;

        /// <summary>
        /// The member name is put in front of "ID" to form the column name, so FilterBy.VIPColumn
        /// with ID 7 produces "WHERE VIPColumnID = 7".
        /// </summary>
        public enum FilterBy
        {
            VIPPayrolCompany = 0,
            VIPColumn = 1,
            LanvatiaCustomField = 2,
        }

        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            set { m_blnOrderDesc = value; this.SetSelectSQL(); }
        }

        public CLanvatiaCustomFieldVIPColumn.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set { m_eOrderBy = value; this.SetSelectSQL(); }
        }

        public int GetID
        {
            get { return m_intID; }
        }

        public FilterBy GetFilterBy
        {
            get { return m_eFilterBy; }
        }

        /// <summary>
        /// Returns the table from the last select run by m_objAccess, not a table passed to
        /// Reload(DataTable).
        /// </summary>
        public DataTable GetDataTable
        {
            get { return m_objAccess.GetDataTable(); }
        }

        public CLanvatiaCustomFieldVIPColumnList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;
            this.SetSelectSQL();
            this.Reload();
        }

        public CLanvatiaCustomFieldVIPColumnList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;
            this.SetSelectSQL();
            if (blnReload)
            {
                Reload();
            }
        }

        /// <summary>
        /// The given SQL is used as is, because SetSelectSQL is not called here. A later OrderBy,
        /// OrderByDescending or AddFilter call replaces it with a query built from this list's own
        /// settings.
        /// </summary>
        public CLanvatiaCustomFieldVIPColumnList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            this.Reload();
        }

        public CLanvatiaCustomFieldVIPColumnList(FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            this.SetSelectSQL();
            this.Reload();
        }

        /// <summary>
        /// Precedence is AddFilter filters first, then the ID filter, then all rows, so once any
        /// filter exists the ID filter is dropped. Filters are joined with AND, for example "WHERE
        /// A = 1 AND B IS NULL".
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] strFiltersArray = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFiltersArray);
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaCustomFieldVIPColumn] WHERE " + string.Join(" AND ", strFiltersArray);
            }
            else if (m_intID > -1)
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaCustomFieldVIPColumn] WHERE " + this.GetFilterBy + "ID = " + m_intID;
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaCustomFieldVIPColumn]";
            }
            // Field value 0 means no ordering, and DESC is appended only when an order field is
            // set. The enum name is placed in brackets, giving " ORDER BY [FieldName] DESC".
            if (m_eOrderBy != 0)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }
            if (m_blnOrderDesc && m_eOrderBy != 0)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        /// <summary>
        /// The empty string goes through the string branch of the other overload. For IsNull and
        /// IsNotNull the value is not used.
        /// </summary>
        public void AddFilter(CLanvatiaCustomFieldVIPColumn.Fields objField, FieldComparer objCompareMethod)
        {
            this.AddFilter(objField, objCompareMethod, "");
            this.SetSelectSQL();
        }

        /// <summary>
        /// The value's runtime type decides its formatting. Int32 is left unquoted, DateTime is
        /// quoted around CAccess's date string, Boolean uses CAccess.GetBooleanString, and anything
        /// else is quoted text. A null objValue throws at GetType.
        /// </summary>
        public void AddFilter(CLanvatiaCustomFieldVIPColumn.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;
            if (objValue.GetType() == typeof(Int32))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strValue = String.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(Boolean))
            {
                strValue = String.Format("{0}", CAccess.GetBooleanString((Boolean)objValue));
            }
            else
            {
                // Single quotes are doubled so the text stays inside one SQL string literal, and
                // wildcards are added by comparer. For example, Contains with ab'c gives
                // '%ab''c%'.
                string strSafeValue = objValue.ToString().Replace("'", "''");
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        strValue = String.Format("'{0}%'", strSafeValue);
                        break;
                    case FieldComparer.EndsWith:
                        strValue = String.Format("'%{0}'", strSafeValue);
                        break;
                    case FieldComparer.Contains:
                        strValue = String.Format("'%{0}%'", strSafeValue);
                        break;
                    default:
                        strValue = String.Format("'{0}'", strSafeValue);
                        break;
                }
            }
            // Each call adds one more condition, and none are removed, so filters accumulate
            // across calls.
            switch (objCompareMethod)
            {
                case FieldComparer.Equal: m_strFilters.Add(objField + " = " + strValue); break;
                case FieldComparer.NotEqual: m_strFilters.Add(objField + " != " + strValue); break;
                case FieldComparer.Greater: m_strFilters.Add(objField + " > " + strValue); break;
                case FieldComparer.GreaterOrEqual: m_strFilters.Add(objField + " >= " + strValue); break;
                case FieldComparer.Smaller: m_strFilters.Add(objField + " < " + strValue); break;
                case FieldComparer.SmallerOrEqual: m_strFilters.Add(objField + " <= " + strValue); break;
                case FieldComparer.IsNull: m_strFilters.Add(objField + " IS NULL"); break;
                case FieldComparer.IsNotNull: m_strFilters.Add(objField + " IS NOT NULL"); break;
                case FieldComparer.StartsWith: m_strFilters.Add(objField + " LIKE " + strValue); break;
                case FieldComparer.EndsWith: m_strFilters.Add(objField + " LIKE " + strValue); break;
                case FieldComparer.Contains: m_strFilters.Add(objField + " LIKE " + strValue); break;
            }
            this.SetSelectSQL();
        }

        public void Reload()
        {
            // The query runs before the list is cleared, and positions start at 0 after the clear,
            // so each dictionary value matches the entity's index in the list.
            m_objAccess.ExecuteSelect();
            this.Clear();
            m_dicIndex.Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CLanvatiaCustomFieldVIPColumn objCLanvatiaCustomFieldVIPColumn = new CLanvatiaCustomFieldVIPColumn();
                    objCLanvatiaCustomFieldVIPColumn.Load(m_objAccess.GetDataTable(), i);
                    this.Add(objCLanvatiaCustomFieldVIPColumn);
                    // Dictionary.Add throws if two rows share an ID, leaving the list filled only
                    // up to that row.
                    m_dicIndex.Add(objCLanvatiaCustomFieldVIPColumn.LanvatiaCustomFieldVIPColumnID, i);
                }
            }
        }

        /// <summary>
        /// Loads from a table the caller supplies without running any query. The stored SELECT and
        /// GetDataTable are unaffected.
        /// </summary>
        public void Reload(DataTable dt)
        {
            this.Clear();
            m_dicIndex.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CLanvatiaCustomFieldVIPColumn objCLanvatiaCustomFieldVIPColumn = new CLanvatiaCustomFieldVIPColumn();
                objCLanvatiaCustomFieldVIPColumn.Load(dt, i);
                this.Add(objCLanvatiaCustomFieldVIPColumn);
                m_dicIndex.Add(objCLanvatiaCustomFieldVIPColumn.LanvatiaCustomFieldVIPColumnID, i);
            }
        }

        public CLanvatiaCustomFieldVIPColumn Lookup(int iID)
        {
            // An unknown ID returns a new, unloaded entity rather than null. That entity is not
            // added to the list.
            return (m_dicIndex.ContainsKey(iID)) ? this[m_dicIndex[iID]] : (new CLanvatiaCustomFieldVIPColumn());
        }

        public void Delete(int intLanvatiaCustomFieldVIPColumnID)
        {
            this.Remove(intLanvatiaCustomFieldVIPColumnID);
        }

        public void Remove(int intLanvatiaCustomFieldVIPColumnID)
        {
            // Iterates over an array copy because Remove changes the list during the loop. Every
            // entity with a matching ID is removed, not just the first.
            foreach (CLanvatiaCustomFieldVIPColumn objInArray in this.ToArray())
            {
                if (objInArray.LanvatiaCustomFieldVIPColumnID == intLanvatiaCustomFieldVIPColumnID)
                {
                    this.Remove(objInArray);
                }
            }
        }

        /// <summary>
        /// Declared with new, so a call made through a List&lt;CLanvatiaCustomFieldVIPColumn&gt;
        /// reference runs List.Remove instead. That call skips the index rebuild and Delete.
        /// </summary>
        public new void Remove(CLanvatiaCustomFieldVIPColumn objLanvatiaCustomFieldVIPColumn)
        {
            if (base.Remove(objLanvatiaCustomFieldVIPColumn))
            {
                // The whole index is rebuilt because entries after the removed one shift down. For
                // example, IDs 10, 20, 30 at positions 0, 1, 2; removing 20 moves 30 to position
                // 1.
                m_dicIndex.Clear();
                for (int i = 0; i < this.Count; i++)
                {
                    m_dicIndex[this[i].LanvatiaCustomFieldVIPColumnID] = i;
                }
                // Runs only when the entity was actually in the list.
                objLanvatiaCustomFieldVIPColumn.Delete();
            }
        }

    }
}
