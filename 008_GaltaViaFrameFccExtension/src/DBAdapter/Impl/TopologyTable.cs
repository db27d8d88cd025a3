/*
 * Holds a project's topology records in memory, built from the rows the adapter loaded, and
 * mirrors changes to the store through the topology service. Add asks the service to create a row
 * for the node and project before listing the new record, and Remove deletes the row before
 * dropping the record. Lookups by position or node id read only the in-memory list and return null
 * when nothing matches.
 */
using System.Collections.Generic;
using OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility;
using GaltaVia.FrameInterface;

namespace GaltaVia.FrameFccExtension.DBAdapter.Impl
{
    internal class TopologyTable : ITopologyTable
    {
        private ITopologyRecordDataService m_topologyRecordDataService;
        private IList<ITopologyRecord> m_topologyRecordTable;
        private string m_projectName;

        public TopologyTable(ITopologyRecordDataService topologyRecordDataService, string projectName,
            TopologyRecordData[] topologyRecordDatas)
        {
            m_topologyRecordDataService = topologyRecordDataService;
            m_projectName = projectName;
            m_topologyRecordTable = new List<ITopologyRecord>();
            if (topologyRecordDatas != null)
            {
                foreach (TopologyRecordData data in topologyRecordDatas)
                {
                    m_topologyRecordTable.Add(new Impl.TopologyRecord(m_topologyRecordDataService, data));
                }
            }
        }

        #region ITopologyTable Members

        public ITopologyRecord this[int index]
        {
            get
            {
                // Out-of-range positions give null rather than an exception; with two records,
                // only 0 and 1 return a record.
                if (index < 0 || index > m_topologyRecordTable.Count - 1)
                {
                    return null;
                }
                return m_topologyRecordTable[index];
            }
        }

        public ITopologyRecord this[string nodeId]
        {
            get
            {
                // Node ids are compared ordinally; if two records share an id, the earlier one is
                // returned.
                foreach (ITopologyRecord topologyRecord in m_topologyRecordTable)
                {
                    if (topologyRecord.NodeID == nodeId)
                    {
                        return topologyRecord;
                    }
                }
                return null;
            }
        }

        public ITopologyRecord Add(string nodeId)
        {
            TopologyRecordData topologyRecordData = m_topologyRecordDataService.CreateNewTopologyRecord(nodeId, m_projectName);
            // When the service creates no row, nothing is added and null is returned.
            if (topologyRecordData == null)
            {
                return null;
            }
            TopologyRecord topologyRecord = new Impl.TopologyRecord(m_topologyRecordDataService, topologyRecordData);
            m_topologyRecordTable.Add(topologyRecord);
            return topologyRecord;
        }

        public int Count()
        {
            return m_topologyRecordTable.Count;
        }

        public void Remove(string nodeId)
        {
            foreach (ITopologyRecord topologyRecord in m_topologyRecordTable)
            {
                if (topologyRecord.NodeID == nodeId)
                {
                    // The store row is deleted first. Returning at once after removing from the
                    // list stops the foreach before it touches the changed list, and an id not in
                    // the list leaves the store untouched.
                    m_topologyRecordDataService.DeleteTopologyRecord(nodeId);
                    m_topologyRecordTable.Remove(topologyRecord);
                    return;
                }
            }
        }

        #endregion
    }
}
