using System;
using System.Linq;
using System.Data;

namespace LANVATIA
{
    /// <summary>
    /// For Database Type "SQL" and Field "CLanvatiaCustomFieldBioStarField Class". 
    /// Last Generated: 12/14/2014 7:52:29 AM
    /// </summary>
    public class CLanvatiaCustomFieldBioStarField : CEntityBase
    {
        public enum Fields
        {
            /// <summary>
            /// None is 0 and means no field, which is why the numbering in the comments starts at
            /// 1.
            /// </summary>
            None,
            LanvatiaCustomFieldID,    // 1
            BioStarFieldID        // 2
        }

        // Instance Variables
        private int m_intLanvatiaCustomFieldID;
        private int m_intBioStarFieldID;
        private CLanvatiaCustomField m_objLanvatiaCustomField;
        private CBioStarField m_objBioStarField;

        #region Equals Method
        /// <summary>
        /// This methods returns True if the parameters are equal.
        /// </summary>
        public static bool Equals(CBioStarField left, CBioStarField right)
        {
            // Two nulls count as equal. Otherwise only BioStarFieldID is compared.
            if (left == null && right == null) return true;
            if (left == null || right == null) return false;

            return (left.BioStarFieldID == right.BioStarFieldID);
        }
        #endregion
        #region Class Properties and Child Objects

        /// <summary>
        /// this is Field [LanvatiaCustomFieldID]. This is a Primary Key for tblLanvatiaCustomFieldBioStarField
        /// </summary>
        public int LanvatiaCustomFieldID
        {
            get { return m_intLanvatiaCustomFieldID; }
        }

        /// <summary>
        /// this is Field [BioStarFieldID]. This is a Primary Key for tblLanvatiaCustomFieldBioStarField
        /// </summary>
        public int BioStarFieldID
        {
            get { return m_intBioStarFieldID; }
        }
        #endregion
        #region Constructors

        /// <summary>
        /// Base Constructor for CLanvatiaCustomFieldBioStarField. Allows for manual setting of Primary Key. After calling this constructor, you would then need to call Load to populate the object, or you may manually set required values and then call Save.
        /// </summary>
        public CLanvatiaCustomFieldBioStarField()
        {
            Initialize();
        }

        /// <summary>
        /// Constructor for CLanvatiaCustomFieldBioStarField. Accepts Required Primary Keys as parameters and automatically loads the object.
        /// </summary>
        public CLanvatiaCustomFieldBioStarField(int intLanvatiaCustomFieldID, int intBioStarFieldID)
        {
            Initialize();
            m_intLanvatiaCustomFieldID = intLanvatiaCustomFieldID;
            m_intBioStarFieldID = intBioStarFieldID;
            Load();
        }

        /// <summary>
        /// Sets all variables to their base values.
        /// </summary>
        protected void Initialize()
        {
            // A new object starts as changed, so its first Save writes it.
            m_blnValuesUpdated = true;
            ClearObjects();
        }
        #endregion
        #region Load, Insert, Update, Delete Methods

        /// <summary>
        /// Queries the Database using the Required Primary Keys to populate the object.  Cannot be used on it's own, but can be used to manually reload the object (and therefore overwrite any changes made to the object since the last object save).
        /// </summary>
        public override void Load()
        {
            m_objAccess.ExecuteSelect("SELECT * FROM tblLanvatiaCustomFieldBioStarField WHERE ([LanvatiaCustomFieldID] = " + LanvatiaCustomFieldID + ") AND ([BioStarFieldID] = " + BioStarFieldID + ")");
            // With no matching row, the keys keep their constructor values and the object stays
            // marked as changed, so a later Save inserts it.
            if (m_objAccess.RowCount > 0) { Load(m_objAccess.GetDataTable(), 0); }
            base.Load();
        }

        /// <summary>
        /// Takes a System.Data.DataTable and an index to populate the object.  Useful for subclassing.  Note that the database object will only be loaded into the class through this call, not the dependent objects.
        /// </summary>
        public override void Load(DataTable dtDataSource, int intIndex)
        {
            // An index at or beyond the row count throws instead of loading.
            if (dtDataSource.Rows.Count > intIndex)
            {
                // Initialize drops any cached foreign objects and marks the object as changed. The
                // flag is cleared again below once the row has been read.
                Initialize();
                // A null cell becomes 0. A non-null value must be a boxed int, or the cast throws
                // InvalidCastException.
                m_intLanvatiaCustomFieldID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaCustomFieldID") ?? 0);
                m_intBioStarFieldID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BioStarFieldID") ?? 0);
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Index is Out of Bounds. You cannot populate this CLanvatiaCustomFieldBioStarField with a record who's index is greater than the maximum rows in the DataTable from the Select.");                //handle error
            }
            base.Load();
        }

