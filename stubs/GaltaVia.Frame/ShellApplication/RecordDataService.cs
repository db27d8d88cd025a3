// Stand-in for GaltaVia.FrameShellApplication.RecordDataService of the frame shell.
using System.Collections.Generic;
using System.Linq;
using GaltaVia.FrameInterface;
namespace GaltaVia.FrameShellApplication
{
    /// <summary>The stored FDT 1.2 project, DTM and topology records, kept in memory.</summary>
    public class RecordDataService : IProjectRecordDataService, IDTMRecordDataService, ITopologyRecordDataService
    {
        private readonly List<ProjectRecordData> _projects = new List<ProjectRecordData>();
        private readonly List<DTMRecordData> _dtms = new List<DTMRecordData>();
        private readonly List<TopologyRecordData> _nodes = new List<TopologyRecordData>();

        public ProjectRecordData GetProjectRecordByName(string projectName)
        {
            return _projects.FirstOrDefault(p => p.ProjectName == projectName);
        }

        public void SaveProjectRecord(ProjectRecordData data)
        {
            if (!_projects.Contains(data))
            {
                _projects.Add(data);
            }
        }

        public void DeleteProjectRecordByID(string projectId)
        {
            _projects.RemoveAll(p => p.ProjectID == projectId);
        }

        public DTMRecordData[] LoadDTMTable(string projectName)
        {
            return _dtms.Where(d => d.ProjectName == projectName).ToArray();
        }

        public DTMRecordData CreateNewDTMRecord(string dtmId, string projectName)
        {
            var data = new DTMRecordData { RowName = dtmId, ProjectName = projectName };
            _dtms.Add(data);
            return data;
        }

        public void SaveDTMRecord(DTMRecordData data)
        {
            if (!_dtms.Contains(data))
            {
                _dtms.Add(data);
            }
        }

        public void DeleteDTMRecord(string dtmId)
        {
            _dtms.RemoveAll(d => d.RowName == dtmId);
        }

        public TopologyRecordData[] LoadTopologyTable(string projectName)
        {
            return _nodes.Where(n => n.ProjectName == projectName).ToArray();
        }

        public TopologyRecordData CreateNewTopologyRecord(string nodeId, string projectName)
        {
            var data = new TopologyRecordData { RowName = nodeId, ProjectName = projectName };
            _nodes.Add(data);
            return data;
        }

        public void SaveTopologyRecord(TopologyRecordData data)
        {
            if (!_nodes.Contains(data))
            {
                _nodes.Add(data);
            }
        }

        public void DeleteTopologyRecord(string nodeId)
        {
            _nodes.RemoveAll(n => n.RowName == nodeId);
        }
    }
}
