/*
 * Maps one row of tblPageAccess to an object and writes it back. The ID constructor calls
 * Initialize and then Load. Load selects the row and hands it to Load(DataTable, int), which fills
 * the fields and clears the changed flag. Save runs only when values changed or it is forced; it
 * checks whether the row exists to choose Update or Insert. Name goes through ENCD.Encode when
 * written into SQL and ENCD.Decode when read from the property.
 */
using System;
using System.Data;

namespace LANVATIA
{
	/// <summary>
	/// Module:  CPageAccess
	/// Base Table: tblPageAccess
	/// Filters Implemented:
	/// 	- None
	/// Relationships Implemented:
	/// 	- LanvatiaUserPageAccesses
	/// </summary>
	public class CPageAccess : CEntityBase
	{
		public enum Fields
		{
			None = 0,
			PageAccessID = 1,
			Name = 2,
		}
		#region "Local Object ToString Method"
		public override string ToString()
		{
			return Name;
		}
		#endregion
		#region "Relationship Member Variables"
		private CLanvatiaUserPageAccessList m_objLanvatiaUserPageAccesses;
		#endregion
		#region "Member Variables"
		private int m_intPageAccessID;
		private string m_strName;
		#endregion
		#region "Filtered Properties"
		#region "CLanvatiaUserPageAccessList Filtered Property [LanvatiaUserPageAccesses]"
		/// <summary>
		/// Getting the CLanvatiaUserPageAccessList filtered by the PageAccessID, for relational representation of LanvatiaUserPageAccesses from the Hierarchy Tree
		/// </summary>
		public CLanvatiaUserPageAccessList LanvatiaUserPageAccesses
		{
			get
			{
				
				// The related list is built on first access with the current PageAccessID and then
				// cached. It is rebuilt only after ClearObjects, which Initialize also calls, so
				// each Load(DataTable, int) resets it.
				if (m_objLanvatiaUserPageAccesses == null)
				{
					m_objLanvatiaUserPageAccesses= new CLanvatiaUserPageAccessList(CLanvatiaUserPageAccessList.FilterBy.PageAccess, PageAccessID);
				}
				return m_objLanvatiaUserPageAccesses;
			}
		}
		#endregion
		#endregion
		#region "ClearObjects() Method"
		public override void ClearObjects()
		{
			m_objLanvatiaUserPageAccesses = null;
			base.ClearObjects();
		}
		#endregion

		#region "ReadOnly Properties"
		/// <summary>
		/// Table/Stored Procedure Column Mapping: [PageAccessID]
		/// </summary>
		public int PageAccessID
		{
			get { return m_intPageAccessID; }
		}
		#endregion

		#region "Public Properties"
		/// <summary>
		/// Table/Stored Procedure Column Mapping: [Name]
		/// </summary>
		public string Name
		{
			set 
			{ 
				m_strName = value;
				// Any assignment marks the object dirty, even the same value, so the next unforced
				// Save writes it.
				m_blnValuesUpdated = true;
			}
			get { return ENCD.Decode(m_strName); }
		}
		#endregion
		
		#region "Constructors"
		/// <summary>
		/// Constructor
		/// </summary>
		public CPageAccess()
		{ Initialize(); }

		/// <summary>
		/// Constructor
		/// </summary>
		public CPageAccess(int intPageAccessID)
		{
			Initialize();
			m_intPageAccessID = intPageAccessID;
			Load();
		}
		#endregion
		
		protected void Initialize()
		{
			this.m_strName = "";
			// A fresh object counts as changed, so Save persists it without forcing; only a
			// successful load or write clears the flag.
			this.m_blnValuesUpdated = true;
			ClearObjects();
		}

		public override void Load()
		{
			m_objAccess.ExecuteSelect("SELECT * FROM tblPageAccess WHERE ([PageAccessID] = " + PageAccessID + ")");
			
			if (m_objAccess.RowCount > 0)
			{
				this.Load(m_objAccess.GetDataTable(), 0);
			}
				// base.Load runs even when no row matched, leaving the defaults from Initialize
				// and the requested ID in place.
				base.Load();
		}
		
		public override void Load(DataTable dtDataSource, int intIndex)
		{
			if (dtDataSource.Rows.Count > intIndex)
			{
				Initialize();
				// A null cell falls back to 0 or "", so the casts do not fail on DBNull-free
				// nulls.
				this.m_intPageAccessID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "PageAccessID") ?? 0);
				this.m_strName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
				m_blnValuesUpdated = false;
			} else { throw new Exception("Index is Out of Bounds. You cannot populate this CPageAccess with a record who's index is greater than the maximum rows in the DataTable from the Select."); }
			base.Load();
		}
		
		protected override void Insert()
		{
			
			// An ID of 0 means unassigned. If GetNextAvailableID returns 5, the row is inserted
			// with PageAccessID 5.
			if (PageAccessID == 0) { this.m_intPageAccessID = m_objAccess.GetNextAvailableID("tblPageAccess");
}
			if (PageAccessID > 0)
			{
				string strSQL = "INSERT INTO tblPageAccess ([PageAccessID], [Name]) ";
				strSQL += "VALUES (" + m_intPageAccessID + ", '" + ENCD.Encode(m_strName) + "')";
				m_objAccess.ExecuteInsert(strSQL);
				m_blnValuesUpdated = false;
			} else { throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CPageAccess entry with not all Primary Keys set to greater than 0."); }
			
			base.Insert();
		}
		protected override void Update()
		{
			string strSQL = "UPDATE tblPageAccess SET ";
			strSQL += "[Name] = '" + ENCD.Encode(m_strName) + "'";
			strSQL += " WHERE ([PageAccessID] = " + PageAccessID + ")";
			m_objAccess.ExecuteUpdate(strSQL);
			m_blnValuesUpdated = false;
			
			
			base.Update();
		}

		public override void Delete()
		{
			// Related rows are removed before this row, so nothing still points to it when it is
			// deleted.
			DeleteRelated();
			m_objAccess.ExecuteDelete("DELETE FROM tblPageAccess WHERE ([PageAccessID] = " + PageAccessID + ")");
			base.Delete();
		}

		public override void Save(bool blnSaveLinked, bool blnForce)
		{
			if (blnSaveLinked) { SaveForeign(); }
			if (m_blnValuesUpdated || blnForce)
			{
				// SaveForeign runs before this existence check and SaveRelated after it, whether
				// or not this row itself was written.
				m_objAccess.ExecuteSelect("SELECT * FROM tblPageAccess WHERE ([PageAccessID] = " + PageAccessID + ")");
				if (m_objAccess.RowCount > 0)
				{
					this.Update();
				} else { this.Insert(); }
				
				base.Save(blnSaveLinked, blnForce);
			}
			if (blnSaveLinked) { SaveRelated(); }
		}
	}
}
