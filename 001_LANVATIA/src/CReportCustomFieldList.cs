using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using LANVATIA;

namespace LANVATIA
{
/// <summary>
/// Represents a collection of CReportCustomField objects.
/// </summary>
public class CReportCustomFieldList : System.Collections.Generic.List<CReportCustomField>
{

    #region Variables

    private CAccess m_objAccess;            //Used to access the database.
    private System.Collections.Generic.List<string> m_strFilters;  //List of the filters that need to be applied to this collection.
    private CReportCustomField.Fields m_eOrderBy;     //The field you wish to order by.
    private Boolean m_blnOrderDesc;       //True if you want to order by descending.
    private System.Collections.Generic.Dictionary<int, int> m_dicIndex;  //Dictionary pointing ReportCustomFieldID values to item indexes for faster searching
    private System.Int32 m_intID;                 //The requested ID from the constructor (not part of any SQL filters)
    private FilterBy m_eFilterBy;                 //The field you wish to filter on.

    #endregion

    #region Properties
    public Boolean OrderByDescending
    {
        get { return m_blnOrderDesc; }
        set 
        { 
            m_blnOrderDesc = value;
            // Setting either ordering property rebuilds SelectSQL but does not query; call Reload
            // to apply it.
            this.SetSelectSQL();
        }
    }
    /// <summary>
    /// Get/Set the CReportCustomField field that you wish to order the CReportCustomFieldList by.
    /// </summary>
    public CReportCustomField.Fields OrderBy
    {
        get { return m_eOrderBy; }
        set
        {
            m_eOrderBy = value;
            SetSelectSQL();
        }
    }
    public System.Int32 GetID
    {
        get { return m_intID; }
    }
    public FilterBy GetFilterBy
    {
        get { return m_eFilterBy; }
    }
    public System.Data.DataTable GetDataTable
    {
        // Returns the table from the last select run by this list's CAccess, not from the items.
        get { return m_objAccess.GetDataTable(); }
    }

    #endregion

    #region Construction

    /// <summary>
    /// Create a new CReportCustomFieldList and reloads all filters and order.
    /// </summary>
    public CReportCustomFieldList()
    {
        m_objAccess = new CAccess();
        m_strFilters = new System.Collections.Generic.List<string>();
        m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
        // -1 means no ID condition. Any value of 0 or above adds "<FilterBy>ID = value" in
        // SetSelectSQL.
        m_intID = -1;
        SetSelectSQL();
        Reload();
    }

    /// <summary>
    /// Create a new CReportCustomFieldList but don't load the data into the object.
    /// </summary>
    public CReportCustomFieldList(Boolean blnReload)
    {
        m_objAccess = new CAccess();
        m_strFilters = new System.Collections.Generic.List<string>();
        m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
        m_intID = -1;
        SetSelectSQL();
        if (blnReload)
            Reload();
    }

    /// <summary>
    /// Gets all the CReportCustomField objects that match the SQL pased in.
    /// </summary>
    public CReportCustomFieldList(string strSelectSQL)
    {
        m_objAccess = new CAccess();
        m_strFilters = new System.Collections.Generic.List<string>();
        m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
        // The SQL is used as given. A later change to OrderBy or OrderByDescending, or a later
        // AddFilter, rebuilds SelectSQL and replaces it.
        m_objAccess.SelectSQL = strSelectSQL;
        m_intID = -1;
        Reload();
    }

    /// <summary>
    /// Gets all the CReportCustomField objects that match the filter given.
    /// </summary>
    public CReportCustomFieldList(FilterBy eFilterBy, System.Int32 intID)
    {
        m_objAccess = new CAccess();
        m_strFilters = new System.Collections.Generic.List<string>();
        m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
        m_intID = intID;
        m_eFilterBy = eFilterBy;
        SetSelectSQL();
        Reload();
    }
    #endregion

