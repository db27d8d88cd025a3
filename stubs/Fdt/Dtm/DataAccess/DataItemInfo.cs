// Stand-in for the description of one exposed data item in the FDT 2 standard's data access types.
using System.Runtime.Serialization;

namespace Fdt.Dtm.DataAccess
{
    [DataContract]
    public class DataItemInfo
    {
        public DataItemInfo(string id, string label, bool isReadOnly)
        {
            Id = id;
            Label = label;
            IsReadOnly = isReadOnly;
        }

        [DataMember(IsRequired = true)]
        public string Id { get; set; }

        [DataMember]
        public string Label { get; set; }

        [DataMember]
        public bool IsReadOnly { get; set; }
    }
}
