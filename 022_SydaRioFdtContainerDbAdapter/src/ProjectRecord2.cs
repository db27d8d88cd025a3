using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Callbacks;

namespace SydaRio.FdtContainer.DbAdapter
{
    /// <summary>
    /// One project opened from the project database. Its payloads are kept in memory until the
    /// adapter saves the project; a save writes them only when they changed.
    /// </summary>
    public class ProjectRecord2 : IProjectRecord2
    {
        private readonly ProjectRecord2Disposing _disposing;
        private readonly DTMTable2 _dtmTable;
        private readonly TopologyTable2 _topologyTable;
        private byte[] _engineeringData;
        private string _customAttributes;
        private bool _dirty;

        internal ProjectRecord2(ProjectIdentity projectIdentity, ProjectRecord2Disposing disposing)
        {
            ProjectID = projectIdentity.Id;
            ProjectName = projectIdentity.Name;
            _disposing = disposing;
            _dtmTable = new DTMTable2();
            _topologyTable = new TopologyTable2();
        }

        public string ProjectID { get; private set; }

        public string ProjectName { get; private set; }

        public IDTMTable2 DTMTable
        {
            get { return _dtmTable; }
        }

        public ITopologyTable2 TopologyTable
        {
            get { return _topologyTable; }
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

        public void Dispose()
        {
            if (_disposing != null)
            {
                _disposing(this);
            }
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

        /// <summary>
        /// Marks the project, its DTMs and its topology nodes as saved.
        /// </summary>
        internal void InternalClearDirty()
        {
            _dirty = false;
            _dtmTable.InternalClearDirty();
            _topologyTable.InternalClearDirty();
        }
    }
}
