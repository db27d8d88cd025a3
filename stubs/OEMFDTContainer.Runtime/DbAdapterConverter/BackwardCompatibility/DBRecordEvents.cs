// Stand-in for OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility.DBRecordEvents of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility
{
    /// <summary>The events of a record of an FDT 1.2 project database.</summary>
    public class DBRecordEvents
    {
        public event DBRecordLockedEventHandler Locked;
        public event DBRecordLockedEventHandler Unlocked;
        public event DBRecordDataChangedEventHandler DataChanged;

        public void OnLocked(IDBRecord record, UserInformation user)
        {
            Locked?.Invoke(record, user);
        }

        public void OnUnlocked(IDBRecord record, UserInformation user)
        {
            Unlocked?.Invoke(record, user);
        }

        public void OnDataChanged(IDBRecord record, UserInformation user, string changedData, string changeInfo)
        {
            DataChanged?.Invoke(record, user, changedData, changeInfo);
        }
    }
}
