// Stand-in for OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility.DBRecordDataChangedEventHandler of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility
{
    /// <summary>Raised when the data of a record of an FDT 1.2 project database changed.</summary>
    public delegate void DBRecordDataChangedEventHandler(IDBRecord record, UserInformation user, string changedData, string changeInfo);
}
