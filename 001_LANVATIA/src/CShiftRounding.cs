using System;
using System.Data;

namespace LANVATIA
{
	/// <summary>
	/// Contains methods to create,retrieve,update and delete entries from tblShiftRounding
	/// </summary>
	public class CShiftRounding : CEntityBase
	{
		//integer - Part of primary keys.
		private int m_intShiftRoundingID;

		//strings (multiple line for display)
		private string m_strDescription;

		#region ENUM

		public enum Fields
		{
			None,
			ShiftRoundingID,
			Description
		}
		#endregion

		#region PROPERTIES

		/// <summary>
		/// The designated ID. Used as the primary key
		/// </summary>
		public int ShiftRoundingID
		{
			get
			{
				return m_intShiftRoundingID;
			}
		}

		public string Description
		{
			get
			{
				// The field holds the form read by Load or the value set here; this getter passes
				// it through ENCD.Decode, and Insert and Update pass it through ENCD.Encode.
				return ENCD.Decode(m_strDescription);
			}
			set
			{
				m_strDescription = value;
				// Marks the entry changed so Save writes it without blnForce.
				m_blnValuesUpdated = true;
			}
		}
		#endregion

		#region CONSTRUCTORS
		public CShiftRounding() : base()
		{
			Initialize();
		}

		public CShiftRounding(int intShiftRoundingID) : base()
		{
			Initialize();
			// The ID must be set before Load, since Load selects by it.
			m_intShiftRoundingID = intShiftRoundingID;
			Load();
		}


		#endregion

		#region PUBLIC METHODS
		/// <summary>
		/// Resets the entry so that is has no data.
		/// </summary>
		protected void Initialize()
		{
			m_strDescription = "";

			// A fresh entry counts as changed, so its first Save writes even without blnForce.
			m_blnValuesUpdated = true;
			ClearObjects();
		}


		//Loads the current records details from the database based on the Primary Keys.
		public override void Load()
		{
			// With no matching row the fields keep their initialized values.
			m_objAccess.ExecuteSelect("SELECT * FROM tblShiftRounding " + "WHERE ([ShiftRoundingID] = " + ShiftRoundingID + ")");

			//If Record exists load it.
			if (m_objAccess.RowCount > 0)
			{
				Load(m_objAccess.GetDataTable(), 0);
			}
			base.Load();
		}

		//Populates with the first record of a given DataTable.
		public override void Load(DataTable dtDataSource, int intIndex)
		{
			// intIndex must be below the row count or this throws; Initialize clears earlier
			// values and cached lists first.
			if (dtDataSource.Rows.Count > intIndex)
			{
				Initialize();

				// Null cells fall back to 0 and an empty string.
				m_intShiftRoundingID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ShiftRoundingID") ?? 0);
				m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");

				// Just-loaded values match the table, so Save skips them unless forced.
				m_blnValuesUpdated = false;
			}
			else
			{
				throw new Exception("Index is Out of Bounds. You cannot populate this CShiftRounding with a record who's index is greater than the maximum rows in the DataTable from the Select.");
			}
			base.Load();
		}

		protected override void Insert()
		{
			// An ID of 0 marks a new entry, which takes the next free ID from the table.
			if (ShiftRoundingID == 0)
				m_intShiftRoundingID = m_objAccess.GetNextAvailableID("tblShiftRounding"); 

			//Checks all the Primary Keys are greater than 0 before going ahead.
			if (ShiftRoundingID > 0)
			{
				string strSQL;

				strSQL = "INSERT INTO tblShiftRounding ([ShiftRoundingID], [Description]) ";
				strSQL += "VALUES (" + m_intShiftRoundingID + ", '" + ENCD.Encode(m_strDescription) + "')";

				m_objAccess.ExecuteInsert(strSQL);
				m_blnValuesUpdated = false;
			}
			else
			{
				throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CShiftRounding entry with not all Primary Keys set to greater than 0.");
			}
			base.Insert();
		}

		protected override void Update()
		{
			string strSQL;

			strSQL = "UPDATE tblShiftRounding " +
					 "SET [Description] = '" + ENCD.Encode(m_strDescription) + "' " +
					 "WHERE ([ShiftRoundingID] = " + ShiftRoundingID + ")";

			m_objAccess.ExecuteUpdate(strSQL);
			m_blnValuesUpdated = false;
			base.Update();
		}

		/// <summary>
		/// Deletes the entry and all entries related to it, due to the primary keys for linked entries
		/// being linked to this ones primary keys.
		/// </summary>
		public override void Delete()
		{
			// Related entries are deleted before this row.
			DeleteRelated();

			m_objAccess.ExecuteDelete("DELETE FROM tblShiftRounding WHERE ([ShiftRoundingID] = " + ShiftRoundingID + ")");
			base.Delete();
		}

		/// <summary>
		/// Saves the current entries member variable values to the database.
		/// Also saves all linked entries if the first parameter is set to true. If the second parameter is 
		/// set to true then it will save, regardless of whether the values have been updated.
		/// </summary>
		/// <param name="blnSaveLinked">True = save any entries that are linked.</param>
		/// <param name="blnForce">True = save, regardless of if there have been any updates.</param>
		public override void Save(bool blnSaveLinked, bool blnForce)
		{
			// Foreign entries are saved before this row and related entries after it.
			if (blnSaveLinked)
			{
				SaveForeign();
			}

			if (m_blnValuesUpdated || blnForce)
			{

				// Whether a row with this ID exists decides between Update and Insert.
				m_objAccess.ExecuteSelect("SELECT * FROM tblShiftRounding WHERE ([ShiftRoundingID] = " + ShiftRoundingID + ")");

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

		#region Linked Objects

		private CShiftList m_objShiftFrom_LunchRoundings;
		public CShiftList ShiftFrom_LunchRoundings
		{
			get
			{
				if (m_objShiftFrom_LunchRoundings == null)
				{
					// Each list is built on first access, filtered by the current ShiftRoundingID.
					m_objShiftFrom_LunchRoundings = new CShiftList(CShiftList.FilterBy.From_LunchRounding, ShiftRoundingID);
				}
				return m_objShiftFrom_LunchRoundings;
			}
		}

		private CShiftList m_objFrom_Shifts;
		public CShiftList From_Shifts
		{
			get
			{
				if (m_objFrom_Shifts == null)
				{
					m_objFrom_Shifts = new CShiftList(CShiftList.FilterBy.From_ShiftRounding, ShiftRoundingID);
				}
				return m_objFrom_Shifts;
			}
		}

		private CShiftList m_objShiftTo_LunchRoundings;
		public CShiftList ShiftTo_LunchRoundings
		{
			get
			{
				if (m_objShiftTo_LunchRoundings == null)
				{
					m_objShiftTo_LunchRoundings = new CShiftList(CShiftList.FilterBy.To_LunchRounding, ShiftRoundingID);
				}
				return m_objShiftTo_LunchRoundings;
			}
		}

		private CShiftList m_objTo_Shifts;
		public CShiftList To_Shifts
		{
			get
			{
				if (m_objTo_Shifts == null)
				{
					m_objTo_Shifts = new CShiftList(CShiftList.FilterBy.To_ShiftRounding, ShiftRoundingID);
				}
				return m_objTo_Shifts;
			}
		}

		public override void ClearObjects()
		{
			// Dropping the cached lists makes the next access reload them.
			m_objShiftFrom_LunchRoundings = null;
			m_objFrom_Shifts = null;
			m_objShiftTo_LunchRoundings = null;
			m_objTo_Shifts = null;
			base.ClearObjects();
		}

		#endregion


		#endregion



	}
}
