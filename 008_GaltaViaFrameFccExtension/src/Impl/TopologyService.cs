/*
 * Forwards topology operations to the topology of whichever project the project service holds as
 * current, reading it anew on every call so a project switch takes effect at once. Most operations
 * run inside a try block and, on failure, pass the exception to the exception manager and return
 * null or false. The source descriptor is the parent node or DTM named in the call when an id is
 * given, and the service itself otherwise. When no project is open, CurrentTopology is null, so
 * the guarded calls turn that case into a handled exception. The collection properties instead
 * fall back to a shared empty collection, and Events falls back to null.
 */
using System;
using System.Collections.Generic;
using OEMFDTContainer.Runtime;
using GaltaVia.FrameInterface;
using Fdt.Frame.ImportExport;
using Fdt.Datatypes;
using GaltaVia.FrameFccExtension.DBAdapter.Impl;
using GaltaVia.FrameFccExtension.Converter;

namespace GaltaVia.FrameFccExtension.Impl
{
    public class TopologyService : ITopologyService, IFrameObjectDescriptor
    {
        /// <summary>
        /// Each instance takes a new GUID string as its descriptor Id, used when errors are
        /// reported against the service itself. The exception manager and resource service are
        /// resolved once here.
        /// </summary>
        public TopologyService(ProjectService projectService, IContainerService containerService)
        {
            m_projectService = projectService;
            m_exceptionManager = containerService.Resolve<IExceptionManager>();
            m_resourceService = containerService.Resolve<IResourceService>();

            Id = Guid.NewGuid().ToString();
        }
        /// <summary>
        /// The internal safe wrapper to acccess current topology
        /// </summary>
        private ITopology CurrentTopology
        {
            // Returns null when no project is open; the members below either check for that or let
            // the resulting NullReferenceException be caught and reported.
            get
            {
                if (m_projectService.CurrentProject == null)
                {
                    return null;
                }
                return m_projectService.CurrentProject.Topology;
            }
        }
        #region ITopologyService Members
        public ITopologyNodeCollection AllNodes
        {
            get
            {
                if (CurrentTopology != null)
                {
                    return CurrentTopology.AllNodes;
                }
                else
                {
                    // The shared empty collection lets callers count or enumerate without a null
                    // check when no project is open.
                    return EmptyTopologyNodeCollection.Empty;
                }
            }
        }

        public TopologyEvents Events
        {
            // Unlike the node collections, this returns null without a project, so subscribers
            // must check it before attaching handlers.
            get { return (CurrentTopology!= null ? CurrentTopology.Events: null); }
        }

        public ITopologyNodeCollection RootNodes
        {
            get
            {
                if (CurrentTopology != null)
                {
                    return CurrentTopology.RootNodes;
                }
                else
                {
                    return EmptyTopologyNodeCollection.Empty;
                }
            }
        }

        public IDTMTopologyNode AddDTM(IDTMItem dtmItem, string parentNodeId, string parentChanneld, bool validateAdd)
        {
            // dtmItem is dereferenced before the guarded overload runs, so a null item throws
            // straight to the caller. On success, the new node is stored on the item's
            // TopologyNode.
            IDTMTopologyNode node = AddDTM(dtmItem.DTMID, parentNodeId, parentChanneld, validateAdd);
            if (node != null)
            {
                dtmItem.TopologyNode = node;
            }
            return node;
        }

        public IDTMTopologyNode AddDTM(string dtmId, string parentNodeId, string parentChannelId, bool validateAdd)
        {
            try
            {
                // Errors, including a missing topology, are reported against the parent node's
                // descriptor when a parent id is given and against this service otherwise, and the
                // caller gets null.
                return CurrentTopology.AddDTM(dtmId, parentNodeId, parentChannelId, validateAdd);
            }
            catch (Exception exception)
            {
                IFrameObjectDescriptor descriptor = this;
                if (parentNodeId != null)
                {
                    descriptor = m_projectService.DTMListService.GetDescriptor(parentNodeId);
                }
                m_exceptionManager.HandleException(descriptor, exception);
                return null;
            }
        }

        public IDTMTopologyNode AddDTM(string dtmId, string parentNodeId, string parentChannelId, DTMAddActionEnum addAction)
        {
            try
            {
                // Same error handling as the overload above, but the add behaviour comes from the
                // action value instead of a validate flag.
                return CurrentTopology.AddDTM(dtmId, parentNodeId, parentChannelId, addAction);
            }
            catch (Exception exception)
            {
                IFrameObjectDescriptor descriptor = this;
                if (parentNodeId != null)
                {
                    descriptor = m_projectService.DTMListService.GetDescriptor(parentNodeId);
                }
                m_exceptionManager.HandleException(descriptor, exception);
                return null;
            }
        }
        
