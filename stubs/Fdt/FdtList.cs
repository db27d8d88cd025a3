// Stand-in for Fdt.FdtList<T> of the FDT 2 standard: the list type every FDT 2 data type uses for
// its collections, serialized as a data contract collection.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Fdt
{
    [CollectionDataContract]
    public class FdtList<T> : List<T>
    {
        public FdtList()
        {
        }

        public FdtList(params T[] items)
            : base(items)
        {
        }

        public FdtList(IEnumerable<T> items)
            : base(items)
        {
        }
    }
}