        /// <summary>
        /// This function performs the actual insertion of the values into the database.
        /// </summary>
        protected override void Insert()
        {
            // Both keys must be above 0. A link of (3, 0) throws instead of inserting.
            if (LanvatiaCustomFieldID > 0 && BioStarFieldID > 0)
            {
                string strQuery = "INSERT INTO tblLanvatiaCustomFieldBioStarField ([LanvatiaCustomFieldID], [BioStarFieldID]) ";

                strQuery += "VALUES (" + m_intLanvatiaCustomFieldID + ", " + m_intBioStarFieldID + ")";

                m_objAccess.ExecuteInsert(strQuery);
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CLanvatiaCustomFieldBioStarField entry with not all Primary Keys set to greater than 0.");
            }
            base.Insert();
        }

        /// <summary>
        /// This function performs the actual update of the values into the database.
        /// </summary>
        protected override void Update()
        {
            //No editable Fields. This is a Many to Many with no additional fields.
            m_blnValuesUpdated = false;
            base.Update();
        }

        /// <summary>
        /// Removes the Database Entry represented by this object from the database, then clears the values of this object, it cannot be reloaded.
        /// </summary>
        public override void Delete()
        {
            // Related records go first, then this link row.
            DeleteRelated();
            m_objAccess.ExecuteDelete("DELETE FROM tblLanvatiaCustomFieldBioStarField WHERE ([LanvatiaCustomFieldID] = " + LanvatiaCustomFieldID + ") AND ([BioStarFieldID] = " + BioStarFieldID + ")");
            base.Delete();
        }

