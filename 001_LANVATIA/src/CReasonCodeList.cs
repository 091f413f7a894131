using System;
using System.Data;
using System.Collections.Generic;

namespace LANVATIA
{
    /// <summary>
    /// The CReasonCodeList will return a collection of CReasonCode.
    /// </summary>
    public class CReasonCodeList : List<CReasonCode>
    {
        CAccess m_objAccess;

        List<string> m_strFilters;
        CReasonCode.Fields m_eOrderBy;
        bool m_blnOrderDesc;

        /// <summary>
        /// Maps ReasonCodeID to its position in the list and is rebuilt on every reload. Two rows
        /// with the same ID make the reload throw an ArgumentException.
        /// </summary>
        Dictionary<int, int> m_dicIndex;
        #region Functional Properties
        /// <summary>
        /// Specifies if the statement is ordered descending
        /// </summary>
        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            // Changing the order rebuilds the SQL at once, but the list content only changes on
            // Reload.
            set { m_blnOrderDesc = value; SetSelectSQL(); }
        }

        /// <summary>
        /// Specifies the field to order the statement by
        /// </summary>
        public CReasonCode.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set { m_eOrderBy = value; SetSelectSQL(); }
        }
        /// <summary>
        /// Returns the hidden DataTable behind the List
        /// </summary>
        public DataTable GetDataTable
        {
            get { return m_objAccess.GetDataTable(); }
        }

        #endregion

        #region Constructors and Initializers

        public CReasonCodeList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            m_dicIndex = new Dictionary<int, int>();

            SetSelectSQL();

            Reload();
        }
        /// <summary>
        /// Passing false builds the query without touching the database, so filters and order can
        /// be set before the first Reload.
        /// </summary>
        public CReasonCodeList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();

            SetSelectSQL();
            if (blnReload)
            {
                Reload();
            }
        }
        /// <summary>
        /// The given SQL is used as is. Any later AddFilter call or order change replaces it with
        /// the built query.
        /// </summary>
        public CReasonCodeList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            m_dicIndex = new Dictionary<int, int>();

            m_objAccess.SelectSQL = strSelectSQL;

            Reload();
        }
        #endregion

        #region Utility Methods

        /// <summary>
        /// Sets the SQL for the object.
        /// </summary>
        private void SetSelectSQL()
        {
            // Filters are joined with AND, and without filters the whole table is selected. For
            // example, "A = 1" and "B > 2" give "SELECT * FROM [tblReasonCode] WHERE A = 1 AND B >
            // 2".
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);

                m_objAccess.SelectSQL = "SELECT * FROM [tblReasonCode] WHERE " + String.Join(" AND ", strFilters);
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblReasonCode]";
            }

            // Fields.None (0) adds no ORDER BY. Any other member's name is used as the column
            // name.
            if (this.OrderBy != 0)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + this.OrderBy + "]";
            }

            if (this.OrderByDescending == true && this.OrderBy != 0)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        /// <summary>
        /// Adds a filter to the SQL for the object.
        /// </summary>
        public void AddFilter(CReasonCode.Fields objField, FieldComparer objCompareMethod)
        {
            // This overload passes an empty string as the value, which suits IsNull and IsNotNull
            // since they use none.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        /// Adds a filter with a value to the SQL for the object.
        /// </summary>
        public void AddFilter(CReasonCode.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strOut;

            // objValue must not be null. Its runtime type decides the quoting: int stays bare,
            // DateTime and bool go through CAccess, and anything else is quoted text.
            if (objValue.GetType() == typeof(int))
            {
                strOut = ((int)objValue).ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strOut = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strOut = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // Single quotes are doubled and the LIKE wildcards added. For example, a'b with
                // Contains becomes '%a''b%'.
                string strValue = objValue.ToString().Replace("'", "''");
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        strOut = string.Format("'{0}%'", strValue);
                        break;

                    case FieldComparer.EndsWith:
                        strOut = string.Format("'%{0}'", strValue);
                        break;

                    case FieldComparer.Contains:
                        strOut = string.Format("'%{0}%'", strValue);
                        break;

                    default:
                        strOut = string.Format("'{0}'", strValue);
                        break;
                }
            }

            // A comparer not listed here adds no filter. The field name is written without
            // brackets.
            switch (objCompareMethod)
            {
                case FieldComparer.Equal:
                    m_strFilters.Add(objField + " = " + strOut);
                    break;

                case FieldComparer.NotEqual:
                    m_strFilters.Add(objField + " != " + strOut);

                    break;

                case FieldComparer.Greater:
                    m_strFilters.Add(objField + " > " + strOut);

                    break;

                case FieldComparer.GreaterOrEqual:
                    m_strFilters.Add(objField + " >= " + strOut);
                    break;

                case FieldComparer.Smaller:
                    m_strFilters.Add(objField + " < " + strOut);
                    break;

                case FieldComparer.SmallerOrEqual:
                    m_strFilters.Add(objField + " <= " + strOut);
                    break;

                case FieldComparer.IsNull:
                    m_strFilters.Add(objField + " IS NULL");
                    break;

                case FieldComparer.IsNotNull:
                    m_strFilters.Add(objField + " IS NOT NULL");
                    break;

                case FieldComparer.StartsWith:
                    m_strFilters.Add(objField + " LIKE " + strOut);
                    break;

                case FieldComparer.EndsWith:
                    m_strFilters.Add(objField + " LIKE " + strOut);
                    break;

                case FieldComparer.Contains:
                    m_strFilters.Add(objField + " LIKE " + strOut);
                    break;
            }
            SetSelectSQL();
        }

        /// <summary>
        /// Refreshes the List with current database values
        /// </summary>
        public void Reload()
        {
            // Fill the DataTable
            m_objAccess.ExecuteSelect();

            // Clear pre-existing List values
            Clear();
            m_dicIndex.Clear();
            // The list and the index are emptied first, so a select with no rows leaves both
            // empty.
            if (m_objAccess.RowCount > 0)
            {
                int iCounter;

                // Fill the List
                for (iCounter = 0; iCounter < m_objAccess.RowCount; iCounter++)
                {
                    CReasonCode objCReasonCode = new CReasonCode();
                    objCReasonCode.Load(m_objAccess.GetDataTable(), iCounter);
                    Add(objCReasonCode);
                    m_dicIndex.Add(objCReasonCode.ReasonCodeID, iCounter);
                }
            }
        }

        /// <summary>
        /// Reloads the List using a supplied DataTable
        /// </summary>
        public void Reload(DataTable dt)
        {
            // The supplied table is read directly, and the stored SQL is not run.
            Clear();
            m_dicIndex.Clear();
            for (int iCounter = 0; iCounter < dt.Rows.Count; iCounter++)
            {
                CReasonCode objCReasonCode = new CReasonCode();
                objCReasonCode.Load(dt, iCounter);
                Add(objCReasonCode);
                m_dicIndex.Add(objCReasonCode.ReasonCodeID, iCounter);
            }
        }

        public CReasonCode Lookup(int iID)
        {
            // An unknown ID returns a new blank CReasonCode, never null.
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            return new CReasonCode();
        }

        /// <summary>
        /// Removes all entries with the given identifier from the List and Database
        /// </summary>
        /// <param name="intReasonCodeID">int</param>
        public void Delete(int intReasonCodeID)
        {
            // Same as Remove by ID: each match leaves the list and is deleted from the database.
            Remove(intReasonCodeID);
        }
        /// <summary>
        /// Removes all entries of item with a specific value for given field from
        /// the List and Database
        /// </summary>
        public void Remove(int intReasonCodeID)
        {
            // The loop runs over a copy because Remove changes the list during enumeration.
            foreach (CReasonCode item in new List<CReasonCode>(this))
            {
                if (item.ReasonCodeID == intReasonCodeID)
                {
                    Remove(item);
                }
            }
        }
        /// <summary>
        /// Removes the specified CReasonCode from the List and Database
        /// </summary>
        public new void Remove(CReasonCode objReasonCode)
        {
            // The database row is deleted only if the item was actually in this list.
            if (base.Remove(objReasonCode))
            {
                m_dicIndex.Clear();
                for (int i = 0; i < Count; i++) m_dicIndex[this[i].ReasonCodeID] = i;
                objReasonCode.Delete();
            }
        }

        #endregion

    } // End of  CReasonCodeList Class
}
