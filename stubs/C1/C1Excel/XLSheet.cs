// Stand-in for ComponentOne C1Excel (C1.C1Excel), outside code not served by any registry; writing the .xls is handed on to NPOI.
using System.Collections.Generic;

namespace C1.C1Excel
{
    /// <summary>
    /// A sheet of a book; cells come into being when first used.
    /// </summary>
    public class XLSheet
    {
        private readonly Dictionary<long, XLCell> cells = new Dictionary<long, XLCell>();

        internal XLSheet(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public XLCell this[int row, int column]
        {
            get
            {
                long key = ((long)row << 16) | (uint)column;
                XLCell cell;
                if (!cells.TryGetValue(key, out cell))
                {
                    cell = new XLCell();
                    cells.Add(key, cell);
                }
                return cell;
            }
        }

        internal IEnumerable<KeyValuePair<long, XLCell>> Cells
        {
            get { return cells; }
        }
    }
}
