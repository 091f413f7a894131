/*
 * Keeps one row of tblLanvatiaCustomFieldVIPColumn in memory and writes it back through the
 * inherited m_objAccess with SQL built by hand. The three link IDs are the row's real data. The
 * matching objects are fetched lazily from those IDs and cached, and handlers on each cached
 * object copy its ID back here when it is selected, saved or deleted. Setters and handlers raise
 * m_blnValuesUpdated, and Load, Insert and Update clear it. Save reads that flag to decide whether
 * to write, and runs SaveForeign, then an Update or an Insert chosen by probing for the row, then
 * SaveRelated.
 */
namespace LANVATIA
{
    using System;
    using System.Data;

    /// <summary>
    /// Link row in tblLanvatiaCustomFieldVIPColumn, keyed by its own ID. It ties a custom field to
    /// a VIP column of a VIP payroll company, and all three link IDs are written through
    /// GetForeignKeyString.
    /// </summary>
    public class CLanvatiaCustomFieldVIPColumn : CEntityBase
    {
        /// <summary>
        /// Row key. It has no setter. Only the ID constructor, Load(DataTable, int) and Insert
        /// assign it, and Initialize leaves it untouched.
        /// </summary>
        private int m_intLanvatiaCustomFieldVIPColumnID;
        private int m_intVIPPayrolCompanyID;
        private int m_intVIPColumnID;
        private int m_intLanvatiaCustomFieldID;
        /// <summary>
        /// Cached linked objects stay null until they are first read through their properties or
        /// assigned. ClearObjects drops them, so the next read rebuilds them from the link IDs.
        /// </summary>
        private CVIPPayrolCompany m_objVIPPayrolCompany;
        private CVIPColumn m_objVIPColumn;
        private CLanvatiaCustomField m_objLanvatiaCustomField;

        public int LanvatiaCustomFieldVIPColumnID
        {
            get
            {
                return this.m_intLanvatiaCustomFieldVIPColumnID;
            }
        }

        public int VIPPayrolCompanyID
        {
            get
            {
                return this.m_intVIPPayrolCompanyID;
            }
            set
            {
                // A change marks the row dirty so that an unforced Save writes it. The cached
                // VIPPayrolCompany is not cleared here; its getter sees the ID mismatch and
                // reloads it.
                this.m_intVIPPayrolCompanyID = value;
                this.m_blnValuesUpdated = true;
            }
        }

        public int VIPColumnID
        {
            get
            {
                return this.m_intVIPColumnID;
            }
            set
            {
                this.m_intVIPColumnID = value;
                this.m_blnValuesUpdated = true;
            }
        }

        public int LanvatiaCustomFieldID
        {
            get
            {
                return this.m_intLanvatiaCustomFieldID;
            }
            set
            {
                this.m_intLanvatiaCustomFieldID = value;
                this.m_blnValuesUpdated = true;
            }
        }

        public CLanvatiaCustomFieldVIPColumn()
        {
            this.Initialize();
        }

        /// <summary>
        /// Loads an existing row by its key. If no row has that key, the fields keep their defaults
        /// and the dirty flag stays set from Initialize, so a later Save inserts under this key.
        /// For example, new CLanvatiaCustomFieldVIPColumn(42) with no row 42: Save finds no row,
        /// skips GetNextAvailableID because the key is 42, and inserts row 42.
        /// </summary>
        public CLanvatiaCustomFieldVIPColumn(int intLanvatiaCustomFieldVIPColumnID)
        {
            this.Initialize();
            this.m_intLanvatiaCustomFieldVIPColumnID = intLanvatiaCustomFieldVIPColumnID;
            this.Load();
        }

        protected void Initialize()
        {
            // Resets the link IDs to 0 and marks the object dirty, so a freshly built object is
            // written on its first Save. The key is left alone, which is why the ID constructor
            // sets it after this call.
            this.m_intVIPPayrolCompanyID = 0;
            this.m_intVIPColumnID = 0;
            this.m_intLanvatiaCustomFieldID = 0;
            this.m_blnValuesUpdated = true;

            this.ClearObjects();
        }


        public override void Load()
        {
            // The key is placed directly into the SQL text, and only the first returned row is
            // used.
            this.m_objAccess.ExecuteSelect("SELECT * FROM tblLanvatiaCustomFieldVIPColumn WHERE ([LanvatiaCustomFieldVIPColumnID] = " + this.LanvatiaCustomFieldVIPColumnID + ")");
            if (this.m_objAccess.RowCount > 0)
            {
                this.Load(this.m_objAccess.GetDataTable(), 0);
            }
            base.Load();
        }

