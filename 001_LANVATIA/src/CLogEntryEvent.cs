/*
 * Holds one row of tblLogEntryEvent, with an ID and a text description, and moves it to and from
 * the database with SQL built from its fields. Description goes through ENCD.Encode when written
 * to SQL and through ENCD.Decode when read from the property. Save checks whether the ID already
 * exists to choose Update or Insert, and the related CLogEntryList is built only when first asked
 * for.
 */
using System;
using System.Data;

namespace LANVATIA {
  public class CLogEntryEvent : CEntityBase {
    public enum Fields {
      None = 0,
      LogEntryEventID = 1,
      Description = 2
    }
    private int m_intLogEntryEventID;
    private string m_strDescription;

    public int LogEntryEventID {
      get {
        return m_intLogEntryEventID;
      }
    }
    public string Description {
      get {
        // The getter returns ENCD.Decode of the stored field, and the setter stores the value as
        // given.
        return ENCD.Decode( m_strDescription );
      }
      set {
        m_strDescription = value;
        m_blnValuesUpdated = true;
      }
    }

    public CLogEntryEvent() {
      Initialize();
    }
    public CLogEntryEvent( int intLogEntryEventID ) {
      Initialize();
      // The key is set before Load, which selects by LogEntryEventID.
      m_intLogEntryEventID = intLogEntryEventID;
      Load();
    }
    protected void Initialize() {
      m_strDescription = "";
      // A new object is flagged as changed so its first Save writes it.
      m_blnValuesUpdated = true;
      ClearObjects();
    }
    public override void Load() {
      m_objAccess.ExecuteSelect( "SELECT * FROM tblLogEntryEvent WHERE ([LogEntryEventID] = " + LogEntryEventID + ")" );
      // With no matching row the defaults stay and the changed flag stays true, so Save later
      // inserts under this ID.
      if( m_objAccess.RowCount > 0 ) {
        Load( m_objAccess.GetDataTable(), 0 );
      }
      base.Load();
    }

    public override void Load( DataTable dtDataSource, int intIndex ) {
      if( dtDataSource.Rows.Count > intIndex ) {
        Initialize();
        m_intLogEntryEventID = (int)(m_objAccess.GetCellValueObject( dtDataSource, intIndex, "LogEntryEventID" ) ?? 0);
        // A null Description cell becomes an empty string.
        m_strDescription = (string)(m_objAccess.GetCellValueObject( dtDataSource, intIndex, "Description" ) ?? "");
        m_blnValuesUpdated = false;
      } else {
        throw new Exception( "Index is Out of Bounds. You cannot populate this CLogEntryEvent with a record who's index is greater than the maximum rows in the DataTable from the Select." );
      }
      base.Load();
    }

    protected override void Insert() {
      // An ID of 0 gets the next available ID from the table, and a negative ID fails the check
      // below and throws.
      if( LogEntryEventID == 0 ) {
        m_intLogEntryEventID = m_objAccess.GetNextAvailableID( "tblLogEntryEvent" );
      }
      if( LogEntryEventID > 0 ) {
        string strSQL = "INSERT INTO tblLogEntryEvent ([LogEntryEventID], [Description]) ";
        // The description is passed through ENCD.Encode before it goes between the quotes of the
        // SQL literal.
        strSQL += "VALUES (" + m_intLogEntryEventID + ", '" + ENCD.Encode( m_strDescription ) + "')";
        m_objAccess.ExecuteInsert( strSQL );
        m_blnValuesUpdated = false;
      } else {
        throw new Exception( "Composite Primary Keys cannot be 0.  You tried to save a CLogEntryEvent entry with not all Primary Keys set to greater than 0." );
      }
      base.Insert();
    }

    protected override void Update() {
      string strSQL = "UPDATE tblLogEntryEvent ";
      strSQL += "SET [Description] = '" + ENCD.Encode( m_strDescription ) + "' ";
      strSQL += "WHERE ([LogEntryEventID] = " + LogEntryEventID + ")";
      m_objAccess.ExecuteUpdate( strSQL );
      m_blnValuesUpdated = false;
      base.Update();
    }

    public override void Delete() {
      // Related data is deleted before this row.
      DeleteRelated();
      m_objAccess.ExecuteDelete( "DELETE FROM tblLogEntryEvent WHERE ([LogEntryEventID] = " + LogEntryEventID + ")" );
      base.Delete();
    }

    public override void Save( bool blnSaveLinked, bool blnForce ) {
      if( blnSaveLinked ) {
        SaveForeign();
      }
      // Nothing is written unless a value changed or blnForce is true, but linked saves on either
      // side still run.
      if( m_blnValuesUpdated || blnForce ) {
        m_objAccess.ExecuteSelect( "SELECT * FROM tblLogEntryEvent WHERE ([LogEntryEventID] = " + LogEntryEventID + ")" );
        if( m_objAccess.RowCount > 0 ) {
          Update();
        } else {
          Insert();
        }
        base.Save(blnSaveLinked, blnForce);
      }
      if( blnSaveLinked ) {
        SaveRelated();
      }
    }

    private CLogEntryList m_objLogEntries;
    public CLogEntryList LogEntries {
      get {
        if( m_objLogEntries == null ) {
          // The list is filtered by the ID held at first access and stays cached until
          // ClearObjects.
          m_objLogEntries = new CLogEntryList( CLogEntryList.FilterBy.LogEntryEvent, LogEntryEventID );
        }
        return m_objLogEntries;
      }
    }

    public override void ClearObjects() {
      m_objLogEntries = null;
      base.ClearObjects();
    }

  }
}
