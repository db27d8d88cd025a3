/*
 * Hosts the runtime frame and manages projects on it. The constructor rewrites directory paths in
 * the configuration XML, builds the frame from that XML and starts it. The project methods then
 * open, create or convert projects through that frame. Conversion looks up a project record
 * through the database adapter and runs the runtime converter when no project of that name can be
 * opened yet. It then opens the project into the given ProjectService. Opening runs a cleanup that
 * prunes topology nodes and DTM list entries that do not match each other.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using Fdt;
using GaltaVia.FrameInterface;
using GaltaVia.FrameFccExtension.DBAdapter;

using GaltaVia.FrameUtil;
using OEMFDTContainer.Runtime.DbAdapterConverter;
using OEMFDTContainer.Runtime;

namespace GaltaVia.FrameFccExtension.Impl
{
    public class FrameService : IFrameService, IFrameObjectDescriptor
    {
        FDTService m_fdtService;
        IContainerService m_containerService;
        IResourceService m_resourceService;
        IExceptionManager m_exceptionManager;

        /// <summary>
        /// Source of project records for IsNeedConvertProject and the converter. The constructor
        /// initializes it with the container service before anything reads it.
        /// </summary>
        FrameDBAdapterImpl m_Fdt12dbAdapter;

        /// <summary>
        /// Set by ConvertFcc2toFcc3Project and then passed on to OpenVV3Project in that same call.
        /// </summary>
        IProjectService m_projectService;
        string m_projectName;

        public FrameService(FDTService fdtService, IContainerService containerService, string fccConfigFile, string fdtXMLSchemasFile)
        {
            m_fdtService = fdtService;
            m_containerService = containerService;

            m_exceptionManager = fdtService.ExceptionManager;

            m_Fdt12dbAdapter = new FrameDBAdapterImpl();
            m_Fdt12dbAdapter.Initialize(m_containerService);

            // A new GUID per instance, so no two FrameService objects share an Id.
            Id = Guid.NewGuid().ToString();

            XmlDocument configDoc = MnXmlUtil.LoadXmlFile(fccConfigFile);

            XmlNode node = configDoc.SelectSingleNode("/configuration/appSettings/directorypaths/add[@key=\"FDTXMLSchemas\"]");
            if (node != null)
            {
                // Unlike the two entries below, this value is not built from the existing
                // attribute. It comes from the fdtXMLSchemasFile argument passed through
                // GetCommAppDataFolder.
                node.Attributes["value"].Value = GaltaVia.FrameUtil.OpenFileHelper.GetCommAppDataFolder(fdtXMLSchemasFile);
            }

            node = configDoc.SelectSingleNode("/configuration/appSettings/directorypaths/add[@key=\"DTMCatalogPath\"]");
            if (node != null)
            {
                XmlAttribute attr = node.Attributes["value"];
                // The stored value is passed through GetCommAppDataFolder and written back in
                // place. A missing entry is simply left out of the rewrite.
                attr.Value = OpenFileHelper.GetCommAppDataFolder(attr.Value);
            }

            node = configDoc.SelectSingleNode("/configuration/appSettings/directorypaths/add[@key=\"ProjectPath\"]");
            if (node != null)
            {
                XmlAttribute attr = node.Attributes["value"];
                attr.Value = OpenFileHelper.GetCommAppDataFolder(attr.Value);
            }

            // The frame is built from the XML after all three path rewrites, so it sees the
            // rewritten values.
            Frame = RuntimeFactory.CreateRuntimeFrame(configDoc.InnerXml);
            try
            {
                Frame.Start(fdtService.Environment, fdtService.UserInformation, fdtService.LogEventListener);
            }
            catch (Exception e)
            {
                // A failed Start is handed to the exception manager and not rethrown. Construction
                // goes on and the resource service is still resolved.
                m_exceptionManager.HandleException(this, e);
            }

            m_resourceService = m_containerService.Resolve<IResourceService>();
        }

        public bool IsNeedConvertProject(string projectName)
        {
            // True only when the adapter has a record for the name and no project of that name can
            // be opened. A project that already opens is never converted again.
            if (m_Fdt12dbAdapter.GetProjectRecord(projectName) != null && !IsExistVV3Project(projectName))
            {
                return true;
            }

            return false;
        }

        public bool ConvertFcc2toFcc3Project(IProjectService projectService, string projectName)
        {

            m_projectService = projectService;
            m_projectName = projectName;
            // The runtime is started before the converter is created and initialized against the
            // environment database.
            m_fdtService.StartRuntime();
            ProgressCallback progressCallBack = new ProgressCallback(ConvertProgressCallback);
            AsyncCallback completeCallback = new AsyncCallback(ConvertAsyncCallback);

            IDbAdapterConverter dbAdapterConverter = RuntimeFactory.CreateDbAdapterConverter(null);
            dbAdapterConverter.Initialize(m_fdtService.Environment.Database, m_Fdt12dbAdapter);

            // Convert at here
            if (IsNeedConvertProject(projectName))
            {
                // The service itself is passed as the async state. Progress goes to
                // ConvertProgressCallback.
                dbAdapterConverter.Convert(m_Fdt12dbAdapter.GetProjectRecord(projectName), projectName, progressCallBack, completeCallback, this);
            }

            // The project is opened whether or not conversion ran. OpenVV3Project creates a new
            // project if opening fails.
            OpenVV3Project(m_projectService, m_projectName);
            // Every path that reaches here returns false, whatever the conversion did.
            return false;
        }

        public void ConvertProgressCallback(ProgressInfo progressInfo, object asyncState)
        {
            // Only the 100 percent report acts: it saves all projects and restarts the runtime.
            // Lower percentages are ignored.
            if (progressInfo.PercentComplete == 100)
            {
                m_fdtService.SaveAllProject();
                m_fdtService.StartRuntime();
            }
        }

        public void ConvertAsyncCallback(IAsyncResult ar)
        {
        }

        #region IFrameManager

        public IRuntimeFrame Frame
        {
            get; set;
        }

        public void DisposeRequest(bool forced)
        {
        }

        public IDTMCatalog GetDTMCatalog()
        {
            DataAccessModeEnum serviceAccessMode = m_fdtService.DataAccessMode;
            if (serviceAccessMode == DataAccessModeEnum.Mixed)
            {
                // Mixed is narrowed to Read for the catalog. Every other mode is passed through
                // unchanged.
                serviceAccessMode = DataAccessModeEnum.Read;
            }
            try
            {
                IDTMCatalog dtmCatalog = Frame.GetDTMCatalog(serviceAccessMode, m_fdtService.LogEventListener);
                return dtmCatalog;
            }
            catch (Exception e)
            {
                // On failure the error goes to the exception manager and null is returned, so
                // callers must check for null.
                m_exceptionManager.HandleException(this, e);
                return null;
            }
        }

        #endregion IFrameManager

        #region IProjectManager

        public void CreateProject(IProjectService projectService, string projectName)
        {
            // The current project is force-disposed before the new one is set. The argument must
            // be the concrete ProjectService, because SetProject is internal to it.
            projectService.DisposeRequest(true);
            (projectService as ProjectService).SetProject(Frame.CreateProject(projectName, m_fdtService.Environment, m_fdtService.LogEventListener));
        }
        /// <summary>
        /// 检查工程 projectName 是否存在
        /// 若工程 projectName 存在，返回 true；否则返回 false。
        /// </summary>
        /// <param name="projectName"></param>
        /// <returns></returns>
        public bool IsExistVV3Project(string projectName)
        {
            // Exist Project 
            try
            {
                UserInformation[] users;
                // Existence is tested by actually opening the project. Any exception counts as
                // "does not exist".
                IFrameProject project = Frame.OpenProject(projectName, m_fdtService.Environment, m_fdtService.DataAccessMode, m_fdtService.UserInformation, out users, m_fdtService.LogEventListener);
                return project != null;
            }
            catch (Exception)
            {
                return false;
            }

        }

        public void OpenVV3Project(IProjectService projectService, string projectName)
        {
            projectService.DisposeRequest(true);
            ProjectService projectServiceImpl = (projectService as ProjectService);
            try
            {
                UserInformation[] users;
                projectServiceImpl.SetProject(Frame.OpenProject(projectName, m_fdtService.Environment, m_fdtService.DataAccessMode, m_fdtService.UserInformation, out users, m_fdtService.LogEventListener));
                // Cleanup runs only after a successful open. An exception thrown inside it also
                // falls through to the catch and replaces the project with a newly created one.
                CleanUpProject(projectService);
            }
            catch (Exception)
            { // if an exception occures a new project is created
                // The new project takes the same name that failed to open.
                projectServiceImpl.SetProject(Frame.CreateProject(projectName, m_fdtService.Environment, m_fdtService.LogEventListener));
            }
        }

        public void CleanUpProject(IProjectService projectService)
        {
            // The order is unreachable topology nodes first, then nodes with no DTM entry, then
            // DTM entries with no topology node.
            RemoveNotInTopologyNode(projectService);
            RemoveNotInDTMListNode(projectService);
            RemoveNotInTopologyDTM(projectService);
        }

        #endregion  IProjectManager


        #region IFrameObjectDescriptor interface

        public string Id { get; private set; }
        public FrameObjectType Type
        {
            get
            {
                return FrameObjectType.Frame;
            }
        }
        public string Name
        {
            get
            {
                return "Frame Service";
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


        /// <summary>
        /// Depth-first search that compares NodeID and stops at the first match. For example, node
        /// C under root A: A does not match, the recursion into A's children finds C, and the
        /// result is true.
        /// </summary>
        bool isInTopology(ITopologyNode node, ITopologyNodeCollection rootNodes)
        {
            foreach (ITopologyNode rootNode in rootNodes)
            {
                if (rootNode.NodeID == node.NodeID)
                {
                    return true;
                }
                if (isInTopology(node, rootNode.ChildNodes))
                {
                    return true;
                }
            }

            return false;
        }


        void RemoveDTMNodeAndAllChildren(IProjectService projectService, ITopologyNode toRemoveNode)
        {
            // Children are handled before the node itself, so removal runs bottom-up through the
            // subtree.
            foreach (ITopologyNode node in toRemoveNode.ChildNodes)
            {
                RemoveDTMNodeAndAllChildren(projectService, node);
            }

            IDTMListService dtmListService = projectService.DTMListService;
            ITopologyService topologyService = projectService.TopologyService;
            // A node without a DTM list entry is skipped here, but its descendants that have
            // entries were already removed above.
            if (topologyService.AllNodes.Contains(toRemoveNode.NodeID) && dtmListService.Exists(toRemoveNode.NodeID))
            {
                IDTMItem dtmItem = dtmListService[toRemoveNode.NodeID];

                dtmListService.RemoveDTMFromList(dtmItem, true);
            }
        }
        void RemoveNotInTopologyNode(IProjectService projectService)
        {
            ITopologyService topologyService = projectService.TopologyService;
            IList<ITopologyNode> toRemoveNodes = new List<ITopologyNode>();
            foreach (ITopologyNode node in topologyService.AllNodes)
            {
                // Nodes are collected first and removed afterwards, so AllNodes is not changed
                // while it is being enumerated.
                if (!isInTopology(node, topologyService.RootNodes))
                {    //topoNode is not in  topologyService.RootNodes
                    toRemoveNodes.Add(node);
                }
            }

            // remove node 
            foreach (ITopologyNode node in toRemoveNodes)
            {
                RemoveDTMNodeAndAllChildren(projectService, node);
            }
        }
        void RemoveNotInDTMListNode(IProjectService projectService)
        {
            IDTMListService dtmListService = projectService.DTMListService;
            ITopologyService topologyService = projectService.TopologyService;
            IList<ITopologyNode> toRemoveNodes = new List<ITopologyNode>();
            foreach (ITopologyNode node in topologyService.AllNodes)
            {
                // The DTM list is checked by NodeID. Missing nodes are gathered before any removal
                // for the same enumeration reason as above.
                if (!dtmListService.Exists(node.NodeID))
                {    //  topoNode is not in  dtmlist
                    toRemoveNodes.Add(node);
                }
            }

            // remove node 
            foreach (ITopologyNode node in toRemoveNodes)
            {
                RemoveDTMNodeAndAllChildren(projectService, node);
            }
        }
        void RemoveNotInTopologyDTM(IProjectService projectService)
        {
            IDTMListService dtmListService = projectService.DTMListService;
            ITopologyService topologyService = projectService.TopologyService;

            IList<IDTMItem> toRemoveDTMItem = new List<IDTMItem>();
            for (int i = 0; i < dtmListService.Count(); i++)
            {
                IDTMItem item = dtmListService[i];
                string id = item.DTMID;
                // A DTM is kept only if some topology node carries its DTMID. Items are removed
                // after the indexed loop, so Count and the indices stay stable during the scan.
                if (!topologyService.AllNodes.Contains(id))
                {    // DTM is not in the topology
                    toRemoveDTMItem.Add(item);
                }
            }

            foreach (IDTMItem dtmItem in toRemoveDTMItem)
            {
                dtmListService.RemoveDTMFromList(dtmItem, true);
            }
        }


    }

}
