/*
 * Loads rows of tblShift into a list of CShift objects through one CAccess object. SetSelectSQL
 * rebuilds that object's SelectSQL whenever a filter, the sort column or the sort direction
 * changes. Changing these does not run the query, so Reload must be called afterwards to refresh
 * the list. Reload fills the list and rebuilds an index from ShiftID to list position, which
 * Lookup uses. Removing a shift rebuilds that index and deletes the shift through CShift.Delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ReportLibrary;

namespace LANVATIA
{
	/// <summary>
	/// Shifts from tblShift. They can be filtered by AddFilter, or by one ID
	/// column chosen through FilterBy, and sorted on one column.
	/// </summary>
	public class CShiftList : List<CShift>
	{
		#region Members
			private CAccess m_objAccess;
			private List<String> m_strFilters;
			private CShift.Fields m_eOrderBy;
			private bool m_blnOrderDesc;
			/// <summary>
			/// ShiftID to position in this list; both Reload overloads and Remove(CShift) rebuild
			/// it so positions match the list from index 0.
			/// </summary>
			private Dictionary<int, int> m_dicIndex;
			/// <summary>
			/// -1 means no ID filter; only the FilterBy constructor stores another value.
			/// </summary>
			private int m_intID;
			private FilterBy m_eFilterBy;
		#endregion
		
		#region Property Getters & Setters
			public bool OrderByDescending
			{
				get
				{
					return m_blnOrderDesc;
				}
				set
				{
					m_blnOrderDesc = value;
					// Only rebuilds the SQL; Reload must follow for the list to come back in the
					// new order.
					SetSelectSQL();
				}
			}

			public CShift.Fields OrderBy
			{
				get
				{
					return m_eOrderBy;
				}
				set
				{
					m_eOrderBy = value;
					SetSelectSQL();
				}
			}
			
			public int GetID
			{
				get
				{
					return m_intID;
				}
			}
			
			public FilterBy GetFilterBy
			{
				get
				{
					return m_eFilterBy;
				}
			}

			public DataTable GetDataTable
			{
				get
				{
					// Reload(DataTable) and Remove change this list without touching m_objAccess,
					// so this table can differ from the list contents.
					return m_objAccess.GetDataTable();
				}
			}
		#endregion
		
		#region Constructors / Destructors
			public CShiftList()
			{
				m_objAccess = new CAccess();

				m_strFilters = new List<String>();
				m_dicIndex = new Dictionary<int,int>();

				m_intID = -1;

				SetSelectSQL();
				Reload();
			}

			/// <summary>
			/// With blnReload false the query is built but not run, so the list stays empty until
			/// Reload is called.
			/// </summary>
			public CShiftList(bool blnReload)
			{
				m_objAccess = new CAccess();

				m_strFilters = new List<String>();
				m_dicIndex = new Dictionary<int,int>();

				m_intID = -1;

				SetSelectSQL();
				
				if(blnReload) Reload();
			}

			/// <summary>
			/// The given SQL is used as is, but a later change to OrderBy, OrderByDescending or
			/// AddFilter calls SetSelectSQL and replaces it.
			/// </summary>
			public CShiftList(String strSelectSQL)
			{
				m_objAccess = new CAccess();

				m_strFilters = new List<String>();
				m_dicIndex = new Dictionary<int,int>();
			
				m_objAccess.SelectSQL = strSelectSQL;

				m_intID = -1;

				Reload();
			}

			/// <summary>
			/// An intID of -1 or less fails the ID test in SetSelectSQL, so all rows are loaded.
			/// </summary>
			public CShiftList(FilterBy eFilterBy, int intID)
			{
				m_objAccess = new CAccess();

				m_strFilters = new List<String>();
				m_dicIndex = new Dictionary<int,int>();

				m_intID = intID;
				m_eFilterBy = eFilterBy;

				SetSelectSQL();
				Reload();
			}
		#endregion
		#region Public Methods
			/// <summary>
			/// With filters X = 1 and Y &gt; 2, OrderBy F and descending set, the result is SELECT
			/// * FROM [tblShift] WHERE X = 1 AND Y &gt; 2 ORDER BY [F] DESC.
			/// </summary>
			private void SetSelectSQL()
			{
				if(m_strFilters.Count > 0)
				{
					String[] strTempFilters = new String[m_strFilters.Count];
					m_strFilters.CopyTo(strTempFilters);
					m_objAccess.SelectSQL = "SELECT * FROM [tblShift] WHERE " + string.Join(" AND ", strTempFilters);
				}
				else if(m_intID > -1)
				{
					// The column name is the FilterBy name plus "ID", e.g.
					// SplitLunch_Option with 2 gives SplitLunch_OptionID = 2. Any
					// AddFilter entry takes precedence, and this ID filter is then dropped.
					m_objAccess.SelectSQL = "SELECT * FROM [tblShift] WHERE " + m_eFilterBy + "ID = " + m_intID;
				}
				else
				{
					m_objAccess.SelectSQL = "SELECT * FROM [tblShift]";
				}
				if(m_eOrderBy != CShift.Fields.None)
				{
					m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
				}
				// DESC is appended only with a sort column, so OrderByDescending alone changes
				// nothing.
				if(m_blnOrderDesc == true && m_eOrderBy != CShift.Fields.None)
				{
					m_objAccess.SelectSQL += " DESC";
				}
			}

			public void AddFilter(CShift.Fields objField, FieldComparer objCompareMethod)
			{
				// Meant for comparers such as IsNull and IsNotNull that use no value; the empty
				// string passes through the text branch.
				AddFilter(objField, objCompareMethod, "");
				SetSelectSQL();
			}

			/// <summary>
			/// Filters only accumulate: each call adds one more condition joined with AND, and none
			/// is ever removed.
			/// </summary>
			public void AddFilter(CShift.Fields objField, FieldComparer objCompareMethod, object objValue)
			{
				String strValue;

				// The type test is exact, so long, decimal or double values fall to the text
				// branch and are quoted. A null objValue throws on GetType.
				if(objValue.GetType() == typeof(int))
				{
					strValue = objValue.ToString();
				}
				else if(objValue.GetType() == typeof(DateTime))
				{
					strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime) objValue));
				}
				else if(objValue.GetType() == typeof(bool))
				{
					strValue = string.Format("{0}", CAccess.GetBooleanString((bool) objValue));
				}
				else
				{
					// Single quotes are doubled so the text stays inside the literal, e.g. O'Neil
					// with Contains gives '%O''Neil%'.
					String strText = objValue.ToString().Replace("'", "''");
					switch (objCompareMethod)
					{
						case FieldComparer.StartsWith:
							strValue = string.Format("'{0}%'", strText);
							break;
						case FieldComparer.EndsWith:
							strValue = string.Format("'%{0}'", strText);
							break;
						case FieldComparer.Contains:
							strValue = string.Format("'%{0}%'", strText);
							break;
						default:
							strValue = string.Format("'{0}'", strText);
							break;
					}
				}
				// A FieldComparer value not listed here adds no condition.
				switch (objCompareMethod)
				{
					case FieldComparer.Equal:
						m_strFilters.Add(objField + " = " + strValue);
						break;
					case FieldComparer.NotEqual:
						m_strFilters.Add(objField + " != " + strValue);
						break;
					case FieldComparer.Greater:
						m_strFilters.Add(objField + " > " + strValue);
						break;
					case FieldComparer.GreaterOrEqual:
						m_strFilters.Add(objField + " >= " + strValue);
						break;
					case FieldComparer.Smaller:
						m_strFilters.Add(objField + " < " + strValue);
						break;
					case FieldComparer.SmallerOrEqual:
						m_strFilters.Add(objField + " <= " + strValue);
						break;
					case FieldComparer.IsNull:
						m_strFilters.Add(objField + " IS NULL");
						break;
					case FieldComparer.IsNotNull:
						m_strFilters.Add(objField + " IS NOT NULL");
						break;
					case FieldComparer.StartsWith:
						m_strFilters.Add(objField + " LIKE " + strValue);
						break;
					case FieldComparer.EndsWith:
						m_strFilters.Add(objField + " LIKE " + strValue);
						break;
					case FieldComparer.Contains:
						m_strFilters.Add(objField + " LIKE " + strValue);
						break;
				}
				SetSelectSQL();
			}

			public void Reload()
			{
				// Runs the current SelectSQL. The list and the index are both cleared so that list
				// positions start again at 0.
				m_objAccess.ExecuteSelect();
				Clear();
				m_dicIndex.Clear();
				if(m_objAccess.RowCount > 0)
				{
					for (int i = 0; i < m_objAccess.RowCount; i++)
					{
						CShift objShift = new CShift();
						objShift.Load(m_objAccess.GetDataTable(), i);
						Add(objShift);

						// Maps each shift ID to its list position. A duplicate ID makes
						// Dictionary.Add throw.
						m_dicIndex.Add(objShift.ShiftID, i);
					}
				}
			}
			/// <summary>
			/// Fills from the given table without running a query; m_objAccess and its SQL stay
			/// unchanged.
			/// </summary>
			public void Reload(DataTable dt)
			{
				Clear();
				m_dicIndex.Clear();
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					CShift objShift = new CShift();
					objShift.Load(dt, i);
					Add(objShift);

					m_dicIndex.Add(objShift.ShiftID, i);
				}
			}

			public CShift Lookup(int iID)
			{
				// An unknown ID returns a new blank shift, not null.
				if(m_dicIndex.ContainsKey (iID))
					return this[m_dicIndex[iID]];
				else
					return new CShift();
			}
		#endregion

		#region Delete Methods
		public void Delete(int intShiftID)
		{
			Remove(intShiftID);
		}

		/// <summary>
		/// Loops over a copy because Remove(CShift) changes the list; every shift with this ID is
		/// removed.
		/// </summary>
		public void Remove(int intShiftID)
		{
			foreach (CShift objShift in ToArray())
			{
				if(objShift.ShiftID == intShiftID)
				{
					Remove(objShift);
				}
			}
		}

		public void Remove(CShift objShift)
		{
			// Later items move down one place, so the index is rebuilt, e.g. removing ID 7 from
			// [7, 9] maps 9 to 0. The database row is deleted only if the shift was in the list.
			if(base.Remove(objShift))
			{
				m_dicIndex.Clear();
				for (int i = 0; i < Count; i++) m_dicIndex[this[i].ShiftID] = i;
				objShift.Delete();
			}
		}
		#endregion
		
		#region Public Enumerations
			public enum FilterBy
			{
				/// <summary>
				/// Each member name plus "ID" must be a column of tblShift.
				/// </summary>
				MoveFixedHolidayHoursToShift,
				From_LunchRounding,
				From_ShiftRounding,
				To_LunchRounding,
				To_ShiftRounding,
				SplitLunch_Option
			}
		#endregion
	}
}
