/*
 * A row of strings is kept as either a List or an array, and only one form is live at a time.
 * Reading the other property converts the data and drops the first form, while the indexer works
 * on whichever form is live. Instance sorts reorder the table's own array: the comparer wraps each
 * string as a one-column row, and the static sort orders whole tables by a column.
 * StringTableCompare applies its sort parameters in order, and the first column that differs
 * decides.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace lorrevia.com.Bridge.Common
{
	public class StringTable
	{
#region member var
		/// <summary>
		/// At most one of these two fields is non-null after a property access, because each
		/// conversion nulls the other field.
		/// </summary>
		private List<string> m_ItemList;
		private string[] m_Items;
#endregion
#region property
		/// <summary>
		/// Converting from the array copies it into a new List. Edits made afterwards through the
		/// list do not reach any array handed out earlier.
		/// </summary>
		public List<string> ItemList
		{
			get
			{
				if(m_ItemList == null)
				{
					m_ItemList = new List<string>(m_Items);
					m_Items = null;
				}
				return m_ItemList;
			}
			set
			{
				m_ItemList = value;
				m_Items = null;
			}
		}
		/// <summary>
		/// Converts the list to a fresh array and drops the list. Sorts go through this property,
		/// so a sorted table ends up in array form.
		/// </summary>
		public string[] Items
		{
			get
			{
				if(m_Items == null)
				{
					m_Items = m_ItemList.ToArray();
					m_ItemList = null;
				}
				return m_Items;
			}
			set
			{
				m_Items = value;
				m_ItemList = null;
			}
		}
		/// <summary>
		/// Reads or writes in place on whichever form is live, so no conversion happens here.
		/// </summary>
		public string this[int inIndex]
		{
			get
			{
				if(m_ItemList == null)
				{
					return m_Items[inIndex];
				}
				return m_ItemList[inIndex];
			}
			set
			{
				if(m_ItemList == null)
				{
					m_Items[inIndex] = value;
				}
				else
				{
					m_ItemList[inIndex] = value;
				}
			}
		}
#endregion
#region constructor
		public StringTable()
		{
			ItemList = new List<string>();
		}
		/// <summary>
		/// Fills the new array with empty strings rather than leaving null entries.
		/// </summary>
		public StringTable(int inEntry)
		{
			Items = new string[inEntry];
			Initialize();
		}
		public StringTable(int inEntry, string inInitialize)
		{
			Items = new string[inEntry];
			Initialize(inInitialize);
		}
		/// <summary>
		/// The caller's array is stored as it is, not copied, so sorts and indexer writes change
		/// that same array.
		/// </summary>
		public StringTable(string[] inItems)
		{
			Items = inItems;
		}
		public StringTable(List<string> inItemList)
		{
			ItemList = inItemList;
		}
#endregion
#region initialize
		public void Initialize()
		{
			Initialize(string.Empty);
		}
		/// <summary>
		/// Sets every entry to inInitialize. The loop reads its count through ItemList and writes
		/// through Items, so each pass converts the table between its two forms.
		/// </summary>
		public void Initialize(string inInitialize)
		{
			for(int index=0; index<ItemList.Count; index=index+1)
			{
				Items[index] = inInitialize;
			}
		}
#endregion
#region sort
		/// <summary>
		/// The strings are wrapped as one-column rows, so column 0 is the only column there is.
		/// Arrays shorter than two entries are left untouched.
		/// </summary>
		public void Sort(int inSortCol, StringTableSortParam.SortOrderType inSortOrder)
		{
			if(Items.Length < 2)
			{
				return;
			}
			StringTableCompare sc = new StringTableCompare(inSortCol, inSortOrder);
			Array.Sort(Items, sc);
		}
		public void Sort(StringTableSortParam[] inSortParams)
		{
			if(Items.Length < 2)
			{
				return;
			}
			StringTableCompare sc = new StringTableCompare(inSortParams);
			Array.Sort(Items, sc);
		}
		/// <summary>
		/// Sorts the caller's array of tables in place, ascending by the given column.
		/// </summary>
		public static void Sort(StringTable[] inStringTables, int inSortCol)
		{
			if(inStringTables.Length < 2)
			{
				return;
			}
			StringTableCompare sc = new StringTableCompare(inSortCol);
			Array.Sort(inStringTables, sc);
		}
#endregion
	}

	public class StringTableSortParam
	{
#region var
		private int m_SortCol;
		private SortOrderType m_SortOrder;
#endregion
#region define
		/// <summary>
		/// Comparisons test these members by name, so the numbers 10 and 20 have no effect on
		/// ordering.
		/// </summary>
		public enum SortOrderType
		{
			Ascending = 10,
			Descending = 20
		}
#endregion
#region property
		public int SortCol
		{
			get
			{
				return m_SortCol;
			}
		}
		public SortOrderType SortOrder
		{
			get
			{
				return m_SortOrder;
			}
		}
#endregion
#region constructor
		public StringTableSortParam(int inSortCol)
		{
			m_SortCol = inSortCol;
			m_SortOrder = SortOrderType.Ascending;
		}
		public StringTableSortParam(int inSortCol, SortOrderType inSortOrder)
		{
			m_SortCol = inSortCol;
			m_SortOrder = inSortOrder;
		}
#endregion
	}

	class StringTableCompare : IComparer
	{
# region var
		private StringTableSortParam[] m_SortParams;
#endregion
#region constructor
		public StringTableCompare(int inSortCol)
		{
			m_SortParams = new StringTableSortParam[1];
			m_SortParams[0] = new StringTableSortParam(inSortCol);
		}
		public StringTableCompare(int inSortCol, StringTableSortParam.SortOrderType inSortOrder)
		{
			m_SortParams = new StringTableSortParam[1];
			m_SortParams[0] = new StringTableSortParam(inSortCol, inSortOrder);
		}
		public StringTableCompare(StringTableSortParam[] inSortParams)
		{
			m_SortParams = inSortParams;
		}
#endregion
#region compare
		/// <summary>
		/// For example, with parameters [col 0 ascending, col 1 descending], ("a","x") against
		/// ("a","y") ties on col 0. The last parameter then compares "y" with "x", gives a positive
		/// result, and puts ("a","y") first.
		/// </summary>
		public int Compare(object x, object y)
		{
			// The instance sorts hand over the table's own strings, each a row of one column.
			StringTable sx = x as StringTable ?? new StringTable(new string[] { (string)x });
			StringTable sy = y as StringTable ?? new StringTable(new string[] { (string)y });
			int result = 0;
			int outLoopIdx;
			StringTableSortParam sParam;
			// Every parameter except the last returns early on a non-zero result. The last one's
			// result is returned unchanged, even when it is 0.
			for(outLoopIdx = 0; outLoopIdx < m_SortParams.Length-1; outLoopIdx = outLoopIdx + 1)
			{
				sParam = m_SortParams[outLoopIdx];
				if(sParam.SortOrder == StringTableSortParam.SortOrderType.Ascending)
				{
					result = string.Compare(sx[sParam.SortCol], sy[sParam.SortCol]);
				}
				else
				{
					// Descending order is obtained by swapping the operands, not by negating the
					// result.
					result = string.Compare(sy[sParam.SortCol], sx[sParam.SortCol]);
				}
				if(result != 0)
				{
					return result;
				}
			}
			sParam = m_SortParams[m_SortParams.Length-1];
			if(sParam.SortOrder == StringTableSortParam.SortOrderType.Ascending)
			{
				return string.Compare(sx[sParam.SortCol], sy[sParam.SortCol]);
			}
			return string.Compare(sy[sParam.SortCol], sx[sParam.SortCol]);
		}
#endregion
	}
}
