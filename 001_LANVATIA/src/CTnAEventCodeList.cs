/*
 * Holds the rows of tblTnAEventCode as CTnAEventCode objects, loaded by running a SELECT statement
 * kept in a CAccess instance. The OrderBy setters and AddFilter rebuild that statement through
 * SetSelectSQL. Reload runs it, replaces the list contents and records each entry's TnAEventCode
 * with its position for Lookup. Removing an entry through Remove rebuilds that index and then
 * deletes the entity.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ReportLibrary;

namespace LANVATIA
{
	public class CTnAEventCodeList : List<CTnAEventCode>
	{
		#region Members
			private CAccess m_objAccess;
			private List<String> m_strFilters;
			private CTnAEventCode.Fields m_eOrderBy;
			private bool m_blnOrderDesc;
			/// <summary>
			/// Maps TnAEventCode to list position. Reload fills it with Dictionary.Add, so a
			/// repeated code in the result throws ArgumentException, whereas RebuildIndex keeps the
			/// first position.
			/// </summary>
			private Dictionary<int, int> m_dicIndex;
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
					// Only the statement changes; call Reload to fetch the rows in the new order.
					SetSelectSQL();
				}
			}

			public CTnAEventCode.Fields OrderBy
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
			
			public DataTable GetDataTable
			{
				get
				{
					return m_objAccess.GetDataTable();
				}
			}
		#endregion
		
		#region Constructors / Destructors
			public CTnAEventCodeList()
			{
				m_objAccess = new CAccess();

				m_strFilters = new List<String>();
				m_dicIndex = new Dictionary<int,int>();

				SetSelectSQL();
				Reload();
			}

			/// <summary>
			/// Passing false defers the query, so filters and ordering can be set before the first
			/// Reload.
			/// </summary>
			public CTnAEventCodeList(bool blnReload)
			{
				m_objAccess = new CAccess();

				m_strFilters = new List<String>();
				m_dicIndex = new Dictionary<int,int>();

				SetSelectSQL();
				
				if(blnReload) Reload();
			}

			/// <summary>
			/// The given statement runs as is; a later OrderBy, OrderByDescending or AddFilter call
			/// replaces it with one built from the table name.
			/// </summary>
			public CTnAEventCodeList(String strSelectSQL)
			{
				m_objAccess = new CAccess();

				m_strFilters = new List<String>();
				m_dicIndex = new Dictionary<int,int>();
			
				m_objAccess.SelectSQL = strSelectSQL;

				Reload();
			}
		#endregion
		#region Public Methods
			private void SetSelectSQL()
			{
				if(m_strFilters.Count > 0)
				{
					String[] strTempFilters = new String[m_strFilters.Count];
					m_strFilters.CopyTo(strTempFilters);
					// Filters are joined with AND, e.g. X = 1 and Y IS NULL give WHERE X = 1 AND Y
					// IS NULL.
					m_objAccess.SelectSQL = "SELECT * FROM [tblTnAEventCode] WHERE " + string.Join(" AND ", strTempFilters);
				}
				else
				{
					m_objAccess.SelectSQL = "SELECT * FROM [tblTnAEventCode]";
				}
				if(m_eOrderBy != CTnAEventCode.Fields.None)
				{
					m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
				}
				// DESC only follows an ORDER BY, so it has no effect while OrderBy is None.
				if(m_blnOrderDesc == true && m_eOrderBy != CTnAEventCode.Fields.None)
				{
					m_objAccess.SelectSQL += " DESC";
				}
			}

			public void AddFilter(CTnAEventCode.Fields objField, FieldComparer objCompareMethod)
			{
				// The value is an empty string, which only IsNull and IsNotNull ignore.
				AddFilter(objField, objCompareMethod, "");
				SetSelectSQL();
			}

			public void AddFilter(CTnAEventCode.Fields objField, FieldComparer objCompareMethod, object objValue)
			{
				String strValue;

				// Types are matched exactly: an int stays unquoted, DateTime and text are quoted,
				// and any other number falls through to the text branch. objValue must not be
				// null.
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
					// Quotes are doubled, e.g. Contains with O'Neil gives LIKE '%O''Neil%'.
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
				// Runs the current statement and replaces the list and the index with its rows.
				m_objAccess.ExecuteSelect();
				Clear();
				m_dicIndex.Clear();
				if(m_objAccess.RowCount > 0)
				{
					for (int i = 0; i < m_objAccess.RowCount; i++)
					{
						CTnAEventCode objTnAEventCode = new CTnAEventCode();
						objTnAEventCode.Load(m_objAccess.GetDataTable(), i);
						Add(objTnAEventCode);

						m_dicIndex.Add(objTnAEventCode.TnAEventCode, i);
					}
				}
			}
			/// <summary>
			/// Loads from a table the caller supplies, without running or changing the stored
			/// statement.
			/// </summary>
			public void Reload(DataTable dt)
			{
				Clear();
				m_dicIndex.Clear();
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					CTnAEventCode objTnAEventCode = new CTnAEventCode();
					objTnAEventCode.Load(dt, i);
					Add(objTnAEventCode);

					m_dicIndex.Add(objTnAEventCode.TnAEventCode, i);
				}
			}

			/// <summary>
			/// The key is the TnAEventCode; an unknown code returns a new CTnAEventCode that is not
			/// in the list, not null.
			/// </summary>
			public CTnAEventCode Lookup(int iID)
			{
				if(m_dicIndex.ContainsKey (iID))
					return this[m_dicIndex[iID]];
				else
					return new CTnAEventCode();
			}
		#endregion

		#region Delete Methods
		public void Delete(int intTnAEventCode)
		{
			Remove(intTnAEventCode);
		}

		public void Remove(int intTnAEventCode)
		{
			// Iterates over a copy so removals don't break the loop; every entry with that code is
			// removed.
			foreach (CTnAEventCode objTnAEventCode in ToArray())
			{
				if(objTnAEventCode.TnAEventCode == intTnAEventCode)
				{
					Remove(objTnAEventCode);
				}
			}
		}

		public void Remove(CTnAEventCode objTnAEventCode)
		{
			if(base.Remove(objTnAEventCode))
			{
				// The index is rebuilt before Delete runs, so it already matches the shortened
				// list even if Delete throws.
				RebuildIndex();
				objTnAEventCode.Delete();
			}
		}

		private void RebuildIndex()
		{
			m_dicIndex.Clear();
			for (int i = 0; i < Count; i++)
			{
				if(!m_dicIndex.ContainsKey(this[i].TnAEventCode))
					m_dicIndex.Add(this[i].TnAEventCode, i);
			}
		}
		#endregion
	}
}
