// Stand-in for GaltaVia.FrameInterface.ProjectRecordData of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>One stored FDT 1.2 project record.</summary>
    public class ProjectRecordData
    {
        public string ProjectID { get; set; }

        public string ProjectName { get; set; }

        public string BinaryEngineeringData { get; set; }

        public string BinaryCustomAttributes { get; set; }
    }
}
