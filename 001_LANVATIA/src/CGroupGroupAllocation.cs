/*
 * Represents one row of tblGroupGroupAllocation, which links a group allocation to a group through
 * the pair of their IDs and stores an isActive flag. The two IDs have no public setters. They are
 * set by the constructor, by Load, by the GroupAllocation and Group setters, or by event handlers
 * that copy the ID whenever the referenced object is selected, saved or deleted. Any change sets
 * m_blnValuesUpdated, and Save uses that flag to decide whether to write. Save checks for an
 * existing row with the composite key to choose between Update and Insert. With blnSaveLinked set,
 * referenced objects are saved before the row and related records after it.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace LANVATIA
{
    /// <summary>
    /// GroupGroupAllocation Object
    /// </summary>	
    public class CGroupGroupAllocation : CEntityBase
    {

        /// <summary>
        /// The table's columns; None is the first member and so has the value 0.
        /// </summary>
        public enum Fields
        {
            None,
            GroupAllocationID,
            GroupID,
            isActive
        }

        #region Variables

        /// <summary>
        /// Referenced objects are built lazily by the getters and dropped by ClearObjects; the int
        /// fields hold the key values that are actually written to the table.
        /// </summary>
        private CGroupAllocation m_objGroupAllocation;
        private CGroup m_objGroup;
        private int m_intGroupAllocationID;
        private int m_intGroupID;
        private bool m_blnisActive;

        #endregion

        #region Objects

        public CGroupAllocation GroupAllocation
        {
            get
            {
                // The cache is rebuilt when it is empty or refers to a different ID than the
                // stored key, e.g. a stored GroupAllocationID of 5 with a cached object whose ID
                // is 3 creates CGroupAllocation(5); a key of 0 or less gives a new object created
                // without an ID.
                if (m_objGroupAllocation == null || m_objGroupAllocation.GroupAllocationID != this.GroupAllocationID)
                {
                    if (this.GroupAllocationID > 0) { m_objGroupAllocation = new CGroupAllocation(this.GroupAllocationID); }
                    else { m_objGroupAllocation = new CGroupAllocation(); }
                    // These handlers keep the key in step with the object: selecting or saving it
                    // copies its ID here, deleting it resets the key to 0, and each sets
                    // m_blnValuesUpdated so the next Save writes the change.
                    m_objGroupAllocation.DataBaseSelected += new DataBaseEventHandler(this.m_objGroupAllocation_DataBaseCommit);
                    m_objGroupAllocation.DataBaseDeleted += new DataBaseEventHandler(this.m_objGroupAllocation_Delete);
                    m_objGroupAllocation.DataBaseSaved += new DataBaseEventHandler(this.m_objGroupAllocation_DataBaseCommit);
                }
                return m_objGroupAllocation;
            }
            set
            {
                // The key is read from the assigned object, so value must not be null; the row is
                // marked changed even when the ID is the same as before.
                this.m_intGroupAllocationID = value.GroupAllocationID;
                this.m_blnValuesUpdated = true;
                this.m_objGroupAllocation = value;
                m_objGroupAllocation.DataBaseSelected += new DataBaseEventHandler(this.m_objGroupAllocation_DataBaseCommit);
                m_objGroupAllocation.DataBaseDeleted += new DataBaseEventHandler(this.m_objGroupAllocation_Delete);
                m_objGroupAllocation.DataBaseSaved += new DataBaseEventHandler(this.m_objGroupAllocation_DataBaseCommit);
            }
        }

        public CGroup Group
        {
            get
            {
                // Same lazy rebuild as GroupAllocation: no cache, or a cached GroupID that differs
                // from the stored key, creates a fresh CGroup, loaded by ID only when the key is
                // above 0.
                if (m_objGroup == null || m_objGroup.GroupID != this.GroupID)
                {
                    if (this.GroupID > 0) { m_objGroup = new CGroup(this.GroupID); }
                    else { m_objGroup = new CGroup(); }
                    m_objGroup.DataBaseSelected += new DataBaseEventHandler(this.m_objGroup_DataBaseCommit);
                    m_objGroup.DataBaseDeleted += new DataBaseEventHandler(this.m_objGroup_Delete);
                    m_objGroup.DataBaseSaved += new DataBaseEventHandler(this.m_objGroup_DataBaseCommit);
                }
                return m_objGroup;
            }
            set
            {
                // Mirrors the GroupAllocation setter: the key is taken from value and the row is
                // flagged as changed.
                this.m_intGroupID = value.GroupID;
                this.m_blnValuesUpdated = true;
                this.m_objGroup = value;
                m_objGroup.DataBaseSelected += new DataBaseEventHandler(this.m_objGroup_DataBaseCommit);
                m_objGroup.DataBaseDeleted += new DataBaseEventHandler(this.m_objGroup_Delete);
                m_objGroup.DataBaseSaved += new DataBaseEventHandler(this.m_objGroup_DataBaseCommit);
            }
        }


        /// <summary>
        /// Dropping both caches makes the getters rebuild from the current keys on their next
        /// access.
        /// </summary>
        public override void ClearObjects()
        {
            m_objGroupAllocation = null;
            m_objGroup = null;
            base.ClearObjects();
        }

        /// <summary>
        /// Only objects already built through the getters or setters are saved; an untouched
        /// reference is never loaded just to be saved. Save calls this before writing the row, so
        /// an ID set by that save can reach this record through the DataBaseSaved handler first.
        /// </summary>
        public override void SaveForeign()
        {
            if (m_objGroupAllocation != null) { m_objGroupAllocation.Save(); }
            if (m_objGroup != null) { m_objGroup.Save(); }
        }

        /// <summary>
        /// Runs on the referenced group allocation's select and save events, keeping the composite
        /// key equal to the object's current ID.
        /// </summary>
        private void m_objGroupAllocation_DataBaseCommit()
        {
            this.m_intGroupAllocationID = this.m_objGroupAllocation.GroupAllocationID;
            this.m_blnValuesUpdated = true;
        }
        /// <summary>
        /// After the referenced object is deleted the key becomes 0, which makes Insert refuse this
        /// row until a new reference is set.
        /// </summary>
        private void m_objGroupAllocation_Delete()
        {
            this.m_intGroupAllocationID = 0;
            this.m_blnValuesUpdated = true;
        }
        private void m_objGroup_DataBaseCommit()
        {
            this.m_intGroupID = this.m_objGroup.GroupID;
            this.m_blnValuesUpdated = true;
        }
        private void m_objGroup_Delete()
        {
            this.m_intGroupID = 0;
            this.m_blnValuesUpdated = true;
        }
        #endregion

        #region GetFunctions
        /// <summary>
        /// This function is used to get the value for m_intGroupAllocationID.
        /// </summary>	
        public int GroupAllocationID
        {
            get
            {
                return m_intGroupAllocationID;
            }
        }
        /// <summary>
        /// This function is used to get the value for m_intGroupID.
        /// </summary>	
        public int GroupID
        {
            get
            {
                return m_intGroupID;
            }
        }
        /// <summary>
        /// This function is used to get or set the value for m_blnisActive.
        /// </summary>	
        public bool isActive
        {
            get
            {
                return m_blnisActive;
            }
            // Any assignment, even of the current value, marks the row as changed.
            set
            {
                m_blnisActive = value;
                this.m_blnValuesUpdated = true;
            }
        }
        #endregion

        #region Constructors/Destructors
        public CGroupGroupAllocation() { Initialize(); }
        /// <summary>
        /// Both keys are set after Initialize, which leaves them alone, and then the matching row
        /// is read; if none exists the instance stays inactive and marked changed, so a later Save
        /// inserts it.
        /// </summary>
        public CGroupGroupAllocation(int intGroupAllocationID, int intGroupID)
        {
            Initialize();
            m_intGroupAllocationID = intGroupAllocationID;
            m_intGroupID = intGroupID;
            Load();
        }
        /// <summary>
        /// Defaults a record to inactive and changed so that Save writes it even without edits; the
        /// key fields are not touched.
        /// </summary>
        protected void Initialize()
        {
            this.m_blnisActive = false;
            this.m_blnValuesUpdated = true;
            this.ClearObjects();
        }
        #endregion

        #region LoadingSavingingFunctions
        /// <summary>
        /// This procedure loads a single record into the current instance of the CGroupGroupAllocation object.
        /// </summary>
        public override void Load()
        {
            // Reads by the composite key; when no row matches, the fields keep their current
            // values and base.Load still runs.
            this.m_objAccess.ExecuteSelect("SELECT * FROM tblGroupGroupAllocation WHERE ([GroupAllocationID] = " + this.GroupAllocationID + ") AND ([GroupID] = " + this.GroupID + ")");
            if (this.m_objAccess.RowCount > 0) { this.Load(this.m_objAccess.GetDataTable(), 0); }
 
            base.Load();
        }

        /// <summary>
        /// This procedure loads a single record into the current instance of the CGroupGroupAllocation object.
        /// </summary>
		/// <param name="dtDataSource">A DataTable from a CGroupGroupAllocationList object. This gets set when you call the CGroupGroupAllocation List.GetObject function, previously called CGroupGroupAllocation List.CreateGroupGroupAllocationObject.</param>
		/// <param name="intIndex">The index of the row in the CGroupGroupAllocation List DataTable from which you wish to populate the current CGroupGroupAllocation instance with.</param>
        public override void Load(System.Data.DataTable dtDataSource, int intIndex)
        {
            // intIndex must be below the table's row count, otherwise an exception is thrown and
            // base.Load is not reached.
            if (dtDataSource.Rows.Count > intIndex)
            {
                this.Initialize();
                                                                                                                        
                // Null cells fall back to 0 or false; a key of 0 then makes Insert throw.
                this.m_intGroupAllocationID = (int)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "GroupAllocationID") ?? 0);
                this.m_intGroupID = (int)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "GroupID") ?? 0);
                this.m_blnisActive = System.Convert.ToBoolean(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "isActive") ?? false);

                // Cleared after reading so that an unchanged, freshly loaded record is skipped by
                // Save unless blnForce is set.
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Index is Out of Bounds. You cannot populate this CGroupGroupAllocation with a record who's index is greater than the maximum rows in the DataTable from the Select.");
            }

            base.Load();
        }

        /// <summary>
        /// Inserts the current record into the database.
        /// </summary>
        /// <returns>Nothing</returns>
        protected override void Insert()
        {
            // Both parts of the key must be positive; e.g. GroupAllocationID 3 with GroupID 0
            // throws and nothing is written.
            if (this.GroupAllocationID > 0 && this.GroupID > 0)
            {
                string strSQLCommand = "INSERT INTO tblGroupGroupAllocation ([GroupAllocationID], [GroupID], [isActive]) ";
                strSQLCommand += "VALUES (" + this.m_intGroupAllocationID + ", " + this.m_intGroupID + ", " + CAccess.GetBooleanString(this.m_blnisActive) + ")";
                this.m_objAccess.ExecuteInsert(strSQLCommand);
                this.m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CGroupGroupAllocation entry with not all Primary Keys set to greater than 0.");
            }
            base.Insert();
        }

        /// <summary>
        /// Updates the details for an existing record in the database.
        /// </summary>
        /// <returns>Nothing</returns>
        protected override void Update()
        {
            // Only isActive is written and the key pair selects the row, so after a key changes,
            // Save writes to the row for the new pair and the old row stays as it was.
            string strSQLCommand = "UPDATE tblGroupGroupAllocation SET [isActive] = " + CAccess.GetBooleanString(this.m_blnisActive) + " WHERE ([GroupAllocationID] = " + this.GroupAllocationID + ") AND ([GroupID] = " + this.GroupID + ")";
            this.m_objAccess.ExecuteUpdate(strSQLCommand);
            this.m_blnValuesUpdated = false;
            base.Update();
        }


        /// <summary>
        /// Deletes the current record from the database.
        /// </summary>
        /// <returns>Nothing</returns>
        public override void Delete()
        {
            // Related records are removed before this row.
            DeleteRelated();

            this.m_objAccess.ExecuteDelete("DELETE FROM tblGroupGroupAllocation WHERE ([GroupAllocationID] = " + this.GroupAllocationID + ") AND ([GroupID] = " + this.GroupID + ")");
            base.Delete();
        }
 
        /// <summary>
        /// Saves the current instance of the CGroupGroupAllocation object.
        /// </summary>
		/// <param name="blnForce">If set to true, this will save the values even if no values have been updated. Default is False.</param>
        /// <returns>Nothing</returns>
		public override void Save(bool blnSaveLinked, bool blnForce)
        {
            // Order: referenced objects first, then this row when it is changed or forced, then
            // related records; the related save runs even if this row was not written.
            if (blnSaveLinked) { SaveForeign(); }
            if (this.m_blnValuesUpdated || blnForce)
            {
                // Whether a row with this key pair exists decides between Update and Insert.
                this.m_objAccess.ExecuteSelect("SELECT * FROM tblGroupGroupAllocation WHERE ([GroupAllocationID] = " + this.GroupAllocationID + ") AND ([GroupID] = " + this.GroupID + ")");
                if (this.m_objAccess.RowCount > 0)
                {
                    Update();
                }
                else
                {
                    Insert();
                }
                base.Save(blnSaveLinked, blnForce);
            }
            if (blnSaveLinked) { SaveRelated(); }
        }

        #endregion

    }
}
