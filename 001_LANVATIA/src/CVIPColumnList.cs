/*
 * Loads rows of tblVIPColumn into a list of CVIPColumn objects and indexes them by VIPColumnID for
 * Lookup. The FilterBy constructor can limit the list to one parent ID. SetSelectSQL builds the
 * SELECT text in the shared CAccess object from, in order of priority, the AddFilter conditions,
 * the parent ID, or no condition, and then adds ordering. Reload runs that text and refills the
 * list and index, and Remove rebuilds the index after each removal before calling the item's
 * Delete.
 */
using System;
using System.Collections.Generic;
using System.Data;


namespace LANVATIA
{
    /// <summary>
    /// 'RowVersion:  [1.2.3.3]
    /// '2014-01-28  Bug fix for GetCellValueObject returning wrong data type if not found
    /// 'RowVersion:  [1.2.2.4]
    /// '2013-02-27  Beta code found in Business Layer.  Brought back into production/
    /// 'RowVersion:  [1.2.2.3]
    /// '2012-10-29  Project version 1.2.2. ID updates 
    /// </summary>
    /// <remarks></remarks>
    public class CVIPColumnList : List<CVIPColumn>
    {
        #region Variables
        private CAccess m_objAccess;
        private List<string> m_strFilters;
        private CVIPColumn.Fields m_eOrderBy = 0;
        private bool m_blnOrderDesc;
        private Dictionary<int, int> m_dicIndex;
        /// <summary>
        /// -1 means no parent condition. The parameterless, bool and SQL-text constructors set -1,
        /// and only the FilterBy constructor sets a real ID, which may be 0.
        /// </summary>
        private int m_intID;
        /// <summary>
        /// Its enum member name becomes the column prefix in the parent condition; the default 0 is
        /// VIPColumnType.
        /// </summary>
        private FilterBy m_eFilterBy;

        /// <summary>
        /// Each member name plus "ID" is written straight into the WHERE clause, so it has to match
        /// a column of tblVIPColumn.
        /// </summary>
        public enum FilterBy
        {VIPColumnType=0}
        #endregion

        #region Population
        public bool OrderByDescending
        {
            get {  return m_blnOrderDesc;}
            set { m_blnOrderDesc = value; SetSelectSQL();}
        }

        public CVIPColumn.Fields OrderBy
        {
            get {  return m_eOrderBy;}
            set {  m_eOrderBy = value; SetSelectSQL();}
        }

        /// <summary>
        /// Returns the parent ID, or -1 when the list was not built with a parent filter.
        /// </summary>
        public int GetID
        {
            get { return m_intID;}
        }

        public FilterBy GetFilterBy
        {
            get { return m_eFilterBy; }
        }

        public DataTable GetDataTable
        {
            get { return m_objAccess.GetDataTable();}
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Loads all VIP Columns ordered by the order by select box
        /// </summary>
        /// <remarks></remarks>
        public CVIPColumnList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // -1 keeps SetSelectSQL from adding the parent condition.
            m_intID = -1;
            SetSelectSQL();
            Reload();
        }
        #endregion
        #region Sub - Unique - Datasources
        public CVIPColumnList(bool blnReload)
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
        /// If this is contructed with a select statement, a filter can not be added. You must set the where clause in the select statement
        /// itself
        /// </summary>
        /// <param name="strSelectSQL"></param>
        /// <remarks></remarks>
        public CVIPColumnList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // The text is used as given; any later AddFilter call or OrderBy change reruns
            // SetSelectSQL and replaces it.
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            Reload();
        }

        /// <summary>
        /// Example: (FilterBy.VIPColumnType, 5) loads with "SELECT * FROM [tblVIPColumn] WHERE
        /// VIPColumnTypeID = 5". An ID of 0 filters on 0, while an ID below -1 produces no WHERE
        /// clause.
        /// </summary>
        public CVIPColumnList(FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            SetSelectSQL();
            Reload();
        }
        #endregion
        #region Loading Data

