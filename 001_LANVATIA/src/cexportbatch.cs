/*
 * Holds one row of tblExportBatch and writes it back. Load reads a row by ExportBatchID. The
 * setters mark the object dirty through m_blnValuesUpdated. Save then checks whether the row
 * exists and calls Update or Insert to match. The batch's column list and department list are
 * built lazily from the batch ID and cached until ClearObjects drops them. String fields pass
 * through ENCD when they are read back and when they are written in SQL.
 */
using System;
using System.Data;
using System.Linq;
using System.ComponentModel;


namespace LANVATIA
{
    public class CExportBatch : CEntityBase, INotifyPropertyChanged
    {
        private CExportBatchColumnList m_objExportBatchColumns;

        private CExportBatchLanvatiaDepartmentList m_objExportBatchLanvatiaDepartments;

        private int m_intExportBatchID;

        private string m_strBatchNo;

        private string m_strCompanyNo;

        private decimal m_dMultiplyNumbersBy;

        private bool m_blnIsDelimeted;

        private string m_strDelimeterValue;

        private int m_intMinCompanyNoLength;

        private string m_strBatchName;

        private int m_intExportBatchTypeID;
        /// <summary>
        /// Numbers the table columns in the order they appear in the SQL, with None as 0; nothing
        /// in this class reads the enum.
        /// </summary>
        public enum Fields
        {
            None = 0,
            ExportBatchID = 1,
            BatchNo = 2,
            CompanyNo = 3,
            MultiplyNumbersBy = 4,
            IsDelimeted = 5,
            DelimeterValue = 6,
            MinCompanyNoLength = 7,
            BatchName = 8,
            ExportBatchTypeID = 9
        }

        /// <summary>
        /// Joins number and name, so BatchNo "07" and BatchName "Payroll" give "07 - Payroll"; both
        /// parts come from the decoding getters.
        /// </summary>
        public string MyDisplayName
        {
            get
            {
                string strName = BatchNo + " - " + BatchName;
                return strName;
            }
        }

