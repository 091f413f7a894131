/*
 * Holds one row of tblExportRoundingValue as an object that loads, inserts, updates and deletes
 * itself with SQL built from its own fields. The linked CExportDataType is created on demand and
 * kept in step through its database events, which copy its ID into this row or clear it. Save
 * writes that linked object first, then checks whether the row exists to choose Update or Insert,
 * and then saves related data. Every setter sets m_blnValuesUpdated, and that flag decides whether
 * Save writes anything unless the caller forces it.
 */
using System;
using System.Data;

namespace LANVATIA {
  public class CExportRoundingValue : CEntityBase {
    /// <summary>
    /// Numbers the columns of tblExportRoundingValue, with None as 0 for no column.
    /// </summary>
    public enum Fields {
      None = 0,
      ExportRoundingValueID = 1,
      ExportDataTypeID = 2,
      Description = 3
    }

    #region Variables
    private CExportDataType m_objExportDataType;
    private CExportBatchColumnList m_objExportBatchColumns;

    private int m_intExportRoundingValueID;
    private int m_intExportDataTypeID;
    /// <summary>
    /// Holds a decimal column value even though the column is named Description.
    /// </summary>
    private decimal m_dDescription;

    #endregion

    #region Properties
    public CExportDataType ExportDataType {
      get {
        // A new object is built when none is cached or when ExportDataTypeID was changed to point
        // elsewhere, e.g. a cached type with ID 3 and ExportDataTypeID set to 5 gives a new
        // CExportDataType(5).
        if( m_objExportDataType == null || m_objExportDataType.ExportDataTypeID != ExportDataTypeID ) {
          // An ID of 0 or less gets an empty, unsaved CExportDataType instead of a load.
          if( ExportDataTypeID > 0 ) {
            m_objExportDataType = new CExportDataType( ExportDataTypeID );
          } else {
            m_objExportDataType = new CExportDataType();
          }

          // Select and save events copy the data type's ID back into this row, and delete clears
          // it, so the foreign key follows the linked object.
          m_objExportDataType.DataBaseSelected += new DataBaseEventHandler( m_objExportDataType_DataBaseCommit );
          m_objExportDataType.DataBaseDeleted += new DataBaseEventHandler( m_objExportDataType_Delete );
          m_objExportDataType.DataBaseSaved += new DataBaseEventHandler( m_objExportDataType_DataBaseCommit );
        }

        return m_objExportDataType;
      }
      set {
        // Takes the foreign key from the assigned object and marks the row changed so the next
        // Save writes it.
        m_intExportDataTypeID = value.ExportDataTypeID;
        m_blnValuesUpdated = true;
        m_objExportDataType = value;
        m_objExportDataType.DataBaseSelected += new DataBaseEventHandler( m_objExportDataType_DataBaseCommit );
        m_objExportDataType.DataBaseDeleted += new DataBaseEventHandler( m_objExportDataType_Delete );
        m_objExportDataType.DataBaseSaved += new DataBaseEventHandler( m_objExportDataType_DataBaseCommit );
      }
    }

    public CExportBatchColumnList ExportBatchColumns {
      get {
        if( m_objExportBatchColumns == null ) {
          // The list is filtered by the ID held on first access and is cached until ClearObjects.
          m_objExportBatchColumns = new CExportBatchColumnList( CExportBatchColumnList.FilterBy.ExportRoundingValue, ExportRoundingValueID );
        }

        return m_objExportBatchColumns;
      }
    }

    public override void ClearObjects() {
      // Dropping the cached objects makes the next property access build them again from the
      // current IDs.
      m_objExportDataType = null;
      m_objExportBatchColumns = null;

      base.ClearObjects();
    }

    public override void SaveForeign() {
      // Only a data type that was already built or assigned gets saved; one never touched is left
      // alone.
      if( m_objExportDataType != null ) {
        m_objExportDataType.Save();
      }
    }

    private void m_objExportDataType_DataBaseCommit() {
      m_intExportDataTypeID = m_objExportDataType.ExportDataTypeID;
      m_blnValuesUpdated = true;
    }

    private void m_objExportDataType_Delete() {
      // The foreign key becomes 0 once the linked data type is deleted.
      m_intExportDataTypeID = 0;
      m_blnValuesUpdated = true;
    }
    public Int32 ExportRoundingValueID {
      get {
        return m_intExportRoundingValueID;
      }
    }
    public Int32 ExportDataTypeID {
      get {
        return m_intExportDataTypeID;
      }
      set {
        m_intExportDataTypeID = value;
        m_blnValuesUpdated = true;
      }
    }
    public decimal Description {
      get {
        return m_dDescription;
      }
      set {
        m_dDescription = value;
        m_blnValuesUpdated = true;
      }
    }
    #endregion

    #region Constructors
    public CExportRoundingValue() {
      Initialize();
    }

