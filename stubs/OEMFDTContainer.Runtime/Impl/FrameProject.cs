// Stand-in for the OEM FDT container runtime's implementation of IFrameProject: a project with its
// DTM list and topology, written into the IProjectRecord2 of the environment's database whenever
// they change, and read back from it when the project is opened.
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Fdt.Dtm;
using OEMFDTContainer.Runtime.Callbacks;

namespace OEMFDTContainer.Runtime.Impl
{
    internal class FrameProject : IFrameProject
    {
        private readonly IDBAdapter2 _database;
        private readonly IProjectRecord2 _record;
        private readonly DTMList _dtmList = new DTMList();
        private readonly Topology _topology;
        private readonly CustomAttributes _customAttributes = new CustomAttributes();
        private readonly FrameProjectEvents _events = new FrameProjectEvents();
        private bool _loading;
        private bool _disposed;

        public FrameProject(IDBAdapter2 database, IProjectRecord2 record, UserInformation userInfo, DataAccessModeEnum dataAccessMode, Lazy<IDTMCatalog> catalog)
        {
            _database = database;
            _record = record;
            UserInfo = userInfo;
            DataAccessMode = dataAccessMode;
            _dtmList.UserInfo = userInfo;
            _dtmList.Catalog = catalog;
            _topology = new Topology(_dtmList, () => ProjectName);
            _customAttributes.Changed = WriteRecord;
            _dtmList.Events.DTMChanged += (sender, dtmId) => WriteRecord();
            _topology.Events.NodeAdded += (sender, nodeId, parentNodeId) => WriteRecord();
            _topology.Events.NodeMoved += (sender, nodeId, fromNode, fromChannel, toNode, toChannel) => WriteRecord();
            _topology.Events.NodeRemoved += (sender, nodeId, parentNodeId) => WriteRecord();
        }

        public string ProjectID
        {
            get { return _record.ProjectID; }
        }

        public string ProjectName
        {
            get { return _record.ProjectName; }
        }

        public UserInformation UserInfo { get; private set; }

        public DataAccessModeEnum DataAccessMode { get; private set; }

        public IDTMList DTMs
        {
            get { return _dtmList; }
        }

        public ITopology Topology
        {
            get { return _topology; }
        }

        public ICustomAttributes CustomAttributes
        {
            get { return _customAttributes; }
        }

        public FrameProjectEvents Events
        {
            get { return _events; }
        }

        public void Save()
        {
            WriteRecord();
            _database.SaveProjectRecord(_record);
        }

        public void DisposeRequest(bool forced)
        {
            if (_disposed)
            {
                return;
            }
            _events.OnProgress(this, new ProgressEventArgs(ProgressEventArgs.ProgressType.Phase, "Closing the DTMs", 0));
            _dtmList.DisposeAllDTMs(forced);
            _disposed = true;
            _database.CloseProjectRecord(_record);
            _events.OnProgress(this, new ProgressEventArgs(ProgressEventArgs.ProgressType.Phase, "Project closed", 100));
        }

        /// <summary>
        /// Reads the DTMs, their custom attributes and the topology links from the record.
        /// </summary>
        internal void Load()
        {
            _loading = true;
            try
            {
                _customAttributes.LoadXml(_record.LoadCustomAttributes());
                foreach (IDTMRecord2 dtmRecord in _record.DTMTable)
                {
                    XElement dtm = XElement.Parse(Encoding.UTF8.GetString(dtmRecord.LoadEngineeringData()));
                    TypeInfoProvider typeInfo = dtm.Attribute("deviceModel") == null
                        ? (TypeInfoProvider)new Fdt12xTypeInfoProvider { DtmProgId = (string)dtm.Attribute("progId"), XmlDeviceTypeInfo = (string)dtm.Element("DeviceType") }
                        : new Fdt2TypeInfoProvider { DeviceModel = (string)dtm.Attribute("deviceModel"), DeviceTypeId = (Guid)dtm.Attribute("deviceTypeId"), DtmRootPath = (string)dtm.Attribute("rootPath") };
                    typeInfo.Name = (string)dtm.Attribute("name");
                    typeInfo.DTMType = (DtmCategory)Enum.Parse(typeof(DtmCategory), (string)dtm.Attribute("category"));
                    DTMListItem item = _dtmList.Add(dtmRecord.DTMID, (string)dtm.Attribute("tag"), typeInfo);
                    item.Dataset = (string)dtm.Element("Dataset");
                    item.Attributes.LoadXml(dtmRecord.LoadCustomAttributes());
                }
                foreach (ITopologyRecord2 nodeRecord in _record.TopologyTable)
                {
                    XElement node = XElement.Parse(Encoding.UTF8.GetString(nodeRecord.LoadEngineeringData()));
                    _topology.Restore(DtmId(nodeRecord.NodeID), null, null);
                    foreach (XElement link in node.Elements("Parent"))
                    {
                        _topology.Restore(DtmId(nodeRecord.NodeID), DtmId((string)link.Attribute("id")), (string)link.Attribute("channel"));
                    }
                }
            }
            finally
            {
                _loading = false;
            }
        }

