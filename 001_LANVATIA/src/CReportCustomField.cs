/*
 * Maps one row of tblReportCustomField, which pairs a report field with a custom field under a
 * field number and a title. Besides the usual Load, Save, Insert and Update cycle, each foreign
 * key is kept in step with a lazily built linked object. Reading LanvatiaReportField or
 * LanvatiaCustomField builds or swaps that object to match the stored ID and subscribes to its
 * select, save and delete events. The handlers copy the linked ID back into the key field, or set
 * it to 0 on delete, and mark the row as changed so that the next Save writes it.
 */
using System;
using System.Data;
using ReportLibrary;

namespace LANVATIA
{
	public class CReportCustomField : CEntityBase
	{
		#region Members
			/// <summary>
			/// Cached linked objects; null until their property is read or set, and cleared again
			/// by ClearObjects.
			/// </summary>
			private CLanvatiaReportField m_objLanvatiaReportField;
			private  CLanvatiaCustomField m_objLanvatiaCustomField;

			private int m_intReportCustomFieldID;
			private int m_intFieldNumber;
			private string m_strTitle;
			private int m_intLanvatiaReportFieldID;
			private int m_intLanvatiaCustomFieldID;
		#endregion

		#region Property Getters & Setters
			public CLanvatiaReportField LanvatiaReportField
			{
				get
				{
					// The cached object is rebuilt whenever its ID differs from
					// LanvatiaReportFieldID, so setting the ID property alone switches the linked
					// object on the next read. An ID of 0 or less gives a new, unsaved object.
					if(m_objLanvatiaReportField == null || m_objLanvatiaReportField.LanvatiaReportFieldID != LanvatiaReportFieldID)
					{
						if(LanvatiaReportFieldID > 0)
							m_objLanvatiaReportField = new CLanvatiaReportField(LanvatiaReportFieldID);
						else
							m_objLanvatiaReportField = new CLanvatiaReportField();

						// Select and save both copy the linked ID back into this row; delete sets
						// the key to 0.
						m_objLanvatiaReportField.DataBaseSelected += new DataBaseEventHandler(m_objLanvatiaReportField_DataBaseCommit);
						m_objLanvatiaReportField.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaReportField_Delete);
						m_objLanvatiaReportField.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaReportField_DataBaseCommit);
					}

