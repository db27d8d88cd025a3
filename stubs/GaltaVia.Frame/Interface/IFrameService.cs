// Stand-in for GaltaVia.FrameInterface.IFrameService of the frame shell.
using OEMFDTContainer.Runtime;
namespace GaltaVia.FrameInterface
{
    /// <summary>The runtime frame as the FDT add-in keeps it.</summary>
    public interface IFrameService
    {
        IRuntimeFrame Frame { get; }

        IDTMCatalog GetDTMCatalog();

        void CreateProject(IProjectService projectService, string projectName);

        bool ConvertFcc2toFcc3Project(IProjectService projectService, string projectName);

        void CleanUpProject(IProjectService projectService);

        void DisposeRequest(bool forced);
    }
}
