/*
 * Maps one row of tblExportBatchColumn onto an object with one private field per column, loading
 * it by ExportBatchColumnID and writing it back with a generated INSERT or UPDATE. Property
 * setters raise m_blnValuesUpdated, and Save writes the row only when that flag or blnForce is
 * set, choosing Update or Insert by first selecting the row by its key. Each of the four foreign
 * keys has a lazily built related object, which is rebuilt whenever the key field no longer
 * matches its ID. The select, save and delete events of these objects copy the related ID back
 * into this row's key field or reset it to 0. Save writes those cached related objects first, then
 * this row, then calls SaveRelated.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace LANVATIA
{
    /// <summary>
    /// A new or freshly initialised instance counts as changed, so the first Save writes it even if
    /// no property was set; only a Load from a row, an Insert or an Update clears that state.
    /// </summary>
    public class CExportBatchColumn : CEntityBase
    {
    #region Declarations

    /// <summary>
    /// Numbered 1 to 29 in the same order as the private fields below and the column list of the
    /// INSERT statement, with None as 0; nothing in this class reads these values.
    /// </summary>
    public enum Fields
    {
		None = 0,
		ExportBatchColumnID = 1,
		ExportBatchID = 2,
		ColumnName = 3,
		ColumnHeading = 4,
		ExportDataTypeID = 5,
		ExportRoundingID = 6,
		ExportRoundingValueID = 7,
		ExceptionTime_LessThan = 8,
		ExceptionTime_LessThanEqual = 9,
		ExceptionTime_GreaterThan = 10,
		ExceptionTime_GreaterThanMultiplyFirst = 11,
		ExceptionTime_GreaterThanMultiplyFirstBy = 12,
		ExceptionTime_GreaterThanRestBy = 13,
		BonusTime_FromHour = 14,
		BonusTime_FromMinute = 15,
		BonusTime_ToHour = 16,
		BonusTime_ToMinute = 17,
		BonusTime_Monday = 18,
		BonusTime_Tuesday = 19,
		BonusTime_Wednesday = 20,
		BonusTime_Thursday = 21,
		BonusTime_Friday = 22,
		BonusTime_Saturday = 23,
		BonusTime_Sunday = 24,
		BonusTime_DayList = 25,
		ColumnIndex = 26,
		BonusHours = 27,
		BonusMinutes = 28,
		HasBonusTime = 29
    }

    /// <summary>
    /// Primary key with no setter, so only the constructor, Load from a row and Insert (when the
    /// key is 0) assign it.
    /// </summary>
    private int m_intExportBatchColumnID;
    private int m_intExportBatchID;
    /// <summary>
    /// Holds the text as passed to the setter or as read from the table; the getter returns it
    /// through ENCD.Decode and Insert and Update write it through ENCD.Encode, the same pairing
    /// used for ColumnHeading and BonusTime_DayList.
    /// </summary>
    private string m_strColumnName;
    private string m_strColumnHeading;
    private int m_intExportDataTypeID;
    private int m_intExportRoundingID;
    private int m_intExportRoundingValueID;
    /// <summary>
    /// The six exception-time values are decimal, are formatted with the invariant culture in
    /// Insert and Update, and each defaults to 0.
    /// </summary>
    private decimal m_dExceptionTime_LessThan;
    private decimal m_dExceptionTime_LessThanEqual;
    private decimal m_dExceptionTime_GreaterThan;
    private decimal m_dExceptionTime_GreaterThanMultiplyFirst;
    private decimal m_dExceptionTime_GreaterThanMultiplyFirstBy;
    private decimal m_dExceptionTime_GreaterThanRestBy;
    /// <summary>
    /// Bonus window bounds are kept as separate hour and minute ints; nothing here checks their
    /// ranges, so a value such as 25 or -1 is stored and written as given.
    /// </summary>
    private int m_intBonusTime_FromHour;
    private int m_intBonusTime_FromMinute;
    private int m_intBonusTime_ToHour;
    private int m_intBonusTime_ToMinute;
    /// <summary>
    /// Day flags are read through Convert.ToBoolean and written through CAccess.GetBooleanString.
    /// </summary>
    private bool m_blnBonusTime_Monday;
    private bool m_blnBonusTime_Tuesday;
    private bool m_blnBonusTime_Wednesday;
    private bool m_blnBonusTime_Thursday;
    private bool m_blnBonusTime_Friday;
    private bool m_blnBonusTime_Saturday;
    private bool m_blnBonusTime_Sunday;
    private string m_strBonusTime_DayList;
    private int m_intColumnIndex;
    private int m_intBonusHours;
    private int m_intBonusMinutes;
    private bool m_blnHasBonusTime;

    #endregion

    #region Properties

    /// <summary>
    /// Load, Update, Delete and Save all target the row WHERE ExportBatchColumnID equals this
    /// value, so this property is the object's link to its row.
    /// </summary>
    public int ExportBatchColumnID
    {
        get { return m_intExportBatchColumnID;}
    }

    public int ExportBatchID
    {
        get { return m_intExportBatchID;}
        // Every setter below has this shape: store the value and raise the dirty flag, even when
        // the new value equals the old one, so any assignment makes the next Save write the row.
        set { m_intExportBatchID = value; m_blnValuesUpdated = true;}
    }

    public string ColumnName
    {
        // Decodes on every read and leaves the stored field as it is.
        get { return ENCD.Decode(m_strColumnName);}
        set { m_strColumnName = value; m_blnValuesUpdated = true;}
    }

    public string ColumnHeading
    {
        get { return ENCD.Decode(m_strColumnHeading);}
        set { m_strColumnHeading = value; m_blnValuesUpdated = true;}
    }

    public int ExportDataTypeID
    {
        get { return m_intExportDataTypeID;}
        set { m_intExportDataTypeID = value; m_blnValuesUpdated = true;}
    }

    public int ExportRoundingID
    {
        get { return m_intExportRoundingID;}
        set { m_intExportRoundingID = value; m_blnValuesUpdated = true;}
    }

    public int ExportRoundingValueID
    {
        get { return m_intExportRoundingValueID;}
        set { m_intExportRoundingValueID = value; m_blnValuesUpdated = true;}
    }

    public decimal ExceptionTime_LessThan
    {
        get { return m_dExceptionTime_LessThan;}
        set { m_dExceptionTime_LessThan = value; m_blnValuesUpdated = true;}
    }

    public decimal ExceptionTime_LessThanEqual
    {
        get { return m_dExceptionTime_LessThanEqual;}
        set { m_dExceptionTime_LessThanEqual = value; m_blnValuesUpdated = true;}
    }

    public decimal ExceptionTime_GreaterThan
    {
        get { return m_dExceptionTime_GreaterThan;}
        set { m_dExceptionTime_GreaterThan = value; m_blnValuesUpdated = true;}
    }

    public decimal ExceptionTime_GreaterThanMultiplyFirst
    {
        get { return m_dExceptionTime_GreaterThanMultiplyFirst;}
        set { m_dExceptionTime_GreaterThanMultiplyFirst = value; m_blnValuesUpdated = true;}
    }

    public decimal ExceptionTime_GreaterThanMultiplyFirstBy
    {
        get { return m_dExceptionTime_GreaterThanMultiplyFirstBy;}
        set { m_dExceptionTime_GreaterThanMultiplyFirstBy = value; m_blnValuesUpdated = true;}
    }

    public decimal ExceptionTime_GreaterThanRestBy
    {
        get { return m_dExceptionTime_GreaterThanRestBy;}
        set { m_dExceptionTime_GreaterThanRestBy = value; m_blnValuesUpdated = true;}
    }

    public int BonusTime_FromHour
    {
        get { return m_intBonusTime_FromHour;}
        set { m_intBonusTime_FromHour = value; m_blnValuesUpdated = true;}
    }

    public int BonusTime_FromMinute
    {
        get { return m_intBonusTime_FromMinute;}
        set { m_intBonusTime_FromMinute = value; m_blnValuesUpdated = true;}
    }

    public int BonusTime_ToHour
    {
        get { return m_intBonusTime_ToHour;}
        set { m_intBonusTime_ToHour = value; m_blnValuesUpdated = true;}
    }

    public int BonusTime_ToMinute
    {
        get { return m_intBonusTime_ToMinute;}
        set { m_intBonusTime_ToMinute = value; m_blnValuesUpdated = true;}
    }

    public bool BonusTime_Monday
    {
        get { return m_blnBonusTime_Monday;}
        set { m_blnBonusTime_Monday = value; m_blnValuesUpdated = true;}
    }

    public bool BonusTime_Tuesday
    {
        get { return m_blnBonusTime_Tuesday;}
        set { m_blnBonusTime_Tuesday = value; m_blnValuesUpdated = true;}
    }

    public bool BonusTime_Wednesday
    {
        get { return m_blnBonusTime_Wednesday;}
        set { m_blnBonusTime_Wednesday = value; m_blnValuesUpdated = true;}
    }

    public bool BonusTime_Thursday
    {
        get { return m_blnBonusTime_Thursday;}
        set { m_blnBonusTime_Thursday = value; m_blnValuesUpdated = true;}
    }

    public bool BonusTime_Friday
    {
        get { return m_blnBonusTime_Friday;}
        set { m_blnBonusTime_Friday = value; m_blnValuesUpdated = true;}
    }

    public bool BonusTime_Saturday
    {
        get { return m_blnBonusTime_Saturday;}
        set { m_blnBonusTime_Saturday = value; m_blnValuesUpdated = true;}
    }

    public bool BonusTime_Sunday
    {
        get { return m_blnBonusTime_Sunday;}
        set { m_blnBonusTime_Sunday = value; m_blnValuesUpdated = true;}
    }

    public string BonusTime_DayList
    {
        get { return ENCD.Decode(m_strBonusTime_DayList);}
        set { m_strBonusTime_DayList = value; m_blnValuesUpdated = true;}
    }

    public int ColumnIndex
    {
        get { return m_intColumnIndex;}
        set { m_intColumnIndex = value; m_blnValuesUpdated = true;}
    }

    public int BonusHours
    {
        get { return m_intBonusHours;}
        set { m_intBonusHours = value; m_blnValuesUpdated = true;}
    }

    public int BonusMinutes
    {
        get { return m_intBonusMinutes;}
        set { m_intBonusMinutes = value; m_blnValuesUpdated = true;}
    }

    public bool HasBonusTime
    {
        get { return m_blnHasBonusTime;}
        set { m_blnHasBonusTime = value; m_blnValuesUpdated = true;}
    }

    #endregion

    #region ReadOnly Properties

    /// <summary>
    /// Drops the cached related objects and the shift list, so the next access to each property
    /// builds it afresh from the current IDs; Initialize calls this, so each Load from a row also
    /// discards them.
    /// </summary>
    public override void ClearObjects()
    {
	    m_objExportBatch = null;
	    m_objExportDataType = null;
	    m_objExportRounding = null;
	    m_objExportRoundingValue = null;
        m_objExportBatchColumnShifts = null;
        base.ClearObjects();
    }

    /// <summary>
    /// Saves only the related objects already built through their properties; one that was never
    /// accessed is skipped, and the shift list is not saved here.
    /// </summary>
    public override void SaveForeign()
    {
	    if ( m_objExportBatch != null ) { m_objExportBatch.Save(); }
	    if ( m_objExportDataType != null ) { m_objExportDataType.Save(); }
	    if ( m_objExportRounding != null ) { m_objExportRounding.Save(); }
	    if ( m_objExportRoundingValue != null ) { m_objExportRoundingValue.Save(); }
    }

    private CExportBatch m_objExportBatch;
    public CExportBatch ExportBatch
    {
        get
        {
            // Rebuilds when nothing is cached or when the key field has moved away from the cached
            // object's ID. Example: ExportBatchID is set from 3 to 7; the cached batch still
            // reports 3, so the next read builds new CExportBatch(7).
            if ( m_objExportBatch == null || m_objExportBatch.ExportBatchID != ExportBatchID )
            {
                // A positive ID loads that batch; 0 or a negative ID gives a blank batch from the
                // parameterless constructor.
                if ( ExportBatchID > 0 ) { m_objExportBatch = new CExportBatch(ExportBatchID); }
                else { m_objExportBatch = new CExportBatch(); }
                // Selected and Saved both route to the commit handler, which copies the batch's ID
                // into ExportBatchID; Deleted routes to the handler that resets it to 0.
                m_objExportBatch.DataBaseSelected += new DataBaseEventHandler(m_objExportBatch_DataBaseCommit);
                m_objExportBatch.DataBaseDeleted += new DataBaseEventHandler(m_objExportBatch_Delete);
                m_objExportBatch.DataBaseSaved += new DataBaseEventHandler(m_objExportBatch_DataBaseCommit);
            }
            return m_objExportBatch;
        }
        // value must not be null, since its ID is read first. The object is kept as given,
        // and the getter's handlers are attached to it too.
        set
        {
            m_intExportBatchID = value.ExportBatchID; m_blnValuesUpdated = true; m_objExportBatch = value;
            m_objExportBatch.DataBaseSelected += new DataBaseEventHandler(m_objExportBatch_DataBaseCommit);
            m_objExportBatch.DataBaseDeleted += new DataBaseEventHandler(m_objExportBatch_Delete);
            m_objExportBatch.DataBaseSaved += new DataBaseEventHandler(m_objExportBatch_DataBaseCommit);
        }
    }

    private CExportDataType m_objExportDataType;
    public CExportDataType ExportDataType
    {
        get
        {
            // Same lazy rule as ExportBatch, keyed on ExportDataTypeID; the returned object is
            // never null, even when the ID is 0.
            if ( m_objExportDataType == null || m_objExportDataType.ExportDataTypeID != ExportDataTypeID )
            {
                if ( ExportDataTypeID > 0 ) { m_objExportDataType = new CExportDataType(ExportDataTypeID); }
                else { m_objExportDataType = new CExportDataType(); }
                m_objExportDataType.DataBaseSelected += new DataBaseEventHandler(m_objExportDataType_DataBaseCommit);
                m_objExportDataType.DataBaseDeleted += new DataBaseEventHandler(m_objExportDataType_Delete);
                m_objExportDataType.DataBaseSaved += new DataBaseEventHandler(m_objExportDataType_DataBaseCommit);
            }
            return m_objExportDataType;
        }
        // As with ExportBatch, the ID is copied from value before the object is stored, so the key
        // field and the cached object agree and the getter keeps this object on the next read.
        set
        {
            m_intExportDataTypeID = value.ExportDataTypeID; m_blnValuesUpdated = true; m_objExportDataType = value;
            m_objExportDataType.DataBaseSelected += new DataBaseEventHandler(m_objExportDataType_DataBaseCommit);
            m_objExportDataType.DataBaseDeleted += new DataBaseEventHandler(m_objExportDataType_Delete);
            m_objExportDataType.DataBaseSaved += new DataBaseEventHandler(m_objExportDataType_DataBaseCommit);
        }
    }

    private CExportRounding m_objExportRounding;
    public CExportRounding ExportRounding
    {
        get
        {
            // Same rule keyed on ExportRoundingID; reading the property with the ID at 0 still
            // yields a blank object rather than null.
            if ( m_objExportRounding == null || m_objExportRounding.ExportRoundingID != ExportRoundingID )
            {
                if ( ExportRoundingID > 0 ) { m_objExportRounding = new CExportRounding(ExportRoundingID); }
                else { m_objExportRounding = new CExportRounding(); }
                m_objExportRounding.DataBaseSelected += new DataBaseEventHandler(m_objExportRounding_DataBaseCommit);
                m_objExportRounding.DataBaseDeleted += new DataBaseEventHandler(m_objExportRounding_Delete);
                m_objExportRounding.DataBaseSaved += new DataBaseEventHandler(m_objExportRounding_DataBaseCommit);
            }
            return m_objExportRounding;
        }
        set
        {
            m_intExportRoundingID = value.ExportRoundingID; m_blnValuesUpdated = true; m_objExportRounding = value;
            m_objExportRounding.DataBaseSelected += new DataBaseEventHandler(m_objExportRounding_DataBaseCommit);
            m_objExportRounding.DataBaseDeleted += new DataBaseEventHandler(m_objExportRounding_Delete);
            m_objExportRounding.DataBaseSaved += new DataBaseEventHandler(m_objExportRounding_DataBaseCommit);
        }
    }

    private CExportRoundingValue m_objExportRoundingValue;
    public CExportRoundingValue ExportRoundingValue
    {
        get
        {
            // ExportRoundingValueID is kept independently of ExportRoundingID; nothing in this
            // class checks that the chosen rounding value belongs to the chosen rounding.
            if ( m_objExportRoundingValue == null || m_objExportRoundingValue.ExportRoundingValueID != ExportRoundingValueID )
            {
                if ( ExportRoundingValueID > 0 ) { m_objExportRoundingValue = new CExportRoundingValue(ExportRoundingValueID); }
                else { m_objExportRoundingValue = new CExportRoundingValue(); }
                m_objExportRoundingValue.DataBaseSelected += new DataBaseEventHandler(m_objExportRoundingValue_DataBaseCommit);
                m_objExportRoundingValue.DataBaseDeleted += new DataBaseEventHandler(m_objExportRoundingValue_Delete);
                m_objExportRoundingValue.DataBaseSaved += new DataBaseEventHandler(m_objExportRoundingValue_DataBaseCommit);
            }
            return m_objExportRoundingValue;
        }
        set
        {
            m_intExportRoundingValueID = value.ExportRoundingValueID; m_blnValuesUpdated = true; m_objExportRoundingValue = value;
            m_objExportRoundingValue.DataBaseSelected += new DataBaseEventHandler(m_objExportRoundingValue_DataBaseCommit);
            m_objExportRoundingValue.DataBaseDeleted += new DataBaseEventHandler(m_objExportRoundingValue_Delete);
            m_objExportRoundingValue.DataBaseSaved += new DataBaseEventHandler(m_objExportRoundingValue_DataBaseCommit);
        }
    }

    private CExportBatchColumnShiftList m_objExportBatchColumnShifts;
    /// <summary>
    /// Built once, filtered by the ExportBatchColumnID current at first access, and not rebuilt
    /// when the ID changes; for a new object read before Insert assigns a key, the list stays
    /// filtered by 0 until ClearObjects runs.
    /// </summary>
    public CExportBatchColumnShiftList ExportBatchColumnShifts
    {
        get
        {
            if ( m_objExportBatchColumnShifts == null )
            {
                m_objExportBatchColumnShifts = new CExportBatchColumnShiftList(CExportBatchColumnShiftList.FilterBy.ExportBatchColumn, ExportBatchColumnID);
            }
            return m_objExportBatchColumnShifts;
        }
    }

    #endregion

    #region Select, Insert, Delete, Update, Save

    /// <summary>
    /// Leaves ExportBatchColumnID at 0 and the object dirty, so on Save, unless a row with key 0
    /// exists, Insert takes the 0 branch and fetches the next available ID.
    /// </summary>
    public CExportBatchColumn() : base()
    {
        Initialize();
    }

    /// <summary>
    /// Initialize runs first and does not touch the key, so the ID set next survives; if Load finds
    /// no row, the object keeps this ID, default values and the dirty flag. Example: new
    /// CExportBatchColumn(5) with no row 5, followed by Save, inserts row 5 with defaults plus any
    /// values set in between.
    /// </summary>
    public CExportBatchColumn(int intExportBatchColumnID)
    {
        Initialize();
        m_intExportBatchColumnID = intExportBatchColumnID;
        Load();
    }

    /// <summary>
    /// Resets every column field except ExportBatchColumnID to its default, marks the object dirty
    /// and clears cached related objects.
    /// </summary>
    protected void Initialize()
    {
	    m_intExportBatchID = 0;
	    m_strColumnName = "";
	    m_strColumnHeading = "";
	    m_intExportDataTypeID = 0;
	    m_intExportRoundingID = 0;
	    m_intExportRoundingValueID = 0;
	    m_dExceptionTime_LessThan = 0;
	    m_dExceptionTime_LessThanEqual = 0;
	    m_dExceptionTime_GreaterThan = 0;
	    m_dExceptionTime_GreaterThanMultiplyFirst = 0;
	    m_dExceptionTime_GreaterThanMultiplyFirstBy = 0;
	    m_dExceptionTime_GreaterThanRestBy = 0;
	    m_intBonusTime_FromHour = 0;
	    m_intBonusTime_FromMinute = 0;
	    m_intBonusTime_ToHour = 0;
	    m_intBonusTime_ToMinute = 0;
	    m_blnBonusTime_Monday = false;
	    m_blnBonusTime_Tuesday = false;
	    m_blnBonusTime_Wednesday = false;
	    m_blnBonusTime_Thursday = false;
	    m_blnBonusTime_Friday = false;
	    m_blnBonusTime_Saturday = false;
	    m_blnBonusTime_Sunday = false;
	    m_strBonusTime_DayList = "";
	    m_intColumnIndex = 0;
	    m_intBonusHours = 0;
	    m_intBonusMinutes = 0;
	    m_blnHasBonusTime = false;
	    // Left true so that an object that never gets a row loaded still writes on Save; Load from
	    // a row sets it back to false after filling the fields.
	    m_blnValuesUpdated = true;
        ClearObjects();
    }

    /// <summary>
    /// Selects by the current key and fills the fields from the first row returned; with no row,
    /// the fields are left as they are.
    /// </summary>
    public override void Load()
    {
        m_objAccess.ExecuteSelect("SELECT * FROM tblExportBatchColumn WHERE ([ExportBatchColumnID] = " + ExportBatchColumnID + ")");
        if ( m_objAccess.RowCount > 0 )
        {
            Load(m_objAccess.GetDataTable(), 0);
        }
        base.Load();
    }

    /// <summary>
    /// Fills this object from row intIndex of a table that already holds the tblExportBatchColumn
    /// columns, such as one row of a multi-row select; the other overload calls it with index 0.
    /// </summary>
    public override void Load(DataTable dtDataSource, int intIndex)
    {
        // Valid indexes are below the row count: with 3 rows, index 2 loads the last row and index
        // 3 throws.
        if ( dtDataSource.Rows.Count > intIndex )
        {
            // Resetting first means a field whose cell yields null ends at its default instead of
            // a value from an earlier load, and it drops cached related objects tied to old IDs.
            Initialize();
			// Each cell is null-coalesced to a default and then unboxed; an unboxing cast needs
			// the boxed value to be exactly that type, so the int cast fails on, for example, a
			// boxed short or long.
			m_intExportBatchColumnID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchColumnID") ?? 0);
			m_intExportBatchID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchID") ?? 0);
			m_strColumnName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ColumnName") ?? "");
			m_strColumnHeading = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ColumnHeading") ?? "");
			m_intExportDataTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportDataTypeID") ?? 0);
			m_intExportRoundingID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportRoundingID") ?? 0);
			m_intExportRoundingValueID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportRoundingValueID") ?? 0);
			// 0m keeps the fallback a boxed decimal; a plain 0 would box an int, and the decimal
			// cast would then throw.
			m_dExceptionTime_LessThan = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExceptionTime_LessThan") ?? 0m);
			m_dExceptionTime_LessThanEqual = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExceptionTime_LessThanEqual") ?? 0m);
			m_dExceptionTime_GreaterThan = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExceptionTime_GreaterThan") ?? 0m);
			m_dExceptionTime_GreaterThanMultiplyFirst = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExceptionTime_GreaterThanMultiplyFirst") ?? 0m);
			m_dExceptionTime_GreaterThanMultiplyFirstBy = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExceptionTime_GreaterThanMultiplyFirstBy") ?? 0m);
			m_dExceptionTime_GreaterThanRestBy = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExceptionTime_GreaterThanRestBy") ?? 0m);
			m_intBonusTime_FromHour = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_FromHour") ?? 0);
			m_intBonusTime_FromMinute = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_FromMinute") ?? 0);
			m_intBonusTime_ToHour = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_ToHour") ?? 0);
			m_intBonusTime_ToMinute = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_ToMinute") ?? 0);
			// Unlike a direct cast, Convert.ToBoolean also accepts numeric cells (nonzero gives
			// true) and "True"/"False" text.
			m_blnBonusTime_Monday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_Monday") ?? false);
			m_blnBonusTime_Tuesday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_Tuesday") ?? false);
			m_blnBonusTime_Wednesday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_Wednesday") ?? false);
			m_blnBonusTime_Thursday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_Thursday") ?? false);
			m_blnBonusTime_Friday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_Friday") ?? false);
			m_blnBonusTime_Saturday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_Saturday") ?? false);
			m_blnBonusTime_Sunday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_Sunday") ?? false);
			m_strBonusTime_DayList = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_DayList") ?? "");
			m_intColumnIndex = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ColumnIndex") ?? 0);
			m_intBonusHours = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusHours") ?? 0);
			m_intBonusMinutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusMinutes") ?? 0);
			m_blnHasBonusTime = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "HasBonusTime") ?? false);
	        // Cleared only after all fields are filled, so the loaded state counts as unchanged
	        // until a setter or event handler runs.
	        m_blnValuesUpdated = false;
        }
        else
        {
            // Reached for an index at or past the row count; base.Load is not called on this path.
            throw new Exception("Index is Out of Bounds. You cannot populate this CExportBatchColumn with a record who\'s index is greater than the maximum rows in the DataTable from the Select.");
        }
        base.Load();
    }

    /// <summary>
    /// Assigns a key when the object has none, then writes every column in one INSERT.
    /// </summary>
    protected override void Insert()
    {
        // Only exactly 0 triggers the lookup; a negative ID skips it and then fails the check
        // below.
        if ( ExportBatchColumnID == 0 )
        {
            m_intExportBatchColumnID = m_objAccess.GetNextAvailableID("tblExportBatchColumn");
        }
        // Example: an ID of -1 is not 0, so no ID is fetched, and -1 > 0 is false, so the
        // exception is thrown; it is also thrown if GetNextAvailableID returns 0 or less.
        if ( this.ExportBatchColumnID > 0 )
        {
            string strInsert = "INSERT INTO tblExportBatchColumn ([ExportBatchColumnID], [ExportBatchID], [ColumnName], [ColumnHeading], [ExportDataTypeID], [ExportRoundingID], [ExportRoundingValueID], [ExceptionTime_LessThan], [ExceptionTime_LessThanEqual], [ExceptionTime_GreaterThan], [ExceptionTime_GreaterThanMultiplyFirst], [ExceptionTime_GreaterThanMultiplyFirstBy], [ExceptionTime_GreaterThanRestBy], [BonusTime_FromHour], [BonusTime_FromMinute], [BonusTime_ToHour], [BonusTime_ToMinute], [BonusTime_Monday], [BonusTime_Tuesday], [BonusTime_Wednesday], [BonusTime_Thursday], [BonusTime_Friday], [BonusTime_Saturday], [BonusTime_Sunday], [BonusTime_DayList], [ColumnIndex], [BonusHours], [BonusMinutes], [HasBonusTime]) ";
            // Column order here must match the list above. Decimals use the invariant culture, so
            // the separator is always a dot; under a culture that writes 1,5 the comma would
            // otherwise split one value into two in the VALUES list. Text goes through ENCD.Encode
            // inside single quotes, and the four keys go through GetForeignKeyString.
            strInsert += "VALUES (" + m_intExportBatchColumnID + ", " + m_objAccess.GetForeignKeyString(m_intExportBatchID) + ", \'" + ENCD.Encode(m_strColumnName) + "\', \'" + ENCD.Encode(m_strColumnHeading) + "\', " + m_objAccess.GetForeignKeyString(m_intExportDataTypeID) + ", " + m_objAccess.GetForeignKeyString(m_intExportRoundingID) + ", " + m_objAccess.GetForeignKeyString(m_intExportRoundingValueID) + ", " + m_dExceptionTime_LessThan.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dExceptionTime_LessThanEqual.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dExceptionTime_GreaterThan.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dExceptionTime_GreaterThanMultiplyFirst.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dExceptionTime_GreaterThanMultiplyFirstBy.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dExceptionTime_GreaterThanRestBy.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_intBonusTime_FromHour + ", " + m_intBonusTime_FromMinute + ", " + m_intBonusTime_ToHour + ", " + m_intBonusTime_ToMinute + ", " + CAccess.GetBooleanString(m_blnBonusTime_Monday) + ", " + CAccess.GetBooleanString(m_blnBonusTime_Tuesday) + ", " + CAccess.GetBooleanString(m_blnBonusTime_Wednesday) + ", " + CAccess.GetBooleanString(m_blnBonusTime_Thursday) + ", " + CAccess.GetBooleanString(m_blnBonusTime_Friday) + ", " + CAccess.GetBooleanString(m_blnBonusTime_Saturday) + ", " + CAccess.GetBooleanString(m_blnBonusTime_Sunday) + ", \'" + ENCD.Encode(m_strBonusTime_DayList) + "\', " + m_intColumnIndex + ", " + m_intBonusHours + ", " + m_intBonusMinutes + ", " + CAccess.GetBooleanString(m_blnHasBonusTime) + ")";
            m_objAccess.ExecuteInsert(strInsert);
            m_blnValuesUpdated = false;
        }
        else
        {
            throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CExportBatchColumn entry with not all Primary Keys set to greater than 0.");
        }
        base.Insert();
    }

    /// <summary>
    /// Rewrites every column, not just the changed ones, for the row with the current key; within
    /// this class, only Save calls it, and only after a select has found that row.
    /// </summary>
    protected override void Update()
    {
        string strUpdate = "UPDATE tblExportBatchColumn SET [ExportBatchID] = " + m_objAccess.GetForeignKeyString(m_intExportBatchID) + ", [ColumnName] = \'" + ENCD.Encode(m_strColumnName) + "\', [ColumnHeading] = \'" + ENCD.Encode(m_strColumnHeading) + "\', [ExportDataTypeID] = " + m_objAccess.GetForeignKeyString(m_intExportDataTypeID) + ", [ExportRoundingID] = " + m_objAccess.GetForeignKeyString(m_intExportRoundingID) + ", [ExportRoundingValueID] = " + m_objAccess.GetForeignKeyString(m_intExportRoundingValueID) + ", [ExceptionTime_LessThan] = " + m_dExceptionTime_LessThan.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [ExceptionTime_LessThanEqual] = " + m_dExceptionTime_LessThanEqual.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [ExceptionTime_GreaterThan] = " + m_dExceptionTime_GreaterThan.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [ExceptionTime_GreaterThanMultiplyFirst] = " + m_dExceptionTime_GreaterThanMultiplyFirst.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [ExceptionTime_GreaterThanMultiplyFirstBy] = " + m_dExceptionTime_GreaterThanMultiplyFirstBy.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [ExceptionTime_GreaterThanRestBy] = " + m_dExceptionTime_GreaterThanRestBy.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [BonusTime_FromHour] = " + m_intBonusTime_FromHour + ", [BonusTime_FromMinute] = " + m_intBonusTime_FromMinute + ", [BonusTime_ToHour] = " + m_intBonusTime_ToHour + ", [BonusTime_ToMinute] = " + m_intBonusTime_ToMinute + ", [BonusTime_Monday] = " + CAccess.GetBooleanString(m_blnBonusTime_Monday) + ", [BonusTime_Tuesday] = " + CAccess.GetBooleanString(m_blnBonusTime_Tuesday) + ", [BonusTime_Wednesday] = " + CAccess.GetBooleanString(m_blnBonusTime_Wednesday) + ", [BonusTime_Thursday] = " + CAccess.GetBooleanString(m_blnBonusTime_Thursday) + ", [BonusTime_Friday] = " + CAccess.GetBooleanString(m_blnBonusTime_Friday) + ", [BonusTime_Saturday] = " + CAccess.GetBooleanString(m_blnBonusTime_Saturday) + ", [BonusTime_Sunday] = " + CAccess.GetBooleanString(m_blnBonusTime_Sunday) + ", [BonusTime_DayList] = \'" + ENCD.Encode(m_strBonusTime_DayList) + "\', [ColumnIndex] = " + m_intColumnIndex + ", [BonusHours] = " + m_intBonusHours + ", [BonusMinutes] = " + m_intBonusMinutes + ", [HasBonusTime] = " + CAccess.GetBooleanString(m_blnHasBonusTime) + " WHERE ([ExportBatchColumnID] = " + ExportBatchColumnID + ")";
        m_objAccess.ExecuteUpdate(strUpdate);
        m_blnValuesUpdated = false;
        base.Update();
    }

    /// <summary>
    /// DeleteRelated runs before the row itself is removed; nothing in this method clears the ID,
    /// the field values or the dirty flag.
    /// </summary>
    public override void Delete()
    {
        DeleteRelated();
        m_objAccess.ExecuteDelete("DELETE FROM tblExportBatchColumn WHERE ([ExportBatchColumnID] = " + ExportBatchColumnID + ")");
        base.Delete();
    }

    /// <summary>
    /// blnSaveLinked saves cached related objects before this row and calls SaveRelated after it;
    /// blnForce writes the row even when nothing has changed.
    /// </summary>
    public override void Save(bool blnSaveLinked, bool blnForce)
    {
        if ( blnSaveLinked )
        {
            // Runs first, so any DataBaseSaved event raised by those saves reaches the commit
            // handlers and updates this row's key fields before they are written.
            SaveForeign();
        }
        // Example: after a Load with no setter calls, Save(false, false) writes nothing, while
        // Save(false, true) issues an UPDATE.
        if (m_blnValuesUpdated || blnForce)
        {
            // Update versus Insert is decided by whether a row with this key exists, not by
            // whether the key is 0.
            m_objAccess.ExecuteSelect("SELECT * FROM tblExportBatchColumn WHERE ([ExportBatchColumnID] = " + ExportBatchColumnID + ")");
            if ( m_objAccess.RowCount > 0 )
            {
                Update();
            }
            else
            {
                Insert();
            }
            base.Save(blnSaveLinked, blnForce);
        }
        // Comes after the row write, so it runs once this row has been inserted or updated.
        if ( blnSaveLinked )
        {
            SaveRelated();
        }
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Wired to both DataBaseSelected and DataBaseSaved, so selecting or saving the cached batch
    /// copies its ID here; the copy marks this object dirty even when the ID is unchanged.
    /// </summary>
    private void m_objExportBatch_DataBaseCommit()
    {
        m_intExportBatchID = m_objExportBatch.ExportBatchID;
        m_blnValuesUpdated = true;
    }

    /// <summary>
    /// Clears the key when the cached batch is deleted, so the next Save writes this row with
    /// ExportBatchID 0 passed through GetForeignKeyString.
    /// </summary>
    private void m_objExportBatch_Delete()
    {
        m_intExportBatchID = 0;
        m_blnValuesUpdated = true;
    }

    /// <summary>
    /// Same role as the batch commit handler, for ExportDataTypeID.
    /// </summary>
    private void m_objExportDataType_DataBaseCommit()
    {
        m_intExportDataTypeID = m_objExportDataType.ExportDataTypeID;
        m_blnValuesUpdated = true;
    }

    /// <summary>
    /// Same role as the batch delete handler: ExportDataTypeID becomes 0 and the row is marked
    /// dirty.
    /// </summary>
    private void m_objExportDataType_Delete()
    {
        m_intExportDataTypeID = 0;
        m_blnValuesUpdated = true;
    }

    /// <summary>
    /// Copies the cached rounding's ID into ExportRoundingID on select or save.
    /// </summary>
    private void m_objExportRounding_DataBaseCommit()
    {
        m_intExportRoundingID = m_objExportRounding.ExportRoundingID;
        m_blnValuesUpdated = true;
    }

    /// <summary>
    /// Resets ExportRoundingID to 0 when the cached rounding is deleted.
    /// </summary>
    private void m_objExportRounding_Delete()
    {
        m_intExportRoundingID = 0;
        m_blnValuesUpdated = true;
    }

    /// <summary>
    /// Copies the cached rounding value's ID into ExportRoundingValueID on select or save.
    /// </summary>
    private void m_objExportRoundingValue_DataBaseCommit()
    {
        m_intExportRoundingValueID = m_objExportRoundingValue.ExportRoundingValueID;
        m_blnValuesUpdated = true;
    }

    /// <summary>
    /// Resets ExportRoundingValueID to 0 when the cached rounding value is deleted.
    /// </summary>
    private void m_objExportRoundingValue_Delete()
    {
        m_intExportRoundingValueID = 0;
        m_blnValuesUpdated = true;
    }

    #endregion
    }
}