					return m_objLanvatiaReportField;
				}
				set
				{
					// value must not be null; the ID, the cached object and the event handlers are
					// all taken from it, and the row is marked as changed.
					m_intLanvatiaReportFieldID = value.LanvatiaReportFieldID;
					m_blnValuesUpdated = true;
					m_objLanvatiaReportField = value;
					m_objLanvatiaReportField.DataBaseSelected += new DataBaseEventHandler(m_objLanvatiaReportField_DataBaseCommit);
					m_objLanvatiaReportField.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaReportField_Delete);
					m_objLanvatiaReportField.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaReportField_DataBaseCommit);
				}
			}
			public CLanvatiaCustomField LanvatiaCustomField
			{
				get
				{
					// Same rebuild rule as LanvatiaReportField, keyed on LanvatiaCustomFieldID.
					if( m_objLanvatiaCustomField == null || m_objLanvatiaCustomField.LanvatiaCustomFieldID != LanvatiaCustomFieldID)
					{
						if( LanvatiaCustomFieldID > 0)
							m_objLanvatiaCustomField = new  CLanvatiaCustomField(LanvatiaCustomFieldID);
						else
							m_objLanvatiaCustomField = new  CLanvatiaCustomField();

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
					m_objLanvatiaCustomField.DataBaseSelected += new DataBaseEventHandler(m_objLanvatiaCustomField_DataBaseCommit);
					m_objLanvatiaCustomField.DataBaseDeleted += new DataBaseEventHandler(m_objLanvatiaCustomField_Delete);
					m_objLanvatiaCustomField.DataBaseSaved += new DataBaseEventHandler(m_objLanvatiaCustomField_DataBaseCommit);
				}
			}


		/// <summary>
		/// Reached from Initialize, so loading a row drops both cached links, and the next property
		/// read rebuilds them from the loaded IDs.
		/// </summary>
		public override void ClearObjects()
		{
			m_objLanvatiaReportField = null;
			m_objLanvatiaCustomField = null;
			base.ClearObjects();
		}

		/// <summary>
		/// Only links already held in memory are saved; an unread link is not loaded just to save
		/// it. This runs before the row itself is written, so if a linked save raises
		/// DataBaseSaved, its ID has already been copied here.
		/// </summary>
		public override void SaveForeign()
		{
			if(m_objLanvatiaReportField != null)
				m_objLanvatiaReportField.Save();
			if( m_objLanvatiaCustomField != null)
				m_objLanvatiaCustomField.Save();
		}
		
		/// <summary>
		/// Overwrites the key with the linked object's current ID, e.g. a key of 0 becomes 12 once
		/// a linked object saved as 12 raises DataBaseSaved.
		/// </summary>
		private void m_objLanvatiaReportField_DataBaseCommit()
		{
			m_intLanvatiaReportFieldID = m_objLanvatiaReportField.LanvatiaReportFieldID;
			m_blnValuesUpdated = true;
		}
		/// <summary>
		/// The key becomes 0 and the row is marked as changed, so the next Save writes the cleared
		/// key.
		/// </summary>
		private void m_objLanvatiaReportField_Delete()
		{
			m_intLanvatiaReportFieldID = 0;
			m_blnValuesUpdated = true;
		}
		private void m_objLanvatiaCustomField_DataBaseCommit()
		{
			m_intLanvatiaCustomFieldID = m_objLanvatiaCustomField.LanvatiaCustomFieldID;
			m_blnValuesUpdated = true;
		}
		private void m_objLanvatiaCustomField_Delete()
		{		
			m_intLanvatiaCustomFieldID = 0; 
			m_blnValuesUpdated = true;
		}

			public int ReportCustomFieldID
			{
				get
				{
					return m_intReportCustomFieldID;
				}
			}
			
			public int FieldNumber
			{
				set
				{
					m_intFieldNumber = value;
					m_blnValuesUpdated = true;
				}
				get
				{
					return m_intFieldNumber;
				}
			}
		
			public String Title
			{
				set
				{
					m_strTitle = value;
					m_blnValuesUpdated = true;
				}
				get
				{
					return ENCD.Decode(m_strTitle);
				}
			}
		
			/// <summary>
			/// Setting this alone leaves the cached object as it is; the LanvatiaReportField getter
			/// sees the mismatch on its next read.
			/// </summary>
			public int LanvatiaReportFieldID
			{
				set
				{
					m_intLanvatiaReportFieldID = value;
					m_blnValuesUpdated = true;
				}
				get
				{
					return m_intLanvatiaReportFieldID;
				}
			}
		
			public int LanvatiaCustomFieldID
			{
				set
				{
					m_intLanvatiaCustomFieldID = value;
					m_blnValuesUpdated = true;
				}
				get
				{
					return m_intLanvatiaCustomFieldID;
				}
			}
			
		#endregion
		
		#region Constructors / Destructors
			public CReportCustomField()
			{
				Initialize();
			}

			public CReportCustomField(int intReportCustomFieldID)
			{
				Initialize();

				m_intReportCustomFieldID = intReportCustomFieldID;
				Load();
			}

			/// <summary>
			/// Both foreign keys go back to 0 and the changed flag is set, so a new object is
			/// written on its first Save.
			/// </summary>
			protected void Initialize()
			{
				m_intFieldNumber = 0;
				m_strTitle = "";
				m_intLanvatiaReportFieldID = 0;
				m_intLanvatiaCustomFieldID = 0;
				m_blnValuesUpdated = true;
		ClearObjects();
			}
		#endregion
		
		#region Public Methods
			public override void Load()
			{
				// An unmatched ID leaves the defaults and the changed flag in place, so a later
				// Save inserts.
				m_objAccess.ExecuteSelect("SELECT * FROM tblReportCustomField WHERE ([ReportCustomFieldID] = " + ReportCustomFieldID + ")");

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
					// The (int) casts need a boxed Int32 cell; a null result falls back to the ??
					// default.
					m_intReportCustomFieldID = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ReportCustomFieldID") ?? 0);
					m_intFieldNumber = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FieldNumber") ?? 0);
					m_strTitle = (string) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Title") ?? "");
					m_intLanvatiaReportFieldID = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaReportFieldID") ?? 0);
					m_intLanvatiaCustomFieldID = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaCustomFieldID") ?? 0);
		
					m_blnValuesUpdated = false;
				}
				else
				{
					throw new Exception("Index is Out of Bounds. You cannot populate this CReportCustomField with a record who's index is greater than the maximum rows in the DataTable from the Select.");
				}

				base.Load();
			}

			protected override void Insert()
			{
				// An ID of 0 takes the next free ID from tblReportCustomField; a negative ID fails
				// the next check and throws.
				if(ReportCustomFieldID == 0)
					m_intReportCustomFieldID = m_objAccess.GetNextAvailableID("tblReportCustomField");
				if(ReportCustomFieldID > 0)
				{
					string strSQL = "INSERT INTO tblReportCustomField ([ReportCustomFieldID], [FieldNumber], [Title], [LanvatiaReportFieldID], [LanvatiaCustomFieldID]) ";
					// Foreign key columns go through GetForeignKeyString instead of being written
					// as raw numbers.
					strSQL += "VALUES (" + m_intReportCustomFieldID + ", " + m_intFieldNumber + ", '" + ENCD.Encode(m_strTitle) + "', " + m_objAccess.GetForeignKeyString(m_intLanvatiaReportFieldID) + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaCustomFieldID) + ")";
					m_objAccess.ExecuteInsert(strSQL);
					m_blnValuesUpdated = false;
				}
				else
				{
					throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CReportCustomField entry with not all Primary Keys set to greater than 0.");
				}
		base.Insert();
			}

			protected override void Update()
			{
				// Updates every column except the key, matched on ReportCustomFieldID.
				string strSQL = "UPDATE tblReportCustomField " + "SET [FieldNumber] = " + m_intFieldNumber + ", [Title] = '" + ENCD.Encode(m_strTitle) + "', [LanvatiaReportFieldID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaReportFieldID) + ", [LanvatiaCustomFieldID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaCustomFieldID) + " WHERE ([ReportCustomFieldID] = " + ReportCustomFieldID + ")";
				m_objAccess.ExecuteUpdate(strSQL);
				m_blnValuesUpdated = false;
		base.Update();
			}
		
			public override void Delete()
			{
				// Related rows are deleted first, then this row.
				DeleteRelated();
				m_objAccess.ExecuteDelete("DELETE FROM tblReportCustomField WHERE ([ReportCustomFieldID] = " + ReportCustomFieldID + ")");
				base.Delete();
			}
			
			public override void Save(bool blnSaveLinked, bool blnForce)
			{
				// With blnSaveLinked, linked objects are saved first and related rows last; the
				// row itself is written only when it has changed or when blnForce is set.
				if(blnSaveLinked)
					SaveForeign();

				if(m_blnValuesUpdated || blnForce)
				{
					// The existence check chooses Update for an ID already stored and Insert
					// otherwise.
					m_objAccess.ExecuteSelect("SELECT * FROM tblReportCustomField WHERE ([ReportCustomFieldID] = " + ReportCustomFieldID + ")");
					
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
			/// Apart from None, the member names match the column names in the SQL above.
			/// </summary>
			public enum Fields
			{
				None,
				ReportCustomFieldID,
				FieldNumber,
				Title,
				LanvatiaReportFieldID,
				LanvatiaCustomFieldID
			}
		#endregion
	}
}
