/*
 * Compares list view items by the text of one subitem column, for use as a ListView sorter.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ZaldeRia.UI.Helpers
{
	public class ListViewItemComparer : IComparer 
	{
		private int			m_col;
		private SortOrder	m_sortorder	= SortOrder.Ascending;

		public ListViewItemComparer()
		{
			m_col = 0;
		}

		public ListViewItemComparer(int col)
		{
			m_col = col;
		}

		public int Column
		{
			get { return m_col; }
			set 
			{ 
				// Setting the current column again toggles between ascending and descending; a
				// different column restarts ascending. Starting at column 0 ascending, setting 0
				// gives descending, and setting 0 again gives ascending.
				m_sortorder	= ((m_col == value) && (m_sortorder != SortOrder.Descending)) ? SortOrder.Descending : SortOrder.Ascending;
				m_col		= value;
			}
		}
      
		public int Compare(object x, object y) 
		{
			try 
			{
				if (m_sortorder == SortOrder.Descending)
					return String.Compare(((ListViewItem)y).SubItems[m_col].Text, ((ListViewItem)x).SubItems[m_col].Text);
				else
					return String.Compare(((ListViewItem)x).SubItems[m_col].Text, ((ListViewItem)y).SubItems[m_col].Text);
			} 
			catch
			{
				// A missing subitem or an argument that is not an item makes the pair compare as
				// equal.
				return 0;
			}
		}
	}
}
