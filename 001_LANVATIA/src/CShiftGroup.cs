/*
 * Represents one row of tblShiftGroup, identified by the pair ShiftID and GroupID and carrying an
 * isEnabled flag. The Shift and Group properties create or accept linked CShift and CGroup objects
 * and subscribe to their database events. After such an object is selected or saved, its ID is
 * copied into the matching key field; after it is deleted, that key field is set to 0. Load reads
 * the row by that key. Save optionally saves the linked objects first, then checks whether the row
 * exists to choose Update or Insert, and then saves related data. m_blnValuesUpdated is the dirty
 * flag: setters raise it, and a load, insert or update clears it.
 */
using System;
using System.Data;

namespace LANVATIA
{
    public class CShiftGroup : CEntityBase
    {
        #region "Member Data"

        /// <summary>
        /// Cached linked objects; they stay null until the Shift or Group property is read or
        /// assigned, and ClearObjects resets them.
        /// </summary>
        CShift m_objShift;
        CGroup m_objGroup;

        /// <summary>
        /// Composite key parts, with no public setter; they change only through the constructor,
        /// Load, the Shift and Group setters, or the linked-object event handlers below.
        /// </summary>
        int m_intShiftID;
        int m_intGroupID;

	    bool m_blnisEnabled;

	    #endregion 

        #region "Property Methods"

        public CShift Shift
        {
            get 
            {
                // The cached shift is rebuilt when there is none or its ID no longer matches the
                // key, for example after Load switched this record to another ShiftID.
                if (m_objShift == null || m_objShift.ShiftID != this.ShiftID)
                {
                    // A positive ID loads the existing shift; 0 or less gives a new, empty CShift.
                    if (this.ShiftID > 0)
                    {
                        m_objShift = new CShift(this.ShiftID);
                    }
                    else
                    {
                        m_objShift = new CShift();
                    }

                    // Both selection and saving route to the commit handler, so saving a new shift
                    // writes its new ShiftID back into this record's key.
                    m_objShift.DataBaseSelected += new DataBaseEventHandler(m_objShift_DataBaseCommit);
                    m_objShift.DataBaseDeleted += new DataBaseEventHandler(m_objShift_Delete);
                    m_objShift.DataBaseSaved += new DataBaseEventHandler(m_objShift_DataBaseCommit);
                }
                return m_objShift; 
            }
            set 
            { 
                // Assigning a shift takes its ID at once and marks this record dirty, even if the
                // shift has not been saved yet.
                m_intShiftID = value.ShiftID;
                m_blnValuesUpdated = true;
                m_objShift = value;
                m_objShift.DataBaseSelected += new DataBaseEventHandler(m_objShift_DataBaseCommit);
                m_objShift.DataBaseDeleted += new DataBaseEventHandler(m_objShift_Delete);
                m_objShift.DataBaseSaved += new DataBaseEventHandler(m_objShift_DataBaseCommit);
            }
        }

        public CGroup Group
        {
            get 
            {
                // Same rebuild rule as Shift, driven by GroupID.
                if (m_objGroup == null || m_objGroup.GroupID != this.GroupID)
                {
                    if (this.GroupID > 0)
                    {
                        m_objGroup = new CGroup(this.GroupID);
                    }
                    else
                    {
                        m_objGroup = new CGroup();
                    }

                    m_objGroup.DataBaseSelected += new DataBaseEventHandler(m_objGroup_DataBaseCommit);
                    m_objGroup.DataBaseDeleted += new DataBaseEventHandler(m_objGroup_Delete);
                    m_objGroup.DataBaseSaved += new DataBaseEventHandler(m_objGroup_DataBaseCommit);
                }
                return m_objGroup; 
            }
            set 
            { 
                m_intGroupID = value.GroupID;
                m_blnValuesUpdated = true;
                m_objGroup = value;
                m_objGroup.DataBaseSelected += new DataBaseEventHandler(m_objGroup_DataBaseCommit);
                m_objGroup.DataBaseDeleted += new DataBaseEventHandler(m_objGroup_Delete);
                m_objGroup.DataBaseSaved += new DataBaseEventHandler(m_objGroup_DataBaseCommit);
            }
        }

        #endregion

        #region "Helper Methods"

        /// <summary>
        /// Dropping the cached links makes the next property access build them again from the
        /// current key.
        /// </summary>
        public override void ClearObjects()
        {
            m_objShift = null;
            m_objGroup = null;

            base.ClearObjects();
        }

        /// <summary>
        /// Only links that were created or assigned are saved; a link never touched stays null and
        /// is skipped.
        /// </summary>
        public override void SaveForeign()
        {
            if (m_objShift != null)
            {
                m_objShift.Save();
            }

            if (m_objGroup != null)
            {
                m_objGroup.Save();
            }
        }

        /// <summary>
        /// Runs after the linked shift is selected or saved, so the key follows the shift's current
        /// ID.
        /// </summary>
        void m_objShift_DataBaseCommit()
        {
            m_intShiftID = m_objShift.ShiftID;
            m_blnValuesUpdated = true;
        }

        /// <summary>
        /// After the linked shift is deleted, ShiftID becomes 0, so Insert throws until a valid
        /// shift is set again.
        /// </summary>
        void m_objShift_Delete()
        {
            m_intShiftID = 0;
            m_blnValuesUpdated = true;
        }

