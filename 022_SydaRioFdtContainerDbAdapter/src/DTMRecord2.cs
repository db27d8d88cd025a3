using OEMFDTContainer.Runtime.Callbacks;

namespace SydaRio.FdtContainer.DbAdapter
{
    /// <summary>
    /// The stored data of one DTM: its engineering data, custom attributes and instance data.
    /// </summary>
    public class DTMRecord2 : IDTMRecord2
    {
        private readonly DTMInstanceData _instanceData;
        private byte[] _engineeringData;
        private string _customAttributes;
        private bool _dirty;

        internal DTMRecord2(string dtmId)
        {
            DTMID = dtmId;
            _instanceData = new DTMInstanceData();
        }

        public string DTMID { get; private set; }

        public IDTMInstanceData InstanceData
        {
            get { return _instanceData; }
        }

        public byte[] LoadEngineeringData()
        {
            return _engineeringData;
        }

        public void SaveEngineeringData(byte[] data)
        {
            _engineeringData = data;
            _dirty = true;
        }

        public string LoadCustomAttributes()
        {
            return _customAttributes;
        }

        public void SaveCustomAttributes(string xmlCustomAttributes)
        {
            _customAttributes = xmlCustomAttributes;
            _dirty = true;
        }

        internal void SetEnigneeringDataOnLoad(byte[] data)
        {
            _engineeringData = data;
        }

        internal void SetCustomAttributesOnLoad(string xmlCustomAttributes)
        {
            _customAttributes = xmlCustomAttributes;
        }

        internal byte[] GetEnigneeringDataForSave()
        {
            return _engineeringData;
        }

        internal string GetCustomAttributesForSave()
        {
            return _customAttributes;
        }

        internal bool IsDirty()
        {
            return _dirty;
        }

        internal void InternalClearDirty()
        {
            _dirty = false;
            _instanceData.InternalClearDirty();
        }
    }
}
