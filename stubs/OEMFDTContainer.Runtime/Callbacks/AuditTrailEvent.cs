// Stand-in for OEMFDTContainer.Runtime.Callbacks.AuditTrailEvent of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.Callbacks
{
    /// <summary>One audit trail entry a DTM reports.</summary>
    public class AuditTrailEvent
    {
        public AuditTrailEvent(string dtmId, string description)
        {
            DtmId = dtmId;
            Description = description;
        }

        public string DtmId { get; private set; }

        public string Description { get; private set; }

        public override string ToString()
        {
            return "AuditTrail";
        }
    }
}
