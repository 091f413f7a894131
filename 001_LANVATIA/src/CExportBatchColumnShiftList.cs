/*
 * Loads rows of tblExportBatchColumnShift into a list of CExportBatchColumnShift objects through a
 * private CAccess whose SelectSQL is built from filters, an optional ID filter and sort settings.
 * The constructors set up the query and usually call Reload, which runs the select, makes one item
 * per row and indexes each item by its ExportBatchColumnShiftID for Lookup. Changing filters or
 * ordering only rewrites SelectSQL and does not reload, so Reload must be called again to refresh
 * the items. Removing an item rebuilds the index and deletes its database row.
 */
namespace LANVATIA
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class CExportBatchColumnShiftList : List<CExportBatchColumnShift>
    {
        /// <summary>
        /// Holds the current SelectSQL and the result of the last select, which GetDataTable
        /// returns.
        /// </summary>
        private CAccess m_objAccess;
        /// <summary>
        /// Conditions that are joined with AND. Once any condition exists, the ID filter set by the
        /// FilterBy constructor is ignored.
        /// </summary>
        private List<string> m_strFilters;
        private CExportBatchColumnShift.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        private Dictionary<int, int> m_dicIndex;
        /// <summary>
        /// -1 means no ID filter. Only the FilterBy constructor sets another value.
        /// </summary>
        private int m_intID;
        private FilterBy m_eFilterBy;

        /// <summary>
        /// Setting this only rewrites SelectSQL. DESC is appended only while OrderBy is not None.
        /// </summary>
        public bool OrderByDescending
        {
            get { return this.m_blnOrderDesc; }
            set
            {
                this.m_blnOrderDesc = value;
                this.SetSelectSQL();
            }
        }

        public CExportBatchColumnShift.Fields OrderBy
        {
            get { return this.m_eOrderBy; }
            set
            {
                this.m_eOrderBy = value;
                this.SetSelectSQL();
            }
        }

        public int GetID
        {
            get { return this.m_intID; }
        }

        public FilterBy GetFilterBy
        {
            get { return this.m_eFilterBy; }
        }

        public DataTable GetDataTable
        {
            get { return this.m_objAccess.GetDataTable(); }
        }

        /// <summary>
        /// Builds the query for the whole table and loads it at once.
        /// </summary>
        public CExportBatchColumnShiftList()
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_dicIndex = new Dictionary<int, int>();
            this.m_intID = -1;
            this.SetSelectSQL();
            this.Reload();
        }

        /// <summary>
        /// Passing false builds the query but leaves the list empty until Reload is called.
        /// </summary>
        public CExportBatchColumnShiftList(bool blnReload)
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_dicIndex = new Dictionary<int, int>();
            this.m_intID = -1;
            this.SetSelectSQL();

            if (blnReload)
            {
                this.Reload();
            }
        }

        /// <summary>
        /// SetSelectSQL is not called here, so the given SQL stays in effect only until OrderBy,
        /// OrderByDescending or AddFilter replaces it with the generated table query.
        /// </summary>
        public CExportBatchColumnShiftList(string strSelectSQL)
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_dicIndex = new Dictionary<int, int>();
            this.m_objAccess.SelectSQL = strSelectSQL;
            this.m_intID = -1;
            this.Reload();
        }

        /// <summary>
        /// Filters on a single linked key. An ID below 0 falls back to the whole table, while 0
        /// still filters.
        /// </summary>
        public CExportBatchColumnShiftList(FilterBy eFilterBy, int intID)
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_dicIndex = new Dictionary<int, int>();
            this.m_intID = intID;
            this.m_eFilterBy = eFilterBy;
            this.SetSelectSQL();
            this.Reload();
        }

        private void SetSelectSQL()
        {
            // Example: filters A and B with OrderBy F and OrderByDescending set give SELECT * FROM
            // [tblExportBatchColumnShift] WHERE A AND B ORDER BY [F] DESC.
            if (this.m_strFilters.Count > 0)
            {
                string[] strFilters = new string[this.m_strFilters.Count];

                this.m_strFilters.CopyTo(strFilters);
                this.m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchColumnShift] WHERE " + String.Join(" AND ", strFilters);
            }
            else if (this.m_intID > -1)
            {
                // An ID filter applies only when no AddFilter conditions exist and the ID is above
                // -1. The column name is the FilterBy name plus "ID", so Shift with ID 7
                // gives "WHERE ShiftID = 7".
                this.m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchColumnShift] WHERE " + this.m_eFilterBy + "ID = " + this.m_intID;
            }
            else
            {
                this.m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchColumnShift]";
            }

            if (this.m_eOrderBy != CExportBatchColumnShift.Fields.None)
            {
                this.m_objAccess.SelectSQL = this.m_objAccess.SelectSQL + " ORDER BY [" + this.m_eOrderBy + "]";
            }

            if (this.m_blnOrderDesc && this.m_eOrderBy != CExportBatchColumnShift.Fields.None)
            {
                this.m_objAccess.SelectSQL = this.m_objAccess.SelectSQL + " DESC";
            }
        }

        /// <summary>
        /// Used for IsNull and IsNotNull, which ignore the value. The empty string only routes the
        /// call into the text branch of the other overload.
        /// </summary>
        public void AddFilter(CExportBatchColumnShift.Fields objField, FieldComparer objCompareMethod)
        {
            this.AddFilter(objField, objCompareMethod, "");
            this.SetSelectSQL();
        }

        /// <summary>
        /// objValue must not be null, because its runtime type is read first. Ints are written
        /// bare, bools as 1 or 0, and dates as quoted yyyy-MM-dd HH:mm:ss text, with dates before
        /// 1753 turned into 1900-01-01. Anything else is written as quoted text with its single
        /// quotes doubled.
        /// </summary>
        public void AddFilter(CExportBatchColumnShift.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;

            if (objValue.GetType() == typeof(int))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strValue = String.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strValue = String.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // Example: the text O'Neil with Contains becomes '%O''Neil%'. Wildcards are added
                // only on this text path, so StartsWith with the int 5 gives LIKE 5.
                string strText = objValue.ToString().Replace("'", "''");

                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        strValue = String.Format("'{0}%'", strText);
                        break;

                    case FieldComparer.EndsWith:
                        strValue = String.Format("'%{0}'", strText);
                        break;

                    case FieldComparer.Contains:
                        strValue = String.Format("'%{0}%'", strText);
                        break;

                    default:
                        strValue = String.Format("'{0}'", strText);
                        break;
                }
            }

            // The field enum's name is written as the column name without brackets. A comparer
            // outside these cases adds no condition.
            switch (objCompareMethod)
            {
                case FieldComparer.Equal: this.m_strFilters.Add(objField + " = " + strValue); break;
                case FieldComparer.NotEqual: this.m_strFilters.Add(objField + " != " + strValue); break;
                case FieldComparer.Greater: this.m_strFilters.Add(objField + " > " + strValue); break;
                case FieldComparer.GreaterOrEqual: this.m_strFilters.Add(objField + " >= " + strValue); break;
                case FieldComparer.Smaller: this.m_strFilters.Add(objField + " < " + strValue); break;
                case FieldComparer.SmallerOrEqual: this.m_strFilters.Add(objField + " <= " + strValue); break;
                case FieldComparer.IsNull: this.m_strFilters.Add(objField + " IS NULL"); break;
                case FieldComparer.IsNotNull: this.m_strFilters.Add(objField + " IS NOT NULL"); break;
                case FieldComparer.StartsWith: this.m_strFilters.Add(objField + " LIKE " + strValue); break;
                case FieldComparer.EndsWith: this.m_strFilters.Add(objField + " LIKE " + strValue); break;
                case FieldComparer.Contains: this.m_strFilters.Add(objField + " LIKE " + strValue); break;
            }
            this.SetSelectSQL();
        }

        /// <summary>
        /// The select runs before the list is cleared, so if it throws, the old items and index
        /// stay as they were.
        /// </summary>
        public void Reload()
        {
            this.m_objAccess.ExecuteSelect();
            Clear();
            m_dicIndex.Clear();

            if (this.m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < this.m_objAccess.RowCount; i++)
                {
                    CExportBatchColumnShift objExportBatchColumnShift = new CExportBatchColumnShift();

                    objExportBatchColumnShift.Load(m_objAccess.GetDataTable(), i);
                    this.Add(objExportBatchColumnShift);
                    // m_dicIndex maps each ExportBatchColumnShiftID to its position in this list. A
                    // duplicate ID throws from Dictionary.Add and leaves the list part-filled.
                    m_dicIndex.Add(objExportBatchColumnShift.ExportBatchColumnShiftID, i);
                }
            }
        }

        /// <summary>
        /// Fills the list from a table the caller passes in, without querying. GetDataTable still
        /// returns the last select, not dt.
        /// </summary>
        public void Reload(DataTable dt)
        {
            Clear();
            m_dicIndex.Clear();    

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CExportBatchColumnShift objExportBatchColumnShift = new CExportBatchColumnShift();

                objExportBatchColumnShift.Load(dt, i);
                this.Add(objExportBatchColumnShift);
                m_dicIndex.Add(objExportBatchColumnShift.ExportBatchColumnShiftID, i);
            }
        }

        /// <summary>
        /// Returns an empty CExportBatchColumnShift when the ID is not indexed, never null.
        /// </summary>
        public CExportBatchColumnShift Lookup(int iID)
        {
            if (m_dicIndex.ContainsKey(iID) == true)
            {
                return this[m_dicIndex[iID]];
            }

            return new CExportBatchColumnShift();
        }

        /// <summary>
        /// Every item with this ID is removed, and each one's database row is deleted.
        /// </summary>
        public void Delete(int intExportBatchColumnShiftID)
        {
            this.Remove(intExportBatchColumnShiftID);
        }

        public void Remove(int intExportBatchColumnShiftID)
        {
            // Loops over a ToArray copy, because Remove changes the list being walked.
            foreach (CExportBatchColumnShift objExportBatchColumnShift in this.ToArray())
            {
                if (objExportBatchColumnShift.ExportBatchColumnShiftID == intExportBatchColumnShiftID)
                {
                    this.Remove(objExportBatchColumnShift);
                }
            }
        }

        /// <summary>
        /// The database row is deleted only when the item was actually in this list. Because this
        /// hides List.Remove, a call through a List&lt;CExportBatchColumnShift&gt; reference skips the
        /// delete.
        /// </summary>
        public new void Remove(CExportBatchColumnShift objExportBatchColumnShift)
        {
            if (base.Remove(objExportBatchColumnShift))
            {
                // Positions after the removed item shift down by one, so the whole index is
                // rebuilt. Assignment is used instead of Add, so a duplicate ID keeps its last
                // position rather than throwing.
                m_dicIndex.Clear();
                for (int i = 0; i < Count; i++) m_dicIndex[this[i].ExportBatchColumnShiftID] = i;
                objExportBatchColumnShift.Delete();
            }
        }

        /// <summary>
        /// Names of the linked keys that the FilterBy constructor can filter on.
        /// </summary>
        public enum FilterBy
        {
            ExportBatchColumn,
            Shift,
            ExportBatchColumnShiftType,
        }
    }
}
