using System;
using System.Collections.Generic;
using System.Data;
using LANVATIA;

namespace LANVATIA
{
	/// <summary>
	/// This is a collection class. It contains a List of objects.
	/// </summary>
	public class CVIPPayrolCompanyList : List<CVIPPayrolCompany>
	{
		#region " Private Properties "
		/// <summary>
		/// Rows of tblVIPPayrolCompany loaded through CAccess. m_dicIndex maps each VIPPayrolCompanyID to
		/// its position in this list.
		/// </summary>
		private CAccess m_objAccess;
		private List<string> m_strFilters;
		private CVIPPayrolCompany.Fields m_eOrderBy;
		private bool m_blnOrderDesc;
		private Dictionary<int, int> m_dicIndex;

		#endregion //Private Properties

		#region " Accessor Methods "
		public bool OrderByDescending
		{
			get { return m_blnOrderDesc; }
			// This only rebuilds the SQL text. Rows already loaded keep their order until Reload
			// runs.
			set { m_blnOrderDesc = value; SetSelectSQL(); }
		}

		public CVIPPayrolCompany.Fields OrderBy
		{
			get { return m_eOrderBy; }
			set { m_eOrderBy = value; SetSelectSQL(); }
		}

		public System.Data.DataTable GetDataTable
		{
			// Returns the table from the access object's most recent select, not a copy of this
			// list.
			get { return m_objAccess.GetDataTable(); }
		}

		#endregion //Accessor Methods

		#region " Constructor "
		/// <summary>
		/// The default constructor. It will load all data
		/// </summary>
		public CVIPPayrolCompanyList()
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			SetSelectSQL();
			Reload();
		}
		
		/// <summary>
		/// A Construtor that allows you to load the records
		/// </summary>
		public CVIPPayrolCompanyList(bool blnReload)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			SetSelectSQL();

