// Stand-in for ComponentOne C1Excel (C1.C1Excel), outside code not served by any registry; writing the .xls is handed on to NPOI.
using System.Collections.ObjectModel;

namespace C1.C1Excel
{
    public class XLSheetCollection : Collection<XLSheet>
    {
        public XLSheet Add(string name)
        {
            XLSheet sheet = new XLSheet(name);
            Add(sheet);
            return sheet;
        }
    }
}
