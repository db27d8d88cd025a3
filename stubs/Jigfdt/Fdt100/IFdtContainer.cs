// Stand-in for Jigfdt.Fdt100.IFdtContainer of the FDT 1.2 COM interop assembly Jigfdt: the frame application's main interface as a DTM sees it.
namespace Jigfdt.Fdt100
{
    /// <summary>The DTMs call the frame's event and audit trail notifications on it directly.</summary>
    public interface IFdtContainer : IDtmEvents, IDtmAuditTrailEvents
    {
        string GetXmlSchemaPath();
        bool LockDataSet(string systemTag);
        void OnScanResponse(string invokeId, string response);
        bool SaveRequest(string systemTag);
        bool UnlockDataSet(string systemTag);
    }
}
