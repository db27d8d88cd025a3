using OEMFDTContainer.Runtime.Callbacks;

namespace SydaRio.FdtContainer.DbAdapter
{
    /// <summary>
    /// The stored data of one topology node.
    /// </summary>
    public class TopologyRecord2 : ITopologyRecord2
    {
        private byte[] _engineeringData;
        private string _customAttributes;
        private bool _dirty;

        internal TopologyRecord2(string nodeId)
        {
            NodeID = nodeId;
        }

        public string NodeID { get; private set; }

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

        internal void InternalClearDirty()
        {
            _dirty = false;
        }
    }
}
