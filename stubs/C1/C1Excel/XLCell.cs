// Stand-in for ComponentOne C1Excel (C1.C1Excel), outside code not served by any registry; writing the .xls is handed on to NPOI.
namespace C1.C1Excel
{
    public class XLCell
    {
        public object Value { get; set; }

        public XLStyle Style { get; set; }
    }
}