        /// <summary>
        /// The setters raise no events, so callers must call this after changing BatchNo or
        /// BatchName for bound views to show the new display name.
        /// </summary>
        public void Refresh()
        {
            NotifyPropertyChanged("MyDisplayName");
        }
        public event PropertyChangedEventHandler PropertyChanged;
        void NotifyPropertyChanged(string info)
        {
            // With no subscribers the event is null, and invoking it would throw.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        public CExportBatchColumnList ExportBatchColumns
{
	get {
        // The list is built from the ExportBatchID at first access and kept; if the ID changes
        // later (for example, Insert assigns one), the cached list keeps the old filter until
        // ClearObjects runs.
        if (m_objExportBatchColumns == null)
            m_objExportBatchColumns = new CExportBatchColumnList(CExportBatchColumnList.FilterBy.ExportBatch, this.ExportBatchID);


		return m_objExportBatchColumns;
}

}
public CExportBatchLanvatiaDepartmentList ExportBatchLanvatiaDepartments
{
	get {
        if (m_objExportBatchLanvatiaDepartments == null)
            m_objExportBatchLanvatiaDepartments = new CExportBatchLanvatiaDepartmentList(CExportBatchLanvatiaDepartmentList.FilterBy.ExportBatch, this.ExportBatchID);


		return m_objExportBatchLanvatiaDepartments;
}

}
/// <summary>
/// Nulling both caches makes the next access rebuild the lists from the current ExportBatchID.
/// </summary>
public override void ClearObjects()
{
	
	//Clear objects that might have caches
    m_objExportBatchColumns = null;
    m_objExportBatchLanvatiaDepartments = null;
	base.ClearObjects();
}
/// <summary>
/// There is no setter; the ID changes only in the constructor, Load and Insert.
/// </summary>
public int ExportBatchID
{
	get {
		return m_intExportBatchID;

}

}
public string BatchNo
{
	get {
		// The getter returns ENCD.Decode of the stored field, while the setter stores the value
		// exactly as given and marks the object dirty.
		return ENCD.Decode(m_strBatchNo);
	}
	set {
		m_strBatchNo = value;
		m_blnValuesUpdated = true;
	}
}
public string CompanyNo
{
	get {
		return ENCD.Decode(m_strCompanyNo);
	}
	set {
		m_strCompanyNo = value;
		m_blnValuesUpdated = true;
	}
}
public decimal MultiplyNumbersBy
{
	get {
		return m_dMultiplyNumbersBy;
	}
	set {
		m_dMultiplyNumbersBy = value;
		m_blnValuesUpdated = true;
	}
}
public bool IsDelimeted
{
	get {
		return m_blnIsDelimeted;
	}
	set {
		m_blnIsDelimeted = value;
		m_blnValuesUpdated = true;
	}
}
public string DelimeterValue
{
	get {
		return ENCD.Decode(m_strDelimeterValue);
	}
	set {
		m_strDelimeterValue = value;
		m_blnValuesUpdated = true;
	}
}
public int MinCompanyNoLength
{
	get {
		return m_intMinCompanyNoLength;
	}
	set {
		m_intMinCompanyNoLength = value;
		m_blnValuesUpdated = true;
	}
}
public string BatchName
{
	get {
		return ENCD.Decode(m_strBatchName);
	}
	set {
		m_strBatchName = value;
		m_blnValuesUpdated = true;
	}
}
public int ExportBatchTypeID
{
	get {
		return m_intExportBatchTypeID;
	}
	set {
		m_intExportBatchTypeID = value;
		m_blnValuesUpdated = true;
	}
}
public CExportBatch()
{
	Initialize();
}
/// <summary>
/// If no row matches, the fields keep Initialize's defaults and the object stays dirty, but the
/// given ID is kept.
/// </summary>
public CExportBatch(int intExportBatchID)
{
	Initialize();
	m_intExportBatchID = intExportBatchID;
	Load();
}
protected void Initialize()
{
	m_strBatchNo = "";
	m_strCompanyNo = "";
	m_dMultiplyNumbersBy = 0M;
	m_blnIsDelimeted = false;
	m_strDelimeterValue = "";
	m_intMinCompanyNoLength = 0;
	m_strBatchName = "";
	m_intExportBatchTypeID = 0;
	// New objects start dirty so that Save(false, false) still writes them.
	m_blnValuesUpdated = true;
	this.ClearObjects();
}
public override void Load()
{
	m_objAccess.ExecuteSelect("SELECT * FROM tblExportBatch WHERE ([ExportBatchID] = " + this.ExportBatchID + ")");
	// With zero rows the defaults remain in place.
	if (m_objAccess.RowCount > 0) {
		this.Load(m_objAccess.GetDataTable(), 0);
	}
	base.Load();
}
public override void Load(DataTable dtDataSource, int intIndex)
{
	// The index must be below the row count; with 3 rows, index 3 throws.
	if (dtDataSource.Rows.Count > intIndex) {
		// Resetting first also calls ClearObjects, so lists cached for a previous ID are dropped.
		Initialize();
		// The ?? supplies a default only when GetCellValueObject returns null; the direct casts
		// require the column types to match exactly.
		m_intExportBatchID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchID") ?? 0);
		m_strBatchNo = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BatchNo") ?? "");
		m_strCompanyNo = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "CompanyNo") ?? "");
		m_dMultiplyNumbersBy = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "MultiplyNumbersBy") ?? 0M);
		// Convert.ToBoolean accepts a stored bool or a number, where 0 gives false.
		m_blnIsDelimeted = System.Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsDelimeted") ?? false);
		m_strDelimeterValue = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DelimeterValue") ?? "");
		m_intMinCompanyNoLength = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "MinCompanyNoLength") ?? 0);
		m_strBatchName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BatchName") ?? "");
		m_intExportBatchTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchTypeID") ?? 0);
		// A freshly loaded object is clean, so Save skips it unless forced.
		m_blnValuesUpdated = false;
	} else {
		throw new Exception("Index is Out of Bounds. You cannot populate this CExportBatch with a record who's index is greater than the maximum rows in the DataTable from the Select.");
	}
	base.Load();
}
protected override void Insert()
{
	// An ID of 0 means none has been assigned yet, so one is taken from GetNextAvailableID before
	// the row is written.
	if (this.ExportBatchID == 0) {
		m_intExportBatchID = m_objAccess.GetNextAvailableID("tblExportBatch");
	}
	//First make sure the composite primary key is above 0...
	if (ExportBatchID > 0) {
		string strSQL = "INSERT INTO tblExportBatch ([ExportBatchID], [BatchNo], [CompanyNo], [MultiplyNumbersBy], [IsDelimeted], [DelimeterValue], [MinCompanyNoLength], [BatchName], [ExportBatchTypeID]) ";
// The decimal uses the invariant culture so the separator is always '.', giving 1.5 rather than
// "1,5". The strings are encoded and quoted.
strSQL += "VALUES (" + m_intExportBatchID + ", '" + ENCD.Encode(m_strBatchNo) + "', '" + ENCD.Encode(m_strCompanyNo) + "', " + m_dMultiplyNumbersBy.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + CAccess.GetBooleanString(m_blnIsDelimeted) + ", '" + ENCD.Encode(m_strDelimeterValue) + "', " + m_intMinCompanyNoLength + ", '" + ENCD.Encode(m_strBatchName) + "', " + m_intExportBatchTypeID + ")";
		m_objAccess.ExecuteInsert(strSQL);
		m_blnValuesUpdated = false;
	} else {
		// This is reached when the ID is negative or when GetNextAvailableID returned 0 or less.
		throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CExportBatch entry with not all Primary Keys set to greater than 0.");
	}
	base.Insert();
}
protected override void Update()
{
	// Every non-key column is rewritten, whichever ones changed.
	string strSQL = "UPDATE tblExportBatch SET [BatchNo] = '" + ENCD.Encode(m_strBatchNo) + "', [CompanyNo] = '" + ENCD.Encode(m_strCompanyNo) + "', [MultiplyNumbersBy] = " + m_dMultiplyNumbersBy.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [IsDelimeted] = " + CAccess.GetBooleanString(m_blnIsDelimeted) + ", [DelimeterValue] = '" + ENCD.Encode(m_strDelimeterValue) + "', [MinCompanyNoLength] = " + m_intMinCompanyNoLength + ", [BatchName] = '" + ENCD.Encode(m_strBatchName) + "', [ExportBatchTypeID] = " + m_intExportBatchTypeID + " WHERE ([ExportBatchID] = " + ExportBatchID + ")";
	m_objAccess.ExecuteUpdate(strSQL);
	m_blnValuesUpdated = false;
	base.Update();
}
public override void Delete()
{
	// Related rows are removed before the batch row itself.
	DeleteRelated();
	m_objAccess.ExecuteDelete("DELETE FROM tblExportBatch WHERE ([ExportBatchID] = " + this.ExportBatchID + ")");
	base.Delete();
}
public override void Save(bool blnSaveLinked, bool blnForce)
{
	// Foreign rows are saved first and related rows last, and both run even when this row is
	// clean.
	if (blnSaveLinked) SaveForeign();
	if (m_blnValuesUpdated || blnForce) {
		//First, check to see if the primary key is already set to a value of greater than 0, if it is, we check the database
		m_objAccess.ExecuteSelect("SELECT * FROM tblExportBatch WHERE ([ExportBatchID] = " + this.ExportBatchID + ")");
		if (m_objAccess.RowCount > 0) {
			this.Update();
		} else {
			Insert();
		}
		base.Save(blnSaveLinked, blnForce);
	}
	if (blnSaveLinked) SaveRelated();
}
}
}
