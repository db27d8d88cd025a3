// Stand-in for ComponentOne C1Excel (C1.C1Excel), outside code not served by any registry; writing the .xls is handed on to NPOI.
namespace C1.C1Excel
{
    /// <summary>
    /// A cell style of a book; Format is an Excel number format such as "0.000".
    /// </summary>
    public class XLStyle
    {
        public XLStyle(C1XLBook book)
        {
        }

        public string Format { get; set; }
    }
}
