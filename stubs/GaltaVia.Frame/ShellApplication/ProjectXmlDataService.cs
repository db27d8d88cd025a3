// Stand-in for GaltaVia.FrameShellApplication.ProjectXmlDataService of the frame shell.
using GaltaVia.FrameInterface;
namespace GaltaVia.FrameShellApplication
{
    /// <summary>The project's stored topology XML and whether it was restored since it was stored.</summary>
    public class ProjectXmlDataService : IProjectXmlDataService
    {
        private ProjectXmlData _data;
        private bool _restored;

        public void SetProjectXml(string fdtXmlData)
        {
            _data = new ProjectXmlData { FdtXmlData = fdtXmlData };
            _restored = false;
        }

        /// <summary>The stored XML while it is not restored yet, else null.</summary>
        public ProjectXmlData GetProjectXmlRestore()
        {
            return _restored ? null : _data;
        }

        public void SetProjectXmlRestored()
        {
            _restored = true;
        }
    }
}
