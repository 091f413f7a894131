/*
 * Maps one row of tblLanvatiaEmployeeCustomField, keyed by the pair of employee ID and custom
 * field ID, to an object that loads, saves and deletes that row through the inherited m_objAccess.
 * Load selects by both keys and fills the fields from the first matching row. Save writes only
 * when m_blnValuesUpdated is set or blnForce is true, and picks Update or Insert by first checking
 * whether a row with those keys exists. The LanvatiaEmployee and LanvatiaCustomField properties
 * build the linked objects lazily and subscribe to their select, save and delete events, so
 * changes in those objects copy their IDs into the key fields and mark this record changed.
 */
using System;
using System.Text;
using System.Data;

namespace LANVATIA
{
    public class CLanvatiaEmployeeCustomField : CEntityBase
    {
        /// <summary>
        /// Together with the next field this forms the composite key; Insert requires both to be
        /// greater than 0.
        /// </summary>
        private int m_intLanvatiaEmployeeID;
        private int m_intLanvatiaCustomFieldID;
        /// <summary>
        /// Raw stored text: the Value getter returns it through ENCD.Decode, and Insert and Update
        /// write it through ENCD.Encode.
        /// </summary>
        private string m_strValue;

        /// <summary>
        /// Cached linked objects, built on first property access and dropped by ClearObjects.
        /// </summary>
        private CLanvatiaEmployee m_objLanvatiaEmployee;
        private CLanvatiaCustomField m_objLanvatiaCustomField;

        public int LanvatiaEmployeeID
        {
            get { return m_intLanvatiaEmployeeID; }
        }

        public int LanvatiaCustomFieldID
        {
            get { return m_intLanvatiaCustomFieldID; }
        }

        public string Value
        {
            get { return  ENCD.Decode(m_strValue); }
            // Marking the record changed makes the next Save write it.
            set { m_strValue = value; m_blnValuesUpdated = true; }
        }

        public CLanvatiaEmployeeCustomField(){Initialize();}

        /// <summary>
        /// Loads at once; if no row matches, the object keeps its Initialize defaults with the
        /// given keys, still flagged as changed.
        /// </summary>
        public CLanvatiaEmployeeCustomField(int intLanvatiaEmployeeID, int intLanvatiaCustomFieldID){Initialize(); m_intLanvatiaEmployeeID = intLanvatiaEmployeeID; m_intLanvatiaCustomFieldID = intLanvatiaCustomFieldID; Load();}
        
        protected void Initialize()
        {
            m_strValue = "";

            // A new object counts as changed, so Save writes it even if Value is never set;
            // loading a row resets the flag.
            m_blnValuesUpdated = true;

            ClearObjects();
        }

        public override void Load()
        {
            m_objAccess.ExecuteSelect("SELECT * FROM " + "tblLanvatiaEmployeeCustomField" + " WHERE ([LanvatiaEmployeeID] = " + LanvatiaEmployeeID + ") AND ([LanvatiaCustomFieldID] = " + LanvatiaCustomFieldID + ")");
            // With no match nothing is filled and the object stays as it was.
            if (m_objAccess.RowCount > 0)
            {
                Load(m_objAccess.GetDataTable(), 0);
            }
            base.Load();
        }

