// Stand-in for OEMFDTContainer.Runtime.DTMAuditTrailEndEventHandler of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>Raised after a DTM reported its audit trail entries.</summary>
    public delegate void DTMAuditTrailEndEventHandler(object sender, string dtmId);
}
