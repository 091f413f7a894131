using System;
using System.Data;
using System.Collections.Generic;

namespace LANVATIA
{
    /// <summary>
    /// A Strongly typed List of CGroupAllocationSubtractRate objects.
    /// Base Table - tblGroupAllocationSubtractRate
    /// </summary>
    public class CGroupAllocationSubtractRateList : List<CGroupAllocationSubtractRate>
    {
        /// <summary>
        /// Holds the generated or supplied select; every Reload runs whatever SQL it carries at
        /// that moment.
        /// </summary>
        private CAccess m_objAccess;
        private List<string> m_strFilters;
        private CGroupAllocationSubtractRate.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// Maps GroupAllocationSubtractRateID to the item's position in this list. Only the Reload
        /// overloads and Remove fill it.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;
        /// <summary>
        /// -1 means no relationship filter; any value of 0 or more makes SetSelectSQL filter by
        /// m_eFilterBy.
        /// </summary>
        private int m_intID;
        private FilterBy m_eFilterBy;
        /// <summary>
        /// Sets or Gets the OrderBy Direction - True if Descending, otherwise False.
        /// </summary>
        public bool OrderByDescending
        {
            set
            {
                m_blnOrderDesc = value;
                // Only rebuilds the SQL; the items change after the next Reload.
                SetSelectSQL();
            }
            get { return m_blnOrderDesc; }
        }
        /// <summary>
        /// Sets or Gets the Field that the List is ordered by.
        /// </summary>
        public CGroupAllocationSubtractRate.Fields OrderBy
        {
            set
            {
                m_eOrderBy = value;
                // As with OrderByDescending, the new order applies only after Reload.
                SetSelectSQL();
            }
            get { return m_eOrderBy; }
        }
        /// <summary>
        /// When the list is filtered by a relationship, this is the ID that the list was filtered by.
        /// </summary>
        public int GetID { get { return m_intID; } }
        /// <summary>
        /// Gets the FilterBy Type of the list - what relationship was used to create this instance.
        /// </summary>
        public FilterBy GetFilterBy { get { return m_eFilterBy; } }
        /// <summary>
        /// Gets the DataTable representation of the data retrieved.
        /// </summary>
        public DataTable GetDataTable { get { return m_objAccess.GetDataTable(); } }

        /// <summary>
        /// CGroupAllocationSubtractRateList Constructor.
        /// </summary>
        /// <remarks>This Constructor uses the default Select SQL</remarks>
        public CGroupAllocationSubtractRateList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;
            SetSelectSQL();

            // Queries the whole table at once; the bool overload builds the list without querying.
            this.Reload();

        }

