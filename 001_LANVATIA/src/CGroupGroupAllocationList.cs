/*
 * Holds the rows of tblGroupGroupAllocation as CGroupGroupAllocation objects and builds the SELECT
 * that fetches them. The OrderBy setters, most constructors and AddFilter rewrite the SQL held by
 * m_objAccess through SetSelectSQL, but rows are only fetched when Reload runs. So callers set
 * filters and order first, then call Reload. Filters from AddFilter replace the GroupAllocation or
 * Group ID filter set by the constructor, and ordering is appended last. Removing an entry takes
 * it out of the list and then calls the entry's own Delete.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Collections.Generic;
namespace LANVATIA {
/// <summary>
/// Has no position index or Lookup, so entries are found by scanning, as Remove does with both IDs.
/// </summary>
public class CGroupGroupAllocationList : List<CGroupGroupAllocation> {
   // CAccess
   private CAccess m_objAccess;
   // Liste für Filter (AND)
   private List<string> m_strFilters;
   // Ordnerung
   private CGroupGroupAllocation.Fields m_eOrderBy;
   // Ordnerung aufwerts oder abwerts?
   private bool m_blnOrderDesc;

   // ID
   private Int32 m_intID = -1;
   // GroupGroupAllocation nach ID filtern
   private FilterBy m_eFilterBy;
   #region Ordnerung aufwerts oder abwerts?
   /// <summary>
   /// Setting this only rewrites the SQL, and the list changes on the next Reload. DESC is added
   /// only while OrderBy is not the zero value.
   /// </summary>
   public bool OrderByDescending {
      get {
          return this.m_blnOrderDesc;
      }
      set {
         this.m_blnOrderDesc = value;
         SetSelectSQL();
      }
   }
   #endregion
   #region Ordnerung
   /// <summary>
   /// The zero value of Fields means no ORDER BY. Any other member is written by name in brackets,
   /// giving ORDER BY [member], with DESC added when OrderByDescending is true.
   /// </summary>
   public CGroupGroupAllocation.Fields OrderBy {
      get {
          return this.m_eOrderBy;
      }
      set {
         this.m_eOrderBy = value;
         SetSelectSQL();
      }
    }
    #endregion
    #region ID
    /// <summary>
    /// Stays -1 unless the FilterBy and ID constructor was used. Any value from 0 up puts the ID
    /// condition into the query.
    /// </summary>
    public Int32 GetID {
      get {
         return m_intID;
      }
    }
    #endregion
    #region GroupGroupAllocation nach ID filtern
    public FilterBy GetFilterBy {
       get {
         return m_eFilterBy;
       }
    }
    #endregion
    #region DataTable
    /// <summary>
    /// Returns whatever table m_objAccess holds from its last query. Reload(DataTable) does not
    /// change it.
    /// </summary>
    public System.Data.DataTable GetDataTable {
      get {
         return m_objAccess.GetDataTable();
      }
    }
    #endregion
   #region Initialization
   /// <summary>
   /// Builds the unfiltered, unordered query and loads every row at once.
   /// </summary>
   public CGroupGroupAllocationList() {
       m_objAccess = new CAccess();
       m_strFilters = new List<string>();

       SetSelectSQL();
       Reload();
   }

   /// <summary>
   /// With false no query runs, and the list stays empty until Reload, so filters and order can be
   /// set first.
   /// </summary>
   public CGroupGroupAllocationList(bool blnReload) {
      m_objAccess = new CAccess();
      m_strFilters = new List<string>();

      SetSelectSQL();
      if (blnReload == true) {
         Reload();
      }
   }
   #endregion
   #region Initialization (SQL)
   /// <summary>
   /// The given SQL is used as it stands. Any later OrderBy, OrderByDescending or AddFilter call
   /// runs SetSelectSQL and replaces it with generated SQL.
   /// </summary>
   public CGroupGroupAllocationList(string strSelectSQL) {
      m_objAccess = new CAccess();
      m_strFilters = new List<string>();

      m_objAccess.SelectSQL = strSelectSQL;
      Reload();
   }
   #endregion
   #region Initialization (ID)
   public CGroupGroupAllocationList(FilterBy eFilterBy, Int32 intID) {
      m_objAccess = new CAccess();
      m_strFilters = new List<string>();

      // The ID and FilterBy must be stored before SetSelectSQL runs, so the first query already
      // selects by them.
      m_intID = intID;
      m_eFilterBy = eFilterBy;

      SetSelectSQL();
      Reload();
   }
   #endregion
   #region SelectSQL
   /// <summary>
   /// Filters take precedence over the ID. Once any filter exists, the constructor's ID condition
   /// is left out of the WHERE clause.
   /// </summary>
   private void SetSelectSQL() {
      if (m_strFilters.Count > 0) {
         string[] strTemp = new string[m_strFilters.Count];
         m_strFilters.CopyTo(strTemp);
         m_objAccess.SelectSQL = "SELECT * FROM [tblGroupGroupAllocation] WHERE " + string.Join(" AND ", strTemp);
      } else {
         // GroupGroupAllocation nach ID filtern
         if (m_intID > -1) {
            // For example, Group and 7 give WHERE GroupID = 7.
            m_objAccess.SelectSQL = "SELECT * FROM [tblGroupGroupAllocation] WHERE " + m_eFilterBy.ToString() + "ID = " + m_intID;
         } else {
            m_objAccess.SelectSQL = "SELECT * FROM [tblGroupGroupAllocation]";
         }
      }
      // Ordering is appended after whichever WHERE form was chosen above.
      if (m_eOrderBy != 0) {
         m_objAccess.SelectSQL = m_objAccess.SelectSQL + " ORDER BY [" + m_eOrderBy + "]";
      }

      if (m_eOrderBy != 0 && m_blnOrderDesc == true) {
         m_objAccess.SelectSQL = m_objAccess.SelectSQL + " DESC";
      }
   }
   #endregion
    #region Filter
    public void AddFilter(CGroupGroupAllocation.Fields objField, FieldComparer objCompareMethod) {
      // The empty string goes through the text branch. IsNull and IsNotNull ignore it, while other
      // comparers compare against ''.
      AddFilter(objField, objCompareMethod, "");
      SetSelectSQL();
    }

    public void AddFilter(CGroupGroupAllocation.Fields objField, FieldComparer objCompareMethod, Object objValue) {
       string strValue;
       // Only exact int, DateTime and bool types get special formatting, so a long or decimal is
       // quoted as text. A null objValue throws at GetType.
       if (objValue.GetType() == typeof(int)) {
          strValue = objValue.ToString();
       } else if (objValue.GetType() == typeof(System.DateTime)) {
          strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
       } else if (objValue.GetType() == typeof(bool)) {
          strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
       } else {
          // Single quotes are doubled and the comparer chooses the wildcards. For example,
          // Contains with O'Brien gives '%O''Brien%'.
          string strText = objValue.ToString().Replace("'", "''");
          switch (objCompareMethod) {
             case FieldComparer.StartsWith:
                strValue = string.Format("'{0}%'", strText);
                break;
             case FieldComparer.EndsWith:
                strValue = string.Format("'%{0}'", strText);
                break;
             case FieldComparer.Contains:
                strValue = string.Format("'%{0}%'", strText);
                break;
             default:
                strValue = string.Format("'{0}'", strText);
                break;
          }
       }

       // Each call adds one condition, and all conditions are joined with AND. A comparer with no
       // case here adds nothing, though the SQL is still rebuilt.
       switch (objCompareMethod) {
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
    #endregion
    #region Reload
    // Aktualisiert die Liste
    public void Reload() {
      // In DataSet laden
      m_objAccess.ExecuteSelect();

      // Objekte löschen
      Clear();

      // ExecuteSelect runs before Clear, so if it throws the old items remain. Each row becomes
      // one new item, in row order.
      if (m_objAccess.RowCount > 0) {
         // Liste mit Daten fuellen
         for (int intRow = 0; intRow < m_objAccess.RowCount; intRow++) {
            CGroupGroupAllocation objGroupGroupAllocation = new CGroupGroupAllocation();
            objGroupGroupAllocation.Load(m_objAccess.GetDataTable(), intRow);
            Add(objGroupGroupAllocation);
         }
      }
   }

   /// <summary>
   /// Fills the list from the caller's table without querying. m_objAccess and its SelectSQL are
   /// left unchanged.
   /// </summary>
   public void Reload(DataTable dt) {
      // Objekte löschen
      Clear();

      for (int intRow = 0; intRow < dt.Rows.Count; intRow++) {
         CGroupGroupAllocation objGroupGroupAllocation = new CGroupGroupAllocation();
         objGroupGroupAllocation.Load(dt, intRow);
         Add(objGroupGroupAllocation);
      }
   }
   #endregion
   #region Delete
   public void Delete(Int32 intGroupAllocationID, Int32 intGroupID) {
      Remove(intGroupAllocationID, intGroupID);
   }
   #endregion
   #region Remove
   public void Remove(Int32 intGroupAllocationID, Int32 intGroupID) {
       // Iterates over a copy, so removing items does not disturb the loop. Every entry matching
       // both IDs is removed.
       foreach (CGroupGroupAllocation objGroupGroupAllocation in this.ToArray()) {
           if ((objGroupGroupAllocation.GroupAllocationID == intGroupAllocationID && objGroupGroupAllocation.GroupID == intGroupID)) {
               Remove(objGroupGroupAllocation);
           }
       }
   }

   /// <summary>
   /// Hides List.Remove. The item's Delete runs only if the item was actually in this list.
   /// </summary>
   public new void Remove(CGroupGroupAllocation objGroupGroupAllocation) {
         if (base.Remove(objGroupGroupAllocation) == true) {
            objGroupGroupAllocation.Delete();
         }
    }
    #endregion
    /// <summary>
    /// The member name plus "ID" forms the column for the constructor's filter; for example, Group
    /// gives GroupID.
    /// </summary>
    public enum FilterBy {
        GroupAllocation = 0,
        Group = 1
    }
}
}
