using System;
using System.Collections.Generic;
using System.Data;

namespace LANVATIA
{
    /// <summary>
    /// This holds rows of tblLanvatiaUserDepartment in select order. A map from each row's
    /// ID to its position serves Lookup.
    /// </summary>
    public class CLanvatiaUserDepartmentList : List<CLanvatiaUserDepartment>
    {

#region Attributes

        private CAccess m_objAccess;
        private List<string> m_strFilters;
        private CLanvatiaUserDepartment.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        private Dictionary<int, int> m_dicIndex;
        private int m_intID;
        private FilterBy m_eFilterBy;

        public enum FilterBy
        {
            LanvatiaUser = 0
        }

#endregion

#region Public Methods

        /// <summary>
        /// Sets whether the select is ordered descending; it DOES NOT reload records.
        /// </summary>
        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            set 
            {
                // This only rebuilds the SQL. Call Reload to apply it.
                m_blnOrderDesc = value;
                this.SetSelectSQL();
            } 
        }
        public CLanvatiaUserDepartment.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set { 
                m_eOrderBy = value;
                this.SetSelectSQL();
            }
        }
        /// <summary>
        /// Gets the ID used to populate the CLanvatiaUserDepartmentList.
        /// </summary>
        public int GetID
        {
            get { return m_intID; }
        }
        /// <summary>
        /// Gets the custom FilterBy used to populate the CLanvatiaUserDepartmentList.
        /// </summary>
        public FilterBy GetFilterBy
        {
            get { return m_eFilterBy; }
        }
        /// <summary>
        /// Gets the DataTable after the database has been read.
        /// </summary>
        public DataTable GetDataTable
        {
            get { return m_objAccess.GetDataTable(); }
        }

#endregion

#region Constructors and Initialization

        /// <summary>
        /// Initiates a CLanvatiaUserDepartmentList and loads all records.
        /// </summary>
        public CLanvatiaUserDepartmentList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int,int>();
            // -1 means no ID filter. SetSelectSQL treats any ID of 0 or more as a filter.
            m_intID = -1;
            this.SetSelectSQL();
            this.Reload();
        }
        /// <summary>
        /// Inits CLanvatiaUserDepartmentList with an optional Reload.
        /// </summary>
        /// <param name="blnReload">Flag whether to Reload on init or not.</param>
        public CLanvatiaUserDepartmentList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;
            this.SetSelectSQL();
            if (blnReload)
            {
                this.Reload();
            }
        }
        /// <summary>
        /// Inits CLanvatiaUserDepartmentList with custom given SelectSQL query then immediately Reloads records into CLanvatiaUserDepartmentList.
        /// </summary>
        public CLanvatiaUserDepartmentList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // This query bypasses SetSelectSQL. Setting OrderBy or OrderByDescending, or adding a
            // filter later, rebuilds SelectSQL and replaces it.
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            this.Reload();
        }
        /// <summary>
        /// Inits CLanvatiaUserDepartmentList with custom given ID and FilterBy then immediately Reloads all records ready to be loaded.
        /// </summary>
        public CLanvatiaUserDepartmentList(FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            this.SetSelectSQL();
            this.Reload();
        }

#endregion

