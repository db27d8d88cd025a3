// Stand-in for DevExpress.XtraPrinting page-info bricks (DevExpress reporting suite, not served).
namespace DevExpress.XtraPrinting
{
    /// <summary>Text whose page number is filled in when the document is exported, after pages are merged.</summary>
    internal class PageNumberItem : TextItem
    {
        /// <summary>Composite format: {0} page number, {1} page count.</summary>
        public string Format = "Page {0} of {1}";
    }
}
