// Stand-in for Fdt.Dtm.DeviceScanInfo<T> of the FDT 2 standard: a found device with the scan data of
// its protocol.
using System.Runtime.Serialization;

namespace Fdt.Dtm
{
    [DataContract]
    public class DeviceScanInfo<T> : DeviceScanInfo where T : ProtocolDeviceScanInfo
    {
        public DeviceScanInfo(T scanInfo)
        {
            ScanInfo = scanInfo;
        }

        [DataMember(IsRequired = true)]
        public T ScanInfo { get; set; }
    }
}