    #region Utility functions
    /// <summary>
    /// Sets the select SQL based on the current filters and orders.
    /// </summary>
    private void SetSelectSQL()
    {
        // Added filters replace the constructor's ID condition: once any filter exists, that
        // condition is left out. Filters "A = 1" and "B IS NULL" give "WHERE A = 1 AND B IS NULL".
        if (m_strFilters.Count > 0)
        {
            String[]_strFilters = new String[m_strFilters.Count];
            //use Join rather than string concat
            m_strFilters.CopyTo(_strFilters);
            m_objAccess.SelectSQL = "SELECT * FROM [tblReportCustomField] WHERE " + string.Join(" AND ", _strFilters);
        }
        else
        {
            if (m_intID > -1)
            {
                // The column name is the enum name plus "ID". FilterBy.LanvatiaCustomField with 5
                // gives "WHERE LanvatiaCustomFieldID = 5".
                m_objAccess.SelectSQL = "SELECT * FROM [tblReportCustomField] WHERE " + this.m_eFilterBy + "ID = " + this.m_intID + "";
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblReportCustomField]";
            }
        }
        if (this.m_eOrderBy != CReportCustomField.Fields.None)
        {
            m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
        }
        if (this.m_blnOrderDesc == true && this.m_eOrderBy != CReportCustomField.Fields.None)
        {
            m_objAccess.SelectSQL += " DESC";
        }
    }

    /// <summary>
    /// Constrain what is in the CReportCustomFieldList based on a field having a value that is null.
    /// </summary>
    /// <param name="objField">The field to filter upon.</param>
    /// <param name="objCompareMethod">The type compare to do.</param>
    public void AddFilter(CReportCustomField.Fields objField, FieldComparer objCompareMethod)
    {
        // The empty string is only a placeholder for IsNull and IsNotNull, which ignore the value.
        // Other comparers compare against ''.
        AddFilter(objField, objCompareMethod, "");
        this.SetSelectSQL();
    }
    /// <summary>
    /// Constrain what is in the CReportCustomFieldList based on a field value.
    /// </summary>
    /// <param name="objField">The field to filter upon.</param>
    /// <param name="objCompareMethod">The type compare to do.</param>
    /// <param name="objValue">The value to compare to.</param>
    public void AddFilter(CReportCustomField.Fields objField, FieldComparer objCompareMethod, object objValue)
    {
        String val;
        // Types are matched exactly. int goes in unquoted, DateTime is quoted after CAccess
        // formats it, and bool is written as CAccess.GetBooleanString returns it. Every other
        // type, long and decimal included, is quoted text. objValue must not be null.
        if (objValue.GetType() == typeof(int))
        {
            val = objValue.ToString();
        }
        else if (objValue.GetType() == typeof(DateTime))
        {
            val = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
        }
        else if (objValue.GetType() == typeof(bool))
        {
            val = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
        }
        else
        {
            // Single quotes are doubled to keep the text inside the literal, so O'Brien becomes
            // 'O''Brien'. Contains with "ab" gives '%ab%'. A % or _ inside the value still acts as
            // a wildcard.
            String strValue = objValue.ToString().Replace("'", "''");
            switch (objCompareMethod)
            {
                case FieldComparer.StartsWith:
                    val = string.Format("'{0}%'", strValue);
                    break;
                case FieldComparer.EndsWith:
                    val = string.Format("'%{0}'", strValue);
                    break;
                case FieldComparer.Contains:
                    val = string.Format("'%{0}%'", strValue);
                    break;
                default:
                    // can't determine type
                    val = string.Format("'{0}'", strValue);
                    break;
            }
        }
        // The field is written as its bare enum name. A comparer not listed adds no condition.
        // Each call adds one more AND condition, and nothing here removes one.
        switch (objCompareMethod)
        {
            case FieldComparer.Equal:
                this.m_strFilters.Add(objField + " = " + val);
                break;
            case FieldComparer.NotEqual:
                this.m_strFilters.Add(objField + " != " + val);
                break;
            case FieldComparer.Greater:
                this.m_strFilters.Add(objField + " > " + val);
                break;
            case FieldComparer.GreaterOrEqual:
                this.m_strFilters.Add(objField + " >= " + val);
                break;
            case FieldComparer.Smaller:
                this.m_strFilters.Add(objField + " < " + val);
                break;
            case FieldComparer.SmallerOrEqual:
                this.m_strFilters.Add(objField + " <= " + val);
                break;
            case FieldComparer.IsNull:
                this.m_strFilters.Add(objField + " IS NULL");
                break;
            case FieldComparer.IsNotNull:
                this.m_strFilters.Add(objField + " IS NOT NULL");
                break;
            case FieldComparer.StartsWith:
                this.m_strFilters.Add(objField + " LIKE " + val);   
                break;
            case FieldComparer.EndsWith:
                this.m_strFilters.Add(objField + " LIKE " + val);
                break;
            case FieldComparer.Contains:
                this.m_strFilters.Add(objField + " LIKE " + val);
                break;
        }
        this.SetSelectSQL();
    }

