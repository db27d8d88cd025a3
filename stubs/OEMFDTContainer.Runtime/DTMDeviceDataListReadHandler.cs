// Stand-in for OEMFDTContainer.Runtime.DTMDeviceDataListReadHandler of the outside OEM FDT container runtime.
using OEMFDTContainer.Runtime.Xml;
namespace OEMFDTContainer.Runtime
{
    /// <summary>Receives the device data list of a DTM.</summary>
    public delegate void DTMDeviceDataListReadHandler(string dtmId, bool success, DTMItemInfoListXml itemInfoList);
}
