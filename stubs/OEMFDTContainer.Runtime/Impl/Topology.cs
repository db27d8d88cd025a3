// Stand-in for the OEM FDT container runtime's implementation of ITopology: the project's DTMs as
// a tree (a DTM may hang below several parents), kept in memory, with import and export.
using System;
using System.Collections.Generic;
using System.Linq;
using Fdt;
using Fdt.Dtm;
using Fdt.Frame.ImportExport;
using OEMFDTContainer.Runtime.Exceptions;

namespace OEMFDTContainer.Runtime.Impl
{
    internal class Topology : ITopology
    {
        private readonly DTMList _dtmList;
        private readonly Func<string> _projectName;
        private readonly List<TopologyNode> _nodes = new List<TopologyNode>();
        private readonly Dictionary<string, TopologyNode> _channels = new Dictionary<string, TopologyNode>();
        private readonly TopologyEvents _events = new TopologyEvents();

        public Topology(DTMList dtmList, Func<string> projectName)
        {
            _dtmList = dtmList;
            _projectName = projectName;
            _dtmList.IsInTopology = dtmId => Find(dtmId) != null;
        }

        public ITopologyNodeCollection AllNodes
        {
            get { return new TopologyNodeCollection(_nodes); }
        }

        public ITopologyNodeCollection RootNodes
        {
            get { return new TopologyNodeCollection(_nodes.Where(n => n.Parents.Count == 0)); }
        }

        public TopologyEvents Events
        {
            get { return _events; }
        }

        internal IEnumerable<TopologyNode> Nodes
        {
            get { return _nodes; }
        }

        public IDTMTopologyNode AddDTM(string dtmId, string parentNodeId, string parentChannelId, bool validateAdd)
        {
            string reason = CheckAdd(dtmId, parentNodeId);
            if (reason != null)
            {
                throw new TopologyException(reason);
            }
            if (validateAdd && parentNodeId != null && !ValidateFitDTM(_dtmList.Find(dtmId).DTMTypeInfo, parentNodeId))
            {
                throw new TopologyException("The DTM does not fit below '" + parentNodeId + "'.");
            }
            TopologyNode node = Find(dtmId);
            if (node == null)
            {
                node = new TopologyNode(_dtmList.Find(dtmId).DTMID);
                _nodes.Add(node);
            }
            if (parentNodeId != null)
            {
                Link(Find(parentNodeId), parentChannelId, node);
            }
            _events.OnNodeAdded(this, node.NodeID, parentNodeId);
            return node;
        }

        public IDTMTopologyNode AddDTM(string dtmId, string parentNodeId, string parentChannelId, DTMAddActionEnum addAction)
        {
            return AddDTM(dtmId, parentNodeId, parentChannelId, addAction == DTMAddActionEnum.Validate);
        }

        public void MoveDTM(string dtmId, string sourceParentNodeId, string destinationParentNodeId, string destinationParentChannelId, bool validate)
        {
            TopologyNode node = RequireNode(dtmId);
            TopologyNode destination = destinationParentNodeId == null ? null : RequireNode(destinationParentNodeId);
            if (sourceParentNodeId != null && !node.HasParent(sourceParentNodeId))
            {
                throw new TopologyException("'" + sourceParentNodeId + "' is not a parent of '" + dtmId + "'.");
            }
            if (destination != null && node.Contains(destination))
            {
                throw new TopologyException("A DTM cannot be moved below itself.");
            }
            if (validate && destination != null && !ValidateFitDTM(_dtmList.Find(dtmId).DTMTypeInfo, destinationParentNodeId))
            {
                throw new TopologyException("The DTM does not fit below '" + destinationParentNodeId + "'.");
            }
            string sourceChannelId = null;
            if (sourceParentNodeId != null)
            {
                sourceChannelId = node.GetCommChannelID(sourceParentNodeId);
                Unlink(Find(sourceParentNodeId), node);
            }
            if (destination != null)
            {
                Link(destination, destinationParentChannelId, node);
            }
            _events.OnNodeMoved(this, node.NodeID, sourceParentNodeId, sourceChannelId, destinationParentNodeId, destinationParentChannelId);
        }

