#region Lanvatia Generated Classes (Start)
using System;
using System.Data;
using System.Globalization;
#endregion

namespace LANVATIA
{
	/// <summary>
	/// Use this class to work with objects from the [tblGroupAllocation] table.
	///	<para>Class Name: CGroupAllocation</para>
	///	<para>Primary Key(s): [GroupAllocationID] (int)</para>
	///	<para>Property: GroupAllocationID (int) getter only</para>
	///	<para>Property: HoursRequiredIntervalID (int)</para>
	///	<para>Property: HoursRequired (decimal)</para>
	///	<para>Property: IgnoreMissingHours (bool)</para>
	///	<para>Property: TakeHoursFromOvertime (bool)</para>
	///	<para>Property: TakeFromSmallest (bool)</para>
	///	<para>Property: TakeFromLargest (bool)</para>
	///	<para>Property: SubtractShortTimeFromNormalHours (bool)</para>
	///	<para>Property: AddNormalTimeToOvertime (bool)</para>
	///	<para>Property: MultiplyOvertimeByMultiplierFirst (bool)</para>
	///	<para>Property: LanvatiaDepartmentID (int)</para>
	///	<para>Property: NoOvertime (bool)</para>
	///	<para>Property: HoursRequiredInterval (CHoursRequiredInterval)</para>
	///	<para>Property: LanvatiaDepartment (CLanvatiaDepartment)</para>
	///	<para>Property: GroupAllocationSubtractRates (CGroupAllocationSubtractRateList)</para>
	///	<para>Property: GroupGroupAllocations (CGroupGroupAllocationList)</para>
	/// </summary>
	public class CGroupAllocation : CEntityBase
	{
		#region Member Variables (Start)
		private CHoursRequiredInterval m_objHoursRequiredInterval;
		private CLanvatiaDepartment m_objLanvatiaDepartment;
		private CGroupAllocationSubtractRateList m_objGroupAllocationSubtractRates;
		private CGroupGroupAllocationList m_objGroupGroupAllocations;
		private CLanvatiaEmployee m_LanvatiaEmployee;
		private int m_intGroupAllocationID;
		private int m_intHoursRequiredIntervalID;
		private decimal m_dHoursRequired;
		private bool m_blnIgnoreMissingHours;
		private bool m_blnTakeHoursFromOvertime;
		private bool m_blnTakeFromSmallest;
		private bool m_blnTakeFromLargest;
		private bool m_blnSubtractShortTimeFromNormalHours;
		private bool m_blnAddNormalTimeToOvertime;
		private bool m_blnMultiplyOvertimeByMultiplierFirst;
		private int m_intLanvatiaDepartmentID;
		private bool m_blnNoOvertime;
		#endregion  Member Variables (End)
		
		#region Public Properties (Start)
		/// <summary>
		/// HoursRequiredInterval property.
		///	<para>Database Table: [tblHoursRequiredInterval]</para>
		/// </summary>
		public CHoursRequiredInterval HoursRequiredInterval
		{
			get
			{
				// The cached interval is reloaded whenever its ID no longer matches
				// HoursRequiredIntervalID, so setting that ID directly makes the next read fetch
				// the new interval. An ID of zero or less gives a blank, unsaved interval.
				if (m_objHoursRequiredInterval == null || m_objHoursRequiredInterval.HoursRequiredIntervalID != HoursRequiredIntervalID)
				{
					if (HoursRequiredIntervalID > 0)
					{
						m_objHoursRequiredInterval = new CHoursRequiredInterval(HoursRequiredIntervalID);
					}
					else
					{
						m_objHoursRequiredInterval = new CHoursRequiredInterval();
					}
					// Select and save both copy the interval's ID back into this record and mark
					// it changed, so a new interval saved first passes its assigned ID into this
					// record's foreign key.
					m_objHoursRequiredInterval.DataBaseSelected += new DataBaseEventHandler(m_objHoursRequiredInterval_DataBaseCommit);
					// Deleting the interval sets this record's foreign key to 0 and marks the
					// record changed, so the next save writes that.
					m_objHoursRequiredInterval.DataBaseDeleted += new DataBaseEventHandler(m_objHoursRequiredInterval_Delete);
					m_objHoursRequiredInterval.DataBaseSaved += new DataBaseEventHandler(m_objHoursRequiredInterval_DataBaseCommit);
				}
				return m_objHoursRequiredInterval;
			}
			// A null value throws here before any field is changed.
			set
			{
				m_intHoursRequiredIntervalID = value.HoursRequiredIntervalID; m_blnValuesUpdated = true; m_objHoursRequiredInterval = value;
				m_objHoursRequiredInterval.DataBaseSelected += new DataBaseEventHandler(m_objHoursRequiredInterval_DataBaseCommit);
				m_objHoursRequiredInterval.DataBaseDeleted += new DataBaseEventHandler(m_objHoursRequiredInterval_Delete);
				m_objHoursRequiredInterval.DataBaseSaved += new DataBaseEventHandler(m_objHoursRequiredInterval_DataBaseCommit);
			}
		}