    /// <summary>
    /// Constrain what is in the CReportCustomFieldList based on the criteria provided internally.
    /// </summary>
    /// <remarks>
    /// This function will clear out the current list and reload it from the database.
    /// </remarks>
    public void Reload()
    {
        // Runs the current SelectSQL, then rebuilds both the list and the ID index from the
        // result.
        m_objAccess.ExecuteSelect();
        this.Clear();
        m_dicIndex.Clear();
        if (m_objAccess.RowCount > 0)
        {
            for (Int32 iLoop = 0; iLoop < m_objAccess.RowCount; iLoop++)
            {
                CReportCustomField objReportCustomField = new CReportCustomField();
                objReportCustomField.Load(m_objAccess.GetDataTable(), iLoop);
                // The index stores list positions. These match row positions because the list
                // starts empty. Dictionary.Add throws on a duplicate ReportCustomFieldID.
                this.Add(objReportCustomField);
                // add it to the dictionary index too
                m_dicIndex.Add(objReportCustomField.ReportCustomFieldID, iLoop);
            }
        }
    }

    /// <summary>
    /// Constrain what is in the CReportCustomFieldList based on the results of a DataTable object.
    /// </summary>
    /// <remarks>
    /// This function will clear out the current list and reload it from a DataTable object.
    /// </remarks>
    public void Reload(DataTable dt)
    {
        // Same as Reload but from the given table. SelectSQL and the CAccess table are left as
        // they were. The table needs the columns CReportCustomField.Load reads.
        this.Clear();
        m_dicIndex.Clear();
        for (Int32 iLoop = 0; iLoop < dt.Rows.Count; iLoop++)
        {
            CReportCustomField objReportCustomField = new CReportCustomField();
            objReportCustomField.Load(dt, iLoop);
            this.Add(objReportCustomField);
            // add it to the dictionary index too
            m_dicIndex.Add(objReportCustomField.ReportCustomFieldID, iLoop);
        }
    }

    /// <summary>
    /// Lookup an object by its ID
    /// </summary>
    public CReportCustomField Lookup(int iID)
    {
        // The positions are recorded by the Reload and Remove methods. An unknown ID returns a new unsaved
        // object instead of null, so check its ID to detect a miss.
        if (m_dicIndex.ContainsKey(iID))
            return this[m_dicIndex[iID]];
        else
            return new CReportCustomField();
    }

    /// <summary>
    /// Deletes the database row as well as the list entry.
    /// </summary>
    public void Delete(System.Int32 intReportCustomFieldID)
    {
        this.Remove(intReportCustomFieldID);
    }
    public void Remove(System.Int32 intReportCustomFieldID)
    {
        // Iterates a copy so that items can be removed inside the loop. Every item with that ID is
        // removed and deleted.
        foreach (CReportCustomField objCReportCustomField in this.ToArray())
        {
            if (objCReportCustomField.ReportCustomFieldID == intReportCustomFieldID)
            {
                this.Remove(objCReportCustomField);
            }
        }
    }
    public new void Remove(CReportCustomField objReportCustomField)
    {
        // The row is deleted only when the item was held in this list. An object not in the list
        // is left untouched.
        if (base.Remove(objReportCustomField))
        {
            m_dicIndex.Clear();
            for (Int32 iLoop = 0; iLoop < this.Count; iLoop++)
                m_dicIndex[this[iLoop].ReportCustomFieldID] = iLoop;
            objReportCustomField.Delete();
        }
    }

    #endregion


    #region Enums

    /// <summary>
    /// List of fields for filtering.
    /// </summary>
    public enum FilterBy
    {
        /// <summary>
        /// Each name plus "ID" must be a column of tblReportCustomField for SetSelectSQL.
        /// </summary>
        LanvatiaReportField,
        LanvatiaCustomField
    }
    #endregion

}

}
