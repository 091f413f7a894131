/*
 * Keeps one row of tblLanvatiaDepartment in memory and writes it back through m_objAccess with SQL
 * built by hand, using the same Load, Save, Insert, Update and Delete steps as the other entity
 * classes. A department can point to a parent department, which is loaded lazily from
 * ParentLanvatiaDepartmentID and kept in step by event handlers. It also exposes five related
 * lists, each queried once by this department's ID and cached until ClearObjects runs. Its group
 * allocation comes from the shared list in g_GlobalData; if none exists, one is created and saved
 * there on first use. Equality depends only on the ID, and ToString returns the display name.
 */
namespace LANVATIA
{
    using LANVATIA.Class.Global;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Linq;

    /// <summary>
    /// Department mapped to tblLanvatiaDepartment. Setters store text as given. Getters pass it
    /// through ENCD.Decode, and Insert and Update pass it through ENCD.Encode.
    /// </summary>
    public class CLanvatiaDepartment : CEntityBase
    {
        /// <summary>
        /// Refilled from the shared list on every read of GroupAllocation.
        /// </summary>
        private CGroupAllocation m_GroupAllocation;
        /// <summary>
        /// Row key. Only the ID constructor, Load(DataTable, int) and Insert assign it.
        /// </summary>
        private int m_intLanvatiaDepartmentID;
        /// <summary>
        /// The text fields hold whatever the setter or Load put there, and Insert and Update encode
        /// them on the way to the database.
        /// </summary>
        private string m_strClockSystemID;
        private int m_intParentLanvatiaDepartmentID;
        private string m_strName;
        private string m_strDisplayName;
        private string m_strField1;
        private string m_strField2;
        private string m_strField3;
        private string m_strField4;
        private string m_strLogoName;
        /// <summary>
        /// Lazy caches for the parent object and for the lists of rows that refer to this
        /// department. ClearObjects sets them all to null.
        /// </summary>
        private CLanvatiaDepartment m_objParentLanvatiaDepartment;
        private CExportBatchLanvatiaDepartmentList m_objExportBatchLanvatiaDepartments;
        private CGroupAllocationList m_objGroupAllocations;
        private CLanvatiaDepartmentList m_objParentLanvatiaDepartments;
        private CLanvatiaDepartmentLanvatiaEmployeeList m_objLanvatiaDepartmentLanvatiaEmployees;
        private CLanvatiaUserLanvatiaDepartmentList m_objLanvatiaUserLanvatiaDepartments;

        public override string ToString()
        {
            // Returns the decoded DisplayName, so anything that formats a department with ToString
            // shows that name.
            return this.DisplayName;
        }

        /// <summary>
        /// Equality uses LanvatiaDepartmentID alone, so two unsaved departments (ID 0) compare
        /// equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((obj is CLanvatiaDepartment) && (this.LanvatiaDepartmentID == (obj as CLanvatiaDepartment).LanvatiaDepartmentID));
        }

        /// <summary>
        /// Two nulls are equal, a single null is not, and otherwise only the IDs are compared.
        /// Because the parameters are typed as departments, a call with two CLanvatiaDepartment
        /// arguments binds to this method rather than to object.Equals(object, object).
        /// </summary>
        public static bool Equals(CLanvatiaDepartment left, CLanvatiaDepartment right)
        {
            if ((left == null) && (right == null))
            {
                return true;
            }
            if ((left == null) || (right == null))
            {
                return false;
            }
            return (left.LanvatiaDepartmentID == right.LanvatiaDepartmentID);
        }

        public CGroupAllocation GroupAllocation
        {
            get
            {
                // Each read searches the shared list again by this department's ID and overwrites
                // the cached field with the result, so the lookup decides what is returned.
                this.m_GroupAllocation =
                    g_GlobalData.GroupAllocationList.FirstOrDefault(x => x.LanvatiaDepartmentID == LanvatiaDepartmentID);
                // If there is no match, a new allocation carrying this ID is saved at once and
                // added to the shared list, so later reads find it instead of creating another.
                // For an unsaved department, both the search and the new allocation use ID 0.
                if (m_GroupAllocation == null)
                {
                    m_GroupAllocation = new CGroupAllocation();
                    m_GroupAllocation.LanvatiaDepartmentID = LanvatiaDepartmentID;
                    m_GroupAllocation.Save();
                    g_GlobalData.GroupAllocationList.Add(m_GroupAllocation);
                }
                // The back-reference is set on every read, so the returned allocation points at
                // this object.
                this.m_GroupAllocation.LanvatiaDepartment = this;
                return this.m_GroupAllocation;
            }
            set
            {
                 this.m_GroupAllocation = value;
            }
        }

