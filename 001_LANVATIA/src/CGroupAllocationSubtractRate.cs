using System;
using System.Data;
using System.Globalization;

namespace LANVATIA
{
	/// <summary>
	/// One subtract rate for a group allocation, stored in tblGroupAllocationSubtractRate.
	/// </summary>
	public class CGroupAllocationSubtractRate : CEntityBase
	{
		private int m_intGroupAllocationSubtractRateID;
		private int m_intGroupAllocationID;
		private decimal m_dRate;

		#region Properties

		/// <summary>
		/// Read-only. It is set only by the constructor, Load or Insert.
		/// </summary>
		public int GroupAllocationSubtractRateID
		{
			get { return m_intGroupAllocationSubtractRateID; }
		}

		public int GroupAllocationID
		{
			get { return m_intGroupAllocationID; }
			set
			{
				m_intGroupAllocationID = value;
				m_blnValuesUpdated = true;
			}
		}

		public decimal Rate
		{
			get { return m_dRate; }
			set
			{
				m_dRate = value;
				m_blnValuesUpdated = true;
			}
		}

		#endregion

		#region Constructors

		public CGroupAllocationSubtractRate()
		{
			Initialize();
		}

		public CGroupAllocationSubtractRate(int intGroupAllocationSubtractRateID)
		{
			Initialize();
			m_intGroupAllocationSubtractRateID = intGroupAllocationSubtractRateID;
			Load();
		}

		#endregion

		/// <summary>
		/// Resets every field except the ID and marks the object changed, so a new object is
		/// written on its first Save.
		/// </summary>
		protected void Initialize()
		{
			m_intGroupAllocationID = 0;
			m_dRate = 0;
			m_blnValuesUpdated = true;

			ClearObjects();
		}

		/// <summary>
		/// Load reads cells by Fields.X.ToString(), so each name must match a column name.
		/// </summary>
		public enum Fields
		{
			None,
			GroupAllocationSubtractRateID,
			GroupAllocationID,
			Rate
		}

		#region Database Methods

