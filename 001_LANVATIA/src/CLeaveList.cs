using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using LANVATIA;

namespace LANVATIA
{
/// <summary>
/// Represents a collection of CLeave objects.
/// </summary>
public class CLeaveList : System.Collections.Generic.List<CLeave>
{

    #region Variables

    private CAccess m_objAccess;            //Used to access the database.
    private System.Collections.Generic.List<string> m_strFilters;  //List of the filters that need to be applied to this collection.
    private CLeave.Fields m_eOrderBy;     //The field you wish to order by.
    private Boolean m_blnOrderDesc;       //True if you want to order by descending.
    /// <summary>
    /// Built by the Reload methods and rebuilt after an item is removed.
    /// </summary>
    private System.Collections.Generic.Dictionary<int, int> m_dicIndex;  //Dictionary pointing LeaveID values to item indexes for faster searching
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
            // Rebuilds SelectSQL without querying; call Reload afterwards.
            this.SetSelectSQL();
        }
    }
    /// <summary>
    /// Get/Set the CLeave field that you wish to order the CLeaveList by.
    /// </summary>
    public CLeave.Fields OrderBy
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
        // The table from the last select run by this list, which may differ from the items after
        // Reload(DataTable).
        get { return m_objAccess.GetDataTable(); }
    }

    #endregion

    #region Construction

    /// <summary>
    /// Create a new CLeaveList and reloads all filters and order.
    /// </summary>
    public CLeaveList()
    {
        m_objAccess = new CAccess();
        m_strFilters = new System.Collections.Generic.List<string>();
        m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
        // -1 disables the ID condition. 0 and above filter on "<FilterBy>ID".
        m_intID = -1;
        SetSelectSQL();
        Reload();
    }

    /// <summary>
    /// Create a new CLeaveList but don't load the data into the object.
    /// </summary>
    public CLeaveList(Boolean blnReload)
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
    /// Gets all the CLeave objects that match the SQL pased in.
    /// </summary>
    public CLeaveList(string strSelectSQL)
    {
        m_objAccess = new CAccess();
        m_strFilters = new System.Collections.Generic.List<string>();
        m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
        // Kept only until an ordering change or AddFilter rebuilds SelectSQL.
        m_objAccess.SelectSQL = strSelectSQL;
        m_intID = -1;
        Reload();
    }

    /// <summary>
    /// Gets all the CLeave objects that match the filter given.
    /// </summary>
    public CLeaveList(FilterBy eFilterBy, System.Int32 intID)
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
        // Filters take over from the constructor's ID condition. With filters present, that
        // condition is not in the query.
        if (m_strFilters.Count > 0)
        {
            String[] _strFilters = new String[m_strFilters.Count];
            //use Join rather than string concat
            m_strFilters.CopyTo(_strFilters);
            m_objAccess.SelectSQL = "SELECT * FROM [tblLeave] WHERE " + string.Join(" AND ", _strFilters);
        }
        else
        {
            if (m_intID > -1)
            {
                // FilterBy.LanvatiaEmployee with 12 gives "WHERE LanvatiaEmployeeID = 12".
                m_objAccess.SelectSQL = "SELECT * FROM [tblLeave] WHERE " + this.m_eFilterBy + "ID = " + this.m_intID + "";
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblLeave]";
            }
        }
        if (this.m_eOrderBy != CLeave.Fields.None)
        {
            m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
        }
        if (this.m_blnOrderDesc == true && this.m_eOrderBy != CLeave.Fields.None)
        {
            m_objAccess.SelectSQL += " DESC";
        }
    }

    /// <summary>
    /// Constrain what is in the CLeaveList based on a field having a value that is null.
    /// </summary>
    /// <param name="objField">The field to filter upon.</param>
    /// <param name="objCompareMethod">The type compare to do.</param>
    public void AddFilter(CLeave.Fields objField, FieldComparer objCompareMethod)
    {
        // Meant for IsNull and IsNotNull. Other comparers compare against ''.
        AddFilter(objField, objCompareMethod, "");
        this.SetSelectSQL();
    }
    /// <summary>
    /// Constrain what is in the CLeaveList based on a field value.
    /// </summary>
    /// <param name="objField">The field to filter upon.</param>
    /// <param name="objCompareMethod">The type compare to do.</param>
    /// <param name="objValue">The value to compare to.</param>
    public void AddFilter(CLeave.Fields objField, FieldComparer objCompareMethod, object objValue)
    {
        String val;
        // int is written bare, DateTime quoted in CAccess format, bool via
        // CAccess.GetBooleanString, and every other type as quoted text. Null objValue throws.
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
            // Doubling quotes keeps the text inside the literal, so it's becomes 'it''s'.
            // StartsWith with "ab" gives 'ab%'.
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
        // An unlisted comparer adds nothing. Each call appends another AND condition.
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
    /// Constrain what is in the CLeaveList based on the criteria provided internally.
    /// </summary>
    /// <remarks>
    /// This function will clear out the current list and reload it from the database.
    /// </remarks>
    public void Reload()
    {
        // Runs the current SelectSQL and rebuilds the list and the LeaveID index together.
        m_objAccess.ExecuteSelect();
        this.Clear();
        m_dicIndex.Clear();
        if (m_objAccess.RowCount > 0)
        {
            for (Int32 iLoop = 0; iLoop < m_objAccess.RowCount; iLoop++)
            {
                CLeave objLeave = new CLeave();
                objLeave.Load(m_objAccess.GetDataTable(), iLoop);
                // The list starts empty, so list position equals row position. Dictionary.Add
                // throws on a duplicate LeaveID.
                this.Add(objLeave);
                // add it to the dictionary index too
                m_dicIndex.Add(objLeave.LeaveID, iLoop);
            }
        }
    }

    /// <summary>
    /// Constrain what is in the CLeaveList based on the results of a DataTable object.
    /// </summary>
    /// <remarks>
    /// This function will clear out the current list and reload it from a DataTable object.
    /// </remarks>
    public void Reload(DataTable dt)
    {
        // Uses the given table and leaves SelectSQL as it was. The table needs the columns
        // CLeave.Load reads.
        this.Clear();
        m_dicIndex.Clear();
        for (Int32 iLoop = 0; iLoop < dt.Rows.Count; iLoop++)
        {
            CLeave objLeave = new CLeave();
            objLeave.Load(dt, iLoop);
            this.Add(objLeave);
            // add it to the dictionary index too
            m_dicIndex.Add(objLeave.LeaveID, iLoop);
        }
    }

    /// <summary>
    /// Lookup an object by its ID
    /// </summary>
    public CLeave Lookup(int iID)
    {
        // Returns a new unsaved CLeave for an unknown ID, never null.
        if (m_dicIndex.ContainsKey(iID))
            return this[m_dicIndex[iID]];
        else
            return new CLeave();
    }

    /// <summary>
    /// Deletes the database row as well as the list entry.
    /// </summary>
    public void Delete(System.Int32 intLeaveID)
    {
        this.Remove(intLeaveID);
    }
    public void Remove(System.Int32 intLeaveID)
    {
        // Iterates a copy so removal is allowed. All items with that LeaveID are removed and
        // deleted.
        foreach (CLeave objCLeave in this.ToArray())
        {
            if (objCLeave.LeaveID == intLeaveID)
            {
                this.Remove(objCLeave);
            }
        }
    }
    public new void Remove(CLeave objLeave)
    {
        // The delete only runs for an item this list actually held.
        if (base.Remove(objLeave))
        {
            m_dicIndex.Clear();
            for (Int32 iLoop = 0; iLoop < this.Count; iLoop++)
                m_dicIndex[this[iLoop].LeaveID] = iLoop;
            objLeave.Delete();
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
        /// Each name plus "ID" must be a column of tblLeave.
        /// </summary>
        LeaveType,
        ReasonCode,
        LanvatiaEmployee
    }
    #endregion

}

}