    /// <summary>
    /// Sets the key before Load, because Load selects by ExportRoundingValueID.
    /// </summary>
    public CExportRoundingValue( Int32 intExportRoundingValueID ) {
      Initialize();

      m_intExportRoundingValueID = intExportRoundingValueID;
      Load();
    }
    #endregion

    #region Methods
    protected void Initialize() {
      // The row's own ID is not reset here, so Load(DataTable, int) can call this and then read
      // the ID from the row.
      m_intExportDataTypeID = 0;
      m_dDescription = 0;
      // A fresh object counts as changed, so its first Save writes it even when nothing was set.
      m_blnValuesUpdated = true;
      ClearObjects();
    }

    public override void Load() {
      m_objAccess.ExecuteSelect( "SELECT * FROM tblExportRoundingValue WHERE ([ExportRoundingValueID] = " + ExportRoundingValueID + ")" );
      // If no row matches, the fields keep their Initialize defaults and the changed flag stays
      // true, so a later Save inserts under this ID.
      if( m_objAccess.RowCount > 0 ) {
        Load( m_objAccess.GetDataTable(), 0 );
      }
      base.Load();
    }

    public override void Load( DataTable dtDataSource, Int32 intIndex ) {
      if( dtDataSource.Rows.Count > intIndex ) {
        Initialize();
        // A null cell becomes 0, and each unboxing cast needs the cell to hold exactly that type
        // or it throws.
        m_intExportRoundingValueID = (Int32)(m_objAccess.GetCellValueObject( dtDataSource, intIndex, "ExportRoundingValueID" ) ?? 0);
        m_intExportDataTypeID = (Int32)(m_objAccess.GetCellValueObject( dtDataSource, intIndex, "ExportDataTypeID" ) ?? 0);
        m_dDescription = (decimal)(m_objAccess.GetCellValueObject( dtDataSource, intIndex, "Description" ) ?? 0m);
        m_blnValuesUpdated = false;
      } else {
        throw new Exception( "Index is Out of Bounds. You cannot populate this CExportRoundingValue with a record who's index is greater than the maximum rows in the DataTable from the Select." );
      }
      base.Load();
    }

    protected override void Insert() {
      // An ID of 0 asks for the next free ID, while a negative ID is kept and then rejected by the
      // check below.
      if( ExportRoundingValueID == 0 ) {
        m_intExportRoundingValueID = m_objAccess.GetNextAvailableID( "tblExportRoundingValue" );
      }
      if( ExportRoundingValueID > 0 ) {
        string strSQL = "INSERT INTO tblExportRoundingValue ([ExportRoundingValueID], [ExportDataTypeID], [Description]) ";
        // Invariant culture keeps the decimal point in the SQL, so 1.5 is written as 1.5 and not
        // 1,5.
        strSQL += "VALUES (" + m_intExportRoundingValueID + ", " + m_objAccess.GetForeignKeyString( m_intExportDataTypeID ) + ", " + m_dDescription.ToString( System.Globalization.CultureInfo.InvariantCulture ) + ")";
        m_objAccess.ExecuteInsert( strSQL );
        m_blnValuesUpdated = false;
      } else {
        throw new Exception( "Composite Primary Keys cannot be 0.  You tried to save a CExportRoundingValue entry with not all Primary Keys set to greater than 0." );
      }
      base.Insert();
    }

    protected override void Update() {
      string strSQL = "UPDATE tblExportRoundingValue ";
      strSQL += "SET [ExportDataTypeID] = " + m_objAccess.GetForeignKeyString( m_intExportDataTypeID ) + ", [Description] = " + m_dDescription.ToString( System.Globalization.CultureInfo.InvariantCulture ) + " ";
      strSQL += "WHERE ([ExportRoundingValueID] = " + ExportRoundingValueID + ")";
      m_objAccess.ExecuteUpdate( strSQL );
      m_blnValuesUpdated = false;
      base.Update();
    }

    public override void Delete() {
      // Related data is removed before this row.
      DeleteRelated();
      m_objAccess.ExecuteDelete( "DELETE FROM tblExportRoundingValue WHERE ([ExportRoundingValueID] = " + ExportRoundingValueID + ")" );
      base.Delete();
    }

    public override void Save( bool blnSaveLinked, bool blnForce ) {
      // Saving the data type first lets its save event, if raised, copy the new ID into this row
      // before the row is written.
      if( blnSaveLinked ) {
        SaveForeign();
      }
      if( m_blnValuesUpdated || blnForce ) {
        // Looks the ID up in the table to choose between Update and Insert, instead of trusting
        // whether the object was loaded.
        m_objAccess.ExecuteSelect( "SELECT * FROM tblExportRoundingValue WHERE ([ExportRoundingValueID] = " + ExportRoundingValueID + ")" );
        if( m_objAccess.RowCount > 0 ) {
          Update();
        } else {
          Insert();
        }
        base.Save(blnSaveLinked, blnForce);
      }
      // Related data is saved even when this row was unchanged and skipped.
      if( blnSaveLinked ) {
        SaveRelated();
      }
    }

    #endregion
  }
}
