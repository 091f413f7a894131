/*
 * Maps one row of tblVIPColumnType onto an entity with an integer ID and a name, and lazily
 * exposes the VIP columns filtered by that ID. Loading selects the row by ID and copies its cells
 * into the fields. Setting Name marks the object dirty. Save writes through Update or Insert
 * depending on whether the row already exists, and clears the dirty flag. The ClearObjects
 * override drops the cached column list so it is fetched again.
 */
using System;
using System.Data;

namespace LANVATIA
{
    public class CVIPColumnType : CEntityBase
    {

        #region Fields
        
            private int m_intVIPColumnTypeID;
            private string m_strName;
            /// <summary>
            /// Cached list; it stays null until VIPColumns is first read.
            /// </summary>
            private CVIPColumnList m_objVIPColumns;

        #endregion

        #region Properties
        
            public int VIPColumnTypeID
            {
                get
                {
                    return m_intVIPColumnTypeID;
                }
            }
         
            public string Name
            {
                get
                {
                    // The stored value is passed through ENCD.Decode on every read, while the
                    // setter stores its value as given.
                    return ENCD.Decode(m_strName);
                }
                set
                {
                    m_strName = value;
                    m_blnValuesUpdated = true;
                }
            }
        #endregion

        #region Collections

            public CVIPColumnList VIPColumns
            {
                get
                {
                    // The list is built with the ID current at first access and kept until
                    // ClearObjects runs, which Load triggers through Initialize.
                    if (m_objVIPColumns == null)
                    {
                        m_objVIPColumns = new CVIPColumnList(CVIPColumnList.FilterBy.VIPColumnType, VIPColumnTypeID);
                    }
                    return m_objVIPColumns;
                }
            }

        #endregion
    
        #region Constructor

            public CVIPColumnType()
            {
                Initialize();
            }

            public CVIPColumnType(int intVIPColumnTypeID)
            {
                Initialize();
                m_intVIPColumnTypeID = intVIPColumnTypeID;
                // If no row matches, Load leaves Name empty and the dirty flag set, so a later
                // Save inserts a row with this ID.
                Load();
            }
            protected void Initialize()
            {
                m_strName = "";
                // New objects start dirty so that the first Save writes them even without
                // blnForce.
                m_blnValuesUpdated = true;
                
                ClearObjects();
            }

        #endregion

        #region Methods

            public override void Load()
            {
                m_objAccess.ExecuteSelect("SELECT * FROM tblVIPColumnType WHERE ([VIPColumnTypeID] = " + VIPColumnTypeID + ")");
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
                    // Resetting first discards any cached VIPColumns list that was built for a
                    // previous ID.
                    Initialize();
				    // Null or missing cells fall back to 0 and an empty string instead of failing
				    // the cast.
				    m_intVIPColumnTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex,"VIPColumnTypeID") ?? 0);
				    m_strName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex,"Name") ?? "");
                    // A freshly loaded object matches its row, so it is not dirty.
                    m_blnValuesUpdated = false;
                    base.Load();
                }
                else
                {
                    throw new Exception("Index is Out of Bounds. You cannot populate this CVIPColumnType with a record who's index is greater than the maximum rows in the DataTable from the Select.");
                }
            }
            protected override void Insert()
            {
                // An ID of 0 means none has been assigned, so the next free ID is requested, e.g.
                // 0 becomes whatever GetNextAvailableID returns.
                if (VIPColumnTypeID == 0)
                {
                    m_intVIPColumnTypeID = m_objAccess.GetNextAvailableID("tblVIPColumnType");
                }
                // Throws if the ID is still not positive, for instance when a negative ID was
                // loaded.
                if (VIPColumnTypeID > 0)
                {
                    String strInsert = "INSERT INTO tblVIPColumnType ([VIPColumnTypeID], [Name]) ";
                    strInsert += "VALUES (" + m_intVIPColumnTypeID + ", '" + ENCD.Encode(m_strName) + "')";
                    m_objAccess.ExecuteInsert(strInsert);
                    m_blnValuesUpdated = false;
                }
                else
                {
                    throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CVIPColumnType entry with not all Primary Keys set to greater than 0.");
                }
                base.Insert();
            }

            protected override void Update()
            {
                String strUpdate = "UPDATE tblVIPColumnType SET [Name] = '" + ENCD.Encode(m_strName) + "' WHERE ([VIPColumnTypeID] = " + VIPColumnTypeID + ")";
                m_objAccess.ExecuteUpdate(strUpdate);
                m_blnValuesUpdated = false;
                base.Update();
            }

            public override void Delete()
            {
                // Related records are removed before the type row itself.
                DeleteRelated();
                m_objAccess.ExecuteDelete("DELETE FROM tblVIPColumnType WHERE ([VIPColumnTypeID] = " + VIPColumnTypeID + ")");
                base.Delete();
            }

            public override void Save(bool blnSaveLinked, bool blnForce)
            {
                if (blnSaveLinked)
                {
                    // Foreign records are saved before this row and related ones after it.
                    SaveForeign();
                }
                if (m_blnValuesUpdated || blnForce)
                {
                    // An existence check on the current ID decides between Update and Insert.
                    // Skipping this check would turn every save into an insert.
                    m_objAccess.ExecuteSelect("SELECT * FROM tblVIPColumnType WHERE ([VIPColumnTypeID] = " + VIPColumnTypeID + ")");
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
                if (blnSaveLinked)
                {
                    SaveRelated();
                }
            }
            public override void ClearObjects()
            {
                m_objVIPColumns = null;
                base.ClearObjects();
            }

        #endregion

        #region Enums

            /// <summary>
            /// Lists None followed by one member per table column.
            /// </summary>
            public enum Fields
            {
                None, 
                VIPColumnTypeID, 
                Name
            };


        #endregion
    }
}
