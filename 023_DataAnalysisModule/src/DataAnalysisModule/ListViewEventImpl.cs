/*
 * Adds check-all behaviour, selection-driven checking and a checked-count label to one ListView.
 * After initListViewEventImpl attaches the list and an optional label, the column-0 header shows a
 * custom-drawn checkbox whose state flips on each click of that column and is pushed to every
 * item. Tracked Ctrl and Shift key state makes mouse clicks sync item checks to the current
 * selection, and each ItemChecked event refreshes the label's checked/total text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DataAnalysisModule.Properties;
using SytaNix;
namespace DataAnalysisModule
{
    /// <summary>
    /// 待导出的桢数据，可通过checkBox 进行设置
    /// 解决问题：当两个Listview的自定义 DrawColumnHeaderEventHandler 方法同时调用时，显示的表头有误
    /// </summary>
    public class ListViewEventImpl
    {
        /// <summary>
        /// Orders items by the text of one sub-item using culture-sensitive string comparison, so
        /// "10" sorts before "9"; Descending negates the result. The parameterless form sorts
        /// column 0 ascending.
        /// </summary>
        public class ListViewItemComparer : IComparer
        {
            private readonly int _Column;
            private readonly SortOrder _Order;
            public ListViewItemComparer()
            {
                _Column = 0;
                _Order = SortOrder.Ascending;
            }
            public ListViewItemComparer(int column, SortOrder order)
            {
                _Column = column;
                _Order = order;
            }
            public int Compare(object x, object y)
            {
                var result = -1;
                result = String.Compare(((ListViewItem)x).SubItems[_Column].Text, ((ListViewItem)y).SubItems[_Column].Text);
                if (_Order == SortOrder.Descending)
                {
                    result *= -1;
                }
                return result;
            }
        }
        /// <summary>
        /// Only clicks on column 0 change this; checking items one by one leaves it unchanged.
        /// </summary>
        private CheckBoxState _ColumnCheckBoxState = CheckBoxState.UncheckedNormal;
        /// <summary>
        /// Set and cleared by key events on the list, and read on each mouse click.
        /// </summary>
        private bool _IsCtrlKeyDown;
        private bool _IsShiftKeyDown;
        private Label _LabelCheckedItemNum;
        /// <summary>
        /// The selection seen at the last Ctrl or Shift click, used to find items that have dropped
        /// out of it.
        /// </summary>
        private List<ListViewItem> _LastSelectedListViewItems = new List<ListViewItem>();
        private ListView _ListViewSignatures;
        /// <summary>
        /// -1 means no column has been sorted yet, so the first sort of any column starts
        /// ascending.
        /// </summary>
        private int _ListViewSortColumn = -1;
        /// <summary>
        /// The list must be set before the label, because the label setter refuses while no list is
        /// attached.
        /// </summary>
        public void initListViewEventImpl(ListView listViewSignatures, Label labelCheckedItemNumData = null)
        {
            setListView(listViewSignatures);
            setCheckedItemNumLabel(labelCheckedItemNumData);
        }
        private bool setListView(ListView listViewSignatures)
        {
            // Returning early for the list already held avoids subscribing every handler a second
            // time.
            if (listViewSignatures == null || listViewSignatures == _ListViewSignatures)
            {
                return false;
            }
            _ListViewSignatures = listViewSignatures;
            _ListViewSignatures.DrawColumnHeader += ListViewSignatures_DrawColumnHeader;
            _ListViewSignatures.DrawItem += ListViewSignatures_DrawItem;
            _ListViewSignatures.DrawSubItem += ListViewSignatures_DrawSubItem;
            _ListViewSignatures.ColumnClick += _ListViewSignatures_ColumnClick;
            _ListViewSignatures.ColumnClick += ListViewSignatures_ColumnClick;
            _ListViewSignatures.KeyDown += ListViewEventImpl_KeyDown;
            _ListViewSignatures.KeyUp += ListViewEventImpl_KeyUp;
            _ListViewSignatures.MouseClick += ListViewEventImpl_MouseClick;
            _ListViewSignatures.ItemChecked += ListViewEventImpl_ItemChecked;
            return true;
        }
        /// <summary>
        /// Needs an attached list. Removing first means repeated calls never leave this handler
        /// attached twice; passing false leaves it detached.
        /// </summary>
        public void OpenSortEvent(bool sortColumnState = true)
        {
            _ListViewSignatures.ColumnClick -= _ListViewSignatures_ColumnClick;
            if (sortColumnState)
            {
                _ListViewSignatures.ColumnClick += _ListViewSignatures_ColumnClick;
            }
        }
        private bool setCheckedItemNumLabel(Label checkedItemNumLabel)
        {
            if (checkedItemNumLabel == null || _ListViewSignatures == null || checkedItemNumLabel == _LabelCheckedItemNum)
            {
                return false;
            }
            _LabelCheckedItemNum = checkedItemNumLabel;
            return true;
        }
        private void UpdateColumnHeaderCheckBox()
        {
            // Flips the header state and copies it to every item, whatever each item's current
            // check.
            _ColumnCheckBoxState = _ColumnCheckBoxState == CheckBoxState.CheckedNormal ? CheckBoxState.UncheckedNormal : CheckBoxState.CheckedNormal;
            var checkedOfListViewItem = _ColumnCheckBoxState == CheckBoxState.CheckedNormal ? true : false;
            foreach (ListViewItem item in _ListViewSignatures.Items)
            {
                item.Checked = checkedOfListViewItem;
            }
        }
        private void SortBySubItem(int column)
        {
            // A new column starts ascending; clicking the same column again flips the order.
            if (column != _ListViewSortColumn)
            {
                _ListViewSortColumn = column;
                _ListViewSignatures.Sorting = SortOrder.Ascending;
            }
            else
            {
                _ListViewSignatures.Sorting = _ListViewSignatures.Sorting == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            }
            _ListViewSignatures.Sort();
            _ListViewSignatures.ListViewItemSorter = new ListViewItemComparer(column, _ListViewSignatures.Sorting);
        }
        private void ListViewSignatures_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Only the first header gets a checkbox, drawn 4 pixels in from its top-left corner in
            // the current header state.
            if (e.ColumnIndex == 0)
            {
                e.DrawBackground();
                CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.Left + 4, e.Bounds.Top + 4), _ColumnCheckBoxState);
            }
            else
            {
                e.DrawDefault = true;
            }
        }
        /// <summary>
        /// Items and sub-items are left to default drawing; only the header is custom drawn.
        /// </summary>
        private void ListViewSignatures_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }
        private void ListViewSignatures_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }
        public void UpdateCheckedItemNumLabel()
        {
            if (_LabelCheckedItemNum != null)
            {
                try
                {
                    // Fills the localized format with the checked count and the total count. The
                    // text is assigned only when it differs, and any exception leaves the old text
                    // in place.
                    string countStr = string.Format(LocalStrings.CheckedItemNumFormat(), _ListViewSignatures.CheckedItems.Count, _ListViewSignatures.Items.Count);
                    if (_LabelCheckedItemNum.Text != countStr)
                    {
                        _LabelCheckedItemNum.Text = countStr;
                    }
                }
                catch
                {
                }
            }
        }
        private void ListViewEventImpl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                _IsCtrlKeyDown = true;
                return;
            }
            if (e.KeyCode == Keys.ShiftKey)
            {
                _IsShiftKeyDown = true;
                return;
            }
        }
        private void ListViewEventImpl_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                _IsCtrlKeyDown = false;
                return;
            }
            if (e.KeyCode == Keys.ShiftKey)
            {
                _IsShiftKeyDown = false;
                return;
            }
        }
        private void ListViewEventImpl_MouseClick(object sender, MouseEventArgs e)
        {
            // With Ctrl or Shift held, the selection drives the checks: items that have dropped
            // out of the selection are unchecked and every selected item is checked. Example: last
            // selection {A,B} and current {B,C} give A unchecked, B and C checked.
            if (_IsCtrlKeyDown|| _IsShiftKeyDown)
            {
                var tempListViewItems = new List<ListViewItem>();
                foreach (ListViewItem item in _ListViewSignatures.SelectedItems)
                {
                    tempListViewItems.Add(item);
                }
                var ExceptItems = _LastSelectedListViewItems.Except(tempListViewItems).ToList();
                _LastSelectedListViewItems = tempListViewItems;
                foreach (ListViewItem item in _LastSelectedListViewItems)
                {
                    if (!item.Checked)
                    {
                        item.Checked = true;
                    }
                }
                foreach (ListViewItem item in ExceptItems)
                {
                    if (item.Checked)
                    {
                        item.Checked = false;
                    }
                }
            }
            else
            {
                // A plain click forgets the remembered selection without touching any checks.
                _LastSelectedListViewItems.Clear();
            }
        }
        private void ListViewEventImpl_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            UpdateCheckedItemNumLabel();
        }
        private void _ListViewSignatures_ColumnClick(object sender, ColumnClickEventArgs e)
        {
        }
        private void ListViewSignatures_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == 0)
            {
                // ItemChecked is detached during the bulk toggle so the label is not recomputed
                // once per item; the label is then updated once and the handler restored.
                _ListViewSignatures.ItemChecked -= ListViewEventImpl_ItemChecked;
                UpdateColumnHeaderCheckBox();
                UpdateCheckedItemNumLabel();
                _ListViewSignatures.ItemChecked += ListViewEventImpl_ItemChecked;
            }
        }
    }
}
