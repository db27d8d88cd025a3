// Stand-in for Fdt.Dtm.Network.DeviceAddressInfo of the FDT 2 standard.
using System;
using System.Runtime.Serialization;
namespace Fdt.Dtm.Network
{
    /// <summary>The bus address a parent DTM is asked to give one child device.</summary>
    [DataContract]
    public class DeviceAddressInfo
    {
        public DeviceAddressInfo(Guid dtmSystemTag)
        {
            DtmSystemTag = dtmSystemTag;
        }

        [DataMember]
        public Guid DtmSystemTag { get; set; }

        [DataMember]
        public Guid ProtocolId { get; set; }

        [DataMember]
        public DeviceAddress Address { get; set; }

        [DataMember]
        public DeviceAddressSettingResult SettingResultInformation { get; set; }

        public DeviceAddressInfo Clone()
        {
            return (DeviceAddressInfo)MemberwiseClone();
        }
    }
}
