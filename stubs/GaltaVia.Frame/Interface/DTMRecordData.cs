// Stand-in for GaltaVia.FrameInterface.DTMRecordData of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>One stored FDT 1.2 DTM record.</summary>
    public class DTMRecordData
    {
        public string RowName { get; set; }

        public string ProjectName { get; set; }

        public string BinaryDTM { get; set; }

        public string BinaryEngineeringData { get; set; }

        public string BinaryCustomAttributes { get; set; }
    }
}