        /// <summary>
        /// Takes the DTM away from one parent (or, without a parent, from the topology). A node
        /// that is left without parents, or removed as a root, leaves the topology; its children
        /// lose it as their parent.
        /// </summary>
        public void RemoveDTM(string dtmId, string parentNodeId, bool validateRemove)
        {
            if (validateRemove && !ValidateRemoveDTM(dtmId, parentNodeId))
            {
                throw new TopologyException("The DTM '" + dtmId + "' cannot be removed.");
            }
            TopologyNode node = RequireNode(dtmId);
            if (parentNodeId != null)
            {
                if (!node.HasParent(parentNodeId))
                {
                    throw new TopologyException("'" + parentNodeId + "' is not a parent of '" + dtmId + "'.");
                }
                Unlink(Find(parentNodeId), node);
            }
            if (parentNodeId == null || node.Parents.Count == 0)
            {
                foreach (KeyValuePair<TopologyNode, string> parent in node.Parents.ToList())
                {
                    Unlink(parent.Key, node);
                }
                foreach (TopologyNode child in node.Children.ToList())
                {
                    Unlink(node, child);
                }
                _nodes.Remove(node);
            }
            _events.OnNodeRemoved(this, node.NodeID, parentNodeId);
        }

        public ICommChannelNode RegisterCommChannel(string channelId)
        {
            if (_channels.ContainsKey(channelId))
            {
                throw new TopologyException("The communication channel '" + channelId + "' is registered already.");
            }
            var node = new TopologyNode(channelId);
            _channels.Add(channelId, node);
            return node;
        }

        public void UnregisterCommChannel(string channelId)
        {
            if (!_channels.Remove(channelId))
            {
                throw new TopologyException("The communication channel '" + channelId + "' is not registered.");
            }
        }

        public bool ValidateAddDTM(string dtmId, string parentNodeId, string parentChannelId)
        {
            return CheckAdd(dtmId, parentNodeId) == null
                && (parentNodeId == null || ValidateFitDTM(_dtmList.Find(dtmId).DTMTypeInfo, parentNodeId));
        }

        /// <summary>
        /// Only communication and gateway DTMs take DTMs below them.
        /// </summary>
        public bool ValidateFitDTM(TypeInfoProvider dtmDeviceTypeInfo, string parentNodeId)
        {
            DTMListItem parent = _dtmList.Find(parentNodeId);
            if (dtmDeviceTypeInfo == null || parent == null || Find(parentNodeId) == null || parent.DTMTypeInfo == null)
            {
                return false;
            }
            return parent.DTMTypeInfo.DTMType == DtmCategory.Communication || parent.DTMTypeInfo.DTMType == DtmCategory.Gateway;
        }

        public bool ValidateRemoveDTM(string dtmId, string parentNodeId)
        {
            TopologyNode node = Find(dtmId);
            if (node == null || (parentNodeId != null && !node.HasParent(parentNodeId)))
            {
                return false;
            }
            bool leavesTopology = parentNodeId == null || node.Parents.Count == 1;
            return !leavesTopology || node.Children.Count == 0;
        }

        public void ReplaceDtm(string dtmNodeId, TypeInfoProvider newType)
        {
            if (!ValidateReplaceDtm(dtmNodeId, newType))
            {
                throw new TopologyException("The DTM '" + dtmNodeId + "' cannot be replaced by '" + (newType == null ? null : newType.Name) + "'.");
            }
            DTMListItem item = _dtmList.Find(dtmNodeId);
            item.CloseProxy();
            item.DTMTypeInfo = newType;
            item.MarkChanged();
        }

        /// <summary>
        /// A DTM is replaced only by one of the same kind.
        /// </summary>
        public bool ValidateReplaceDtm(string dtmNodeId, TypeInfoProvider newType)
        {
            DTMListItem item = _dtmList.Find(dtmNodeId);
            return newType != null && item != null && Find(dtmNodeId) != null && item.DTMTypeInfo != null && item.DTMTypeInfo.DTMType == newType.DTMType;
        }

