/*
 * Loads rows of tblExportBatchColumnShiftType into CExportBatchColumnShiftType objects through one
 * CAccess object that holds the SELECT text and the last result set. AddFilter and the OrderBy and
 * OrderByDescending setters only rebuild that SELECT text, so the list changes only when Reload is
 * called afterwards. Reload fills the list and the ID-to-position index that Lookup reads. Remove
 * keeps that index in step with the list and also deletes the row from the database.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace LANVATIA
{
    public class CExportBatchColumnShiftTypeList : List<CExportBatchColumnShiftType>
	{
		private CAccess m_objAccess;
		/// <summary>
		/// WHERE conditions joined with AND; entries are only added, so each AddFilter narrows
		/// later reloads.
		/// </summary>
		private List<string> m_strFilters;

		private CExportBatchColumnShiftType.Fields m_eOrderBy;
		private bool m_blnOrderDesc;
		/// <summary>
		/// Maps ExportBatchColumnShiftTypeID to the item's position in this list, so Lookup is
		/// correct only while it matches the list order.
		/// </summary>
		private Dictionary<int, int> m_dicIndex;

		public bool OrderByDescending
		{
			get { return m_blnOrderDesc; }
			set
			{
				m_blnOrderDesc = value;
				SetSelectSQL();
			}
		}

		public CExportBatchColumnShiftType.Fields OrderBy
		{
			get { return m_eOrderBy; }
			set
			{
				m_eOrderBy = value;
				SetSelectSQL();
			}
		}

		public System.Data.DataTable GetDataTable
		{
			get { return m_objAccess.GetDataTable(); }
		}

		public CExportBatchColumnShiftTypeList()
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			SetSelectSQL();
			Reload();
		}

		public CExportBatchColumnShiftTypeList(bool blnReload)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			SetSelectSQL();
			if (blnReload) Reload();
		}

		/// <summary>
		/// SelectSQL is used exactly as given, but a later AddFilter or OrderBy change calls
		/// SetSelectSQL and replaces it with the generated query.
		/// </summary>
		public CExportBatchColumnShiftTypeList(string strSelectSQL)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			m_objAccess.SelectSQL = strSelectSQL;
			Reload();
		}

		private void SetSelectSQL()
		{
			if (m_strFilters.Count > 0)
			{
				String[] arrFilter = new String[m_strFilters.Count];
				m_strFilters.CopyTo(arrFilter);
				m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchColumnShiftType] WHERE " + String.Join(" AND ", arrFilter);
			}
			else
			{
				m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchColumnShiftType]";
			}

			// An order value of 0 leaves the query unordered; otherwise the enum name becomes the
			// bracketed column, e.g. descending on Name gives "... ORDER BY [Name] DESC".
			if (m_eOrderBy != 0) m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
			if (m_blnOrderDesc && m_eOrderBy != 0) m_objAccess.SelectSQL += " DESC";
		}

		public void AddFilter(CExportBatchColumnShiftType.Fields objField, FieldComparer objCompareMethod)
		{
			// Passing "" sends the value through the string branch; IsNull and IsNotNull ignore
			// the value, so they use this overload.
			AddFilter(objField, objCompareMethod, "");
			SetSelectSQL();
		}

		public void AddFilter(CExportBatchColumnShiftType.Fields objField, FieldComparer objCompareMethod, object objValue)
		{
			String strComparer;
			// The value's runtime type picks the SQL literal form, and a null objValue throws
			// here.
			if (objValue.GetType() == typeof(int))
			{
				strComparer = objValue.ToString();
			}
			else if (objValue.GetType() == typeof(DateTime))
			{
				strComparer = String.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
			}
			else if (objValue.GetType() == typeof(Boolean))
			{
				strComparer = String.Format("{0}", CAccess.GetBooleanString((Boolean)objValue)); ;
			}
			else
			{
				// Single quotes are doubled, so it's becomes 'it''s'. LIKE wildcards are added
				// only in this branch, so an int with Contains produces "LIKE 5" with no %.
				String strValue = objValue.ToString().Replace("'", "''");
				switch (objCompareMethod)
				{
					case FieldComparer.StartsWith:
						strComparer = String.Format("'{0}%'", strValue);
						break;
					case FieldComparer.EndsWith:
						strComparer = String.Format("'%{0}'", strValue);
						break;
					case FieldComparer.Contains:
						strComparer = String.Format("'%{0}%'", strValue);
						break;
					default:
						strComparer = String.Format("'{0}'", strValue);
						break;
				}
			}

			// The column name is the unbracketed enum name, and a comparer with no case here adds
			// no condition.
			switch (objCompareMethod)
			{
				case FieldComparer.Equal:
					m_strFilters.Add(objField + " = " + strComparer);
					break;
				case FieldComparer.NotEqual:
					m_strFilters.Add(objField + " != " + strComparer);
					break;
				case FieldComparer.Greater:
					m_strFilters.Add(objField + " > " + strComparer);
					break;
				case FieldComparer.GreaterOrEqual:
					m_strFilters.Add(objField + " >= " + strComparer);
					break;
				case FieldComparer.Smaller:
					m_strFilters.Add(objField + " < " + strComparer);
					break;
				case FieldComparer.SmallerOrEqual:
					m_strFilters.Add(objField + " <= " + strComparer);
					break;
				case FieldComparer.IsNull:
					m_strFilters.Add(objField + " IS NULL");
					break;
				case FieldComparer.IsNotNull:
					m_strFilters.Add(objField + " IS NOT NULL");
					break;
				case FieldComparer.StartsWith:
					m_strFilters.Add(objField + " LIKE " + strComparer);
					break;
				case FieldComparer.EndsWith:
					m_strFilters.Add(objField + " LIKE " + strComparer);
					break;
				case FieldComparer.Contains:
					m_strFilters.Add(objField + " LIKE " + strComparer);
					break;
			}
			SetSelectSQL();
		}

		/// <summary>
		/// Executes the Select command and reloads the list.
		/// </summary>
		public void Reload()
		{
			m_objAccess.ExecuteSelect();

			this.Clear();
			m_dicIndex.Clear();
			if (m_objAccess.RowCount > 0)
			{
				for (int i = 0; i < m_objAccess.RowCount; i++)
				{
					CExportBatchColumnShiftType objExportBatchColumnShiftType = new CExportBatchColumnShiftType();
					objExportBatchColumnShiftType.Load(m_objAccess.GetDataTable(), i);
					this.Add(objExportBatchColumnShiftType);
					// Dictionary.Add throws on a duplicate ID, which leaves the list partly
					// filled.
					m_dicIndex.Add(objExportBatchColumnShiftType.ExportBatchColumnShiftTypeID, i);
				}
			}
		}
		public void Reload(DataTable dt)
		{
			this.Clear();
			m_dicIndex.Clear();
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				CExportBatchColumnShiftType objExportBatchColumnShiftType = new CExportBatchColumnShiftType();
				objExportBatchColumnShiftType.Load(dt, i);
				this.Add(objExportBatchColumnShiftType);
				m_dicIndex.Add(objExportBatchColumnShiftType.ExportBatchColumnShiftTypeID, i);
			}
		}

		public CExportBatchColumnShiftType Lookup(int iID)
		{
			// A missing ID gives a new empty object, not null.
			if (m_dicIndex.ContainsKey(iID)) return this[m_dicIndex[iID]];
			return new CExportBatchColumnShiftType();
		}

		public void Delete(int intExportBatchColumnShiftTypeID)
		{
			// Same as Remove, so the row is also deleted from the database.
			Remove(intExportBatchColumnShiftTypeID);
		}

		public void Remove(int intExportBatchColumnShiftTypeID)
		{
			// Only the first matching item is removed, and the break ends the loop before the
			// changed list is enumerated again.
			foreach (CExportBatchColumnShiftType objExportBatchColumnShiftType in this)
			{
				if (objExportBatchColumnShiftType.ExportBatchColumnShiftTypeID == intExportBatchColumnShiftTypeID)
				{
					Remove(objExportBatchColumnShiftType);
					break;
				}
			}
		}

		/// <summary>
		/// Removed this object from the database and the List it is contained in.
		/// </summary>
		/// <param name="objExportBatchColumnShiftType">The object you want removed.</param>
		public void Remove(CExportBatchColumnShiftType objExportBatchColumnShiftType)
		{
			// The database delete runs only when the object was actually in this list.
			if (base.Remove(objExportBatchColumnShiftType))
			{
				m_dicIndex.Clear();
				// Items after the removed one move down one place, so the index is rebuilt from
				// the current order.
				for (int i = 0; i < this.Count; i++) m_dicIndex[this[i].ExportBatchColumnShiftTypeID] = i;
				objExportBatchColumnShiftType.Delete();
			}
		}
	}
}
