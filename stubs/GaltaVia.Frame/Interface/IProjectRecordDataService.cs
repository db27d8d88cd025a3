// Stand-in for GaltaVia.FrameInterface.IProjectRecordDataService of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>The stored FDT 1.2 project records.</summary>
    public interface IProjectRecordDataService
    {
        ProjectRecordData GetProjectRecordByName(string projectName);

        void SaveProjectRecord(ProjectRecordData data);

        void DeleteProjectRecordByID(string projectId);
    }
}
