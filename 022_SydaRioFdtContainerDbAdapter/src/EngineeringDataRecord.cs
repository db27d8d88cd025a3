namespace SydaRio.FdtContainer.DbAdapter
{
    /// <summary>
    /// The engineering data and custom attributes a project, DTM or topology node record keeps in
    /// memory, and whether the caller changed them since the last save. Data set by a load does not
    /// count as a change.
    /// </summary>
    public abstract class EngineeringDataRecord
    {
        private byte[] _engineeringData;
        private string _customAttributes;
        private bool _dirty;

        internal EngineeringDataRecord()
        {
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

        internal void InternalSetEnigneeringData(byte[] data)
        {
            _engineeringData = data;
        }

        internal void InternalSetCustomAttributes(string xmlCustomAttributes)
        {
            _customAttributes = xmlCustomAttributes;
        }

        internal bool IsDirty()
        {
            return _dirty;
        }

        internal virtual void InternalClearDirty()
        {
            _dirty = false;
        }
    }
}
