using System.Windows.Forms;

namespace DorsaRel.Utils
{
    /// <summary>
    /// A list view that tells when it scrolls and lets its vertical scroll position be read and
    /// set, so two lists can be kept on the same rows.
    /// </summary>
    public class ScrollListView : ListView
    {
        private const int WM_VSCROLL = 0x115;
        private const int WM_MOUSEWHEEL = 0x20A;

        public event ScrollEventHandler onScroll;

        /// <summary>
        /// The index of the top visible row.
        /// </summary>
        public int ScrollPosition
        {
            get { return TopItem == null ? 0 : TopItem.Index; }
            set
            {
                if (value >= 0 && value < Items.Count)
                {
                    TopItem = Items[value];
                }
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if ((m.Msg == WM_VSCROLL || m.Msg == WM_MOUSEWHEEL) && onScroll != null)
            {
                onScroll(this, new ScrollEventArgs(ScrollEventType.ThumbPosition, ScrollPosition));
            }
        }
    }
}
