// Stand-in for GaltaVia.FrameInterface.IProjectXmlDataService of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>The stored topology XML of the project.</summary>
    public interface IProjectXmlDataService
    {
        ProjectXmlData GetProjectXmlRestore();

        void SetProjectXmlRestored();
    }
}
