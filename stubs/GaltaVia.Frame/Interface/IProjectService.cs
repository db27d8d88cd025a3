// Stand-in for GaltaVia.FrameInterface.IProjectService of the frame shell.
using OEMFDTContainer.Runtime;
namespace GaltaVia.FrameInterface
{
    /// <summary>The open project of the shell.</summary>
    public interface IProjectService
    {
        bool IsEmpty { get; }

        string ProjectName { get; }

        FrameProjectEvents Events { get; }

        IDTMListService DTMListService { get; }

        ITopologyService TopologyService { get; }

        bool DisposeRequest(bool forced);
    }
}
