/*
 * Abstract COM-visible base for a device type manager in an FDT host. The constructor loads
 * configuration settings and an optional persistent property bag, collects a resource manager for
 * each class from the runtime type up to this one, loads the state machine from an embedded XML
 * resource, seeds the supported-functions descriptor and opens a local TCP remoting channel. The
 * COM persistence entry points (InitNew, Load, Save, IsDirty, GetSizeMax) forward to the
 * persistent bag, and after each InitNew or Load they rebuild the trace listeners from the bag's
 * flags. OnEnvironment must run before AddFunction with a GUI type, InitUI and
 * InvokeFunctionRequest, because it creates the UI collections and the task pool those use.
 * Dispose(true) then runs OnPrepareToRelease to dispose the pool and close the registered UIs.
 */
using System;
using System.Threading;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Globalization;
using System.Resources;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.IO;
using CommonServices;
using CommonServices.Diagnostics;
using CommonServices.Xml;
using Jigfdt.Fdt100;
using Microsoft.Win32;
using Jigfdt.COMInterop;
using Fdt100 = Jigfdt.Fdt100;

namespace Fdt {
    /// <summary>
    /// Signature of CultureInfoChanged handlers; they receive the culture the Language setter has
    /// just built.
    /// </summary>
    public delegate void CultureInfoChangedEventHandler(CultureInfo culture);

    /// <summary>
    /// AutoDual exposes the public members to COM clients through a generated dual class interface.
    /// Derived classes supply the settings type, the bag type and the task pool sizing through the
    /// constructor.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public abstract class FdtTypeManager : IDisposable, UCOMIPersistPropertyBag, UCOMIPersistStreamInit, UCOMIPersist {

        /// <summary>
        /// P/Invoke to the kernel32 Beep function: frequency in hertz, duration in milliseconds.
        /// </summary>
        [DllImport("kernel32")]
        public static extern bool Beep(int freq, int dur);

        /// <summary>
        /// Disposed and cleared in Dispose(bool) when it is not null.
        /// </summary>
        protected System.ComponentModel.License m_License = null;

        private bool m_Disposed = false;
        /// <summary>
        /// Shared by every trace call in the class; its level is overwritten from the persistent
        /// bag each time generalTraceSwitch is read.
        /// </summary>
        private TraceSwitch m_generalTraceSwitch = new TraceSwitch("GeneralTraceSwitch", "Controls what information will be loged");
        /// <summary>
        /// File listener created by CreateTraceFileListener. There is at most one, because creating
        /// a new one first stops the current one.
        /// </summary>
        private TraceListener m_TraceListener = null;

        /// <summary>
        /// Event log listener; it is stopped at the start of every InitNew and Load so that the
        /// bag's flags decide whether it comes back.
        /// </summary>
        private TraceListener m_TraceListenerEventLog = null;

        /// <summary>
        /// Directory of this assembly, ending with its separator.
        /// </summary>
        private string m_InstallLocation = null;

        private CultureInfo m_CultureInfo = null;

        /// <summary>
        /// Maps a type's full name to the ResourceContext holding its ResourceManager. The
        /// GetResourceString overloads read it in the collection's enumeration order and stop at
        /// the first hit.
        /// </summary>
        private NamedCollection m_Resources = null;

        private TMSettings m_Settings = null;

        /// <summary>
        /// Sizing passed to the TaskPool built in OnEnvironment. With automatic mode the pool is
        /// not started explicitly.
        /// </summary>
        private int m_MaxRunningTasks;
        private bool m_TaskPoolAutomatic = false;
        private TaskPool m_AsyncTaskPool = null;

        /// <summary>
        /// Write-once; see the SystemTag setter.
        /// </summary>
        private string m_SystemTag = null;

        /// <summary>
        /// Used by the constructor to create a default bag and by OnLoad to load one. When it is
        /// null, the bag stays null and persistence calls do nothing.
        /// </summary>
        private Type m_PersistentBagType = null;

        private TMPersistentBag m_PersistentBag = null;

        private StateMachineManager m_StateManager = null;

        /// <summary>
        /// Setting this through FdtContainer also refreshes m_SchemaPath.
        /// </summary>
        private Fdt100.IFdtContainer m_FdtContainer = null;
        private string m_SchemaPath;

        private Fdt100.IFdtCommunication m_FdtCommunication = null;

        private Xml.FDTUserInformationSchema.FDT m_UserInfo;

        /// <summary>
        /// Descriptor of the functions this manager offers. AddFunction numbers each entry and
        /// GetFunctionById, GetFunctionByName and InvokeFunctionRequest search it.
        /// </summary>
        private Xml.DTMFunctionsSchema.FDT m_SupportedFunctions = null;