        /// <summary>
        /// The database may give ids in another case than the DTM list; the list's spelling is used.
        /// </summary>
        private string DtmId(string nodeId)
        {
            DTMListItem item = _dtmList.Find(nodeId);
            return item == null ? nodeId : item.DTMID;
        }

        /// <summary>
        /// Brings the record up to the project's state: DTM data and custom attributes, and one
        /// topology record per node with the node's parent links.
        /// </summary>
        private void WriteRecord()
        {
            if (_loading || _disposed)
            {
                return;
            }
            _record.SaveCustomAttributes(_customAttributes.ToXml());
            foreach (IDTMRecord2 dtmRecord in _record.DTMTable.ToList())
            {
                if (_dtmList.Find(dtmRecord.DTMID) == null)
                {
                    _record.DTMTable.Remove(dtmRecord.DTMID);
                }
            }
            foreach (DTMListItem item in _dtmList.Items)
            {
                IDTMRecord2 dtmRecord = _record.DTMTable.FirstOrDefault(r => string.Equals(r.DTMID, item.DTMID, StringComparison.OrdinalIgnoreCase)) ?? _record.DTMTable.Add(item.DTMID);
                var typeInfo = item.DTMTypeInfo as Fdt12xTypeInfoProvider;
                var fdt2TypeInfo = item.DTMTypeInfo as Fdt2TypeInfoProvider;
                var dtm = new XElement("DTM",
                    new XAttribute("tag", item.TAG ?? string.Empty),
                    new XAttribute("name", item.DTMTypeInfo.Name ?? string.Empty),
                    new XAttribute("category", item.DTMTypeInfo.DTMType),
                    new XAttribute("progId", typeInfo == null ? string.Empty : typeInfo.DtmProgId ?? string.Empty),
                    fdt2TypeInfo == null ? null : new[] { new XAttribute("deviceModel", fdt2TypeInfo.DeviceModel ?? string.Empty), new XAttribute("deviceTypeId", fdt2TypeInfo.DeviceTypeId), new XAttribute("rootPath", fdt2TypeInfo.DtmRootPath ?? string.Empty) },
                    new XElement("DeviceType", typeInfo == null ? null : typeInfo.XmlDeviceTypeInfo),
                    item.Dataset == null ? null : new XElement("Dataset", item.Dataset));
                dtmRecord.SaveEngineeringData(Encoding.UTF8.GetBytes(dtm.ToString(SaveOptions.DisableFormatting)));
                dtmRecord.SaveCustomAttributes(item.Attributes.ToXml());
            }
            foreach (ITopologyRecord2 nodeRecord in _record.TopologyTable.ToList())
            {
                if (_topology.Find(nodeRecord.NodeID) == null)
                {
                    _record.TopologyTable.Remove(nodeRecord.NodeID);
                }
            }
            foreach (TopologyNode node in _topology.Nodes)
            {
                ITopologyRecord2 nodeRecord = _record.TopologyTable.FirstOrDefault(r => string.Equals(r.NodeID, node.NodeID, StringComparison.OrdinalIgnoreCase)) ?? _record.TopologyTable.Add(node.NodeID);
                var links = new XElement("Node", node.Parents.Select(p => new XElement("Parent", new XAttribute("id", p.Key.NodeID), p.Value == null ? null : new XAttribute("channel", p.Value))));
                nodeRecord.SaveEngineeringData(Encoding.UTF8.GetBytes(links.ToString(SaveOptions.DisableFormatting)));
            }
        }
    }
}
