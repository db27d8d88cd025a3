// Stand-in for Fdt.Dtm.DataAccess.DataInfo of the FDT 2 standard: which data items a DTM exposes,
// by id and label, and whether they can be written.
using System.Runtime.Serialization;

namespace Fdt.Dtm.DataAccess
{
    [DataContract]
    public class DataInfo
    {
        public DataInfo()
        {
            Items = new FdtList<DataItemInfo>();
        }

        [DataMember]
        public FdtList<DataItemInfo> Items { get; set; }
    }
}
