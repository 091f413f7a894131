/*
 * Holds CLogEntryEvent objects loaded from tblLogEntryEvent through a SELECT built from
 * accumulated filters and an optional ORDER BY column. AddFilter and the ordering properties only
 * rebuild the SQL stored in m_objAccess; Reload runs it and refills the list. m_dicIndex maps each
 * LogEntryEventID to its list position so Lookup needs no scan, and Reload and Remove rebuild it.
 * Removing an item from the list also calls its Delete.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace LANVATIA
{
    public class CLogEntryEventList : List<CLogEntryEvent>
    {
        /// <summary>
        /// Holds the current SELECT text and the table from the last query.
        /// </summary>
        private CAccess m_objAccess;
        /// <summary>
        /// Each entry is one WHERE condition; all are joined with AND.
        /// </summary>
        private List<string> m_strFilters;
        private CLogEntryEvent.Fields m_eOrderBy;
        private bool m_blnOrderDesc;

        /// <summary>
        /// Dictionary.Add throws ArgumentException if two loaded rows share an ID.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;

        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            // Changing the order rebuilds the SQL but does not reload; call Reload to see it.
            set { m_blnOrderDesc = value; SetSelectSQL(); }
        }
        
        public CLogEntryEvent.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set { m_eOrderBy = value; SetSelectSQL(); }
        }
        
        public CLogEntryEventList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            
            SetSelectSQL();
            Reload();
        }

        public CLogEntryEventList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();

            SetSelectSQL();
            // With false no query runs and the list stays empty until Reload.
            if (blnReload) Reload();
        }

        public CLogEntryEventList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();

            // This custom SQL lasts only until AddFilter or an ordering change calls SetSelectSQL,
            // which overwrites it.
            m_objAccess.SelectSQL = strSelectSQL;
            Reload();
        }

        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] filters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(filters);

                // For example, filters "A = 1" and "B IS NULL" give SELECT * FROM
                // [tblLogEntryEvent] WHERE A = 1 AND B IS NULL.
                m_objAccess.SelectSQL = "SELECT * FROM [" + "tblLogEntryEvent" + "] WHERE " + String.Join(" AND ", filters);
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [" + "tblLogEntryEvent" + "]" ;
            }

            // None adds no ORDER BY, so descending is ignored as well.
            if (m_eOrderBy != CLogEntryEvent.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }

            if (m_blnOrderDesc && m_eOrderBy != CLogEntryEvent.Fields.None) m_objAccess.SelectSQL += " DESC";
        }

        public void AddFilter(CLogEntryEvent.Fields objField, FieldComparer objCompareMethod)
        {
            // Passes "" as the value, which IsNull and IsNotNull ignore; any other comparer
            // compares against ''.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        public void AddFilter(CLogEntryEvent.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strComparisonValue;

            // Formatting depends on the exact runtime type: only int stays unquoted, so a long 5
            // becomes '5'; a null objValue throws at GetType.
            if (objValue.GetType() == typeof(int))
            {
                strComparisonValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strComparisonValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strComparisonValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // Single quotes are doubled, so O'Brien becomes 'O''Brien'.
                string strEscapedValue = objValue.ToString().Replace("'", "''");

                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        // Wildcards are added only in this string branch; StartsWith "ab" gives
                        // 'ab%', while an int with Contains gives LIKE 5.
                        strComparisonValue = String.Format("'{0}%'", strEscapedValue);
                        break;
                    case FieldComparer.EndsWith:
                        strComparisonValue = String.Format("'%{0}'", strEscapedValue); ;
                        break;
                    case FieldComparer.Contains:
                        strComparisonValue = String.Format("'%{0}%'", strEscapedValue); ;
                        break;
                    default:
                        strComparisonValue = string.Format("'{0}'", strEscapedValue);
                        break;
                }

            }

            // A comparer not listed here adds no condition.
            switch (objCompareMethod)
            {
                case FieldComparer.Equal:
                    // The column name comes from the enum's ToString, without brackets.
                    m_strFilters.Add(objField + " = " + strComparisonValue);
                    break;

                case FieldComparer.NotEqual:
                    m_strFilters.Add(objField + " != " + strComparisonValue);
                    break;

                case FieldComparer.Greater:
                    m_strFilters.Add(objField + " > " + strComparisonValue);
                    break;

                case FieldComparer.GreaterOrEqual:
                    m_strFilters.Add(objField + " >= " + strComparisonValue);
                    break;

                case FieldComparer.Smaller:
                    m_strFilters.Add(objField + " < " + strComparisonValue);
                    break;

                case FieldComparer.SmallerOrEqual:
                    m_strFilters.Add(objField + " <= " + strComparisonValue);
                    break;

                case FieldComparer.IsNull:
                    m_strFilters.Add(objField + " IS NULL");
                    break;

                case FieldComparer.IsNotNull:
                    m_strFilters.Add(objField + " IS NOT NULL");
                    break;

                case FieldComparer.StartsWith:
                    m_strFilters.Add(objField + " LIKE " + strComparisonValue);
                    break;

                case FieldComparer.EndsWith:
                    m_strFilters.Add(objField + " LIKE " + strComparisonValue);
                    break;

                case FieldComparer.Contains:
                    m_strFilters.Add(objField + " LIKE " + strComparisonValue);
                    break;
            }
            SetSelectSQL();
        }

        public void Reload()
        {
            m_objAccess.ExecuteSelect();

            Clear();
            // Positions restart at 0 because the list is cleared and refilled in row order.
            m_dicIndex.Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CLogEntryEvent objLogEntryEvent = new CLogEntryEvent();
                    objLogEntryEvent.Load(m_objAccess.GetDataTable(), i);
                    Add(objLogEntryEvent);

                    // i equals the item's index in the list, since items are appended in the same
                    // order.
                    m_dicIndex.Add(objLogEntryEvent.LogEntryEventID, i);
                }
            }
        }

        /// <summary>
        /// Loads from the given table without querying; GetDataTable still returns m_objAccess's
        /// last result, not dt.
        /// </summary>
        public void Reload(DataTable dt)
        {
            Clear();
            m_dicIndex.Clear();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CLogEntryEvent objLogEntryEvent = new CLogEntryEvent();
                objLogEntryEvent.Load(dt, i);
                Add(objLogEntryEvent);

                m_dicIndex.Add(objLogEntryEvent.LogEntryEventID, i);
            }
        }

        public CLogEntryEvent Lookup(int iID)
        {
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            else
            {
                // An unknown ID yields a new empty CLogEntryEvent, never null.
                return new CLogEntryEvent();
            }
        }

        public System.Data.DataTable GetDataTable
        {
            get { return m_objAccess.GetDataTable(); }
        }

        public void Delete(int intLogEntryEventID)
        {
            // Same as Remove by ID, which also deletes the matching objects.
            Remove(intLogEntryEventID);
        }

        public void Remove(int intLogEntryEventID)
        {
            // Iterates over a copy so removing items does not break the enumeration; every item
            // with that ID is removed.
            foreach (CLogEntryEvent var in new List<CLogEntryEvent>(this))
            {
                if (var.LogEntryEventID == intLogEntryEventID)
                {
                    Remove(var);
                }
            }
        }

        public new void Remove(CLogEntryEvent objLogEntryEvent)
        {
            if (base.Remove(objLogEntryEvent))
            {
                // Later items shift down by one, so the whole map is rebuilt from current
                // positions.
                m_dicIndex.Clear();
                for (int i = 0; i < Count; i++)
                {
                    m_dicIndex[this[i].LogEntryEventID] = i;
                }
                // Runs only when the item was actually in the list.
                objLogEntryEvent.Delete();
            }
        }
    }
}
