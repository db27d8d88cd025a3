// Stand-in for DevExpress.XtraPrinting.PageList (DevExpress reporting suite, not served).
namespace DevExpress.XtraPrinting
{
    /// <summary>The pages of a document; pages of other documents may be added to merge them.</summary>
    public class PageList : System.Collections.Generic.List<Page>
    {
    }
}