#region Data Operations

        /// <summary>
        /// Creates a custom SQL select statement for a Database based on user's filters.
        /// </summary>
        private void SetSelectSQL()
        {
            // Precedence: any added filters replace the ID filter entirely. Otherwise the ID
            // filter applies, and otherwise the whole table is selected.
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaUserDepartment] WHERE " + string.Join(" AND ", strFilters);
            }
            else if (m_intID > -1)
            {
                // The column name is the FilterBy name plus "ID". For example, LanvatiaUser
                // with ID 5 gives "WHERE LanvatiaUserID = 5".
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaUserDepartment] WHERE " + m_eFilterBy + "ID = " + m_intID;
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaUserDepartment]";
            }
            // ORDER BY uses the field's enum name as the column name. None leaves the order
            // unspecified.
            if (m_eOrderBy != CLanvatiaUserDepartment.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }
            if (m_blnOrderDesc && m_eOrderBy != CLanvatiaUserDepartment.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }
        /// <summary>
        /// Adds on a filter to the custom SQL select statement for a Database.
        /// </summary>
        /// <param name="objField">The Field to filter by.</param>
        /// <param name="objCompareMethod">The comparer to filter with.</param>
        public void AddFilter(CLanvatiaUserDepartment.Fields objField, FieldComparer objCompareMethod)
        {
            // The value is an empty string, so it takes the text branch. IsNull and IsNotNull
            // ignore the value anyway.
            this.AddFilter(objField, objCompareMethod, "");
            this.SetSelectSQL();
        }
        /// <summary>
        /// Adds on a filter to the custom SQL select statement for a Database.
        /// </summary>
        /// <param name="objField">The Field to filter by.</param>
        /// <param name="objCompareMethod">The comparer to filter with.</param>
        /// <param name="objValue">The value to filter by.</param>
        public void AddFilter(CLanvatiaUserDepartment.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue = "";
            // Type matching is exact, and a null objValue throws here. Anything that is not an
            // int, DateTime or bool is treated as text with single quotes doubled, so O'Neil
            // becomes 'O''Neil'.
            if (objValue.GetType() == typeof(int))
                strValue = objValue.ToString();
            else if (objValue.GetType() == typeof(DateTime))
                strValue = String.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            else if (objValue.GetType() == typeof(bool))
                strValue = String.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            else
            {
                string strText = objValue.ToString().Replace("'", "''");
                // For text, the wildcards go into the value here, and the switch below emits LIKE
                // for these three. For example, Contains with "abc" gives LIKE '%abc%'.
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
            this.SetSelectSQL();
        }
        /// <summary>
        /// Reloads the CLanvatiaUserDepartmentList with data from the database.
        /// </summary>
        public void Reload()
        {
            // The list and index are cleared only after the select has run.
            m_objAccess.ExecuteSelect();
            this.Clear();
            m_dicIndex.Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (int intIndex = 0; intIndex < m_objAccess.RowCount; intIndex++)
                {
                    CLanvatiaUserDepartment objLanvatiaUserDepartment = new CLanvatiaUserDepartment();
                    objLanvatiaUserDepartment.Load(m_objAccess.GetDataTable(), intIndex);
                    this.Add(objLanvatiaUserDepartment);
                    // Dictionary.Add throws on a repeated key, so every loaded row needs a
                    // distinct LanvatiaUserDepartmentID.
                    m_dicIndex.Add(objLanvatiaUserDepartment.LanvatiaUserDepartmentID, intIndex);
                }
            }
        }
        /// <summary>
        /// Reloads the CLanvatiaUserDepartmentList with data from a provided datatable.
        /// </summary>
        public void Reload(DataTable dt)
        {
            this.Clear();
            m_dicIndex.Clear();
            for (int intIndex = 0; intIndex < dt.Rows.Count; intIndex++)
            {
                CLanvatiaUserDepartment objLanvatiaUserDepartment = new CLanvatiaUserDepartment();
                objLanvatiaUserDepartment.Load(dt, intIndex);
                this.Add(objLanvatiaUserDepartment);
                m_dicIndex.Add(objLanvatiaUserDepartment.LanvatiaUserDepartmentID, intIndex);
            }
        }
        /// <summary>
        /// Gets the reference in the list of a given ID number for the database table.
        /// </summary>
        /// <param name="iID"></param>
        public CLanvatiaUserDepartment Lookup(int iID)
        {
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            // An unknown ID yields a new empty object, never null.
            return new CLanvatiaUserDepartment();
        }

#endregion

#region CDataBase Object functions

        /// <summary>
        /// Deletes a CLanvatiaUserDepartment from List and database based on an ID number.
        /// </summary>
        public void Delete(int intLanvatiaUserDepartmentID)
        {
            this.Remove(intLanvatiaUserDepartmentID);
        }
        /// <summary>
        /// Removes a CLanvatiaUserDepartment from List and database based on an ID number.
        /// </summary>
        public void Remove(int intLanvatiaUserDepartmentID)
        {
            // The loop counts down so that removing an item does not skip the next one. Every
            // entry with a matching ID is removed and deleted.
            for (int intIndex = this.Count - 1; intIndex >= 0; intIndex--)
            {
                CLanvatiaUserDepartment objLanvatiaUserDepartment = this[intIndex];
                if (objLanvatiaUserDepartment.LanvatiaUserDepartmentID == intLanvatiaUserDepartmentID)
                {
                    this.Remove(objLanvatiaUserDepartment);
                }
            }
        }
        /// <summary>
        /// Removes an object's reference from the list and deletes it from the database.
        /// </summary>
        /// <param name="objLanvatiaUserDepartment">The SQL object to remove.</param>
        public new void Remove(CLanvatiaUserDepartment objLanvatiaUserDepartment)
        {
            // The database delete happens only when the object was actually in this list.
            if (base.Remove(objLanvatiaUserDepartment))
            {
                m_dicIndex.Clear();
                for (int i = 0; i < Count; i++) m_dicIndex[this[i].LanvatiaUserDepartmentID] = i;
                objLanvatiaUserDepartment.Delete();
            }
        }

#endregion

    }
}