		/// <summary>
		/// Uses the current GroupAllocationSubtractRateID to select the record from the database and populate this class.
		/// </summary>
		public override void Load()
		{
			m_objAccess.ExecuteSelect("SELECT * FROM tblGroupAllocationSubtractRate WHERE ([GroupAllocationSubtractRateID] = " + GroupAllocationSubtractRateID + ")");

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
				Initialize();

				m_intGroupAllocationSubtractRateID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.GroupAllocationSubtractRateID.ToString()) ?? 0);
				m_intGroupAllocationID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.GroupAllocationID.ToString()) ?? 0);
				// The unboxing cast needs the column to come back as decimal. A double column
				// would throw InvalidCastException.
				m_dRate = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, Fields.Rate.ToString()) ?? 0m);
				// The values now match the database, so Save without blnForce writes nothing.
				m_blnValuesUpdated = false;
			}
			else
			{
				throw new Exception("Index is Out of Bounds. You cannot populate this CGroupAllocationSubtractRate with a record who's index is greater than the maximum rows in the DataTable from the Select.");
			}

			base.Load();
		}

		protected override void Insert()
		{
			// ID 0 means a new row. The ID comes from GetNextAvailableID before the INSERT.
			if (GroupAllocationSubtractRateID == 0)
			{
				m_intGroupAllocationSubtractRateID = m_objAccess.GetNextAvailableID("tblGroupAllocationSubtractRate");
			}

			if (GroupAllocationSubtractRateID > 0)
			{
				String strCommand = "INSERT INTO tblGroupAllocationSubtractRate ([GroupAllocationSubtractRateID], [GroupAllocationID], [Rate]) ";
				// InvariantCulture always writes a dot as the decimal point. For example, 12.5m
				// becomes 12.5, not 12,5, which would split the VALUES list.
				strCommand += "VALUES (" + m_intGroupAllocationSubtractRateID + ", " + m_objAccess.GetForeignKeyString(m_intGroupAllocationID) + ", " + m_dRate.ToString(CultureInfo.InvariantCulture) + ")";

				m_objAccess.ExecuteInsert(strCommand);
				m_blnValuesUpdated = false;
			}
			else
			{
				throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CGroupAllocationSubtractRate entry with not all Primary Keys set to greater than 0.");
			}
			base.Insert();
		}

		protected override void Update()
		{
			String strCommand = "UPDATE tblGroupAllocationSubtractRate SET [GroupAllocationID] = " + m_objAccess.GetForeignKeyString(m_intGroupAllocationID) + ", [Rate] = " + m_dRate.ToString(CultureInfo.InvariantCulture) + " WHERE ([GroupAllocationSubtractRateID] = " + GroupAllocationSubtractRateID + ")";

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
			m_objAccess.ExecuteDelete("DELETE FROM tblGroupAllocationSubtractRate WHERE ([GroupAllocationSubtractRateID] = " + GroupAllocationSubtractRateID + ")");
			base.Delete();
		}

		/// <summary>
		/// Overloaded. Saves the current object to the database. If blnLinked, then the object will perform its updates and inserts on linked objects.
		/// If the object doesn't exist, it creates a new one and populates the Identifier column (auto-generated number field).
		/// </summary>
		/// <param name="blnSaveLinked">Whether or not you want the object to save all of its linked objects as well.</param>
		public override void Save(bool blnSaveLinked, bool blnForce)
		{
			// The group allocation is saved first so its commit handler can update
			// m_intGroupAllocationID before this row is written.
			if (blnSaveLinked) SaveForeign();

			if (m_blnValuesUpdated || blnForce)
			{
				// The select decides between insert and update. A preset ID that is not in the
				// table is inserted with that ID.
				m_objAccess.ExecuteSelect("SELECT * FROM tblGroupAllocationSubtractRate WHERE ([GroupAllocationSubtractRateID] = " + GroupAllocationSubtractRateID + ")");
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

		private CGroupAllocation m_objGroupAllocation;

		public CGroupAllocation GroupAllocation
		{
			get
			{
				// A new group allocation object is made whenever GroupAllocationID has changed
				// since it was last read, and the handlers are attached to each new instance.
				if (m_objGroupAllocation == null || m_objGroupAllocation.GroupAllocationID != GroupAllocationID)
				{
					if (GroupAllocationID > 0)
					{
						m_objGroupAllocation = new CGroupAllocation(GroupAllocationID);
					}
					else
					{
						m_objGroupAllocation = new CGroupAllocation();
					}
					m_objGroupAllocation.DataBaseSelected += new DataBaseEventHandler(m_objGroupAllocation_DataBaseCommit);
					m_objGroupAllocation.DataBaseDeleted += new DataBaseEventHandler(m_objGroupAllocation_Delete);
					m_objGroupAllocation.DataBaseSaved += new DataBaseEventHandler(m_objGroupAllocation_DataBaseCommit);
				}
				return m_objGroupAllocation;
			}
			set
			{
				// A null value throws NullReferenceException.
				m_intGroupAllocationID = value.GroupAllocationID;
				m_blnValuesUpdated = true;
				m_objGroupAllocation = value;
				m_objGroupAllocation.DataBaseSelected += new DataBaseEventHandler(m_objGroupAllocation_DataBaseCommit);
				m_objGroupAllocation.DataBaseDeleted += new DataBaseEventHandler(m_objGroupAllocation_Delete);
				m_objGroupAllocation.DataBaseSaved += new DataBaseEventHandler(m_objGroupAllocation_DataBaseCommit);
			}
		}

		public override void ClearObjects()
		{
			m_objGroupAllocation = null;
			base.ClearObjects();
		}

		public override void SaveForeign()
		{
			if (m_objGroupAllocation != null) m_objGroupAllocation.Save();
		}

		private void m_objGroupAllocation_DataBaseCommit()
		{
			// A select or save of the group allocation copies its ID here and marks this object
			// changed for the next Save.
			m_intGroupAllocationID = m_objGroupAllocation.GroupAllocationID;
			m_blnValuesUpdated = true;
		}

		private void m_objGroupAllocation_Delete()
		{
			// The stored key changes only at the next Save.
			m_intGroupAllocationID = 0;
			m_blnValuesUpdated = true;
		}

		#endregion
	}
}
