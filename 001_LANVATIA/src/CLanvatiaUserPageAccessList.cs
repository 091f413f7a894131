/*
 * Loads CLanvatiaUserPageAccess rows from tblLanvatiaUserPageAccess into a List through its own
 * CAccess. The SELECT text lives in m_objAccess.SelectSQL. SetSelectSQL rebuilds it whenever
 * filters or ordering change, but the query only runs when Reload is called. Every constructor
 * calls Reload except the one given false. Remove takes items out of the list and deletes their
 * rows from the database.
 */
namespace LANVATIA
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class CLanvatiaUserPageAccessList : List<CLanvatiaUserPageAccess>
    {
        private CAccess m_objAccess;
        /// <summary>
        /// Holds the condition strings added by AddFilter, which are joined with AND. While any
        /// exist, they replace the ID filter.
        /// </summary>
        private List<string> m_strFilters;
        private CLanvatiaUserPageAccess.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// -1 means no ID filter. Only the FilterBy constructor sets a real ID.
        /// </summary>
        private int m_intID;
        private FilterBy m_eFilterBy;

        public bool OrderByDescending
        {
            get
            {
                return this.m_blnOrderDesc;
            }
            set
            {
                this.m_blnOrderDesc = value;
                // Only the SQL text changes; call Reload to get rows in the new order.
                this.SetSelectSQL();
            }
        }

        public CLanvatiaUserPageAccess.Fields OrderBy
        {
            get
            {
                return this.m_eOrderBy;
            }
            set
            {
                this.m_eOrderBy = value;
                this.SetSelectSQL();
            }
        }

        public int GetID
        {
            get
            {
                return this.m_intID;
            }
        }

        public FilterBy GetFilterBy
        {
            get
            {
                return this.m_eFilterBy;
            }
        }

        public DataTable GetDataTable
        {
            get
            {
                return this.m_objAccess.GetDataTable();
            }
        }

        public CLanvatiaUserPageAccessList()
        {
            // Starts with no filter and loads the whole table immediately.
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_intID = -1;
            this.SetSelectSQL();
            this.Reload();
        }

        public CLanvatiaUserPageAccessList(bool blnReload)
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_intID = -1;
            this.SetSelectSQL();
            if (blnReload)
            {
                this.Reload();
            }
        }

        public CLanvatiaUserPageAccessList(string strSelectSQL)
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            // The given SQL is kept as it is because SetSelectSQL is not called. Any later
            // OrderBy, OrderByDescending or AddFilter call rebuilds the text and discards it.
            this.m_objAccess.SelectSQL = strSelectSQL;
            this.m_intID = -1;
            this.Reload();
        }

        public CLanvatiaUserPageAccessList(FilterBy eFilterBy, int intID)
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_intID = intID;
            this.m_eFilterBy = eFilterBy;
            this.SetSelectSQL();
            this.Reload();
        }

        private void SetSelectSQL()
        {
            // Filters take precedence over the ID filter. With neither, the whole table is
            // selected.
            if (this.m_strFilters.Count > 0)
            {
                string[] array = new string[this.m_strFilters.Count];
                this.m_strFilters.CopyTo(array);
                this.m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaUserPageAccess] WHERE " + string.Join(" AND ", array);
            }
            else if (this.m_intID > -1)
            {
                // The column name is the FilterBy member name plus "ID". For example,
                // FilterBy.PageAccess with ID 7 gives "WHERE PageAccessID = 7".
                this.m_objAccess.SelectSQL = string.Concat("SELECT * FROM [tblLanvatiaUserPageAccess] WHERE ", this.m_eFilterBy, "ID = ", this.m_intID);
            }
            else
            {
                this.m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaUserPageAccess]";
            }
            // Ordering uses the Fields member name as the column. DESC is appended only when a
            // field is set, so OrderByDescending on its own changes nothing.
            if (this.m_eOrderBy != CLanvatiaUserPageAccess.Fields.None)
            {
                CAccess access = this.m_objAccess;
                access.SelectSQL = access.SelectSQL + " ORDER BY [" + this.m_eOrderBy + "]";
            }
            if (this.m_blnOrderDesc && this.m_eOrderBy != CLanvatiaUserPageAccess.Fields.None)
            {
                this.m_objAccess.SelectSQL = this.m_objAccess.SelectSQL + " DESC";
            }
        }

        public void AddFilter(CLanvatiaUserPageAccess.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string stands in as the value. It only matters to comparers that use a
            // value, and IsNull and IsNotNull ignore it.
            this.AddFilter(objField, objCompareMethod, "");
            this.SetSelectSQL();
        }

        public void AddFilter(CLanvatiaUserPageAccess.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string str;
            // A null objValue throws NullReferenceException at GetType. An int is inserted bare, a
            // DateTime is quoted through GetValidDateTimeString, and a bool goes through
            // GetBooleanString.
            if (objValue.GetType() == typeof(int))
            {
                str = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                str = string.Format("'{0}'", this.m_objAccess.GetValidDateTimeString((DateTime) objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                str = string.Format("{0}", CAccess.GetBooleanString((bool) objValue));
            }
            else
            {
                // Any other value uses ToString with single quotes doubled, then gets % wildcards
                // for the LIKE comparers. For example, Contains with a'b gives '%a''b%'.
                string strValue = objValue.ToString().Replace("'", "''");
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        str = string.Format("'{0}%'", strValue);
                        break;

                    case FieldComparer.EndsWith:
                        str = string.Format("'%{0}'", strValue);
                        break;

                    case FieldComparer.Contains:
                        str = string.Format("'%{0}%'", strValue);
                        break;

                    default:
                        str = string.Format("'{0}'", strValue);
                        break;
                }
            }
            // The field's enum name is used as the column. A comparer without a case here adds no
            // condition.
            switch (objCompareMethod)
            {
                case FieldComparer.Equal:
                    this.m_strFilters.Add(objField + " = " + str);
                    break;

                case FieldComparer.NotEqual:
                    this.m_strFilters.Add(objField + " != " + str);
                    break;

                case FieldComparer.Greater:
                    this.m_strFilters.Add(objField + " > " + str);
                    break;

                case FieldComparer.GreaterOrEqual:
                    this.m_strFilters.Add(objField + " >= " + str);
                    break;

                case FieldComparer.Smaller:
                    this.m_strFilters.Add(objField + " < " + str);
                    break;

                case FieldComparer.SmallerOrEqual:
                    this.m_strFilters.Add(objField + " <= " + str);
                    break;

                case FieldComparer.IsNull:
                    this.m_strFilters.Add(objField + " IS NULL");
                    break;

                case FieldComparer.IsNotNull:
                    this.m_strFilters.Add(objField + " IS NOT NULL");
                    break;

                case FieldComparer.StartsWith:
                    this.m_strFilters.Add(objField + " LIKE " + str);
                    break;

                case FieldComparer.EndsWith:
                    this.m_strFilters.Add(objField + " LIKE " + str);
                    break;

                case FieldComparer.Contains:
                    this.m_strFilters.Add(objField + " LIKE " + str);
                    break;
            }
            this.SetSelectSQL();
        }

        public void Reload()
        {
            // Runs the current SelectSQL and replaces the list contents with one newly loaded item
            // per returned row, in the order the rows came back.
            this.m_objAccess.ExecuteSelect();
            this.Clear();
            if (this.m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < this.m_objAccess.RowCount; i++)
                {
                    CLanvatiaUserPageAccess item = new CLanvatiaUserPageAccess();
                    item.Load(this.m_objAccess.GetDataTable(), i);
                    base.Add(item);
                }
            }
        }

        public void Reload(DataTable dt)
        {
            // Fills the list from a table the caller already has, without running a query.
            // m_objAccess and its SelectSQL are left unchanged.
            this.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CLanvatiaUserPageAccess item = new CLanvatiaUserPageAccess();
                item.Load(dt, i);
                base.Add(item);
            }
        }

        public void Delete(int intLanvatiaUserID, int intPageAccessID)
        {
            this.Remove(intLanvatiaUserID, intPageAccessID);
        }

        public void Remove(int intLanvatiaUserID, int intPageAccessID)
        {
            // Iterates over a copy because matching items are removed from this list inside the
            // loop. Every item matching both IDs is removed.
            foreach (CLanvatiaUserPageAccess access in this.ToArray())
            {
                if ((access.LanvatiaUserID == intLanvatiaUserID) && (access.PageAccessID == intPageAccessID))
                {
                    this.Remove(access);
                }
            }
        }

        public void Remove(CLanvatiaUserPageAccess objLanvatiaUserPageAccess)
        {
            // The database row is deleted only if the item was in this list. Passing an object
            // that is not in the list does nothing.
            if (base.Remove(objLanvatiaUserPageAccess))
            {
                objLanvatiaUserPageAccess.Delete();
            }
        }

        /// <summary>
        /// Each member name plus "ID" forms the filter column that SetSelectSQL uses.
        /// </summary>
        public enum FilterBy
        {
            LanvatiaUser,
            PageAccess
        }
    }
}
