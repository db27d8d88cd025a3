// Stand-in for OEMFDTContainer.Runtime.ITopologyExportProgress of the outside OEM FDT container runtime.
using Fdt.Frame.ImportExport;
using OEMFDTContainer.Runtime.Exceptions;
namespace OEMFDTContainer.Runtime
{
    /// <summary>Receives the progress of a topology export and, at its end, the exported data.</summary>
    public interface ITopologyExportProgress
    {
        bool ExportStart(int numberOfNodesToExport);

        void ExportEnd(TopologyImportExport exportData);

        bool ExportedNode(ITopologyNode topologyNode, IDTMListItem dtmListItem, DtmNode dtmExportData);

        bool ExportNodeError(ITopologyNode topologyNode, IDTMListItem dtmListItem, RuntimeFrameException occurredException);
    }
}