        void m_objGroup_DataBaseCommit()
        {
            m_intGroupID = m_objGroup.GroupID;
            m_blnValuesUpdated = true;
        }

        void m_objGroup_Delete()
        {
            m_intGroupID = 0;
            m_blnValuesUpdated = true;
        }

        #endregion

        #region "Public Methods"

		public int ShiftID
	    {
		    get
		    {
			    return m_intShiftID;
		    }
	    }

	    public int GroupID
	    {
		    get
		    {
			    return m_intGroupID;
		    }
	    }

	    public bool isEnabled
	    {
		    get
		    {
			    return m_blnisEnabled;
		    }
		    set
		    {
			    m_blnisEnabled = value;
                m_blnValuesUpdated = true;
		    }
	    }

        /// <summary>
        /// Member names match the column names; CShiftGroupList turns them into text for WHERE and
        /// ORDER BY clauses, and None means no ordering.
        /// </summary>
        public enum Fields
        {
            None,
            ShiftID,
            GroupID,
            isEnabled
        };

        #endregion

        #region "Constructors"

        public CShiftGroup()
        {
            Initialize();
        }

        /// <summary>
        /// Looks up the row for the given key; if none exists, fields keep the defaults from
        /// Initialize and the record stays dirty, so a later Save inserts it.
        /// </summary>
        public CShiftGroup(int intShiftID, int intGroupID)
        { 
            Initialize();

            m_intShiftID = intShiftID;
            m_intGroupID = intGroupID;

            Load();
	    }

        /// <summary>
        /// Resets isEnabled to false, marks the record dirty and drops the cached links.
        /// </summary>
        protected void Initialize()
        {
            m_blnisEnabled = false;
            m_blnValuesUpdated = true;

            ClearObjects();
        }

        #endregion
        #region "Data Base Methods"

        public override void Load()
        {
            // Queries by the composite key and loads only the first returned row.
            m_objAccess.ExecuteSelect("SELECT * FROM tblShiftGroup WHERE ([ShiftID] = " + ShiftID + ") AND ([GroupID] = " + GroupID + ")");
            if (m_objAccess.RowCount > 0)
            {
                Load(m_objAccess.GetDataTable(), 0);
            }

            base.Load();
        }

        public override void Load(DataTable dtDataSource, int intIndex)
        {
            // The index must be below the row count; for a table with 3 rows, index 3 throws.
            if (dtDataSource.Rows.Count > intIndex)
            {

                // Resetting first clears links cached for a previous key before the new values are
                // read.
                Initialize();

                // A null cell falls back to 0 through the ?? operator.
                this.m_intShiftID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ShiftID") ?? 0);
                this.m_intGroupID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "GroupID") ?? 0);
                
                this.m_blnisEnabled = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "isEnabled") ?? false);

                // A freshly loaded record matches the database, so it is marked clean.
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Index is Out of Bounds. You cannot populate this CShiftGroup with a record who's index is greater than the maximum rows in the DataTable from the Select.");
            }

            base.Load();
        }

        protected override void Insert()
        {
            // Both key parts must be positive; ShiftID 3 with GroupID 0 throws instead of
            // inserting.
            if (this.ShiftID > 0 && this.GroupID > 0)
            {
                string strSQL = "INSERT INTO tblShiftGroup ([ShiftID], [GroupID], [isEnabled]) ";
                strSQL += "VALUES (" + this.m_intShiftID + ", " + this.m_intGroupID + ", " + CAccess.GetBooleanString(this.m_blnisEnabled) + ")";
                m_objAccess.ExecuteInsert(strSQL);
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CShiftGroup entry with not all Primary Keys set to greater than 0.");
            }

            base.Insert();
        }

        protected override void Update()
        {
            // Only isEnabled is written; the key pair selects the row, so a changed key points the
            // update at a different row.
            string strSQL = "UPDATE tblShiftGroup SET [isEnabled] = " + CAccess.GetBooleanString(this.m_blnisEnabled) + " WHERE ([ShiftID] = " + ShiftID + ") AND ([GroupID] = " + GroupID + ")";
            m_objAccess.ExecuteUpdate(strSQL);
            m_blnValuesUpdated = false;

            base.Update();
        }

        /// <summary>
        /// Related data is removed before this record's own row.
        /// </summary>
        public override void Delete()
        {
		   DeleteRelated();
           m_objAccess.ExecuteDelete("DELETE FROM tblShiftGroup WHERE ([ShiftID] = " + ShiftID + ") AND ([GroupID] = " + GroupID + ")");

            base.Delete();
        }

        #endregion

        /// <summary>
        /// Steps run in order: linked objects, then this row, then related data. blnForce writes
        /// even when nothing changed. The existence check picks Update or Insert, and base.Save
        /// runs only when a write happened.
        /// </summary>
        public override void Save(bool blnSaveLinked, bool blnForce)
        {
            if (blnSaveLinked == true)
            {
                SaveForeign();
            }

            if (m_blnValuesUpdated || blnForce)
            {
                m_objAccess.ExecuteSelect("SELECT * FROM tblShiftGroup WHERE ([ShiftID] = " + ShiftID + ") AND ([GroupID] = " + GroupID + ")");
                if (m_objAccess.RowCount > 0)
                {
                    Update();
                }
                else
                {
                    Insert();
                }
                base.Save(blnSaveLinked, blnForce);
            }

            if (blnSaveLinked == true)
            {
                SaveRelated();
            }
        }

	}
}
