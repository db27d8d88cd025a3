// Stand-in for ComponentOne C1Chart (C1.Win.C1Chart), outside code not served by any registry.
namespace C1.Win.C1Chart
{
    /// <summary>
    /// The header or footer text of the chart.
    /// </summary>
    public class Title
    {
        public Title()
        {
            Text = string.Empty;
        }

        public string Text { get; set; }

        /// <summary>
        /// Lets the title take the size its text needs again.
        /// </summary>
        public void ResetSizeDefault()
        {
        }
    }
}
