using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Callbacks;

namespace SydaRio.FdtContainer.DbAdapter
{
    /// <summary>
    /// One project opened from the project database. Its payloads are kept in memory until the
    /// adapter saves the project; a save writes them only when they changed.
    /// </summary>
    public class ProjectRecord2 : EngineeringDataRecord, IProjectRecord2
    {
        private readonly ProjectRecord2Disposing _disposing;
        private readonly DTMTable2 _dtmTable;
        private readonly TopologyTable2 _topologyTable;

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

        public void Dispose()
        {
            if (_disposing != null)
            {
                _disposing(this);
            }
        }

        /// <summary>
        /// Marks the project, its DTMs and its topology nodes as saved.
        /// </summary>
        internal override void InternalClearDirty()
        {
            base.InternalClearDirty();
            _dtmTable.InternalClearDirty();
            _topologyTable.InternalClearDirty();
        }
    }
}