        public void Import(ITopologyImportProgress callback, TopologyImportExport importData,
            string parentNodeId, string parentChannelId, bool topologyInfoOnly, ImportBehavior behavior)
        {
            try
            {
                // Import failures are reported against this service and not rethrown, so the
                // caller receives neither a result nor an exception.
                CurrentTopology.Import(callback, importData, parentNodeId, parentChannelId,
                    topologyInfoOnly, behavior);
            }
            catch (Exception e)
            {
                m_exceptionManager.HandleException(this, e);
            }
        }
        
        public TopologyImportExport GetFdt2ImportDataFromFdt1(string fdt1Data)
        {
            // A new converter is used for each call. Its conversion runs outside any try block, so
            // conversion errors reach the caller instead of the exception manager.
            Converter.ExportXmlConverter converter = new ExportXmlConverter();
            converter.ConvertFdt1ExportXmlToFdt2ImportData(fdt1Data);
            return converter.ImportData;
        }

        public void Import(ITopologyImportProgress callback, TopologyImportExport importData,
            string parentNodeId, string parentChannelId, bool topologyInfoOnly)
        {
            try
            {
                CurrentTopology.Import(callback, importData, parentNodeId, parentChannelId,
                    topologyInfoOnly);
            }
            catch (Exception exception)
            {
                m_exceptionManager.HandleException(this, exception);
            }
        }

        public void Export(ITopologyExportProgress callback, string startNodeId, bool topologyInfoOnly, ExportBehavior behavior)
        {
            try
            {
                // Export failures, like import failures, go to the exception manager with this
                // service as the source and are not rethrown.
                CurrentTopology.Export(callback, startNodeId, topologyInfoOnly, behavior);
            }
            catch (Exception exception)
            {
                m_exceptionManager.HandleException(this, exception);
            }
        }

        public void Export(ITopologyExportProgress callback, string startNodeId, bool topologyInfoOnly)
        {
            try
            {
                CurrentTopology.Export(callback, startNodeId, topologyInfoOnly);
            }
            catch (Exception exception)
            {
                m_exceptionManager.HandleException(this, exception);
            }
        }

        public bool MoveDTM(string dtmId, string sourceParentNodeId, string destinationParentNodeId, string destinationParentChannelId, bool validate)
        {
            try
            {
                // After a successful move, the DTM list entry for the id, if one exists, has
                // ResetParentNode called. Any failure returns false and is reported against the
                // moved DTM's descriptor when an id is given.
                CurrentTopology.MoveDTM(dtmId, sourceParentNodeId, destinationParentNodeId, destinationParentChannelId, validate);
                if (m_projectService.DTMListService.Exists(dtmId))
                {
                    m_projectService.DTMListService[dtmId].ResetParentNode();
                }
                return true;
            }
            catch (Exception exception)
            {
                IFrameObjectDescriptor descriptor = this;
                if (dtmId != null)
                {
                    descriptor = m_projectService.DTMListService.GetDescriptor(dtmId);
                }
                m_exceptionManager.HandleException(descriptor, exception);
                return false;
            }
        }

        public ICommChannelNode RegisterCommChannel(string channelId)
        {
            try
            {
                // A failed registration is reported against this service and returns null.
                return CurrentTopology.RegisterCommChannel(channelId);
            }
            catch (Exception exception)
            {
                m_exceptionManager.HandleException(this, exception);
                return null;
            }
        }

