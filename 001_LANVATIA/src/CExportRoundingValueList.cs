using System;
using System.Data;
using System.Collections.Generic;

namespace LANVATIA
{
    /// <summary>
    /// A Strongly typed List of CExportRoundingValue objects.
    /// Base Table - tblExportRoundingValue
    /// </summary>
    public class CExportRoundingValueList : List<CExportRoundingValue>
    {
        /// <summary>
        /// Holds the generated or supplied select; Reload always runs whatever SQL it currently
        /// carries.
        /// </summary>
        private CAccess m_objAccess;
        private List<string> m_strFilters;
        private CExportRoundingValue.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// Maps ExportRoundingValueID to the item's position in this list; only the Reload
        /// overloads fill it.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;
        /// <summary>
        /// -1 means unfiltered; 0 or more makes SetSelectSQL add the relationship condition.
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
                // Only the SQL changes here; the items follow after the next Reload.
                SetSelectSQL();
            }
            get { return m_blnOrderDesc; }
        }
        /// <summary>
        /// Sets or Gets the Field that the List is ordered by.
        /// </summary>
        public CExportRoundingValue.Fields OrderBy
        {
            set
            {
                m_eOrderBy = value;
                // The new order takes effect only after Reload.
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
        /// CExportRoundingValueList Constructor.
        /// </summary>
        /// <remarks>This Constructor uses the default Select SQL</remarks>
        public CExportRoundingValueList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;
            SetSelectSQL();

            // Reads the whole table immediately; the bool overload can skip this query.
            this.Reload();

        }

        /// <summary>
        /// CExportRoundingValueList Constructor.
        /// </summary>
        public CExportRoundingValueList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;
            SetSelectSQL();
            if (blnReload) { this.Reload(); }
        }

        /// <summary>
        /// CExportRoundingValueList Constructor using a specified Select SQL.
        /// </summary>
        public CExportRoundingValueList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // SetSelectSQL is not called, so this SQL survives only until OrderBy,
            // OrderByDescending or AddFilter regenerates the select.
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            this.Reload();

        }

        /// <summary>
        /// CExportRoundingValueList Constructor using a specified FilterBy relationship.
        /// </summary>
        public CExportRoundingValueList(FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // -1 or less disables the relationship filter and the whole table is selected.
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
            // Any added filter replaces the relationship condition, so the constructor's ID no
            // longer restricts the select.
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportRoundingValue] WHERE " + string.Join(" AND ", strFilters);
            }
            else if (m_intID > -1)
            {
                // The enum name plus "ID" forms the column, e.g. FilterBy.ExportDataType with 3
                // gives WHERE ExportDataTypeID = 3.
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportRoundingValue] WHERE " + m_eFilterBy + "ID = " + m_intID;
            }
            else { m_objAccess.SelectSQL = "SELECT * FROM [tblExportRoundingValue]"; }

            if (m_eOrderBy != CExportRoundingValue.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }

            if (m_blnOrderDesc && m_eOrderBy != CExportRoundingValue.Fields.None) { m_objAccess.SelectSQL += " DESC"; }
        }

        /// <summary>
        /// Adds a filter to the list to select the records based on a field being compared to an empty value.
        /// </summary>
        /// <param name="objField">The CExportRoundingValue.enum.field you would like to provide the comparison filter on.</param>
        /// <param name="objCompareMethod">The comparison.</param>
        /// <remarks> This method is only for the IsNull and IsNotNull situations, where a blank is required to compare to, such as "Select * from table1 WHERE Field is NULL"</remarks>
        public void AddFilter(CExportRoundingValue.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string routes to the quoted-text branch; IsNull and IsNotNull never use
            // it.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        /// Adds a filter to the list to select the records based on a field being compared to a value.
        /// </summary>
        /// <param name="objField">The CExportRoundingValue.enum.field you would like to provide the comparison filter on.</param>
        /// <param name="objCompareMethod">The comparison.</param>
        /// <param name="objValue">The value used to compare the selected field to.</param>
        public void AddFilter(CExportRoundingValue.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;
            // GetType on a null objValue throws. Only an exact int stays unquoted; other numeric
            // types such as long or decimal are quoted as text.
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
                // Quotes are doubled inside the literal, e.g. StartsWith with x'y gives 'x''y%'.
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

            // Each call appends one condition, joined with AND; none can be removed afterwards.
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
            // Selecting before Clear means a throwing ExecuteSelect leaves the old items
            // untouched.
            m_objAccess.ExecuteSelect();

            this.Clear();
            m_dicIndex.Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CExportRoundingValue entity = new CExportRoundingValue();
                    entity.Load(m_objAccess.GetDataTable(), i);
                    this.Add(entity);
                    // The index matches the list position because Add appends to a cleared list.
                    // Duplicate IDs make Dictionary.Add throw with the list half filled.
                    m_dicIndex.Add(entity.ExportRoundingValueID, i);
                }
            }

        }

        /// <summary>
        /// Populates this CExportRoundingValueList object based on a specific DataTable sourced outside of the object.
        /// </summary>
        public void Reload(DataTable dt)
        {
            // GetDataTable keeps returning the last selected table, not dt, because m_objAccess is
            // left alone.
            this.Clear();
            m_dicIndex.Clear();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CExportRoundingValue entity = new CExportRoundingValue();
                entity.Load(dt, i);
                this.Add(entity);
                m_dicIndex.Add(entity.ExportRoundingValueID, i);
            }

        }

        /// <summary>
        /// Performs a quick-lookup by the unique Primary Key of the CExportRoundingValue objects inside the List based on the ID (Primary Key).
        /// </summary>
        public CExportRoundingValue Lookup(int iID)
        {
            // Unknown IDs return a new, unsaved entity, never null.
            if (m_dicIndex.ContainsKey(iID)) { return this[m_dicIndex[iID]]; }
            else { return new CExportRoundingValue(); }
        }

        /// <summary>
        /// Removes a CExportRoundingValue from the List and deletes it from the database.
        /// </summary>
        public void Delete(int intExportRoundingValueID)
        {
            this.Remove(intExportRoundingValueID);
        }

        /// <summary>
        /// Removes a CExportRoundingValue from the List and deletes it from the database.
        /// </summary>
        public void Remove(int intExportRoundingValueID)
        {
            // Breaking at the first match also avoids modifying the list during foreach. If no
            // item has the ID, no row is deleted.
            foreach (CExportRoundingValue ExportRoundingValue in this)
            {
                if (ExportRoundingValue.ExportRoundingValueID == intExportRoundingValueID)
                {
                    this.Remove(ExportRoundingValue);
                    break;
                }
            }
        }
        /// <summary>
        /// Performs a local Remove action of a CExportRoundingValue within the List instance and deletes it from the database.
        /// </summary>
        public new void Remove(CExportRoundingValue objExportRoundingValue)
        {
            // Because this hides List.Remove, a call through a List<CExportRoundingValue>
            // reference skips the database delete. The row is deleted only when the item was
            // actually in this list.
            int intIndex = this.IndexOf(objExportRoundingValue);
            if (base.Remove(objExportRoundingValue))
            {
                foreach (int intKey in new List<int>(m_dicIndex.Keys))
                {
                    if (m_dicIndex[intKey] == intIndex) { m_dicIndex.Remove(intKey); }
                    else if (m_dicIndex[intKey] > intIndex) { m_dicIndex[intKey]--; }
                }
                objExportRoundingValue.Delete();
            }
        }

        /// <summary>
        /// List filtering methods.
        /// </summary>
        public enum FilterBy
        {
            ExportDataType,
        }

    }
}
