/*
 * Models a physical device as a data component whose state lives in a nested Entity record holding
 * the device-info structure, watch options, task statistics and resource identifiers. Most
 * properties read that record under the inherited SynchRoot reader/writer lock and format values
 * for property-grid display. OnTaskStarting and OnTaskFinished update the task statistics inside
 * BeginEdit/EndEdit blocks, and OnTaskFinished cancels the edit if counting throws. One-shot
 * timers are kept in a keyed dictionary under the writer lock and disposed with the device.
 * PhysicalDeviceContainer holds devices and finds them by ID, address or tag with linear scans.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.Communication;
using CommonServices.Enterprise;
using CommonServices.Enterprise.Data;
using CommonServices.Enterprise.Design;
using Fdt.NI.BoardUtils.Design;
using FF;
using System.ComponentModel;


namespace Fdt.NI.BoardUtils
{
    /// <summary>
    /// Represents a physical device.
    /// </summary>
    [ComVisible(false)]
    [PropertyViewerAttribute(typeof(ctrl_PDProperties))]
    [PropertyTab(typeof(PDPropertyTab), PropertyTabScope.Component)]
    [DefaultProperty("DeviceID")]
    public class PhysicalDevice : DeviceComponent, INotifyPropertyChanged
    {
        /// <summary>
        /// Creates a fresh, empty Entity and hands it to the protected constructor, so every
        /// instance gets its child containers and the h1Device type.
        /// </summary>
        public PhysicalDevice()
            : this(new Entity())
        {
        }

        /// <summary>
        /// Single-bit masks tested against pdInfo.flags; in this class only NIF_DEV_INTERFACE is
        /// actually checked, by IsNIInterface.
        /// </summary>
        public const int NIF_DEV_NO_RESPONSE = 0x00000001;
        public const int NIF_DEV_INTERFACE = 0x00000002;
        public const int HSE_LINKING_DEVICE = 0x00000010;
        public const int HSE_FIELD_DEVICE = 0x00000020;
        /// <summary>
        /// Masks the flags with NIF_DEV_INTERFACE and compares the result to the mask. For example,
        /// flags 0x22 gives 0x22 &amp; 0x2 = 0x2, so this returns true; flags 0x20 gives 0 and
        /// returns false.
        /// </summary>
        public bool IsNIInterface()
        {
            return ((entity.pdInfo.flags & NIF_DEV_INTERFACE) == NIF_DEV_INTERFACE);
        }
        /// <summary>
        /// Lock object exposed through ScanSyncRoot so callers outside this class can serialize
        /// scans of this device; this class never locks on it itself.
        /// </summary>
        private object m_ScanSyncRoot = new object();
        private bool m_isSupported;

        /// <summary>
        /// Timeouts passed to the SynchRoot lock calls, in milliseconds: 360000 ms is six minutes.
        /// </summary>
        public const int c_ReaderLockTimeOut = 360000;
        public const int c_WriterLockTimeOut = 360000;

        /// <summary>
        /// Starts unsignalled; WaitToComeOnline blocks on it, and other code in the assembly can
        /// signal it because it is internal.
        /// </summary>
        internal ManualResetEvent m_ConnectedEvent = new ManualResetEvent(false);

        /// <summary>
        /// Read by Status: while the device is connected and has no scan error, false makes Status
        /// report "Scanning".
        /// </summary>
        internal bool m_bParametersScanned;

        private VFDeviceContainer m_VFDevices;
        private PDParameterContainer m_PDParameters;
        private PDSessionContainer m_PDSessions;

        // Timers belonging to this device.
        private HybridDictionary m_PDTimers = new HybridDictionary();

        /// <summary>
        /// Marks the device as h1Device and creates the three child containers with this device as
        /// their owner, before any other member can use them.
        /// </summary>
        protected PhysicalDevice(Entity entity)
            : base(entity)
        {
            m_Type = DeviceTypeEnum.h1Device;
            m_VFDevices = new VFDeviceContainer(this);
            m_PDParameters = new PDParameterContainer(this);
            m_PDSessions = new PDSessionContainer(this);
        }

        /// <summary>
        /// Chains to the parameterless constructor so the containers exist, then stores the
        /// supplied device-info structure in the entity.
        /// </summary>
        public PhysicalDevice(FF.FMS.NIFBUSDefinitions.nifDeviceInfo pdeviceInfo): this()
        {
            entity.pdInfo = pdeviceInfo;
        }

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            // Copies the dictionary values into an ArrayList first, so the loop works on a
            // snapshot instead of the live collection while each timer is disposed.
            ArrayList timers = new ArrayList(m_PDTimers.Values);
            foreach (Timer timer in timers)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Interface implementation
        #region INotifyPropertyChanged Members
        /// <summary>
        /// Raised only through NotifyPropertyChanged, which in this class is called only by the
        /// IsSupported setter.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #endregion

        #region Public/Internal methods

        /// <summary>
        /// Adds a timer to PDTimers
        /// </summary>
        internal void AddTimer(string key, Timer timer, long dueTime, bool fReplace)
        {
            // Holds the writer lock across both the key check and the insert, so two callers
            // cannot both find a key missing and both add it.
            SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
            // If the key already exists and fReplace is false, nothing changes and the supplied
            // timer is never scheduled. With fReplace true, the new timer takes the key.
            // Change(dueTime, Timeout.Infinite) makes each timer fire once after dueTime ms and
            // not repeat.
            try
            {
                // whether to add a timer
                if (!m_PDTimers.Contains(key))
                {
                    // add a timer
                    m_PDTimers.Add(key, timer);
                    // set due time
                    timer.Change(dueTime, Timeout.Infinite);
                }
                else if (fReplace)
                {
                    // remove existing timer
                    m_PDTimers.Remove(key);
                    // add a timer
                    m_PDTimers.Add(key, timer);
                    // set due time
                    timer.Change(dueTime, Timeout.Infinite);
                }
            }
            finally
            {
                SynchRoot.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// Removes a timer from PDTimers
        /// </summary>
        internal void RemoveTimer(string key)
        {
            SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
            try
            {
                // The HybridDictionary indexer returns null for a missing key, so an unknown key
                // leads to the early return instead of an exception.
                Timer timer = (Timer)m_PDTimers[key];
                if (timer == null)
                {
                    return;
                }
                // Disposes the timer before removing its entry, so a removed timer cannot fire
                // later; the finally block still releases the lock on the early-return path.
                timer.Dispose();
                m_PDTimers.Remove(key);
            }
            finally
            {
                SynchRoot.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// Determines whether the PDTimers contains a specific key.
        /// </summary>
        internal bool ContainsTimer(string key)
        {
            // Takes only the reader lock, so several lookups can run at once while AddTimer and
            // RemoveTimer wait for them.
            SynchRoot.AcquireReaderLock(c_ReaderLockTimeOut);
            try
            {
                return m_PDTimers.Contains(key);
            }
            finally
            {
                SynchRoot.ReleaseReaderLock();
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Sends a specified event to client.
        /// </summary>
        /// <param name="propertyName">Self-descrisptive parameter.</param>
        private void NotifyPropertyChanged(string propertyName)
        {
            // Copies the delegate to a local first, so a handler removed on another thread between
            // the null check and the call cannot cause a null reference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Public Properties

        [ListBindable(false)]
        [Browsable(false)]
        [Bindable(false)]
        public override string Name
        {
            // The display name is the device ID from pdInfo, not a separate stored name.
            get { return DeviceID; }
        }

        [ListBindable(false)]
        [Bindable(false)]
        [Browsable(true)]
        [Category("General")]
        public string DeviceError
        {
            // Gives the message of the inherited ScanError, or an empty string when there is no
            // scan error.
            get
            {
                if (ScanError != null)
                    return ScanError.Message;
                return string.Empty;
            }
        }

        [ListBindable(false)]
        [Bindable(false)]
        [Browsable(true)]
        [Category("General")]
        public override string Status
        {
            get
            {
                string status;

                // Starts from the connection state. When connected, a scan error gives "Warning";
                // with no error, parameters not yet scanned give "Scanning". A disconnected device
                // always shows "Disconnected", even if it has a scan error.
                status = Connected ? "Connected" : "Disconnected";
                if (Connected)
                {
                    if (ScanError != null)
                       status = "Warning";
                    else
                        if (!m_bParametersScanned)
                            status = "Scanning"; 
                }

                // Puts the enum name in front of the state text, so a connected, fully scanned
                // h1Device with no error reads "h1DeviceConnected".
                status = DeviceType + status;
                return status;
            }
        }
        /// <summary>
        /// Overrides only to attach the binding and category attributes; the value comes unchanged
        /// from the base class.
        /// </summary>
        [ListBindable(false)]
        [Browsable(true)]
        [Category("General")]
        [Bindable(true)]
        public override bool Connected
        {
            get
            {
                return base.Connected;
            }
        }
        [ListBindable(false)]
        [Browsable(true)]
        [Category("General")]
        [Bindable(true)]
        public override DeviceTypeEnum DeviceType
        {
            get
            {
                return base.DeviceType;
            }
        }
        /// <summary>
        /// Gives out the same lock object every time, so every caller that locks on it shares one
        /// monitor.
        /// </summary>
        public object ScanSyncRoot
        {
            get { return m_ScanSyncRoot; }
        }

        /// <summary>
        /// Auto-property with no initializer, so it stays null until someone assigns a list.
        /// </summary>
        public List<DownloadDomainInfo> Domains { get; set; }

        /// <summary>
        /// The setter raises PropertyChanged every time, even when the new value equals the old
        /// one.
        /// </summary>
        public bool IsSupported
        {
            get
            {
                return m_isSupported;
            }
            set
            {
                m_isSupported = value;
                NotifyPropertyChanged("IsSupported");
            }
        }

        [Bindable(true)]
        [ReadOnly(true)]
        [Browsable(true)]
        [ListBindable(true)]
        [Category("Statistic")]
        public int DisconnectCounter
        {
            // Getter and setter lock only around the single field access, using the reader and
            // writer lock on SynchRoot respectively.
            get
            {
                SynchRoot.AcquireReaderLock(c_ReaderLockTimeOut);
                int counter = entity.DisconnectCounter;
                SynchRoot.ReleaseReaderLock();
                return counter;
            }
            set
            {
                SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
                entity.DisconnectCounter = value;
                SynchRoot.ReleaseWriterLock();
            }
        }

        [Bindable(true)]
        [Category("Physical Device")]
        [Browsable(true)]
        [ListBindable(false)]
        [RefreshProperties(RefreshProperties.All)]
        public bool WatchAllParameters
        {
            get
            {
                SynchRoot.AcquireReaderLock(c_ReaderLockTimeOut);
                bool watchAll = entity.WatchAllParameters;
                SynchRoot.ReleaseReaderLock();
                return watchAll;
            }
            // Setting true clears WatchFailedParameters under the same writer lock, so the two
            // options are never both true after a set; setting false leaves the other option as it
            // was.
            set
            {
                SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
                entity.WatchAllParameters = value;
                if (value)
                    entity.WatchFailedParameters = false;
                SynchRoot.ReleaseWriterLock();
            }
        }

        [Bindable(true)]
        [Category("Physical Device")]
        [Browsable(true)]
        [ListBindable(false)]
        [RefreshProperties(RefreshProperties.All)]
        public bool WatchFailedParameters
        {
            get
            {
                SynchRoot.AcquireReaderLock(c_ReaderLockTimeOut);
                bool watchFailed = entity.WatchFailedParameters;
                SynchRoot.ReleaseReaderLock();
                return watchFailed;
            }
            // Mirror of WatchAllParameters: setting true clears WatchAllParameters under the same
            // lock, and RefreshProperties.All makes a property grid re-read both values.
            set
            {
                SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
                entity.WatchFailedParameters = value;
                if (value)
                    entity.WatchAllParameters = false;
                SynchRoot.ReleaseWriterLock();
            }
        }


        [Bindable(true)]
        [Browsable(true)]
        [ListBindable(true)]
        [Category("Physical Device")]
        public string DeviceID
        {
            get
            {
                // Read without taking SynchRoot, unlike PDTag and Address, which read the same
                // pdInfo structure under the reader lock.
                return entity.pdInfo.deviceID;
            }
        }

        [Bindable(true)]
        [Browsable(true)]
        [ListBindable(true)]
        [Category("Physical Device")]
        public string PDTag
        {
            get
            {
                SynchRoot.AcquireReaderLock(c_ReaderLockTimeOut);
                string Value = entity.pdInfo.pdTag;
                SynchRoot.ReleaseReaderLock();
                return Value;
            }
        }

        [ListBindable(true)]
        [Bindable(false)]
        [Browsable(false)]
        [Category("Physical Device")]
        public byte Address
        {
            get
            {
                SynchRoot.AcquireReaderLock(c_ReaderLockTimeOut);
                byte Value = entity.pdInfo.nodeAddress;
                SynchRoot.ReleaseReaderLock();
                return Value;
            }
        }

        [Bindable(true)]
        [Browsable(true)]
        [ListBindable(true)]
        [Category("Physical Device")]
        public string hexAddress
        {
            get
            {
                SynchRoot.AcquireReaderLock(c_ReaderLockTimeOut);
                // BitConverter.ToString on a single byte gives two uppercase hex digits, so node
                // address 20 shows as "0x14 (20)".
                string Value = "0x" + BitConverter.ToString(new byte[] { entity.pdInfo.nodeAddress }) + " (" + entity.pdInfo.nodeAddress.ToString() + ")";
                SynchRoot.ReleaseReaderLock();
                return Value;
            }
        }

        [Bindable(false)]
        [Browsable(false)]
        [ListBindable(false)]
        [Category("Physical Device")]
        public uint Flags
        {
            get
            {
                SynchRoot.AcquireReaderLock(c_ReaderLockTimeOut);
                uint Value = entity.pdInfo.flags;
                SynchRoot.ReleaseReaderLock();
                return Value;
            }
        }
        [Bindable(true)]
        [Browsable(true)]
        [ListBindable(false)]
        [Category("Physical Device")]
        public string binFlags
        {
            get
            {
                SynchRoot.AcquireReaderLock(c_ReaderLockTimeOut);
                // BitConverter.GetBytes turns the 32-bit flags into four bytes in the machine's
                // byte order, and BitArray unpacks them into 32 bits, bit 0 of the first byte
                // first; the string built from them gets a "b" prefix.
                BitArray ba = new BitArray(BitConverter.GetBytes(entity.pdInfo.flags));
                string Value = "b" + BitArrayToBitString(ba);
                SynchRoot.ReleaseReaderLock();
                return Value;
            }
        }

        [Bindable(false)]
        [Category("VFD Resource Info")]
        [Browsable(true)]
        public string ManifactureID
        {
            // Shows the value in hex and then in decimal, for example 486 becomes "0x1E6 (486)";
            // ddType, deviceRevision and ddRevision use the same format.
            get { return string.Format("0x{0:X} ({0})", entity.ManifactureID); }
        }

        [Bindable(false)]
        [Category("VFD Resource Info")]
        [Browsable(true)]
        public string Manufacturer
        {
            get { return entity.Manufacturer; }
        }

        [Bindable(false)]
        [Category("VFD Resource Info")]
        [Browsable(true)]
        public string ddType
        {
            get { return string.Format("0x{0:X} ({0})", entity.ddType); }
        }


        [Bindable(false)]
        [Category("VFD Resource Info")]
        [Browsable(true)]
        public string DevType
        {
            // Passes through the entity's DeviceType string; it is unrelated to the DeviceType
            // enum property inherited from the base class.
            get { return entity.DeviceType; }
        }

        [Bindable(false)]
        [Category("VFD Resource Info")]
        [Browsable(true)]
        public string deviceRevision
        {
            get { return string.Format("0x{0:X} ({0})", entity.deviceRevision); }
        }

        [Bindable(false)]
        [Category("VFD Resource Info")]
        [Browsable(true)]
        public string ddRevision
        {
            get
            {
                return string.Format("0x{0:X} ({0})", entity.ddRevision);
            }
        }

        /// <summary>
        /// Raw, unformatted version of ManifactureID for binding and code; hidden from the property
        /// grid by Browsable(false). The other ...Original properties do the same for their fields.
        /// </summary>
        [Bindable(true)]
        [Category("VFD Resource Info")]
        [Browsable(false)]
        public uint ManifactureIDOriginal
        {
            get { return entity.ManifactureID; }
        }

        [Bindable(true)]
        [Category("VFD Resource Info")]
        [Browsable(false)]
        public UInt16 ddTypeOriginal
        {
            get { return entity.ddType; }
        }

        [Bindable(true)]
        [Category("VFD Resource Info")]
        [Browsable(false)]
        public UInt16 deviceRevisionOriginal
        {
            get { return entity.deviceRevision; }
        }

        [Bindable(true)]
        [Category("VFD Resource Info")]
        [Browsable(false)]
        public UInt16 ddRevisionOriginal
        {
            get
            {
                return entity.ddRevision;
            }
        }

        /// <summary>
        /// Containers are created once in the constructor and never replaced, so callers can keep
        /// these references.
        /// </summary>
        [ListBindable(true)]
        [Bindable(true)]
        [Browsable(false)]
        public VFDeviceContainer VFDevices
        {
            get { return m_VFDevices; }
        }

        [ListBindable(true)]
        [Bindable(true)]
        [Browsable(false)]
        public PDSessionContainer PDSessions
        {
            get { return m_PDSessions; }
        }

        [ListBindable(false)]
        [Bindable(false)]
        [Browsable(false)]
        public PDParameterContainer PDParameters
        {
            get { return m_PDParameters; }
        }

        /// <summary>
        /// Blocks for up to msToWait ms or until m_ConnectedEvent is signalled. The wait result is
        /// discarded, so the caller cannot tell a timeout from coming online and should check
        /// Connected afterwards.
        /// </summary>
        public void WaitToComeOnline(int msToWait)
        {
            this.m_ConnectedEvent.WaitOne(msToWait, false);
        }

        /// <summary>
        /// Updates physical device address with topology discovery algorithm.
        /// 
        /// Parameters
        /// 
        /// bAlways     - Whether to update address or not
        /// 
        /// </summary>
        public void ManualUpdate(bool bAlways)
        {
            // Runs topology discovery when forced, or when the address read under the reader lock
            // is above 247. The cast throws if Parent is not an InterfaceDevice.
            if (bAlways || (Address > 247))
            {
                ((InterfaceDevice)Parent).CheckTopologyChange(true, this);
            }
        }
        [Bindable(true)]
        [Browsable(true)]
        [ListBindable(true)]
        [Category("Statistic")]
        public int Started
        {
            // The statistic getters read entity fields directly, without taking SynchRoot.
            get { return entity.Started; }
        }

        [ListBindable(true)]
        [Bindable(true)]
        [Browsable(true)]
        [Category("Statistic")]
        public int TimedOut
        {
            get { return entity.TimedOut; }
        }

        [ListBindable(true)]
        [Bindable(true)]
        [Browsable(true)]
        [Category("Statistic")]
        public int Failed
        {
            get { return entity.Failed; }
        }

        [ListBindable(true)]
        [Bindable(true)]
        [Browsable(true)]
        [Category("Statistic")]
        public int Succeed
        {
            get { return entity.Succeed; }
        }

        [ListBindable(true)]
        [Bindable(true)]
        [Browsable(true)]
        [Category("Statistic")]
        public int ResponseFailed
        {
            get { return entity.ResponseFailed; }
        }

        [ListBindable(true)]
        [Bindable(true)]
        [Browsable(true)]
        [Category("Statistic")]
        public int ResponseTimedOut
        {
            get { return entity.ResponseTimedOut; }
        }

        #endregion

        #region Internal Properties
        /// <summary>
        /// Casts the base class's m_entity to this class's Entity, so every field access in this
        /// class goes through the record the constructor supplied.
        /// </summary>
        internal Entity entity
        {
            get { return (Entity)m_entity; }
        }
        #endregion

        #region ITaskListenner Members

        /// <summary>
        /// Counts one start per non-bulk task inside an edit block; a null task throws before any
        /// edit is opened.
        /// </summary>
        public void OnTaskStarting(ITask task)
        {
            if (task == null)
                throw new ArgumentNullException("task");

            // bulk tasks are usually not filling the reqular statistics
            if (task is IBulkTask)
                return;

            // Opens an edit on the component around the counter update, matched by EndEdit below.
            BeginEdit(true);

            int started = entity.Started;
            Interlocked.Increment(ref started);
            entity.Started = started;

            EndEdit();
        }

        /// <summary>
        /// Counts each non-bulk task once, in exactly one of Failed, TimedOut or Succeed, depending
        /// on its request state. The response counters are counted separately and only for Failed
        /// or TimedOut response states.
        /// </summary>
        public void OnTaskFinished(ITask task)
        {
            if (task == null)
                throw new ArgumentNullException("task");

            // bulk tasks are usually not filling the reqular statistics
            if (task is IBulkTask)
                return;

            // Open a transaction
            BeginEdit(true);

            try
            {
                // Throws InvalidCastException if TaskInfo does not implement ITransactionContext;
                // the catch below then cancels the edit, so none of this task's counters are kept.
                ITransactionContext context = (ITransactionContext)task.TaskInfo;

                // Check for request state
                switch (context.RequestState)
                {
                    case RequestStateEnum.Failed:
                        {
                            int failed = entity.Failed;
                            Interlocked.Increment(ref failed);
                            entity.Failed = failed;
                        }
                        break;
                    case RequestStateEnum.TimedOut:
                        {
                            int timeouted = entity.TimedOut;
                            Interlocked.Increment(ref timeouted);
                            entity.TimedOut = timeouted;
                        }
                        break;
                    // Any request state other than Failed or TimedOut counts as a success.
                    default:
                        {
                            int succeed = entity.Succeed;
                            Interlocked.Increment(ref succeed);
                            entity.Succeed = succeed;
                        }
                        break;
                }

                // Response states other than Failed and TimedOut leave both response counters
                // unchanged.
                switch (context.ResponseState)
                {
                    case RequestStateEnum.Failed:
                        entity.ResponseFailed++;
                        break;
                    case RequestStateEnum.TimedOut:
                        entity.ResponseTimedOut++;
                        break;
                }
                EndEdit();
            }
            catch (Exception)
            {
                // Cancels the open edit and swallows the exception, so a task whose info cannot be
                // read leaves no counter changes and reports no error to the caller.
                CancelEdit();
            }
        }

        #endregion
        #region Nested type: Entity

        /// <summary>
        /// Component entity.
        /// </summary>
        [ComVisible(false)]
        public class Entity : PhysicalComponentEntity
        {
            /// <summary>
            /// Plain public fields that hold all persisted device state; PhysicalDevice reaches
            /// them through its entity property.
            /// </summary>
            public bool WatchAllParameters;
            public bool WatchFailedParameters;
            public FF.FMS.NIFBUSDefinitions.nifDeviceInfo pdInfo;
            public int DisconnectCounter;
            public int Started;
            public int TimedOut;
            public int Failed;
            public int Succeed;
            public int ResponseFailed;
            public int ResponseTimedOut;
            public string Manufacturer;
            public string DeviceType;
            public byte SoftwareDownloadSupport;
            public uint ManifactureID;
            public ushort ddType;
            public ushort deviceRevision;
            public ushort ddRevision;
            /// <summary>
            /// Starts from the base class's clone, then assigns the value fields listed here one by
            /// one; a field added to this class must also be added here to be carried into the
            /// clone.
            /// </summary>
            public override object Clone()
            {
                PhysicalDevice.Entity entity = (Entity)base.Clone();
                entity.pdInfo = pdInfo;
                entity.WatchAllParameters = WatchAllParameters;
                entity.WatchFailedParameters = WatchFailedParameters;
                entity.DisconnectCounter = DisconnectCounter;
                entity.Started = Started;
                entity.TimedOut = TimedOut;
                entity.Failed = Failed;
                entity.Succeed = Succeed;
                entity.ResponseFailed = ResponseFailed;
                entity.ResponseTimedOut = ResponseTimedOut;
                entity.SoftwareDownloadSupport = SoftwareDownloadSupport;
                entity.ManifactureID = ManifactureID;
                entity.ddType = ddType;
                entity.deviceRevision = deviceRevision;
                entity.ddRevision = ddRevision;
                return entity;
            }
        }
        #endregion
    }
    /// <summary>
    /// Represents a physical device container.
    /// </summary>
    [ComVisible(false)]
    public class PhysicalDeviceContainer : DataComponentContainer
    {
        /// <summary>
        /// Passing null creates a container with no owner.
        /// </summary>
        public PhysicalDeviceContainer()
            : this(null)
        {
        }

        /// <summary>
        /// Passes typeof(PhysicalDevice) as the item type to the base container and sets the
        /// display name shown for this list.
        /// </summary>
        public PhysicalDeviceContainer(object owner)
            : base(typeof(PhysicalDevice), owner)
        {
            ((IDataComponentContainer)this).DisplayName = "PhysicalDevice List";
        }
        /// <summary>
        /// Typed wrapper over the non-generic IList indexer; the getter throws InvalidCastException
        /// if the stored item is not a PhysicalDevice.
        /// </summary>
        public PhysicalDevice this[int index]
        {
            get
            {
                return (PhysicalDevice)((IList)this)[index];
            }
            set
            {
                ((IList)this)[index] = value;
            }
        }
        /// <summary>
        /// Linear scan that returns the first device whose ID matches by ordinal, case-sensitive
        /// string equality, or null when none matches, including on an empty container.
        /// </summary>
        public PhysicalDevice GetByDeviceID(string deviceID)
        {
            foreach (PhysicalDevice component in this)
            {
                if (component.DeviceID == deviceID)
                    return component;
            }
            return null;
        }

        /// <summary>
        /// Each Address read takes that device's reader lock, so a scan can wait on any device
        /// currently holding its writer lock.
        /// </summary>
        public PhysicalDevice GetByAddress(byte address)
        {
            foreach (PhysicalDevice component in this)
            {
                if (component.Address == address)
                    return component;
            }
            return null;
        }

        /// <summary>
        /// Compares tags with string ==, so a null tag argument only matches a device whose PDTag
        /// is also null.
        /// </summary>
        public PhysicalDevice GetByTag(string tag)
        {
            foreach (PhysicalDevice component in this)
            {
                if (component.PDTag == tag)
                    return component;
            }
            return null;
        }
    }
}
