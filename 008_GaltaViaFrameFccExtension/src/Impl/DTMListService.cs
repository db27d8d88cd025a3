using System;
using System.Collections.Generic;
using System.IO;

using GaltaVia.FrameUtil;
using GaltaVia.FrameData;
using GaltaVia.FrameInterface;
using GaltaVia.FrameStorageService;
using GaltaVia.FrameFccExtension.ActiveX;

using OEMFDTContainer.Runtime;

namespace GaltaVia.FrameFccExtension.Impl
{
    /// <summary>
    /// Implements IDTMListService
    /// </summary>
    public class DTMListService : IDTMListService, IFrameObjectDescriptor
    {
        #region Fields

        /// <summary>
        /// the FDT service object
        /// </summary>
        private FDTService m_fdtService = null;
        private IExceptionManager m_exceptionManager = null;
        private IResourceService m_resourceManager = null;
        /// <summary>
        /// the FDT DTM list object
        /// </summary>
        private IDTMList m_dtmList = null;
        /// <summary>
        /// The FDT DTM list wrapper
        /// </summary>
        private DTMListWrapper m_dtmListWrapper = null;

        private IContainerService m_containerService;

        #endregion //Fields

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the DTMListService class.
        /// </summary>
        /// <param name="fdtService"></param>
        /// <param name="containserService"></param>
        public DTMListService(FDTService fdtService, IContainerService containserService)
        {
            this.m_fdtService = fdtService;
            this.m_exceptionManager = fdtService.ExceptionManager;
            this.m_containerService = containserService;
            this.m_resourceManager = containserService.Resolve<IResourceService>();
            this.Id = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Sets the dtm list.
        /// </summary>
        /// <param name="dtmList">The FDT DTM list object.</param>
        internal void SetDTMList(IDTMList dtmList)
        {
            this.m_dtmListWrapper = new DTMListWrapper(dtmList, m_fdtService.ProjectService, m_exceptionManager, m_resourceManager, this.m_containerService);
            this.m_dtmList = dtmList;
        }
        #endregion

        public DTMListEvents Events
        {
            // Null until SetDTMList has been called, so subscribers must check before attaching
            // handlers.
            get { return this.m_dtmList == null ? null : this.m_dtmList.Events; }
        }

        #region implements IDTMListService
        /// <summary>
        /// Notifying the application that the DTM is to be removed from the list.
        /// </summary>
        /// <remarks>
        /// The DTM List Service (or the DTM Instance) MUST notify the application by generating this event.<p/>
        /// When the application returns from the code for this event, the List Service (or the DTM Instance) 
        /// MUST handle the value of the forceToRemove argument appropriately.
        /// </remarks>
        public event DTMListRemovingEventHandler DTMRemoving;

        /// <summary>
        /// Called the <see cref="DTMRemoving"/> method when DTM is removing.
        /// </summary>
        /// <param name="dtmItem">the DTM item is removing.</param>
        /// <param name="forceToRemove">Indicates that the DTM has to force to be removed</param>
        protected virtual void OnDTMRemoving(IDTMItem dtmItem,ref bool forceToRemove)
        {
            if (DTMRemoving != null)
            {
                DTMRemoving(dtmItem,ref forceToRemove);
            }
        } //OnDTMRemoving

        /// <summary>
        /// False before SetDTMList, and only items already wrapped count, not items known only to
        /// the FDT list.
        /// </summary>
        public bool Exists(string dtmId)
        {
            if (this.m_dtmListWrapper == null)
            {
                return false;
            }
            else
            {
                return this.m_dtmListWrapper.Exists(dtmId);
            }
        } //Exist

        /// <summary>
        /// Gets the DTM item descriptor of the specified DTM item.
        /// </summary>
        /// <param name="dtmId">The specified DTM item Id.</param>
        /// <returns>The DTM item descriptor of the specified DTM item..</returns>
        public IFrameObjectDescriptor GetDescriptor(string dtmId)
        {
            try
            {
                // Uses the lookup that wraps on demand, so an item only present in the FDT list
                // still gets a full descriptor.
                if (this.Exists(dtmId))
                {
                    return new DTMItemDescriptor(this[dtmId]);
                }
                else
                {
                    return new DTMItemDescriptor(dtmId);
                }
            }
            catch 
            {
                // Any failure still yields a descriptor built from the bare id, so error reporting
                // never loses its subject.
                return new DTMItemDescriptor(dtmId);
            }    
        } //GetDescriptor

        /// <summary>
        /// Gets a object that represents the list (list)
        /// of all device DTMs which has been loaded. This list is read-only because the items must
        /// be created using 'AddDTM'. These items can be removed using 'RemoveDTM' method.
        /// </summary>
        public System.Collections.Generic.IList<IDTMItem> AllDeviceDTMs
        {
            get 
            {
                // Checks the FDT list but reads the wrapper; both are set together in SetDTMList.
                if (this.m_dtmList != null)
                {
                    return this.m_dtmListWrapper.AllDeviceDTMs;
                }
                else
                {
                    IDTMItem[] rl = new IDTMItem[0];
                    return rl; 
                }
            }
        } //AllDeviceDTMs

        /// <summary>
        /// Gets a object that represents the list (list) of all root level DTM items  which
        /// has been loaded. This list is read-only because the items must be created using 'AddDTM'.
        /// These items can be removed using 'RemoveDTM' method.
        /// </summary>
        public System.Collections.Generic.IList<IDTMItem> AllRootDTMs
        {
            get 
            {
                if (this.m_dtmList != null)
                {
                    return this.m_dtmListWrapper.AllRootDTMs;
                }
                else
                {
                    IDTMItem[] rl = new IDTMItem[0];
                    return rl; 
                }
            }
        } //AllRootDTMs

        /// <summary>
        /// Gets a array of all running DTM items.
        /// </summary>
        public IDTMItem[] Running
        {
            get
            {
                if (this.m_dtmList != null)
                    return this.m_dtmListWrapper.Running;
                else
                    return new IDTMItem[0];
            }
        }

        /// <summary>
        /// Gets the <see cref="IDTMItem"/> item at the specified index position.
        /// </summary>
        /// <value>The item at the specified index.</value>
        public IDTMItem this[int index]
        {
            get 
            {
                if (m_dtmListWrapper != null)
                {
                    return m_dtmListWrapper[index];  
                }
                else
                {
                    return null; 
                }
            }
        } //this[int]

        /// <summary>
        /// Gets a specific DTM from the resource.
        /// </summary>
        /// <returns>A DTM with the specified ID value.</returns>
        /// <param name="dtmId">The ID for the DTM.</param>
        public IDTMItem this[string dtmId]
        {
            get
            {
                if (this.m_dtmListWrapper == null)
                {
                    return null;
                }
                try
                {
                    if (!this.m_dtmListWrapper.Exists(dtmId)) 
                    {
                        // An item the FDT list knows but the wrapper has not wrapped yet is
                        // wrapped on first lookup, so the wrapper catches up lazily.
                        if (this.m_dtmList[dtmId] != null)
                        {
                            this.m_dtmListWrapper.AddDTM(this.m_dtmList[dtmId]);
                        }
                    }
                    // Throws when the id is in neither list; the catch turns that into null.
                    return this.m_dtmListWrapper[dtmId];
                }
                catch (System.Exception)
                {
                    return null;
                }
            }
        } //this[string]


        /// <summary>
        /// Adds a device DTM to the list of running DTMs. Dependent DTMs are 
        /// also added to the list.
        /// </summary>
        /// <param name="dtmDeviceTypeInfo">A DTM device type info to be used.</param>
        /// <returns>The <see cref="IDTMItem"/> object, on success.</returns>
        public IDTMItem AddDTM(TypeInfoProvider dtmDeviceTypeInfo)
        {
            try
            {
                // Any failure is reported through the exception manager and the caller gets null
                // instead of an exception.
                return this.m_dtmListWrapper.AddDTM(dtmDeviceTypeInfo);
            }
            catch (System.Exception ex)
            {
                m_exceptionManager.HandleException(this, ex);
                return null;
            }
        } //List.AddDTM(dtmDeviceTypeInfo)

        public IDTMItem AddDTM(OEMFDTContainer.Runtime.DTMCatalogData.DeviceTypeInfoEntry deviceTypeInfo)
        {
            return AddDTM(TypeInfoProvider.Create(deviceTypeInfo));
        }


        /// <summary>
        /// Returns the number of DTMs currently in the list.
        /// </summary>
        /// <returns>Count of all DTMs in the list..</returns>
        public int Count()
        {
            try
            {
                // Counts the FDT list, which can hold items not yet wrapped, so this may differ
                // from the wrapper's item count.
                return this.m_dtmList.Count();
            }
            catch (System.Exception ex)
            {
                m_exceptionManager.HandleException(this, ex);
                // Throws NullReferenceException before SetDTMList, which lands here and returns 0
                // after reporting.
                return 0;
            }
        } //List.Count
        
        /// <summary>
        /// Terminates a running DTM proxy but does not request the FDT DTM 
        /// list to dispose the FDT DTM proxy.
        /// </summary>
        /// <param name="dtmId">Identifies the DTM to be disposed.</param>
        public void DisposeDTMProxies(string dtmId)
        {
            if (m_dtmListWrapper == null)
            {
                return;
            }
            foreach (IDTMItem dtmItem in m_dtmListWrapper.Running)
            {
                // Only the first running item with this id is disposed.
                if (dtmItem != null && dtmItem.DTMID == dtmId)
                {
                    dtmItem.Dispose(); 
                    return;
                }
            }
        } //DisposeDTMProxies

        /// <summary>
        /// Terminates all running DTM proxies but does not request the FDT DTM 
        /// list to dispose the FDT DTM proxies.
        /// </summary>
        public void DisposeDTMProxies()
        {
            if (m_dtmListWrapper == null)
            {
                return;
            }
            foreach (IDTMItem dtmItem in m_dtmListWrapper.Running)
            {
                if (dtmItem != null)
                    dtmItem.Dispose(); 
            }
        }//DisposeDTMProxies

        /// <summary>
        /// Returns true when there is no list or on success; false only when the runtime raised a
        /// DTMException.
        /// </summary>
        public bool DisposeDTM(string dtmId, bool forced, bool callPrepareToRelease)
        {
            bool disposed = true;
            if(m_dtmList == null)
            {
                return disposed;
            }

            try
            {
                // The FDT list is disposed first; the proxy is disposed only if that call did not
                // throw.
                m_dtmList.DisposeDTM(dtmId, forced, callPrepareToRelease);
                this.DisposeDTMProxies(dtmId);
            }
            catch (OEMFDTContainer.Runtime.Exceptions.DTMException dtmEx)
            {
                this.m_exceptionManager.HandleException(this.GetDescriptor(dtmEx.DTMID), dtmEx,true);
                disposed = false;
            }
            catch (System.Exception)
            {
            }

            return disposed;
        }

        /// <summary>
        /// Result codes: 1 success or no list, 2 when the DTMException message contains "refuse", 0
        /// for any other DTMException.
        /// </summary>
        public int DisposeAllDTMs(bool forced)
        {
            int result = 1;
            if (m_dtmList == null)
            {
                return result;
            }

            try
            {
                m_dtmList.DisposeAllDTMs(forced);
                this.DisposeDTMProxies();
            }
            catch (OEMFDTContainer.Runtime.Exceptions.DTMException dtmEx)
            {
                this.m_exceptionManager.HandleException(dtmEx,true);
                // The match is case sensitive and depends on the runtime's message text.
                if(dtmEx.Message.IndexOf("refuse") >= 0)
                {
                    result = 2;
                }
                else
                {
                    result = 0;
                }
            }
            catch (System.Exception)
            {
            }
            return result;
        }

        public void RemoveDTMFromList(IDTMItem dtmItem, bool forced)
        {
            if (this.m_dtmListWrapper == null)
            {
                return;
            }
            // Handlers run before removal and may change the forced flag that is passed on.
            this.OnDTMRemoving(dtmItem, ref forced);
            try
            {
                m_dtmListWrapper.RemoveDTMFromWrapper(dtmItem, forced);
            }
            catch (System.Exception ex)
            {
                this.m_exceptionManager.HandleException(new DTMItemDescriptor(dtmItem), ex);
            }
        } //List.RemoveDTM

       /// <summary>
       /// Only items whose type info is an Fdt12xTypeInfoProvider are matched; others are never
       /// returned.
       /// </summary>
       public IList<IDTMItem> GetDTMItemsByDeviceTypes(IList<OEMFDTContainer.Runtime.DTMCatalogData.DeviceTypeInfoEntry> deviceTypes)
        {
            List<IDTMItem> returnValue = new List<IDTMItem>();
            if (this.m_dtmListWrapper == null)
            {
                return returnValue;
            }

            // Only running items are searched, not every wrapped item.
            foreach (IDTMItem dtmItem in this.m_dtmListWrapper.Running)
            {
                if (dtmItem != null && dtmItem.DTMDeviceTypeInfo is Fdt12xTypeInfoProvider)
                {
                    foreach(OEMFDTContainer.Runtime.DTMCatalogData.DeviceTypeInfoEntry deviceTypeInfo in deviceTypes)
                    {
                        // An item matches when both the DTM type and the ProgId match an entry; it
                        // is added once per matching entry, so duplicate entries give duplicate
                        // results.
                        if (deviceTypeInfo.DTMType == dtmItem.DTMDeviceTypeInfo.DTMType)
                        {
                            if (deviceTypeInfo.DTM.ProgId == (dtmItem.DTMDeviceTypeInfo as Fdt12xTypeInfoProvider).DtmProgId)
                            {
                                returnValue.Add(dtmItem);
                            }
                        }
                    }
                }
            }
            return returnValue;
        }

        public IList<IDTMItem> GetDTMItemsByNetworkType(NetworkType networkType)
        {
            // Looks up the device types tied to the network in the current catalog and matches
            // running items against them.
            return GetDTMItemsByDeviceTypes(FccExtensionInterface.GetAssociatedAvailableDeviceTypes(this.m_fdtService.CurrentCatalog, networkType));
        }

        /// <summary>
        /// Gets unique identification for this object.
        /// </summary>
        /// <value></value>
        public string Id { get; private set; }

        /// <summary>
        /// Gets type of the object see, <see cref="FrameObjectType"/>.
        /// </summary>
        /// <value></value>
        public FrameObjectType Type
        {
            get { return FrameObjectType.FrameService; }
        }

        /// <summary>
        /// Gets a name (text) to be presented in GUI
        /// </summary>
        /// <value></value>
        public string Name
        {
            get { return "DTM List Service"; }
        }

        /// <summary>
        /// Indicates that object doesn't save to XML configuration document
        /// </summary>
        /// <value></value>
        public bool Transient
        {
            get { return false; }
        }
        #endregion //implements IDTMList
    }


