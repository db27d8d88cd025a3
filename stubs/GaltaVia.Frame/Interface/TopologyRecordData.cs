// Stand-in for GaltaVia.FrameInterface.TopologyRecordData of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>One stored FDT 1.2 topology record.</summary>
    public class TopologyRecordData
    {
        public string RowName { get; set; }

        public string ProjectName { get; set; }

        public string BinaryEngineeringData { get; set; }

        public string BinaryCustomAttributes { get; set; }
    }
}