        private void SetSelectSQL()
        {
            // AddFilter conditions take precedence: once any exists the parent condition is left
            // out, so the list holds whatever rows the filters match, whatever their parent.
            if (m_strFilters.Count > 0)
            {
                string[] strFilters=new string[m_strFilters.Count];
                 m_strFilters.CopyTo(strFilters);
                m_objAccess.SelectSQL =  "SELECT * FROM [tblVIPColumn] WHERE " + string.Join(" AND ", strFilters);
            }
            else if (m_intID > -1)
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblVIPColumn] WHERE " + m_eFilterBy + "ID = " + m_intID;
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblVIPColumn]";
            }
            
            // ORDER BY uses the enum member name in brackets; DESC is added only with a non-zero
            // OrderBy.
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
        /// A filter can not be added if this was constructed with a custom pre-set SQL string
        /// </summary>
        /// <param name="objField"></param>
        /// <param name="objCompareMethod"></param>
        /// <remarks></remarks>
        public void AddFilter(CVIPColumn.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string acts as the value, so Equal compares the field with '' while IsNull
            // and IsNotNull ignore it.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        public void AddFilter(CVIPColumn.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strData;
            
            // GetType on a null objValue throws. An exact int goes in unquoted, a DateTime as a
            // quoted string from GetValidDateTimeString, and a bool as whatever GetBooleanString
            // returns.
            if (objValue.GetType() == typeof(int))
            {
                strData = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strData = String.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime) (objValue)));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strData = String.Format("{0}", CAccess.GetBooleanString((bool) (objValue)));
            }
            else
            {
                // Doubling single quotes keeps the value inside one literal, and the LIKE
                // comparers also get % wildcards. For example, StartsWith with "ab" becomes 'ab%'.
                string strValue = objValue.ToString().Replace("'", "''");
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        strData = String.Format("'{0}%'", strValue);
                        break;
                    case FieldComparer.EndsWith:
                        strData = String.Format("'%{0}'", strValue);
                        break;
                    case FieldComparer.Contains:
                        strData = String.Format("'%{0}%'", strValue);
                        break;
                    default:
                        strData = String.Format("'{0}'", strValue);
                        break;
                }
            }

            // Builds "<enum member name> <operator> <value>"; a comparer with no case here adds
            // nothing.
            switch (objCompareMethod)
            {
                case FieldComparer.Equal:
                    m_strFilters.Add(objField + " = " + strData);
                    break;
                case FieldComparer.NotEqual:
                    m_strFilters.Add(objField + " != " + strData);
                    break;
                case FieldComparer.Greater:
                    m_strFilters.Add(objField + " > " + strData);
                    break;
                case FieldComparer.GreaterOrEqual:
                    m_strFilters.Add(objField + " >= " + strData);
                    break;
                case FieldComparer.Smaller:
                    m_strFilters.Add(objField + " < " + strData);
                    break;
                case FieldComparer.SmallerOrEqual:
                    m_strFilters.Add(objField + " <= " + strData);
                    break;
                case FieldComparer.IsNull:
                    m_strFilters.Add(objField + " IS NULL");
                    break;
                case FieldComparer.IsNotNull:
                    m_strFilters.Add(objField + " IS NOT NULL");
                    break;
                case FieldComparer.StartsWith:
                    m_strFilters.Add(objField + " LIKE " + strData);
                    break;
                case FieldComparer.EndsWith:
                    m_strFilters.Add(objField + " LIKE " + strData);
                    break;
                case FieldComparer.Contains:
                    m_strFilters.Add(objField + " LIKE " + strData);
                    break;
            }
            SetSelectSQL();
        }

        public void Reload()
        {
            // The select runs before the list is cleared, so if it throws, the old items and index
            // stay as they were.
            m_objAccess.ExecuteSelect();
            this.Clear();
            m_dicIndex.Clear();
            
            if (m_objAccess.RowCount > 0)
            {
                for (int intI = 0; intI < m_objAccess.RowCount; intI++)
                {
                    CVIPColumn objVIPColumn = new CVIPColumn();
                    objVIPColumn.Load(m_objAccess.GetDataTable(), intI);
                    this.Add(objVIPColumn);
                    // A repeated VIPColumnID makes Dictionary.Add throw, after that row's item has
                    // already been added to the list.
                    m_dicIndex.Add(objVIPColumn.VIPColumnID, intI);
                }
            }
        }

        /// <summary>
        /// Uses only the supplied table; the stored SQL, the filters and the GetDataTable result
        /// are unaffected.
        /// </summary>
        public void Reload(DataTable dt)
        {
            this.Clear();
            m_dicIndex.Clear();
            
            for (int intI = 0; intI < dt.Rows.Count; intI++)
            {
                CVIPColumn objVIPColumn = new CVIPColumn();
                objVIPColumn.Load(dt, intI);
                this.Add(objVIPColumn);
                m_dicIndex.Add(objVIPColumn.VIPColumnID, intI);
            }
        }

        /// <summary>
        /// A miss returns a fresh, empty CVIPColumn, never null.
        /// </summary>
        public CVIPColumn Lookup(int iID)
        {
            if (m_dicIndex.ContainsKey(iID) )
            {
                return  this[m_dicIndex[iID]];
            } 
            else
            {
                return new CVIPColumn();
            }
        }

        #endregion
        #region Deletion
        /// <summary>
        /// This simply wraps the remove method in this base class to prevent errors with past codes.
        /// </summary>
        /// <param name="intVIPColumnID"></param>
        /// <remarks></remarks>
        public void Delete(int intVIPColumnID)
        {
            Remove(intVIPColumnID);
        }
        
        public void Remove(int intVIPColumnID)
        {
            // Walks a snapshot so removing items inside the loop is allowed; every match is
            // removed.
            foreach (CVIPColumn objVIPColumn in this.ToArray())
            {
                if (objVIPColumn.VIPColumnID == intVIPColumnID)
                {
                    Remove(objVIPColumn);
                }
            }
        }

        public void Remove(CVIPColumn objVIPColumn)
        {
            // Nothing happens when the item is not in the list.
            if (base.Remove(objVIPColumn))
            {
                m_dicIndex.Clear();
                for (int intI = 0; intI < this.Count; intI++)
                {
                    // The indexer assignment overwrites, so with a repeated ID the last position
                    // wins; both Reload methods throw in that case instead.
                    m_dicIndex[this[intI].VIPColumnID] = intI;
                }
                // The item's own Delete runs only after the list and the index no longer hold it.
                objVIPColumn.Delete();
            }
        }
        #endregion
    }
}