        public override void Load(DataTable dtDataSource, int intIndex)
        {
            // intIndex must be below the row count; with 3 rows, index 3 throws.
            if(dtDataSource.Rows.Count > intIndex)
            {
                // Initialize also drops cached linked objects, so they are rebuilt for the keys
                // read below.
                Initialize();
                // Null cells fall back to 0 for the keys and "" for the value.
                m_intLanvatiaEmployeeID = (int)((m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaEmployeeID") ?? 0));
                m_intLanvatiaCustomFieldID = (int)((m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaCustomFieldID") ?? 0));
                m_strValue = (string)((m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Value") ?? ""));

                // A freshly loaded record matches the database, so it is not flagged.
                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Index is Out of Bounds. You cannot populate this CLanvatiaEmployeeCustomField with a record who's index is greater than the maximum rows in the DataTable from the Select.");
            }
            base.Load();
        }

        protected override void Insert()
        {
            // For example, employee 5 with custom field 0 throws instead of inserting.
            if (LanvatiaEmployeeID > 0 && LanvatiaCustomFieldID > 0)
            {
                string strSQLInsert = "INSERT INTO " + "tblLanvatiaEmployeeCustomField" + " ([LanvatiaEmployeeID], [LanvatiaCustomFieldID], [Value]) ";
                strSQLInsert += "VALUES (" + m_intLanvatiaEmployeeID + ", " + m_intLanvatiaCustomFieldID + ", '" + ENCD.Encode(m_strValue) + "')";

                m_objAccess.ExecuteInsert(strSQLInsert);

                m_blnValuesUpdated = false;
            }
            else
            {
                throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CLanvatiaEmployeeCustomField entry with not all Primary Keys set to greater than 0.");
            }
            base.Insert();
        }

        protected override void Update()
        {
            // Only Value is written; the keys act purely as the row selector.
            string strSQLUpdate = "UPDATE " + "tblLanvatiaEmployeeCustomField" + " SET [Value] = '" + ENCD.Encode(m_strValue) + "' WHERE ([LanvatiaEmployeeID] = " + LanvatiaEmployeeID + ") AND ([LanvatiaCustomFieldID] = " + LanvatiaCustomFieldID + ")";

            m_objAccess.ExecuteUpdate(strSQLUpdate);
                            
            m_blnValuesUpdated = false;

            base.Update();
        }

        public override void Delete()
        {
            // Related records are handled before this row is deleted.
            DeleteRelated();
            
            m_objAccess.ExecuteDelete("DELETE FROM " + "tblLanvatiaEmployeeCustomField" + " WHERE ([LanvatiaEmployeeID] = " + LanvatiaEmployeeID + ") AND ([LanvatiaCustomFieldID] = " + LanvatiaCustomFieldID + ")");

            base.Delete();
        }

        public override void Save(bool blnSaveLinked, bool blnForce)
        {
            // Linked objects are saved first; their save events copy fresh IDs into the keys
            // before the existence check below uses them.
            if (blnSaveLinked){SaveForeign();}

            // When nothing changed and blnForce is false, no SQL runs, but SaveRelated still does.
            if (m_blnValuesUpdated || blnForce)
            {
                // If a key was changed since loading, this finds no row under the new keys and
                // Insert adds one.
                m_objAccess.ExecuteSelect("SELECT * FROM " + "tblLanvatiaEmployeeCustomField" + " WHERE ([LanvatiaEmployeeID] = " + LanvatiaEmployeeID + ") AND ([LanvatiaCustomFieldID] = " + LanvatiaCustomFieldID + ")");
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

            if (blnSaveLinked){SaveRelated();}
        }

        /// <summary>
        /// None is 0; the other names match the column names used in this class's SQL.
        /// </summary>
        public enum Fields
        {
            None= 0,
            LanvatiaEmployeeID,LanvatiaCustomFieldID,Value
        }

        public CLanvatiaEmployee LanvatiaEmployee
        {
            get
            {
                // Rebuilds when nothing is cached or the cached object's ID no longer matches the
                // key, for example after Load read a different row.
                if (m_objLanvatiaEmployee == null || m_objLanvatiaEmployee.LanvatiaEmployeeID != LanvatiaEmployeeID)
                {
                    // A key of 0 gives an empty object instead of a database load.
                    if (LanvatiaEmployeeID > 0)
                    {
                        m_objLanvatiaEmployee = new CLanvatiaEmployee(LanvatiaEmployeeID);
                    }
                    else
                    {
                        m_objLanvatiaEmployee = new CLanvatiaEmployee();
                    }
                    // Select and save both route to the commit handler, which copies the object's
                    // ID back into the key.
                    m_objLanvatiaEmployee.DataBaseSelected += new DataBaseEventHandler(m_objLanvatiaEmployee_DataBaseCommit);
                    m_objLanvatiaEmployee.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaEmployee_Delete);
                    m_objLanvatiaEmployee.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaEmployee_DataBaseCommit); 
                }
                            
            return m_objLanvatiaEmployee;
            }

            set
            {
                // Takes the key from the assigned object and marks the record changed; a null
                // value throws NullReferenceException.
                m_intLanvatiaEmployeeID = value.LanvatiaEmployeeID;
                m_blnValuesUpdated = true;
                m_objLanvatiaEmployee = value;
            }
        }

        public CLanvatiaCustomField LanvatiaCustomField
        {
            get
            {
                if (m_objLanvatiaCustomField == null || m_objLanvatiaCustomField.LanvatiaCustomFieldID != LanvatiaCustomFieldID)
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
            }
        }

        public override void ClearObjects()
        {
                        
            // The next property access rebuilds these from the current keys.
            m_objLanvatiaEmployee = null;
            m_objLanvatiaCustomField = null;
            base.ClearObjects();
        }

        public override void SaveForeign()
        {
            
            // Only linked objects already created through the properties or setters are saved.
            if (m_objLanvatiaEmployee != null){m_objLanvatiaEmployee.Save();}
            if (m_objLanvatiaCustomField != null){m_objLanvatiaCustomField.Save();}
        }

        void m_objLanvatiaEmployee_DataBaseCommit()
        {
            m_intLanvatiaEmployeeID = m_objLanvatiaEmployee.LanvatiaEmployeeID;
            m_blnValuesUpdated = true;
        }

        void m_objLanvatiaEmployee_Delete()
        {
            // With the key at 0, a later Insert throws until a new employee is assigned.
            m_intLanvatiaEmployeeID = 0;
            m_blnValuesUpdated = true;
        }

        void m_objLanvatiaCustomField_DataBaseCommit()
        {
            m_intLanvatiaCustomFieldID = m_objLanvatiaCustomField.LanvatiaCustomFieldID;
            m_blnValuesUpdated = true;
        }

        void m_objLanvatiaCustomField_Delete()
        {
            // Same as the employee case: a later Insert throws until a new custom field is
            // assigned.
            m_intLanvatiaCustomFieldID = 0;
            m_blnValuesUpdated = true;
        }
    }
}
