/*
 * Orders ListView items by the text of the sub-item at SortColumn. The comparison is chosen by a
 * column type, taken from ColumnTypes when that array covers the column or from ActiveType
 * otherwise. The result is then reversed or cleared according to SortDirection, and
 * ToggleSortColumn updates column and direction for header clicks.
 */
using Resources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App.Dialogs
{
	public class ListViewItemSorter : IComparer
	{
		public void SetNumericMode(int mode)
		{
			// Any nonzero mode is stored as 1, so SortMode holds only 0 or 1; SetNumericMode(5)
			// stores 1.
			this.SortMode = ((mode != 0) ? 1 : 0);
		}

		public int GetNumericMode()
		{
			return this.SortMode;
		}

		/// <summary>
		/// Choosing the same column again flips Ascending and Descending, while None stays None.
		/// Choosing a different column keeps the current direction.
		/// </summary>
		public void ToggleSortColumn(int column)
		{
			if (this.SortColumn == column)
			{
				if (this.SortDirection == SortOrder.Ascending)
				{
					this.SortDirection = SortOrder.Descending;
				}
				else if (this.SortDirection == SortOrder.Descending)
				{
					this.SortDirection = SortOrder.Ascending;
				}
			}
			this.SortColumn = column;
		}

		public int GetSortColumnIndex()
		{
			return this.SortColumn;
		}

		public void SetColumnIndex(int column)
		{
			this.SortColumn = column;
		}

		public int GetColumnIndex()
		{
			return this.SortColumn;
		}

		public void SetOrder(SortOrder order)
		{
			this.SortDirection = order;
		}

		public SortOrder GetOrder()
		{
			return this.SortDirection;
		}

		public void SetDataType(ListViewItemSorter.ColumnType type)
		{
			this.ActiveType = type;
		}

		public ListViewItemSorter.ColumnType GetDataType()
		{
			return this.ActiveType;
		}

		public void SetDataTypes(ListViewItemSorter.ColumnType[] types)
		{
			this.ColumnTypes = types;
		}

		public ListViewItemSorter.ColumnType[] GetDataTypes()
		{
			return this.ColumnTypes;
		}

		public ListViewItemSorter(int sortMode, int sortColumn, SortOrder sortDirection, ListViewItemSorter.ColumnType activeType)
		{
			this.SortMode = sortMode;
			this.SortColumn = sortColumn;
			this.SortDirection = sortDirection;
			this.ActiveType = activeType;
		}

		public ListViewItemSorter()
		{
			this.SortMode = 0;
			this.SortColumn = 0;
			this.SortDirection = SortOrder.Ascending;
			this.ActiveType = ListViewItemSorter.ColumnType.Text;
		}

		public string Reverse(string text)
		{
			char[] array = text.ToCharArray();
			Array.Reverse(array);
			return new string(array);
		}

		/// <summary>
		/// Grows a prefix of first one character at a time, checking that it sits at index 0 of
		/// second and comparing only the first i characters. For "abcd" and "abxy", i=3 fails on
		/// "abc", so "ab" is returned. If first is wholly a prefix, i reaches first.Length+1 and
		/// all of first's length is returned. The text always comes from second, which matters
		/// under case-insensitive comparison.
		/// </summary>
		public string LongestCommonPrefix(string first, string second, StringComparison comparison)
		{
			for (int i = 1; i <= first.Length + 1; i++)
			{
				if (i > first.Length || i > second.Length || second.IndexOf(first.Substring(0, i), 0, i, comparison) != 0)
				{
					if (i <= 1)
					{
						break;
					}
					return second.Substring(0, i - 1);
				}
			}
			// Reached only when first is empty or the first characters already differ.
			return StringTable.GetString0();
		}

		public int Compare(object x, object y)
		{
			int num = 0;
			ListViewItem listViewItem = (ListViewItem)x;
			ListViewItem listViewItem2 = (ListViewItem)y;
			// The per-column type is written back into ActiveType, so after any compare ActiveType
			// reflects the last column sorted.
			if (this.ColumnTypes != null && this.ColumnTypes.Length > this.SortColumn)
			{
				this.ActiveType = this.ColumnTypes[this.SortColumn];
			}
			switch (this.ActiveType)
			{
			case ListViewItemSorter.ColumnType.Text:
				num = string.Compare(listViewItem.SubItems[this.SortColumn].Text, listViewItem2.SubItems[this.SortColumn].Text);
				break;
			case ListViewItemSorter.ColumnType.Integer:
				// int.Parse throws FormatException on non-numeric text, which aborts the sort.
				num = int.Parse(listViewItem.SubItems[this.SortColumn].Text) - int.Parse(listViewItem2.SubItems[this.SortColumn].Text);
				break;
			case ListViewItemSorter.ColumnType.Long:
				num = ((long.Parse(listViewItem.SubItems[this.SortColumn].Text) == long.Parse(listViewItem2.SubItems[this.SortColumn].Text)) ? 0 : ((long.Parse(listViewItem.SubItems[this.SortColumn].Text) < long.Parse(listViewItem2.SubItems[this.SortColumn].Text)) ? -1 : 1));
				break;
			case ListViewItemSorter.ColumnType.PaddedText:
				// Left-padding to 15 right-aligns numbers so "9" sorts before "10": the space
				// comes before '1'. Text longer than 15 characters is not padded.
				num = string.Compare(listViewItem.SubItems[this.SortColumn].Text.PadLeft(15, ' '), listViewItem2.SubItems[this.SortColumn].Text.PadLeft(15, ' '));
				break;
			case ListViewItemSorter.ColumnType.TextIgnoreCase:
				num = string.Compare(listViewItem.SubItems[this.SortColumn].Text, listViewItem2.SubItems[this.SortColumn].Text, true);
				break;
			case ListViewItemSorter.ColumnType.Date:
				num = DateTime.Compare(DateTime.Parse(listViewItem.SubItems[this.SortColumn].Text), DateTime.Parse(listViewItem2.SubItems[this.SortColumn].Text));
				break;
			}
			// Descending negates the result, and None makes every pair compare equal.
			if (this.SortDirection == SortOrder.Descending)
			{
				num = -num;
			}
			else if (this.SortDirection == SortOrder.None)
			{
				num = 0;
			}
			return num;
		}

		public int SortMode;

		public int SortColumn;

		public SortOrder SortDirection;

		public ListViewItemSorter.ColumnType ActiveType;

		public ListViewItemSorter.ColumnType[] ColumnTypes;

		public string[] Labels = new string[]
		{
			StringTable.EG(),
			StringTable.oQ()
		};

		public enum ColumnType
		{
			Text,
			Integer,
			Long,
			Date,
			/// <summary>
			/// Reserved4, Reserved5 and Reserved7 have no case in Compare, so items in such columns
			/// compare as equal.
			/// </summary>
			Reserved4,
			Reserved5,
			PaddedText,
			Reserved7,
			TextIgnoreCase
		}
	}
}
