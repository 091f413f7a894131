/*
 * Maps one row of tblLeaveType to an object whose property setters mark it as changed, so that
 * Save knows whether to write. Load reads the row by LeaveTypeID, and Save checks whether that row
 * exists to choose between Update and Insert. Insert takes a new ID when the key is 0. Text fields
 * are passed through ENCD.Decode when read and through ENCD.Encode on the way into SQL. The leaves
 * of this type are loaded lazily through Leaves.
 */
using System;
using System.Data;
using ReportLibrary;

namespace LANVATIA
{
	public class CLeaveType : CEntityBase
	{
		#region Members
			/// <summary>
			/// Cached leaves of this type; null until Leaves is first read, and null again after
			/// ClearObjects.
			/// </summary>
			private CLeaveList m_objLeaves;
			private int m_intLeaveTypeID;
			private String m_strName;
			private String m_strDescription;
			private bool m_blnIsDisabled;
			private String m_strMethodNr;
			private int m_intLeaveLineNr;
			private String m_strLeaveType;
			private int m_intEarning;
			private bool m_blnUnpaidLeave;
		#endregion

		#region Property Getters & Setters
			public CLeaveList Leaves
			{
				get
				{
					if(m_objLeaves == null)
					{
						// The list is filtered on the ID at the time of the first read; if
						// LeaveTypeID changes later, ClearObjects must run before Leaves reflects
						// the new ID.
						m_objLeaves = new CLeaveList(CLeaveList.FilterBy.LeaveType , LeaveTypeID);
					}
					return m_objLeaves;
				}
			}

		/// <summary>
		/// Load(DataTable, int) reaches this through Initialize, so loading a row also drops the
		/// cached leave list.
		/// </summary>
		public override void ClearObjects()
		{
			m_objLeaves = null;
			base.ClearObjects();
		}

			public int LeaveTypeID
			{
				get
				{
					return m_intLeaveTypeID;
				}
			}
			
			public String Name
			{
				set
				{
					m_strName = value;
					m_blnValuesUpdated = true;
				}
				get
				{
					// The field holds the value as loaded or as set; this getter decodes it, and
					// Insert and Update encode it.
					return ENCD.Decode(m_strName);
				}
			}
		
			public String Description
			{
				set
				{
					m_strDescription = value;
					m_blnValuesUpdated = true;
				}
				get
				{
					return ENCD.Decode(m_strDescription);
				}
			}
		
			public bool IsDisabled
			{
				set
				{
					m_blnIsDisabled = value;
					m_blnValuesUpdated = true;
				}
				get
				{
					return m_blnIsDisabled;
				}
			}
		
			public String MethodNr
			{
				set
				{
					m_strMethodNr = value;
					m_blnValuesUpdated = true;
				}
				get
				{
					return ENCD.Decode(m_strMethodNr);
				}
			}
		
			public int LeaveLineNr
			{
				set
				{
					m_intLeaveLineNr = value;
					m_blnValuesUpdated = true;
				}
				get
				{
					return m_intLeaveLineNr;
				}
			}
		
			public String LeaveType
			{
				set
				{
					m_strLeaveType = value;
					m_blnValuesUpdated = true;
				}
				get
				{
					return ENCD.Decode(m_strLeaveType);
				}
			}
		
			public int Earning
			{
				set
				{
					m_intEarning = value;
					m_blnValuesUpdated = true;
				}
				get
				{
					return m_intEarning;
				}
			}
		
			public bool UnpaidLeave
			{
				set
				{
					m_blnUnpaidLeave = value;
					m_blnValuesUpdated = true;
				}
				get
				{
					return m_blnUnpaidLeave;
				}
			}
			
		#endregion
		
		#region Constructors / Destructors
			public CLeaveType()
			{
				Initialize();
			}

			public CLeaveType(int intLeaveTypeID)
			{
				Initialize();

				m_intLeaveTypeID = intLeaveTypeID;
				Load();
			}

			/// <summary>
			/// Resets every column field except the key, which the constructors and Load set after
			/// this call. The changed flag is set, so a fresh object is written on its first Save.
			/// </summary>
			protected void Initialize()
			{
				m_strName = "";
				m_strDescription = "";
				m_blnIsDisabled = false;
				m_strMethodNr = "";
				m_intLeaveLineNr = 0;
				m_strLeaveType = "";
				m_intEarning = 0;
				m_blnUnpaidLeave = false;
				m_blnValuesUpdated = true;
		ClearObjects();
			}
		#endregion
		
		#region Public Methods
			public override void Load()
			{
				// If no row matches, the fields keep their Initialize defaults and the changed
				// flag stays set, so a later Save inserts a row under this ID.
				m_objAccess.ExecuteSelect("SELECT * FROM tblLeaveType WHERE ([LeaveTypeID] = " + LeaveTypeID + ")");

				if(m_objAccess.RowCount > 0)
				{
					Load((System.Data.DataTable) m_objAccess.GetDataTable(), 0);
				}

				base.Load();
			}

