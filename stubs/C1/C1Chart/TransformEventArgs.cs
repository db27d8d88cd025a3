// Stand-in for ComponentOne C1Chart (C1.Win.C1Chart), outside code not served by any registry.
using System;

namespace C1.Win.C1Chart
{
    /// <summary>
    /// Tells that the user zoomed the chart; the axes still have their old range.
    /// </summary>
    public class TransformEventArgs : EventArgs
    {
    }
}
