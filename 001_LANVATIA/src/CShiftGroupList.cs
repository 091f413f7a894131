/*
 * Loads rows of tblShiftGroup into a list of CShiftGroup objects. SetSelectSQL builds the SELECT
 * text from the added filter clauses, or else from a Shift or Group ID filter, or else with no
 * filter. It then adds an optional ORDER BY and stores the result in CAccess.SelectSQL, which
 * Reload executes. Setting OrderBy or OrderByDescending, or calling AddFilter, only rebuilds the
 * query text, so the caller must call Reload to see the effect. Removing an item from the list
 * also deletes its database row.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace LANVATIA
{
    public class CShiftGroupList : List<CShiftGroup>
    {

#region "Member Data"

        /// <summary>
        /// Holds the SelectSQL text and the result of the last select; GetDataTable returns that
        /// result.
        /// </summary>
        CAccess m_objAccess;

        /// <summary>
        /// Filter clauses, joined with AND when the query is built.
        /// </summary>
        private List<string> m_strFilters;

        CShiftGroup.Fields m_eOrderBy;
        bool m_blnOrderDesc;

        /// <summary>
        /// -1 means no ID filter is applied.
        /// </summary>
        int m_intID;
        FilterBy m_eFilterBy;

        #endregion

        #region "Property Methods"

        /// <summary>
        /// Rebuilds the query text but does not reload the list.
        /// </summary>
        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            set { m_blnOrderDesc = value; SetSelectSQL(); }
        }

        public CShiftGroup.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set { m_eOrderBy = value; SetSelectSQL(); }
        }
        
        public int GetID
        {
            get { return m_intID; }
        }
        
        public FilterBy GetFilterBy
        {
            get { return m_eFilterBy; }
        }

        public System.Data.DataTable GetDataTable
        {
            get { return m_objAccess.GetDataTable(); }
        }

#endregion

#region "Constructors"

        /// <summary>
        /// Builds the unfiltered query and loads all rows at once.
        /// </summary>
        public CShiftGroupList() 
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            m_intID = -1;

            SetSelectSQL();
            this.Reload();
        }

        /// <summary>
        /// Passing false lets the caller set filters or ordering before the first Reload.
        /// </summary>
        public CShiftGroupList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            m_intID = -1;

            SetSelectSQL();

            if(blnReload)
            {
                this.Reload();
            }
        }

        /// <summary>
        /// The given SQL bypasses SetSelectSQL; a later OrderBy change or AddFilter call rebuilds
        /// the text and replaces it.
        /// </summary>
        public CShiftGroupList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;

            this.Reload();
        }

        /// <summary>
        /// Builds the filter as the enum name plus "ID"; for Group and 5 the result is "SELECT *
        /// FROM [tblShiftGroup] WHERE GroupID = 5".
        /// </summary>
        public CShiftGroupList(FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            m_intID = intID;
            m_eFilterBy = eFilterBy;

            SetSelectSQL();
            this.Reload();
        }

        private void SetSelectSQL()
        {
            // Filter clauses take precedence, so the ID filter is ignored once any clause has been
            // added.
            if (m_strFilters.Count > 0)
            {
                string[] strFilter = new string[m_strFilters.Count];

                m_strFilters.CopyTo(strFilter);

                m_objAccess.SelectSQL = "SELECT * FROM [tblShiftGroup] WHERE " + string.Join(" AND ", strFilter);
            }
            else if (m_intID > -1 )
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblShiftGroup] WHERE " + m_eFilterBy.ToString() + "ID = " + m_intID;
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblShiftGroup]";
            }

            // With OrderBy set to ShiftID and descending set, " ORDER BY [ShiftID] DESC" is
            // appended; descending has no effect while OrderBy is None.
            if (m_eOrderBy != CShiftGroup.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy.ToString() + "]";
                
            }
            if(m_blnOrderDesc && m_eOrderBy != CShiftGroup.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
 
        }

        /// <summary>
        /// Passes an empty string as the value, which suits IsNull and IsNotNull, since those
        /// clauses do not use it.
        /// </summary>
        public void AddFilter(CShiftGroup.Fields objField, FieldComparer objCompareMethod)
        {
            AddFilter(objField, objCompareMethod, "");

            SetSelectSQL();
        }

        public void AddFilter(CShiftGroup.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;

            // The value's runtime type picks its form: int is left unquoted, DateTime is quoted
            // via GetValidDateTimeString, bool goes through GetBooleanString, and anything else is
            // quoted text.
            if (objValue.GetType() == typeof(int))
            {
                strValue = (string)objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // Single quotes are doubled before wrapping; "O'Hara" with StartsWith becomes
                // 'O''Hara%'.
                string strText = objValue.ToString().Replace("'", "''");

                switch (objCompareMethod)
                {

                    case FieldComparer.StartsWith:
                        strValue = string.Format("'{0}%'", strText);
                        break;
                    case FieldComparer.EndsWith:
                        strValue = string.Format("'%{0}'", strText);
                        break;
                    case FieldComparer.Contains:
                        strValue = string.Format("'%{0}%'", strText);
                        break;
                    default:
                        strValue = string.Format("'{0}'", strText);
                        break;
                }
            }

            // A comparer not listed here adds no clause, but the query is still rebuilt.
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
        /// Runs the stored SelectSQL, clears the list and builds one CShiftGroup per returned row.
        /// </summary>
        public void Reload()
        {
            m_objAccess.ExecuteSelect();

            this.Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int intCounter = 0; intCounter < m_objAccess.RowCount; intCounter++)
                {
                    CShiftGroup objShiftGroup = new CShiftGroup();

                    objShiftGroup.Load(m_objAccess.GetDataTable(), intCounter);

                    this.Add(objShiftGroup);
                }
            }
        }

        /// <summary>
        /// Builds the list from the given table without querying and leaves SelectSQL unchanged.
        /// </summary>
        public void Reload(DataTable dt)
        {
            this.Clear();

            for (int intCounter = 0; intCounter < dt.Rows.Count; intCounter++)
            {
                CShiftGroup objShiftGroup = new CShiftGroup();

                objShiftGroup.Load(dt,intCounter);

                this.Add(objShiftGroup);
            }
        }


        /// <summary>
        /// Same as Remove: matching entries leave the list and their rows are deleted.
        /// </summary>
        public void Delete(int intShiftID, int intGroupID)
        {
            this.Remove(intShiftID, intGroupID);
        }

        public void Remove(int intShiftID, int intGroupID)
        {
            // Loops over a copy so entries can be removed from the list during the loop; every
            // entry matching both IDs is removed.
            foreach (CShiftGroup objShiftGroup in this.ToArray())
            {
                if (objShiftGroup.ShiftID == intShiftID && objShiftGroup.GroupID == intGroupID)
                {
                    this.Remove(objShiftGroup);
                }
            }
        }

        /// <summary>
        /// This hides List.Remove: the row is deleted only when the item was in this list. Calls
        /// made through a List&lt;CShiftGroup&gt; reference reach the base method and delete
        /// nothing.
        /// </summary>
        public new void Remove(CShiftGroup objShiftGroup)
        {
            if (base.Remove(objShiftGroup))
            {
                objShiftGroup.Delete();
            }
        }

        #endregion

        #region "Enum"

        /// <summary>
        /// The member name plus "ID" forms the column name used by SetSelectSQL.
        /// </summary>
        public enum FilterBy
        {
            Shift = 0,
            Group = 1
        }
        #endregion
      
    }
}
