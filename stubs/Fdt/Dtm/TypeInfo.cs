// Stand-in for Fdt.Dtm.TypeInfo of the FDT 2 standard: the type of a DTM added below a channel,
// named by its device type id.
using System;
using System.Runtime.Serialization;

namespace Fdt.Dtm
{
    [DataContract]
    public class TypeInfo
    {
        public TypeInfo(Guid deviceTypeId)
        {
            DeviceTypeId = deviceTypeId;
        }

        [DataMember(IsRequired = true)]
        public Guid DeviceTypeId { get; set; }
    }
}
