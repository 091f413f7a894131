using System;
using System.Data;

namespace LANVATIA
{
	/// <summary>
	/// One employment period of an employee, stored in tblLanvatiaEmployeeEmployementHistory.
	/// </summary>
	public class CLanvatiaEmployeeEmployementHistory : CEntityBase
	{
		private int m_intLanvatiaEmployeeEmployementHistoryID;
		private int m_intLanvatiaEmployeeID;
		private DateTime m_dtDate_FromEmployed;
		private DateTime m_dtDate_ToEmployed;
		private string m_strCancelReason;
		private bool m_blnIsTerminated;

		#region Properties

		/// <summary>
		/// Read-only. It is set only by the constructor, Load or Insert.
		/// </summary>
		public int LanvatiaEmployeeEmployementHistoryID
		{
			get { return m_intLanvatiaEmployeeEmployementHistoryID; }
		}

		public int LanvatiaEmployeeID
		{
			get { return m_intLanvatiaEmployeeID; }
			set
			{
				m_intLanvatiaEmployeeID = value;
				m_blnValuesUpdated = true;
			}
		}

		public DateTime Date_FromEmployed
		{
			// Both reading and writing pass through CAccess.GetValidDateTime, so the stored value
			// and the returned value go through the same check.
			get { return m_objAccess.GetValidDateTime(m_dtDate_FromEmployed); }
			set
			{
				m_dtDate_FromEmployed = m_objAccess.GetValidDateTime(value);
				m_blnValuesUpdated = true;
			}
		}

		public DateTime Date_ToEmployed
		{
			get { return m_objAccess.GetValidDateTime(m_dtDate_ToEmployed); }
			set
			{
				m_dtDate_ToEmployed = m_objAccess.GetValidDateTime(value);
				m_blnValuesUpdated = true;
			}
		}

		public string CancelReason
		{
			// The getter returns ENCD.Decode of the stored text. Insert and Update write
			// ENCD.Encode of it.
			get { return ENCD.Decode(m_strCancelReason); }
			set
			{
				m_strCancelReason = value;
				m_blnValuesUpdated = true;
			}
		}

		public bool IsTerminated
		{
			get { return m_blnIsTerminated; }
			set
			{
				m_blnIsTerminated = value;
				m_blnValuesUpdated = true;
			}
		}

		#endregion

		#region Constructors

		public CLanvatiaEmployeeEmployementHistory()
		{
			Initialize();
		}

		public CLanvatiaEmployeeEmployementHistory(int intLanvatiaEmployeeEmployementHistoryID)
		{
			Initialize();
			m_intLanvatiaEmployeeEmployementHistoryID = intLanvatiaEmployeeEmployementHistoryID;
			Load();
		}

		#endregion

		/// <summary>
		/// Resets every field except the ID, so the ID set before Load is kept. The object is
		/// marked changed so that a new object is written on its first Save.
		/// </summary>
		protected void Initialize()
		{
			m_intLanvatiaEmployeeID = 0;
			m_dtDate_FromEmployed = DateTime.MinValue;
			m_dtDate_ToEmployed = DateTime.MinValue;
			m_strCancelReason = "";
			m_blnIsTerminated = false;
			m_blnValuesUpdated = true;

			ClearObjects();
		}

		/// <summary>
		/// Load reads cells by Fields.X.ToString(), so each name must match a column name. None is
		/// value 0.
		/// </summary>
		public enum Fields
		{
			None,
			LanvatiaEmployeeEmployementHistoryID,
			LanvatiaEmployeeID,
			Date_FromEmployed,
			Date_ToEmployed,
			CancelReason,
			IsTerminated
		}

		#region Database Methods

		/// <summary>
		/// Uses the current LanvatiaEmployeeEmployementHistoryID to select the record from the database and populate this class.
		/// </summary>
		public override void Load()
		{
			m_objAccess.ExecuteSelect("SELECT * FROM tblLanvatiaEmployeeEmployementHistory WHERE ([LanvatiaEmployeeEmployementHistoryID] = " + LanvatiaEmployeeEmployementHistoryID + ")");

			// If no row matches, the fields keep their initial values and base.Load still runs.
			if (m_objAccess.RowCount > 0)
			{
				Load(m_objAccess.GetDataTable(), 0);
			}
			base.Load();
		}

