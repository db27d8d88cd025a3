/*
 * Declares the contract for a project-file data layer: create or open the file, open and close a
 * connection, and create, load, save or delete projects by ProjectIdentity. It also defines a
 * delegate that returns raw bytes, a callback taking a ProjectRecord2, and a three-value
 * file-state enum.
 */
using System.Collections.Generic;
using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Callbacks;

namespace SydaRio.FdtContainer.DbAdapter
{
    public delegate byte[] DtmInstanceDataReader();

    public delegate void ProjectRecord2Disposing(ProjectRecord2 record);

    public enum ProjectFileState { Valid, ReadOnly, Invalid }

    public interface IDataManager : System.IDisposable
    {
        DataAccessModeEnum AccessMode { get; }
        string ProjectFileName { get; }
        IEnumerable<ProjectIdentity> Projects { get; }
        void CreateNewProjectFile();
        bool OpenConnection();
        void CloseConnection();
        void CreateProject(ProjectIdentity projectIdentity);
        void LoadProject(IProjectRecord2 projectRecord2, bool loadForSaveAs);
        void LoadAllProjectData(IProjectRecord2 projectRecord2);
        void SaveProject(IProjectRecord2 projectRecord2, bool saveAs);
        void DeleteProject(ProjectIdentity projectIdentity);
    }
}
