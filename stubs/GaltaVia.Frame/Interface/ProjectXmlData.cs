// Stand-in for GaltaVia.FrameInterface.ProjectXmlData of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>The stored topology XML of the project, to restore the topology from.</summary>
    public class ProjectXmlData
    {
        public string FdtXmlData { get; set; }
    }
}