        /// <summary>Virtual constructor called by deriving class.
        /// </summary>
        public FdtTypeManager(Type SettingsType, Type PersistentBagType, int MaxRunningTasks, bool TaskPoolAutomatic) {
            // The order matters: the settings, bag and trace level are set up before resources are
            // loaded, and resources before OnInitStateMachine, which reads them.
            this.m_License = null;

            this.m_MaxRunningTasks = MaxRunningTasks;
            this.m_TaskPoolAutomatic = TaskPoolAutomatic;

            // Strips the file name from the assembly path, e.g. "C:\\dtm\\My.dll" becomes
            // "C:\\dtm\\".
            Assembly ass = Assembly.GetAssembly(this.GetType());
            String name = ass.Location;
            name = name.Replace(Path.GetFileName(name), "");
            this.m_InstallLocation = name;

            this.m_PersistentBagType = PersistentBagType;
            // The bag type needs a public parameterless constructor. These defaults hold until
            // InitNew or Load runs.
            if (this.m_PersistentBagType != null) {
                this.m_PersistentBag = (TMPersistentBag)Activator.CreateInstance(this.m_PersistentBagType);
            }

            string configFile = null;

            try {
                configFile = "config";
                // IsSubclassOf is false for TMSettings itself and for unrelated types, so in both
                // cases plain TMSettings is used.
                if ((SettingsType == null) || (SettingsType.IsSubclassOf(typeof(TMSettings)) == false)) {
                    SettingsType = typeof(TMSettings);
                }
                this.m_Settings = TMSettings.Load(SettingsType, configFile);
            }
            catch (Exception) {
                // When loading fails (for example, no file yet), a default instance is built
                // through the constructor that takes the file name and is saved at once. The next
                // run can then load it.
                this.m_Settings = (TMSettings)Activator.CreateInstance(SettingsType, new object[] { configFile });
                this.m_Settings.Save();
            }

            if (this.m_PersistentBag != null) {
                // The trace level must come from the bag before the resource loading below decides
                // whether to write its progress.
                this.generalTraceSwitch.Level = this.m_PersistentBag.TraceLevel;
            }

            if (this.m_Settings.InitialTraceToEventLog == true) {
                this.CreateTraceEventLogListener(TraceLevel.Verbose);
            }

            // Load Resources
            this.m_Resources = new NamedCollection();
            ResourceManager resources = null;
            // Walks from the runtime type up to FdtTypeManager inclusive and stops at its base,
            // Object. For MyDtm : FdtTypeManager it tries MyDtm, then FdtTypeManager.
            for (Type resourceType = this.GetType(); (!typeof(FdtTypeManager).BaseType.Equals(resourceType)); resourceType = resourceType.BaseType) {
                try {
                    Trace.WriteIf(this.generalTraceSwitch.TraceInfo, string.Format("Loading {0} resources...", resourceType.FullName));
                    resources = new ResourceManager(resourceType);
                    // ResourceManager loads lazily, so this probe forces the .resources lookup. A
                    // type without embedded resources throws here and is skipped (traced as
                    // FAILED) instead of failing later in GetResourceString.
                    resources.GetString("test");

                    ResourceContext ctx = new ResourceContext();
                    ctx.Resource = resources;
                    ctx.Type = resourceType;
                    this.m_Resources.Add(resourceType.FullName, ctx);
                    Trace.WriteIf(this.generalTraceSwitch.TraceInfo, "SUCCESS\n");
                }
                catch (Exception exc) {
                    Trace.WriteIf(this.generalTraceSwitch.TraceInfo, "FAILED\n");
                    Trace.WriteLineIf(this.generalTraceSwitch.TraceError, exc);
                }
            }

            // This is put here intentionaly because OnInitStateMachine call overriden method
            // that uses resources
            this.OnInitStateMachine();

            // Create default FDT DataModelManager callables
            this.m_SupportedFunctions = new Xml.DTMFunctionsSchema.FDT();
            // Namespace prefixes that the serialized function descriptor declares for its schemas.
            m_SupportedFunctions.AddNamespace("", "x-schema:DTMFunctionsSchema.xml");
            m_SupportedFunctions.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");
            m_SupportedFunctions.AddNamespace("appId", "x-schema:FDTApplicationIdSchema.xml");

            this.m_SupportedFunctions.Functions = new Xml.DTMFunctionsSchema.Functions();
            // The runtime type name serves as both name and label until a derived class changes
            // them.
            this.m_SupportedFunctions.Functions.name = this.GetType().Name;
            this.m_SupportedFunctions.Functions.label = this.GetType().Name; // Default label
            this.m_SupportedFunctions.Functions.help = "No help"; // Default help text

            // Open TcpChannel for asynchronous calls
            try {
                // Tries ports 2626 through 2725 and stops at the first one where constructing the
                // channel succeeds; constructing it binds the port, so a port already in use
                // throws and the next one is tried.
                int chnlPort = 2626; // Default port number
                bool chnlOpened = false;
                IDictionary prop = new Hashtable();
                prop["typeFilterLevel"] = "Full"; // New Remoting (2005) default security is not enought for the bypass function of FDT communication (Advise)
                // With rejectRemoteRequests the listening channel accepts only connections from
                // the local machine.
                prop["rejectRemoteRequests"] = true;
                for (int i = 0; (i < 100) && (chnlOpened == false); i++) {
                    prop["port"] = chnlPort + i;
                    try {
                        System.Runtime.Remoting.Channels.Tcp.TcpChannel chnl = new System.Runtime.Remoting.Channels.Tcp.TcpChannel(prop, new System.Runtime.Remoting.Channels.BinaryClientFormatterSinkProvider(), new System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider(prop, null));
                        try {
                            // A failed registration is ignored and still ends the port search.
                            System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(chnl);
                        }
                        catch (Exception) {
                        }
                        chnlOpened = true;
                    }
                    catch (Exception) {
                    }
                }
            }
            catch (Exception) {
            }

            Trace.WriteLineIf(this.generalTraceSwitch.TraceInfo, "Object created SUCCESSFULLY");
        }

        ~FdtTypeManager() {
            // Runs only when Dispose was never called. With false it skips OnPrepareToRelease but
            // still stops the trace listeners and releases the license.
            this.Dispose(false);
        }