        public Image GetLogo()
        {
            // Returns null when the shared data has no bytes for LogoName. Otherwise the bytes are
            // converted to an Image.
            byte[] imgByte = g_GlobalData.GetLogoByteArray(LogoName);
            if (imgByte != null)
            {
                return g_GlobalData.ConvertByteToImage(imgByte);
            }
            else
            {
                return null;
            }
        }

        public CLanvatiaDepartment ParentLanvatiaDepartment
        {
            get
            {
                // The cached parent is replaced whenever its ID no longer matches
                // ParentLanvatiaDepartmentID.
                if ((m_objParentLanvatiaDepartment == null) || (m_objParentLanvatiaDepartment.LanvatiaDepartmentID != ParentLanvatiaDepartmentID))
                {
                    // A parent ID of 0 or less yields an empty department that is not loaded from
                    // the database.
                    if (ParentLanvatiaDepartmentID > 0)
                    {
                        m_objParentLanvatiaDepartment = new CLanvatiaDepartment(ParentLanvatiaDepartmentID);
                    }
                    else
                    {
                        m_objParentLanvatiaDepartment = new CLanvatiaDepartment();
                        // Initialize left this placeholder marked dirty. Clearing the flag makes
                        // Save(bool, bool) skip it unless forced, so an unforced save does not
                        // insert an empty parent row.
                        m_objParentLanvatiaDepartment.m_blnValuesUpdated = false;
                    }

                    // Selected and Saved both go to the commit handler, which copies the parent's
                    // ID into ParentLanvatiaDepartmentID. Deleted sets that link to 0.
                    m_objParentLanvatiaDepartment.DataBaseSelected += new DataBaseEventHandler(m_objParentLanvatiaDepartment_DataBaseCommit);
                    m_objParentLanvatiaDepartment.DataBaseDeleted += new DataBaseEventHandler(m_objParentLanvatiaDepartment_Delete);
                    m_objParentLanvatiaDepartment.DataBaseSaved += new DataBaseEventHandler(m_objParentLanvatiaDepartment_DataBaseCommit);
                }

                return m_objParentLanvatiaDepartment;
            }
            set
            {
                // A null value throws NullReferenceException before anything changes. The link
                // takes the parent's current ID, so an unsaved parent with ID 0 leaves the link at
                // 0.
                m_intParentLanvatiaDepartmentID = value.LanvatiaDepartmentID;
                m_blnValuesUpdated = true;
                m_objParentLanvatiaDepartment = value;
            }
        }

        public CExportBatchLanvatiaDepartmentList ExportBatchLanvatiaDepartments 
        { 
            get 
            {
                if (m_objExportBatchLanvatiaDepartments == null)
                {
                    // Loaded once with this department's ID and then cached. Later changes in the
                    // database are not seen until ClearObjects runs, which Initialize does on
                    // every Load(DataTable, int).
                    m_objExportBatchLanvatiaDepartments = new CExportBatchLanvatiaDepartmentList(CExportBatchLanvatiaDepartmentList.FilterBy.LanvatiaDepartment, LanvatiaDepartmentID);
                }

                return m_objExportBatchLanvatiaDepartments;
            } 
        }

        public CGroupAllocationList GroupAllocations 
        { 
            get 
            {
                if (m_objGroupAllocations == null)
                {
                    // Uses the same lazy, filtered and cached pattern as
                    // ExportBatchLanvatiaDepartments.
                    m_objGroupAllocations = new CGroupAllocationList(CGroupAllocationList.FilterBy.LanvatiaDepartment, LanvatiaDepartmentID);
                }

                return m_objGroupAllocations;
            } 
        }

