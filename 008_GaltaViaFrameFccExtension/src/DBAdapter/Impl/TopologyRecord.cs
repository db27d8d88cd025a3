/*
 * Exposes one stored topology row as a record whose node id is the row name. Custom attributes
 * pass through unchanged, and engineering bytes are kept in the row as a string via the FrameUtil
 * conversions. Each save updates the cached row before writing the whole row through the service,
 * so later loads return the cached values.
 */
using OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility;
using GaltaVia.FrameInterface;
using GaltaVia.FrameUtil;

namespace GaltaVia.FrameFccExtension.DBAdapter.Impl
{
    internal class TopologyRecord : DBRecord, ITopologyRecord
    {
        private ITopologyRecordDataService m_topologyRecordDataService;
        private TopologyRecordData m_topologyRecordData;

        public TopologyRecord(ITopologyRecordDataService topologyRecordDataService, TopologyRecordData data)
        {
            m_topologyRecordDataService = topologyRecordDataService;
            m_topologyRecordData = data;
        }

        #region ITopologyRecord Members

        public string NodeID
        {
            // TopologyTable compares against this value for lookup by node id and for removal.
            get { return m_topologyRecordData.RowName; }
        }

        public string LoadCustomAttributes(string nodeId)
        {
            return m_topologyRecordData.BinaryCustomAttributes;
        }

        public byte[] LoadEngineeringData(string nodeId)
        {
            return m_topologyRecordData.BinaryEngineeringData.ConvertStringToByteArray();
        }

        public void SaveCustomAttributes(string nodeId, string customAttributesData)
        {
            m_topologyRecordData.BinaryCustomAttributes = customAttributesData;
            m_topologyRecordDataService.SaveTopologyRecord(m_topologyRecordData);
        }

        public void SaveEngineeringData(string nodeId, byte[] engineeringData)
        {
            m_topologyRecordData.BinaryEngineeringData = engineeringData.ConvertByteArrayToString();
            m_topologyRecordDataService.SaveTopologyRecord(m_topologyRecordData);
        }

        #endregion

        #region IDBRecord Members

        /// <summary>
        /// Returns the base class's event object, the one DBRecord raises lock, unlock and change
        /// notifications on.
        /// </summary>
        public DBRecordEvents Events
        {
            get { return base.Events; }
        }

        #endregion
    }
}
