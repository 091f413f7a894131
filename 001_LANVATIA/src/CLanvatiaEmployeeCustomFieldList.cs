using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using LANVATIA;

namespace LANVATIA
{
 /// <summary>
/// Represents a collection of CLanvatiaEmployeeCustomField objects.
/// </summary>
public class CLanvatiaEmployeeCustomFieldList : System.Collections.Generic.List<CLanvatiaEmployeeCustomField>
{

    #region Variables

    /// <summary>
    /// No ID index is kept here. An item is identified by the pair LanvatiaEmployeeID and
    /// LanvatiaCustomFieldID.
    /// </summary>
    private CAccess m_objAccess;            //Used to access the database.
    private System.Collections.Generic.List<string> m_strFilters;  //List of the filters that need to be applied to this collection.
    private CLanvatiaEmployeeCustomField.Fields m_eOrderBy;     //The field you wish to order by.
    private Boolean m_blnOrderDesc;       //True if you want to order by descending.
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
            // Rebuilds SelectSQL only; the items change on the next Reload.
            this.SetSelectSQL();
        }
    }
    /// <summary>
    /// Get/Set the CLanvatiaEmployeeCustomField field that you wish to order the CLanvatiaEmployeeCustomFieldList by.
    /// </summary>
    public CLanvatiaEmployeeCustomField.Fields OrderBy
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
        get { return m_objAccess.GetDataTable(); }
    }

    #endregion

    #region Construction

    /// <summary>
    /// Create a new CLanvatiaEmployeeCustomFieldList and reloads all filters and order.
    /// </summary>
    public CLanvatiaEmployeeCustomFieldList()
    {
        m_objAccess = new CAccess();
        m_strFilters = new System.Collections.Generic.List<string>();
        // -1 means no ID condition. 0 and above filter on "<FilterBy>ID".
        m_intID = -1;
        SetSelectSQL();
        Reload();
    }

    /// <summary>
    /// Create a new CLanvatiaEmployeeCustomFieldList but don't load the data into the object.
    /// </summary>
    public CLanvatiaEmployeeCustomFieldList(Boolean blnReload)
    {
        m_objAccess = new CAccess();
        m_strFilters = new System.Collections.Generic.List<string>();
        m_intID = -1;
        SetSelectSQL();
        if (blnReload)
            Reload();
    }

    /// <summary>
    /// Gets all the CLanvatiaEmployeeCustomField objects that match the SQL pased in.
    /// </summary>
    public CLanvatiaEmployeeCustomFieldList(string strSelectSQL)
    {
        m_objAccess = new CAccess();
        m_strFilters = new System.Collections.Generic.List<string>();
        // Used as given until an ordering change or AddFilter rebuilds SelectSQL and overwrites
        // it.
        m_objAccess.SelectSQL = strSelectSQL;
        m_intID = -1;
        Reload();
    }

    /// <summary>
    /// Gets all the CLanvatiaEmployeeCustomField objects that match the filter given.
    /// </summary>
    public CLanvatiaEmployeeCustomFieldList(FilterBy eFilterBy, System.Int32 intID)
    {
        m_objAccess = new CAccess();
        m_strFilters = new System.Collections.Generic.List<string>();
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
        // Once any filter is added, the constructor's ID condition is dropped from the query and
        // the filters are joined with AND.
        if (m_strFilters.Count > 0)
        {
            String[] _strFilters = new String[m_strFilters.Count];
            //use Join rather than string concat
            m_strFilters.CopyTo(_strFilters);
            m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaEmployeeCustomField] WHERE " + string.Join(" AND ", _strFilters);
        }
        else
        {
            if (m_intID > -1)
            {
                // CLanvatiaEmployee passes FilterBy.LanvatiaEmployee with its own ID. For ID 7 this
                // gives "WHERE LanvatiaEmployeeID = 7".
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaEmployeeCustomField] WHERE " + this.m_eFilterBy + "ID = " + this.m_intID + "";
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaEmployeeCustomField]";
            }
        }
        if (this.m_eOrderBy != CLanvatiaEmployeeCustomField.Fields.None)
        {
            m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
        }
        if (this.m_blnOrderDesc == true && this.m_eOrderBy != CLanvatiaEmployeeCustomField.Fields.None)
        {
            m_objAccess.SelectSQL += " DESC";
        }
    }

    /// <summary>
    /// Constrain what is in the CLanvatiaEmployeeCustomFieldList based on a field having a value that is null.
    /// </summary>
    /// <param name="objField">The field to filter upon.</param>
    /// <param name="objCompareMethod">The type compare to do.</param>
    public void AddFilter(CLanvatiaEmployeeCustomField.Fields objField, FieldComparer objCompareMethod)
    {
        // The placeholder value only makes sense for IsNull and IsNotNull. Other comparers compare
        // against ''.
        AddFilter(objField, objCompareMethod, "");
        this.SetSelectSQL();
    }
    /// <summary>
    /// Constrain what is in the CLanvatiaEmployeeCustomFieldList based on a field value.
    /// </summary>
    /// <param name="objField">The field to filter upon.</param>
    /// <param name="objCompareMethod">The type compare to do.</param>
    /// <param name="objValue">The value to compare to.</param>
    public void AddFilter(CLanvatiaEmployeeCustomField.Fields objField, FieldComparer objCompareMethod, object objValue)
    {
        String val;
        // Exact type checks: a long or decimal is quoted like text, and an int is left bare. Null
        // objValue throws at GetType.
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
            // Quotes are doubled, and LIKE patterns get % on the side the comparer needs. EndsWith
            // with "x" gives '%x'. A non-string value never gets wildcards, so Contains with 5
            // gives "LIKE 5".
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
        // An unlisted comparer adds nothing. Conditions accumulate across calls.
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
    /// Constrain what is in the CLanvatiaEmployeeCustomFieldList based on the criteria provided internally.
    /// </summary>
    /// <remarks>
    /// This function will clear out the current list and reload it from the database.
    /// </remarks>
    public void Reload()
    {
        // Clears and refills the list from the current SelectSQL. Items loaded before are dropped
        // from the list, but their rows are not deleted.
        m_objAccess.ExecuteSelect();
        this.Clear();
        
        if (m_objAccess.RowCount > 0)
        {
            for (Int32 iLoop = 0; iLoop < m_objAccess.RowCount; iLoop++)
            {
                CLanvatiaEmployeeCustomField objLanvatiaEmployeeCustomField = new CLanvatiaEmployeeCustomField();
                objLanvatiaEmployeeCustomField.Load(m_objAccess.GetDataTable(), iLoop);
                this.Add(objLanvatiaEmployeeCustomField);
            }
        }
    }

    /// <summary>
    /// Constrain what is in the CLanvatiaEmployeeCustomFieldList based on the results of a DataTable object.
    /// </summary>
    /// <remarks>
    /// This function will clear out the current list and reload it from a DataTable object.
    /// </remarks>
    public void Reload(DataTable dt)
    {
        // Fills from the given table without touching SelectSQL. The table needs the columns
        // CLanvatiaEmployeeCustomField.Load reads.
        this.Clear();
        for (Int32 iLoop = 0; iLoop < dt.Rows.Count; iLoop++)
        {
            CLanvatiaEmployeeCustomField objLanvatiaEmployeeCustomField = new CLanvatiaEmployeeCustomField();
            objLanvatiaEmployeeCustomField.Load(dt, iLoop);
            this.Add(objLanvatiaEmployeeCustomField);
        }
    }
    /// <summary>
    /// Deletes matching database rows as well as list entries.
    /// </summary>
    public void Delete(System.Int32 intLanvatiaEmployeeID, System.Int32 intLanvatiaCustomFieldID)
    {
        this.Remove(intLanvatiaEmployeeID, intLanvatiaCustomFieldID);
    }
    public void Remove(System.Int32 intLanvatiaEmployeeID, System.Int32 intLanvatiaCustomFieldID)
    {
        // Both IDs must match. Iterating a copy allows removal in the loop, and every matching
        // item is removed and deleted.
        foreach (CLanvatiaEmployeeCustomField objCLanvatiaEmployeeCustomField in this.ToArray())
        {
            if ((objCLanvatiaEmployeeCustomField.LanvatiaEmployeeID == intLanvatiaEmployeeID) && (objCLanvatiaEmployeeCustomField.LanvatiaCustomFieldID == intLanvatiaCustomFieldID))
            {
                this.Remove(objCLanvatiaEmployeeCustomField);
            }
        }
    }

    public new void Remove(CLanvatiaEmployeeCustomField objLanvatiaEmployeeCustomField)
    {
        // The database delete runs only if the item was actually in this list.
        if (base.Remove(objLanvatiaEmployeeCustomField))
        {
            objLanvatiaEmployeeCustomField.Delete();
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
        /// Each name plus "ID" must be a column of tblLanvatiaEmployeeCustomField.
        /// </summary>
        LanvatiaEmployee
    }
    #endregion

}

}
