/*
 * Loads rows of tblSplitLunch_Option into a list of CSplitLunch_Option objects and keeps a
 * dictionary from each item's SplitLunch_OptionID to its position, which Lookup uses. The ordering
 * properties and AddFilter feed SetSelectSQL, which rewrites the SELECT text held in the CAccess
 * object. Reload then runs that text and refills both the list and the index. Filters and ordering
 * change nothing already loaded until the next Reload.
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
    public class CSplitLunch_OptionList : List<CSplitLunch_Option>
    {
        #region Variables
        /// <summary>
        /// Holds both the current SELECT text and the last result table; Reload and GetDataTable
        /// share it.
        /// </summary>
        private CAccess m_objAccess;
        private List<string> m_strFilters;
        /// <summary>
        /// 0 means no ORDER BY; any other value is written into the SQL by its enum member name.
        /// </summary>
        private CSplitLunch_Option.Fields m_eOrderBy = 0;
        private bool m_blnOrderDesc;
        /// <summary>
        /// Maps SplitLunch_OptionID to the item's index in this list, so it has to be rebuilt
        /// whenever items are removed or the list is refilled.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;
        #endregion

        #region Population
        public bool OrderByDescending
        {
            get {  return m_blnOrderDesc;}
            // Setting this rewrites the SQL at once, but DESC only appears when OrderBy is also
            // non-zero.
            set { m_blnOrderDesc = value; SetSelectSQL();}
        }

        public CSplitLunch_Option.Fields OrderBy
        {
            get {  return m_eOrderBy;}
            set {  m_eOrderBy = value; SetSelectSQL();}
        }

        public DataTable GetDataTable
        {
            get { return m_objAccess.GetDataTable();}
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Loads all SplitLunch_Options ordered by the order by select box
        /// </summary>
        /// <remarks></remarks>
        public CSplitLunch_OptionList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            SetSelectSQL();
            Reload();
        }
        #endregion
        #region Sub - Unique - Datasources
        /// <summary>
        /// With blnReload false the SQL is prepared but nothing is read, so the list stays empty
        /// until Reload is called.
        /// </summary>
        public CSplitLunch_OptionList(bool blnReload)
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
        /// If this is contructed with a select statement, a filter can not be added. You must set the where clause in the select statement
        /// itself
        /// </summary>
        /// <param name="strSelectSQL"></param>
        /// <remarks></remarks>
        public CSplitLunch_OptionList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // SetSelectSQL is skipped so the given text is used as is; a later AddFilter call, or
            // setting OrderBy or OrderByDescending, runs SetSelectSQL and replaces it with a
            // statement built from tblSplitLunch_Option.
            m_objAccess.SelectSQL = strSelectSQL;
            Reload();
        }


        #endregion
        #region Loading Data

        /// <summary>
        /// WHERE is built first, then ORDER BY, then DESC. Example: two filters a and b plus a
        /// non-zero OrderBy with descending set gives "SELECT * FROM [tblSplitLunch_Option] WHERE a
        /// AND b ORDER BY [member] DESC".
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] strFilters=new string[m_strFilters.Count];
                 m_strFilters.CopyTo(strFilters);
                m_objAccess.SelectSQL =  "SELECT * FROM [tblSplitLunch_Option] WHERE " + string.Join(" AND ", strFilters);
            }
            
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblSplitLunch_Option]";
            }
            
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
        public void AddFilter(CSplitLunch_Option.Fields objField, FieldComparer objCompareMethod)
        {
            // Passes an empty string as the value, so Equal compares the field with '' while
            // IsNull and IsNotNull do not use the value. SetSelectSQL runs again here although the
            // inner call has already run it.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        public void AddFilter(CSplitLunch_Option.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strData;
            
            // objValue must not be null because GetType is called on it. Only an exact int is
            // written unquoted; other numeric types fall to the string branch and are quoted.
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
                // Single quotes are doubled so the value stays inside one SQL string literal, and
                // % wildcards are added for the LIKE comparers. Example: Contains with "it's"
                // gives '%it''s%'.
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

            // The field is written by its enum member name, without brackets. A comparer with no
            // case here adds no condition, though SetSelectSQL still runs.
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
            // Runs the SQL as it stands now, then discards all items and index entries before
            // refilling.
            m_objAccess.ExecuteSelect();
            this.Clear();
            m_dicIndex.Clear();
            
            if (m_objAccess.RowCount > 0)
            {
                for (int intI = 0; intI < m_objAccess.RowCount; intI++)
                {
                    CSplitLunch_Option objSplitLunch_Option = new CSplitLunch_Option();
                    objSplitLunch_Option.Load(m_objAccess.GetDataTable(), intI);
                    this.Add(objSplitLunch_Option);
                    // Dictionary.Add throws if two rows carry the same ID, leaving the list
                    // holding items up to and including that row.
                    m_dicIndex.Add(objSplitLunch_Option.SplitLunch_OptionID, intI);
                }
            }
        }

        /// <summary>
        /// Fills from a caller-supplied table instead of the database; the stored SQL, the filters
        /// and GetDataTable are not used or changed.
        /// </summary>
        public void Reload(DataTable dt)
        {
            this.Clear();
            m_dicIndex.Clear();
            
            for (int intI = 0; intI < dt.Rows.Count; intI++)
            {
                CSplitLunch_Option objSplitLunch_Option = new CSplitLunch_Option();
                objSplitLunch_Option.Load(dt, intI);
                this.Add(objSplitLunch_Option);
                m_dicIndex.Add(objSplitLunch_Option.SplitLunch_OptionID, intI);
            }
        }

        /// <summary>
        /// A missing ID yields a new, unloaded CSplitLunch_Option rather than null, so a null check
        /// cannot detect a miss.
        /// </summary>
        public CSplitLunch_Option Lookup(int iID)
        {
            if (m_dicIndex.ContainsKey(iID) )
            {
                return  this[m_dicIndex[iID]];
            } 
            else
            {
                return new CSplitLunch_Option();
            }
        }

        #endregion
        #region Deletion
        /// <summary>
        /// This simply wraps the remove method in this base class to prevent errors with past codes.
        /// </summary>
        /// <param name="intSplitLunch_OptionID"></param>
        /// <remarks></remarks>
        public void Delete(int intSplitLunch_OptionID)
        {
            Remove(intSplitLunch_OptionID);
        }
        
        public void Remove(int intSplitLunch_OptionID)
        {
            // Iterates over a copy because Remove changes the list during the loop; every item
            // with that ID is removed, not only the first.
            foreach (CSplitLunch_Option objSplitLunch_Option in this.ToArray())
            {
                if (objSplitLunch_Option.SplitLunch_OptionID == intSplitLunch_OptionID)
                {
                    Remove(objSplitLunch_Option);
                }
            }
        }

        public void Remove(CSplitLunch_Option objSplitLunch_Option)
        {
            // List.Remove returns false when the item is not present, and then neither the index
            // nor Delete is touched.
            if (base.Remove(objSplitLunch_Option))
            {
                // Items after the removed one have shifted down by one, so the index is rebuilt
                // from scratch; with a repeated ID the first position is kept.
                m_dicIndex.Clear();
                for (int intI = 0; intI < this.Count; intI++)
                {
                    if (!m_dicIndex.ContainsKey(this[intI].SplitLunch_OptionID))
                    {
                        m_dicIndex.Add(this[intI].SplitLunch_OptionID, intI);
                    }
                }
                objSplitLunch_Option.Delete();
            }
        }
        #endregion
    }
}