        public CLanvatiaDepartmentList ParentLanvatiaDepartments 
        { 
            get 
            {
                if (m_objParentLanvatiaDepartments == null)
                {
                    // The filter value is this department's own ID, not
                    // ParentLanvatiaDepartmentID, and the filter kind is
                    // FilterBy.ParentLanvatiaDepartment.
                    m_objParentLanvatiaDepartments = new CLanvatiaDepartmentList(CLanvatiaDepartmentList.FilterBy.ParentLanvatiaDepartment, LanvatiaDepartmentID);
                }

                return m_objParentLanvatiaDepartments;
            } 
        }

        public CLanvatiaDepartmentLanvatiaEmployeeList LanvatiaDepartmentLanvatiaEmployees 
        { 
            get 
            {
                if (m_objLanvatiaDepartmentLanvatiaEmployees == null)
                {
                    // Uses the same pattern, filtered by LanvatiaDepartment with this department's
                    // ID.
                    m_objLanvatiaDepartmentLanvatiaEmployees = new CLanvatiaDepartmentLanvatiaEmployeeList(CLanvatiaDepartmentLanvatiaEmployeeList.FilterBy.LanvatiaDepartment, LanvatiaDepartmentID);
                }

                return m_objLanvatiaDepartmentLanvatiaEmployees;
            } 
        }

        public CLanvatiaUserLanvatiaDepartmentList LanvatiaUserLanvatiaDepartments 
        { 
            get 
            {
                if (m_objLanvatiaUserLanvatiaDepartments == null)
                {
                    m_objLanvatiaUserLanvatiaDepartments = new CLanvatiaUserLanvatiaDepartmentList(CLanvatiaUserLanvatiaDepartmentList.FilterBy.LanvatiaDepartment, LanvatiaDepartmentID);
                }

                return m_objLanvatiaUserLanvatiaDepartments;
            } 
        }

        public override void ClearObjects()
        {
            // Clears the parent cache and the five lists. m_GroupAllocation is not cleared, but
            // GroupAllocation refills it on every read.
            m_objParentLanvatiaDepartment = null;
            m_objExportBatchLanvatiaDepartments = null;
            m_objGroupAllocations = null;
            m_objParentLanvatiaDepartments = null;
            m_objLanvatiaDepartmentLanvatiaEmployees = null;
            m_objLanvatiaUserLanvatiaDepartments = null;

            base.ClearObjects();
        }

        public override void SaveForeign()
        {
            // Only the parent is saved as a foreign object, and only if it was read or assigned.
            // If the parent raises DataBaseSaved, its handler copies its ID here before this row
            // is written.
            if (m_objParentLanvatiaDepartment != null)
            {
                m_objParentLanvatiaDepartment.Save();
            }
        }

        private void m_objParentLanvatiaDepartment_DataBaseCommit()
        {
            // Keeps the parent link equal to the parent's ID and marks this row dirty so the next
            // Save writes it.
            m_intParentLanvatiaDepartmentID = m_objParentLanvatiaDepartment.LanvatiaDepartmentID;
            m_blnValuesUpdated = true;
        }

        private void m_objParentLanvatiaDepartment_Delete()
        {
            // A deleted parent clears the link to 0, which Insert and Update then pass to
            // GetForeignKeyString.
            m_intParentLanvatiaDepartmentID = 0;
            m_blnValuesUpdated = true;
        }

        public int LanvatiaDepartmentID
        {
            get
            {
                return this.m_intLanvatiaDepartmentID;
            }
        }

        public string ClockSystemID
        {
            get
            {
                return ENCD.Decode(this.m_strClockSystemID);
            }
            set
            {
                this.m_strClockSystemID = value;
                this.m_blnValuesUpdated = true;
            }
        }

        public int ParentLanvatiaDepartmentID
        {
            get
            {
                return this.m_intParentLanvatiaDepartmentID;
            }
            set
            {
                // Changing the ID leaves the cached parent in place. ParentLanvatiaDepartment
                // replaces it on the next read because the IDs then differ.
                this.m_intParentLanvatiaDepartmentID = value;
                this.m_blnValuesUpdated = true;
            }
        }

        public string Name
        {
            get
            {
                return ENCD.Decode(this.m_strName);
            }
            set
            {
                this.m_strName = value;
                this.m_blnValuesUpdated = true;
            }
        }

        public string DisplayName
        {
            get
            {
                return ENCD.Decode(this.m_strDisplayName);
            }
            set
            {
                this.m_strDisplayName = value;
                this.m_blnValuesUpdated = true;
            }
        }

