// Stand-in for OEMFDTContainer.Runtime.DTMScanResultHandler of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>Receives the result of a hardware scan.</summary>
    public delegate void DTMScanResultHandler(string dtmId, bool success, string scanResultXml);
}