		/// <summary>
		/// Populates this class with the rows from the DataTable specified starting at the row of the Index specified
		/// </summary>
		/// <param name="dtDataSource"></param>
		/// <param name="intIndex">The index of the row in the DataTable you want populated. Use 0 for first item.</param>
		public override void Load(DataTable dtDataSource, int intIndex)
		{
			if (dtDataSource.Rows.Count > intIndex)
			{
				// Clears the linked employee first. Null cells fall back to 0, MinValue, "" or
				// false. The casts need the columns to be int, DateTime and string, otherwise they
				// throw InvalidCastException.
				Initialize();

				m_intLanvatiaEmployeeEmployementHistoryID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.LanvatiaEmployeeEmployementHistoryID.ToString()) ?? 0);
				m_intLanvatiaEmployeeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.LanvatiaEmployeeID.ToString()) ?? 0);
				m_dtDate_FromEmployed = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.Date_FromEmployed.ToString()) ?? DateTime.MinValue);
				m_dtDate_ToEmployed = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.Date_ToEmployed.ToString()) ?? DateTime.MinValue);
				m_strCancelReason = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.CancelReason.ToString()) ?? "");
				m_blnIsTerminated = System.Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.IsTerminated.ToString()) ?? false);
				// The values now match the database, so Save without blnForce writes nothing.
				m_blnValuesUpdated = false;
			}
			else
			{
				throw new Exception("Index is Out of Bounds. You cannot populate this CLanvatiaEmployeeEmployementHistory with a record who's index is greater than the maximum rows in the DataTable from the Select.");
			}

			base.Load();
		}

		protected override void Insert()
		{
			// ID 0 means a new row. The ID comes from GetNextAvailableID and is set before the
			// INSERT. A negative ID reaches the throw.
			if (LanvatiaEmployeeEmployementHistoryID == 0)
			{
				m_intLanvatiaEmployeeEmployementHistoryID = m_objAccess.GetNextAvailableID("tblLanvatiaEmployeeEmployementHistory");
			}

			if (LanvatiaEmployeeEmployementHistoryID > 0)
			{
				String strCommand = "INSERT INTO tblLanvatiaEmployeeEmployementHistory ([LanvatiaEmployeeEmployementHistoryID], [LanvatiaEmployeeID], [Date_FromEmployed], [Date_ToEmployed], [CancelReason], [IsTerminated]) ";
				strCommand += "VALUES (" + m_intLanvatiaEmployeeEmployementHistoryID + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + ", '" + m_objAccess.GetValidDateTimeString(m_dtDate_FromEmployed) + "', '" + m_objAccess.GetValidDateTimeString(m_dtDate_ToEmployed) + "', '" + ENCD.Encode(m_strCancelReason) + "', " + CAccess.GetBooleanString(m_blnIsTerminated) + ")";

				m_objAccess.ExecuteInsert(strCommand);
				m_blnValuesUpdated = false;
			}
			else
			{
				throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CLanvatiaEmployeeEmployementHistory entry with not all Primary Keys set to greater than 0.");
			}
			base.Insert();
		}

		protected override void Update()
		{
			String strCommand = "UPDATE tblLanvatiaEmployeeEmployementHistory SET [LanvatiaEmployeeID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + ", [Date_FromEmployed] = '" + m_objAccess.GetValidDateTimeString(m_dtDate_FromEmployed) + "', [Date_ToEmployed] = '" + m_objAccess.GetValidDateTimeString(m_dtDate_ToEmployed) + "', [CancelReason] = '" + ENCD.Encode(m_strCancelReason) + "', [IsTerminated] = " + CAccess.GetBooleanString(m_blnIsTerminated) + " WHERE ([LanvatiaEmployeeEmployementHistoryID] = " + LanvatiaEmployeeEmployementHistoryID + ")";

			m_objAccess.ExecuteUpdate(strCommand);
			m_blnValuesUpdated = false;
			base.Update();
		}

		/// <summary>
		/// Removes this object's entry from the database.
		/// </summary>
		public override void Delete()
		{
			// First remove any entities that hold this as a foreign key.
			DeleteRelated();

			// Then remove this object from the database.
			m_objAccess.ExecuteDelete("DELETE FROM tblLanvatiaEmployeeEmployementHistory WHERE ([LanvatiaEmployeeEmployementHistoryID] = " + LanvatiaEmployeeEmployementHistoryID + ")");
			base.Delete();
		}

		/// <summary>
		/// Overloaded. Saves the current object to the database. If blnLinked, then the object will perform its updates and inserts on linked objects.
		/// If the object doesn't exist, it creates a new one and populates the Identifier column (auto-generated number field).
		/// </summary>
		/// <param name="blnSaveLinked">Whether or not you want the object to save all of its linked objects as well.</param>
		public override void Save(bool blnSaveLinked, bool blnForce)
		{
			// The linked employee is saved first so its commit handler can update
			// m_intLanvatiaEmployeeID before this row is written. Related rows are saved last,
			// after this ID exists.
			if (blnSaveLinked) SaveForeign();

			if (m_blnValuesUpdated || blnForce)
			{
				// The select decides between insert and update. A preset ID that is not in the
				// table is inserted with that ID.
				m_objAccess.ExecuteSelect("SELECT * FROM tblLanvatiaEmployeeEmployementHistory WHERE ([LanvatiaEmployeeEmployementHistoryID] = " + LanvatiaEmployeeEmployementHistoryID + ")");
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

			if (blnSaveLinked) SaveRelated();
		}

		#endregion

		#region Objects

		private CLanvatiaEmployee m_objLanvatiaEmployee;

		public CLanvatiaEmployee LanvatiaEmployee
		{
			get
			{
				// A new employee object is made whenever LanvatiaEmployeeID has changed since it
				// was last read, and the handlers are attached to each new instance.
				if (m_objLanvatiaEmployee == null || m_objLanvatiaEmployee.LanvatiaEmployeeID != LanvatiaEmployeeID)
				{
					if (LanvatiaEmployeeID > 0)
					{
						m_objLanvatiaEmployee = new CLanvatiaEmployee(LanvatiaEmployeeID);
					}
					else
					{
						m_objLanvatiaEmployee = new CLanvatiaEmployee();
					}
					m_objLanvatiaEmployee.DataBaseSelected += new DataBaseEventHandler(m_objLanvatiaEmployee_DataBaseCommit);
					m_objLanvatiaEmployee.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaEmployee_Delete);
					m_objLanvatiaEmployee.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaEmployee_DataBaseCommit);
				}
				return m_objLanvatiaEmployee;
			}
			set
			{
				// A null value throws NullReferenceException.
				m_intLanvatiaEmployeeID = value.LanvatiaEmployeeID;
				m_blnValuesUpdated = true;
				m_objLanvatiaEmployee = value;
				m_objLanvatiaEmployee.DataBaseSelected += new DataBaseEventHandler(m_objLanvatiaEmployee_DataBaseCommit);
				m_objLanvatiaEmployee.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaEmployee_Delete);
				m_objLanvatiaEmployee.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaEmployee_DataBaseCommit);
			}
		}

		public override void ClearObjects()
		{
			m_objLanvatiaEmployee = null;
			base.ClearObjects();
		}

		public override void SaveForeign()
		{
			if (m_objLanvatiaEmployee != null) m_objLanvatiaEmployee.Save();
		}

		/// <summary>
		/// A select or save of the linked employee copies its ID here and marks this object
		/// changed, so the next Save writes the new key.
		/// </summary>
		private void m_objLanvatiaEmployee_DataBaseCommit()
		{
			m_intLanvatiaEmployeeID = m_objLanvatiaEmployee.LanvatiaEmployeeID;
			m_blnValuesUpdated = true;
		}

		private void m_objLanvatiaEmployee_Delete()
		{
			// The row keeps pointing to the deleted employee until this object is saved again.
			m_intLanvatiaEmployeeID = 0;
			m_blnValuesUpdated = true;
		}

		#endregion
	}
}
