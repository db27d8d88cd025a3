// Stand-in for OEMFDTContainer.Runtime.DTMAuditTrailStartEventHandler of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>Raised before a DTM reports audit trail entries.</summary>
    public delegate void DTMAuditTrailStartEventHandler(object sender, string dtmId);
}