			public override void Load(System.Data.DataTable dtDataSource, int intIndex)
			{
				// intIndex must be below the row count, otherwise an exception is thrown.
				if(dtDataSource.Rows.Count > intIndex)
				{
					Initialize();
					// The ?? defaults apply when GetCellValueObject returns null. The (int) casts
					// need a boxed Int32, so a column of another numeric type throws
					// InvalidCastException, while Convert.ToBoolean accepts several types.
					m_intLeaveTypeID = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LeaveTypeID") ?? 0);
					m_strName = (string) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
					m_strDescription = (string) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
					m_blnIsDisabled = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsDisabled") ?? false);
					m_strMethodNr = (string) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "MethodNr") ?? "");
					m_intLeaveLineNr = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LeaveLineNr") ?? 0);
					m_strLeaveType = (string) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LeaveType") ?? "");
					m_intEarning = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Earning") ?? 0);
					m_blnUnpaidLeave = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "UnpaidLeave") ?? false);
		
					// Cleared last, because Initialize above set it.
					m_blnValuesUpdated = false;
				}
				else
				{
					throw new Exception("Index is Out of Bounds. You cannot populate this CLeaveType with a record who's index is greater than the maximum rows in the DataTable from the Select.");
				}

				base.Load();
			}

			protected override void Insert()
			{
				// A key of 0 means not yet assigned, so a new object gets the next ID from
				// tblLeaveType; a negative ID is kept and then fails the check below, which
				// throws.
				if(LeaveTypeID == 0)
					m_intLeaveTypeID = m_objAccess.GetNextAvailableID("tblLeaveType");
				if(LeaveTypeID > 0)
				{
					string strSQL = "INSERT INTO tblLeaveType ([LeaveTypeID], [Name], [Description], [IsDisabled], [MethodNr], [LeaveLineNr], [LeaveType], [Earning], [UnpaidLeave]) ";
					strSQL += "VALUES (" + m_intLeaveTypeID + ", '" + ENCD.Encode(m_strName) + "', '" + ENCD.Encode(m_strDescription) + "', " + CAccess.GetBooleanString(m_blnIsDisabled) + ", '" + ENCD.Encode(m_strMethodNr) + "', " + m_intLeaveLineNr + ", '" + ENCD.Encode(m_strLeaveType) + "', " + m_intEarning + ", " + CAccess.GetBooleanString(m_blnUnpaidLeave) + ")";
					m_objAccess.ExecuteInsert(strSQL);
					m_blnValuesUpdated = false;
				}
				else
				{
					throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CLeaveType entry with not all Primary Keys set to greater than 0.");
				}
		base.Insert();
			}

			protected override void Update()
			{
				// Writes every column except the key; LeaveTypeID is the only WHERE condition.
				string strSQL = "UPDATE tblLeaveType " + "SET [Name] = '" + ENCD.Encode(m_strName) + "', [Description] = '" + ENCD.Encode(m_strDescription) + "', [IsDisabled] = " + CAccess.GetBooleanString(m_blnIsDisabled) + ", [MethodNr] = '" + ENCD.Encode(m_strMethodNr) + "', [LeaveLineNr] = " + m_intLeaveLineNr + ", [LeaveType] = '" + ENCD.Encode(m_strLeaveType) + "', [Earning] = " + m_intEarning + ", [UnpaidLeave] = " + CAccess.GetBooleanString(m_blnUnpaidLeave) + " WHERE ([LeaveTypeID] = " + LeaveTypeID + ")";
				m_objAccess.ExecuteUpdate(strSQL);
				m_blnValuesUpdated = false;
		base.Update();
			}
		
			public override void Delete()
			{
				// Related rows are deleted first, then this row.
				DeleteRelated();
				m_objAccess.ExecuteDelete("DELETE FROM tblLeaveType WHERE ([LeaveTypeID] = " + LeaveTypeID + ")");
				base.Delete();
			}
			
			public override void Save(bool blnSaveLinked, bool blnForce)
			{
				// When blnSaveLinked is set, linked objects are saved before this row and related
				// ones after it.
				if(blnSaveLinked)
					SaveForeign();

				if(m_blnValuesUpdated || blnForce)
				{
					// The existence check picks the statement: a row with this ID is updated,
					// otherwise one is inserted, and for ID 0 that assigns a new ID. blnForce
					// writes even when nothing changed.
					m_objAccess.ExecuteSelect("SELECT * FROM tblLeaveType WHERE ([LeaveTypeID] = " + LeaveTypeID + ")");
					
					if(m_objAccess.RowCount > 0)
					{
						Update();
					}
					else
					{
						Insert();
					}
					base.Save(blnSaveLinked, blnForce);
				}

				if(blnSaveLinked)
					SaveRelated();
			}
		#endregion
		
		#region Public Enumerations
			/// <summary>
			/// Apart from None, the member names match the column names used in the SQL above.
			/// </summary>
			public enum Fields
			{
				None,
				LeaveTypeID,
				Name,
				Description,
				IsDisabled,
				MethodNr,
				LeaveLineNr,
				LeaveType,
				Earning,
				UnpaidLeave
			}
		#endregion
	}
}
