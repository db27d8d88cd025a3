// Stand-in for OEMFDTContainer.Runtime.DTMAuditTrailEventHandler of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>Carries one audit trail entry of a DTM.</summary>
    public delegate void DTMAuditTrailEventHandler(object sender, string dtmId, string xmlLogEntry);
}