    #region DTMListWrapper
    /// <summary>
    /// Keeps wrapped DTMItems keyed by DTMID, in sync with the FDT list; the keys are sorted, so
    /// indexing by position follows id order.
    /// </summary>
    public class DTMListWrapper
    {
        #region Fields
        private IDTMList m_dtmList = null;

        private SortedList<String, IDTMItem> m_dtmListWrapper 
            = new SortedList<String, IDTMItem>();

        private IExceptionManager m_exceptionManager = null;

        private IResourceService m_resourceService = null;

        private IAuditTrailService m_auditTrailService = null;

        private IProjectService m_projectService = null;

        private IDeviceIdentifyService m_deviceIdentifyService = null;
        private IContainerService m_containerService;
        private int DTMsCNT;
        #endregion //Fields

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the DTMListWrapper class.
        /// </summary>
        /// <param name="dtmList"></param>
        /// <param name="projectService"></param>
        /// <param name="exceptionManager"></param>
        /// <param name="resourceService"></param>
        /// <param name="containerService"></param>
        public DTMListWrapper(IDTMList dtmList, IProjectService projectService, IExceptionManager exceptionManager, 
            IResourceService resourceService, IContainerService containerService)
        {
            this.m_dtmList = dtmList;
            this.m_containerService = containerService;
            this.m_exceptionManager = exceptionManager;
            this.m_resourceService = resourceService;
            this.m_auditTrailService = containerService.Resolve<IAuditTrailService>();
            this.m_projectService = projectService;
            this.m_deviceIdentifyService = containerService.Resolve<IDeviceIdentifyService>();

            // Wraps every item the FDT list already has; a duplicate DTMID would make
            // SortedList.Add throw here.
            if (this.m_dtmList.Count() > 0)
            {
                foreach (IDTMListItem listItem in this.m_dtmList)
                {
                    IDTMItem item = new DTMItem(this, listItem,this.m_containerService, m_exceptionManager, this.m_resourceService,
                        this.m_auditTrailService, this.m_projectService, this.m_deviceIdentifyService);
                    this.m_dtmListWrapper.Add(listItem.DTMID, item);                  
                }
            }
        }
        #endregion

