// Stand-in for GaltaVia.FrameShellApplication.ProjectXmlDataService of the frame shell.
using GaltaVia.FrameInterface;
namespace GaltaVia.FrameShellApplication
{
    /// <summary>The project's stored topology XML waiting to be restored; nothing in the tree stores one,
    /// so there is none.</summary>
    public class ProjectXmlDataService : IProjectXmlDataService
    {
        public ProjectXmlData GetProjectXmlRestore()
        {
            return null;
        }

        public void SetProjectXmlRestored()
        {
        }
    }
}
