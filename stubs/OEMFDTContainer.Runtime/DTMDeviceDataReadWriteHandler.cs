// Stand-in for OEMFDTContainer.Runtime.DTMDeviceDataReadWriteHandler of the outside OEM FDT container runtime.
using OEMFDTContainer.Runtime.Xml;
namespace OEMFDTContainer.Runtime
{
    /// <summary>Receives the result of reading or writing device data.</summary>
    public delegate void DTMDeviceDataReadWriteHandler(string dtmId, bool success, DTMItemListXml itemList);
}
