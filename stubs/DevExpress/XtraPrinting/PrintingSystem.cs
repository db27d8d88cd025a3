// Stand-in for DevExpress.XtraPrinting.PrintingSystem (DevExpress reporting suite, not served).
namespace DevExpress.XtraPrinting
{
    public class PrintingSystem
    {
        /// <summary>When true, merged pages are numbered 1..N across the whole document; otherwise each page keeps its number in its own report.</summary>
        public bool ContinuousPageNumbering { get; set; }
    }
}
