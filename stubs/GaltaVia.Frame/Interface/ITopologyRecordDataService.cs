// Stand-in for GaltaVia.FrameInterface.ITopologyRecordDataService of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>The stored FDT 1.2 topology records.</summary>
    public interface ITopologyRecordDataService
    {
        TopologyRecordData[] LoadTopologyTable(string projectName);

        TopologyRecordData CreateNewTopologyRecord(string nodeId, string projectName);

        void SaveTopologyRecord(TopologyRecordData data);

        void DeleteTopologyRecord(string nodeId);
    }
}