        /// <summary>
        /// CGroupAllocationSubtractRateList Constructor.
        /// </summary>
        public CGroupAllocationSubtractRateList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;
            SetSelectSQL();
            if (blnReload) { this.Reload(); }
        }

        /// <summary>
        /// CGroupAllocationSubtractRateList Constructor using a specified Select SQL.
        /// </summary>
        public CGroupAllocationSubtractRateList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // SetSelectSQL is not called, so this SQL stays until OrderBy, OrderByDescending or
            // AddFilter replaces it with generated SQL.
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            this.Reload();

        }

        /// <summary>
        /// CGroupAllocationSubtractRateList Constructor using a specified FilterBy relationship.
        /// </summary>
        public CGroupAllocationSubtractRateList(FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // An ID of -1 or less leaves the relationship filter off and selects the whole table.
            m_intID = intID;
            m_eFilterBy = eFilterBy;

            SetSelectSQL();

            this.Reload();

        }
        /// <summary>
        /// Sets the Select SQL for the CAccess Object
        /// </summary>
        private void SetSelectSQL()
        {
            // Added filters take precedence: once any exists, the relationship ID from the
            // constructor is left out of the WHERE clause.
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                m_objAccess.SelectSQL = "SELECT * FROM [tblGroupAllocationSubtractRate] WHERE " + string.Join(" AND ", strFilters);
            }
            else if (m_intID > -1)
            {
                // The column name is the enum name plus "ID", e.g. FilterBy.GroupAllocation with 7
                // gives WHERE GroupAllocationID = 7.
                m_objAccess.SelectSQL = "SELECT * FROM [tblGroupAllocationSubtractRate] WHERE " + m_eFilterBy + "ID = " + m_intID;
            }
            else { m_objAccess.SelectSQL = "SELECT * FROM [tblGroupAllocationSubtractRate]"; }

            if (m_eOrderBy != CGroupAllocationSubtractRate.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }

            if (m_blnOrderDesc && m_eOrderBy != CGroupAllocationSubtractRate.Fields.None) { m_objAccess.SelectSQL += " DESC"; }
        }

        /// <summary>
        /// Adds a filter to the list to select the records based on a field being compared to an empty value.
        /// </summary>
        /// <param name="objField">The CGroupAllocationSubtractRate.enum.field you would like to provide the comparison filter on.</param>
        /// <param name="objCompareMethod">The comparison.</param>
        /// <remarks> This method is only for the IsNull and IsNotNull situations, where a blank is required to compare to, such as "Select * from table1 WHERE Field is NULL"</remarks>
        public void AddFilter(CGroupAllocationSubtractRate.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string only selects the quoted-text branch; IsNull and IsNotNull ignore
            // the value.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        /// Adds a filter to the list to select the records based on a field being compared to a value.
        /// </summary>
        /// <param name="objField">The CGroupAllocationSubtractRate.enum.field you would like to provide the comparison filter on.</param>
        /// <param name="objCompareMethod">The comparison.</param>
        /// <param name="objValue">The value used to compare the selected field to.</param>
        public void AddFilter(CGroupAllocationSubtractRate.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;
            // objValue must not be null, since GetType is called on it. The match is exact, so
            // only int goes in unquoted; long, decimal or double are quoted as text.
            if (objValue.GetType() == typeof(int))
            {
                strValue = objValue.ToString();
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
                // Single quotes are doubled to stay inside the literal, e.g. Contains with ab'c
                // gives '%ab''c%'.
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        strValue = string.Format("'{0}%'", objValue.ToString().Replace("'", "''"));
                        break;
                    case FieldComparer.EndsWith:
                        strValue = string.Format("'%{0}'", objValue.ToString().Replace("'", "''"));
                        break;
                    case FieldComparer.Contains:
                        strValue = string.Format("'%{0}%'", objValue.ToString().Replace("'", "''"));
                        break;
                    default:
                        strValue = string.Format("'{0}'", objValue.ToString().Replace("'", "''"));
                        break;
                }
            }

            // Filters accumulate and are joined with AND; this class offers no way to remove one.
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
        /// Reloads the list based on the Execute SQL (select), Order By, and other filter properties that have been set.
        /// </summary>
        public void Reload()
        {
            // The query runs before the list is cleared, so if ExecuteSelect throws, the current
            // items stay in place.
            m_objAccess.ExecuteSelect();

            this.Clear();
            m_dicIndex.Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CGroupAllocationSubtractRate entity = new CGroupAllocationSubtractRate();
                    entity.Load(m_objAccess.GetDataTable(), i);
                    this.Add(entity);
                    // i equals the list position because the list was cleared and Add appends. A
                    // repeated ID throws ArgumentException from Dictionary.Add, leaving the list
                    // partly filled.
                    m_dicIndex.Add(entity.GroupAllocationSubtractRateID, i);
                }
            }

        }

        /// <summary>
        /// Populates this CGroupAllocationSubtractRateList object based on a specific DataTable sourced outside of the object.
        /// </summary>
        public void Reload(DataTable dt)
        {
            // m_objAccess is not touched, so GetDataTable still returns the table of the last
            // select, not dt.
            this.Clear();
            m_dicIndex.Clear();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CGroupAllocationSubtractRate entity = new CGroupAllocationSubtractRate();
                entity.Load(dt, i);
                this.Add(entity);
                m_dicIndex.Add(entity.GroupAllocationSubtractRateID, i);
            }

        }

        /// <summary>
        /// Performs a quick-lookup by the unique Primary Key of the CGroupAllocationSubtractRate objects inside the List based on the ID (Primary Key).
        /// </summary>
        public CGroupAllocationSubtractRate Lookup(int iID)
        {
            // A missing ID yields a new, unsaved entity rather than null.
            if (m_dicIndex.ContainsKey(iID)) { return this[m_dicIndex[iID]]; }
            else { return new CGroupAllocationSubtractRate(); }
        }

        /// <summary>
        /// Removes a CGroupAllocationSubtractRate from the List and deletes it from the database.
        /// </summary>
        public void Delete(int intGroupAllocationSubtractRateID)
        {
            this.Remove(intGroupAllocationSubtractRateID);
        }

        /// <summary>
        /// Removes a CGroupAllocationSubtractRate from the List and deletes it from the database.
        /// </summary>
        public void Remove(int intGroupAllocationSubtractRateID)
        {
            // Stops at the first match, which also keeps the list from changing while foreach
            // enumerates it. An ID not in the list deletes nothing from the database.
            foreach (CGroupAllocationSubtractRate GroupAllocationSubtractRate in this)
            {
                if (GroupAllocationSubtractRate.GroupAllocationSubtractRateID == intGroupAllocationSubtractRateID)
                {
                    this.Remove(GroupAllocationSubtractRate);
                    break;
                }
            }
        }
        /// <summary>
        /// Performs a local Remove action of a CGroupAllocationSubtractRate within the List instance and deletes it from the database.
        /// </summary>
        public new void Remove(CGroupAllocationSubtractRate objGroupAllocationSubtractRate)
        {
            // This hides List.Remove rather than overriding it: a call through a
            // List<CGroupAllocationSubtractRate> reference removes the item without deleting the
            // row. Delete runs only if the item was in this list.
            if (base.Remove(objGroupAllocationSubtractRate))
            {
                m_dicIndex.Clear();
                for (int i = 0; i < this.Count; i++) { m_dicIndex[this[i].GroupAllocationSubtractRateID] = i; }
                objGroupAllocationSubtractRate.Delete();
            }
        }

        /// <summary>
        /// List filtering methods.
        /// </summary>
        public enum FilterBy
        {
            GroupAllocation,
        }

    }
}
