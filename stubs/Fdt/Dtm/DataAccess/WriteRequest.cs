// Stand-in for Fdt.Dtm.DataAccess.WriteRequest of the FDT 2 standard: asks to set one data item to
// a value.
using System.Runtime.Serialization;

namespace Fdt.Dtm.DataAccess
{
    [DataContract]
    public class WriteRequest
    {
        public WriteRequest(string id, object value)
        {
            Id = id;
            Value = value;
        }

        [DataMember(IsRequired = true)]
        public string Id { get; set; }

        [DataMember]
        public object Value { get; set; }
    }
}
