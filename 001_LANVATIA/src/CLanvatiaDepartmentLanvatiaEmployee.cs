using System;
using System.Data;

namespace LANVATIA
{
    ///<summary>
    ///tblLanvatiaDepartmentLanvatiaEmployee Table
    ///</summary>
    public class CLanvatiaDepartmentLanvatiaEmployee : CEntityBase
    {
        //these variables are for all the member variables of the class
        private int m_intLanvatiaDepartmentLanvatiaEmployeeID;
        private int m_intLanvatiaDepartmentID;
        private int m_intLanvatiaEmployeeID;
        private DateTime m_dtDate_From;
        private DateTime m_dtDate_To;
        private Boolean m_blnIsTerminated;
        #region Enums
        //the Fields enum lists all the members of the table for use in referencing object by field name
        public enum Fields
        {
            None,
            LanvatiaDepartmentLanvatiaEmployeeID,
            LanvatiaDepartmentID,
            LanvatiaEmployeeID,
            Date_From,
            Date_To,
            IsTerminated,
        }
        #endregion
        #region Properties
        ///<summary>
        ///Per DB design, put "get" for Primary Key, but not "set"
        ///</summary>
        public int LanvatiaDepartmentLanvatiaEmployeeID
        {
            get { return m_intLanvatiaDepartmentLanvatiaEmployeeID; }
        }
        public int LanvatiaDepartmentID
        {
            get { return m_intLanvatiaDepartmentID; }
            set
            {
                m_intLanvatiaDepartmentID = value;    
                // Every setter marks the object changed even when the new value equals the old
                // one, so such an assignment still causes a write on the next Save.
                m_blnValuesUpdated = true;
            }
        }
        public int LanvatiaEmployeeID
        {
            get { return m_intLanvatiaEmployeeID; }
            set
            {
                m_intLanvatiaEmployeeID = value;    
                m_blnValuesUpdated = true;
            }
        }
        ///<summary>
        ///Date From (example:  Date and time that event occurred)
        ///</summary>
        public DateTime Date_From
        {
            // Getter and setter both pass through GetValidDateTime. A raw value stored by Load
            // therefore goes through the same call when read as one assigned here.
            get { return m_objAccess.GetValidDateTime(m_dtDate_From); }
            set
            {
                m_dtDate_From = m_objAccess.GetValidDateTime(value);
                m_blnValuesUpdated = true;
            }
        }
        ///<summary>
        ///Date To (example:  Date and time that event ended)
        ///</summary>
        public DateTime Date_To
        {
            get { return m_objAccess.GetValidDateTime(m_dtDate_To); }
            set
            {
                m_dtDate_To = m_objAccess.GetValidDateTime(value);
                m_blnValuesUpdated = true;
            }
        }
        public Boolean IsTerminated
        {
            get { return m_blnIsTerminated; }
            set
            {
                m_blnIsTerminated = value;    
                m_blnValuesUpdated = true;
            }
        }
        #endregion
        #region Constructors

