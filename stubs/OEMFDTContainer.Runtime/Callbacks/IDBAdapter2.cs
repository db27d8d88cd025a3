// Stand-in for OEMFDTContainer.Runtime.Callbacks.IDBAdapter2 of the outside OEM FDT container
// runtime: the FDT 2 project database the environment hands to the runtime.
using System.Collections.Generic;

namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IDBAdapter2
    {
        IEnumerable<ProjectIdentity> Projects { get; }

        IProjectRecord2 CreateProjectRecord(string projectName);

        IProjectRecord2 OpenProjectRecord(string projectName, DataAccessModeEnum dataAccessMode);

        void SaveProjectRecord(IProjectRecord2 projectRecord);

        void CloseProjectRecord(IProjectRecord2 projectRecord);

        void DeleteProjectRecord(string projectName);
    }
}
