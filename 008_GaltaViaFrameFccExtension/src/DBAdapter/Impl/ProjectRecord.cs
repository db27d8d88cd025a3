/*
 * Represents one loaded project by keeping the project row together with the DTM and topology
 * tables the adapter built for it. Custom attributes are stored exactly as given, without the
 * duplicate cleaning DTMRecord applies. Engineering data is kept in the row as a string converted
 * through the FrameUtil extension methods. Each save updates the cached row and then writes the
 * whole row through the service.
 */
using OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility;
using GaltaVia.FrameInterface;
using OEMFDTContainer.Runtime;
using GaltaVia.FrameUtil;

namespace GaltaVia.FrameFccExtension.DBAdapter.Impl
{
    internal class ProjectRecord : DBRecord, IProjectBackUp, IProjectRecord
    {
        IProjectRecordDataService m_projectRecordDataService;
        ProjectRecordData m_projectRecordData;
        IDTMTable m_dtmTable;
        ITopologyTable m_topologyTable;

				public ProjectRecord(IProjectRecordDataService projectRecordDataService, 
			ProjectRecordData data, IDTMTable dtmTable, ITopologyTable topologyTable)
        {
            m_projectRecordDataService = projectRecordDataService;
            m_projectRecordData = data;
            m_dtmTable = dtmTable;
            m_topologyTable = topologyTable;
        }

        #region IProjectRecord Members

        public byte[] BackUp
        {
            get { return null; }
        }

        public IDTMTable DTMTable
        {
            get { return m_dtmTable; }
        }

        /// <summary>
        /// Id and name come from the cached row object rather than a fresh read from the store.
        /// </summary>
        public string ProjectID
        {
            get { return m_projectRecordData.ProjectID; }
        }

        public string ProjectName
        {
            get { return m_projectRecordData.ProjectName; }
        }

        public ITopologyTable TopologyTable
        {
            get { return m_topologyTable; }
        }

        /// <summary>
        /// Deletes by the id passed in, which need not equal this record's ProjectID. The cached
        /// row and both tables are left as they were.
        /// </summary>
        public void DeleteProjectRecord(string projectId)
        {
            m_projectRecordDataService.DeleteProjectRecordByID(projectId);
        }

        public string LoadCustomAttributes(string projectId)
        {
            return m_projectRecordData.BinaryCustomAttributes;
        }

        public byte[] LoadEngineeringData(string projectId)
        {
            return m_projectRecordData.BinaryEngineeringData.ConvertStringToByteArray();
        }

        public void SaveCustomAttributes(string projectId, string xmlCustomAttributes)
        {
            m_projectRecordData.BinaryCustomAttributes = xmlCustomAttributes;
            m_projectRecordDataService.SaveProjectRecord(m_projectRecordData);
        }

        public void SaveEngineeringData(string projectId, byte[] projectData)
        {
            m_projectRecordData.BinaryEngineeringData = projectData.ConvertByteArrayToString();
            m_projectRecordDataService.SaveProjectRecord(m_projectRecordData);
        }

        #endregion

        #region IDBRecord Members

        public DBRecordEvents Events
        {
            get { return base.Events; }
        }

        #endregion
    }
}