        public TraceSwitch generalTraceSwitch {
            get {
                // Re-syncing on every read means a change to the bag's TraceLevel applies at the
                // next trace check, with no explicit refresh.
                if (m_PersistentBag != null) {
                    this.m_generalTraceSwitch.Level = m_PersistentBag.TraceLevel;
                }
                return m_generalTraceSwitch;
            }
        }

        public TraceListener TraceListener {
            get {
                return this.m_TraceListener;
            }
        }

        public int Language {
            set {
                // The second argument makes the culture honour the user's overrides in regional
                // settings. Subscribers are notified immediately, and GetResourceString uses the
                // new culture from then on.
                this.m_CultureInfo = new CultureInfo(value, true);

                OnCultureInfoChanged(this.m_CultureInfo);
            }
            get {
                // Returns the LCID of the culture last set through this property.
                return this.m_CultureInfo.LCID;
            }
        }


        public CultureInfo CultureInfo {
            get {
                // With no explicit Language, resources are looked up in the calling thread's
                // culture, which can differ between threads.
                if (this.m_CultureInfo == null) {
                    return Thread.CurrentThread.CurrentCulture;
                }
                return this.m_CultureInfo;
            }
        }

        public TMSettings Settings {
            get {
                return this.m_Settings;
            }
        }

        public TMPersistentBag PersistentBag {
            get {
                return this.m_PersistentBag;
            }
        }

        public TaskPool TaskPool {
            get {
                return this.m_AsyncTaskPool;
            }
        }

        public String SystemTag {
            get {
                // Never returns null; unset reads as an empty string.
                if (this.m_SystemTag == null) {
                    return string.Empty;
                }
                return this.m_SystemTag;
            }
            set {
                // Only the first assignment sticks and later values are ignored. Assigning null
                // leaves it unset, so a later value can still take effect.
                if (this.m_SystemTag == null) {
                    this.m_SystemTag = value;
                }
            }
        }

        public StateMachineManager StateManager {
            get {
                return this.m_StateManager;
            }
        }

        public Fdt100.IFdtContainer FdtContainer {
            get { return this.m_FdtContainer; }
            set {
                this.m_FdtContainer = value;

                // The schema path is read from the container once, at assignment. Assigning null
                // keeps the previous SchemaPath.
                if (this.m_FdtContainer != null) {
                    this.m_SchemaPath = this.m_FdtContainer.GetXmlSchemaPath();
                }
            }
        }

        public String SchemaPath {
            // Passed to XmlSettingsBase.CreateObject when a function call XML is parsed in
            // InvokeFunctionRequest.
            get { return this.m_SchemaPath; }
        }

        public Fdt100.IFdtCommunication FdtCommunication {
            get { return this.m_FdtCommunication; }
            set { this.m_FdtCommunication = value; }
        }

        public Xml.FDTUserInformationSchema.FDT UserInfo {
            get { return this.m_UserInfo; }
            set { this.m_UserInfo = value; }
        }

        public Xml.DTMFunctionsSchema.FDT SupportedFunctions {
            get { return this.m_SupportedFunctions; }
        }



        /// <summary>
        /// Creates the UI collections and the task pool. OnPrepareToRelease reads m_UIList.Count,
        /// so this must have run before disposal, and AddFunction with a GUI type, InitUI and
        /// InvokeFunctionRequest all depend on what it creates.
        /// </summary>
        virtual protected bool OnEnvironment() {
            // Init DTM UITypes collection
            this.m_UIList = new NamedCollection();
            this.m_UITypes = new NamedCollection();

            // Start Task Pool
            try {
                this.m_AsyncTaskPool = new TaskPool(this.m_MaxRunningTasks, this.m_TaskPoolAutomatic);
                this.m_AsyncTaskPool.Name = this.GetType().Name + " Task Pool";

                // In automatic mode the pool is left unstarted here.
                if (this.m_TaskPoolAutomatic == false) {
                    this.m_AsyncTaskPool.Start();
                }
            }
            catch (Exception ex) {
                // Wraps the cause in an exception with a localized message, logs it and rethrows
                // it, so the caller sees the failure.
                Exception t = new Exception(this.GetResourceString("StartTaskPoolFailed"), ex);
                Trace.WriteLineIf(this.generalTraceSwitch.TraceError, t);
                throw t;
            }

            return true;
        }

        virtual protected void OnPrepareToRelease() {
            // An already-disposed pool is tolerated, so a second release does not fail at this
            // point.
            try {
                if (this.m_AsyncTaskPool != null) {
                    this.m_AsyncTaskPool.Dispose();
                }
            }
            catch (System.ObjectDisposedException) {
            }

            // Release UI
            if (m_UIList.Count > 0) {
                // Each entry enumerated from m_UIList is passed to the container as a GUI id for
                // closing. The list itself is dropped afterwards, not emptied entry by entry.
                foreach (string guiID in this.m_UIList) {
                    this.ReleaseUIRequest(guiID);
                }
            }
            this.m_UIList = null;
            this.m_UITypes = null;

            this.m_AsyncTaskPool = null;

            Trace.WriteLineIf(this.generalTraceSwitch.TraceInfo, "Asynchronous task pool ... RELEASED");

            // Only the file listener is stopped here; Dispose(bool) stops both listeners
            // afterwards.
            this.StopTraceFileListener();
        }