        public void Import(ITopologyImportProgress callback, TopologyImportExport importData, string parentNodeId, string parentChannelId, bool topologyInfoOnly)
        {
            Import(callback, importData, parentNodeId, parentChannelId, topologyInfoOnly, new ImportBehavior());
        }

        public void Import(ITopologyImportProgress callback, TopologyImportExport importData, string parentNodeId, string parentChannelId, bool topologyInfoOnly, ImportBehavior behavior)
        {
            if (importData == null)
            {
                throw new ArgumentNullException("importData");
            }
            if (parentNodeId != null)
            {
                RequireNode(parentNodeId);
            }
            List<DtmNode> roots = importData.DtmNodes ?? new FdtList<DtmNode>();
            if (!callback.ImportStart(roots.Sum(CountNodes)))
            {
                return;
            }
            foreach (DtmNode dtmNode in roots)
            {
                if (!ImportNode(callback, dtmNode, parentNodeId, parentChannelId, topologyInfoOnly, behavior != null && behavior.KeepDtmSystemTags))
                {
                    break;
                }
            }
            callback.ImportEnd();
        }

        public void Export(ITopologyExportProgress callback, string startNodeId, bool topologyInfoOnly)
        {
            Export(callback, startNodeId, topologyInfoOnly, new ExportBehavior());
        }

        /// <summary>
        /// Exports the subtree of startNodeId, or the whole topology without one (null or empty).
        /// </summary>
        public void Export(ITopologyExportProgress callback, string startNodeId, bool topologyInfoOnly, ExportBehavior behavior)
        {
            List<TopologyNode> roots = string.IsNullOrEmpty(startNodeId) ? _nodes.Where(n => n.Parents.Count == 0).ToList() : new List<TopologyNode> { RequireNode(startNodeId) };
            if (!callback.ExportStart(roots.Sum(CountNodes)))
            {
                return;
            }
            var exportData = new TopologyImportExport
            {
                SourceInfo = new SourceInfo { Id = _projectName(), Label = _projectName() },
                DtmNodes = new FdtList<DtmNode>()
            };
            bool go = true;
            foreach (TopologyNode root in roots)
            {
                DtmNode dtmNode = ExportNode(callback, root, topologyInfoOnly, ref go);
                if (dtmNode != null)
                {
                    exportData.DtmNodes.Add(dtmNode);
                }
                if (!go)
                {
                    break;
                }
            }
            callback.ExportEnd(exportData);
        }

