// Stand-in for OEMFDTContainer.Runtime.DataAccessModeEnum of the outside OEM FDT container runtime:
// how a project or project file is opened (the values are read from configuration as numbers).
namespace OEMFDTContainer.Runtime
{
    public enum DataAccessModeEnum
    {
        Read = 0,
        ReadWrite = 1,
        Mixed = 2,
        ReadOnly = 3
    }
}