        virtual protected void OnInitStateMachine() {
            // First load our base state machine
            Stream stm = null;
            try {
                Trace.WriteIf(generalTraceSwitch.TraceInfo, this.GetResourceString("Base:LoadingStateMachine"));

                System.Type ownerType;
                // The out parameter names the type whose resources held "StateMachineFile". The
                // state machine XML is then loaded from that type's assembly and namespace, not
                // necessarily this one's.
                String smFile = this.GetResourceString("StateMachineFile", out ownerType);

                Assembly fromAssembly = ownerType.Assembly;
                if (smFile.EndsWith(".xml") == false) {
                    smFile += ".xml";
                }
                // Builds the manifest resource name. For owner namespace "My.Dtm" and a resource
                // value "States", the name becomes "My.Dtm.States.xml".
                smFile = ownerType.Namespace + "." + smFile;
                stm = fromAssembly.GetManifestResourceStream(smFile);
                if (stm == null) {
                    throw new Exception(this.GetResourceString("Base:StateMachineNotFound"));
                }
                StreamReader rd = new StreamReader(stm);
                string smsConfig = rd.ReadToEnd();

                this.m_StateManager = new StateMachineManager();
                // The whole XML text is handed to the manager together with "Up".
                this.m_StateManager.LoadXml(smsConfig, "Up");

                Trace.WriteIf(generalTraceSwitch.TraceInfo, this.GetResourceString("SUCCESS") + "\n");
            }
            catch (InvalidStateMachineException) {
                Trace.WriteIf(generalTraceSwitch.TraceInfo, this.GetResourceString("FAILED") + "\n");
                String msg = this.GetResourceString("StateMachine:InvalidConfiguration");
                Exception ex = new Exception(msg);
                Trace.WriteLineIf(generalTraceSwitch.TraceError, ex);
                throw ex;
            }
            catch (Exception ex) {
                Trace.WriteIf(generalTraceSwitch.TraceInfo, this.GetResourceString("FAILED") + "\n");
                Trace.WriteLineIf(generalTraceSwitch.TraceError, ex);
                throw ex;
            }
            finally {
                // Runs on success and failure alike, so the resource stream is always closed.
                if (stm != null)
                    stm.Close();
            }
        }

        /// <summary>
        /// Writes a stop marker before closing so the log shows where tracing ended; does nothing
        /// when no event log listener exists.
        /// </summary>
        public void StopTraceEventLogListener() {
            if (this.m_TraceListenerEventLog == null) {
                return;
            }

            this.m_TraceListenerEventLog.WriteLine("EventLog Trace Stopped");
            this.m_TraceListenerEventLog.Close();
            Trace.Listeners.Remove(this.m_TraceListenerEventLog);

            this.m_TraceListenerEventLog = null;
        }

