/*
 * Holds the rows of tblSetting as CSetting objects and builds the SELECT that fetches them.
 * SetSelectSQL regenerates the query whenever filters, ordering or the LanvatiaUser ID filter
 * change, but only Reload runs it. Filters added by AddFilter are AND-joined and take precedence
 * over the ID filter. Reload also fills m_dicIndex from SettingID to list position for Lookup.
 * Remove rebuilds that index and then calls the setting's own Delete.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Collections.Generic;
namespace LANVATIA {
public class CSettingList : List<CSetting> {
   // CAccess
   private CAccess m_objAccess;
   // Liste für Filter (AND)
   private List<string> m_strFilters;
   // Ordnerung
   private CSetting.Fields m_eOrderBy;
   // Ordnerung aufwerts oder abwerts?
   private bool m_blnOrderDesc;
   // Liste für schnell Zugriff
   private Dictionary<Int32, Int32> m_dicIndex;

   // ID
   private Int32 m_intID = -1;
   // Setting nach ID filtern
   private FilterBy m_eFilterBy;
   #region Ordnerung aufwerts oder abwerts?
   /// <summary>
   /// Only rewrites the SQL. DESC applies only while OrderBy is not the zero value, and items
   /// change on the next Reload.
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
   /// The zero value of Fields leaves the query unordered. Other members are added by name, as
   /// ORDER BY [member].
   /// </summary>
   public CSetting.Fields OrderBy {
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
    /// -1 means no ID filter. The FilterBy and ID constructor is the only place that sets it.
    /// </summary>
    public Int32 GetID {
      get {
         return m_intID;
      }
    }
    #endregion
    #region Setting nach ID filtern
    /// <summary>
    /// Always LanvatiaUser, since that is the enum's only member.
    /// </summary>
    public FilterBy GetFilterBy {
       get {
         return m_eFilterBy;
       }
    }
    #endregion
    #region DataTable
    /// <summary>
    /// Returns the table from m_objAccess's most recent query. A table passed to Reload(DataTable)
    /// is not reflected here.
    /// </summary>
    public System.Data.DataTable GetDataTable {
      get {
         return m_objAccess.GetDataTable();
      }
    }
    #endregion
   #region Initialization
   public CSettingList() {
       m_objAccess = new CAccess();
       m_strFilters = new List<string>();
       m_dicIndex = new Dictionary<Int32, Int32>();

       SetSelectSQL();
       Reload();
   }

   /// <summary>
   /// Passing false builds the query but fetches nothing, so filters can be added before Reload.
   /// </summary>
   public CSettingList(bool blnReload) {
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
   /// Custom SQL stays only until an OrderBy setter or AddFilter call makes SetSelectSQL overwrite
   /// it.
   /// </summary>
   public CSettingList(string strSelectSQL) {
      m_objAccess = new CAccess();
      m_strFilters = new List<string>();
      m_dicIndex = new Dictionary<Int32, Int32>();

      m_objAccess.SelectSQL = strSelectSQL;
      Reload();
   }
   #endregion
   #region Initialization (ID)
   public CSettingList(FilterBy eFilterBy, Int32 intID) {
      m_objAccess = new CAccess();
      m_strFilters = new List<string>();
      m_dicIndex = new Dictionary<Int32, Int32>();

      // Stored before SetSelectSQL, so the first Reload already selects one user's settings.
      m_intID = intID;
      m_eFilterBy = eFilterBy;

      SetSelectSQL();
      Reload();
   }
   #endregion
   #region SelectSQL
   private void SetSelectSQL() {
      // Any filter replaces the ID condition, because the ID branch is only reached when no
      // filters exist.
      if (m_strFilters.Count > 0) {
         string[] strTemp = new string[m_strFilters.Count];
         m_strFilters.CopyTo(strTemp);
         m_objAccess.SelectSQL = "SELECT * FROM [tblSetting] WHERE " + string.Join(" AND ", strTemp);
      } else {
         // Setting nach ID filtern
         if (m_intID > -1) {
            // The column is the FilterBy member name plus "ID". For example, LanvatiaUser and 4
            // give "WHERE LanvatiaUserID = 4".
            m_objAccess.SelectSQL = "SELECT * FROM [tblSetting] WHERE " + m_eFilterBy.ToString() + "ID = " + m_intID;
         } else {
            m_objAccess.SelectSQL = "SELECT * FROM [tblSetting]";
         }
      }
      // Ordering is added after the WHERE part, whichever branch built it.
      if (m_eOrderBy != 0) {
         m_objAccess.SelectSQL = m_objAccess.SelectSQL + " ORDER BY [" + m_eOrderBy + "]";
      }

      if (m_blnOrderDesc == true && m_eOrderBy != 0) {
         m_objAccess.SelectSQL = m_objAccess.SelectSQL + " DESC";
      }
   }
   #endregion
    #region Filter
    public void AddFilter(CSetting.Fields objField, FieldComparer objCompareMethod) {
      // The empty string goes through the text branch. IsNull and IsNotNull ignore it, and other
      // comparers compare with ''.
      AddFilter(objField, objCompareMethod, "");
      SetSelectSQL();
    }

    public void AddFilter(CSetting.Fields objField, FieldComparer objCompareMethod, Object objValue) {
       string strValue;
       // Exact type checks mean only int is written unquoted as a number. A long or decimal is
       // quoted like text, and a null value throws at GetType.
       if (objValue.GetType() == typeof(int)) {
          strValue = objValue.ToString();
       } else if (objValue.GetType() == typeof(System.DateTime)) {
          strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
       } else if (objValue.GetType() == typeof(bool)) {
          strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
       } else {
          // Doubling quotes keeps the value inside its literal. For example, Equal with it's gives
          // 'it''s'.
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

       // Adds one AND-joined condition per call. Comparers without a case here add nothing.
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

      // ExecuteSelect precedes Clear, so a failing query leaves the current settings and index
      // untouched.
      if (m_objAccess.RowCount > 0) {
         // Liste mit Daten fuellen
         for (int intRow = 0; intRow < m_objAccess.RowCount; intRow++) {
            CSetting objSetting = new CSetting();
            objSetting.Load(m_objAccess.GetDataTable(), intRow);
            Add(objSetting);
            // The position matches intRow because the list was cleared first. A duplicate
            // SettingID makes Dictionary.Add throw, after that setting was already added to the
            // list.
            m_dicIndex.Add(objSetting.SettingID, intRow);
         }
      }
   }

   /// <summary>
   /// Uses the caller's table without querying, and keeps m_objAccess unchanged.
   /// </summary>
   public void Reload(DataTable dt) {
      // Objekte löschen
      Clear();
      // Sonst Listen löschen
      m_dicIndex.Clear();

      for (int intRow = 0; intRow < dt.Rows.Count; intRow++) {
         CSetting objSetting = new CSetting();
         objSetting.Load(dt, intRow);
         Add(objSetting);
         m_dicIndex.Add(objSetting.SettingID, intRow);
      }
   }
   #endregion
   #region Lookup
   /// <summary>
   /// Finds the position via m_dicIndex. An unknown ID returns a new, unloaded CSetting instead of
   /// null.
   /// </summary>
   public CSetting Lookup(int iID) {
      if (m_dicIndex.ContainsKey(iID)) {
         return this[m_dicIndex[iID]];
      } else {
         return new CSetting();
      }
   }
   #endregion
   #region Delete
   public void Delete(Int32 intSettingID) {
      Remove(intSettingID);
   }
   #endregion
   #region Remove
   public void Remove(Int32 intSettingID) {
       // Enumerates a copy so that removals do not invalidate the loop.
       foreach (CSetting objSetting in this.ToArray()) {
           if ((objSetting.SettingID == intSettingID)) {
               Remove(objSetting);
           }
       }
   }

   /// <summary>
   /// Hides List.Remove. A setting not in this list is neither reindexed nor deleted.
   /// </summary>
   public new void Remove(CSetting objSetting) {
         if (base.Remove(objSetting) == true) {
            // Items after the removed one shift down, so positions are recomputed for every
            // remaining setting.
            m_dicIndex.Clear();
            for (int intPos = 0; intPos < Count; intPos++) {
               m_dicIndex[this[intPos].SettingID] = intPos;
            }
            objSetting.Delete();
         }
    }
    #endregion
    /// <summary>
    /// Its one member, LanvatiaUser, makes the constructor's filter column LanvatiaUserID.
    /// </summary>
    public enum FilterBy {
        LanvatiaUser = 0
    }
}
}