        ///<summary>
        ///This constructor will create an empty object with no matching record in the database.
        ///You MUST use Save() to commit the entity object to the database or no action will take place.
        ///</summary>
        public CLanvatiaDepartmentLanvatiaEmployee()
        {
            //initialize member variables
            Initialize();
        }
        ///<summary>
        ///This constructor will create an object based on the values in the database where LanvatiaDepartmentLanvatiaEmployeeID matches the record in the database.
        ///</summary>
        ///<param name="intLanvatiaDepartmentLanvatiaEmployeeID">int LanvatiaDepartmentLanvatiaEmployeeID</param>
        public CLanvatiaDepartmentLanvatiaEmployee(int intLanvatiaDepartmentLanvatiaEmployeeID)
        {
            //initialize member variables
            Initialize();
            //set the PrimaryKey to the passed in value.
            m_intLanvatiaDepartmentLanvatiaEmployeeID = intLanvatiaDepartmentLanvatiaEmployeeID;
            //load the object with the associated record from the database
            Load();
        }
        /// <summary>
        /// The primary key is left untouched: constructors set it afterwards, and Load(DataTable,
        /// int) overwrites it from the row. The changed flag is set so that a new object is written
        /// by its first Save.
        /// </summary>
        protected void Initialize()
        {
            //initialize the values
            m_intLanvatiaDepartmentID = 0;
            m_intLanvatiaEmployeeID = 0;
            // new DateTime() is DateTime.MinValue, 1 January 0001 00:00. The same value is used
            // here and in Load for an unset or null date.
            m_dtDate_From = new DateTime();
            m_dtDate_To = new DateTime();
            m_blnIsTerminated = false;
            
            //flag the object as being new.
            m_blnValuesUpdated = true;
            //clear out associated objects
            ClearObjects();
        }
        #endregion
        #region DB Access
        ///<summary>
        ///This method will load the object with values from the database where [LanvatiaDepartmentLanvatiaEmployeeID] = the objects LanvatiaDepartmentLanvatiaEmployeeID.
        ///</summary>
        public override void Load()
        {
            //execute a database Select setting values by the objects LanvatiaDepartmentLanvatiaEmployeeID
            m_objAccess.ExecuteSelect("SELECT * FROM tblLanvatiaDepartmentLanvatiaEmployee WHERE ([LanvatiaDepartmentLanvatiaEmployeeID] = " + LanvatiaDepartmentLanvatiaEmployeeID + ")");
            //if the database Select returned a row, then populate the object.
            if (m_objAccess.RowCount > 0)
            {
                // Only the first returned row is used. With no match, the object keeps the
                // requested key, the defaults and the changed flag that Initialize set, so a later
                // Save inserts a row under that key.
                Load(m_objAccess.GetDataTable(), 0);
            }
            //raise the DatabaseLoaded Event
            base.Load();
        }
        /// <summary>
        /// Throws when intIndex is not below the row count, e.g. index 3 on a three-row table.
        /// Initialize runs first so that cached parents built for an earlier key are dropped. The
        /// changed flag is cleared only after every column is read.
        /// </summary>
        public override void Load(DataTable dtDataSource, int intIndex)
        {
            //if the datatable parameter returned a row then populate the object.
            if (dtDataSource.Rows.Count > intIndex)
            {
                //initialize the object
                Initialize();
                //load the member variables with the associated values from the dataset
                //for fields that can't be null that are not strings we are using a ??0 to initialize that value to 0 for an empty strings.
                m_intLanvatiaDepartmentLanvatiaEmployeeID = (int?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaDepartmentLanvatiaEmployeeID") ?? 0;
                // The unboxing cast needs a boxed Int32 or null. Null becomes 0, and a cell
                // holding any other numeric type throws InvalidCastException.
                m_intLanvatiaDepartmentID = (int?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaDepartmentID") ?? 0;
                m_intLanvatiaEmployeeID = (int?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaEmployeeID") ?? 0;
                // The raw cell value is stored, and GetValidDateTime is applied only when the
                // property is read. A null cell falls back to DateTime.MinValue, matching
                // Initialize.
                m_dtDate_From = (DateTime?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Date_From") ?? new DateTime();
                m_dtDate_To = (DateTime?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Date_To") ?? new DateTime();
                // Unlike the casts above, Convert.ToBoolean accepts a boxed bool, a number
                // (nonzero is true) or the strings "True"/"False". Null becomes false.
                m_blnIsTerminated = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsTerminated") ?? false);
                
                //update our flag to show that the values have not been altered
                m_blnValuesUpdated = false;
            }
            else
            {
                //if the row didn't exist send an exception
                throw new Exception("Index is Out of Bounds. You cannot populate this CLanvatiaDepartmentLanvatiaEmployee with a record who's index is greater than the maximum rows in the DataTable from the Select.");
            }
            
            //raise the DatabaseLoaded Event
            base.Load();
        }
        ///<summary>
        ///This method is used to insert the DataBase with a new LanvatiaDepartmentLanvatiaEmployee Record.
        ///</summary>
        protected override void Insert()
        {    
            //test if new
            if (LanvatiaDepartmentLanvatiaEmployeeID == 0)
            {
                //fill primary key with new value
                m_intLanvatiaDepartmentLanvatiaEmployeeID = (int)m_objAccess.GetNextAvailableID("tblLanvatiaDepartmentLanvatiaEmployee");
            }
            
			//make sure the table is indexed correctly.
			if (LanvatiaDepartmentLanvatiaEmployeeID > 0)
			{
				//execute an insert
                string strSQL = "INSERT INTO tblLanvatiaDepartmentLanvatiaEmployee ([LanvatiaDepartmentLanvatiaEmployeeID], [LanvatiaDepartmentID], [LanvatiaEmployeeID], [Date_From], [Date_To], [IsTerminated]) ";
                // Values must stay in the same order as the column list. A key of 0 was replaced
                // just above; a negative key skips that step and reaches the exception below.
                strSQL += "VALUES (" + m_intLanvatiaDepartmentLanvatiaEmployeeID + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaDepartmentID) + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + ", '" + m_objAccess.GetValidDateTimeString(m_dtDate_From) + "', '" + m_objAccess.GetValidDateTimeString(m_dtDate_To) + "', " + CAccess.GetBooleanString(m_blnIsTerminated) + ")";
                // The flag is cleared only after ExecuteInsert returns. If it throws, the object
                // stays marked changed and the next Save tries again.
                m_objAccess.ExecuteInsert(strSQL);
                //update the flag to show the values are even
                m_blnValuesUpdated = false;
            }
            else
            {
				//we can't save either.
				throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CLanvatiaDepartmentLanvatiaEmployee entry with not all Primary Keys set to greater than 0.");
            }
            
            //raise the DatabaseRecordInserted Event
            base.Insert();
        }
        ///<summary>
        ///This method will issue a database UPDATE on the LanvatiaDepartmentLanvatiaEmployee matching the current object.
        ///</summary>
        protected override void Update()
        {
            //execute an update by primary key
            string strSQL = "UPDATE tblLanvatiaDepartmentLanvatiaEmployee SET [LanvatiaDepartmentID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaDepartmentID) + ", [LanvatiaEmployeeID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + ", [Date_From] = '" + m_objAccess.GetValidDateTimeString(m_dtDate_From) + "', [Date_To] = '" + m_objAccess.GetValidDateTimeString(m_dtDate_To) + "', [IsTerminated] = " + CAccess.GetBooleanString(m_blnIsTerminated) + " WHERE ([LanvatiaDepartmentLanvatiaEmployeeID] = " + LanvatiaDepartmentLanvatiaEmployeeID + ")";
            m_objAccess.ExecuteUpdate(strSQL);
            //set the flag to show that the member and database values are evenly matched
            m_blnValuesUpdated = false;
            
            //raise the DatabaseRecordUpdated Event
            base.Update();
        }
        ///<summary>
        ///This method will issue a database DELETE on the LanvatiaDepartmentLanvatiaEmployee matching the current object.
        ///</summary>
        public override void Delete()
        {
            //delete records related to this by Cascade Deletes
            DeleteRelated();
            //execute the database DELETE operation for this object
            m_objAccess.ExecuteDelete("DELETE FROM tblLanvatiaDepartmentLanvatiaEmployee WHERE ([LanvatiaDepartmentLanvatiaEmployeeID] = " + LanvatiaDepartmentLanvatiaEmployeeID + ")");
            //raise the DatabaseRecordDeleted event
            base.Delete();
        }
        ///<summary>
        ///The Save method will test the objects related to the objects in this class and attempt to save any unsaved objects.  It will then test all the member values of the object to determine if any database columns need updating or inserting.
        ///</summary>
        ///<param name="blnSaveLinked">Boolean Save Linked Entities</param>
        ///<param name="blnForce">Boolean Force Save</param>
        public override void Save(Boolean blnSaveLinked, Boolean blnForce)
        {
            //first we need to test if there are entities for this class which are not saved
            if (blnSaveLinked)
            {
                // Parents are saved before this row so that a parent saved for the first time gets
                // its key first. The commit handlers then copy that key into the foreign key field
                // before the insert or update below writes it.
                SaveForeign();
            }

            //next test for updated values and update/insert if necessary
            if (m_blnValuesUpdated || blnForce)
            {
                //execute a select to test if the row exists in the database
                m_objAccess.ExecuteSelect("SELECT * FROM tblLanvatiaDepartmentLanvatiaEmployee WHERE ([LanvatiaDepartmentLanvatiaEmployeeID] = " + LanvatiaDepartmentLanvatiaEmployeeID + ")");
                
                //if the database Select returned a row, then update it or Insert a new row.
				if (m_objAccess.RowCount > 0)
				{
					//row exists
					Update();
				}
				else
				{
					//row doesn't exist
					Insert();
				}
                //raise the saved event
                base.Save(blnSaveLinked, blnForce);
            }
            //now go check the entities for this class
            if (blnSaveLinked)
            {
                SaveRelated();
            }
        }
        #endregion
        #region Related Classes
        //member classes
        private CLanvatiaDepartment m_objLanvatiaDepartment;
        private CLanvatiaEmployee m_objLanvatiaEmployee;
        ///<summary>
        ///LanvatiaDepartment Read/Write Property 
        ///1 To 1
        ///</summary>
        public CLanvatiaDepartment LanvatiaDepartment
        {
            // The ID is copied at once, and the flag is set even if it is unchanged. A null value
            // throws before any field is touched. The getter's handlers are attached to the
            // object set here too.
            set
            {
                //update the primary key value
                m_intLanvatiaDepartmentID = value.LanvatiaDepartmentID;
                //update the global update flag
                m_blnValuesUpdated = true;
                //pass in the reference to the values
                m_objLanvatiaDepartment = value;
                m_objLanvatiaDepartment.DataBaseSelected += new DataBaseEventHandler(m_objLanvatiaDepartment_DataBaseCommit);
                m_objLanvatiaDepartment.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaDepartment_Delete);
                m_objLanvatiaDepartment.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaDepartment_DataBaseCommit);
            }
            // The cached object is rebuilt whenever its ID no longer matches the foreign key. For
            // example, after LanvatiaDepartmentID changes from 5 to 7, a fresh
            // CLanvatiaDepartment(7) is loaded. A key of 0 or less yields a blank, unsaved
            // department.
            get
            {
                //if the class hasn't been created, or the entity has changed
                if (m_objLanvatiaDepartment == null || m_objLanvatiaDepartment.LanvatiaDepartmentID != LanvatiaDepartmentID)
                {
                    //if the sub object member is not 0, then create the new object, else create a new empty object
                    if (LanvatiaDepartmentID > 0)
                    {
                        //pass in the primary key value to load the associated record for this object
                        m_objLanvatiaDepartment = new CLanvatiaDepartment(LanvatiaDepartmentID);
                    }
                    else
                    {
                        //create a blank class.
                        m_objLanvatiaDepartment = new CLanvatiaDepartment();
                    }
                    //track the object when it gets loaded, saved or deleted
                    m_objLanvatiaDepartment.DataBaseSelected += new DataBaseEventHandler(m_objLanvatiaDepartment_DataBaseCommit);
                    // After the department deletes itself, the foreign key becomes 0 and the
                    // record is marked changed. The next Save writes that 0 through
                    // GetForeignKeyString.
                    m_objLanvatiaDepartment.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaDepartment_Delete);
                    // DataBaseSaved and DataBaseSelected share one handler that copies the
                    // department's current ID back and sets the changed flag. Even reloading the
                    // cached department therefore marks this record for writing on the next Save.
                    // The load inside the constructor above runs before these handlers are
                    // attached, so it does not count.
                    m_objLanvatiaDepartment.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaDepartment_DataBaseCommit);
                }
                //return the reference
                return m_objLanvatiaDepartment;
            }
        }
        ///<summary>
        ///LanvatiaEmployee Read/Write Property 
        ///1 To 1
        ///</summary>
        public CLanvatiaEmployee LanvatiaEmployee
        {
            set
            {
                //update the primary key value
                m_intLanvatiaEmployeeID = value.LanvatiaEmployeeID;
                //update the global update flag
                m_blnValuesUpdated = true;
                //pass in the reference to the values
                m_objLanvatiaEmployee = value;
                m_objLanvatiaEmployee.DataBaseSelected += new DataBaseEventHandler(m_objLanvatiaEmployee_DataBaseCommit);
                m_objLanvatiaEmployee.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaEmployee_Delete);
                m_objLanvatiaEmployee.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaEmployee_DataBaseCommit);
            }
            get
            {
                //if the class hasn't been created, or the entity has changed
                if (m_objLanvatiaEmployee == null || m_objLanvatiaEmployee.LanvatiaEmployeeID != LanvatiaEmployeeID)
                {
                    //if the sub object member is not 0, then create the new object, else create a new empty object
                    if (LanvatiaEmployeeID > 0)
                    {
                        //pass in the primary key value to load the associated record for this object
                        m_objLanvatiaEmployee = new CLanvatiaEmployee(LanvatiaEmployeeID);
                    }
                    else
                    {
                        //create a blank class.
                        m_objLanvatiaEmployee = new CLanvatiaEmployee();
                    }
                    //track the object when it gets loaded, saved or deleted
                    m_objLanvatiaEmployee.DataBaseSelected += new DataBaseEventHandler(m_objLanvatiaEmployee_DataBaseCommit);
                    m_objLanvatiaEmployee.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaEmployee_Delete);
                    m_objLanvatiaEmployee.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaEmployee_DataBaseCommit);
                }
                //return the reference
                return m_objLanvatiaEmployee;
            }
        }
        ///<summary>
        ///ClearObjects calls the NULL operation on all of the member variables objects.  After making this call any objects stored in this class will reference NULL. When the called next, the objects will be loaded with the appropriate values if needed.
        ///</summary>
        public override void ClearObjects()
        {
            //NULL any objects
            m_objLanvatiaDepartment = null;
            m_objLanvatiaEmployee = null;
            //call the base class clear
            base.ClearObjects();
        }
        public override void SaveForeign()
        {
            //this will save any parent objects or required child objects before saving this value.
            if (m_objLanvatiaDepartment != null)
                m_objLanvatiaDepartment.Save();
            // Only parents already cached by a getter or setter are saved. Untouched parents are
            // neither loaded nor saved.
            if (m_objLanvatiaEmployee != null)
                m_objLanvatiaEmployee.Save();
        }
        private void m_objLanvatiaDepartment_DataBaseCommit()
        {
            // This is how a key assigned to a new department reaches this record. For example, a
            // blank department that becomes ID 12 on its first Save sets LanvatiaDepartmentID to
            // 12 here.
            m_intLanvatiaDepartmentID = m_objLanvatiaDepartment.LanvatiaDepartmentID;
            m_blnValuesUpdated = true;
        }
        private void m_objLanvatiaDepartment_Delete()
        {
            m_intLanvatiaDepartmentID = 0;
            m_blnValuesUpdated = true;
        }
        private void m_objLanvatiaEmployee_DataBaseCommit()
        {
            m_intLanvatiaEmployeeID = m_objLanvatiaEmployee.LanvatiaEmployeeID;
            m_blnValuesUpdated = true;
        }
        private void m_objLanvatiaEmployee_Delete()
        {
            m_intLanvatiaEmployeeID = 0;
            m_blnValuesUpdated = true;
        }
        #endregion
    }
}
