// Stand-in for Fdt.Dtm.DataAccess.ReadRequest of the FDT 2 standard: asks for the value of one data
// item by its id.
using System.Runtime.Serialization;

namespace Fdt.Dtm.DataAccess
{
    [DataContract]
    public class ReadRequest
    {
        public ReadRequest(string id)
        {
            Id = id;
        }

        [DataMember(IsRequired = true)]
        public string Id { get; set; }
    }
}
