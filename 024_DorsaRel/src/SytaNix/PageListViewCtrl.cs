using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SytaNix
{
    /// <summary>
    /// Shows a long list in a list view page by page, with buttons to move between the pages. The
    /// check marks are kept with the data, so they survive moving between pages.
    /// </summary>
    public class PageListViewCtrl : UserControl
    {
        /// <summary>
        /// One row: its texts and the object it stands for.
        /// </summary>
        public class ListViewItemData
        {
            public ListViewItemData(string[] texts, object data)
            {
                Item = new ListViewItem(texts);
                Item.Tag = this;
                Data = data;
            }

            public ListViewItem Item { get; private set; }

            public object Data { get; private set; }

            public bool Checked { get; set; }
        }

        private readonly Button buttonPrevious = new Button();
        private readonly Button buttonNext = new Button();
        private readonly Label labelPage = new Label();
        private ListView listView;
        private int pageSize = 40;
        private int page;
        private Dictionary<int, IComparer> sortFilter;
        private List<ListViewItemData> datas = new List<ListViewItemData>();
        private bool filling;

        public PageListViewCtrl()
        {
            buttonPrevious.Text = "<";
            buttonPrevious.Tag = "LABEL_PAGE_PREVIOUS";
            buttonPrevious.SetBounds(0, 0, 40, 24);
            buttonPrevious.Click += delegate { ShowPage(page - 1); };
            buttonNext.Text = ">";
            buttonNext.Tag = "LABEL_PAGE_NEXT";
            buttonNext.SetBounds(130, 0, 40, 24);
            buttonNext.Click += delegate { ShowPage(page + 1); };
            labelPage.SetBounds(45, 4, 80, 20);
            labelPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Controls.Add(buttonPrevious);
            Controls.Add(labelPage);
            Controls.Add(buttonNext);
        }

        /// <summary>
        /// Takes over listView, showing pageSize rows a page; sortFilter gives the comparer of
        /// each column for sorting on a column click.
        /// </summary>
        public void InitPageCtrl(ListView listView, int pageSize, Dictionary<int, IComparer> sortFilter)
        {
            this.listView = listView;
            this.pageSize = pageSize;
            this.sortFilter = sortFilter;
            listView.ItemChecked += HandleItemChecked;
            listView.ColumnClick += HandleColumnClick;
        }

        /// <summary>
        /// Translates the buttons through the texts whose keys are their tags.
        /// </summary>
        public void UpdateControlText(Dictionary<string, string> texts)
        {
            string text;
            foreach (Button button in new[] { buttonPrevious, buttonNext })
            {
                if (texts != null && texts.TryGetValue(button.Tag.ToString(), out text))
                {
                    button.Text = text;
                }
            }
        }

        /// <summary>
        /// Replaces the rows and shows the first page.
        /// </summary>
        public void UpdataListViewData(List<ListViewItemData> itemDatas)
        {
            datas = itemDatas ?? new List<ListViewItemData>();
            ShowPage(0);
        }

        private int PageCount
        {
            get { return Math.Max(1, (datas.Count + pageSize - 1) / pageSize); }
        }

        /// <summary>
        /// The objects of the checked rows of every page.
        /// </summary>
        public List<object> CheckedItemsData
        {
            get
            {
                List<object> result = new List<object>();
                foreach (ListViewItemData data in datas)
                {
                    if (data.Checked)
                    {
                        result.Add(data.Data);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// The selected rows of the page shown.
        /// </summary>
        public List<ListViewItemData> SelectedItemsEx
        {
            get
            {
                List<ListViewItemData> result = new List<ListViewItemData>();
                foreach (ListViewItem item in listView.SelectedItems)
                {
                    result.Add((ListViewItemData)item.Tag);
                }
                return result;
            }
        }

        private void ShowPage(int newPage)
        {
            page = Math.Max(0, Math.Min(newPage, PageCount - 1));
            filling = true;
            listView.BeginUpdate();
            listView.Items.Clear();
            for (int i = page * pageSize; i < Math.Min(datas.Count, (page + 1) * pageSize); i++)
            {
                datas[i].Item.Checked = datas[i].Checked;
                listView.Items.Add(datas[i].Item);
            }
            listView.EndUpdate();
            filling = false;
            labelPage.Text = (page + 1) + " / " + PageCount;
            buttonPrevious.Enabled = page > 0;
            buttonNext.Enabled = page < PageCount - 1;
        }

        private void HandleItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (!filling && e.Item.Tag is ListViewItemData)
            {
                ((ListViewItemData)e.Item.Tag).Checked = e.Item.Checked;
            }
        }

        private void HandleColumnClick(object sender, ColumnClickEventArgs e)
        {
            IComparer comparer;
            if (sortFilter == null || !sortFilter.TryGetValue(e.Column, out comparer))
            {
                return;
            }
            datas.Sort(delegate (ListViewItemData x, ListViewItemData y)
            {
                return comparer.Compare(x.Item.SubItems[e.Column].Text, y.Item.SubItems[e.Column].Text);
            });
            ShowPage(page);
        }
    }
}
