// Stand-in for OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility.IDBAdapter of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility
{
    /// <summary>An FDT 1.2 project database, the source of a conversion to FDT 2.</summary>
    public interface IDBAdapter
    {
        IDTMCatalogRecord GetDTMCatalogRecord();

        IProjectRecord CreateNewProjectRecord(string projectName, UserInformation userInformation);

        IProjectRecord GetProjectRecord(string projectName, UserInformation userInformation, DataAccessModeEnum dataAccessMode, out UserInformation[] competitiveUser);
    }
}