        public bool RemoveDTMFromTopo(IDTMItem dtm, string parentNodeId, bool validateRemove)
        {
            try
            {
                // The item is disposed first and any exception from that is ignored, so removal
                // from the topology is still attempted. A removal failure returns false without
                // going to the exception manager.
                dtm.Dispose();
            }
            catch { }
            try
            {
                CurrentTopology.RemoveDTM(dtm.DTMID, parentNodeId, validateRemove);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool UnregisterCommChannel(string channelId)
        {
            try
            {
                // True means the topology call returned without throwing; failures are reported
                // and return false.
                CurrentTopology.UnregisterCommChannel(channelId);
                return true;
            }
            catch (Exception exception)
            {
                m_exceptionManager.HandleException(this, exception);
                return false;
            }
        }

        public bool ValidateAddDTM(string dtmId, string parentNodeId, string parentChannelId)
        {
            try
            {
                // Any exception counts as a failed validation and returns false after being
                // reported, so a false result does not tell a rejected add from an error.
                return CurrentTopology.ValidateAddDTM(dtmId, parentNodeId, parentChannelId);
            }
            catch (Exception exception)
            {
                IFrameObjectDescriptor descriptor = this;
                if (parentNodeId != null)
                {
                    descriptor = m_projectService.DTMListService.GetDescriptor(parentNodeId);
                }
                m_exceptionManager.HandleException(descriptor, exception);
                return false;
            }
        }

        public bool ValidateFitDTM(TypeInfoProvider dtmDeviceTypeInfo, string parentNodeId)
        {
            try
            {
                // Same reporting as ValidateAddDTM: errors yield false and are reported against
                // the parent node when one is given.
                return CurrentTopology.ValidateFitDTM(dtmDeviceTypeInfo, parentNodeId);
            }
            catch (Exception exception)
            {
                IFrameObjectDescriptor descriptor = this;
                if (parentNodeId != null)
                {
                    descriptor = m_projectService.DTMListService.GetDescriptor(parentNodeId);
                }
                m_exceptionManager.HandleException(descriptor, exception);
                return false;
            }
        }

        public bool ValidateFitDTM(OEMFDTContainer.Runtime.DTMCatalogData.DeviceTypeInfoEntry deviceTypeInfo, string parentNodeId)
        {
            // Wraps the catalog entry in a TypeInfoProvider so both overloads share one validation
            // path and its error handling.
            return ValidateFitDTM(TypeInfoProvider.Create(deviceTypeInfo), parentNodeId);
        }

        public void ReplaceDTM(string dtmNodeId, TypeInfoProvider newType)
        {
            // Neither replace call is guarded, so exceptions, including the NullReferenceException
            // raised when no project is open, reach the caller directly.
            CurrentTopology.ReplaceDtm(dtmNodeId, newType);
        }

        public bool ValidateReplaceDtm(string dtmNodeId, TypeInfoProvider newType)
        {
            return CurrentTopology.ValidateReplaceDtm(dtmNodeId, newType);
        }

        public bool ValidateRemoveDTM(string dtmId, string parentNodeId)
        {
            try
            {
                // Errors are reported against the DTM's descriptor when a DTM id is given,
                // otherwise against this service.
                return CurrentTopology.ValidateRemoveDTM(dtmId, parentNodeId);
            }
            catch (Exception exception)
            {
                IFrameObjectDescriptor descriptor = this;
                if (dtmId != null)
                {
                    descriptor = m_projectService.DTMListService.GetDescriptor(dtmId);
                }
                m_exceptionManager.HandleException(descriptor, exception);
                return false;
            }
        }
        #endregion

        #region IFrameObjectDescriptor Members

        /// <summary>
        /// Set once in the constructor; the private setter keeps outside code from changing it.
        /// </summary>
        public string Id { get; private set; }

        public FrameObjectType Type
        {
            get { return FrameObjectType.Topology ; }
        }

        public string Name
        {
            get { return "Topology Service"; }
        }

        public bool Transient
        {
            get { return false; }
        }

        #endregion
        #region Private Members
        private ProjectService m_projectService;
        private IResourceService m_resourceService;
        private IExceptionManager m_exceptionManager;
        #endregion
    }

    /// <summary>
    /// Collection with no nodes, returned when no project is open. Contains gives false, Count
    /// gives 0, both indexers give null and enumeration yields nothing.
    /// </summary>
    public class EmptyTopologyNodeCollection : ITopologyNodeCollection
    {
        readonly List<ITopologyNode> m_nodes = new List<ITopologyNode>();
        /// <summary>
        /// One static instance is shared by every caller; m_nodes is only read in this class, so it
        /// stays empty.
        /// </summary>
        static readonly ITopologyNodeCollection empty = new EmptyTopologyNodeCollection();

        public static ITopologyNodeCollection Empty
        {
            get { return empty; }
        }
        #region ITopologyNodeCollection Members

        public bool Contains(string nodeId)
        {
            return false;
        }

        public int Count()
        {
            return 0;
        }

        public ITopologyNode this[int index]
        {
            get
            {
                return null;
            }
        }

        public ITopologyNode this[string nodeId]
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Both enumerators come from the same empty list, so typed and untyped foreach loops
        /// behave alike.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return m_nodes.GetEnumerator();
        }

        #endregion

        #region IEnumerable<ITopologyNode> Members

        IEnumerator<ITopologyNode> IEnumerable<ITopologyNode>.GetEnumerator()
        {
            return m_nodes.GetEnumerator();
        }

        #endregion
    }
}