        internal TopologyNode Find(string nodeId)
        {
            return nodeId == null ? null : _nodes.FirstOrDefault(n => string.Equals(n.NodeID, nodeId, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Restores a stored link without events or checks.</summary>
        internal void Restore(string nodeId, string parentNodeId, string channelId)
        {
            TopologyNode node = Find(nodeId);
            if (node == null)
            {
                node = new TopologyNode(nodeId);
                _nodes.Add(node);
            }
            TopologyNode parent = Find(parentNodeId);
            if (parent == null && parentNodeId != null)
            {
                parent = new TopologyNode(parentNodeId);
                _nodes.Add(parent);
            }
            if (parent != null)
            {
                Link(parent, channelId, node);
            }
        }

        private string CheckAdd(string dtmId, string parentNodeId)
        {
            if (_dtmList.Find(dtmId) == null)
            {
                return "The DTM '" + dtmId + "' is not in the project.";
            }
            TopologyNode node = Find(dtmId);
            if (parentNodeId == null)
            {
                return node == null ? null : "The DTM '" + dtmId + "' is in the topology already.";
            }
            TopologyNode parent = Find(parentNodeId);
            if (parent == null)
            {
                return "The parent '" + parentNodeId + "' is not in the topology.";
            }
            if (node != null && (node.HasParent(parentNodeId) || node.Contains(parent)))
            {
                return "The DTM '" + dtmId + "' cannot be added below '" + parentNodeId + "' again or below itself.";
            }
            return null;
        }

        private TopologyNode RequireNode(string nodeId)
        {
            TopologyNode node = Find(nodeId);
            if (node == null)
            {
                throw new TopologyException("'" + nodeId + "' is not in the topology.");
            }
            return node;
        }

        private static void Link(TopologyNode parent, string channelId, TopologyNode child)
        {
            child.Parents.Add(new KeyValuePair<TopologyNode, string>(parent, channelId));
            parent.Children.Add(child);
        }

        private static void Unlink(TopologyNode parent, TopologyNode child)
        {
            child.Parents.RemoveAll(p => p.Key == parent);
            parent.Children.Remove(child);
        }

        private static int CountNodes(DtmNode node)
        {
            return 1 + (node.ChannelNodes ?? new FdtList<CommunicationChannelNode>())
                .Sum(c => (c.ChildDtmNodes ?? new FdtList<DtmNode>()).Sum(CountNodes));
        }

        private static int CountNodes(TopologyNode node)
        {
            return 1 + node.Children.Sum(CountNodes);
        }

        private bool ImportNode(ITopologyImportProgress callback, DtmNode dtmNode, string parentNodeId, string parentChannelId, bool topologyInfoOnly, bool keepSystemTags)
        {
            DTMListItem item = null;
            ITopologyNode node;
            try
            {
                item = _dtmList.ImportDTM(dtmNode, keepSystemTags);
                if (topologyInfoOnly)
                {
                    item.Dataset = null;
                }
                node = AddDTM(item.DTMID, parentNodeId, parentChannelId, false);
            }
            catch (RuntimeFrameException e)
            {
                if (item != null)
                {
                    _dtmList.RemoveDTM(item.DTMID, true);
                }
                return callback.ImportNodeError(dtmNode, dtmNode.DtmSystemGuiLabel, item == null ? null : item.DTMTypeInfo, e);
            }
            if (!callback.ImportedNode(dtmNode, node, item))
            {
                return false;
            }
            foreach (CommunicationChannelNode channel in dtmNode.ChannelNodes ?? new FdtList<CommunicationChannelNode>())
            {
                foreach (DtmNode child in channel.ChildDtmNodes ?? new FdtList<DtmNode>())
                {
                    if (!ImportNode(callback, child, item.DTMID, channel.Id, topologyInfoOnly, keepSystemTags))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private DtmNode ExportNode(ITopologyExportProgress callback, TopologyNode node, bool topologyInfoOnly, ref bool go)
        {
            DTMListItem item = _dtmList.Find(node.NodeID);
            var typeInfo = item == null ? null : item.DTMTypeInfo as Fdt12xTypeInfoProvider;
            if (item == null || typeInfo == null)
            {
                go = callback.ExportNodeError(node, item, new RuntimeFrameException("The DTM '" + node.NodeID + "' cannot be exported."));
                return null;
            }
            var dtmNode = new Fdt1DtmNode
            {
                DtmSystemGuiLabel = item.TAG,
                DtmSystemTag = new Guid(item.DTMID),
                DtmInfoXml = typeInfo.XmlDeviceTypeInfo,
                Dataset = topologyInfoOnly ? null : item.Dataset
            };
            go = callback.ExportedNode(node, item, dtmNode);
            var channels = new FdtList<CommunicationChannelNode>();
            foreach (TopologyNode child in node.Children)
            {
                if (!go)
                {
                    break;
                }
                string channelId = child.GetCommChannelID(node.NodeID);
                CommunicationChannelNode channel = channels.FirstOrDefault(c => c.Id == channelId);
                if (channel == null)
                {
                    channel = new CommunicationChannelNode { Id = channelId, Label = channelId, Descriptor = channelId, ChildDtmNodes = new FdtList<DtmNode>() };
                    channels.Add(channel);
                }
                DtmNode childNode = ExportNode(callback, child, topologyInfoOnly, ref go);
                if (childNode != null)
                {
                    channel.ChildDtmNodes.Add(childNode);
                }
            }
            dtmNode.ChannelNodes = channels.Count > 0 ? channels : null;
            return dtmNode;
        }
    }
}
