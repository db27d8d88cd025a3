/*
 * Builds project records for the container's database adapter from three record-data services
 * resolved out of the container. Initialize must run first, because it fills the service fields
 * that every later lookup uses. GetProjectRecord(string) loads the project row, its DTM rows and
 * its topology rows. It then wraps them in a ProjectRecord whose DTM and topology tables share the
 * same service instances, so saves, adds and deletes made through those objects go back to the
 * same stores.
 */
using OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility;
using GaltaVia.FrameInterface;
using OEMFDTContainer.Runtime;
using GaltaVia.FrameUtil;

namespace GaltaVia.FrameFccExtension.DBAdapter
{
    public class FrameDBAdapterImpl : IDBAdapter
    {
        /// <summary>
        /// Services are resolved once here; calling GetProjectRecord before this leaves the fields
        /// null, and the first service call throws NullReferenceException.
        /// </summary>
        public void Initialize(IContainerService containerService)
        {
            m_projectRecordDataService = containerService.Resolve<IProjectRecordDataService>();
            m_topologyRecordDataService = containerService.Resolve<ITopologyRecordDataService>();
            m_dtmRecordDataService = containerService.Resolve<IDTMRecordDataService>();
        }

        #region IDBAdapter Members

        public IDTMCatalogRecord GetDTMCatalogRecord()
        {
            return null;
        }

        public IProjectRecord CreateNewProjectRecord(string projectName, UserInformation userInformation)
        {
            return null;
        }

        public IProjectRecord GetProjectRecord(string projectName, UserInformation userInformation,
            DataAccessModeEnum dataAccessMode, out UserInformation[] competitiveUser)
        {
            competitiveUser = new UserInformation[0];
            return null;
        }

        public IProjectRecord GetProjectRecord(string projectName)
        {
            // Any of the three loads returning null ends the lookup with null, so a null result
            // covers both a missing project row and a missing table. An empty array is not null
            // and still yields a record with an empty table.
            ProjectRecordData projectRecordData = m_projectRecordDataService.GetProjectRecordByName(projectName);
            if (projectRecordData == null)
            {
                return null;
            }
            DTMRecordData[] dtmRecordDatas = m_dtmRecordDataService.LoadDTMTable(projectName);
            if (dtmRecordDatas == null)
            {
                return null;
            }
            TopologyRecordData[] topologyRecordDatas = m_topologyRecordDataService.LoadTopologyTable(projectName);
            if (topologyRecordDatas == null)
            {
                return null;
            }
            return new Impl.ProjectRecord(m_projectRecordDataService, projectRecordData,
                new Impl.DTMTable(m_dtmRecordDataService, projectName, dtmRecordDatas),
                new Impl.TopologyTable(m_topologyRecordDataService, projectName, topologyRecordDatas));
        }

        #endregion

        private IProjectRecordDataService m_projectRecordDataService;
        private ITopologyRecordDataService m_topologyRecordDataService;
        private IDTMRecordDataService m_dtmRecordDataService;
    }
}