        #region Members (methods, properties)
        public IList<IDTMItem> AllDeviceDTMs
        {
            get
            {
                List<IDTMItem> deviceList = new List<IDTMItem>();
                foreach (IDTMItem item in this.m_dtmListWrapper.Values)
                {
                    if(item.IsDevice) deviceList.Add(item);
                }
                return deviceList;
            }
        }

        public IList<IDTMItem> AllRootDTMs
        {
            get
            {
                List<IDTMItem> rootList = new List<IDTMItem>();
                foreach (IDTMItem item in this.m_dtmListWrapper.Values)
                {
                    if(item.ParentDTM == null) rootList.Add(item);
                }
                return rootList;
            }
        }

        public IDTMItem[] Running
        {
            get
            {
                System.Collections.ObjectModel.ReadOnlyCollection<IDTMListItem> runningItems = this.m_dtmList.GetRunningItems();
                if (runningItems == null || runningItems.Count == 0)
                {
                    return new IDTMItem[0];
                }

                IDTMItem[] runningArray = new IDTMItem[runningItems.Count];
                for (int i = 0; i < runningItems.Count; i++)
                {
                    try
                    {
                        // Items running but not wrapped leave a null slot, so callers must check
                        // each element for null.
                        runningArray[i] = m_dtmListWrapper[runningItems[i].DTMID];
                    }
                    catch (System.Exception)
                    {	
                    }
                }
                return runningArray;
            }
        } //Running

        