        public override void Load(DataTable dtDataSource, int intIndex)
        {
            // intIndex must be below the row count. With 3 rows, indexes 0 to 2 load and index 3
            // throws.
            if (dtDataSource.Rows.Count > intIndex)
            {
                // Initialize runs first so that cached linked objects from a previous row are
                // dropped before the new IDs arrive.
                this.Initialize();
                // A null cell reads as 0. A non-null cell must hold a boxed int, or the cast
                // throws InvalidCastException.
                this.m_intLanvatiaCustomFieldVIPColumnID = (int) (this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaCustomFieldVIPColumnID") ?? 0);
                this.m_intVIPPayrolCompanyID = (int)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "VIPPayrolCompanyID") ?? 0);
                this.m_intVIPColumnID = (int)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "VIPColumnID") ?? 0);
                this.m_intLanvatiaCustomFieldID = (int)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaCustomFieldID") ?? 0);
                // The values now match the database, so an unforced Save does nothing until
                // something changes.
                this.m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Index is Out of Bounds. You cannot populate this CLanvatiaCustomFieldVIPColumn with a record who's index is greater than the maximum rows in the DataTable from the Select.");
            }
            base.Load();
        }

        protected override void Insert()
        {
            // An unsaved object (key 0) takes the next ID from GetNextAvailableID. A key set by
            // the ID constructor is kept.
            if (this.LanvatiaCustomFieldVIPColumnID == 0)
            {
                this.m_intLanvatiaCustomFieldVIPColumnID = this.m_objAccess.GetNextAvailableID("tblLanvatiaCustomFieldVIPColumn");
            }

            // If the key is still not above 0 here, for example a negative key from the
            // constructor or a non-positive result from GetNextAvailableID, the exception below is
            // thrown and nothing is inserted.
            if (this.LanvatiaCustomFieldVIPColumnID > 0)
            {
                string strSQL = "INSERT INTO tblLanvatiaCustomFieldVIPColumn ([LanvatiaCustomFieldVIPColumnID], [VIPPayrolCompanyID], [VIPColumnID], [LanvatiaCustomFieldID]) ";
                strSQL += "VALUES (" +this.m_intLanvatiaCustomFieldVIPColumnID + ", " + this.m_objAccess.GetForeignKeyString(this.m_intVIPPayrolCompanyID) + ", " + this.m_objAccess.GetForeignKeyString(this.m_intVIPColumnID) + ", " + this.m_objAccess.GetForeignKeyString(this.m_intLanvatiaCustomFieldID) + ")";

                this.m_objAccess.ExecuteInsert(strSQL);
                this.m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CLanvatiaCustomFieldVIPColumn entry with not all Primary Keys set to greater than 0.");
            }
            base.Insert();
        }

        protected override void Update()
        {
            // Rewrites all three link columns at once for the row with this key, whether or not
            // each one changed.
            string strSQL = "UPDATE tblLanvatiaCustomFieldVIPColumn SET [VIPPayrolCompanyID] = " + this.m_objAccess.GetForeignKeyString(this.m_intVIPPayrolCompanyID) + ", [VIPColumnID] = " + this.m_objAccess.GetForeignKeyString(this.m_intVIPColumnID) + ", [LanvatiaCustomFieldID] = " + this.m_objAccess.GetForeignKeyString(this.m_intLanvatiaCustomFieldID) + " WHERE ([LanvatiaCustomFieldVIPColumnID] = " + this.LanvatiaCustomFieldVIPColumnID + ")";
            this.m_objAccess.ExecuteUpdate(strSQL);
            this.m_blnValuesUpdated = false;
            base.Update();
        }

        public override void Delete()
        {
            // DeleteRelated runs before this row's own DELETE statement. The in-memory fields are
            // left as they were.
            this.DeleteRelated();
            this.m_objAccess.ExecuteDelete("DELETE FROM tblLanvatiaCustomFieldVIPColumn WHERE ([LanvatiaCustomFieldVIPColumnID] = " + this.LanvatiaCustomFieldVIPColumnID + ")");
            base.Delete();
        }

        public override void Save(bool blnSaveLinked, bool blnForce)
        {
            // Linked objects are saved first. If one raises DataBaseSaved, its handler copies its
            // ID into the matching link field and marks this row dirty, so the write below carries
            // that ID.
            if (blnSaveLinked)
            {
                this.SaveForeign();
            }

            // blnForce writes the row even when nothing has changed since the last load or write.
            if (this.m_blnValuesUpdated || blnForce)
            {
                // Whether the row exists decides between UPDATE and INSERT. A key that is already
                // in the table updates that row, and any other key inserts a new one.
                this.m_objAccess.ExecuteSelect("SELECT * FROM tblLanvatiaCustomFieldVIPColumn WHERE ([LanvatiaCustomFieldVIPColumnID] = " + this.LanvatiaCustomFieldVIPColumnID+ ")");
                if (this.m_objAccess.RowCount > 0)
                {
                    this.Update();
                }
                else
                {
                    this.Insert();
                }

                base.Save(blnSaveLinked, blnForce);
            }

            if (blnSaveLinked)
            {
                // Related objects are saved last, after this row has its key.
                this.SaveRelated();
            }
        }

        public CVIPPayrolCompany VIPPayrolCompany
        {
            get
            {
                // A new object is built when none is cached or when the cached object's ID no
                // longer matches VIPPayrolCompanyID. For example, after the ID setter changes the
                // link from 5 to 7, the next read loads company 7.
                if ((m_objVIPPayrolCompany == null) || (m_objVIPPayrolCompany.VIPPayrolCompanyID != VIPPayrolCompanyID))
                {
                    // An ID of 0 or less gives an empty, unsaved object instead of a database
                    // load.
                    if (VIPPayrolCompanyID > 0)
                    {
                        m_objVIPPayrolCompany = new CVIPPayrolCompany(VIPPayrolCompanyID);
                    }
                    else
                    {
                        m_objVIPPayrolCompany = new CVIPPayrolCompany();
                    }

                    // Selected and Saved both go to the commit handler, which copies the object's
                    // ID back into the link. Deleted sets the link to 0.
                    m_objVIPPayrolCompany.DataBaseSelected += new DataBaseEventHandler(m_objVIPPayrolCompany_DataBaseCommit);
                    m_objVIPPayrolCompany.DataBaseDeleted += new DataBaseEventHandler(m_objVIPPayrolCompany_Delete);
                    m_objVIPPayrolCompany.DataBaseSaved += new DataBaseEventHandler(m_objVIPPayrolCompany_DataBaseCommit);
                }

                return m_objVIPPayrolCompany;
            }
            set
            {
                // A null value throws NullReferenceException here before anything changes. The
                // link takes the assigned object's current ID, so an unsaved object with ID 0
                // leaves the link at 0 until its save handler copies the new ID.
                m_intVIPPayrolCompanyID = value.VIPPayrolCompanyID;
                m_blnValuesUpdated = true;
                m_objVIPPayrolCompany = value;
                m_objVIPPayrolCompany.DataBaseSelected += new DataBaseEventHandler(m_objVIPPayrolCompany_DataBaseCommit);
                m_objVIPPayrolCompany.DataBaseDeleted += new DataBaseEventHandler(m_objVIPPayrolCompany_Delete);
                m_objVIPPayrolCompany.DataBaseSaved += new DataBaseEventHandler(m_objVIPPayrolCompany_DataBaseCommit);
            }
        }
        public CVIPColumn VIPColumn
        {
            get
            {
                // Same rule as VIPPayrolCompany, for VIPColumnID.
                if ((m_objVIPColumn == null) || (m_objVIPColumn.VIPColumnID != VIPColumnID))
                {
                    if (VIPColumnID > 0)
                    {
                        m_objVIPColumn = new CVIPColumn(VIPColumnID);
                    }
                    else
                    {
                        m_objVIPColumn = new CVIPColumn();
                    }

                    m_objVIPColumn.DataBaseSelected += new DataBaseEventHandler(m_objVIPColumn_DataBaseCommit);
                    m_objVIPColumn.DataBaseDeleted += new DataBaseEventHandler(m_objVIPColumn_Delete);
                    m_objVIPColumn.DataBaseSaved += new DataBaseEventHandler(m_objVIPColumn_DataBaseCommit);
                }

                return m_objVIPColumn;
            }
            set
            {
                // As in the VIPPayrolCompany setter, the link ID comes from the object and the row
                // is marked dirty.
                m_intVIPColumnID = value.VIPColumnID;
                m_blnValuesUpdated = true;
                m_objVIPColumn = value;
                m_objVIPColumn.DataBaseSelected += new DataBaseEventHandler(m_objVIPColumn_DataBaseCommit);
                m_objVIPColumn.DataBaseDeleted += new DataBaseEventHandler(m_objVIPColumn_Delete);
                m_objVIPColumn.DataBaseSaved += new DataBaseEventHandler(m_objVIPColumn_DataBaseCommit);
            }
        }
        public CLanvatiaCustomField LanvatiaCustomField
        {
            get
            {
                // Same rule as VIPPayrolCompany, for LanvatiaCustomFieldID.
                if ((m_objLanvatiaCustomField == null) || (m_objLanvatiaCustomField.LanvatiaCustomFieldID != LanvatiaCustomFieldID))
                {
                    if (LanvatiaCustomFieldID > 0)
                    {
                        m_objLanvatiaCustomField = new CLanvatiaCustomField(LanvatiaCustomFieldID);
                    }
                    else
                    {
                        m_objLanvatiaCustomField = new CLanvatiaCustomField();
                    }

                    m_objLanvatiaCustomField.DataBaseSelected += new DataBaseEventHandler(m_objLanvatiaCustomField_DataBaseCommit);
                    m_objLanvatiaCustomField.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaCustomField_Delete);
                    m_objLanvatiaCustomField.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaCustomField_DataBaseCommit);
                }

                return m_objLanvatiaCustomField;
            }
            set
            {
                m_intLanvatiaCustomFieldID = value.LanvatiaCustomFieldID;
                m_blnValuesUpdated = true;
                m_objLanvatiaCustomField = value;
                m_objLanvatiaCustomField.DataBaseSelected += new DataBaseEventHandler(m_objLanvatiaCustomField_DataBaseCommit);
                m_objLanvatiaCustomField.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaCustomField_Delete);
                m_objLanvatiaCustomField.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaCustomField_DataBaseCommit);
            }
        }
        public override void ClearObjects()
        {
            // Only the cached objects are dropped. The link IDs are kept, so the getters rebuild
            // the objects from those IDs on the next read.
            m_objVIPPayrolCompany = null;
            m_objVIPColumn = null;
            m_objLanvatiaCustomField = null;

            base.ClearObjects();
        }

        public override void SaveForeign()
        {
            // Only objects that were already fetched or assigned are saved. A link that was never
            // read through its property is not loaded here.
            if (m_objVIPPayrolCompany != null)
            {
                m_objVIPPayrolCompany.Save();
            }
            if (m_objVIPColumn != null)
            {
                m_objVIPColumn.Save();
            }
            if (m_objLanvatiaCustomField != null)
            {
                m_objLanvatiaCustomField.Save();
            }
        }

        private void m_objVIPPayrolCompany_DataBaseCommit()
        {
            // Copies the linked object's current ID and marks this row dirty so the next write
            // includes the link.
            m_intVIPPayrolCompanyID = m_objVIPPayrolCompany.VIPPayrolCompanyID;
            m_blnValuesUpdated = true;
        }

        private void m_objVIPPayrolCompany_Delete()
        {
            // When the linked object is deleted, the link is cleared to 0 and marked dirty, so the
            // next Save writes the cleared link.
            m_intVIPPayrolCompanyID = 0;
            m_blnValuesUpdated = true;
        }

        private void m_objVIPColumn_DataBaseCommit()
        {
            m_intVIPColumnID = m_objVIPColumn.VIPColumnID;
            m_blnValuesUpdated = true;
        }

        private void m_objVIPColumn_Delete()
        {
            m_intVIPColumnID = 0;
            m_blnValuesUpdated = true;
        }

        private void m_objLanvatiaCustomField_DataBaseCommit()
        {
            m_intLanvatiaCustomFieldID = m_objLanvatiaCustomField.LanvatiaCustomFieldID;
            m_blnValuesUpdated = true;
        }

        private void m_objLanvatiaCustomField_Delete()
        {
            m_intLanvatiaCustomFieldID = 0;
            m_blnValuesUpdated = true;
        }

        /// <summary>
        /// Member names match the table's column names in column order, and None = 0 means no
        /// field.
        /// </summary>
        public enum Fields
        {
            None = 0,
            LanvatiaCustomFieldVIPColumnID = 1,
            VIPPayrolCompanyID = 2,
            VIPColumnID = 3,
            LanvatiaCustomFieldID = 4
        }
    }
}
