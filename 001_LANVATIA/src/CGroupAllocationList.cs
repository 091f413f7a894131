using System;
using System.Collections.Generic;
using System.Linq;

namespace LANVATIA
{
    /// <summary>
    /// For Database Type "SQL" and Field "groupallocation". 
    /// Last Generated: 12/1/2014 8:45:42 AM
    /// </summary>
    public class CGroupAllocationList : List<CGroupAllocation>
    {
        private CAccess m_objAccess;
        private List<string> m_strFilters;
        private CGroupAllocation.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        private Dictionary<int, int> m_dicIndex;
        private int m_intID;
        private FilterBy m_eFilterBy;

        /// <summary>
        /// Sets the OrderBy field as Descending or not. By Default, this is False. If this is set to True, the query will order by the OrderBy Field and then Descending.
        /// </summary>
        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            set
            {
                m_blnOrderDesc = value;
                SetSelectSQL();
            }
        }

        /// <summary>
        /// Sets the field on which to Order the List Items.
        /// </summary>
        public CGroupAllocation.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set
            {
                // Setting this only rebuilds the query. Reload must run before the list shows the
                // new order.
                m_eOrderBy = value;
                SetSelectSQL();
            }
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
            // Returns the table from the last select, which can differ from the list after Remove
            // or Reload(DataTable).
            get { return m_objAccess.GetDataTable(); }
        }

        /// <summary>
        /// This overload of the constructor defaults to No filters, and default ordering on the main Unique ID column
        /// </summary>
        public CGroupAllocationList()
            : base()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // -1 means no ID filter, because SetSelectSQL only uses the ID when it is greater than
            // -1.
            m_intID = -1;
            SetSelectSQL();
            Reload();
        }


        /// <summary>
        /// This overload of the constructor defaults to No filters, and default ordering on the main Unique ID column
        /// </summary>
        /// <param name="blnReload">If False, there will be no Automatic reload of the list based on the filters set.</param>
        public CGroupAllocationList(bool blnReload)
            : base()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;
            SetSelectSQL();

            if (blnReload)
            {
                Reload();
            }
        }

        /// <summary>
        /// This overload of the constructor defaults to No filters, and default ordering on the main Unique ID column
        /// </summary>
        /// <param name="strSelectSQL">This allows the constructor to select items directly... so you could, for example pass in 'Select * FROM tblmessages where Subject = 'Need your help'</param>
        public CGroupAllocationList(string strSelectSQL)
            : base()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // This SQL stays as given only until OrderBy, OrderByDescending or AddFilter runs,
            // because each of those calls SetSelectSQL and replaces it with a generated query.
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            Reload();
        }

        /// <summary>
        /// This overload of the constructor filters the list on the given ID of the chosen FilterBy column
        /// </summary>
        public CGroupAllocationList(FilterBy eFilterBy, int intID)
            : base()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            SetSelectSQL();
            Reload();
        }

        public enum FilterBy
        {
            HoursRequiredInterval,   // 0
            LanvatiaDepartment           // 1
        }
        
        /// <summary>
        /// Rebuilds the query from the current state. Added filters take precedence, then the
        /// single ID filter, then the whole table, so the ID from the constructor is ignored once
        /// any AddFilter clause exists.
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] strSQLArray = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strSQLArray);
                // Clauses are joined with AND, so each added filter narrows the result further.
                m_objAccess.SelectSQL = "SELECT * FROM [tblGroupAllocation] WHERE " + String.Join(" AND ", strSQLArray);
            }
            else if (m_intID > -1)
            {
                // The column name is the enum name followed by "ID", so
                // FilterBy.LanvatiaDepartment with 7 gives "WHERE LanvatiaDepartmentID = 7".
                m_objAccess.SelectSQL = "SELECT * FROM [tblGroupAllocation] WHERE " + m_eFilterBy + "ID = " + m_intID;
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblGroupAllocation]";
            }

            if (m_eOrderBy != CGroupAllocation.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }
            if (m_blnOrderDesc == true && m_eOrderBy != CGroupAllocation.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        public void AddFilter(CGroupAllocation.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string only fills the value slot for comparers that ignore it, such as
            // IsNull and IsNotNull.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        /// objValue must not be null, because GetType is called on it first. Only int is written
        /// bare; DateTime and Boolean are converted through CAccess. Any other type, including long
        /// or decimal, is written as a quoted string.
        /// </summary>
        public void AddFilter(CGroupAllocation.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue = "";

            if (objValue.GetType() == typeof(int))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {    // Time and Date
                strValue = String.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(Boolean))
            {
                strValue = String.Format("{0}", CAccess.GetBooleanString((Boolean)objValue));
            }
            else
            {	//This string object type forces an explicit cast to string so as to not assume anything 
                //for any future enumberated member lists
                string strEscaped = objValue.ToString().Replace("'", "''");
                // Single quotes are doubled before quoting, so O'Brien becomes 'O''Brien'. The
                // LIKE comparers add wildcards, so StartsWith with "Ab" gives 'Ab%'.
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
        /// This method reloads the list with any set filters and the set sorting on the list.
        /// </summary>
        public void Reload()
        {
            m_objAccess.ExecuteSelect();
            this.Clear();
            m_dicIndex.Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CGroupAllocation objNew = new CGroupAllocation();
                    objNew.Load(m_objAccess.GetDataTable(), i);
                    Add(objNew);
                    // Each ID maps to its list position. This matches i only because the list was
                    // just cleared and Add appends. A duplicate ID in the result throws, because
                    // Dictionary.Add rejects a repeated key.
                    m_dicIndex.Add(objNew.GroupAllocationID, i);
                }
            }
        }

        /// <summary>
        /// Fills the list from a table supplied by the caller and leaves SelectSQL and GetDataTable
        /// as they were.
        /// </summary>
        public void Reload(System.Data.DataTable dt)
        {
            this.Clear();
            m_dicIndex.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    CGroupAllocation objNew = new CGroupAllocation();
                    objNew.Load(dt, i);
                    Add(objNew);
                    m_dicIndex.Add(objNew.GroupAllocationID, i);
                }
            }
        }

        /// <summary>
        /// Never returns null. An unknown ID yields a new, empty CGroupAllocation.
        /// </summary>
        public CGroupAllocation Lookup(int iID)
        {
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            return new CGroupAllocation();
        }

        public void Delete(int intGroupAllocationID)
        {
            Remove(intGroupAllocationID);
        }

        public void Remove(int intGroupAllocationID)
        {
            // Walks backwards so that removing an item does not shift the items that are still to
            // be checked.
            for (int i = Count - 1; i >= 0; i--)
            {
                if (this[i].GroupAllocationID == intGroupAllocationID)
                {
                    Remove(this[i]);
                }
            }
        }

        /// <summary>
        /// The database record is deleted only if the object was actually in this list.
        /// </summary>
        public void Remove(CGroupAllocation objGroupAllocation)
        {
            if (base.Remove(objGroupAllocation))
            {
                m_dicIndex.Clear();
                for (int i = 0; i < Count; i++)
                {
                    m_dicIndex[this[i].GroupAllocationID] = i;
                }
                objGroupAllocation.Delete();
            }
        }
    }
}
