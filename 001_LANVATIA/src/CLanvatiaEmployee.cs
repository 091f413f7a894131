/*
 * Represents one employee row of tblLanvatiaEmployee together with the employee's related records.
 * The constructor that takes an ID calls Initialize and then Load, which reads the row through
 * m_objAccess. Setters mark the object dirty, and Save chooses Update or Insert by checking
 * whether the row exists, running SaveForeign before and SaveRelated after when linked saving is
 * asked for. Leave, log entry, department link, custom field and employment history lists are
 * loaded lazily by employee ID and dropped by ClearObjects. Date queries over employment histories
 * and department links decide whether the employee is active, which department applies on a day,
 * and whether a shift group works that day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace LANVATIA
{
    /// <summary>
    /// Employee record stored in tblLanvatiaEmployee. String fields are read through ENCD.Decode,
    /// kept as set, and passed through ENCD.Encode when Insert and Update build their SQL.
    /// </summary>
    public class CLanvatiaEmployee : CEntityBase
    {
	    /// <summary>
	    /// Zero means the employee has no row yet; Insert replaces 0 with the next available ID,
	    /// and every lazy child list is filtered by whatever value this holds when the list is
	    /// first read.
	    /// </summary>
	    private int m_intLanvatiaEmployeeID;
	    /// <summary>
	    /// Holds the value exactly as set or as read from the table; decoding happens only in the
	    /// getter and encoding only when Insert or Update builds the SQL.
	    /// </summary>
	    private string m_strClockSystemID;
	    private string m_strEmployeeCode;
	    private string m_strIDNumber;
	    private string m_strTitle;
	    private string m_strFirstname;
	    private string m_strLastname;
	    private string m_strKnownAsName;
	    private string m_strJobGrade;
	    private string m_strJobTitle;
	    private string m_strTelNumber;
	    private string m_strCellNumber;
	    private string m_strFaxNumber;
	    private string m_strEmail;
	    /// <summary>
	    /// Starts as new DateTime() and is normalised by m_objAccess.GetValidDateTime both when set
	    /// and when read.
	    /// </summary>
	    private DateTime m_dtDate_BirthDate;
	    private string m_strClockSystemCode;
	    private string m_strVIPCompanyID;
	    private string m_strVIPEmployeeID;
	    private string m_strFirstnameAndSurname;
        
        /// <summary>
        /// Cached result of the GroupAllocation getter; ClearObjects does not reset it, so it keeps
        /// the department resolved on first access.
        /// </summary>
        private CGroupAllocation m_GroupAllocation;
        /// <summary>
        /// Allocation list loaded once by the GroupAllocation getter, filtered by the department
        /// active at that moment; ClearObjects does not reset it either.
        /// </summary>
        private CGroupAllocationList groupAllocations;

        /// <summary>
        /// The fixed custom fields, valued as their LanvatiaCustomFieldID seeded in
        /// tblLanvatiaCustomField
        /// </summary>
        public enum LanvatiaEmployeeCustomFieldType
        {
            /// <summary>
            /// The numbers match LanvatiaCustomFieldID values, so PayRollComapnyID looks up 15
            /// (VIPCompanyId) and PayRollID looks up 16 (VIPEmployeeID) in the custom field list.
            /// </summary>
            IDNumber = 1, Title = 2, Firstname = 3, Lastname = 4, KnownAs = 5, JobGrade = 6, JobTitle = 7, TelNumber = 8,
            CellNumber = 9, FaxNUmber = 10, Email = 11, BirthDate = 12, ClockSystemCode = 13, FirstnameAndSurname = 14, VIPCompanyId = 15, VIPEmployeeID = 16
        }

        /// <summary>
        /// Enumeration that identifies all fields in the LANVATIA employee object
        /// </summary>
        public enum Fields
        {
            /// <summary>No field selected</summary>
            None = 0,
            /// <summary>Unique identifier for the LANVATIA employee</summary>
            LanvatiaEmployeeID = 1,
            /// <summary>Unique identifier for the LANVATIA employee provided by the clocking system</summary>
            ClockSystemID = 2,
            /// <summary>A code for the LANVATIA employee provided by the clocking system</summary>
            EmployeeCode = 3,
            /// <summary>An ID Number loaded from the clocking system</summary>
            IDNumber = 4,
            /// <summary>LANVATIA employee's title</summary>
            Title = 5,
            /// <summary>LANVATIA employee's first name</summary>
            Firstname = 6,
            /// <summary>LANVATIA employee's last name</summary>
            Lastname = 7,
            /// <summary>LANVATIA employee's known name</summary>
            KnownAsName = 8,
            /// <summary>LANVATIA employee's job garde</summary>
            JobGrade = 9,
            /// <summary>LANVATIA employee's job title</summary>
            JobTitle = 10,
            /// <summary> Number to contact the employee</summary>
            TelNumber = 11,
            /// <summary> Cell termal number to contact the employee</summary>
            CellNumber = 12,
            /// <summary>And fax number to contact the employee</summary>
            FaxNumber = 13,
            /// <summary>Email address for the employee</summary>
            Email = 14,
            /// <summary>LANVATIA employee's birth date </summary>
            Date_BirthDate = 15,
            /// <summary>A clock system code provided for the employee by the clocking system</summary>
            ClockSystemCode = 16,
            /// <summary>An identifier for the company in the clocking system</summary>
            VIPCompanyID = 17,
            /// <summary>An identifier for the employee in the clocking system</summary>
            VIPEmployeeID = 18,
            /// <summary>The employee first name and last name</summary>
            FirstnameAndSurname = 19,
        }
        
        /// <summary>
        /// Lazily built child lists; each is null until its property is first read, and
        /// ClearObjects sets them back to null so the next read queries again.
        /// </summary>
        private CLeaveList m_objLeaves;
        private CLogEntryList m_objLogEntries;
        private CLanvatiaDepartmentLanvatiaEmployeeList m_objLanvatiaDepartmentLanvatiaEmployees;
        private CLanvatiaEmployeeCustomFieldList m_objLanvatiaEmployeeCustomFields;
        private CLanvatiaEmployeeEmployementHistoryList m_objLanvatiaEmployeeEmployementHistories;

        /// <summary>
        /// Unique identifier for the LANVATIA employee
        /// </summary>
	    public int LanvatiaEmployeeID {
		    get {
			    return m_intLanvatiaEmployeeID;
		    }
	    }
        /// <summary>
        /// Unique identifier for the LANVATIA employee provided by the clocking system
        /// </summary>
	    public string ClockSystemID {
		    get {
			    // Decoding runs on every read, so reading right after a set returns ENCD.Decode
			    // applied to the value passed in rather than that value itself.
			    return ENCD.Decode(m_strClockSystemID);
		    }
		    set {
			    m_strClockSystemID = value;
			    // Any assignment marks the object dirty, even one that repeats the current value,
			    // so the next Save with blnForce false still writes the row.
			    m_blnValuesUpdated = true;
		    }
	    }
        /// <summary>
        /// A code for the LANVATIA employee provided by the clocking system
        /// </summary>
	    public string EmployeeCode{
		    get {
			    return ENCD.Decode(m_strEmployeeCode);
		    }
		    set {
			    m_strEmployeeCode = value;
			    m_blnValuesUpdated = true;
		    }
	    }
        /// <summary>
        /// An ID Number loaded from the clocking system
        /// </summary>
	    public string IDNumber{
		    get {
			    return ENCD.Decode(m_strIDNumber);
		    }
		    set {
			    m_strIDNumber = value;
			    m_blnValuesUpdated = true;
		    }
	    }
        /// <summary>
        /// LANVATIA employee's title
        /// </summary>
	    public string Title{
		    get {
			    return ENCD.Decode(m_strTitle);
		    }
		    set {
			    m_strTitle = value;
			    m_blnValuesUpdated = true;
		    }
	    }
        /// <summary>
        /// LANVATIA employee's first name
        /// </summary>
	    public string Firstname{
		    get {
			    return ENCD.Decode(m_strFirstname);
		    }
		    set {
			    m_strFirstname = value;
			    m_blnValuesUpdated = true;
		    }
	    }
        /// <summary>
        /// LANVATIA employee's last name
        /// </summary>
	    public string Lastname{
		    get {
			    return ENCD.Decode(m_strLastname);
		    }
		    set {
			    m_strLastname = value;
			    m_blnValuesUpdated = true;
		    }
	    }
        /// <summary>
        /// LANVATIA employee's known name
        /// </summary>
	    public string KnownAsName{
		    get {
			    return ENCD.Decode(m_strKnownAsName);
		    }
		    set {
			    m_strKnownAsName = value;
			    m_blnValuesUpdated = true;
		    }
	    }
        /// <summary>
        /// LANVATIA employee's job garde
        /// </summary>
	    public string JobGrade{
		    get {
			    return ENCD.Decode(m_strJobGrade);
		    }
		    set {
			    m_strJobGrade = value;
			    m_blnValuesUpdated = true;
		    }
	    }
        /// <summary>
        /// LANVATIA employee's job title
        /// </summary>
	    public string JobTitle{
		    get {
			    return ENCD.Decode(m_strJobTitle);
		    }
		    set {
			    m_strJobTitle = value;
			    m_blnValuesUpdated = true;
		    }
	    }
        /// <summary>
        /// Number to contact the employee
        /// </summary>
	    public string TelNumber{
		    get {
			    return ENCD.Decode(m_strTelNumber);
		    }
		    set {
			    m_strTelNumber = value;
			    m_blnValuesUpdated = true;
		    }
	    }
        /// <summary>
        /// Cell termal number to contact the employee
        /// </summary>
	    public string CellNumber{
		    get {
			    return ENCD.Decode(m_strCellNumber);
		    }
		    set {
			    m_strCellNumber = value;
			    m_blnValuesUpdated = true;
		    }
	    }
        /// <summary>
        /// And fax number to contact the employee
        /// </summary>
	    public string FaxNumber{
		    get {
			    return ENCD.Decode(m_strFaxNumber);
		    }
		    set {
			    m_strFaxNumber = value;
			    m_blnValuesUpdated = true;
		    }
	    }
        /// <summary>
        /// Email address for the employee
        /// </summary>
	    public string Email{
		    get {
			    return ENCD.Decode(m_strEmail);
		    }
		    set {
			    m_strEmail = value;
			    m_blnValuesUpdated = true;
		    }
	    }
        /// <summary>
        /// LANVATIA employee's birth date
        /// </summary>
	    public DateTime Date_BirthDate{
		    get {
			    // Returns the stored date passed through GetValidDateTime, so a value loaded from
			    // the table is normalised the same way as one that was set.
			    return m_objAccess.GetValidDateTime(m_dtDate_BirthDate);
		    }
		    set {
			    // The date is normalised before it is stored, and Insert and Update later turn it
			    // into SQL text with GetValidDateTimeString.
			    m_dtDate_BirthDate = m_objAccess.GetValidDateTime(value);
			    m_blnValuesUpdated = true;
		    }
	    }
        /// <summary>
        /// A clock system code provided for the employee by the clocking system
        /// </summary>
	    public string ClockSystemCode{
		    get {
			    return ENCD.Decode(m_strClockSystemCode);
		    }
		    set {
			    m_strClockSystemCode = value;
			    m_blnValuesUpdated = true;
		    }
	    }
        /// <summary>
        /// An identifier for the company in the clocking system
        /// </summary>
	    public string VIPCompanyID{
		    get {
			    return ENCD.Decode(m_strVIPCompanyID);
		    }
		    set {
			    m_strVIPCompanyID = value;
			    m_blnValuesUpdated = true;
		    }
	    }
        /// <summary>
        /// An identifier for the employee in the clocking system
        /// </summary>
	    public string VIPEmployeeID{
		    get {
			    return ENCD.Decode(m_strVIPEmployeeID);
		    }
		    set {
			    m_strVIPEmployeeID = value;
			    m_blnValuesUpdated = true;
		    }
	    }
        /// <summary>
        /// The employee first name and last name
        /// </summary>
	    public string FirstnameAndSurname{
		    get {
			    return ENCD.Decode(m_strFirstnameAndSurname);
		    }
		    set {
			    m_strFirstnameAndSurname = value;
			    m_blnValuesUpdated = true;
		    }
	    }
        /// <summary>
        /// The employee ID and first name and last name
        /// </summary>
        public string CodeFirstnameLastname
        {
            get
            {
                // Joins the two decoded values with a full stop and a space; a code "A12" and a
                // name "X Y" give "A12. X Y", and an empty code gives ". X Y".
                return this.ClockSystemCode + ". " + this.FirstnameAndSurname;
            }
        }

        public string PayRollComapnyID
        {
            get
            {
                // Reading this loads the custom field list for the current ID on first use; 15 is
                // the VIPCompanyId custom field ID.
                CLanvatiaEmployeeCustomField objTempLanvatiaEmployeeCustomField = this.LanvatiaEmployeeCustomFields.FirstOrDefault(x => x.LanvatiaCustomFieldID == 15);
                string strPayRollCompanyID = "";

                // No custom field row with that ID leaves the empty string as the result.
                if (objTempLanvatiaEmployeeCustomField != null)
                {
                    strPayRollCompanyID = objTempLanvatiaEmployeeCustomField.Value;
                }

                return strPayRollCompanyID;
            }
        }

        public string PayRollID
        {
            get
            {
                // Same lookup as PayRollComapnyID but for custom field 16, the VIPEmployeeID
                // entry; returns "" when the employee has no such row.
                CLanvatiaEmployeeCustomField objTempLanvatiaEmployeeCustomField = this.LanvatiaEmployeeCustomFields.FirstOrDefault(x => x.LanvatiaCustomFieldID == 16);
                string strPayRollID = "";

                if (objTempLanvatiaEmployeeCustomField != null)
                {
                    strPayRollID = objTempLanvatiaEmployeeCustomField.Value;
                }

                return strPayRollID;
            }
        }
                
        /// <summary>
        /// The CLanvatiaEmployee object constructor
        /// </summary>
        public CLanvatiaEmployee()
        {
            // A new employee starts with empty fields, ID 0 and the dirty flag set, so the first
            // Save inserts it and assigns an ID.
            this.Initialize();
        }
        /// <summary>
        /// The CLanvatiaEmployee object constructor for a specified nakoemployeeid
        /// </summary>
        /// <param name="intLanvatiaEmployeeID">The unique identifier for the LANVATIA employee to be loaded</param>
        public CLanvatiaEmployee(int intLanvatiaEmployeeID)
        {
            this.Initialize();
            // The ID is set after Initialize so Load queries by it; if no row matches, the object
            // keeps its empty defaults and its dirty flag, and a Save would insert a row with this
            // ID.
            m_intLanvatiaEmployeeID = intLanvatiaEmployeeID;
            this.Load();
        }
        /// <summary>
        /// Initializes the CLanvatiaEmployee object class
        /// </summary>
        protected void Initialize()
        {
	        // Strings reset to "" rather than null, so the getters and the SQL builders never
	        // receive null from a freshly initialised object.
	        m_strClockSystemID = "";
	        m_strEmployeeCode = "";
	        m_strIDNumber = "";
	        m_strTitle = "";
	        m_strFirstname = "";
	        m_strLastname = "";
	        m_strKnownAsName = "";
	        m_strJobGrade = "";
	        m_strJobTitle = "";
	        m_strTelNumber = "";
	        m_strCellNumber = "";
	        m_strFaxNumber = "";
	        m_strEmail = "";
	        m_dtDate_BirthDate = new DateTime();
	        m_strClockSystemCode = "";
	        m_strVIPCompanyID = "";
	        m_strVIPEmployeeID = "";
	        m_strFirstnameAndSurname = "";
            // Marking the object dirty here is what makes a new object save on Save(false, false);
            // Load(DataTable, int) clears the flag again after reading a row.
            m_blnValuesUpdated = true;
            // Drops every cached child list so it reloads for the current ID on next access.
            ClearObjects();
        }
        /// <summary>
        /// Loads an object of LANVATIA employee from the database
        /// </summary>
        public override void Load()
        {
            // The integer ID is concatenated straight into the query; when no row matches, the
            // fields keep whatever they held before and base.Load still runs.
            m_objAccess.ExecuteSelect("SELECT * FROM tblLanvatiaEmployee WHERE ([LanvatiaEmployeeID] = " + this.LanvatiaEmployeeID + ")");
            if (m_objAccess.RowCount > 0)
            {
                Load(m_objAccess.GetDataTable(), 0);
            }
            base.Load();
        }

        public override void Load(DataTable dtDataSource, int intIndex)
        {
            if (dtDataSource.Rows.Count > intIndex)
            {
                // Resets all fields and cached child lists before reading, so a reused object
                // keeps nothing from an earlier record; Initialize does not touch the ID, which is
                // read next.
                Initialize();
                // Each cell read falls back to a default when GetCellValueObject returns null, 0
                // for the ID and "" for the strings, so the string fields never hold null after a
                // load.
                m_intLanvatiaEmployeeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaEmployeeID") ?? 0);
                m_strClockSystemID = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ClockSystemID") ?? "");
                m_strEmployeeCode = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "EmployeeCode") ?? "");
                m_strIDNumber = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IDNumber") ?? "");
                m_strTitle = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Title") ?? "");
                m_strFirstname = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Firstname") ?? "");
                m_strLastname = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Lastname") ?? "");
                m_strKnownAsName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "KnownAsName") ?? "");
                m_strJobGrade = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "JobGrade") ?? "");
                m_strJobTitle = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "JobTitle") ?? "");
                m_strTelNumber = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "TelNumber") ?? "");
                m_strCellNumber = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "CellNumber") ?? "");
                m_strFaxNumber = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FaxNumber") ?? "");
                m_strEmail = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Email") ?? "");
                // A null birth date becomes new DateTime(), the same value Initialize uses.
                m_dtDate_BirthDate = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Date_BirthDate") ?? new DateTime());
                m_strClockSystemCode = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ClockSystemCode") ?? "");
                m_strVIPCompanyID = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "VIPCompanyID") ?? "");
                m_strVIPEmployeeID = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "VIPEmployeeID") ?? "");
                m_strFirstnameAndSurname = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FirstnameAndSurname") ?? "");

                // Clears the dirty flag that Initialize set, so a freshly loaded employee is not
                // rewritten by Save unless something changes or blnForce is true.
                m_blnValuesUpdated = false;
            }
            else
            {
                // For a three-row table, indexes 0 to 2 load and index 3 or higher throws here.
                throw new Exception("Index is Out of Bounds. You cannot populate this CLanvatiaEmployee with a record who's index is greater than the maximum rows in the DataTable from the Select.");
            }
            base.Load();
        }

        /// <summary>
        /// Insert a record for the LANVATIA employee object
        /// </summary>
        protected override void Insert()
        {
            // ID 0 marks an unsaved employee; GetNextAvailableID supplies the key for
            // tblLanvatiaEmployee, and that key is what SaveRelated later has available for child
            // rows.
            if (this.LanvatiaEmployeeID == 0)
            {
                m_intLanvatiaEmployeeID = m_objAccess.GetNextAvailableID("tblLanvatiaEmployee");
            }
            // A negative ID is never replaced above, and it fails this check together with any
            // non-positive result from GetNextAvailableID, ending in the exception below.
            if (this.LanvatiaEmployeeID > 0)
            {
                string strSqlStatement;
                strSqlStatement = "INSERT INTO tblLanvatiaEmployee ([LanvatiaEmployeeID], [ClockSystemID], [EmployeeCode], [IDNumber], [Title], [Firstname], [Lastname], [KnownAsName], [JobGrade], [JobTitle], [TelNumber], [CellNumber], [FaxNumber], [Email], [Date_BirthDate], [ClockSystemCode], [VIPCompanyID], [VIPEmployeeID], [FirstnameAndSurname]) ";
                // The ID goes in as a plain number, the birth date through GetValidDateTimeString
                // and every string field through ENCD.Encode, each wrapped in single quotes in the
                // same column order as the list above.
                strSqlStatement += "VALUES (" + m_intLanvatiaEmployeeID + ", '" + ENCD.Encode(m_strClockSystemID) + "', '" + ENCD.Encode(m_strEmployeeCode) + "', '" + ENCD.Encode(m_strIDNumber) + "', '" + ENCD.Encode(m_strTitle) + "', '" + ENCD.Encode(m_strFirstname) + "', '" + ENCD.Encode(m_strLastname) + "', '" + ENCD.Encode(m_strKnownAsName) + "', '" + ENCD.Encode(m_strJobGrade) + "', '" + ENCD.Encode(m_strJobTitle) + "', '" + ENCD.Encode(m_strTelNumber) + "', '" + ENCD.Encode(m_strCellNumber) + "', '" + ENCD.Encode(m_strFaxNumber) + "', '" + ENCD.Encode(m_strEmail) + "', '" + m_objAccess.GetValidDateTimeString(m_dtDate_BirthDate) + "', '" + ENCD.Encode(m_strClockSystemCode) + "', '" + ENCD.Encode(m_strVIPCompanyID) + "', '" + ENCD.Encode(m_strVIPEmployeeID) + "', '" + ENCD.Encode(m_strFirstnameAndSurname) + "')";

                m_objAccess.ExecuteInsert(strSqlStatement);
                // Clearing the flag after the insert stops a second Save without changes from
                // writing again.
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CLanvatiaEmployee entry with not all Primary Keys set to greater than 0.");
            }
            base.Insert();
        }

        /// <summary>
        /// Saves the modifications of the LANVATIA employee object
        /// </summary>
        protected override void Update()
        {
            string strSqlStatement;
            // Every column is rewritten whatever actually changed; the ID is only used in the
            // WHERE clause and is never updated.
            strSqlStatement = "UPDATE tblLanvatiaEmployee SET [ClockSystemID] = '" + ENCD.Encode(m_strClockSystemID) + "', [EmployeeCode] = '" + ENCD.Encode(m_strEmployeeCode) + "', [IDNumber] = '" + ENCD.Encode(m_strIDNumber) + "', [Title] = '" + ENCD.Encode(m_strTitle) + "', [Firstname] = '" + ENCD.Encode(m_strFirstname) + "', [Lastname] = '" + ENCD.Encode(m_strLastname) + "', [KnownAsName] = '" + ENCD.Encode(m_strKnownAsName) + "', [JobGrade] = '" + ENCD.Encode(m_strJobGrade) + "', [JobTitle] = '" + ENCD.Encode(m_strJobTitle) + "', [TelNumber] = '" + ENCD.Encode(m_strTelNumber) + "', [CellNumber] = '" + ENCD.Encode(m_strCellNumber) + "', [FaxNumber] = '" + ENCD.Encode(m_strFaxNumber) + "', [Email] = '" + ENCD.Encode(m_strEmail) + "', [Date_BirthDate] = '" + m_objAccess.GetValidDateTimeString(m_dtDate_BirthDate) + "', [ClockSystemCode] = '" + ENCD.Encode(m_strClockSystemCode) + "', [VIPCompanyID] = '" + ENCD.Encode(m_strVIPCompanyID) + "', [VIPEmployeeID] = '" + ENCD.Encode(m_strVIPEmployeeID) + "', [FirstnameAndSurname] = '" + ENCD.Encode(m_strFirstnameAndSurname) + "' WHERE ([LanvatiaEmployeeID] = " + this.LanvatiaEmployeeID + ")";

            m_objAccess.ExecuteUpdate(strSqlStatement);
            m_blnValuesUpdated = false;
            base.Update();
        }
        /// <summary>
        /// Deletes the LANVATIA employee object
        /// </summary>
        public override void Delete()
        {
            // Related rows are removed before this employee's row, so nothing is left pointing at
            // a deleted ID.
            DeleteRelated();
            m_objAccess.ExecuteDelete("DELETE FROM tblLanvatiaEmployee WHERE ([LanvatiaEmployeeID] = " + this.LanvatiaEmployeeID + ")");
            base.Delete();
        }
        /// <summary>
        /// Saves the LANVATIA employee object and related child/parent objects
        /// </summary>
        /// <param name="blnSaveLinked">If True, all objects related to this object are also saved</param>
        /// <param name="blnForce">Set to true to force the save, if false only saves when changes to table detected.</param>
        public override void Save(bool blnSaveLinked, bool blnForce)
        {
            // Order matters. Foreign rows are saved first, then this row, then related rows,
            // because Insert may assign a new LanvatiaEmployeeID that the related rows need.
            if (blnSaveLinked)
            {
                SaveForeign();
            }
            // blnForce writes the row even when no setter ran since the last load or save.
            if (m_blnValuesUpdated || blnForce)
            {
                // Existence is checked in the database rather than by ID value, so an object with
                // a non-zero ID that has no row yet is inserted under that ID.
                m_objAccess.ExecuteSelect("SELECT * FROM tblLanvatiaEmployee WHERE ([LanvatiaEmployeeID] = " + this.LanvatiaEmployeeID + ")");
                if (m_objAccess.RowCount > 0)
                {
                    Update();
                }
                else
                {
                    Insert();
                }
                // base.Save runs only when this row was written; an unchanged, unforced object
                // skips it but still saves its foreign and related objects.
                base.Save(blnSaveLinked, blnForce);
            }
            if (blnSaveLinked)
            {
                SaveRelated();
            }
        }

        /// <summary>
        /// Method that overrides the default ToString method to be used for the object
        /// </summary>
        /// <returns>A string to identify the object</returns>
        public override string ToString()
        {
            // Returns the stored FirstnameAndSurname field, which is kept separately and not built
            // from Firstname and Lastname.
            return this.FirstnameAndSurname;
        }

        public override bool Equals(object obj)
        {
            // Equality is by LanvatiaEmployeeID only, so two unsaved employees with ID 0 compare
            // equal.
            return (obj is CLanvatiaEmployee) && (this.LanvatiaEmployeeID == ((CLanvatiaEmployee)obj).LanvatiaEmployeeID);
        }
        /// <summary>
        /// Two nulls compare equal and one null compares unequal; otherwise only the IDs are
        /// compared, as in the instance Equals.
        /// </summary>
        public static bool Equals(CLanvatiaEmployee left, CLanvatiaEmployee right)
        {
            if (left == null && right == null)
            {
                return true;
            }
            else if (left == null || right == null)
            {
                return false;
            }
            else
            {
                return left.LanvatiaEmployeeID == right.LanvatiaEmployeeID;
            }
        }

        /// <summary>
        /// Only the existence of one covering period matters; time of day is ignored on both sides,
        /// and the history list is loaded from the database on first use.
        /// </summary>
        public bool IsActiveAtDate(DateTime dtSelected)
        {
            // A period counts when it started on or before the day and either has the 1 January
            // 1900 end marker or ends on or after the day of dtSelected.
            CLanvatiaEmployeeEmployementHistory objTempObject = this.LanvatiaEmployeeEmployementHistories.FirstOrDefault(x => x.Date_FromEmployed.Date <= dtSelected.Date && (x.Date_ToEmployed.Date == new DateTime(1900, 01, 01).Date || x.Date_ToEmployed.Date >= dtSelected.Date));
            if (objTempObject != null)
            {
                return true;
            }
            return false;
        }

        public bool IsActiveAtPeriod(DateTime dtSelected, DateTime dtEnd)
        {
            // Checks each day from dtSelected to dtEnd and stops at the first covered one; for a
            // three-day range with only the last day covered it scans the history list three
            // times, and a dtEnd before dtSelected returns false at once.
            for (DateTime dtCurrent = dtSelected; dtCurrent.Date <= dtEnd.Date; dtCurrent = dtCurrent.AddDays(1))
            {

                CLanvatiaEmployeeEmployementHistory objTempObject = this.LanvatiaEmployeeEmployementHistories.FirstOrDefault(x => x.Date_FromEmployed.Date <= dtCurrent.Date && (x.Date_ToEmployed.Date == new DateTime(1900, 01, 01).Date || x.Date_ToEmployed.Date >= dtCurrent.Date));
                if (objTempObject != null)
                {
                    return true;
                }

            }
            return false;
        }    

        public DateTime? NextExpireDateAfterDate(DateTime dtSelected)
        {
            // Chooses the period with the latest start on or before dtSelected, comparing full
            // date and time values rather than just dates, so a period starting later on the same
            // day is left out.
            CLanvatiaEmployeeEmployementHistory objLatestHistory = this.LanvatiaEmployeeEmployementHistories.Where(x => x.Date_FromEmployed <= dtSelected)
                .OrderByDescending(x => x.Date_FromEmployed)
                .FirstOrDefault();
            // No period started by dtSelected means no expiry date can be given.
            if (objLatestHistory == null)
            {
                return null;
            }
            DateTime objTempObject = objLatestHistory.Date_ToEmployed;
            // The 1900 open-end marker, and any end date up to 1 January 1910, count as no end and
            // give null; a real end date is returned even when it already lies before dtSelected.
            if (objTempObject > new DateTime(1910, 01, 01))
            {
                return objTempObject;
            }
            return null;
        }
        
        public CLanvatiaDepartment ActiveDepartmentAtDate(DateTime dtSelected)
        {
            // An empty link list returns null without building the query.
            if (this.LanvatiaDepartmentLanvatiaEmployees.Count > 0)
            {
                // When several department links cover the day, the one with the latest Date_From
                // wins; links from day 1 and day 10 both covering day 12 give the day-10 link.
                CLanvatiaDepartmentLanvatiaEmployee objTempObject = this.LanvatiaDepartmentLanvatiaEmployees
                                        .Where(x => x.Date_From.Date <= dtSelected.Date && (x.Date_To.Date == new DateTime(1900, 01, 01).Date || x.Date_To.Date >= dtSelected.Date))
                                        .OrderByDescending(x => x.Date_From)
                                        .FirstOrDefault();
                if (objTempObject != null)
                {
                    return objTempObject.LanvatiaDepartment;
                }
            }
            return null;
        }

        public string GetLastDepartmentNameForPeriod(DateTime dtStart, DateTime dtEnd)
        {
            // Walks backward one day at a time from dtEnd to dtStart, so the last day in the
            // period that has any department link decides the name; the loop compares full date
            // and time values.
            for (DateTime dtSelected = dtEnd; dtSelected >= dtStart; dtSelected = dtSelected.AddDays(-1))
            {

                CLanvatiaDepartmentLanvatiaEmployee objTempObject = this.LanvatiaDepartmentLanvatiaEmployees
                                        .Where(x => x.Date_From.Date <= dtSelected.Date && (x.Date_To.Date == new DateTime(1900, 01, 01).Date || x.Date_To.Date >= dtSelected.Date)).FirstOrDefault();
                if (objTempObject != null)
                {
                    // Takes the first covering link in list order, without the latest-start
                    // ordering used by ActiveDepartmentAtDate.
                    return objTempObject.LanvatiaDepartment.DisplayName;
                }
                        
            }
            // An empty string means no department link covers any day of the period, including
            // when dtEnd is before dtStart.
            return "";
        }

        public int ActiveDepartmentIDAtDate(DateTime dtSelected)
        {
            // Returns -1 when no department is active; the active department is looked up twice,
            // once for the check and once for the ID.
            if (ActiveDepartmentAtDate(dtSelected) != null)
            {
                return ActiveDepartmentAtDate(dtSelected).LanvatiaDepartmentID;
            }
            else
            {
                return -1;
            }
        }

        public bool WorkingShiftOnDay(CGroupAllocationList lstGroupAllocations, DateTime dtDay)
        {
            // ActiveDepartmentIDAtDate is called inside the filter, so it is worked out again for
            // each allocation; with no active department the ID is -1 and only allocations with
            // department -1 match.
            List<CGroupAllocation> objTempGroupAllocation = lstGroupAllocations.Where(x => x.LanvatiaDepartmentID == ActiveDepartmentIDAtDate(dtDay)).ToList();
            foreach (CGroupAllocation objItem in objTempGroupAllocation)
            {
                foreach (CGroupGroupAllocation objItem1 in objItem.GroupGroupAllocations)
                {
                    // The first group linked to any matching allocation that marks dtDay's weekday
                    // as a work day returns true; a group without that flag falls through to the
                    // next one.
                    switch (dtDay.DayOfWeek)
                    {
                        case DayOfWeek.Friday:
                            if (objItem1.Group.WorkDay_Friday)
                                return true;
                            break;
                        case DayOfWeek.Monday:
                            if (objItem1.Group.WorkDay_Monday)
                                return true;
                            break;
                        case DayOfWeek.Saturday:
                            if (objItem1.Group.WorkDay_Saturday)
                                return true;
                            break;
                        case DayOfWeek.Sunday:
                            if (objItem1.Group.WorkDay_Sunday)
                                return true;
                            break;
                        case DayOfWeek.Thursday:
                            if (objItem1.Group.WorkDay_Thursday)
                                return true;
                            break;
                        case DayOfWeek.Tuesday:
                            if (objItem1.Group.WorkDay_Tuesday)
                                return true;
                            break;
                        case DayOfWeek.Wednesday:
                            if (objItem1.Group.WorkDay_Wednesday)
                                return true;
                            break;
                    }
                 
                }
            }
            return false;
        }

        public bool ActiveShiftOnDay(CGroupAllocationList lstGroupAllocations, DateTime dtDay)
        {
            List<CGroupAllocation> objTempGroupAllocation = lstGroupAllocations.Where(x => x.LanvatiaDepartmentID == ActiveDepartmentIDAtDate(dtDay)).ToList();
            foreach(CGroupAllocation objItem in objTempGroupAllocation)
            {
                foreach (CGroupGroupAllocation objItem1 in objItem.GroupGroupAllocations)
                {
                    // A group counts only when GlobalData.DayFallsinWorkingGroup accepts the day
                    // and the special and exception day checks below both pass.
                    if (Class.Global.g_GlobalData.DayFallsinWorkingGroup(dtDay, objItem1.Group, objItem1.Group.SpecialDays))
                    {
                        // A group with no special days accepts any day; once it has any, dtDay
                        // must be one of them, matched with Contains on dtDay as passed.
                        if (objItem1.Group.SpecialDays == null || objItem1.Group.SpecialDays.Count == 0 ||
                            objItem1.Group.SpecialDays.Contains(dtDay))
                        {
                            // An exception day rejects the day for this group only; the loop goes
                            // on to check the remaining groups and allocations.
                            if (objItem1.Group.ExceptionDays == null || objItem1.Group.ExceptionDays.Count == 0 ||
                                !objItem1.Group.ExceptionDays.Contains(dtDay))
	                        {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        public CGroupAllocation GroupAllocation
        {
            get
            {
                
                // The allocation list is built once, filtered by the department active at the
                // moment of first access, and kept even when later days fall in another
                // department.
                if (this.groupAllocations == null)
                {
                    CGroupAllocationList lstGroupAllocations = new CGroupAllocationList(false);

                    lstGroupAllocations.AddFilter(CGroupAllocation.Fields.LanvatiaDepartmentID, FieldComparer.Equal, ActiveDepartmentIDAtDate(DateTime.Now));

                    lstGroupAllocations.Reload();

                    groupAllocations = lstGroupAllocations;
                }
                if (this.m_GroupAllocation == null)
                {
                    try
                    {
                        // SingleOrDefault throws when two allocations match; the catch leaves
                        // m_GroupAllocation null, so the next read tries the lookup again.
                        this.m_GroupAllocation = groupAllocations.SingleOrDefault(x => x.LanvatiaDepartmentID == ActiveDepartmentIDAtDate(DateTime.Now));
                    }
                    catch (Exception)
                    {
                    }   
                
                }

                return m_GroupAllocation;
            }
            set
            {
                // Setting a value replaces only the cached allocation; the cached list keeps the
                // department it was loaded for.
                this.m_GroupAllocation = value;
            }
        }    

        public CLeaveList Leaves
        {
            get
            {
                if (m_objLeaves == null)
                {
                    // The leave list is filtered by the ID at first access; reading it while the
                    // ID is still 0 caches a list for ID 0 until ClearObjects runs.
                    m_objLeaves = new CLeaveList(CLeaveList.FilterBy.LanvatiaEmployee, this.LanvatiaEmployeeID);
                }
                return m_objLeaves;
            }
        }
        public CLogEntryList LogEntries
        {
            get
            {
                if (m_objLogEntries == null)
                {
                    // Same lazy rule as Leaves: built once for the current ID and kept until
                    // ClearObjects.
                    m_objLogEntries = new CLogEntryList(CLogEntryList.FilterBy.LanvatiaEmployee, this.LanvatiaEmployeeID);
                }
                return m_objLogEntries;
            }
        }
        public CLanvatiaDepartmentLanvatiaEmployeeList LanvatiaDepartmentLanvatiaEmployees
        {
            get
            {
                if (m_objLanvatiaDepartmentLanvatiaEmployees == null)
                {
                    // This list feeds ActiveDepartmentAtDate, GetLastDepartmentNameForPeriod and
                    // the shift checks, so they all see the links loaded on its first read.
                    m_objLanvatiaDepartmentLanvatiaEmployees = new CLanvatiaDepartmentLanvatiaEmployeeList(CLanvatiaDepartmentLanvatiaEmployeeList.FilterBy.LanvatiaEmployee, this.LanvatiaEmployeeID);
                }
                return m_objLanvatiaDepartmentLanvatiaEmployees;
            }
        }
        public CLanvatiaEmployeeCustomFieldList LanvatiaEmployeeCustomFields
        {
            get
            {
                if (m_objLanvatiaEmployeeCustomFields == null)
                {
                    // Source for PayRollComapnyID and PayRollID; loaded once for the current ID.
                    m_objLanvatiaEmployeeCustomFields = new CLanvatiaEmployeeCustomFieldList(CLanvatiaEmployeeCustomFieldList.FilterBy.LanvatiaEmployee, this.LanvatiaEmployeeID);
                }
                return m_objLanvatiaEmployeeCustomFields;
            }
        }
        public CLanvatiaEmployeeEmployementHistoryList LanvatiaEmployeeEmployementHistories
        {
            get
            {
                if (m_objLanvatiaEmployeeEmployementHistories == null)
                {
                    // Source for IsActiveAtDate, IsActiveAtPeriod and NextExpireDateAfterDate;
                    // loaded once for the current ID.
                    m_objLanvatiaEmployeeEmployementHistories = new CLanvatiaEmployeeEmployementHistoryList(CLanvatiaEmployeeEmployementHistoryList.FilterBy.LanvatiaEmployee, this.LanvatiaEmployeeID);
                }
                return m_objLanvatiaEmployeeEmployementHistories;
            }
        }

        public override void ClearObjects()
        {
	        // Only the five lazy child lists are reset here; the group allocation caches are left
	        // as they are, and base.ClearObjects runs last.
	        m_objLeaves = null;
	        m_objLogEntries = null;
	        m_objLanvatiaDepartmentLanvatiaEmployees = null;
	        m_objLanvatiaEmployeeCustomFields = null;
	        m_objLanvatiaEmployeeEmployementHistories = null;
	        base.ClearObjects();
        }
    }
}
