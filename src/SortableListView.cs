using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace AldaLix
{
	public class SortableListView : ListView
	{
		private ListViewColumnSorter m_lvwColumnSorter = null;
		public SortOrder CurrentSortOrder
		{
			get { return m_lvwColumnSorter.Order; }
			set { m_lvwColumnSorter.Order = value; }
		}
		public int CurrentSortColumn
		{
			get { return m_lvwColumnSorter.SortColumn; }
			set { m_lvwColumnSorter.SortColumn = value; }
		}
		public SortableListView()
		{
			// Create an instance of a ListView column sorter and assign it. 
			// to the ListView.
			m_lvwColumnSorter = new ListViewColumnSorter();
			m_lvwColumnSorter.SortColumn = 0;
			m_lvwColumnSorter.Order = SortOrder.Ascending;
			this.ListViewItemSorter = m_lvwColumnSorter;
			this.ColumnClick += new ColumnClickEventHandler(SortableColumnClick);
		}

		private void SortableColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Determine if clicked column is already the column that is being sorted.
			if (e.Column == m_lvwColumnSorter.SortColumn)
			{
				// Reverse the current sort direction for this column.
				if (m_lvwColumnSorter.Order == SortOrder.Ascending)
				{
					m_lvwColumnSorter.Order = SortOrder.Descending;
				}
				else
				{
					m_lvwColumnSorter.Order = SortOrder.Ascending;
				}
			}
			else
			{
				// Set the column number that is to be sorted; default to ascending.
				m_lvwColumnSorter.SortColumn = e.Column;
				m_lvwColumnSorter.Order = SortOrder.Ascending;
			}
			// Perform the sort with these new sort options.
			this.Sort();
		}
	}

	public class ListViewColumnSorter : IComparer
	{
		private int ColumnToSort;
		private SortOrder OrderOfSort;
		private CaseInsensitiveComparer ObjectCompare;

		// Class constructor.  Initializes various elements
		public ListViewColumnSorter()
		{
			ColumnToSort = 0;
			OrderOfSort = SortOrder.None;
			ObjectCompare = new CaseInsensitiveComparer();
		}

		public int Compare(object x, object y)
		{
			int CompareResult;
			ListViewItem listviewX, listviewY;

			listviewX = (ListViewItem)x;
			listviewY = (ListViewItem)y;

			CompareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);

			if (OrderOfSort == SortOrder.Ascending)
			{
				return CompareResult;
			}
			else if (OrderOfSort == SortOrder.Descending)
			{
				return (-CompareResult);
			}
			else
			{
				return 0;
			}
		}

		public int SortColumn
		{
			set { ColumnToSort = value; }
			get { return ColumnToSort; }
		}

		public SortOrder Order
		{
			set { OrderOfSort = value; }
			get { return OrderOfSort; }
		}
	}
}
