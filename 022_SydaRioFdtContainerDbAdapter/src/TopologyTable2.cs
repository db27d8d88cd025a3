/*
 * Holds a project's topology records in insertion order and finds them by index or by node id. Add
 * refuses an id that is already present and Remove refuses one that is absent, each with the
 * adapter's own exception. Both rely on the same linear, case-ignoring Find. InternalClearDirty
 * resets every record in turn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using OEMFDTContainer.Runtime.Callbacks;
using SydaRio.FdtContainer.DbAdapter.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter
{
    /// <summary>
    /// The topology nodes of one project. Node ids are compared without regard to case, because the
    /// database and the table keep them in different case.
    /// </summary>
    public class TopologyTable2 : ITopologyTable2
    {
        private readonly List<TopologyRecord2> _records = new List<TopologyRecord2>();

        public ITopologyRecord2 this[int index]
        {
            get
            {
                if (index < 0 || index >= _records.Count)
                {
                    // This is the adapter's exception type, not System.IndexOutOfRangeException;
                    // the namespace prefix decides between the two because both namespaces are
                    // imported.
                    throw new Exceptions.IndexOutOfRangeException(DbAdapterResource.IndexOutOfRange);
                }
                return _records[index];
            }
        }

        public ITopologyRecord2 this[string nodeId]
        {
            get
            {
                TopologyRecord2 record = Find(nodeId);
                if (record == null)
                {
                    // A missing id throws here instead of returning null; inside the assembly,
                    // DoesNodeIdExist tests for an id without throwing.
                    throw new Exceptions.KeyNotFoundException(DbAdapterResource.RecordNotFound);
                }
                return record;
            }
        }

        public ITopologyRecord2 Add(string nodeId)
        {
            // Because the check ignores case, "Node_A" and "NODE_A" cannot both be added.
            if (DoesNodeIdExist(nodeId))
            {
                throw new AddTopologyRecordException(DbAdapterResource.RecordAlreadyExists);
            }
            var record = new TopologyRecord2(nodeId);
            _records.Add(record);
            return record;
        }

        public void Remove(string nodeId)
        {
            TopologyRecord2 record = Find(nodeId);
            if (record == null)
            {
                throw new RemoveTopologyRecordException(DbAdapterResource.RecordNotFound);
            }
            // Removes the record that Find matched, so Remove("node_a") also removes a record
            // stored as "NODE_A".
            _records.Remove(record);
        }

        public IEnumerator<ITopologyRecord2> GetEnumerator()
        {
            return _records.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal bool DoesNodeIdExist(string nodeId)
        {
            return Find(nodeId) != null;
        }

        internal void InternalClearDirty()
        {
            _records.ForEach(r => r.InternalClearDirty());
        }

        private TopologyRecord2 Find(string nodeId)
        {
            // A linear scan that returns the first match or null, so lookups cost time in
            // proportion to the number of records.
            return _records.Find(r => string.Equals(r.NodeID, nodeId, StringComparison.OrdinalIgnoreCase));
        }
    }
}
