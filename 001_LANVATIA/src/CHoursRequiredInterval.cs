using System;
using System.Collections.Generic;
using System.Data;

namespace LANVATIA
{
    ///<summary>
    ///tblHoursRequiredInterval Table
    ///</summary>
	public class CHoursRequiredInterval : CEntityBase
	{
        //these variables are for all the member variables of the class
        private int m_intHoursRequiredIntervalID;
        private string m_strDescription;
        #region Enums
        //the Fields enum lists all the members of the table for use in referencing object by field name
        public enum Fields
        {
            None,
            HoursRequiredIntervalID,
            Description,
        }
        #endregion
        #region Properties
        ///<summary>
        ///Per DB design, put "get" for Primary Key, but not "set"
        ///</summary>
        public int HoursRequiredIntervalID
        {
            get { return m_intHoursRequiredIntervalID; }
        }
        ///<summary>
        ///Description for this time/Hours Required Interval
        ///</summary>
        public string Description
        {
            // Load keeps the column text as stored, and this getter decodes it with ENCD.Decode.
            // Insert and Update apply ENCD.Encode to the field before writing, while the setter
            // stores the value as given.
            get { return ENCD.Decode(m_strDescription); }
            set
            {
                m_strDescription = value;    
                // The flag is set even when the new text equals the old one.
                m_blnValuesUpdated = true;
            }
        }
        #endregion
        #region Constructors

        ///<summary>
        ///This constructor will create an empty object with no matching record in the database.
        ///You MUST use Save() to commit the entity object to the database or no action will take place.
        ///</summary>
        public CHoursRequiredInterval()
        {
            //initialize member variables
            Initialize();
        }
        ///<summary>
        ///This constructor will create an object based on the values in the database where HoursRequiredIntervalID matches the record in the database.
        ///</summary>
        ///<param name="intHoursRequiredIntervalID">int HoursRequiredIntervalID</param>
        public CHoursRequiredInterval(int intHoursRequiredIntervalID)
        {
            //initialize member variables
            Initialize();
            //set the PrimaryKey to the passed in value.
            m_intHoursRequiredIntervalID = intHoursRequiredIntervalID;
            //load the object with the associated record from the database
            Load();
        }
        /// <summary>
        /// The key is left as it is, and the empty description is the default when nothing is
        /// loaded. The changed flag makes a new object insert itself on its first Save.
        /// ClearObjects drops a cached allocation list.
        /// </summary>
        protected void Initialize()
        {
            //initialize the values
            m_strDescription = "";
            
            //flag the object as being new.
            m_blnValuesUpdated = true;
            //clear out associated objects
            ClearObjects();
        }
        #endregion
        #region DB Access
        ///<summary>
        ///This method will load the object with values from the database where [HoursRequiredIntervalID] = the objects HoursRequiredIntervalID.
        ///</summary>
        public override void Load()
        {
            //execute a database Select setting values by the objects HoursRequiredIntervalID
            m_objAccess.ExecuteSelect("SELECT * FROM tblHoursRequiredInterval WHERE ([HoursRequiredIntervalID] = " + HoursRequiredIntervalID + ")");
            //if the database Select returned a row, then populate the object.
            if (m_objAccess.RowCount > 0)
            {
                // Only the first row is used. With no match, the requested key, an empty
                // description and the changed flag from Initialize remain, so a later Save inserts
                // a row under that key.
                Load(m_objAccess.GetDataTable(), 0);
            }
            //raise the DatabaseLoaded Event
            base.Load();
        }
        /// <summary>
        /// Throws when intIndex is not below the row count. Initialize runs first so that a list
        /// cached for an earlier key is dropped before the new key is read.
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
                m_intHoursRequiredIntervalID = (int?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "HoursRequiredIntervalID") ?? 0;
                // The string cast accepts only a string or null. Null becomes "", and any other
                // cell type throws InvalidCastException.
                m_strDescription = (string)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "";
                
                //update our flag to show that the values have not been altered
                m_blnValuesUpdated = false;
            }
            else
            {
                //if the row didn't exist send an exception
                throw new Exception("Index is Out of Bounds. You cannot populate this CHoursRequiredInterval with a record who's index is greater than the maximum rows in the DataTable from the Select.");
            }
            