		/// <summary>
		/// LanvatiaDepartment property.
		///	<para>Database Table: [tblLanvatiaDepartment]</para>
		/// </summary>
		public CLanvatiaDepartment LanvatiaDepartment
		{
			get
			{
				// This works the same way as HoursRequiredInterval: an ID mismatch reloads the
				// department, and an ID of zero or less gives a blank department.
				if (m_objLanvatiaDepartment == null || m_objLanvatiaDepartment.LanvatiaDepartmentID != LanvatiaDepartmentID)
				{
					if (LanvatiaDepartmentID > 0)
					{
						m_objLanvatiaDepartment = new CLanvatiaDepartment(LanvatiaDepartmentID);
					}
					else
					{
						m_objLanvatiaDepartment = new CLanvatiaDepartment();
					}
					m_objLanvatiaDepartment.DataBaseSelected += new DataBaseEventHandler(m_objLanvatiaDepartment_DataBaseCommit);
					m_objLanvatiaDepartment.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaDepartment_Delete);
					m_objLanvatiaDepartment.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaDepartment_DataBaseCommit);
				}
				return m_objLanvatiaDepartment;
			}
			set
			{
				m_intLanvatiaDepartmentID = value.LanvatiaDepartmentID; m_blnValuesUpdated = true;
				// CLanvatiaDepartment.GroupAllocation assigns itself here on every read, so the old
				// object's handlers are removed first and the same department is not subscribed twice.
				if (m_objLanvatiaDepartment != null)
				{
					m_objLanvatiaDepartment.DataBaseSelected -= new DataBaseEventHandler(m_objLanvatiaDepartment_DataBaseCommit);
					m_objLanvatiaDepartment.DataBaseDeleted -= new DataBaseEventHandler(m_objLanvatiaDepartment_Delete);
					m_objLanvatiaDepartment.DataBaseSaved -= new DataBaseEventHandler(m_objLanvatiaDepartment_DataBaseCommit);
				}
				m_objLanvatiaDepartment = value;
				m_objLanvatiaDepartment.DataBaseSelected += new DataBaseEventHandler(m_objLanvatiaDepartment_DataBaseCommit);
				m_objLanvatiaDepartment.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaDepartment_Delete);
				m_objLanvatiaDepartment.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaDepartment_DataBaseCommit);
			}
		}

		/// <summary>
		/// The List of CGroupAllocationSubtractRate objects that is found in the table: "tblGroupAllocationSubtractRate"
		/// </summary>
		public CGroupAllocationSubtractRateList GroupAllocationSubtractRates
		{
			get
			{
				// The list is filtered by GroupAllocationID once, on first access. If it is read
				// while the ID is still 0, it stays filtered by 0 until ClearObjects runs.
				if (m_objGroupAllocationSubtractRates == null)
				{
					m_objGroupAllocationSubtractRates = new CGroupAllocationSubtractRateList(CGroupAllocationSubtractRateList.FilterBy.GroupAllocation, GroupAllocationID);
				}
				return m_objGroupAllocationSubtractRates;
			}
		}

		/// <summary>
		/// The List of CGroupGroupAllocation objects that is found in the table: "tblGroupGroupAllocation"
		/// </summary>
		public CGroupGroupAllocationList GroupGroupAllocations
		{
			get
			{
				if (m_objGroupGroupAllocations == null)
				{
					m_objGroupGroupAllocations = new CGroupGroupAllocationList(CGroupGroupAllocationList.FilterBy.GroupAllocation, GroupAllocationID);
				}
				return m_objGroupGroupAllocations;
			}
		}

		/// <summary>
		/// Clear objects current stored in this object. If the object is NULL and you request it, it will
		/// load itself from the database.
		/// </summary>
		public override void ClearObjects()
		{
			// Each cleared object is fetched again the next time its property is read.
			m_objHoursRequiredInterval = null;
			m_objLanvatiaDepartment = null;
			m_objGroupAllocationSubtractRates = null;
			m_objGroupGroupAllocations = null;
			base.ClearObjects();
		}

		/// <summary>
		/// Saves the Foreign Objects that this class references and that have changed.
		/// </summary>
		public override void SaveForeign()
		{
			// Only linked objects that have already been read are saved. An interval or department
			// that was never accessed is left untouched.
			if (m_objHoursRequiredInterval != null)
			{
				m_objHoursRequiredInterval.Save();
			}
			if (m_objLanvatiaDepartment != null)
			{
				m_objLanvatiaDepartment.Save();
			}
		}

		#region Events (Start)
		void m_objHoursRequiredInterval_DataBaseCommit()
		{
			m_intHoursRequiredIntervalID = m_objHoursRequiredInterval.HoursRequiredIntervalID;
			m_blnValuesUpdated = true;
		}
		void m_objHoursRequiredInterval_Delete()
		{
			m_intHoursRequiredIntervalID = 0;
			m_blnValuesUpdated = true;
		}
		void m_objLanvatiaDepartment_DataBaseCommit()
		{
			m_intLanvatiaDepartmentID = m_objLanvatiaDepartment.LanvatiaDepartmentID;
			m_blnValuesUpdated = true;
		}
		void m_objLanvatiaDepartment_Delete()
		{
			m_intLanvatiaDepartmentID = 0;
			m_blnValuesUpdated = true;
		}
		#endregion  Events (End)

		/// <summary>
		/// This value is never loaded or saved, and this class's Initialize and ClearObjects do not
		/// reset it.
		/// </summary>
		public CLanvatiaEmployee LanvatiaEmployee
		{
			get
			{
				return m_LanvatiaEmployee;
			}
			set
			{
				m_LanvatiaEmployee = value;
			}
		}

			/// <summary>
		/// GroupAllocationID property.
		/// </summary>
		public int GroupAllocationID
		{
			// The key is set only by the constructor, Load and Insert, so Update never changes it.
			get { return m_intGroupAllocationID; }
		}
		/// <summary>
		/// HoursRequiredIntervalID property.
		/// </summary>
		public int HoursRequiredIntervalID
		{
			get { return m_intHoursRequiredIntervalID; }
			set { m_intHoursRequiredIntervalID = value; m_blnValuesUpdated = true; }
		}
		/// <summary>
		/// HoursRequired property.
		/// </summary>
		public decimal HoursRequired
		{
			get { return m_dHoursRequired; }
			set { m_dHoursRequired = value; m_blnValuesUpdated = true; }
		}
		/// <summary>
		/// IgnoreMissingHours property.
		/// </summary>
		public bool IgnoreMissingHours
		{
			get { return m_blnIgnoreMissingHours; }
			set { m_blnIgnoreMissingHours = value; m_blnValuesUpdated = true; }
		}
		/// <summary>
		/// TakeHoursFromOvertime property.
		/// </summary>
		public bool TakeHoursFromOvertime
		{
			get { return m_blnTakeHoursFromOvertime; }
			set { m_blnTakeHoursFromOvertime = value; m_blnValuesUpdated = true; }
		}
		/// <summary>
		/// TakeFromSmallest property.
		/// </summary>
		public bool TakeFromSmallest
		{
			get { return m_blnTakeFromSmallest; }
			set { m_blnTakeFromSmallest = value; m_blnValuesUpdated = true; }
		}
		/// <summary>
		/// TakeFromLargest property.
		/// </summary>
		public bool TakeFromLargest
		{
			get { return m_blnTakeFromLargest; }
			set { m_blnTakeFromLargest = value; m_blnValuesUpdated = true; }
		}
		/// <summary>
		/// SubtractShortTimeFromNormalHours property.
		/// </summary>
		public bool SubtractShortTimeFromNormalHours
		{
			get { return m_blnSubtractShortTimeFromNormalHours; }
			set { m_blnSubtractShortTimeFromNormalHours = value; m_blnValuesUpdated = true; }
		}
		/// <summary>
		/// AddNormalTimeToOvertime property.
		/// </summary>
		public bool AddNormalTimeToOvertime
		{
			get { return m_blnAddNormalTimeToOvertime; }
			set { m_blnAddNormalTimeToOvertime = value; m_blnValuesUpdated = true; }
		}
		/// <summary>
		/// MultiplyOvertimeByMultiplierFirst property.
		/// </summary>
		public bool MultiplyOvertimeByMultiplierFirst
		{
			get { return m_blnMultiplyOvertimeByMultiplierFirst; }
			set { m_blnMultiplyOvertimeByMultiplierFirst = value; m_blnValuesUpdated = true; }
		}
		/// <summary>
		/// LanvatiaDepartmentID property.
		/// </summary>
		public int LanvatiaDepartmentID
		{
			get { return m_intLanvatiaDepartmentID; }
			set { m_intLanvatiaDepartmentID = value; m_blnValuesUpdated = true; }
		}
		/// <summary>
		/// NoOvertime property.
		/// </summary>
		public bool NoOvertime
		{
			get { return m_blnNoOvertime; }
			set { m_blnNoOvertime = value; m_blnValuesUpdated = true; }
		}
		#endregion  Public Properties (End)

		#region Constructors (Start)

		/// <summary>
		/// CGroupAllocation Constructor (no arguments)
		/// </summary>
		public CGroupAllocation() : base()
		{
			Initialize();
		}

		/// <summary>
		/// CGroupAllocation Constructor (1 primary key arguments)
		/// </summary>
		public CGroupAllocation(int intGroupAllocationID) : base()
		{
			Initialize();
			// If no row has this key, the fields keep their defaults and stay marked as changed. A
			// later Save then inserts a new row under this ID.
			m_intGroupAllocationID = intGroupAllocationID;
			Load();
		}

		#endregion  Constructors (End)

		#region Private Methods (Start)

		/// <summary>
		/// Initializes member variables.
		/// </summary>
		protected void Initialize()
		{
			m_intHoursRequiredIntervalID = 0;
			m_dHoursRequired = 0;
			m_blnIgnoreMissingHours = false;
			m_blnTakeHoursFromOvertime = false;
			m_blnTakeFromSmallest = false;
			m_blnTakeFromLargest = false;
			m_blnSubtractShortTimeFromNormalHours = false;
			m_blnAddNormalTimeToOvertime = false;
			m_blnMultiplyOvertimeByMultiplierFirst = false;
			m_intLanvatiaDepartmentID = 0;
			m_blnNoOvertime = false;
			// This marks a new object as changed, so Save writes it even if no property was set.
			m_blnValuesUpdated = true;
			ClearObjects();
		}


		#endregion  Private Methods (End)

		#region Public Methods (Start)

		/// <summary>
		/// The numbers follow the column order used in the INSERT statement.
		/// </summary>
		public enum Fields
		{
			None = 0,
			GroupAllocationID = 1,
			HoursRequiredIntervalID = 2,
			HoursRequired = 3,
			IgnoreMissingHours = 4,
			TakeHoursFromOvertime = 5,
			TakeFromSmallest = 6,
			TakeFromLargest = 7,
			SubtractShortTimeFromNormalHours = 8,
			AddNormalTimeToOvertime = 9,
			MultiplyOvertimeByMultiplierFirst = 10,
			LanvatiaDepartmentID = 11,
			NoOvertime = 12
		}

		/// <summary>
		///Loads the instance with the table's primary key. 
		/// </summary>
		public override void Load()
		{
			m_objAccess.ExecuteSelect("SELECT * FROM tblGroupAllocation WHERE (\x005b" + "GroupAllocationID\x005d = " + GroupAllocationID + ")");
			// When no row matches, the fields keep their current values and base.Load still runs.
			if (m_objAccess.RowCount > 0)
			{
				Load(m_objAccess.GetDataTable(), 0);
			}
			base.Load();
		}

		/// <summary>
		/// Thie method populates the class from a DataRow. The intIndex
		/// variable holds the index of the data row to load from. This should only
		/// be used if the DataTable passed in was loaded using the select all method.
		/// </summary>
		/// <param name="dtDataSource"></param>
		/// <param name="intIndex"></param>
		public override void Load(DataTable dtDataSource, int intIndex)
		{
			// An out-of-range index throws before any field is touched.
			if (dtDataSource.Rows.Count> intIndex)
			{
				// Resetting first clears the cached linked objects and lists, so they are fetched
				// again for the new key.
				Initialize();
				// A null cell becomes 0. The cast unboxes, so the cell must hold an int exactly;
				// any other numeric type throws InvalidCastException.
				m_intGroupAllocationID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "GroupAllocationID") ?? 0);
				m_intHoursRequiredIntervalID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "HoursRequiredIntervalID") ?? 0);
				// The cell must hold a boxed decimal. A double, for example, fails the cast.
				m_dHoursRequired = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "HoursRequired") ?? 0M);
				// Convert.ToBoolean also accepts numeric cells, so 0 gives false and any other
				// number gives true.
				m_blnIgnoreMissingHours = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IgnoreMissingHours") ?? false);
				m_blnTakeHoursFromOvertime = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "TakeHoursFromOvertime") ?? false);
				m_blnTakeFromSmallest = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "TakeFromSmallest") ?? false);
				m_blnTakeFromLargest = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "TakeFromLargest") ?? false);
				m_blnSubtractShortTimeFromNormalHours = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SubtractShortTimeFromNormalHours") ?? false);
				m_blnAddNormalTimeToOvertime = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "AddNormalTimeToOvertime") ?? false);
				m_blnMultiplyOvertimeByMultiplierFirst = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "MultiplyOvertimeByMultiplierFirst") ?? false);
				m_intLanvatiaDepartmentID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaDepartmentID") ?? 0);
				m_blnNoOvertime = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "NoOvertime") ?? false);
				// Set last, so a freshly loaded object does not count as changed.
				m_blnValuesUpdated = false;

			}
			else
			{
				throw new Exception("Index is Out of Bounds. You cannot populate this CGroupAllocation with a record who's index is greater than the maximum rows in the DataTable from the Select.");
			}
			base.Load();
		}
		/// <summary>
		/// Inserts a record into the Database with the values in the object's data fields.
		/// </summary>
		protected override void Insert()
		{
			// An ID of 0 asks for the next free key. A negative ID skips this step and reaches the
			// exception below.
			if (GroupAllocationID == 0)
			{
				m_intGroupAllocationID = m_objAccess.GetNextAvailableID("tblGroupAllocation");
			}
			if (GroupAllocationID > 0)
			{
				string strSQL = "INSERT INTO tblGroupAllocation ([GroupAllocationID], [HoursRequiredIntervalID], [HoursRequired], [IgnoreMissingHours], [TakeHoursFromOvertime], [TakeFromSmallest], [TakeFromLargest], [SubtractShortTimeFromNormalHours], [AddNormalTimeToOvertime], [MultiplyOvertimeByMultiplierFirst], [LanvatiaDepartmentID], [NoOvertime]) ";
				// The invariant culture keeps the decimal point as '.', so 7.5 is written as "7.5"
				// and not "7,5". A comma would split the VALUES list into an extra column.
				strSQL += "VALUES (" + m_intGroupAllocationID + ", " + m_objAccess.GetForeignKeyString(m_intHoursRequiredIntervalID) + ", " + m_dHoursRequired.ToString(CultureInfo.InvariantCulture) + ", " + CAccess.GetBooleanString(m_blnIgnoreMissingHours) + ", " + CAccess.GetBooleanString(m_blnTakeHoursFromOvertime) + ", " + CAccess.GetBooleanString(m_blnTakeFromSmallest) + ", " + CAccess.GetBooleanString(m_blnTakeFromLargest) + ", " + CAccess.GetBooleanString(m_blnSubtractShortTimeFromNormalHours) + ", " + CAccess.GetBooleanString(m_blnAddNormalTimeToOvertime) + ", " + CAccess.GetBooleanString(m_blnMultiplyOvertimeByMultiplierFirst) + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaDepartmentID) + ", " + CAccess.GetBooleanString(m_blnNoOvertime) + ")";
				m_objAccess.ExecuteInsert(strSQL);
				m_blnValuesUpdated = false;
			}
			else
			{
				throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CGroupAllocation entry with not all Primary Keys set to greater than 0.");
			}
			base.Insert();
		}

		/// <summary>
		/// Updates a record in the Database with the values in the object's data fields.
		/// </summary>
		protected override void Update()
		{
			// Every column except the key is rewritten, whether or not it changed.
			string strSQL = "UPDATE tblGroupAllocation SET [HoursRequiredIntervalID] = " + m_objAccess.GetForeignKeyString(m_intHoursRequiredIntervalID) + ", [HoursRequired] = " + m_dHoursRequired.ToString(CultureInfo.InvariantCulture) + ", [IgnoreMissingHours] = " + CAccess.GetBooleanString(m_blnIgnoreMissingHours) + ", [TakeHoursFromOvertime] = " + CAccess.GetBooleanString(m_blnTakeHoursFromOvertime) + ", [TakeFromSmallest] = " + CAccess.GetBooleanString(m_blnTakeFromSmallest) + ", [TakeFromLargest] = " + CAccess.GetBooleanString(m_blnTakeFromLargest) + ", [SubtractShortTimeFromNormalHours] = " + CAccess.GetBooleanString(m_blnSubtractShortTimeFromNormalHours) + ", [AddNormalTimeToOvertime] = " + CAccess.GetBooleanString(m_blnAddNormalTimeToOvertime) + ", [MultiplyOvertimeByMultiplierFirst] = " + CAccess.GetBooleanString(m_blnMultiplyOvertimeByMultiplierFirst) + ", [LanvatiaDepartmentID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaDepartmentID) + ", [NoOvertime] = " + CAccess.GetBooleanString(m_blnNoOvertime) + " WHERE ([GroupAllocationID] = " + GroupAllocationID + ")";
			m_objAccess.ExecuteUpdate(strSQL);
			m_blnValuesUpdated = false;
			base.Update();
		}

		/// <summary>
		/// Deletes this Object from the Database.
		/// </summary>
		public override void Delete()
		{
			// Related records are handled first, and the row itself is deleted only afterwards.
			DeleteRelated();
			m_objAccess.ExecuteDelete("DELETE FROM tblGroupAllocation WHERE ([GroupAllocationID] = " + GroupAllocationID + ")");
			base.Delete();
		}

		/// <summary>
		/// This method checks to see if the object is a new record or not. If it is a new record
		/// it calls the insert method, otherwise it calls the update method.
		///	</summary>
		///	<param name="blnSaveLinked"></param>
		///	<param name="blnForce"></param>
		public override void Save(bool blnSaveLinked, bool blnForce)
		{
			// Linked objects are saved first so their commit handlers can copy any newly assigned
			// IDs into this record before its own row is written.
			if (blnSaveLinked)
			{
				SaveForeign();
			}
			// Unchanged records are skipped unless blnForce is set.
			if (m_blnValuesUpdated || blnForce)
			{
				// Insert or update is decided by whether the row exists, not by how the object was
				// built. An object created with an existing ID and then edited therefore updates
				// that row.
				m_objAccess.ExecuteSelect("SELECT * FROM tblGroupAllocation WHERE ([GroupAllocationID] = " + GroupAllocationID + ")");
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
			// Related records are saved last, after this row exists under its final
			// GroupAllocationID.
			if (blnSaveLinked)
			{
				SaveRelated();
			}
		}

		#endregion  Public Methods (End)
	}
}