			if (blnReload)
			{
				Reload();
			}
		}

		/// <summary>
		/// A Construtor that you can SelectSQL to be set
		/// </summary>
		public CVIPPayrolCompanyList(string strSelectSQL)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();

			// the select statement should not have a where clause at the end of the string
			m_objAccess.SelectSQL = strSelectSQL;
			
			// A custom statement lasts only until a sort setter or AddFilter calls SetSelectSQL,
			// which replaces it with the generated one.
			Reload();
		}

		#endregion //Constructors

		#region " Create SelectSQL with WHERE and ORDER BY"
		/// <summary>
		/// This builds the select statement based off the filters and sorting
		/// </summary>
		private void SetSelectSQL()
		{
			if (m_strFilters.Count > 0)
			{
				string[] sFilters = new string[m_strFilters.Count];
				m_strFilters.CopyTo(sFilters);
				m_objAccess.SelectSQL = "SELECT * FROM [tblVIPPayrolCompany] " +
					"WHERE " + string.Join(" AND ", sFilters);
			}
			else
			{
				m_objAccess.SelectSQL = "SELECT * FROM [tblVIPPayrolCompany]";
			}
			// The enum's default member means "no sort", so ordering by that field cannot be
			// requested. The enum member name is used as the column name.
			if(m_eOrderBy != default(CVIPPayrolCompany.Fields))
			{
				m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
			}
			if(m_blnOrderDesc && m_eOrderBy != default(CVIPPayrolCompany.Fields))
			{
				m_objAccess.SelectSQL += " DESC";
			}
		}

		#endregion //SetSelectSQL

		#region " AddFilter "
		/// <summary>
		/// This will add a filter. Filters are evaluated with AND statements
		/// </summary>
		public void AddFilter(CVIPPayrolCompany.Fields objField, FieldComparer objCompareMethod)
		{
			AddFilter(objField, objCompareMethod, "");
			SetSelectSQL();
		}

		/// <summary>
		/// This will add a filter. Filters are evaluated with AND statements
		/// </summary>
		public void AddFilter(CVIPPayrolCompany.Fields objField, FieldComparer objCompareMethod, object objValue)
		{
			string strTempValue;
			// Types are compared exactly. Only int goes in unquoted; long, decimal and the like
			// are quoted as strings. A null value throws at GetType.
			if(objValue.GetType() == typeof(int))
			{
				strTempValue = objValue.ToString();
			}
			else if(objValue.GetType() ==  typeof(System.DateTime))
			{
				strTempValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
			}
			else if(objValue.GetType() ==  typeof(bool))
			{
				strTempValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
			}
			else
			{
				// Doubling single quotes keeps the value inside one SQL literal. The % and _
				// characters still act as LIKE wildcards.
				string strEscapedValue = Convert.ToString(objValue).Replace("'", "''");
				switch(objCompareMethod)
				{
					case FieldComparer.StartsWith:
						strTempValue = string.Format("'{0}%'", strEscapedValue);
						break;
					case FieldComparer.EndsWith:
						strTempValue = string.Format("'%{0}'", strEscapedValue);
						break;
					case FieldComparer.Contains:
						strTempValue = string.Format("'%{0}%'", strEscapedValue);
						break;
					default:
						strTempValue = string.Format("'{0}'", strEscapedValue);
						break;
				}
			}

			// Each call adds one more condition joined with AND, and nothing removes a condition.
			// A comparer that is not listed adds no condition.
			switch(objCompareMethod)
			{
				case FieldComparer.Equal:
					m_strFilters.Add(objField + " = " + strTempValue);
					break;
				case FieldComparer.NotEqual:
					m_strFilters.Add(objField + " != " + strTempValue);
					break;
				case FieldComparer.Greater:
					m_strFilters.Add(objField + " > " + strTempValue);
					break;
				case FieldComparer.GreaterOrEqual:
					m_strFilters.Add(objField + " >= " + strTempValue);
					break;
				case FieldComparer.Smaller:
					m_strFilters.Add(objField + " < " + strTempValue);
					break;
				case FieldComparer.SmallerOrEqual:
					m_strFilters.Add(objField + " <= " + strTempValue);
					break;
				case FieldComparer.IsNull:
					m_strFilters.Add(objField + " IS NULL");
					break;
				case FieldComparer.IsNotNull:
					m_strFilters.Add(objField + " IS NOT NULL");
					break;
				case FieldComparer.StartsWith:
					m_strFilters.Add(objField + " LIKE " + strTempValue);
					break;
				case FieldComparer.EndsWith:
					m_strFilters.Add(objField + " LIKE " + strTempValue);
					break;
				case FieldComparer.Contains:
					m_strFilters.Add(objField + " LIKE " + strTempValue);
					break;
			}
			SetSelectSQL();
		}
		#endregion

		#region " Load and Reload "
		/// <summary>
		/// This will reload the list 
		/// </summary>
		public void Reload()
		{
			// Execute the SQL statement to get the DataTable
			m_objAccess.ExecuteSelect();
			
			// Clear out any old values
			this.Clear();
			m_dicIndex.Clear();
			
			// now loop through each result set and creat the rows...
			if(m_objAccess.RowCount > 0)
			{
				// The list was just cleared, so i matches each item's list position. A repeated ID
				// makes Dictionary.Add throw and leaves the list partly filled.
				for(int i=0; i<m_objAccess.RowCount; i++)
				{
					CVIPPayrolCompany objVIPPayrolCompany = new CVIPPayrolCompany();
					objVIPPayrolCompany.Load(m_objAccess.GetDataTable(), i);
					this.Add(objVIPPayrolCompany);
					m_dicIndex.Add(objVIPPayrolCompany.VIPPayrolCompanyID, i);
				}
			}
		}

		public void Reload(DataTable dt)
		{
			this.Clear();
			m_dicIndex.Clear();
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				CVIPPayrolCompany objVIPPayrolCompany = new CVIPPayrolCompany();
				objVIPPayrolCompany.Load(dt, i);
				this.Add(objVIPPayrolCompany);
				m_dicIndex.Add(objVIPPayrolCompany.VIPPayrolCompanyID, i);
			}
		}

		/// <summary>
		/// Find a value in the collection
		/// </summary>
		public CVIPPayrolCompany Lookup(int iID)
		{
			// An unknown ID returns a new empty object, never null.
			if (m_dicIndex.ContainsKey(iID))
			{
				return this[m_dicIndex[iID]];
			}
			else
			{
				return new CVIPPayrolCompany();
			}
		}
		#endregion //Load Many

		#region " Remove and Delete "
		public void Delete(int intVIPPayrolCompanyID)
		{
			Remove(intVIPPayrolCompanyID);
		}

		public void Remove(int intVIPPayrolCompanyID)
		{
			// Looping over a copy allows removal inside the loop. Every entry with the matching ID
			// is removed and deleted.
			foreach (CVIPPayrolCompany objVIPPayrolCompany in this.ToArray())
			{
				if (objVIPPayrolCompany.VIPPayrolCompanyID == intVIPPayrolCompanyID)
				{
					Remove(objVIPPayrolCompany);
				}
			}
		}

		public new void Remove(CVIPPayrolCompany objVIPPayrolCompany)
		{
			// The record's Delete runs only when the object was actually in this list.
			if (base.Remove(objVIPPayrolCompany))
			{
				m_dicIndex.Clear();
				for (int i = 0; i < Count; i++) m_dicIndex[this[i].VIPPayrolCompanyID] = i;
				objVIPPayrolCompany.Delete();
			}
		}
		#endregion //Remove and Delete

	}
}
