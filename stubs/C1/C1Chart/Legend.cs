// Stand-in for ComponentOne C1Chart (C1.Win.C1Chart), outside code not served by any registry.
using System.Drawing;

namespace C1.Win.C1Chart
{
    public class Legend
    {
        public Legend()
        {
            Size = new Size(-1, -1);
        }

        public bool Visible { get; set; }

        /// <summary>
        /// The legend's size; (-1, -1) lets it size itself.
        /// </summary>
        public Size Size { get; set; }
    }
}