        public string Field1
        {
            get
            {
                return ENCD.Decode(this.m_strField1);
            }
            set
            {
                this.m_strField1 = value;
                this.m_blnValuesUpdated = true;
            }
        }

        public string Field2
        {
            get
            {
                return ENCD.Decode(this.m_strField2);
            }
            set
            {
                this.m_strField2 = value;
                this.m_blnValuesUpdated = true;
            }
        }

        public string Field3
        {
            get
            {
                return ENCD.Decode(this.m_strField3);
            }
            set
            {
                this.m_strField3 = value;
                this.m_blnValuesUpdated = true;
            }
        }

        public string Field4
        {
            get
            {
                return ENCD.Decode(this.m_strField4);
            }
            set
            {
                this.m_strField4 = value;
                this.m_blnValuesUpdated = true;
            }
        }

        public string LogoName
        {
            get
            {
                return ENCD.Decode(this.m_strLogoName);
            }
            set
            {
                this.m_strLogoName = value;
                this.m_blnValuesUpdated = true;
            }
        }

        public CLanvatiaDepartment()
        {
            this.Initialize();
        }

        public CLanvatiaDepartment(int intLanvatiaDepartmentID)
        {
            this.Initialize();
            // Initialize leaves the key alone, so the key is set after that call and before Load
            // queries by it. If no row has this key, the object keeps its defaults and stays
            // dirty, so a later Save inserts it under this key.
            this.m_intLanvatiaDepartmentID = intLanvatiaDepartmentID;
            this.Load();
        }

        protected void Initialize()
        {
            // Text defaults to empty strings rather than null, and the flag is set so that a new
            // department is written on its first Save.
            this.m_strClockSystemID = "";
            this.m_intParentLanvatiaDepartmentID = 0;
            this.m_strName = "";
            this.m_strDisplayName = "";
            this.m_strField1 = "";
            this.m_strField2 = "";
            this.m_strField3 = "";
            this.m_strField4 = "";
            this.m_strLogoName = "";
            this.m_blnValuesUpdated = true;

            this.ClearObjects();
        }


        public override void Load()
        {
            // Only the first matching row is used. If there is none, the fields keep their
            // defaults.
            this.m_objAccess.ExecuteSelect("SELECT * FROM tblLanvatiaDepartment WHERE ([LanvatiaDepartmentID] = " + this.LanvatiaDepartmentID + ")");
            if (this.m_objAccess.RowCount > 0)
            {
                this.Load(this.m_objAccess.GetDataTable(), 0);
            }
            base.Load();
        }

