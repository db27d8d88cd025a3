/*
 * Builds the workspace for a standalone export run and exposes its services as public fields. The
 * constructor prepares the workspace, logs in as the current Windows account, starts the
 * workspace, and then resolves services from its container. Program uses the topology service to
 * start an export. TopologyExportAllProgress sets isDone once the exported data has been handled.
 */
using System;
using GaltaVia.FrameShellApplication;
using GaltaVia.FrameInterface;
using GaltaVia.FrameUtil;

namespace FrameExportImport
{
    public class ExportImportTool
    {
        #region Members
        public IExceptionManager m_exceptionManager;
        public IProgressForm m_progressForm;
        public IContainerService m_containerService;
        public IAuditTrailService m_auditTrailService;
        public INetworkViewControl m_networkControl;
        public IFDTService m_fdtService;
        public ISettingService m_settingService;
        public IValveDataService m_valveDataService;
        public ISequencerTaskService m_sequencerTaskService;
        public IResourceService m_resourceService;
        public IProjectService m_projectService;
        public ITopologyService m_topologyService;
        public ISecurityService m_securityService;
        public NetworkNodeData m_selectedNetworkData;
        public string xmlData;
        public string m_exportFileName;
        /// <summary>
        /// Set by TopologyExportAllProgress.ExportEnd, whether saving succeeded or failed, just
        /// before it ends the process.
        /// </summary>
        public bool isDone = false;
        #endregion Members

        #region Methods

        #region Public Methods
        public ExportImportTool()
        {

            // WorkSpace Setup
            WorkSpace.GetInstance().PreStartUp();
            m_containerService = WorkSpace.GetInstance().Container;

            m_securityService = m_containerService.Resolve<ISecurityService>();
            m_securityService.Login(Environment.MachineName + "\\" + Environment.UserName, "", "Login as Current Windows User ", "");

            WorkSpace.GetInstance().StartUp();

            m_exceptionManager = m_containerService.Resolve<IExceptionManager>();
            m_auditTrailService = m_containerService.Resolve<IAuditTrailService>();
            m_networkControl = m_containerService.Resolve<INetworkViewControl>();
            m_fdtService = m_containerService.Resolve<IFDTService>();
            m_settingService = m_containerService.Resolve<ISettingService>();
            m_valveDataService = m_containerService.Resolve<IValveDataService>();
            m_resourceService = m_containerService.Resolve<IResourceService>();
            m_sequencerTaskService = m_containerService.Resolve<ISequencerTaskService>();

            // The topology and project services are reached through the FDT service's project
            // service, so m_fdtService must be resolved first.
            m_topologyService = m_fdtService.ProjectService.TopologyService;            
            m_projectService = m_fdtService.ProjectService;
        }
        #endregion Public Methods

        #endregion Methods
    }
}
