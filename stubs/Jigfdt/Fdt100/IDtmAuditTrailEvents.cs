// Stand-in for Jigfdt.Fdt100.IDtmAuditTrailEvents of the FDT 1.2 COM interop assembly Jigfdt: the frame application's audit trail callback interface.
namespace Jigfdt.Fdt100
{
    public interface IDtmAuditTrailEvents
    {
        void OnAuditTrailEvent(string systemTag, string message);
        void OnEndTransaction(string systemTag);
        void OnStartTransaction(string systemTag);
    }
}
