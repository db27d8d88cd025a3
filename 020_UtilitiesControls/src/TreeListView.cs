/*
 * Shows the items of a bound list as rows of a details list view and rebuilds every row whenever
 * the data source, the properties, the comparer or the plus marker changes, or when a bound
 * IBindingList reports a change. RefreshItems clears the rows and calls AddRows on the top-level
 * list. AddRows creates and sorts the rows of one sibling level with CreateRow, then adds the
 * children of each row through the same method, so the rows come out depth first. Each row keeps
 * its data object in Tag, which OnAfterLabelEdit uses to write the edited label back to the item.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Utilities.Controls
{
	/// <summary>
	/// A list view bound to a list: one row per item, one column per data property (the first is the
	/// row's label), the children found through ListProperty indented below their parent. Rows are
	/// ordered by Comparer among their siblings; a label edit is written back to the first property.
	/// </summary>
	public class TreeListView : ListView
	{
		private object m_DataSource;
		private PropertyDescriptorCollection m_DataProperties;
		private PropertyDescriptor m_KeyProperty;
		private PropertyDescriptor m_ListProperty;
		private TreeListViewItemCollection.TreeListViewItemCollectionComparer m_Comparer = new TreeListViewItemCollection.TreeListViewItemCollectionComparer();
		private bool m_ShowPlusMinus = true;

		public TreeListView()
		{
			View = View.Details;
			FullRowSelect = true;
		}

		[DefaultValue(null)]
		public object DataSource
		{
			get { return m_DataSource; }
			set
			{
				// The handler is taken off the old list before the field is replaced, so changes
				// to a list that is no longer bound do not rebuild this view.
				IBindingList oldList = m_DataSource as IBindingList;
				if (oldList != null)
					oldList.ListChanged -= new ListChangedEventHandler(DataSource_ListChanged);

				m_DataSource = value;

				IBindingList newList = m_DataSource as IBindingList;
				if (newList != null)
					newList.ListChanged += new ListChangedEventHandler(DataSource_ListChanged);

				RefreshItems();
			}
		}

		[Browsable(false)]
		[DefaultValue(null)]
		public PropertyDescriptorCollection DataProperties
		{
			get { return m_DataProperties; }
			set
			{
				m_DataProperties = value;
				RefreshItems();
			}
		}

		/// <summary>The property whose value identifies a row (kept in the row's Name).</summary>
		[Browsable(false)]
		[DefaultValue(null)]
		public PropertyDescriptor KeyProperty
		{
			get { return m_KeyProperty; }
			set
			{
				m_KeyProperty = value;
				RefreshItems();
			}
		}

		/// <summary>The property of an item that holds its child items.</summary>
		[Browsable(false)]
		[DefaultValue(null)]
		public PropertyDescriptor ListProperty
		{
			get { return m_ListProperty; }
			set
			{
				m_ListProperty = value;
				RefreshItems();
			}
		}

		public TreeListViewItemCollection.TreeListViewItemCollectionComparer Comparer
		{
			get { return m_Comparer; }
			set
			{
				m_Comparer = value;
				RefreshItems();
			}
		}

		/// <summary>Marks rows that have children with "+" in front of their label.</summary>
		[DefaultValue(true)]
		public bool ShowPlusMinus
		{
			get { return m_ShowPlusMinus; }
			set
			{
				m_ShowPlusMinus = value;
				RefreshItems();
			}
		}

		private void DataSource_ListChanged(object sender, ListChangedEventArgs e)
		{
			// ListChanged can be raised on a thread other than the control's, so the rebuild is
			// posted to the UI thread in that case.
			if (InvokeRequired)
				BeginInvoke(new MethodInvoker(RefreshItems));
			else
				RefreshItems();
		}

		private void RefreshItems()
		{
			// EndUpdate sits in finally, so drawing resumes even if a property getter throws while
			// the rows are built.
			BeginUpdate();
			try
			{
				Items.Clear();

				IList list = GetList(m_DataSource);
				// At least one data property is needed because the first one supplies the row
				// label; without a list or properties the view stays empty.
				if (list != null && m_DataProperties != null && m_DataProperties.Count > 0)
					AddRows(list, 0);
			}
			finally
			{
				EndUpdate();
			}
		}

		private static IList GetList(object source)
		{
			// An IListSource hands out its own list; any other object must itself be an IList, or
			// the result is null and no rows are made.
			if (source is IListSource)
				return ((IListSource)source).GetList();
			return source as IList;
		}

		private void AddRows(IList list, int level)
		{
			// Only the rows of one sibling level are sorted together, so a child never moves out
			// from under its parent.
			ArrayList rows = new ArrayList();
			foreach (object data in list)
				rows.Add(CreateRow(data, level));
			if (m_Comparer != null)
				rows.Sort(m_Comparer);

			foreach (ListViewItem row in rows)
			{
				// Each row is added before its children, so Items is in depth-first order. For
				// example, A with children A1 and A2, followed by B, gives A, A1 (indent 1), A2
				// (indent 1), B.
				Items.Add(row);

				// Children are read from the item kept in Tag. A null or empty child list leaves
				// the row as a leaf without the plus marker.
				IList children = m_ListProperty == null ? null : GetList(m_ListProperty.GetValue(row.Tag));
				if (children != null && children.Count > 0)
				{
					if (m_ShowPlusMinus)
						row.Text = "+ " + row.Text;
					AddRows(children, level + 1);
				}
			}
		}

		private ListViewItem CreateRow(object data, int level)
		{
			ListViewItem row = new ListViewItem(ValueText(m_DataProperties[0], data));
			for (int i = 1; i < m_DataProperties.Count; i++)
				row.SubItems.Add(ValueText(m_DataProperties[i], data));
			// Tag keeps the bound item, which is the source for the children and the target of
			// label edits.
			row.Tag = data;
			row.IndentCount = level;
			if (m_KeyProperty != null)
				row.Name = ValueText(m_KeyProperty, data);
			return row;
		}

		private static string ValueText(PropertyDescriptor property, object data)
		{
			object value = property.GetValue(data);
			// A null property value is shown as an empty cell rather than throwing.
			return value == null ? string.Empty : value.ToString();
		}

		protected override void OnAfterLabelEdit(LabelEditEventArgs e)
		{
			base.OnAfterLabelEdit(e);
			// A null Label means the text was left unchanged, so there is nothing to write back.
			if (e.CancelEdit || e.Label == null || m_DataProperties == null || m_DataProperties.Count == 0)
				return;

			PropertyDescriptor property = m_DataProperties[0];
			object data = Items[e.Item].Tag;
			if (property.IsReadOnly)
			{
				// Cancelling makes the list view keep the old text, because the item cannot take
				// the new value.
				e.CancelEdit = true;
				return;
			}
			// The label text is converted to the property's type by its TypeConverter before it is
			// stored in the item.
			property.SetValue(data, property.Converter.ConvertFromString(e.Label));
		}
	}
}
