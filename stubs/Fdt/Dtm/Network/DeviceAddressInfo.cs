// Stand-in for Fdt.Dtm.Network.DeviceAddressInfo of the FDT 2 standard.
using System;
using System.Runtime.Serialization;
namespace Fdt.Dtm.Network
{
    /// <summary>The bus address a parent DTM is asked to give one child device.</summary>
    [DataContract]
    public class DeviceAddressInfo
    {
        public DeviceAddressInfo(Guid systemTag)
        {
            SystemTag = systemTag;
        }

        [DataMember]
        public Guid SystemTag { get; set; }

        [DataMember]
        public Guid ProtocolId { get; set; }

        [DataMember]
        public DeviceAddress Address { get; set; }

        /// <summary>The same system tag under the name the communication DTM's code uses.</summary>
        public Guid DtmSystemTag
        {
            get { return SystemTag; }
            set { SystemTag = value; }
        }

        [DataMember]
        public DeviceAddressSettingResult SettingResultInformation { get; set; }

        public DeviceAddressInfo Clone()
        {
            return (DeviceAddressInfo)MemberwiseClone();
        }
    }
}
