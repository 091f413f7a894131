/*
 * Maps one row of tblExportBatchColumnShift, keyed by ExportBatchColumnShiftID, to an object that
 * links an export batch column, a shift and a shift type, and that carries a UseNormalRate flag.
 * The three linked objects are built lazily from their stored IDs and kept in step with those IDs
 * through their database events. A saved linked object writes its ID back into this row, and a
 * deleted one resets that ID to 0. Load reads the row by key. Save can save the linked objects
 * first, then updates or inserts this row depending on whether it already exists, and last saves
 * related entities. Every setter and event handler raises m_blnValuesUpdated, which Save reads to
 * skip the write when nothing changed.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace LANVATIA
{
/// <summary>
/// Class:  CExportBatchColumnShift
/// User defined information about Export Batches, particularly pay related.
/// </summary>
    public class CExportBatchColumnShift : CEntityBase
    {
        // Private Field declarations
        private CExportBatchColumn m_objExportBatchColumn;
        /// <summary>
        /// The cached linked objects are only a view of the foreign IDs below; the IDs are what
        /// Insert and Update write.
        /// </summary>
        private CShift m_objShift;
        private CExportBatchColumnShiftType m_objExportBatchColumnShiftType;
        /// <summary>
        /// Primary key, set only by the loading constructor, Load and Insert, and used in every
        /// WHERE clause.
        /// </summary>
        private int m_intExportBatchColumnShiftID;
        private int m_intExportBatchColumnID;
        private int m_intShiftID;
        private Boolean m_blnUseNormalRate;
        private int m_intExportBatchColumnShiftTypeID;

        #region Property Access Methods
        public CExportBatchColumn ExportBatchColumn
        {
            get
            {
                // The cached object is reused only while its own ID matches ExportBatchColumnID.
                // If ExportBatchColumnID changes from 3 to 5, the next read sees 3 != 5 and builds
                // CExportBatchColumn(5).
                if (m_objExportBatchColumn == null || m_objExportBatchColumn.ExportBatchColumnID != ExportBatchColumnID)
                {
                    // An ID of 0 or below gives a blank CExportBatchColumn instead of a lookup by
                    // ID.
                    if (ExportBatchColumnID > 0)
                    {
                        m_objExportBatchColumn = new CExportBatchColumn(ExportBatchColumnID);
                    }
                    else
                    {
                        m_objExportBatchColumn = new CExportBatchColumn();
                    }

                    // Selected and Saved both go to the commit handler, which copies the object's
                    // ID back into ExportBatchColumnID, while Deleted resets it to 0; in every
                    // case this row is marked as changed.
                    m_objExportBatchColumn.DataBaseSelected += new DataBaseEventHandler(m_objExportBatchColumn_DataBaseCommit);
                    m_objExportBatchColumn.DataBaseDeleted += new DataBaseEventHandler(m_objExportBatchColumn_Delete);
                    m_objExportBatchColumn.DataBaseSaved += new DataBaseEventHandler(m_objExportBatchColumn_DataBaseCommit);
                }

                return m_objExportBatchColumn;
            }
            set
            {
                // Takes the object's ID at assignment time, and a null value throws
                // NullReferenceException. The getter's event handlers are also attached to an
                // object set here.
                m_intExportBatchColumnID = value.ExportBatchColumnID;
                m_blnValuesUpdated = true;
                m_objExportBatchColumn = value;
                m_objExportBatchColumn.DataBaseSelected += new DataBaseEventHandler(m_objExportBatchColumn_DataBaseCommit);
                m_objExportBatchColumn.DataBaseDeleted += new DataBaseEventHandler(m_objExportBatchColumn_Delete);
                m_objExportBatchColumn.DataBaseSaved += new DataBaseEventHandler(m_objExportBatchColumn_DataBaseCommit);
            }
        }

        public CShift Shift
        {
            get
            {
                // Same rule as ExportBatchColumn: the cache is kept while its ShiftID matches
                // ShiftID and is otherwise rebuilt, loaded by ID only when the ID is above 0.
                if (m_objShift == null || m_objShift.ShiftID != ShiftID)
                {
                    if (ShiftID > 0)
                    {
                        m_objShift = new CShift(ShiftID);
                    }
                    else
                    {
                        m_objShift = new CShift();
                    }

                    m_objShift.DataBaseSelected += new DataBaseEventHandler(m_objShift_DataBaseCommit);
                    m_objShift.DataBaseDeleted += new DataBaseEventHandler(m_objShift_Delete);
                    m_objShift.DataBaseSaved += new DataBaseEventHandler(m_objShift_DataBaseCommit);
                }

                return m_objShift;
            }
            set
            {
                // As in the ExportBatchColumn setter, the ID is taken at assignment and the same
                // three handlers are attached.
                m_intShiftID = value.ShiftID;
                m_blnValuesUpdated = true;
                m_objShift = value;
                m_objShift.DataBaseSelected += new DataBaseEventHandler(m_objShift_DataBaseCommit);
                m_objShift.DataBaseDeleted += new DataBaseEventHandler(m_objShift_Delete);
                m_objShift.DataBaseSaved += new DataBaseEventHandler(m_objShift_DataBaseCommit);
            }
        }

        public CExportBatchColumnShiftType ExportBatchColumnShiftType
        {
            get
            {
                // Same caching rule, keyed on ExportBatchColumnShiftTypeID.
                if (m_objExportBatchColumnShiftType == null || m_objExportBatchColumnShiftType.ExportBatchColumnShiftTypeID != ExportBatchColumnShiftTypeID)
                {
                    if (ExportBatchColumnShiftTypeID > 0)
                    {
                        m_objExportBatchColumnShiftType = new CExportBatchColumnShiftType(ExportBatchColumnShiftTypeID);
                    }
                    else
                    {
                        m_objExportBatchColumnShiftType = new CExportBatchColumnShiftType();
                    }

                    m_objExportBatchColumnShiftType.DataBaseSelected += new DataBaseEventHandler(m_objExportBatchColumnShiftType_DataBaseCommit);
                    m_objExportBatchColumnShiftType.DataBaseDeleted += new DataBaseEventHandler(m_objExportBatchColumnShiftType_Delete);
                    m_objExportBatchColumnShiftType.DataBaseSaved += new DataBaseEventHandler(m_objExportBatchColumnShiftType_DataBaseCommit);
                }

                return m_objExportBatchColumnShiftType;
            }
            set
            {
                m_intExportBatchColumnShiftTypeID = value.ExportBatchColumnShiftTypeID;
                m_blnValuesUpdated = true;
                m_objExportBatchColumnShiftType = value;
                m_objExportBatchColumnShiftType.DataBaseSelected += new DataBaseEventHandler(m_objExportBatchColumnShiftType_DataBaseCommit);
                m_objExportBatchColumnShiftType.DataBaseDeleted += new DataBaseEventHandler(m_objExportBatchColumnShiftType_Delete);
                m_objExportBatchColumnShiftType.DataBaseSaved += new DataBaseEventHandler(m_objExportBatchColumnShiftType_DataBaseCommit);
            }
        }

        #endregion


        #region Clear Method
        // -----------------------------------------------------
        // METHOD:  ClearObjects
        // -----------------------------------------------------
        /// <summary>
        /// Clear all currently instanciated collection classes that are owned my this class.
        /// </summary>
        public override void ClearObjects()
        {
            // Only the cached objects are dropped and the foreign IDs stay, so the next property
            // read rebuilds each object from its current ID.
            m_objExportBatchColumn = null;
            m_objShift = null;
            m_objExportBatchColumnShiftType = null;

            base.ClearObjects();
        }
        #endregion

        /// <summary>
        /// Only linked objects that were read or assigned are saved, because an unread property
        /// leaves its field null. When a saved object raises DataBaseSaved, the handler copies its
        /// ID back, so running these saves before the row is written lets the row carry new IDs.
        /// </summary>
        public override void SaveForeign()
        {
            // Handle foreign class
            if (m_objExportBatchColumn != null)
            {
                m_objExportBatchColumn.Save();
            }
            // Handle foreign class
            if (m_objShift != null)
            {
                m_objShift.Save();
            }
            // Handle foreign class
            if (m_objExportBatchColumnShiftType != null)
            {
                m_objExportBatchColumnShiftType.Save();
            }
        }

        // Foreign Class object passes back the ID once it has been saved or deleted.
        private void m_objExportBatchColumn_DataBaseCommit()
        {
            // Marking the row changed makes the next Save write the refreshed foreign ID.
            m_intExportBatchColumnID = m_objExportBatchColumn.ExportBatchColumnID;
            m_blnValuesUpdated = true;
        }

        private void m_objExportBatchColumn_Delete()
        {
            // After a delete the foreign ID is 0, which Insert and Update pass to
            // GetForeignKeyString like any other ID.
            m_intExportBatchColumnID = 0;
            m_blnValuesUpdated = true;
        }

        // Foreign Class object passes back the ID once it has been saved or deleted.
        private void m_objShift_DataBaseCommit()
        {
            m_intShiftID = m_objShift.ShiftID;
            m_blnValuesUpdated = true;
        }

        private void m_objShift_Delete()
        {
            m_intShiftID = 0;
            m_blnValuesUpdated = true;
        }

        // Foreign Class object passes back the ID once it has been saved or deleted.
        private void m_objExportBatchColumnShiftType_DataBaseCommit()
        {
            m_intExportBatchColumnShiftTypeID = m_objExportBatchColumnShiftType.ExportBatchColumnShiftTypeID;
            m_blnValuesUpdated = true;
        }

        private void m_objExportBatchColumnShiftType_Delete()
        {
            m_intExportBatchColumnShiftTypeID = 0;
            m_blnValuesUpdated = true;
        }


        /// <summary>
        /// Read-only, so callers can choose the key only through the loading constructor.
        /// </summary>
        public int ExportBatchColumnShiftID
        {
            get
            {
                return m_intExportBatchColumnShiftID;
            }
        }

        public int ExportBatchColumnID
        {
            get
            {
                return m_intExportBatchColumnID;
            }
            set
            {
                m_intExportBatchColumnID = value; m_blnValuesUpdated = true;
            }
        }

        public int ShiftID
        {
            get
            {
                return m_intShiftID;
            }
            set
            {
                m_intShiftID = value; m_blnValuesUpdated = true;
            }
        }

        public Boolean UseNormalRate
        {
            get
            {
                return m_blnUseNormalRate;
            }
            set
            {
                m_blnUseNormalRate = value; m_blnValuesUpdated = true;
            }
        }

        public int ExportBatchColumnShiftTypeID
        {
            get
            {
                return m_intExportBatchColumnShiftTypeID;
            }
            set
            {
                m_intExportBatchColumnShiftTypeID = value; m_blnValuesUpdated = true;
            }
        }

        // New Constructor.
        public CExportBatchColumnShift()
        {
            Initialize();
        }

        /// <summary>
        /// Initialize runs first so Load starts from defaults. If Load finds no row, the object
        /// keeps the given ID, the default fields and a true m_blnValuesUpdated, so a later Save
        /// inserts a row under that ID.
        /// </summary>
        public CExportBatchColumnShift(int intExportBatchColumnShiftID)
        {
            Initialize();
            m_intExportBatchColumnShiftID = intExportBatchColumnShiftID;
            Load();
        }

        /// <summary>
        /// Resets every column except the primary key and marks the object changed, so an unsaved
        /// new object is written on its first Save.
        /// </summary>
        protected void Initialize()
        {
            m_intExportBatchColumnID = 0;
            m_intShiftID = 0;
            m_blnUseNormalRate = false;
            m_intExportBatchColumnShiftTypeID = 0;
             m_blnValuesUpdated = true;
// Drops the cached linked objects so they cannot disagree with the zeroed IDs.
ClearObjects();

        }


        // ---------------- Load ------------------------
        public override void Load()
        {
            // With no matching row nothing is read, and the fields keep the values they had before
            // the call.
            m_objAccess.ExecuteSelect("SELECT * FROM tblExportBatchColumnShift WHERE ([ExportBatchColumnShiftID] = " + ExportBatchColumnShiftID + ")" );
            if (m_objAccess.RowCount > 0)
            {
                Load(m_objAccess.GetDataTable(), 0);
            }
            base.Load();
        }
        // Override to use datatable
        public override void Load(DataTable dtDataSource, int intIndex)
        {
            // If index is valid then set the member fields else throw an exception
            if (dtDataSource.Rows.Count > intIndex)
            {
                // Clear the class
                Initialize();
                // Retrieve fields
                m_intExportBatchColumnShiftID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchColumnShiftID") ?? 0);
                // The ?? fallback supplies 0 when GetCellValueObject returns null; a non-null
                // value must be a boxed int for the cast to succeed.
                m_intExportBatchColumnID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchColumnID") ?? 0);
                m_intShiftID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ShiftID") ?? 0);
                m_blnUseNormalRate = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "UseNormalRate") ?? false);
                m_intExportBatchColumnShiftTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchColumnShiftTypeID") ?? 0);

                // Cleared last because Initialize set it to true, so a freshly loaded row counts
                // as unchanged.
                m_blnValuesUpdated = false;
            }
            else
            {
                // Reached when intIndex >= Rows.Count, for example index 2 on a two-row table.
                throw new System.Exception("Index is Out of Bounds. You cannot populate this CExportBatchColumnShift with a record who's index is greater than the maximum rows in the DataTable from the Select.");
            }
            base.Load();
        }

        // -------------- INSERT -------------------------
        protected override void Insert()
        {

            // A new object with ID 0 gets the next ID from GetNextAvailableID. An ID given to the
            // constructor is kept, so Insert can also write a chosen key.
            if (ExportBatchColumnShiftID == 0)
            {
                        // This is a new item, therfore select the next available ID.
            m_intExportBatchColumnShiftID = m_objAccess.GetNextAvailableID("tblExportBatchColumnShift");
            }
            // Check that all identities are set, then insert into the database.
            if (ExportBatchColumnShiftID > 0 )
            {
                // Foreign keys go through GetForeignKeyString and the flag through
                // CAccess.GetBooleanString, while the primary key is appended as a plain integer;
                // the column list and the VALUES list must stay in the same order.
                m_objAccess.ExecuteInsert(
                    	"INSERT INTO tblExportBatchColumnShift ([ExportBatchColumnShiftID], [ExportBatchColumnID], [ShiftID], [UseNormalRate], [ExportBatchColumnShiftTypeID]) " +
     "VALUES (" + m_intExportBatchColumnShiftID + ", " + m_objAccess.GetForeignKeyString(m_intExportBatchColumnID) + ", " + m_objAccess.GetForeignKeyString(m_intShiftID) + ", " + CAccess.GetBooleanString(m_blnUseNormalRate) + ", " + m_objAccess.GetForeignKeyString(m_intExportBatchColumnShiftTypeID) + ")"
                    );
                m_blnValuesUpdated = false;
            }
            else
            {
            // Reached when the key is still 0 or below, for example a negative ID passed to the
            // constructor, which skips the lookup and fails the check.
            throw new System.Exception("Composite Primary Keys cannot be 0.  You tried to save a CExportBatchColumnShift entry with not all Primary Keys set to greater than 0.");
            }
            base.Insert();
        }

        // ---------------- UPDATE -----------------------
        protected override void Update()
        {
            // Rewrites every non-key column from the fields; the key appears only in the WHERE
            // clause and is never changed here.
            m_objAccess.ExecuteUpdate(
                	"UPDATE tblExportBatchColumnShift SET [ExportBatchColumnID] = " + m_objAccess.GetForeignKeyString(m_intExportBatchColumnID) + ", [ShiftID] = " + m_objAccess.GetForeignKeyString(m_intShiftID) + ", [UseNormalRate] = " + CAccess.GetBooleanString(m_blnUseNormalRate) + ", [ExportBatchColumnShiftTypeID] = " + m_objAccess.GetForeignKeyString(m_intExportBatchColumnShiftTypeID) + " WHERE ([ExportBatchColumnShiftID] = " + ExportBatchColumnShiftID + ")"
                );
            m_blnValuesUpdated = false;
            base.Update();
        }

        // -------------- Delete -------------------------
        public override void Delete()
        {
            // Related entities are removed before this row is deleted.
            DeleteRelated();
            m_objAccess.ExecuteDelete("DELETE FROM tblExportBatchColumnShift WHERE ([ExportBatchColumnShiftID] = " + ExportBatchColumnShiftID + ")" );
            base.Delete();
        }

        // -------------- Save ---------------------------
        // The extra bool forces a save when updating linked values.

        public override void Save(bool blnSaveLinked, bool blnForce)
        {
            // Save linked entities if it is indicated that it is necessary.
            if (blnSaveLinked)
            {
                // Foreign objects are saved first so their IDs are current when this row is
                // written.
                SaveForeign();
            }

            // blnForce writes the row even when no field changed.
            if (m_blnValuesUpdated || blnForce)
            {
                // Checks for the row by key: a found row is updated, otherwise Insert runs, which
                // also assigns an ID to a new object.
                m_objAccess.ExecuteSelect("SELECT * FROM tblExportBatchColumnShift WHERE ([ExportBatchColumnShiftID] = " + ExportBatchColumnShiftID + ")" );
                if (m_objAccess.RowCount > 0)
                {
                    Update();
                }
                else
                {
                    Insert();
                }
                // Runs only when the row was actually written.
                base.Save(blnSaveLinked, blnForce);
            }
            // Save linked entities if it is indicated that it is necessary.
            if (blnSaveLinked)
            {
                // Runs after the write, so a new row already has its ID when related entities are
                // saved.
                SaveRelated();
            } 
        }

        // This enum defines the set of fields in the tblExportBatchColumnShift table.
        // It can be used as a paramater so the user can specify which field, like in a collection.
        public enum Fields
        {
            /// <summary>
            /// Values follow the column order of the INSERT statement, and None = 0 means no field.
            /// </summary>
            None = 0,
            ExportBatchColumnShiftID = 1,
            ExportBatchColumnID = 2,
            ShiftID = 3,
            UseNormalRate = 4,
            ExportBatchColumnShiftTypeID = 5,
        }
    }
}
