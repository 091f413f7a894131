using System;
using System.Collections.Generic;
using System.Linq;

namespace LANVATIA
{
    /// <summary>
    /// For Database Type "SQL" and Field "ExportBatchtype". 
    /// Last Generated: 12/14/2014 7:52:29 AM
    /// </summary>
    public class CExportBatchTypeList : List<CExportBatchType>
    {
        private CAccess m_objAccess;
        private List<string> m_strFilters;
        private CExportBatchType.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        private Dictionary<int, int> m_dicIndex;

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
        public CExportBatchType.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set
            {
                // Only the query changes here. Call Reload to fetch rows in the new order.
                m_eOrderBy = value;
                SetSelectSQL();
            }
        }

        public System.Data.DataTable GetDataTable
        {
            // Gives the last selected table, not the current list contents.
            get { return m_objAccess.GetDataTable(); }
        }

        /// <summary>
        /// This overload of the constructor defaults to No filters, and default ordering on the main Unique ID column
        /// </summary>
        public CExportBatchTypeList()
            : base()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            SetSelectSQL();
            Reload();
        }


        /// <summary>
        /// This overload of the constructor defaults to No filters, and default ordering on the main Unique ID column
        /// </summary>
        /// <param name="blnReload">If False, there will be no Automatic reload of the list based on the filters set.</param>
        public CExportBatchTypeList(bool blnReload)
            : base()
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
        /// This overload of the constructor defaults to No filters, and default ordering on the main Unique ID column
        /// </summary>
        /// <param name="strSelectSQL">This allows the constructor to select items directly... so you could, for example pass in 'Select * FROM tblmessages where Subject = 'Need your help'</param>
        public CExportBatchTypeList(string strSelectSQL)
            : base()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // This SQL is replaced as soon as a property setter or AddFilter calls SetSelectSQL.
            m_objAccess.SelectSQL = strSelectSQL;
            Reload();
        }
        
        /// <summary>
        /// Filters take precedence. With none, the whole table is selected, and an ORDER BY is
        /// added only when OrderBy is not None.
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] strSQLArray = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strSQLArray);
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchType] WHERE " + String.Join(" AND ", strSQLArray);
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchType]";
            }

            if (m_eOrderBy != CExportBatchType.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }
            if (m_blnOrderDesc == true && m_eOrderBy != CExportBatchType.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        public void AddFilter(CExportBatchType.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty value only matters for comparers that use no value, such as IsNull.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        /// A null objValue throws before any clause is added. Every clause stays in m_strFilters
        /// for the life of this list, and there is no way to remove one.
        /// </summary>
        public void AddFilter(CExportBatchType.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue = "";

            // Only int is written bare. Other numeric types fall through to the quoted string
            // branch.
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
                // Quotes are doubled first, so "it's" with Contains becomes '%it''s%'.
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
                    CExportBatchType objNew = new CExportBatchType();
                    objNew.Load(m_objAccess.GetDataTable(), i);
                    Add(objNew);
                    // A repeated ExportBatchTypeID in the rows makes Dictionary.Add throw partway
                    // through, leaving the list partly filled.
                    m_dicIndex.Add(objNew.ExportBatchTypeID, i);
                }
            }
        }

        public void Reload(System.Data.DataTable dt)
        {
            this.Clear();
            m_dicIndex.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    CExportBatchType objNew = new CExportBatchType();
                    objNew.Load(dt, i);
                    Add(objNew);
                    m_dicIndex.Add(objNew.ExportBatchTypeID, i);
                }
            }
        }

        /// <summary>
        /// An unknown ID returns a new, empty object, never null.
        /// </summary>
        public CExportBatchType Lookup(int iID)
        {
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            return new CExportBatchType();
        }

        public void Delete(int intExportBatchTypeID)
        {
            Remove(intExportBatchTypeID);
        }

        public void Remove(int intExportBatchTypeID)
        {
            // Iterates from the end so that removals do not skip the next item.
            for (int i = Count - 1; i >= 0; i--)
            {
                if (this[i].ExportBatchTypeID == intExportBatchTypeID)
                {
                    Remove(this[i]);
                }
            }
        }

        /// <summary>
        /// Deletes from the database only when the object was removed from this list.
        /// </summary>
        public void Remove(CExportBatchType objExportBatchType)
        {
            if (base.Remove(objExportBatchType))
            {
                m_dicIndex.Clear();
                for (int i = 0; i < Count; i++)
                {
                    m_dicIndex[this[i].ExportBatchTypeID] = i;
                }
                objExportBatchType.Delete();
            }
        }
    }
}