        public IDTMItem this[int index]
        {
            get
            {
                // Position follows the sorted id order, not the order items were added;
                // out-of-range indexes throw.
                return m_dtmListWrapper.Values[index];
            }
        } //this[int]



        public IDTMItem this[string dtmId]
        {
            get
            {
                // Throws KeyNotFoundException for an unknown id.
                return this.m_dtmListWrapper[dtmId];
            }
        } //this[string]

        public bool Exists(string dtmId)
        {
            return this.m_dtmListWrapper.ContainsKey(dtmId);
        }

        /// <summary>
        /// Adds a device DTM to the list of running DTMs. Dependent DTMs are 
        /// also added to the list.
        /// </summary>
        /// <param name="dtmDeviceTypeInfo">A DTM device type info to be used.</param>
        /// <returns></returns>
        public IDTMItem AddDTM(TypeInfoProvider dtmDeviceTypeInfo)
        {
            // Memory optimization is turned off only while adding and waiting, and the finally
            // puts back the old setting even on failure.
            bool memOptimized = this.m_dtmList.IsMemoryOptimizationEnabled;
            IDTMListItem listItem = null;
            try
            {
                this.m_dtmList.IsMemoryOptimizationEnabled = false;
                listItem = m_dtmList.AddDtm(dtmDeviceTypeInfo);
                // FDT 2 items are waited on until running, so the caller gets a live item.
                if(listItem is IFdt2DTMListItem)
                {
                    ((IFdt2DTMListItem)listItem).WaitForRunningState();
                }
            }
            catch (System.Exception ex)
            {
                // The failure is reported and listItem stays null, so the method returns null.
                m_exceptionManager.HandleException(ex);
            }
            finally
            {
                this.m_dtmList.IsMemoryOptimizationEnabled = memOptimized;
            }

            if (listItem != null)
            {
                DTMItem item = new DTMItem(this, listItem, 
                    this.m_containerService, this.m_exceptionManager, this.m_resourceService, this.m_auditTrailService, this.m_projectService, this.m_deviceIdentifyService);
                // Throws if the id is already wrapped.
                this.m_dtmListWrapper.Add(listItem.DTMID, item);
                return item;
            }
            return null;
        } //List.AddDTM


