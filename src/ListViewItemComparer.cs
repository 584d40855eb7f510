using System;
using System.Collections;
using System.Windows.Forms;

namespace bralatix
{
	// Orders the items of a ListView by the text of one column.
	public class ListViewItemComparer : IComparer
	{
		private int column;

		public ListViewItemComparer(int column)
		{
			this.column = column;
		}

		public int Compare(object x, object y)
		{
			return String.Compare(((ListViewItem)x).SubItems[column].Text, ((ListViewItem)y).SubItems[column].Text);
		}
	}
}
