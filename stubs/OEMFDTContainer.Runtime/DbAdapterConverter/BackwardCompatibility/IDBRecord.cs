// Stand-in for OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility.IDBRecord of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility
{
    /// <summary>A lockable record of an FDT 1.2 project database.</summary>
    public interface IDBRecord
    {
        DBRecordEvents Events { get; }

        bool IsLocked { get; }

        bool Lock(UserInformation userInformation, out UserInformation lockedByUser);

        void Unlock();

        void TriggerDataChangedEvent(string changedData, string changeInfo);
    }
}
