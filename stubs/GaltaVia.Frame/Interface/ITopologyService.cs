// Stand-in for GaltaVia.FrameInterface.ITopologyService of the frame shell.
using Fdt.Frame.ImportExport;
using OEMFDTContainer.Runtime;
namespace GaltaVia.FrameInterface
{
    /// <summary>The topology of the open project.</summary>
    public interface ITopologyService
    {
        ITopologyNodeCollection AllNodes { get; }

        ITopologyNodeCollection RootNodes { get; }

        TopologyEvents Events { get; }

        IDTMTopologyNode AddDTM(IDTMItem dtmItem, string parentNodeId, string parentChanneld, bool validateAdd);

        bool MoveDTM(string dtmId, string sourceParentNodeId, string destinationParentNodeId, string destinationParentChannelId, bool validate);

        bool RemoveDTMFromTopo(IDTMItem dtm, string parentNodeId, bool validateRemove);

        void Import(ITopologyImportProgress callback, TopologyImportExport importData, string parentNodeId, string parentChannelId, bool topologyInfoOnly, ImportBehavior behavior);

        void Export(ITopologyExportProgress callback, string startNodeId, bool topologyInfoOnly);
    }
}
