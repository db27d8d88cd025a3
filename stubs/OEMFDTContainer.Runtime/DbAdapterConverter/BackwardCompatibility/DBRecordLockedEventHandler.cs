// Stand-in for OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility.DBRecordLockedEventHandler of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility
{
    /// <summary>Raised when a record of an FDT 1.2 project database was locked or unlocked.</summary>
    public delegate void DBRecordLockedEventHandler(IDBRecord record, UserInformation user);
}
