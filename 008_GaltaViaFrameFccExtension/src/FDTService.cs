/*
 * Connects the shell to the FDT container runtime and manages its projects, devices and opened
 * device windows. Initialize must run first: it reads the configuration section, resolves
 * services, builds ProjectService and the logger, and prepares the close progress form.
 * StartRuntime then creates the environment, FrameService, validator and catalog, which the
 * project, save and shutdown methods use. OpenAllDTMs runs on the calling thread and reports
 * progress through the HandleDTM events, while DisposeAllDTMs does its work on a thread-pool
 * worker while the close progress form is shown. Opened device windows are tracked in two maps
 * that share one lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Fdt.Frame.ImportExport;
using GaltaVia.FrameFccExtension.Converter;
using GaltaVia.FrameFccExtension.Impl;
using GaltaVia.FrameShellApplication.Util;
using GaltaVia.FrameInterface;
using GaltaVia.FrameUtil;
using GaltaVia.FrameWidgets;
using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Callbacks;
using System.Configuration;
using System.Text;
using OEMFDTContainer.Runtime.Exceptions;

namespace GaltaVia.FrameFccExtension
{
    public class FDTService : IFDTService
    {
        private bool m_openDTMInShell = true;


        /// <summary>
        /// Starts at 1 and is replaced by the result of DisposeAllDTMs in DisposeAllDTMsWorker; it
        /// is read and written only through SuccessDispose, which takes a lock because the write
        /// happens on a pool thread.
        /// </summary>
        private int _successDispose = 1;

        public UserInformation UserInformation { get; set; }

        /// <summary>
        /// Set by CreateProject and OpenProject; SaveFDTProject flushes only the project with this
        /// name.
        /// </summary>
        private string CurProjectName { get; set; }

        /// <summary>
        /// Parsed by ParseUser as an integer from the user element's access attribute.
        /// </summary>
        internal DataAccessModeEnum DataAccessMode { get; set; }

        public FDTValidator Validator { get; set; }

        internal ILogEventListener LogEventListener { get; set; }

        public IEnvironment Environment { get; set; }

        internal IFrameService FrameService { get; set; }

        internal IExceptionManager ExceptionManager { get; set; }

        public IDTMCatalog CurrentCatalog { get; set; }

        public bool OpenDTMInShell
        {
            get { return m_openDTMInShell; }
            set { m_openDTMInShell = value; }
        }

        #region IFDTService 成员

        /// <summary>
        /// The custom accessors keep subscribers in private delegate fields so the matching On
        /// method can invoke them; the next three events follow the same pattern.
        /// </summary>
        public event LogEventHandler LogEvent
        {
            add
            {
                m_logEventHandler += value;
            }
            remove
            {
                m_logEventHandler -= value;
            }
        }



        public event AddControlEventHandler AddControlEvent
        {
            add
            {
                m_addControlEventHandler += value;
            }
            remove
            {
                m_addControlEventHandler -= value;
            }
        }

        public event CloseControlEventHandler CloseControlEvent
        {
            add
            {
                m_closeControlEventHandler += value;
            }
            remove
            {
                m_closeControlEventHandler -= value;
            }
        }

        public event ControlUnRegisteredEventHandler ControlUnRegisteredEvent
        {
            add
            {
                m_controlUnRegisteredEventHandler += value;
            }
            remove
            {
                m_controlUnRegisteredEventHandler -= value;
            }
        }
        public event DTMStartHandler HandleDTMStartEvent;
        /// <summary>
        /// Receives a status text and a percentage from 0 to 100 while OpenAllDTMsWorker runs.
        /// </summary>
        public event DTMUpdateHandler HandleDTMUpdateEvent;
        /// <summary>
        /// OpenAllDTMsWorker raises this on every exit except one: when the stored XML content is
        /// empty, it returns without raising it.
        /// </summary>
        public event DTMFinishHandler HandleDTMFinishEvent;
        /// <summary>
        /// Invokes the handlers only when at least one is subscribed, because invoking a null
        /// delegate throws.
        /// </summary>
        internal void OnLog(string message)
        {
            if (m_logEventHandler != null)
            {
                m_logEventHandler(message);
            }
        }

        internal void OnAddControl(Control control)
        {
            if (m_addControlEventHandler != null)
            {
                m_addControlEventHandler(control);
            }
        }

        internal void OnCloseControl(Control control)
        {
            if (m_closeControlEventHandler != null)
            {
                m_closeControlEventHandler(control);
            }
        }
        /// <summary>
        /// 保存单个工程
        /// </summary>
        public void SaveFDTProject()
        {
            try
            {
                // Only a DBAdapter2 database can flush a single project; with any other database
                // type the call does nothing. Errors go to ExceptionManager instead of reaching
                // the caller.
                if (this.Environment.Database is SydaRio.FdtContainer.DbAdapter.DBAdapter2)
                {
                    ((SydaRio.FdtContainer.DbAdapter.DBAdapter2)this.Environment.Database).FlushProject(this.CurProjectName);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleException(ex, false);
            }
        }

        /// <summary>
        /// 保存全部工程
        /// </summary>
        public void SaveAllProject()
        {
            try
            {
                // Same type test as SaveFDTProject, but it saves every project instead of flushing
                // only the current one.
                if (this.Environment.Database is SydaRio.FdtContainer.DbAdapter.DBAdapter2)
                {
                    ((SydaRio.FdtContainer.DbAdapter.DBAdapter2)this.Environment.Database).Save();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleException(ex, false);
            }
        }

        /// <summary>
        /// Raised from UnRegisterGuiOpened only after a registered key has actually been removed.
        /// </summary>
        internal void OnControlUnRegistered(string dtmId, string functionId)
        {
            if (m_controlUnRegisteredEventHandler != null)
            {
                m_controlUnRegisteredEventHandler(dtmId, functionId);
            }
        }

        /// <summary>
        /// Null until Initialize has run.
        /// </summary>
        public IProjectService ProjectService
        {
            get { return m_projectService; }
        }

        public ILog Logger { get; set; }


        #endregion

        #region IAddIn 成员

        /// <summary>
        /// 初始化插件
        /// </summary>
        public void Initialize(IContainerService containerService)
        {
            // The resource service is stored in a static field, so the last Initialize call sets
            // it for GetStringByResourceService across all instances.
            this.m_containerService = containerService;
            m_resourceService = this.m_containerService.Resolve<IResourceService>();
            ExceptionManager = this.m_containerService.Resolve<IExceptionManager>();
            m_ProjectXmlDataService = this.m_containerService.Resolve<IProjectXmlDataService>();
            // A missing configuration section throws before ProjectService exists, so the service
            // cannot be used.
            XmlElement config = ConfigurationManager.GetSection(CONFIGURATION_TAG) as XmlElement;

            if (config == null)
            {
                throw new ConfigurationNotFountException();
            }

            // Only element children are read, and unknown elements are ignored. If an element is
            // repeated, its later values overwrite the earlier ones.
            foreach (XmlNode currentNode in config.ChildNodes)
            {
                if (currentNode.NodeType == XmlNodeType.Element)
                {
                    XmlElement currentElement = (XmlElement)currentNode;

                    if (currentElement.LocalName == USER_TAG)
                    {
                        ParseUser(currentElement);
                    }
                    else if (currentElement.LocalName == FCCCONFIGFILE_TAG)
                    {
                        // XmlElement.GetAttribute returns an empty string for a missing attribute.
                        // The file name is passed to FrameService, and the schema path is passed
                        // to both FrameService and the validator in StartRuntime.
                        m_fccConfigFileName = currentElement.GetAttribute(FILE_ATTR);
                        m_fccFdtSchemaPath = currentElement.GetAttribute(SCHEMA_ATTR);
                    }
                    else if (currentElement.LocalName == LOGGER_TAG)
                    {
                        m_loggerName = currentElement.GetAttribute(NAME_ATTR);
                    }


                }
            }

            // Created only after the configuration has been parsed.
            m_projectService = new ProjectService(this, m_containerService);

            ILogManager logManager = containerService.Resolve<ILogManager>();

            // If no log manager resolves, Logger stays null. If no logger element was configured,
            // the logger name passed here is null.
            if (logManager != null)
            {
                Logger = logManager.GetLog(m_loggerName);
            }

            //关闭项目时的进程条
            m_CloseProgressForm = new ProgressForm();
            // The close form cannot be cancelled, and DisposeAllDTMsWorker has no cancellation
            // check.
            m_CloseProgressForm.Cancelable = false;
            m_CloseProgressForm.SetTitle(m_resourceService.GetString("FDT_DisposeFormTitle"));
        }

        /// <summary>
        /// 启动数据库
        /// </summary>
        public void StartRuntime()
        {

            // Needs the container and the configured file names from Initialize. Environment and
            // LogEventListener are assigned before FrameService is constructed.
            LogEventListener logEventListener = new LogEventListener(this);

            EnvironmentImpl environment = new EnvironmentImpl(this);
            environment.Initialize(m_containerService);


            this.LogEventListener = logEventListener;
            this.Environment = environment;

            this.FrameService = new FrameService(this, this.m_containerService, this.m_fccConfigFileName, this.m_fccFdtSchemaPath);
            // The validator uses the same schema path that FrameService received.
            this.Validator = this.FrameService.Frame.CreateFdtValidator(this.m_fccFdtSchemaPath, false);


            // The catalog is read once here and is not refreshed by any other method in this
            // class.
            this.CurrentCatalog = this.FrameService.GetDTMCatalog();



        }

        /// <summary>
        /// Shutdown
        /// </summary>
        public void Shutdown()
        {
            // Does nothing if StartRuntime never ran. Otherwise it cleans up the project and then
            // requests disposal, sending any failure to the three-argument HandleException
            // overload.
            if (this.FrameService == null)
            {
                return;
            }
            try
            {
                this.FrameService.CleanUpProject(this.ProjectService);
                FrameService.DisposeRequest(true);
            }
            catch (Exception ex)
            {
                this.ExceptionManager.HandleException(null, null, ex);
            }
        }

        public void DisposeAllDTMs()
        {
            // OnProjectProgress is subscribed before the worker is queued, so phase messages reach
            // the close form. It unsubscribes itself when a phase reports 100. The worker closes
            // the form when it finishes, so StartForm may run while the worker is already running.
            if (this.ProjectService.IsEmpty) return;
            this.ProjectService.Events.Progress += new ProgressEventHandler(OnProjectProgress);

            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(DisposeAllDTMsWorker), null);
            m_CloseProgressForm.StartForm();
        }

        /// <summary>
        /// Although the name suggests otherwise, the worker runs synchronously here on the caller's
        /// thread.
        /// </summary>
        public void OpenAllDTMs()
        {
            if (this.ProjectService.IsEmpty) return;
            OpenAllDTMsWorker(null);
        }

        public void CreateProject(string projectName)
        {
            this.CurProjectName = projectName;
            // Records the name first so that a later SaveFDTProject flushes the new project.
            FrameService.CreateProject(this.ProjectService, projectName);
        }

        public void OpenProject(string projectName)
        {
            this.CurProjectName = projectName;
            // Records the name, then hands the project to FrameService.ConvertFcc2toFcc3Project.
            FrameService.ConvertFcc2toFcc3Project(this.ProjectService, projectName);
        }

        private const string CONFIGURATION_TAG = "FrameFDTService";
        private const string USER_TAG = "user";
        private const string FCCCONFIGFILE_TAG = "configFile";

        private const string LOGGER_TAG = "logger";
        private const string NAME_ATTR = "name";

        private const string PHASE_ATTR = "phase";
        private const string ACCESS_ATTR = "access";
        private const string FILE_ATTR = "file";
        private const string SCHEMA_ATTR = "schemaPath";


        private IContainerService m_containerService;
        private static IResourceService m_resourceService;
        private IProjectXmlDataService m_ProjectXmlDataService;


        private string m_fccConfigFileName;
        private string m_fccFdtSchemaPath;

        private string m_loggerName;

        private IProgressForm m_CloseProgressForm;


        /// <summary>
        /// 通过资源服务获取资源文件中的字符串
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static string GetStringByResourceService(string tag)
        {
            // Returns null before any Initialize call has set the static resource service.
            if (m_resourceService != null)
            {
                return m_resourceService.GetString(tag);
            }
            return null;
        }
        private void UpdateMessage(string msg, int process)
        {
            m_CloseProgressForm.UpdateMessage(msg, process);
        }
        private void OpenAllDTMsWorker(object state)
        {
            // Sets the thread culture so that any resource lookups on this thread use the
            // application culture.
            CommonHelper.SetCurrentThreadCultureInfo();
            int countLoad = 0;
            int countLoadTotal = ProjectService.DTMListService.AllDeviceDTMs.Count;
                   
            if (countLoadTotal == 0) //All the devices are Ambiguous. need to import the xml to load the Topology
            {
                if (HandleDTMUpdateEvent != null)
                {
                    HandleDTMUpdateEvent("Loading...", 0);          
                }
                // The import API reads from a file path, so the stored XML is first written to a
                // temporary file.
                var xmlData = m_ProjectXmlDataService.GetProjectXmlRestore();
                if (xmlData != null)
                {
                    var xmlContent = xmlData.FdtXmlData;
                    if (xmlContent == "")
                    {
                        return;
                    }
                    // Uses a fixed folder under the temp directory. temp.xml is overwritten on
                    // every restore, and UTF8Encoding(false) writes it without a byte-order mark.
                    var path = Path.GetTempPath() + "\\ValVue3ProjectXml";
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    path += "\\temp.xml";

                    var writer1 = new System.Text.UTF8Encoding(false);
                    using (var sw = new StreamWriter(path, false, writer1))
                    {
                        sw.Write( xmlContent);
                    }

                    TopologyImportExport importData = null;
                    try
                    {
                        // A null result is turned into an exception so that the same catch block
                        // reports both cases.
                        importData = ImportExportSerializer.LoadImportData(path);
                        if (null == importData)
                        {
                            throw new Exception("Invalid topology XML file.");
                        }
                    }
                    catch (Exception ex)
                    {
                        // On a load failure the error is reported and the restore stops without
                        // importing or marking the stored XML as restored.
                        ExceptionManager.HandleException(new Exception(ex.Message + m_resourceService.GetString("ImportDeviceData_FormatError")), false);
                        if (HandleDTMFinishEvent != null)
                        {
                            HandleDTMFinishEvent();
                        }
                        return;
                    }

                    // Reports 50 percent once the file has loaded and before the import starts.
                    if (HandleDTMUpdateEvent != null)
                    {
                        HandleDTMUpdateEvent("Loading...", 50);
                    }

                    ImportBehavior behavior = new ImportBehavior();
                    // KeepDtmSystemTags keeps the stored system tags. The progress object accepts
                    // every node and error. The content is marked restored only after Import
                    // returns; if Import throws, the exception leaves this method without the mark
                    // and without the finish event.
                    behavior.KeepDtmSystemTags = true;
                    ITopologyImportProgress progress = new TopologyImportAllProgress();
                    ProjectService.TopologyService.Import(progress, importData, null, null, false, behavior);
                    m_ProjectXmlDataService.SetProjectXmlRestored();
                }
                if (HandleDTMFinishEvent != null)
                {
                    HandleDTMFinishEvent();
                }
                return;
            }

            if (HandleDTMUpdateEvent != null)
            {
                // Integer division gives the first step: with 3 devices, 100 / 3 = 33.
                HandleDTMUpdateEvent("Loading Devices(1/" + countLoadTotal.ToString() + ")", 100 / countLoadTotal);
            }



            foreach (IDTMItem item in ProjectService.DTMListService.AllDeviceDTMs)
            {
                // The flag is public and never reset here, so a true value left over from an
                // earlier run stops this loop before the first item.
                if (ProgressCanceled)
                {
                    if(HandleDTMFinishEvent!=null)
                    {
                         HandleDTMFinishEvent();
                    }
                    return;
                }
                try
                {
                    if (HandleDTMUpdateEvent != null)
                    {
                        // With 3 devices the reports are 33, 66 and 100; the first repeats the
                        // value already sent before the loop.
                        HandleDTMUpdateEvent("Loading Devices(" + (countLoad + 1).ToString() + "/" + countLoadTotal.ToString() + ")", (countLoad + 1) * 100 / countLoadTotal);
                    }
                    // A failure while opening one device is swallowed. The counter still advances,
                    // so the percentages stay in step.
                    item.OpenDTMSlient();
                }
                catch (Exception ex)
                {
                }
                countLoad++;
            }
            if (HandleDTMFinishEvent != null)
            {
                HandleDTMFinishEvent();
            }
        }

        public bool ProgressCanceled { get; set; }
        public delegate void RefreshmProgressForm();

        private RefreshmProgressForm refreshmProgressForm;

        private LogEventHandler m_logEventHandler;
        private AddControlEventHandler m_addControlEventHandler;
        private CloseControlEventHandler m_closeControlEventHandler;
        private ControlUnRegisteredEventHandler m_controlUnRegisteredEventHandler;
        /// <summary>
        /// Maps a DTM id to every control registered for it.
        /// </summary>
        private Dictionary<string, List<Control>> guisOpened2 = new Dictionary<string, List<Control>>();
        /// <summary>
        /// Maps the combined DTM and function key to the first control registered under it.
        /// </summary>
        private Dictionary<string, Control> guisOpened = new Dictionary<string, Control>();
        private ProjectService m_projectService;

        public void RegisterGuiOpened(string dtmId, string functionId, Control gui)
        {
            string key = GetFunctionKey(dtmId, functionId);
            // This single lock guards both maps.
            lock (guisOpened)
            {
                // For a duplicate key the first control is kept in guisOpened, but the new control
                // is still appended to the DTM's list.
                if (!guisOpened.ContainsKey(key))
                {
                    guisOpened.Add(key, gui);
                }
                List<Control> guilist;
                if (!guisOpened2.TryGetValue(dtmId, out guilist))
                {
                    guilist = new List<Control>();
                    guisOpened2.Add(dtmId, guilist);
                }
                guilist.Add(gui);
            }
        }

        public void UnRegisterGuiOpened(string dtmId, string functionId)
        {
            string key = GetFunctionKey(dtmId, functionId);
            lock (guisOpened)
            {
                // Removes from the DTM's list only the control held for this key, and drops the
                // list once it is empty. The event is raised while the lock is still held.
                if (guisOpened.ContainsKey(key))
                {
                    Control gui = guisOpened[key];
                    guisOpened.Remove(key);
                    List<Control> guilist;
                    if (guisOpened2.TryGetValue(dtmId, out guilist))
                    {
                        guilist.Remove(gui);
                        if (guilist.Count == 0)
                        {
                            guisOpened2.Remove(dtmId);
                        }
                    }
                    OnControlUnRegistered(dtmId, functionId);
                }
            }
        }

        public Control GetGuiOpened(string dtmId, string functionId)
        {
            Control control;
            // Returns null when nothing is registered for the key.
            guisOpened.TryGetValue(GetFunctionKey(dtmId, functionId), out control);
            return control;
        }

        public IList<Control> GetGuisOpened(string dtmId)
        {
            List<Control> guilist;
            // Returns null, not an empty list, for a DTM with no registered controls. Otherwise it
            // returns the map's own list.
            guisOpened2.TryGetValue(dtmId, out guilist);
            return guilist;
        }

        public void UnRegisterAllGuis()
        {
            // Clears both maps without raising ControlUnRegistered.
            guisOpened.Clear();
            guisOpened2.Clear();
        }

        private static string GetFunctionKey(string dtmId, string functionId)
        {
            // A null function id counts as empty: dtmId "D1" with functionId null gives the key
            // "D1", the same as with functionId "".
            return dtmId + (functionId ?? string.Empty);
        }
        public int SuccessDispose
        {
            set
            {
                // Locks because the worker thread writes this value while other threads may read
                // it.
                lock (this)
                {
                    _successDispose = value;
                }
            }
            get
            {
                lock (this)
                {
                    return _successDispose;
                }
            }
        }
        private void DisposeAllDTMsWorker(object state)
        {
            CommonHelper.SetCurrentThreadCultureInfo();
            // Every device is taken offline first. A failure on one device is ignored so that the
            // others are still processed.
            foreach (IDTMItem item in ProjectService.DTMListService.AllDeviceDTMs)
            {
                try
                {
                    item.GoOffline(false, true);
                }
                catch (Exception ex)
                {

                }
            }

            try
            {
                // If DisposeAllDTMs throws, SuccessDispose keeps its previous value.
                SuccessDispose = ProjectService.DTMListService.DisposeAllDTMs(false);
            }
            catch (Exception ex)
            {

            }
            // Runs whatever happened in the steps above, because both steps catch their
            // exceptions, so the close form is always closed.
            m_CloseProgressForm.CloseForm();
        }

        public bool IsCataLogUpdate()
        {
            // True when at least one available device type is reported.
            return FccExtensionInterface.GetAvailableDeviceTypes().Count>0;
        }
        private void OnProjectProgress(object sender, ProgressEventArgs e)
        {
            // A Phase update is forwarded to the close form; at 100, the handler removes itself
            // from ProjectService.Events if the project is not empty. A Dtm update at 100 removes
            // it from the frame's events. Removing works with a new delegate because delegates
            // compare equal by target and method.
            switch (e.ProgressingType)
            {
                case ProgressEventArgs.ProgressType.Phase:
                    m_CloseProgressForm.UpdateMessage(e.Message, e.Progress);
                    if (e.Progress == 100 && !ProjectService.IsEmpty)
                    {
                        ProjectService.Events.Progress -= new ProgressEventHandler(OnProjectProgress);

                    }
                    break;

                case ProgressEventArgs.ProgressType.Dtm:
                    if (e.Progress == 100)
                    {
                        this.FrameService.Frame.Events.Progress -= new ProgressEventHandler(OnProjectProgress);
                    }
                    break;
            }
        }
        /// <summary>
        /// Reads the user name and role from the security service and parses phase and access as
        /// integers. int.Parse throws on a missing or non-numeric attribute, and the exception
        /// leaves Initialize.
        /// </summary>
        private void ParseUser(XmlElement currentElement)
        {
            string phase = currentElement.GetAttribute(PHASE_ATTR);
            string access = currentElement.GetAttribute(ACCESS_ATTR);

            ISecurityService securityService = m_containerService.Resolve<ISecurityService>();

            UserInformation = new UserInformation(); //取得相应的用户信息
            this.UserInformation.UserName = securityService.CurrentUser.UserName;
            this.UserInformation.UserRole = (UserRoleEnum)securityService.CurrentUserRole.RoleEnum;
            this.UserInformation.OperationPhase = (OperationPhaseEnum)int.Parse(phase);



            this.DataAccessMode = (DataAccessModeEnum)int.Parse(access);

        }
        #endregion
    }
}
