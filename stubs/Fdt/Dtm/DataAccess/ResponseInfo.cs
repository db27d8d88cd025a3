// Stand-in for Fdt.Dtm.DataAccess.ResponseInfo of the FDT 2 standard: the answer for one data item
// of a read or write: its value, or the error that kept it from being read or written.
using System.Runtime.Serialization;

namespace Fdt.Dtm.DataAccess
{
    [DataContract]
    public class ResponseInfo
    {
        public ResponseInfo(string id, object value, string error)
        {
            Id = id;
            Value = value;
            Error = error;
        }

        [DataMember(IsRequired = true)]
        public string Id { get; set; }

        [DataMember]
        public object Value { get; set; }

        [DataMember]
        public string Error { get; set; }
    }
}