        public IDTMItem AddDTM(IDTMListItem dtmItem)
        {
            if (dtmItem != null)
            {
                DTMItem item = new DTMItem(this, dtmItem, m_containerService,
                    this.m_exceptionManager, this.m_resourceService, this.m_auditTrailService, this.m_projectService, this.m_deviceIdentifyService);
                // Throws if the id is already wrapped; the indexer checks Exists before calling
                // this.
                this.m_dtmListWrapper.Add(dtmItem.DTMID, item);
                return item;
            }
            return null;
        }

        /// <summary>
        /// Searches the FDT list itself, unlike Exists, which checks only the wrapper.
        /// </summary>
        private bool Exist(string dtmId)
        {
            foreach (IDTMListItem listItem in this.m_dtmList)
            {
                if (listItem.DTMID == dtmId)
                {
                    return true;
                }
            }
            return false;
        }

        public void RemoveDTMFromWrapper(IDTMItem dtmItem, bool forced)
        {
            // Starts empty so that, if reading DTMID throws, the lookup below finds nothing and
            // removal is skipped.
            string dtmId = "";
            try
            {
                dtmId = dtmItem.DTMID;
                dtmItem.Dispose();
            }
            catch (System.Exception ex)
            {
                m_exceptionManager.HandleException(ex, true);
            }
            
            try
            {
                // Removal happens only when the FDT list still holds the id; the wrapper entry
                // goes first, then the FDT entry.
                if(Exist(dtmId))
                {
                    this.m_dtmListWrapper.Remove(dtmId);
                    m_dtmList.RemoveDTM(dtmId,forced);
                    
                }
            }
            catch (System.Exception ex)
            {
                m_exceptionManager.HandleException(ex, true);
            }
            
        }
        
        /// <summary>
        /// Imports an already existing Dtm from a Dtm-Node
        /// </summary>
        /// <param name="dtmNode">The <see cref="Fdt.Frame.ImportExport.DtmNode"/> that contains the Dtm-candidate</param>
        /// <returns>returns the imported DTM item if successfull, otherwise <c>null</c></returns>
        public IDTMItem ImportDTM(Fdt.Frame.ImportExport.DtmNode dtmNode)
        {
            // A null result from the import means nothing is wrapped and null is returned.
            IDTMListItem dtmListItem = this.m_dtmList.ImportDTM(dtmNode);
            if(dtmListItem != null)
            {
                DTMItem item = new DTMItem(this, dtmListItem, this.m_containerService,
                                    this.m_exceptionManager, this.m_resourceService, this.m_auditTrailService, this.m_projectService, this.m_deviceIdentifyService);
                // Throws if the imported id is already wrapped.
                this.m_dtmListWrapper.Add(dtmListItem.DTMID, item);
                return item;
            }
            return null;
        }
        #endregion
    }
    #endregion

}
