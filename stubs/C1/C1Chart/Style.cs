// Stand-in for ComponentOne C1Chart (C1.Win.C1Chart), outside code not served by any registry.
using System.Drawing;

namespace C1.Win.C1Chart
{
    public class Style
    {
        public Font Font { get; set; }
    }
}
