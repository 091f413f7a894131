/*
 * Holds the rows of tblLogEntry as CLogEntry objects and builds the SELECT that fetches them.
 * SetSelectSQL rewrites the query in m_objAccess whenever filters, ordering or the constructor's
 * ID filter change, but rows are loaded only by Reload. AND-joined filters from AddFilter take
 * precedence over the ChildLogEntry, LogEntryEvent or LanvatiaEmployee ID filter. Reload fills
 * m_dicIndex from LogEntryID to list position, which Lookup relies on, and Remove rebuilds that
 * index and then calls the entry's own Delete.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Collections.Generic;
namespace LANVATIA {
public class CLogEntryList : List<CLogEntry> {
   // CAccess
   private CAccess m_objAccess;
   // Liste für Filter (AND)
   private List<string> m_strFilters;
   // Ordnerung
   private CLogEntry.Fields m_eOrderBy;
   // Ordnerung aufwerts oder abwerts?
   private bool m_blnOrderDesc;
   // Liste für schnell Zugriff
   private Dictionary<Int32, Int32> m_dicIndex;

   // ID
   private Int32 m_intID = -1;
   // LogEntry nach ID filtern
   private FilterBy m_eFilterBy;
   #region Ordnerung aufwerts oder abwerts?
   /// <summary>
   /// Only regenerates the SQL. DESC is used only while OrderBy is not the zero value, and the list
   /// updates on Reload.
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
   /// The zero value of Fields means no ordering. Other members appear in brackets, as ORDER BY
   /// [member].
   /// </summary>
   public CLogEntry.Fields OrderBy {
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
    /// Stays -1 unless the FilterBy and ID constructor set it. An ID of 0 still counts as a filter
    /// because the test is greater than -1.
    /// </summary>
    public Int32 GetID {
      get {
         return m_intID;
      }
    }
    #endregion
    #region LogEntry nach ID filtern
    public FilterBy GetFilterBy {
       get {
         return m_eFilterBy;
       }
    }
    #endregion
    #region DataTable
    /// <summary>
    /// Returns the table from m_objAccess's last query. Reload(DataTable) leaves it as it was.
    /// </summary>
    public System.Data.DataTable GetDataTable {
      get {
         return m_objAccess.GetDataTable();
      }
    }
    #endregion
   #region Initialization
   public CLogEntryList() {
       m_objAccess = new CAccess();
       m_strFilters = new List<string>();
       m_dicIndex = new Dictionary<Int32, Int32>();

       SetSelectSQL();
       Reload();
   }

   /// <summary>
   /// With false the list stays empty until Reload, which leaves room to add filters or order
   /// first.
   /// </summary>
   public CLogEntryList(bool blnReload) {
      m_objAccess = new CAccess();
      m_strFilters = new List<string>();
      m_dicIndex = new Dictionary<Int32, Int32>();

      SetSelectSQL();
      if (blnReload == true) {
         Reload();
      }
   }
   #endregion
   #region Initialization (SQL)
   /// <summary>
   /// The caller's SQL is kept only until an OrderBy setter or AddFilter call lets SetSelectSQL
   /// replace it.
   /// </summary>
   public CLogEntryList(string strSelectSQL) {
      m_objAccess = new CAccess();
      m_strFilters = new List<string>();
      m_dicIndex = new Dictionary<Int32, Int32>();

      m_objAccess.SelectSQL = strSelectSQL;
      Reload();
   }
   #endregion
   #region Initialization (ID)
   public CLogEntryList(FilterBy eFilterBy, Int32 intID) {
      m_objAccess = new CAccess();
      m_strFilters = new List<string>();
      m_dicIndex = new Dictionary<Int32, Int32>();

      // Both values are stored before SetSelectSQL, so the first query already uses the ID filter.
      m_intID = intID;
      m_eFilterBy = eFilterBy;

      SetSelectSQL();
      Reload();
   }
   #endregion
   #region SelectSQL
   private void SetSelectSQL() {
      // When any filter exists, the ID filter from the constructor is dropped from the WHERE
      // clause.
      if (m_strFilters.Count > 0) {
         string[] strTemp = new string[m_strFilters.Count];
         m_strFilters.CopyTo(strTemp);
         m_objAccess.SelectSQL = "SELECT * FROM [tblLogEntry] WHERE " + string.Join(" AND ", strTemp);
      } else {
         // LogEntry nach ID filtern
         if (m_intID > -1) {
            // For example, LogEntryEvent and 3 give WHERE LogEntryEventID = 3. ChildLogEntry gives
            // ChildLogEntryID.
            m_objAccess.SelectSQL = "SELECT * FROM [tblLogEntry] WHERE " + m_eFilterBy.ToString() + "ID = " + m_intID;
         } else {
            m_objAccess.SelectSQL = "SELECT * FROM [tblLogEntry]";
         }
      }
      // Appended after the WHERE part in every branch, and DESC follows only when ordering is set.
      if (m_eOrderBy != 0) {
         m_objAccess.SelectSQL = m_objAccess.SelectSQL + " ORDER BY [" + m_eOrderBy + "]";
      }

      if (m_blnOrderDesc == true && m_eOrderBy != 0) {
         m_objAccess.SelectSQL = m_objAccess.SelectSQL + " DESC";
      }
   }
   #endregion
    #region Filter
    public void AddFilter(CLogEntry.Fields objField, FieldComparer objCompareMethod) {
      // Passes an empty string, which takes the text branch. IsNull and IsNotNull ignore it, and
      // other comparers compare against ''.
      AddFilter(objField, objCompareMethod, "");
      SetSelectSQL();
    }

    public void AddFilter(CLogEntry.Fields objField, FieldComparer objCompareMethod, Object objValue) {
       string strValue;
       // The type must match exactly: only int, DateTime and bool are formatted specially, and
       // other numeric types become quoted text. A null value throws at GetType.
       if (objValue.GetType() == typeof(int)) {
          strValue = objValue.ToString();
       } else if (objValue.GetType() == typeof(System.DateTime)) {
          strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
       } else if (objValue.GetType() == typeof(bool)) {
          strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
       } else {
          // Quotes are doubled before wildcards are added. For example, EndsWith with x'y gives
          // '%x''y'.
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

       // Adds one AND-joined condition. A comparer without a case here adds none.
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
      // Sonst Listen löschen
      m_dicIndex.Clear();

      // The query runs before Clear, so if it throws the current entries and index survive.
      if (m_objAccess.RowCount > 0) {
         // Liste mit Daten fuellen
         for (int intRow = 0; intRow < m_objAccess.RowCount; intRow++) {
            CLogEntry objLogEntry = new CLogEntry();
            objLogEntry.Load(m_objAccess.GetDataTable(), intRow);
            Add(objLogEntry);
            // Row number equals list position because the list was just cleared. A repeated
            // LogEntryID makes Dictionary.Add throw, partway through the load.
            m_dicIndex.Add(objLogEntry.LogEntryID, intRow);
         }
      }
   }

   /// <summary>
   /// Loads from the caller's table without querying, and builds the same ID-to-position index.
   /// </summary>
   public void Reload(DataTable dt) {
      // Objekte löschen
      Clear();
      // Sonst Listen löschen
      m_dicIndex.Clear();

      for (int intRow = 0; intRow < dt.Rows.Count; intRow++) {
         CLogEntry objLogEntry = new CLogEntry();
         objLogEntry.Load(dt, intRow);
         Add(objLogEntry);
         m_dicIndex.Add(objLogEntry.LogEntryID, intRow);
      }
   }
   #endregion
   #region Lookup
   /// <summary>
   /// Looks up the position through m_dicIndex. A missing ID returns a new, unloaded CLogEntry
   /// rather than null.
   /// </summary>
   public CLogEntry Lookup(int iID) {
      if (m_dicIndex.ContainsKey(iID)) {
         return this[m_dicIndex[iID]];
      } else {
         return new CLogEntry();
      }
   }
   #endregion
   #region Delete
   public void Delete(Int32 intLogEntryID) {
      Remove(intLogEntryID);
   }
   #endregion
   #region Remove
   public void Remove(Int32 intLogEntryID) {
       // A snapshot is enumerated so that removing entries cannot break the loop.
       foreach (CLogEntry objLogEntry in this.ToArray()) {
           if ((objLogEntry.LogEntryID == intLogEntryID)) {
               Remove(objLogEntry);
           }
       }
   }

   /// <summary>
   /// Hides List.Remove. Entries not found in this list are neither reindexed nor deleted.
   /// </summary>
   public new void Remove(CLogEntry objLogEntry) {
         if (base.Remove(objLogEntry) == true) {
            // Every entry after the removed one moved down one position, so the whole map is
            // rebuilt from the current order.
            m_dicIndex.Clear();
            for (int intRow = 0; intRow < Count; intRow++) {
               m_dicIndex[this[intRow].LogEntryID] = intRow;
            }
            objLogEntry.Delete();
         }
    }
    #endregion
    /// <summary>
    /// The member name plus "ID" becomes the filter column in SetSelectSQL.
    /// </summary>
    public enum FilterBy {
        ChildLogEntry = 0,
        LogEntryEvent = 1,
        LanvatiaEmployee = 2
    }
}
}