        /// <summary>
        /// Does nothing if a listener already exists. The event source is named after the bag's
        /// TraceFileName and the log after the runtime type name, so this needs a persistent bag.
        /// </summary>
        public void CreateTraceEventLogListener(TraceLevel traceLevel) {
            if (this.m_TraceListenerEventLog == null) {
                try {
                    bool newSourceCreated = false;

                    // Creating an event source normally needs administrative rights; any failure
                    // falls into the catch below and leaves tracing to the event log off.
                    if (EventLog.SourceExists(this.PersistentBag.TraceFileName) == false) {
                        EventLog.CreateEventSource(this.PersistentBag.TraceFileName, this.GetType().Name);
                        newSourceCreated = true;
                    }

                    RegistryKey logKey = Registry.LocalMachine.OpenSubKey(@"System\CurrentControlSet\Services\EventLog\" + this.GetType().Name, true);
                    if (logKey != null) {
                        if (newSourceCreated == true) {
                            // The 512 KB cap (524288 bytes) is written only for a newly created
                            // source, which keeps an administrator's later change. Retention 0 is
                            // rewritten every time; the event log service reads it as overwrite as
                            // needed.
                            logKey.SetValue("MaxSize", 512 * 1024);
                        }
                        logKey.SetValue("Retention", 0);
                        logKey.Close();
                    }

                    EventLog log = new EventLog(this.GetType().Name);
                    log.Source = this.PersistentBag.TraceFileName;
                    this.m_TraceListenerEventLog = new EventLogTraceListener(log);

                    Trace.Listeners.Add(this.m_TraceListenerEventLog);

                    this.m_TraceListenerEventLog.WriteLine("EventLog Trace Started");
                }
                catch (Exception) {
                    // Undoes a partly set-up listener so Trace.Listeners never keeps a closed one.
                    // The error itself is swallowed.
                    if (this.m_TraceListenerEventLog != null) {
                        this.m_TraceListenerEventLog.Close();
                        Trace.Listeners.Remove(this.m_TraceListenerEventLog);
                        this.m_TraceListenerEventLog = null;
                    }
                }
            }
        }

        public void StopTraceFileListener() {
            if (this.TraceListener != null) {
                // Trace.IndentLevel is global, so this resets indentation for every listener, not
                // just this one.
                Trace.IndentLevel = 0;
                this.m_TraceListener.WriteLine("Trace Listener Stopped");
                this.m_TraceListener.WriteLine("---------------------------");
                this.m_TraceListener.Close();
                Trace.Listeners.Remove(this.TraceListener);

                this.m_TraceListener = null;
            }
        }

        /// <summary>
        /// Replaces any current file listener. Trace.AutoFlush and Trace.IndentSize are
        /// process-wide settings and affect all listeners.
        /// </summary>
        public void CreateTraceFileListener(String logFileName, TraceLevel traceLevel, long maxFileLenght, int maxFileCount) {
            bool retry = true;
            int incCount = 0;
            while (retry == true) {
                try {
                    this.StopTraceFileListener();

                    // Appends ".log" only when it is missing; "trace" becomes "trace.log".
                    if (logFileName.EndsWith(".log") == false) {
                        logFileName = logFileName + ".log";
                    }

                    FileStreamWithBackup fs = new FileStreamWithBackup(logFileName, maxFileLenght, maxFileCount, FileMode.Append);
                    fs.CanSplitData = false;

                    TextWriterTraceListenerWithTime tl = new TextWriterTraceListenerWithTime(fs);

                    Trace.AutoFlush = true;
                    Trace.IndentSize = 3;

                    this.m_TraceListener = tl;
                    this.m_TraceListener.IndentLevel = 0;
                    Trace.Listeners.Add(tl);

                    this.m_TraceListener.WriteLine("");
                    this.m_TraceListener.WriteLine("---------------------------");
                    this.m_TraceListener.WriteLine("File Trace Listener Started");

                    retry = false;
                }
                catch (Exception) {
                    if (this.m_TraceListener != null) {
                        this.m_TraceListener.Close();
                        Trace.Listeners.Remove(this.m_TraceListener);
                        this.m_TraceListener = null;
                    }

                    incCount++;
                    if (incCount > maxFileCount) {
                        retry = false;
                    }
                    String strToReplace = String.Format("{0}.", incCount);
                    // Every "." in the file name becomes "<n>.". So "trace.log" becomes
                    // "trace1.log" after the first failure and "trace12.log" after the second,
                    // because the rename builds on the previous name.
                    logFileName = Path.Combine(Path.GetDirectoryName(logFileName), Path.GetFileName(logFileName).Replace(".", strToReplace));
                }
            }
        }

        /// <summary>
        /// Appends a function to the descriptor and gives it the next id. When a GUI type is given,
        /// it is also registered in m_UITypes under the id's string, so OnEnvironment must have run
        /// first.
        /// </summary>
        protected void AddFunction(object func, Type guitype) {
            object retvalue = null;

            // Ids are shared across both lists: with two Functions and one StandardFunction
            // already added, the new entry gets id 3. They stay unique only while every entry
            // comes through here.
            int nextFunctionId = this.m_SupportedFunctions.Functions.Function.Count + this.m_SupportedFunctions.Functions.StandardFunction.Count;

            if (retvalue == null) {
                if (func is Xml.DTMFunctionsSchema.Function) {
                    Xml.DTMFunctionsSchema.Function funcToEncode = (Xml.DTMFunctionsSchema.Function)func;
                    funcToEncode.functionId = nextFunctionId;

                    this.SupportedFunctions.Functions.Function.Add(funcToEncode);

                    if (guitype != null) {
                        // The name is overwritten with the GUI type's full name after the add. The
                        // same object is in the list, so the list sees the change.
                        funcToEncode.name = guitype.FullName;
                        funcToEncode.hasGUI = true;

                        // An id already present in m_UITypes keeps its first GUI type.
                        if (this.m_UITypes[nextFunctionId.ToString()] == null) {
                            this.m_UITypes.Add(nextFunctionId.ToString(), guitype);
                        }
                    }
                }
                else if ((func is Xml.DTMFunctionsSchema.StandardFunction) && (guitype != null)) {
                    Xml.DTMFunctionsSchema.StandardFunction funcToEncode = (Xml.DTMFunctionsSchema.StandardFunction)func;
                    funcToEncode.functionId = nextFunctionId;

                    this.m_SupportedFunctions.Functions.StandardFunction.Add(funcToEncode);

                    if (this.m_UITypes[nextFunctionId.ToString()] == null) {
                        this.m_UITypes.Add(nextFunctionId.ToString(), guitype);
                    }
                }
            }
        }

        /// <summary>
        /// Searches Function entries first, then StandardFunction entries, and returns the first
        /// match. Returns null when no id matches or when the lists cannot be read.
        /// </summary>
        public object GetFunctionById(int functionId) {
            try {
                // Search for existent command
                foreach (Xml.DTMFunctionsSchema.Function f in this.SupportedFunctions.Functions.Function) {
                    if (f.functionId == functionId) {
                        return f;
                    }
                }

                foreach (Xml.DTMFunctionsSchema.StandardFunction f in this.SupportedFunctions.Functions.StandardFunction) {
                    if (f.functionId == functionId) {
                        return f;
                    }
                }
            }
            catch (Exception) {
            }

            return null;
        }

        /// <summary>
        /// Same search order as GetFunctionById, using case-sensitive string equality on the name;
        /// returns null when nothing matches.
        /// </summary>
        public object GetFunctionByName(String functionName) {
            try {
                // Search for existent command
                foreach (Xml.DTMFunctionsSchema.Function f in this.SupportedFunctions.Functions.Function) {
                    if (f.name == functionName) {
                        return f;
                    }
                }

                foreach (Xml.DTMFunctionsSchema.StandardFunction f in this.SupportedFunctions.Functions.StandardFunction) {
                    if (f.name == functionName) {
                        return f;
                    }
                }
            }
            catch (Exception) {
            }

            return null;
        }

        /// <summary>
        /// Returns a Function with placeholder label and help and visible, enabled status. It is
        /// not added anywhere; the caller usually passes it to AddFunction.
        /// </summary>
        protected Xml.DTMFunctionsSchema.Function PrepareFunctionForGUIType(Type GUIType) {
            Xml.DTMFunctionsSchema.Function f = null;
            f = new Xml.DTMFunctionsSchema.Function();
            f.label = "GUI Label";
            f.name = GUIType.FullName;
            f.help = "GUI Help";
            f.Status = new Xml.DTMFunctionsSchema.Status();
            f.Status.@checked = false;
            f.Status.enabled = true;
            f.Status.hidden = false;
            f.Status.separator = false;
            f.hasGUI = true;

            return f;
        }

        /// <summary>
        /// Parses the call XML against SchemaPath and finds a Function (StandardFunctions are not
        /// searched) with the requested id. It then queues a Task that invokes this type's public
        /// method named after the function and taking one object parameter.
        /// </summary>
        protected bool InvokeFunctionRequest(string invokeId, string functionCall) {
            if (this.m_SupportedFunctions == null) {
                Trace.WriteLineIf(this.generalTraceSwitch.TraceError, this.GetResourceString("SupportedFunctionsNotInitialized"));
                // This is the only case that returns false. Returning true does not mean a
                // function was found or queued.
                return false;
            }
            Xml.DTMFunctionCallSchema.FDT requestedFunction = (Xml.DTMFunctionCallSchema.FDT)XmlSettingsBase.CreateObject(functionCall, typeof(Xml.DTMFunctionCallSchema.FDT), this.SchemaPath);

            Xml.DTMFunctionsSchema.Function function = null;
            foreach (Xml.DTMFunctionsSchema.Function f in this.m_SupportedFunctions.Functions.Function) {
                if (f.functionId == requestedFunction.FDTFunctionCall.functionId) {
                    function = f;
                    break;
                }
            }

            if (function != null) {
                MethodInfo method = this.GetType().GetMethod(function.name, new Type[] { typeof(object) });

                Task task = new Task(invokeId, method, this, null, true, this);
                // A rejected task is only traced; the caller is still told true.
                if (this.m_AsyncTaskPool.AddTask(task) == false) {
                    Trace.WriteLineIf(this.generalTraceSwitch.TraceInfo, this.GetResourceString("PoolingInvokeFuncRequestFailed"));
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the first non-null string found across the registered resource managers. When
        /// none has the name, the result is null; with no managers registered it is an empty
        /// string.
        /// </summary>
        public String GetResourceString(String name) {
            String s = string.Empty;
            foreach (ResourceContext resCtx in this.m_Resources.Values) {
                ResourceManager rm = resCtx.Resource;
                s = rm.GetString(name, this.CultureInfo);
                if (s != null) {
                    break;
                }
            }
            return s;
        }

        /// <summary>
        /// Same lookup, and it also reports which type's resources held the string. ownerType stays
        /// null when nothing matches.
        /// </summary>
        public String GetResourceString(String name, out Type ownerType) {
            String s = string.Empty;
            ownerType = null;
            foreach (ResourceContext resCtx in this.m_Resources.Values) {
                ResourceManager rm = resCtx.Resource;
                s = rm.GetString(name, this.CultureInfo);
                if (s != null) {
                    ownerType = resCtx.Type;
                    break;
                }
            }
            return s;
        }

        /// <summary>
        /// Looks only in the resources of the named class; null when that class has no registered
        /// resources or lacks the string.
        /// </summary>
        public String GetResourceString(String resourceClassFullName, String name) {
            ResourceContext resCtx = (ResourceContext)this.m_Resources[resourceClassFullName];
            ResourceManager rsr = null;
            if (resCtx != null)
                rsr = resCtx.Resource;
            if (rsr == null) {
                return null;
            }
            return rsr.GetString(name, this.CultureInfo);
        }

        /// <summary>Invoked immediately after the culture setting changes and on TaskPanel 
        /// initialization complete</summary>
        public event CultureInfoChangedEventHandler CultureInfoChanged;

        private void OnCultureInfoChanged(CultureInfo culture) {
            // Copying the delegate first means an unsubscribe on another thread cannot null it
            // between the check and the call.
            CultureInfoChangedEventHandler toInvoke = this.CultureInfoChanged;
            try {
                if (toInvoke != null) {
                    // If a handler throws, the exception is swallowed and the handlers after it in
                    // the invocation list are not called.
                    toInvoke(culture);
                }
            }
            catch (Exception) {
            }
        }

        #region Dispose_Display_Context_Menu
        // Implement a Dispose method which cleans up native resources as 
        // well as managed resources

        public void Dispose() {
            // Suppressing finalization prevents the finalizer from running Dispose(false) after
            // this full release.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>Performs bundled control disposal.
        /// </summary>
        /// <param name="disposing">If true disposes resources held by this instance.
        /// </param>
        protected virtual void Dispose(bool disposing) {
            // The flag makes repeated calls no-ops, so Dispose and the finalizer release resources
            // only once.
            if (!this.m_Disposed) {
                if (disposing) {
                    // managed objects, should always be called
                    this.OnPrepareToRelease();
                }

                // shared (managed and unmanaged) resources can also be cleaned up here
                this.StopTraceEventLogListener();
                this.StopTraceFileListener();

                if (this.m_License != null) {
                    this.m_License.Dispose();
                    this.m_License = null;
                }
                this.m_Disposed = true;
            }
        }
        #endregion

        #region UI_Handling
        /// <summary>
        /// Registers a GUI under its id so OnPrepareToRelease can ask the container to close it;
        /// m_UIList comes from OnEnvironment.
        /// </summary>
        public void InitUI(String guiID, Object guiComponent) {
            // Register UI
            this.m_UIList.Add(guiID, guiComponent);
        }

        /// <summary>
        /// Unregisters the GUI at once, then notifies the container on a background thread, so the
        /// caller is not blocked. The container is captured now, and a later change to FdtContainer
        /// does not affect this notification.
        /// </summary>
        public void ReleaseUI(String guiID) {
            CloseAppRequestThread closeThread = new CloseAppRequestThread();
            closeThread.m_InvokeID = guiID;
            closeThread.m_IFdtContainer = this.FdtContainer;
            // Unregister UI
            this.m_UIList.Remove(guiID);

            ThreadStart job = new ThreadStart(closeThread.SendNotification);
            Thread thread = new Thread(job);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Carries the GUI id and container onto the notification thread.
        /// </summary>
        private class CloseAppRequestThread {
            public String m_InvokeID;
            public Fdt100.IFdtContainer m_IFdtContainer;
            public void SendNotification() {
                try {
                    // Waits one second, then raises OnApplicationClosed through the container's
                    // IDtmEvents interface. Any failure, including a container without that
                    // interface, is swallowed.
                    System.Threading.Thread.Sleep(1000);
                    ((Fdt100.IDtmEvents)this.m_IFdtContainer).OnApplicationClosed(this.m_InvokeID);
                }
                catch (Exception ex) {
                    String message = ex.Message;
                }
            }
        }

        /// <summary>
        /// Asks the container, through its IFdtActiveX interface, to close the ActiveX control with
        /// this id, and returns the container's answer.
        /// </summary>
        public bool ReleaseUIRequest(String guiID) {
            return ((Fdt100.IFdtActiveX)this.FdtContainer).CloseActiveXControlRequest(guiID);
        }
        #endregion

        /// <summary>
        /// Resets the bag to defaults and rebuilds tracing from it. With no bag it returns after
        /// stopping the event log listener, which then stays off.
        /// </summary>
        virtual protected void OnInitNew() {
            // Release Trace Listeners
            this.StopTraceEventLogListener();

            if (this.m_PersistentBag == null) {
                return;
            }
            this.m_PersistentBag.InitNew();
            this.generalTraceSwitch.Level = this.m_PersistentBag.TraceLevel;

            if (this.PersistentBag.TraceToEventLog == true) {
                this.CreateTraceEventLogListener(this.generalTraceSwitch.Level);
            }

            if (this.PersistentBag.TraceToFile == true) {
                // New objects use a fixed rollover: 2 MB files (2 * 1024 * 1024 = 2097152 bytes),
                // at most 10 of them.
                this.CreateTraceFileListener(System.IO.Path.Combine(this.PersistentBag.TraceFilePath, this.PersistentBag.TraceFileName), this.generalTraceSwitch.Level, 2 * 1024 * 1024, 10);
            }
        }

        /// <summary>
        /// Replaces the bag with one loaded from the property bag. Unlike OnInitNew, the file size
        /// limit and file count come from the loaded bag.
        /// </summary>
        virtual protected void OnLoad(UCOMIPropertyBag pPropBag, UCOMIErrorLog pErrorLog) {
            // Release Trace Listeners
            this.StopTraceEventLogListener();

            if (this.m_PersistentBagType == null) {
                return;
            }
            this.m_PersistentBag = TMPersistentBag.Load(this.m_PersistentBagType, pPropBag, pErrorLog);

            this.generalTraceSwitch.Level = this.m_PersistentBag.TraceLevel;

            if (this.PersistentBag.TraceToEventLog == true) {
                this.CreateTraceEventLogListener(this.generalTraceSwitch.Level);
            }

            if (this.PersistentBag.TraceToFile == true) {
                this.CreateTraceFileListener(System.IO.Path.Combine(this.PersistentBag.TraceFilePath, this.PersistentBag.TraceFileName), this.generalTraceSwitch.Level, this.PersistentBag.MaxFileLenght, this.PersistentBag.MaxFileCount);
            }
        }

        /// <summary>
        /// Stream variant of OnLoad; it handles the loaded bag and the trace listeners the same
        /// way.
        /// </summary>
        virtual protected void OnLoad(System.Runtime.InteropServices.UCOMIStream pstm) {
            // Release Trace Listeners
            this.StopTraceEventLogListener();

            if (this.m_PersistentBagType == null) {
                return;
            }
            this.m_PersistentBag = TMPersistentBag.Load(this.m_PersistentBagType, pstm);

            this.generalTraceSwitch.Level = this.m_PersistentBag.TraceLevel;

            if (this.PersistentBag.TraceToEventLog == true) {
                this.CreateTraceEventLogListener(this.generalTraceSwitch.Level);
            }

            if (this.PersistentBag.TraceToFile == true) {
                this.CreateTraceFileListener(System.IO.Path.Combine(this.PersistentBag.TraceFilePath, this.PersistentBag.TraceFileName), this.generalTraceSwitch.Level, this.PersistentBag.MaxFileLenght, this.PersistentBag.MaxFileCount);
            }
        }

        // Interface IPersistPropertyBag
        void UCOMIPersistPropertyBag.InitNew() {
            TraceUtils.FunctionBegins(this.generalTraceSwitch, "IPersistPropertyBag.InitNew");

            try {
                this.OnInitNew();
            }
            catch (Exception ex) {
                Trace.WriteLineIf(generalTraceSwitch.TraceError, ex);
                throw ex;
            }
            finally {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IPersistPropertyBag.InitNew");
            }
        }

        void UCOMIPersistPropertyBag.Load(UCOMIPropertyBag pPropBag, UCOMIErrorLog pErrorLog) {
            TraceUtils.FunctionBegins(this.generalTraceSwitch, "IPersistPropertyBag.Load");

            try {
                this.OnLoad(pPropBag, pErrorLog);
            }
            catch (Exception ex) {
                Trace.WriteLineIf(generalTraceSwitch.TraceError, ex);
                throw ex;
            }
            finally {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IPersistPropertyBag.Load");
            }
        }

        void UCOMIPersistPropertyBag.Save(UCOMIPropertyBag pPropBag, bool fClearDirty, bool fSaveAllProperties) {
            TraceUtils.FunctionBegins(this.generalTraceSwitch, "IPersistPropertyBag.Save");

            // With no persistent bag, nothing is written to the property bag.
            try {
                if (this.m_PersistentBag == null) {
                    return;
                }
                this.m_PersistentBag.Save(pPropBag, fClearDirty, fSaveAllProperties);
            }
            catch (Exception ex) {
                Trace.WriteLineIf(generalTraceSwitch.TraceError, ex);
                throw ex;
            }
            finally {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IPersistPropertyBag.Save");
            }
        }

        // IPersist
        public virtual void GetClassID(out Guid pClassID) {
            Object[] requestGuidAttributes = this.GetType().GetCustomAttributes(typeof(GuidAttribute), false);

            String guidStr = string.Empty;
            foreach (Attribute attr in requestGuidAttributes) {
                if (attr is GuidAttribute) {
                    guidStr = ((GuidAttribute)attr).Value;
                }
            }
            pClassID = new Guid(guidStr);
        }


        // IPersistStreamInit Interface

        // This member is called to initialize the object when it is created.
        // This should initialize the object to a default state and when this
        // is called the object should save its storage pointer for later dealing
        // This is only called once on the very first creation of the object.
        void UCOMIPersistStreamInit.InitNew() {
            TraceUtils.FunctionBegins(this.generalTraceSwitch, "IPersistStreamInit.InitNew");

            try {
                this.OnInitNew();
            }
            catch (Exception ex) {
                Trace.WriteLineIf(generalTraceSwitch.TraceError, ex);
                throw ex;
            }
            finally {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IPersistStreamInit.InitNew");
            }
        }

        // This member function is called when we attempt to determine
        // size of size max bytes of our data so that the container can 
        // provide the storage.
        void UCOMIPersistStreamInit.GetSizeMax(out long pcbSize) {
            TraceUtils.FunctionBegins(this.generalTraceSwitch, "IPersistStreamInit.GetSizeMax");

            // Reports 0 bytes when there is no bag; the assignment comes before the try because
            // the out parameter must be set on every path.
            pcbSize = 0;
            try {
                if (this.m_PersistentBag == null) {
                    return;
                }
                this.m_PersistentBag.GetSizeMax(out pcbSize);
            }
            catch (Exception ex) {
                Trace.WriteLineIf(generalTraceSwitch.TraceError, ex);
                throw ex;
            }
            finally {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IPersistStreamInit.GetSizeMax");
            }
        }

        // This member function is called when we need to load up our
        // properties from the given stream. This Will be used for
        // initializing an existing object.
        void UCOMIPersistStreamInit.Load(UCOMIStream pStm) {
            TraceUtils.FunctionBegins(this.generalTraceSwitch, "IPersistStreamInit.Load");

            try {
                this.OnLoad(pStm);
            }
            catch (Exception ex) {
                Trace.WriteLineIf(generalTraceSwitch.TraceError, ex);
                throw ex;
            }
            finally {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IPersistStreamInit.Load");
            }
        }

        //This is called periodically to check whether we need saving.
        int UCOMIPersistStreamInit.IsDirty() {
            TraceUtils.FunctionBegins(this.generalTraceSwitch, "IPersistStreamInit.IsDirty");

            try {
                // Reports 0 when there is no bag, and 1 when the bag says it is dirty.
                if (this.m_PersistentBag == null) {
                    return 0;
                }
                return (this.m_PersistentBag.IsDirty == true ? 1 : 0);
            }
            catch (Exception ex) {
                Trace.WriteLineIf(generalTraceSwitch.TraceError, ex);
                throw ex;
            }
            finally {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IPersistStreamInit.IsDirty");
            }

        }

        // This member function is called when we need to save our properties to
        // the data stream sent by the container.
        void UCOMIPersistStreamInit.Save(UCOMIStream pStm, bool fClearDirty) {
            TraceUtils.FunctionBegins(this.generalTraceSwitch, "IPersistStreamInit.Save");

            // With no persistent bag, nothing is written to the stream.
            try {
                if (this.m_PersistentBag == null) {
                    return;
                }
                this.m_PersistentBag.Save(pStm, fClearDirty);
            }
            catch (Exception ex) {
                Trace.WriteLineIf(generalTraceSwitch.TraceError, ex);
                throw ex;
            }
            finally {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IPersistStreamInit.Save");
            }
        }

        #region UI Handling Variables
        /// <summary>
        /// GUI id to component; filled by InitUI, emptied by ReleaseUI and read in
        /// OnPrepareToRelease.
        /// </summary>
        private NamedCollection m_UIList = null;
        /// <summary>
        /// Function id as a string to its GUI type, filled by AddFunction. It is protected so
        /// derived classes can look up which GUI a function opens.
        /// </summary>
        protected NamedCollection m_UITypes = null;
        #endregion
    }
}
