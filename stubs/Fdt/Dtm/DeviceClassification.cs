// Stand-in for Fdt.Dtm.DeviceClassification of the FDT 2 standard: the kind of device a device
// type is.
using System.Runtime.Serialization;

namespace Fdt.Dtm
{
    [DataContract]
    public class DeviceClassification
    {
        [DataContract]
        public enum ClassificationId
        {
            [EnumMember]
            Communicator
        }

        public DeviceClassification(ClassificationId id)
        {
            this.Id = id;
        }

        [DataMember(IsRequired = true)]
        public ClassificationId Id { get; set; }
    }
}
