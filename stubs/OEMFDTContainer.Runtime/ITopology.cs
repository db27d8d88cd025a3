// Stand-in for OEMFDTContainer.Runtime.ITopology of the outside OEM FDT container runtime.
using Fdt.Frame.ImportExport;
namespace OEMFDTContainer.Runtime
{
    /// <summary>The topology of a project: DTM nodes below communication channels of their parents.</summary>
    public interface ITopology
    {
        ITopologyNodeCollection AllNodes { get; }

        ITopologyNodeCollection RootNodes { get; }

        TopologyEvents Events { get; }

        IDTMTopologyNode AddDTM(string dtmId, string parentNodeId, string parentChannelId, bool validateAdd);

        IDTMTopologyNode AddDTM(string dtmId, string parentNodeId, string parentChannelId, DTMAddActionEnum addAction);

        void MoveDTM(string dtmId, string sourceParentNodeId, string destinationParentNodeId, string destinationParentChannelId, bool validate);

        void RemoveDTM(string dtmId, string parentNodeId, bool validateRemove);

        ICommChannelNode RegisterCommChannel(string channelId);

        void UnregisterCommChannel(string channelId);

        bool ValidateAddDTM(string dtmId, string parentNodeId, string parentChannelId);

        bool ValidateFitDTM(TypeInfoProvider dtmDeviceTypeInfo, string parentNodeId);

        bool ValidateRemoveDTM(string dtmId, string parentNodeId);

        void ReplaceDtm(string dtmNodeId, TypeInfoProvider newType);

        bool ValidateReplaceDtm(string dtmNodeId, TypeInfoProvider newType);

        void Import(ITopologyImportProgress callback, TopologyImportExport importData, string parentNodeId, string parentChannelId, bool topologyInfoOnly);

        void Import(ITopologyImportProgress callback, TopologyImportExport importData, string parentNodeId, string parentChannelId, bool topologyInfoOnly, ImportBehavior behavior);

        void Export(ITopologyExportProgress callback, string startNodeId, bool topologyInfoOnly);

        void Export(ITopologyExportProgress callback, string startNodeId, bool topologyInfoOnly, ExportBehavior behavior);
    }
}
