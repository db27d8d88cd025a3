/*
 * Wraps whichever runtime project is current and exposes it with its DTM list and topology
 * services. FrameService installs a project through SetProject, which also rebinds the DTM list to
 * that project's DTMs. Most getters return null or empty text while no project is set.
 * DisposeRequest releases the DTM proxies and then the project. RegisterProjectEvent and
 * UnRegisterProjectEvent wire the DTM list and topology events to the handlers below, all of which
 * are empty.
 */
using System;
using GaltaVia.FrameInterface;
using OEMFDTContainer.Runtime;

namespace GaltaVia.FrameFccExtension.Impl
{
    public class ProjectService : IProjectService, IFrameObjectDescriptor
    {
        FDTService m_fdtService;
        DTMListService m_dtmListService;
        ITopologyService m_topologyService;
        IResourceService m_resourceService;
        IExceptionManager m_exceptionManager;

        /// <summary>
        /// Custom-attribute key under which the project notes are stored.
        /// </summary>
        private const string strNOTES = "Notes";

        public ProjectService(FDTService fdtService, IContainerService containerService)
        {
            m_fdtService = fdtService;
            m_exceptionManager = fdtService.ExceptionManager;
            m_resourceService = containerService.Resolve<IResourceService>();

            m_dtmListService = new DTMListService(fdtService, containerService);
            // The topology service receives this object, so it can reach the current project
            // through it.
            m_topologyService = new TopologyService(this, containerService);

            Id = Guid.NewGuid().ToString();
        }

        internal void SetProject(IFrameProject project)
        {
            // Setting the same project reference again returns early and does not reload the DTM
            // list. The project must not be null, since its DTMs are read.
            if (this.CurrentProject == project)
            {
                return;
            }

            this.CurrentProject = project;
            m_dtmListService.SetDTMList(project.DTMs);
        }

        internal IFrameProject CurrentProject { get; private set; }

        public bool IsEmpty
        {
            get
            {
                return CurrentProject == null;
            }
        }

        public string Notes
        {
            get
            {
                // Returns string.Empty when no project is set or the attribute is absent.
                if (CurrentProject != null && CurrentProject.CustomAttributes.Exists(strNOTES))
                {
                    return CurrentProject.CustomAttributes[strNOTES];
                }

                return string.Empty;
            }
            set
            {
                // Writes are dropped silently while no project is set.
                if (CurrentProject == null)
                {
                    return;
                }

                try
                {
                    ICustomAttributes customAttributes = CurrentProject.CustomAttributes;
                    // Updates the attribute if it exists and adds it otherwise. Errors are
                    // reported through the exception manager and not rethrown.
                    if (customAttributes.Exists(strNOTES))
                    {
                        customAttributes[strNOTES] = value;
                    }
                    else
                    {
                        customAttributes.Add(strNOTES, value, true);
                    }
                }
                catch (Exception e)
                {
                    m_exceptionManager.HandleException(this, e);
                }
            }
        }

        public FrameProjectEvents Events
        {
            get
            {
                if (CurrentProject != null)
                    return CurrentProject.Events;
                else
                    return null;
            }
        }
        public DataAccessModeEnum DataAccessMode
        {
            get
            {
                // Unlike the other getters this has no null check, so it needs a current project.
                return CurrentProject.DataAccessMode;
            }
        }
        public string ProjectID
        {
            get
            {
                if (CurrentProject != null)
                    return CurrentProject.ProjectID;
                else
                    return null;
            }
        }
        public string ProjectName
        {
            get
            {
                if (CurrentProject != null)
                    return CurrentProject.ProjectName;
                else
                    return null;
            }
        }
        public UserInformation UserInfo
        {
            get
            {
                if (CurrentProject != null)
                    return CurrentProject.UserInfo;
                else
                    return null;
            }
        }

        /// <summary>
        /// 获取 IDTMListService 对象
        /// </summary>
        public IDTMListService DTMListService 
        {
            get 
            {
                return m_dtmListService;
            }
        }
        /// <summary>
        /// 获取 ITopologyService 对象
        /// </summary>
        public ITopologyService TopologyService
        {
            get 
            {
                return m_topologyService;
            }
        }

        public bool DisposeRequest(bool forced)
        {
            // Reports success when there is nothing to dispose. It turns false only if disposal
            // threw.
            bool bDisposed = true;

            if (CurrentProject != null)
            {
                try
                {
                    // DTM proxies are released before the project itself is disposed.
                    m_dtmListService.DisposeDTMProxies();
                    CurrentProject.DisposeRequest(forced);
                }
                catch (Exception e)
                {
                    m_exceptionManager.HandleException(e, false);
                    // CurrentProject is kept after a failed disposal.
                    bDisposed = false;
                }
            }

            return bDisposed;
        }

