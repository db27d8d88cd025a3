using OEMFDTContainer.Runtime.Callbacks;

namespace SydaRio.FdtContainer.DbAdapter
{
    /// <summary>
    /// The stored data of one topology node.
    /// </summary>
    public class TopologyRecord2 : EngineeringDataRecord, ITopologyRecord2
    {
        internal TopologyRecord2(string nodeId)
        {
            NodeID = nodeId;
        }

        public string NodeID { get; private set; }
    }
}