            //raise the DatabaseLoaded Event
            base.Load();
        }
        ///<summary>
        ///This method is used to insert the DataBase with a new HoursRequiredInterval Record.
        ///</summary>
        protected override void Insert()
        {    
            //test if new
            if (HoursRequiredIntervalID == 0)
            {
                //fill primary key with new value
                m_intHoursRequiredIntervalID = (int)m_objAccess.GetNextAvailableID("tblHoursRequiredInterval");
            }
            
			//make sure the table is indexed correctly.
			if (HoursRequiredIntervalID > 0)
			{
				//execute an insert
                string strSQL = "INSERT INTO tblHoursRequiredInterval ([HoursRequiredIntervalID], [Description]) ";
                // Values must follow the column list, and the encoded description goes between
                // single quotes.
                strSQL += "VALUES (" + m_intHoursRequiredIntervalID + ", '" + ENCD.Encode(m_strDescription) + "')";
                // The flag is cleared only after ExecuteInsert returns, so a failed insert leaves
                // the object marked changed for the next Save.
                m_objAccess.ExecuteInsert(strSQL);
                //update the flag to show the values are even
                m_blnValuesUpdated = false;
            }
            else
            {
				//we can't save either.
				throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CHoursRequiredInterval entry with not all Primary Keys set to greater than 0.");
            }
            
            //raise the DatabaseRecordInserted Event
            base.Insert();
        }
        ///<summary>
        ///This method will issue a database UPDATE on the HoursRequiredInterval matching the current object.
        ///</summary>
        protected override void Update()
        {
            //execute an update by primary key
            string strSQL = "UPDATE tblHoursRequiredInterval SET [Description] = '" + ENCD.Encode(m_strDescription) + "' WHERE ([HoursRequiredIntervalID] = " + HoursRequiredIntervalID + ")";
            // Only Description is written; the key appears only in the WHERE clause.
            m_objAccess.ExecuteUpdate(strSQL);
            //set the flag to show that the member and database values are evenly matched
            m_blnValuesUpdated = false;
            
            //raise the DatabaseRecordUpdated Event
            base.Update();
        }
        ///<summary>
        ///This method will issue a database DELETE on the HoursRequiredInterval matching the current object.
        ///***WARNING Deleting a HoursRequiredInterval will remove all associated cascade records.  This action will affect the following tables: tblGroupAllocation ***
        ///</summary>
        public override void Delete()
        {
            //delete records related to this by Cascade Deletes
            DeleteRelated();
            //execute the database DELETE operation for this object
            m_objAccess.ExecuteDelete("DELETE FROM tblHoursRequiredInterval WHERE ([HoursRequiredIntervalID] = " + HoursRequiredIntervalID + ")");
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
                // This class keeps no parent objects and does not override SaveForeign, so the
                // base version runs.
                SaveForeign();
            }

            //next test for updated values and update/insert if necessary
            if (m_blnValuesUpdated || blnForce)
            {
                //execute a select to test if the row exists in the database
                m_objAccess.ExecuteSelect("SELECT * FROM tblHoursRequiredInterval WHERE ([HoursRequiredIntervalID] = " + HoursRequiredIntervalID + ")");
                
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
                // Runs after this row is written, so anything saved there sees this record's key,
                // including one just assigned by Insert.
                SaveRelated();
            }
        }
        #endregion
        #region Related Classes
        //member classes
        private CGroupAllocationList m_objGroupAllocations;
        #region List Objects
        ///<summary>
        ///GroupAllocation Read Only Property
        ///</summary>
        public CGroupAllocationList GroupAllocations
        {
            get
            {
                if (m_objGroupAllocations == null)
                {
                    // The list is built once, filtered by the key current at first access. A key
                    // assigned later by Insert does not rebuild it; only ClearObjects does. For
                    // example, when read on a new object, the filter uses 0.
                    m_objGroupAllocations = new CGroupAllocationList(CGroupAllocationList.FilterBy.HoursRequiredInterval, HoursRequiredIntervalID);
                }
                return m_objGroupAllocations;
            }
        }
        #endregion
        ///<summary>
        ///ClearObjects calls the NULL operation on all of the member variables objects.  After making this call any objects stored in this class will reference NULL. When the called next, the objects will be loaded with the appropriate values if needed.
        ///</summary>
        public override void ClearObjects()
        {
            //NULL any objects
            m_objGroupAllocations = null;
            //call the base class clear
            base.ClearObjects();
        }
        #endregion
	}
}