        internal void RegisterProjectEvent()
        {
            DTMListEvents dtmListEvents = m_dtmListService.Events;
            // Without DTM list events nothing is wired, the topology events included.
            if (dtmListEvents == null)
            {
                return;
            }

            dtmListEvents.DTMChanged += new DTMChangedEventHandler(this.DTMParameterHasChanged);
            dtmListEvents.DTMDownloadFinished += new DTMDownloadFinishedEventHandler(this.DTMDownloadHasFinished);
            // DTMChanged and DTMParameterChanged share one handler.
            dtmListEvents.DTMParameterChanged += new DTMParameterChangedEventHandler(this.DTMParameterHasChanged);
            dtmListEvents.DTMProgress += new DTMProgressEventHandler(this.DTMProgressHasChanged);
            dtmListEvents.DTMStateChanged += new DTMStateChangedEventHandler(this.DTMStateHasChanged);
            dtmListEvents.DTMUploadFinished += new DTMUploadFinishedEventHandler(this.DTMUploadHasFinished);

            TopologyEvents topologyEvents = m_topologyService.Events;
            topologyEvents.NodeAdded += new TopologyNodeAddedEventHandler(OnTopologyNodeAdded);
            topologyEvents.NodeMoved += new TopologyNodeMovedEventHandler(OnTopologyNodeMoved);
            topologyEvents.NodeRemoved += new TopologyNodeRemovedEventHandler(OnTopologyNodeRemoved);
            topologyEvents.Progress += new ProgressEventHandler(OnProgress);
        }

        internal void UnRegisterProjectEvent()
        {
            DTMListEvents dtmListEvents = m_dtmListService.Events;
            if (dtmListEvents == null)
            {
                return;
            }

            // Removing with newly built delegates works because delegates of the same method and
            // target compare equal.
            dtmListEvents.DTMChanged -= new DTMChangedEventHandler(this.DTMParameterHasChanged);
            dtmListEvents.DTMDownloadFinished -= new DTMDownloadFinishedEventHandler(this.DTMDownloadHasFinished);
            dtmListEvents.DTMParameterChanged -= new DTMParameterChangedEventHandler(this.DTMParameterHasChanged);
            dtmListEvents.DTMProgress -= new DTMProgressEventHandler(this.DTMProgressHasChanged);
            dtmListEvents.DTMStateChanged -= new DTMStateChangedEventHandler(this.DTMStateHasChanged);
            dtmListEvents.DTMUploadFinished -= new DTMUploadFinishedEventHandler(this.DTMUploadHasFinished);

            TopologyEvents topologyEvents = m_topologyService.Events;
            topologyEvents.NodeAdded -= new TopologyNodeAddedEventHandler(OnTopologyNodeAdded);
            topologyEvents.NodeMoved -= new TopologyNodeMovedEventHandler(OnTopologyNodeMoved);
            topologyEvents.NodeRemoved -= new TopologyNodeRemovedEventHandler(OnTopologyNodeRemoved);
            topologyEvents.Progress -= new ProgressEventHandler(OnProgress);
        }

        // Callback
        void DTMParameterHasChanged(object sender, string dtmId)
        {
        }

        void DTMProgressHasChanged(object sender, string dtmId, int progress, string message, bool show)
        {
        }

        void DTMStateHasChanged(object sender, string dtmId, DTMStateEnum dtmState, CommunicationError error)
        {
        }

        void DTMDownloadHasFinished(object sender, string dtmID, bool success)
        {
        }

        void DTMUploadHasFinished(object sender, string dtmID, bool success)
        {
        }

        void OnTopologyNodeAdded(object sender, string nodeId, string parentNodeId)
        {
        }

        void OnTopologyNodeMoved(object sender, string nodeId, string fromTopologyNodeId, string fromChannelId, string toTopologyNodeId, string toChannelId)
        {
        }

        void OnTopologyNodeRemoved(object sender, string nodeId, string parentNodeId)
        {
        }

        void OnProgress(object sender, ProgressEventArgs e)
        {
        }

        #region IFrameObjectDescriptor interface

        public string Id { get; private set; }
        public FrameObjectType Type
        {
            get
            {
                return FrameObjectType.Project;
            }
        }

        public override string ToString()
        {
            // Falls back to the default object text while no project is set.
            if (ProjectName != null)
            {
                return ProjectName;
            }
            return base.ToString();
        }

        public string Name
        {
            get
            {
                return "Project Service";
            }
        }

        public bool Transient
        {
            get
            {
                return false;
            }
        }

        #endregion IFrameObjectDescriptor interface
    }
}