        /// <summary>
        /// Queries the database to determine whether a record exists that matches the Primary Keys of this object to determine whether to Update or Insert.  Then performs the Insert or
        /// Update on the record. If blnSaveLinked is true, this will also save the related objects of this entity.  In most cases this function is only called by blnSaveLinked in other entities for Update calls.
        /// </summary>
        /// <param name="blnSaveLinked">If True, this will also save the related objects of this entity - Leave this as false in most situations.</param>
        public override void Save(bool blnSaveLinked, bool blnForce)
        {
            // Foreign objects are saved first. Their DataBaseSaved handlers copy the newly
            // assigned IDs into the keys and mark this link as changed, so the existence check
            // below uses the final keys.
            if (blnSaveLinked) { SaveForeign(); }
            if (m_blnValuesUpdated || blnForce)
            {
                m_objAccess.ExecuteSelect("SELECT * FROM tblLanvatiaCustomFieldBioStarField WHERE ([LanvatiaCustomFieldID] = " + LanvatiaCustomFieldID + ") AND ([BioStarFieldID] = " + BioStarFieldID + ")");
                // Both columns form the key, so an existing row needs no change and a missing one
                // is inserted.
                if (m_objAccess.RowCount > 0) { Update(); } else { Insert(); }
                base.Save(blnSaveLinked, blnForce);
            }
            if (blnSaveLinked) { SaveRelated(); }
        }
        #endregion
        #region Foreign/Dependant Objects
        /// <summary>
        /// This property is the Child or Foreign entity that represents Field [LanvatiaCustomFieldID] in the database.
        /// </summary>
        public CLanvatiaCustomField LanvatiaCustomField
        {
            get
            {
                // The cached object is replaced whenever its ID no longer matches the key. For
                // example, after the key changes from 4 to 9, the next get loads record 9.
                if (m_objLanvatiaCustomField == null || m_objLanvatiaCustomField.LanvatiaCustomFieldID != LanvatiaCustomFieldID)
                {
                    // A key of 0 or less yields a blank object instead of a database load.
                    if (LanvatiaCustomFieldID > 0) {
                        m_objLanvatiaCustomField = new CLanvatiaCustomField(LanvatiaCustomFieldID); 
                    }
                    else { 
                        m_objLanvatiaCustomField = new CLanvatiaCustomField(); 
                    }
                    // These handlers keep the key in step with the foreign object: a select or
                    // save copies its ID, and a delete sets the key to 0.
                    m_objLanvatiaCustomField.DataBaseSelected +=new DataBaseEventHandler(m_objLanvatiaCustomField_DataBaseCommit);
                    m_objLanvatiaCustomField.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaCustomField_Delete);
                    m_objLanvatiaCustomField.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaCustomField_DataBaseCommit);
                }
                return m_objLanvatiaCustomField;
            }
            set
            {
                // A null value throws here. Assigning marks the link as changed, so the next Save
                // writes it.
                m_intLanvatiaCustomFieldID = value.LanvatiaCustomFieldID;
                m_blnValuesUpdated = true;
                m_objLanvatiaCustomField = value;
                m_objLanvatiaCustomField.DataBaseSelected +=new DataBaseEventHandler(m_objLanvatiaCustomField_DataBaseCommit);
                m_objLanvatiaCustomField.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaCustomField_Delete);
                m_objLanvatiaCustomField.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaCustomField_DataBaseCommit);
            }
        }


        /// <summary>
        /// This property is the Child or Foreign entity that represents Field [BioStarFieldID] in the database.
        /// </summary>
        public CBioStarField BioStarField
        {
            get
            {
                if (m_objBioStarField == null || m_objBioStarField.BioStarFieldID != BioStarFieldID)
                {
                    if (BioStarFieldID > 0) {
                        m_objBioStarField = new CBioStarField(BioStarFieldID); 
                    }
                    else { 
                        m_objBioStarField = new CBioStarField(); 
                    }
                    m_objBioStarField.DataBaseSelected +=new DataBaseEventHandler(m_objBioStarField_DataBaseCommit);
                    m_objBioStarField.DataBaseDeleted += new DataBaseEventHandler(m_objBioStarField_Delete);
                    m_objBioStarField.DataBaseSaved += new DataBaseEventHandler(m_objBioStarField_DataBaseCommit);
                }
                return m_objBioStarField;
            }
            set
            {
                // Copies the ID first, so the getter keeps this object while its ID matches.
                m_intBioStarFieldID = value.BioStarFieldID;
                m_blnValuesUpdated = true;
                m_objBioStarField = value;
                m_objBioStarField.DataBaseSelected +=new DataBaseEventHandler(m_objBioStarField_DataBaseCommit);
                m_objBioStarField.DataBaseDeleted += new DataBaseEventHandler(m_objBioStarField_Delete);
                m_objBioStarField.DataBaseSaved += new DataBaseEventHandler(m_objBioStarField_DataBaseCommit);
            }
        }


        /// <summary>
        /// Clears the Signed and Unsigned objects in the case that the Database properties of the object should change.  This allows the properties to remain valid, because otherwise the client would need access to the Database structure to import new classes.  This is considered a Failsafe clear.
        /// </summary>
        public override void ClearObjects()
        {
            m_objLanvatiaCustomField = null;
            m_objBioStarField = null;
            base.ClearObjects();
        }
        /// <summary>
        /// This function runs through the Update/Insert routines on all Child/Foreign Entities of this entity.
        /// </summary>
        public override void SaveForeign()
        {
            // Only objects already fetched or assigned are saved. Unloaded foreign entities are
            // left alone.
            if (m_objLanvatiaCustomField != null) { m_objLanvatiaCustomField.Save(); }
            if (m_objBioStarField != null) { m_objBioStarField.Save(); }
        }
        private void m_objLanvatiaCustomField_DataBaseCommit()
        {
            m_intLanvatiaCustomFieldID = m_objLanvatiaCustomField.LanvatiaCustomFieldID;
            m_blnValuesUpdated = true;
        }
        private void m_objLanvatiaCustomField_Delete()
        {
            // A key of 0 makes a later Insert throw until a new custom field is linked.
            m_intLanvatiaCustomFieldID = 0;
            m_blnValuesUpdated = true;
        }

        private void m_objBioStarField_DataBaseCommit()
        {
            m_intBioStarFieldID = m_objBioStarField.BioStarFieldID;
            m_blnValuesUpdated = true;
        }
        private void m_objBioStarField_Delete()
        {
            m_intBioStarFieldID = 0;
            m_blnValuesUpdated = true;
        }
        #endregion
    }
}