        public override void Load(DataTable dtDataSource, int intIndex)
        {
            // intIndex must be below the row count. A table with 2 rows accepts indexes 0 and 1
            // and throws for 2.
            if (dtDataSource.Rows.Count > intIndex)
            {
                // Initialize resets every field and clears all caches, so lists and a parent
                // loaded for a previous row are not carried over.
                this.Initialize();
                this.m_intLanvatiaDepartmentID = (int) (this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaDepartmentID") ?? 0);
                // Null text cells become empty strings and null numeric cells become 0. Other
                // cells must already hold a boxed string or int, or the casts throw.
                this.m_strClockSystemID = (string)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ClockSystemID") ?? "");
                this.m_intParentLanvatiaDepartmentID = (int)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ParentLanvatiaDepartmentID") ?? 0);
                this.m_strName = (string)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
                this.m_strDisplayName = (string)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DisplayName") ?? "");
                this.m_strField1 = (string)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Field1") ?? "");
                this.m_strField2 = (string)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Field2") ?? "");
                this.m_strField3 = (string)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Field3") ?? "");
                this.m_strField4 = (string)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Field4") ?? "");
                this.m_strLogoName = (string)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LogoName") ?? "");

                // The object now matches its row, so an unforced Save writes nothing.
                this.m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Index is Out of Bounds. You cannot populate this CLanvatiaDepartment with a record who's index is greater than the maximum rows in the DataTable from the Select.");
            }
            base.Load();
        }

        protected override void Insert()
        {
            // A key of 0 takes the next free ID for the table. A key set by the ID constructor is
            // kept.
            if (this.LanvatiaDepartmentID == 0)
            {
                this.m_intLanvatiaDepartmentID = this.m_objAccess.GetNextAvailableID("tblLanvatiaDepartment");
            }

            if (this.LanvatiaDepartmentID > 0)
            {
                string strSQL = "INSERT INTO tblLanvatiaDepartment ([LanvatiaDepartmentID], [ClockSystemID], [ParentLanvatiaDepartmentID], [Name], [DisplayName], [Field1], [Field2], [Field3], [Field4], [LogoName]) ";
                // Each text value is passed through ENCD.Encode and wrapped in single quotes. The
                // parent link goes through GetForeignKeyString and gets no quotes added here.
                strSQL += "VALUES (" +this.m_intLanvatiaDepartmentID + ", '" + ENCD.Encode(this.m_strClockSystemID) + "', " + this.m_objAccess.GetForeignKeyString(this.m_intParentLanvatiaDepartmentID) + ", '" + ENCD.Encode(this.m_strName) + "', '" + ENCD.Encode(this.m_strDisplayName) + "', '" + ENCD.Encode(this.m_strField1) + "', '" + ENCD.Encode(this.m_strField2) + "', '" + ENCD.Encode(this.m_strField3) + "', '" + ENCD.Encode(this.m_strField4) + "', '" + ENCD.Encode(this.m_strLogoName) + "')";

                this.m_objAccess.ExecuteInsert(strSQL);
                this.m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CLanvatiaDepartment entry with not all Primary Keys set to greater than 0.");
            }
            base.Insert();
        }

        protected override void Update()
        {
            // Rewrites every column for the row with this key, whether or not each one changed.
            string strSQL = "UPDATE tblLanvatiaDepartment SET [ClockSystemID] = '" + ENCD.Encode(m_strClockSystemID) + "', [ParentLanvatiaDepartmentID] = " + this.m_objAccess.GetForeignKeyString(this.m_intParentLanvatiaDepartmentID) + ", [Name] = '" + ENCD.Encode(m_strName) + "', [DisplayName] = '" + ENCD.Encode(m_strDisplayName) + "', [Field1] = '" + ENCD.Encode(m_strField1) + "', [Field2] = '" + ENCD.Encode(m_strField2) + "', [Field3] = '" + ENCD.Encode(m_strField3) + "', [Field4] = '" + ENCD.Encode(m_strField4) + "', [LogoName] = '" + ENCD.Encode(m_strLogoName) + "' WHERE ([LanvatiaDepartmentID] = " + this.LanvatiaDepartmentID + ")";
            this.m_objAccess.ExecuteUpdate(strSQL);
            this.m_blnValuesUpdated = false;
            base.Update();
        }

        public override void Delete()
        {
            // DeleteRelated runs before the department's own DELETE, and the object's fields are
            // left unchanged afterward.
            this.DeleteRelated();
            this.m_objAccess.ExecuteDelete("DELETE FROM tblLanvatiaDepartment WHERE ([LanvatiaDepartmentID] = " + this.LanvatiaDepartmentID + ")");
            base.Delete();
        }

        public override void Save(bool blnSaveLinked, bool blnForce)
        {
            if (blnSaveLinked)
            {
                // Saving the parent first lets its DataBaseSaved handler, if raised, put its ID
                // into ParentLanvatiaDepartmentID before this row is written.
                this.SaveForeign();
            }

            if (this.m_blnValuesUpdated || blnForce)
            {
                // Probes for the row: an existing key is updated, and any other key is inserted.
                this.m_objAccess.ExecuteSelect("SELECT * FROM tblLanvatiaDepartment WHERE ([LanvatiaDepartmentID] = " + this.LanvatiaDepartmentID+ ")");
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
                // Related objects are saved after this row, once its key is settled.
                this.SaveRelated();
            }
        }

        /// <summary>
        /// Member names match the column names and are numbered in the order of the INSERT column
        /// list. None = 0 means no field.
        /// </summary>
        public enum Fields
        {
            None = 0,
            LanvatiaDepartmentID = 1,
            ClockSystemID = 2,
            ParentLanvatiaDepartmentID = 3,
            Name = 4,
            DisplayName = 5,
            Field1 = 6,
            Field2 = 7,
            Field3 = 8,
            Field4 = 9,
            LogoName = 10
        }
    }
}
