using System;
using System.Collections;
using System.Windows.Forms;

namespace Utilities.Controls
{
	/// <summary>
	/// Holds the comparer that orders the sibling rows of a TreeListView.
	/// </summary>
	public class TreeListViewItemCollection
	{
		/// <summary>
		/// Orders items by the text of one column, ascending or descending; with SortOrder.None
		/// every pair compares equal and the order is kept.
		/// </summary>
		public class TreeListViewItemCollectionComparer : IComparer
		{
			private int m_Column = 0;
			private SortOrder m_SortOrder = SortOrder.Ascending;

			public int Column
			{
				get { return m_Column; }
				set { m_Column = value; }
			}

			public SortOrder SortOrder
			{
				get { return m_SortOrder; }
				set { m_SortOrder = value; }
			}

			public int Compare(object x, object y)
			{
				if (m_SortOrder == SortOrder.None)
					return 0;

				int result = string.Compare(ColumnText(x as ListViewItem), ColumnText(y as ListViewItem), StringComparison.CurrentCulture);
				return m_SortOrder == SortOrder.Descending ? -result : result;
			}

			private string ColumnText(ListViewItem item)
			{
				if (item == null)
					return string.Empty;
				if (m_Column < item.SubItems.Count)
					return item.SubItems[m_Column].Text;
				return item.Text;
			}
		}
	}
}
