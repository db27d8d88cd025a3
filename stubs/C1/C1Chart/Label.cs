// Stand-in for ComponentOne C1Chart (C1.Win.C1Chart), outside code not served by any registry.
using System.Drawing;

namespace C1.Win.C1Chart
{
    /// <summary>
    /// A free text label drawn on the chart.
    /// </summary>
    public class Label
    {
        public Label()
        {
            Text = string.Empty;
            Size = new Size(-1, -1);
        }

        public string Text { get; set; }
        public bool Visible { get; set; }
        public Size Size { get; set; }
    }
}
