/*
 * Wraps one DTM list entry and its lazily opened proxy, exposing identity, tags, bus addresses,
 * online and offline transitions, GUIs, functions and XML commands sent through
 * IMasoDTMExCmdStation. Identity and display settings are cached in fields and stored in the list
 * item's CustomAttributes under fixed keys, which the constructor reads back through
 * LoadDeviceInformation. Nearly every proxy-facing member first calls OpenDTM, which creates the
 * proxy at most once and subscribes to its events; failures go through HandleException and yield
 * null, false or -1. Proxy events drive audit logging, project saving and background copying of
 * devdata file contents into the test data service, and a ManualResetEvent keeps sequencer runs
 * exclusive.
 */
using System;
using System.Drawing;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Xml;

using GaltaVia.FrameUtil;
using GaltaVia.FrameInterface;
using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Xml;
using Exceptions = OEMFDTContainer.Runtime.Exceptions;
using Fdt.Dtm.Functions;
using Fdt.Dtm;
using Fdt.Dtm.Network;
using ValVueInterfacesLib;
using Fdt.Communication;
using Jigfdt.Fdt100;
using GaltaVia.FrameData;
using GaltaVia.FrameData.Domain.ZENVOTRO;
using System.IO;
using GaltaVia.FrameData.Domain;
using GaltaVia.FrameData.Domain.Test;

namespace GaltaVia.FrameFccExtension.Impl
{
    /// <summary>
    /// Each instance pairs one IDTMListItem with at most one open proxy. m_syncRoot guards creating
    /// and disposing that proxy. lock(this) guards the parent channel lookup, TryGoOnline, the
    /// modal ExecuteFunction, the background data save and the sequencer flag, so all of these wait
    /// for each other.
    /// </summary>
    public class DTMItem : IDTMItem
    {
        /// <summary>
        /// Keys under which values are stored in the list item's CustomAttributes. Every getter and
        /// setter here goes through the same key, so renaming one means values already stored under
        /// the old key are no longer found.
        /// </summary>
        private const string NOTES = "Notes";
        private const string CHANNELDISPLAYED = "DisplayChannel";
        private const string CHANNELWITHDEVICEDISPLAYED = "DisplayChannelWithDevice";
        private const string DEVICETAG = "DeviceTag";
        private const string DEVICEID = "DeviceId";
        private const string DEVICETAGMODIFIED = "DeviceTagModified";
        private const string PDTAG = "PdTag";
        private const string VFDTAG = "VfdTag";
        private const string MANUFACTURERID = "ManufacturerId";
        private const string DEVICETYPEID = "DeviceTypeId";
        /// <summary>
        /// Formatted with BlockType.ToString(), so each block type gets its own attribute key, for
        /// example a block type named Transducer becomes "Transducer_BlockIndices".
        /// </summary>
        private const string BLOCKINDICESFORMAT = "{0}_BlockIndices";
        private const string DEVICESTATUS = "DeviceStatus";
        private const string DEVICEHEALTHYCONFIG = "DeviceHealthyConfig";
        private const string PROTOCOL_HART = "036D1498-387B-11D4-86E1-00E0987270B9";

        /// <summary>
        /// Lock object used only by OpenDTM, OpenDTMSlient and Dispose, so two threads never create
        /// or dispose the proxy at the same time.
        /// </summary>
        private object m_syncRoot = new object();
        private bool m_isProtocolLicensed = true;
        private IDTMListItem m_dtmItem;
        private IDTMItem m_parentDTM;
        private IExceptionManager m_exceptionManager;
        private INetworkViewControl m_networkViewControl = null;
        private IResourceService m_resourceService;
        private IAuditTrailService m_auditTrailService;
        private GaltaVia.FrameData.IVLMDataService m_TestDataService;
        private IProjectService m_projectService;

        private IDTMProxy m_dtmProxy = null;
        private IDeviceIdentifyService m_deviceIdentifyService;
        private DTMListWrapper m_dtmList;
        private ICommChannelProxy m_parentCommChannel;
        private IContainerService m_containerService;
        private ISequencerExecutionService m_sequencerExecutionService;
        private IMasoDTMExCmdResultConsumerEx m_cmdResultConsumer;
        private IRegistrationService m_registrationService;

        private IValveDataService m_valveDataService;
        private IFDTService m_fdtService;
        private ISecurityService m_securityService;

        private string m_deviceId;
        private string m_pdTag;
        private string m_vfdTag;
        /// <summary>
        /// Per-instance cache in front of the "{0}_BlockIndices" attributes. It stays null until
        /// GetBlockIndices parses an attribute or SetBlockIndices stores a list.
        /// </summary>
        private Dictionary<BlockType, IList<int>> m_BlockIndices = null;
        /// <summary>
        /// Last non-null status handed to DeviceStatus, serialized into the DEVICESTATUS attribute.
        /// The constructor restores it, but it does not restore the live m_deviceStatus.
        /// </summary>
        private DeviceStatusInformation m_deviceStatusSaved = null;

        /// <summary>
        /// Live status shown by HealthyIcon and StatusIcon. It starts null on every construction,
        /// so both icons stay null until DeviceStatus is assigned.
        /// </summary>
        private DeviceStatusInformation m_deviceStatus = null;
        private string m_deviceTag;
        private DeviceIdentifierValue m_deviceTypeId = null;
        private string m_deviceVersion = null;
        private DeviceIdentifierValue m_manufacturerId = null;
        private string m_parentCommChannelId;
        /// <summary>
        /// True only while OpenDTM or OpenDTMSlient is creating the proxy, because a finally block
        /// resets it. OpeningProxy reports it.
        /// </summary>
        private bool m_proxyOpening = false;
        /// <summary>
        /// Set once the Maso-specific setup at the end of OpenDTM has run, so licensing, command
        /// station initialization and the extra commands are sent only once per instance.
        /// </summary>
        private bool m_masoOpening = false;
        /// <summary>
        /// Once set, OpenDTM and OpenDTMSlient return false at once and never try to open the DTM
        /// again for this instance.
        /// </summary>
        private bool m_proxyOpeningFailed = false;
        private bool m_goingOnline = false;
        private bool m_goingOffline = false;
        /// <summary>
        /// Marks that an error has already been shown to the user, either by Events_DTMError or by
        /// the failure paths of GoOnline. The next proxy-invoked HandleException call then reports
        /// silently and clears the flag, so one failure does not produce two messages.
        /// </summary>
        private volatile bool m_errorReported = false;
        /// <summary>
        /// Created signaled, meaning no sequencer is running. The ExecutingSequencer setter resets
        /// it when a run starts and sets it when the run ends, and WaitForSequencerFinish blocks on
        /// it.
        /// </summary>
        private ManualResetEvent m_executingSequencerFinishedEvent = new ManualResetEvent(true);
        private volatile bool m_executingSequencer = false;
        /// <summary>
        /// Set by StartReadingDeviceStatus and cleared by EndReadingDeviceStatus. A parent's
        /// ReadingChildDeviceStatus reads this field directly on its child DTMItem objects.
        /// </summary>
        private volatile bool m_readingDeviceStatus = false;
        private bool m_IsConnected;
        private string _longTag;
        /// <summary>
        /// Last state seen by Events_DTMStateChanged. Repeated notifications of the same state are
        /// ignored when no error is attached.
        /// </summary>
        private DTMStateEnum oldDtmState;

        /// <summary>
        /// Set by the DevDataPath getter, and also by GetDeviceID and GetRegistrationLevel from a
        /// DATAMANAGE_STORE_FILE entry. The getter rebuilds the path on every read, so a value
        /// taken from the DTM lasts only until DevDataPath is read again.
        /// </summary>
        private string _devdataPath;
        /// <summary>
        /// Keeps the passed services, resolves the other services from the container, then loads
        /// the cached identity. If dtmList is null the constructor returns before assigning
        /// anything, which leaves the list item and every service null.
        /// </summary>
        public DTMItem(DTMListWrapper dtmList,
                       IDTMListItem dtmItem,
                       IContainerService containerService,
                       IExceptionManager exceptionManager,
                       IResourceService resourceService,
                       IAuditTrailService m_auditTrailService,
                       IProjectService m_projectService,
                       IDeviceIdentifyService deviceIdentifyService)
        {
            if (dtmList == null)
                return;

            this.m_dtmList = dtmList;
            this.m_dtmItem = dtmItem;
            this.m_exceptionManager = exceptionManager;
            this.m_resourceService = resourceService;
            this.m_containerService = containerService;
            // These services are resolved here instead of being passed in, so the container must
            // already have them registered when a DTMItem is created.
            this.m_valveDataService = containerService.Resolve<IValveDataService>();
            this.m_auditTrailService = m_auditTrailService;
            this.m_projectService = m_projectService;
            this.m_deviceIdentifyService = deviceIdentifyService;
            this.m_fdtService = containerService.Resolve<IFDTService>();
            this.m_securityService = containerService.Resolve<ISecurityService>();
            this.m_TestDataService = containerService.Resolve<GaltaVia.FrameData.IVLMDataService>();
            this.m_sequencerExecutionService = containerService.Resolve<ISequencerExecutionService>();
            this.m_registrationService = containerService.Resolve<IRegistrationService>();
            m_networkViewControl = m_containerService.Resolve<INetworkViewControl>();
            // Must run last, because it reads m_dtmItem's CustomAttributes and type info, and
            // m_dtmItem is assigned above.
            this.LoadDeviceInformation();
        }

        #region IDTMItem Members

        #region Device/DTM Properties


        /// <summary>
        /// Reads the bus addresses straight from an already open proxy and never calls OpenDTM, so
        /// it returns null until some other member has opened the DTM. Null is also returned for
        /// non-FDT 1.2x proxies and when the DTM reports the function as unsupported. Any other
        /// exception is reported as proxy-invoked.
        /// </summary>
        public BusAddress[] BusAddress
        {
            get
            {
                if (this.m_dtmProxy == null)
                    return null;

                if (!(this.m_dtmProxy is IFDT12xDTMProxy))
                    return null;

                try
                {
                    return ((IFDT12xDTMProxy)this.m_dtmProxy).BusAddress;
                }
                catch (Exceptions.DTMFunctionNotSupportedException)
                {
                    return null;
                }
                catch (Exception ex)
                {
                    HandleException(ex, true);
                    return null;
                }
            }
        }

        /// <summary>
        /// The getter returns an empty string when no note is stored. The setter writes the
        /// attribute only when the text actually changes.
        /// </summary>
        public string Notes
        {
            get
            {
                ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
                lock (customAttributes)
                {
                    return customAttributes.Exists(NOTES) ? customAttributes[NOTES] : string.Empty;
                }
            }
            set
            {
                try
                {
                    // The old text is read first so that it can appear in the audit message.
                    string oldName = this.Notes;
                    if (!StrUtil.ValueEquals(oldName, value))
                    {
                        ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
                        lock (customAttributes)
                        {
                            if (customAttributes.Exists(NOTES))
                                customAttributes[NOTES] = value;
                            else
                                customAttributes.Add(NOTES, value, true);
                        }

                        // Only the Device, Gateway and Communication categories get an audit
                        // entry; for other categories the note changes without one. Each message
                        // quotes the old and the new text, using this object's ToString.
                        if (this.DTMDeviceTypeInfo.DTMType == DtmCategory.Device)
                            this.m_auditTrailService.LogDeviceOperation(DeviceOperationType.ChangeDeviceNotes, this,
                                string.Format("Change Notes for {0} from \"{1}\" to \"{2}\"", this, oldName, value));
                        else if (this.DTMDeviceTypeInfo.DTMType == DtmCategory.Gateway)
                            this.m_auditTrailService.LogApplicationAuditTrail(ApplicationType.ChangeGatewayNotes,
                                string.Format("Change Notes for {0} from \"{1}\" to \"{2}\"", this, oldName, value));
                        else if (this.DTMDeviceTypeInfo.DTMType == DtmCategory.Communication)
                            this.m_auditTrailService.LogApplicationAuditTrail(ApplicationType.ChangeCommunicationNotes,
                                string.Format("Change Notes for {0} from \"{1}\" to \"{2}\"", this, oldName, value));
                    }
                }
                catch (Exception e)
                {
                    // Reported with proxyInvoked false and silent left false, so a failure here,
                    // including one raised by the audit service, is always shown.
                    HandleException(e, false);
                }
            }
        }

        /// <summary>
        /// Returns null when either the list item or its type info is missing. IsDevice and
        /// IsGateway rely on catching the NullReferenceException that follows from that.
        /// </summary>
        public TypeInfoProvider DTMDeviceTypeInfo
        {
            get
            {
                if (this.m_dtmItem == null)
                {
                    return null;
                }
                if (this.m_dtmItem.DTMTypeInfo == null)
                {
                    return null;
                }
                return this.m_dtmItem.DTMTypeInfo;
            }
        }

        /// <summary>
        /// Any exception, such as missing type info, counts as "not a device" instead of reaching
        /// the caller.
        /// </summary>
        public bool IsDevice
        {
            get
            {
                try
                {
                    return DTMDeviceTypeInfo.DTMType == DtmCategory.Device;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }


        public bool IsGateway
        {
            get
            {
                try
                {
                    return DTMDeviceTypeInfo.DTMType == DtmCategory.Gateway;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public string DTMID
        {
            get
            {
                return this.m_dtmItem.DTMID;
            }
        }

        public DTMStateEnum DTMState
        {
            get
            {
                return this.m_dtmItem.DTMState;
            }
        }

        public Icon DeviceIcon
        {
            get
            {
                return this.m_dtmItem.DeviceIcon;
            }
        }

        public IDTMListItem DTMListItem
        {
            get
            {
                return this.m_dtmItem;
            }
        }

        /// <summary>
        /// Opens the DTM, then parses the first bus address string as a decimal integer. For
        /// example "12" gives 12, while "" or "0x0C" gives null. No address list or an empty one
        /// also gives null.
        /// </summary>
        public int? Address
        {
            get
            {
                if (OpenDTM())
                {
                    if (this.BusAddress == null || this.BusAddress.Length == 0)
                        return null;

                    // Each read of BusAddress queries the proxy again, so this getter asks the DTM
                    // for its addresses up to three times.
                    string strAddress = this.BusAddress[0].BusAddressString;
                    if (DataUtil.IsEmpty(strAddress))
                        return null;

                    int address;
                    if (int.TryParse(strAddress, out address))
                        return address;
                }
                return null;
            }
            set
            {
                // Goes through SetBusAddress without the DTM's user interface. Its success flag is
                // dropped, and a null value is ignored there.
                this.SetBusAddress(false, value);
            }
        }

        /// <summary>
        /// The later sources win: the list item's TAG, then the open proxy's TAG, then the
        /// DEVICETAG override in CustomAttributes. If the first read throws, the literal "TAG" is
        /// returned; if a later read throws, the last value already read is kept.
        /// </summary>
        public string TAG
        {
            get
            {
                ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
                lock (customAttributes)
                {
                    // Fallback returned only if reading the list item's TAG throws.
                    string TagValue = "TAG";
                    try
                    {
                        TagValue = this.m_dtmItem.TAG;
                        if (this.m_dtmProxy != null)
                            TagValue = this.m_dtmProxy.TAG;
                        if (customAttributes.Exists(DEVICETAG))
                            TagValue = customAttributes[DEVICETAG];
                    }
                    catch
                    {

                    }
                    return TagValue;
                }
            }
            // The setter keeps the DEVICETAG override in CustomAttributes and mirrors the result
            // into m_deviceTag. It does not write to the proxy.
            set
            {
                string strDefTag = this.TAG;
                ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
                lock (customAttributes)
                {
                    // Null clears the override, so TAG falls back to the proxy or the list item,
                    // and m_deviceTag takes the list item's tag.
                    if (value == null)
                    {
                        if (customAttributes.Exists(DEVICETAG))
                            customAttributes.Remove(DEVICETAG);
                        value = this.DTMListItem.TAG;
                    }
                    else if (!customAttributes.Exists(DEVICETAG))
                    {
                        customAttributes.Add(DEVICETAG, value, true);
                    }
                    else if (!StrUtil.ValueEquals(customAttributes[DEVICETAG], value)
                                            && this.m_dtmProxy != null)
                    {
                        // An override that already exists is replaced only while the proxy is open
                        // and the value differs. With the proxy closed the attribute keeps its old
                        // value, although m_deviceTag still changes below.
                        customAttributes[DEVICETAG] = value;
                    }
                }

                // Set in every branch, including the case where the attribute was left unchanged.
                m_deviceTag = value;
            }
        }

        /// <summary>
        /// Plain storage. GetDeviceID fills it from a "Long Tag" detail entry, and
        /// ExecuteSequenceCommand from a "Long Tag" config entry.
        /// </summary>
        public string LongTag
        {
            get
            {
                return _longTag;
            }
            set
            {
                _longTag = value;
            }
        }
        /// <summary>
        /// Filled by GetDeviceID from the "Firmware" detail entry.
        /// </summary>
        public string FWversion { get; set; }

        /// <summary>
        /// Rebuilds the devdata file path from the device ID, the DTM's declared device type ID and
        /// the DTM prog ID on every read. The final path comes from
        /// OpenFileHelper.GetCommAppDataFolder. Any failure, such as a non-numeric type ID or type
        /// info that is not Fdt12xTypeInfoProvider, gives an empty string.
        /// </summary>
        public string DevDataPath
        {

            get
            {
                try
                {
                    // The device ID is left-padded with zeros to eight characters, so "1234"
                    // becomes "00001234". A longer ID is kept unchanged.
                    string t1 = DeviceId.PadLeft(8, '0');
                    // The type ID is written in hex with at least two digits. For example, a type
                    // ID of 26094 with device ID 1234 gives "65EE_00001234".
                    string t2 = string.Format("{0:X2}_{1}", Convert.ToInt32(DTMDeviceTypeId), t1);
                    // Type IDs below 10000 get two more leading zeros. A type ID of 7 becomes
                    // "07_00001234" and then "0007_00001234".
                    if (Convert.ToInt32(DTMDeviceTypeId) < 10000)
                    {
                        t2 = "00" + t2;
                    }

                    // The prog-ID-specific folder name comes from DTMProgIDConstants. The cast
                    // yields null for non-FDT 1.2x type info, and that lands in the catch below.
                    string progPath = GaltaVia.FrameUtil.DTMProgIDConstants.GET_DTM_PROGRAMDATA(((DTMDeviceTypeInfo as Fdt12xTypeInfoProvider).DtmProgId));
                    string temppath = string.Format(@"C:\ProgramData\ExampleVendor\" + progPath + @"\Data\Devices\{0}\{1}.devdata", t2, t2);

                    // The template path under a fixed ProgramData folder uses the same name for
                    // the device folder and the file, then goes through GetCommAppDataFolder.
                    _devdataPath = OpenFileHelper.GetCommAppDataFolder(temppath);
                }
                catch
                {
                    // Failure is reported as an empty path, and LoadDevDataFromDTM then finds no
                    // file.
                    _devdataPath = "";

                }

                return _devdataPath;
            }
        }
        #endregion

        /// <summary>
        /// Restores the cached identity, tags and saved status objects from CustomAttributes while
        /// holding their lock. A field whose attribute is missing stays null, and the matching
        /// getter derives or reads its value later.
        /// </summary>
        private void LoadDeviceInformation()
        {
            ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
            lock (customAttributes)
            {
                //Device Information
                if (customAttributes.Exists(DEVICEID))
                    m_deviceId = customAttributes[DEVICEID];

                if (customAttributes.Exists(PDTAG))
                    m_pdTag = customAttributes[PDTAG];

                if (customAttributes.Exists(VFDTAG))
                    m_vfdTag = customAttributes[VFDTAG];

                // Without a stored override the tag starts as the list item's TAG, the same
                // fallback RefreshTag uses.
                if (customAttributes.Exists(DEVICETAG))
                    m_deviceTag = customAttributes[DEVICETAG];
                else
                    m_deviceTag = m_dtmItem.TAG;

                //Device Type Information
                string deviceTypeId;
                string manufacturerId;
                // Gets the IDs declared in the DTM's type info XML, and sets m_deviceVersion as a
                // side effect.
                this.DeriveDeviceInfo(out manufacturerId, out deviceTypeId, out m_deviceVersion);

                // Pairs the stored device-reported value with the DTM-declared value. The pair is
                // built here only when an attribute exists; otherwise the DeviceTypeId and
                // ManufacturerId getters build it later with a null device value.
                if (customAttributes.Exists(DEVICETYPEID))
                    m_deviceTypeId = new DeviceIdentifierValue(customAttributes[DEVICETYPEID], deviceTypeId);
                if (customAttributes.Exists(MANUFACTURERID))
                    m_manufacturerId = new DeviceIdentifierValue(customAttributes[MANUFACTURERID], manufacturerId);

                // The status is kept as binary-serialized bytes encoded into a string. Anything
                // that fails to decode, or decodes to another type, leaves the saved status null
                // without any report.
                if (customAttributes.Exists(DEVICESTATUS))
                {
                    try
                    {
                        m_deviceStatusSaved = ConvertUtil.BinDeserialize(ConvertUtil.ConvertStringToByteArray(customAttributes[DEVICESTATUS])) as DeviceStatusInformation;
                    }
                    catch
                    {
                    }
                }

                // Same encoding as DEVICESTATUS. m_deviceHealthyConfiguration is declared further
                // down, next to its property.
                if (customAttributes.Exists(DEVICEHEALTHYCONFIG))
                {
                    try
                    {
                        m_deviceHealthyConfiguration = ConvertUtil.BinDeserialize(ConvertUtil.ConvertStringToByteArray(customAttributes[DEVICEHEALTHYCONFIG])) as DeviceHealthyConfiguration;
                    }
                    catch
                    {
                    }
                }
            }
        }
        #region Main Identy Information
        /// <summary>
        /// The getter prefers the cached field, then the attribute, then an empty string. The field
        /// is null only when the constructor found no attribute and nothing has been set since.
        /// </summary>
        public string DeviceId
        {
            get
            {
                if (this.m_deviceId != null)
                    return this.m_deviceId;
                ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
                lock (customAttributes)
                {
                    return customAttributes.Exists(DEVICEID) ? customAttributes[DEVICEID] : string.Empty;
                }
            }
            // The private setter is used by SetDeviceIdentity and GetDeviceID. Besides storing the
            // ID, it can drop the user's tag override and re-key the valve association.
            private set
            {
                string oldValue = DeviceId;
                // The three listed values, including the empty string, are never stored, so the
                // current ID stays in place.
                if (value != "9042009" && value != "0000000" && value != "")
                {
                    if (!StrUtil.ValueNumberEquals(oldValue, value))
                    {
                        ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
                        lock (customAttributes)
                        {
                            if (customAttributes.Exists(DEVICEID))
                            {
                                // When a different ID replaces a stored one, the DEVICETAG
                                // override is removed, so TAG falls back to the proxy or the list
                                // item for the new device.
                                if (customAttributes[DEVICEID] != value)
                                {
                                    if (customAttributes.Exists(DEVICETAG))
                                        customAttributes.Remove(DEVICETAG);
                                }
                                customAttributes[DEVICEID] = value;
                            }
                            else
                                customAttributes.Add(DEVICEID, value, true);

                        }
                        m_deviceId = value;
                        // Once the ID is known, the valve association recorded under this DTMID is
                        // moved to the device ID.
                        m_valveDataService.UpdatePositionerValveAssocFromDTMIdToDeviceId(this.DTMID, m_deviceId);
                    }
                }
            }
        }

        /// <summary>
        /// Parses the type info XML again on every read and refreshes m_deviceVersion as a side
        /// effect. The value is never cached.
        /// </summary>
        public string DTMManufacturerId
        {
            get
            {
                string manufacturerId;
                string deviceTypeId;
                DeriveDeviceInfo(out manufacturerId, out deviceTypeId, out m_deviceVersion);
                return manufacturerId;
            }
        }
        /// <summary>
        /// Derived the same way as DTMManufacturerId, including any remapping in DeriveDeviceInfo.
        /// This is the DTM-declared value, not the one reported by the device.
        /// </summary>
        public string DTMDeviceTypeId
        {
            get
            {
                string manufacturerId;
                string deviceTypeId;
                DeriveDeviceInfo(out manufacturerId, out deviceTypeId, out m_deviceVersion);
                return deviceTypeId;
            }
        }

        /// <summary>
        /// The getter uses the cache, then the attribute, then an empty string. The private setter
        /// writes only when StrUtil.ValueEquals reports a change. UpdatePdTag and SetDeviceIdentity
        /// are its callers.
        /// </summary>
        public string PdTag
        {
            get
            {
                if (this.m_pdTag != null)
                    return this.m_pdTag;
                ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
                lock (customAttributes)
                {
                    return customAttributes.Exists(PDTAG) ? customAttributes[PDTAG] : string.Empty;
                }
            }
            private set
            {
                string oldValue = PdTag;
                if (!StrUtil.ValueEquals(oldValue, value))
                {
                    ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
                    lock (customAttributes)
                    {
                        if (customAttributes.Exists(PDTAG))
                            customAttributes[PDTAG] = value;
                        else
                            customAttributes.Add(PDTAG, value, true);
                    }

                    m_pdTag = value;
                }
            }
        }
        /// <summary>
        /// Same cache-then-attribute scheme as PdTag, but with a public setter.
        /// </summary>
        public string VfdTag
        {
            get
            {
                if (this.m_vfdTag != null)
                    return this.m_vfdTag;
                ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
                lock (customAttributes)
                {
                    return customAttributes.Exists(VFDTAG) ? customAttributes[VFDTAG] : string.Empty;
                }
            }
            set
            {
                string oldValue = VfdTag;
                if (!StrUtil.ValueEquals(oldValue, value))
                {
                    ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
                    lock (customAttributes)
                    {
                        if (customAttributes.Exists(VFDTAG))
                            customAttributes[VFDTAG] = value;
                        else
                            customAttributes.Add(VFDTAG, value, true);
                    }

                    m_vfdTag = value;
                }
            }
        }

        /// <summary>
        /// Returns the cached list when there is one. Otherwise it parses the comma-separated
        /// attribute, so "1,2,3" gives [1,2,3], and caches the result. A missing attribute or
        /// collection gives null, and so does any unparsable entry, which leaves the cache
        /// untouched.
        /// </summary>
        public IList<int> GetBlockIndices(BlockType blockType)
        {
            if (m_BlockIndices != null && m_BlockIndices.ContainsKey(blockType))
                return m_BlockIndices[blockType];

            string strBlockIndicesIndicator = string.Format(BLOCKINDICESFORMAT, blockType.ToString());
            ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
            if (customAttributes == null)
                return null;

            lock (customAttributes)
            {
                if (customAttributes.Exists(strBlockIndicesIndicator))
                {

                    try
                    {
                        string strBlockIndices = customAttributes[strBlockIndicesIndicator];
                        // An empty stored string splits into one empty element, int.Parse then
                        // throws, and the method returns null.
                        string[] arrayBlockIndices = strBlockIndices.Split(new char[] { ',' });
                        int[] blockIndices = new int[arrayBlockIndices.Length];
                        for (int i = 0; i < arrayBlockIndices.Length; i++)
                        {
                            blockIndices[i] = int.Parse(arrayBlockIndices[i]);
                        }
                        if (m_BlockIndices == null)
                            m_BlockIndices = new Dictionary<BlockType, IList<int>>();
                        m_BlockIndices[blockType] = blockIndices;
                        return blockIndices;
                    }
                    catch
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Updates the cache first, then writes the same list to CustomAttributes. If there is no
        /// attribute collection, only the cache changes.
        /// </summary>
        public void SetBlockIndices(BlockType blockType, IList<int> blockIndices)
        {
            if (m_BlockIndices == null)
                m_BlockIndices = new Dictionary<BlockType, IList<int>>();
            m_BlockIndices[blockType] = blockIndices;

            ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
            if (customAttributes == null)
                return;
            lock (customAttributes)
            {
                string strBlockIndicesIndicator = string.Format(BLOCKINDICESFORMAT, blockType.ToString());
                string strBlockIndices = string.Empty;
                // Joins the items with commas, so [4,7,9] becomes "4,7,9". An empty list is stored
                // as "", which a later GetBlockIndices in a new instance reads back as null.
                for (int i = 0; i < blockIndices.Count; i++)
                {
                    strBlockIndices += blockIndices[i];
                    if (i < blockIndices.Count - 1)
                        strBlockIndices += ",";
                }
                if (customAttributes.Exists(strBlockIndicesIndicator))
                    customAttributes[strBlockIndicesIndicator] = strBlockIndices;
                else
                    customAttributes.Add(strBlockIndicesIndicator, strBlockIndices, true);
            }
        }

        /// <summary>
        /// True if any child DTM is currently reading device status, searching recursively through
        /// gateway children. Requires TopologyNode to be set; children not found in m_dtmList are
        /// skipped.
        /// </summary>
        public bool ReadingChildDeviceStatus
        {
            get
            {
                ITopologyNodeCollection childNodes = this.TopologyNode.ChildNodes;
                if (childNodes == null || childNodes.Count() == 0)
                    return false;
                foreach (ITopologyNode node in childNodes)
                {
                    if (m_dtmList.Exists(node.NodeID))
                    {
                        DTMItem dtm = m_dtmList[node.NodeID] as DTMItem;
                        // The private flag is read directly on the child, so children must be
                        // DTMItem instances for this cast to yield a usable object.
                        if (dtm.m_readingDeviceStatus)
                            return true;
                        else if (dtm.DTMDeviceTypeInfo.DTMType == Fdt.Dtm.DtmCategory.Gateway && dtm.ReadingChildDeviceStatus)
                            return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Callers pair this with EndReadingDeviceStatus; the flag is not reset anywhere else.
        /// </summary>
        public void StartReadingDeviceStatus()
        {
            this.m_readingDeviceStatus = true;
        }

        public void EndReadingDeviceStatus()
        {
            this.m_readingDeviceStatus = false;
        }

        /// <summary>
        /// Assigned from outside. ParentCommChannelId, ParentDTM and ReadingChildDeviceStatus all
        /// navigate from it.
        /// </summary>
        public ITopologyNode TopologyNode
        {
            get;
            set;
        }

        /// <summary>
        /// Forces ParentCommChannelId and ParentCommChannel to be looked up again on their next
        /// read. Dispose calls it, and ParentDTM is not cleared.
        /// </summary>
        public void ResetParentNode()
        {
            this.m_parentCommChannelId = null;
            this.m_parentCommChannel = null;
        }

        /// <summary>
        /// Lazily takes the channel ID that links this node to its first parent node. On failure it
        /// stays null, so the next read tries again.
        /// </summary>
        public string ParentCommChannelId
        {
            get
            {
                if (this.m_parentCommChannelId == null && this.TopologyNode != null && TopologyNode.ParentNodes.Count() > 0)
                {
                    try
                    {
                        this.m_parentCommChannelId = this.TopologyNode.GetCommChannelID(TopologyNode.ParentNodes[0].NodeID);
                    }
                    catch
                    {

                    }
                }

                return m_parentCommChannelId;
            }
        }

        /// <summary>
        /// Looked up from the first parent node and cached once found. ResetParentNode does not
        /// clear this cache.
        /// </summary>
        public IDTMItem ParentDTM
        {
            get
            {
                if (this.m_parentDTM == null && this.TopologyNode != null && TopologyNode.ParentNodes.Count() > 0)
                {
                    string parentNodeId = this.TopologyNode.ParentNodes[0].NodeID;
                    if (m_dtmList.Exists(parentNodeId))
                        this.m_parentDTM = m_dtmList[parentNodeId];
                }

                return this.m_parentDTM;
            }
        }

        /// <summary>
        /// Resolves the channel from the parent DTM's CommChannels by ParentCommChannelId and
        /// caches it, all under lock(this). Any failure during resolution returns null.
        /// </summary>
        public ICommChannelProxy ParentCommChannel
        {
            get
            {
                lock (this)
                {
                    try
                    {
                        if (this.m_parentCommChannel == null)
                        {
                            IDTMItem parendDTM = this.ParentDTM;
                            if (parendDTM != null && !string.IsNullOrEmpty(this.ParentCommChannelId))
                                this.m_parentCommChannel = parendDTM.CommChannels[this.ParentCommChannelId];
                        }

                        // Touching FDTChannel is a probe. If it throws, because the cached channel
                        // is null, not FDT 1.2x, or no longer answers, the channel is looked up
                        // again from the parent.
                        try
                        {
                            var channel = ((IFDT12xCommChannelProxy)m_parentCommChannel).FDTChannel;
                        }
                        catch (Exception ex)
                        {
                            IDTMItem parendDTM = this.ParentDTM;
                            if (parendDTM != null && !string.IsNullOrEmpty(this.ParentCommChannelId))
                                this.m_parentCommChannel = parendDTM.CommChannels[this.ParentCommChannelId];
                        }

                        return this.m_parentCommChannel;
                    }
                    catch
                    {
                        return null;
                    }
                }
            }
        }
        /// <summary>
        /// Sends GetDeviceIDCommand. A response Code other than "1" sets the ref value to "2".
        /// Otherwise the first DevRev config entry is used, or "1" when there is none. Returns
        /// false if the DTM cannot be opened, is not a Maso FDT 1.2x DTM, returns an empty result,
        /// or anything throws, including a response without a Code node.
        /// </summary>
        public bool getSVI3Version(ref string sSVI3Version)
        {
            if (this.OpenDTM())
            {
                try
                {
                    if (!(m_dtmProxy is IFDT12xDTMProxy))
                        return false;

                    IMasoDTMExCmdStation cmdStation = ((IFDT12xDTMProxy)m_dtmProxy).FDTDTM as IMasoDTMExCmdStation;
                    if (cmdStation == null)
                        return false;
                    string result;
                    string xmlBase = @"<?xml version='1.0'?>
                                                <Maso><MasoDTMExCmd CmdName='GetDeviceIDCommand'></MasoDTMExCmd></Maso>";
                    cmdStation.SyncExec(Guid.NewGuid().ToString(), xmlBase, out result);
                    if (!string.IsNullOrEmpty(result))
                    {
                        XmlDocument doc = MnXmlUtil.LoadXmlString(result);
                        XmlNode code = doc.SelectSingleNode("//Code");
                        if (code.InnerText != "1")
                        {
                            sSVI3Version = "2";
                            return true;
                        }
                        // Only entries under Config are searched for DevRev here, unlike
                        // GetDeviceID, which reads it from Detail.
                        XmlNode detail = doc.SelectSingleNode("//Config");
                        if (detail != null && !string.IsNullOrEmpty(detail.InnerXml))
                        {

                            foreach (XmlNode node in detail.ChildNodes)
                            {
                                XmlNode name = node.SelectSingleNode("Name");
                                XmlNode value = node.SelectSingleNode("Value");
                                if (name.InnerText == "DevRev")
                                {
                                    if (value.InnerText != null)
                                    {
                                        sSVI3Version = value.InnerText;
                                        return true;
                                    }

                                }
                            }
                        }
                        // no information trat as DevRev == 1
                        sSVI3Version = "1";
                        return true;

                    }
                }
                catch (Exception e1)
                {
                    return false;
                }
            }


            return false;
        }
        /// <summary>
        /// Reads deviceTypeId, manufacturerId and dtmDevTypeIDVersion from the first
        /// fdt:DtmDeviceType element of the FDT 1.2x type info XML. For any other type info all
        /// three outputs stay null.
        /// </summary>
        private void DeriveDeviceInfo(out string manufacturerId, out string deviceTypeId, out string deviceVersion)
        {
            manufacturerId = deviceTypeId = deviceVersion = null;
            if (this.DTMDeviceTypeInfo is Fdt12xTypeInfoProvider)
            {
                XmlDocument document = MnXmlUtil.LoadXmlString(((Fdt12xTypeInfoProvider)this.DTMDeviceTypeInfo).XmlDeviceTypeInfo);
                XmlNamespaceManager manager = new XmlNamespaceManager(document.NameTable);
                // Prefixes are mapped to the schema namespaces used by FDT 1.2x type info, so the
                // XPath below can address fdt:DtmDeviceType.
                manager.AddNamespace("", "x-schema:DTMInitSchema.xml");
                manager.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");
                manager.AddNamespace("dtmInfo", "x-schema:DTMInformationSchema.xml");

                XmlNode node = document.SelectSingleNode("//fdt:DtmDeviceType", manager);
                if (node != null)
                {
                    XmlAttribute attribute = node.Attributes["deviceTypeId"];
                    if (attribute != null)
                        deviceTypeId = attribute.Value;
                    attribute = node.Attributes["manufacturerId"];
                    if (attribute != null)
                        manufacturerId = attribute.Value;
                    attribute = node.Attributes["dtmDevTypeIDVersion"];
                    if (attribute != null)
                        deviceVersion = attribute.Value;
                }

                // For this manufacturer ID the four listed DTM type IDs are replaced with the
                // paired values. Every consumer of DTMDeviceTypeId, DevDataPath included, sees the
                // replaced value.
                if (manufacturerId == "101")
                {
                    if (deviceTypeId == "238")
                        deviceTypeId = "26094";
                    if (deviceTypeId == "239")
                        deviceTypeId = "26095";
                    if (deviceTypeId == "205")
                        deviceTypeId = "26061";
                    if (deviceTypeId == "170")
                        deviceTypeId = "26026";

                }
                // For the two named DTM types, missing IDs get fixed defaults, while IDs read from
                // the XML are kept.
                if (this.DTMDeviceTypeInfo.Name == "FVP Advanced DTM" || this.DTMDeviceTypeInfo.Name == "FVP Device")
                {
                    if (manufacturerId == null)
                        manufacturerId = "4478532";
                    if (deviceTypeId == null)
                        deviceTypeId = "7";
                }


            }
        }

        /// <summary>
        /// Derived once and then cached. Any other call to DeriveDeviceInfo overwrites the cache as
        /// well.
        /// </summary>
        public string DeviceVersion
        {
            get
            {
                if (m_deviceVersion == null)
                {
                    string manufacturerId;
                    string deviceTypeId;
                    DeriveDeviceInfo(out manufacturerId, out deviceTypeId, out m_deviceVersion);
                }
                return m_deviceVersion;
            }
        }
        /// <summary>
        /// When nothing was restored or set, the getter builds a value with a null device part from
        /// the DTM-declared ID. The private setter stores the device part in the attribute only
        /// when it is non-empty, but always replaces the cached pair.
        /// </summary>
        public DeviceIdentifierValue ManufacturerId
        {
            get
            {
                if (m_manufacturerId == null)
                {
                    string manufacturerId;
                    string deviceTypeId;
                    DeriveDeviceInfo(out manufacturerId, out deviceTypeId, out m_deviceVersion);
                    m_manufacturerId = new DeviceIdentifierValue(null, manufacturerId);
                }
                return m_manufacturerId;
            }
            private set
            {
                if (!string.IsNullOrEmpty(value.DeviceValue))
                {
                    ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
                    lock (customAttributes)
                    {
                        if (customAttributes.Exists(MANUFACTURERID))
                            customAttributes[MANUFACTURERID] = value.DeviceValue;
                        else
                            customAttributes.Add(MANUFACTURERID, value.DeviceValue, true);
                    }
                }
                m_manufacturerId = value;

            }
        }

        /// <summary>
        /// Same lazy build and the same conditional attribute write as ManufacturerId, using the
        /// DEVICETYPEID key.
        /// </summary>
        public DeviceIdentifierValue DeviceTypeId
        {
            get
            {
                if (this.m_deviceTypeId == null)
                {
                    string manufacturerId;
                    string deviceTypeId;
                    DeriveDeviceInfo(out manufacturerId, out deviceTypeId, out m_deviceVersion);
                    m_deviceTypeId = new DeviceIdentifierValue(null, deviceTypeId);
                }
                return m_deviceTypeId;
            }
            private set
            {
                if (!string.IsNullOrEmpty(value.DeviceValue))
                {
                    ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
                    lock (customAttributes)
                    {
                        if (customAttributes.Exists(DEVICETYPEID))
                            customAttributes[DEVICETYPEID] = value.DeviceValue;
                        else
                            customAttributes.Add(DEVICETYPEID, value.DeviceValue, true);
                    }
                }

                this.m_deviceTypeId = value;
            }
        }

        /// <summary>
        /// Reads the tag straight from the proxy and skips the DEVICETAG override that TAG prefers.
        /// Returns null if the DTM cannot be opened or the read fails.
        /// </summary>
        public string GetRealDeviceTag()
        {
            if (this.OpenDTM())
            {
                try
                {
                    return this.m_dtmProxy.TAG;
                }
                catch (Exception e)
                {
                    HandleException(e, true);
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Requires an openable DTM, then assigns through the TAG setter, so the value goes to the
        /// DEVICETAG attribute and m_deviceTag, not to the proxy.
        /// </summary>
        public void SetRealDeviceTag(string deviceTag)
        {
            {
                if (this.OpenDTM())
                {
                    try
                    {
                        this.TAG = deviceTag;
                    }
                    catch (Exception e)
                    {

                        this.HandleException(e, true);
                    }
                }

            }
        }

        /// <summary>
        /// Applies an identity reported by the device. It sets DeviceId first, which may drop the
        /// tag override, and then PdTag. The remaining steps (proxy TAG, manufacturer and device
        /// type) are skipped for the SystemObserver role.
        /// </summary>
        public void SetDeviceIdentity(DeviceIdentity identity)
        {
            this.DeviceId = identity.DevID;
            this.PdTag = identity.Tag;
            if (m_securityService.CurrentUserRole.RoleName == "SystemObserver")
                return;
            // Writes the proxy's TAG only if the proxy is already open; this method never opens
            // it.
            if (this.m_dtmProxy != null)
            {
                this.m_dtmProxy.TAG = identity.Tag;
            }
            if (!string.IsNullOrEmpty(identity.ManufacturerID))
            {
                // Keeps the DTM-declared half of the pair and replaces only the device-reported
                // half. If no pair exists yet, the DTM half is derived first.
                if (m_manufacturerId != null)
                    ManufacturerId = new DeviceIdentifierValue(identity.ManufacturerID, m_manufacturerId.DTMValue);
                else
                {
                    string manufacturerId;
                    string deviceTypeId;
                    DeriveDeviceInfo(out manufacturerId, out deviceTypeId, out m_deviceVersion);
                    ManufacturerId = new DeviceIdentifierValue(identity.ManufacturerID, manufacturerId);
                }
            }
            if (!string.IsNullOrEmpty(identity.DeviceTypeID))
            {
                if (m_deviceTypeId != null)
                    DeviceTypeId = new DeviceIdentifierValue(identity.DeviceTypeID, m_deviceTypeId.DTMValue);
                else
                {
                    string manufacturerId;
                    string deviceTypeId;
                    DeriveDeviceInfo(out manufacturerId, out deviceTypeId, out m_deviceVersion);
                    DeviceTypeId = new DeviceIdentifierValue(identity.DeviceTypeID, deviceTypeId);
                }
            }
        }

        /// <summary>
        /// Setting the tag through this property also marks DEVICETAGMODIFIED. UpdatePdTag then
        /// stops renaming the device whenever the PD tag changes.
        /// </summary>
        public string EditableTagPart
        {
            get
            {
                return this.TAG;
            }
            set
            {
                this.TAG = value;
                ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
                lock (customAttributes)
                {
                    if (customAttributes.Exists(DEVICETAGMODIFIED))
                        customAttributes[DEVICETAGMODIFIED] = "1";
                    else
                        customAttributes.Add(DEVICETAGMODIFIED, "1", true);
                }
            }
        }
        #endregion

        #region IDtmProxy Members

        /// <summary>
        /// Same pattern as the members that follow: open the DTM, delegate to the proxy, report a
        /// failure as proxy-invoked, and return a neutral value (null here).
        /// </summary>
        public IDTMProxyList Blocks
        {
            get
            {
                if (OpenDTM())
                {
                    try
                    {
                        return this.m_dtmProxy.Blocks;
                    }
                    catch (Exception e)
                    {

                        HandleException(e, true);
                        return null;
                    }

                }

                return null;
            }
        }

        public ICommChannelProxyList CommChannels
        {
            get
            {
                if (this.OpenDTM())
                {
                    try
                    {
                        return this.m_dtmProxy.CommChannels;
                    }
                    catch (Exception ex)
                    {
                        this.HandleException(ex, true);
                        return null;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// The finalizer only calls Dispose and swallows every error, because exceptions must not
        /// escape a finalizer.
        /// </summary>
        ~DTMItem()
        {
            try
            {
                Dispose();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Does nothing if no proxy was ever opened. Otherwise, under m_syncRoot, it disposes the
        /// proxy, unsubscribes its events, clears the parent channel cache, closes the sequencer
        /// event and suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            if (this.m_dtmProxy == null) return;

            lock (this.m_syncRoot)
            {
                // Checked again under the lock, because another thread may have disposed the proxy
                // between the outer check and taking the lock.
                if (this.m_dtmProxy != null)
                {
                    this.m_dtmProxy.Dispose();
                    this.UnRegisterProxyEvents();
                    this.ResetParentNode();
                    this.m_dtmProxy = null;
                }
                // After this, any ExecutingSequencer change or sequencer wait on the closed event
                // throws ObjectDisposedException.
                m_executingSequencerFinishedEvent.Close();

                GC.SuppressFinalize(this);
            }
        }


        /// <summary>
        /// Gives direct access to the proxy's event source. The internal handlers are attached
        /// separately in RegisterProxyEvents.
        /// </summary>
        public DTMProxyEvents Events
        {
            get
            {
                if (this.OpenDTM())
                {
                    try
                    {
                        return this.m_dtmProxy.Events;
                    }
                    catch (Exception ex)
                    {
                        this.HandleException(ex, true);
                        return null;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// A status query, but it still opens the DTM as a side effect if it is not open yet.
        /// HasCommChannels and HasModules behave the same way.
        /// </summary>
        public bool HasBlocks
        {
            get
            {
                if (this.OpenDTM())
                {
                    try
                    {
                        return this.m_dtmProxy.HasBlocks;
                    }
                    catch (Exception ex)
                    {
                        this.HandleException(ex, true);
                        return false;
                    }
                }

                return false;
            }
        }

        public bool HasCommChannels
        {
            get
            {
                if (this.OpenDTM())
                {
                    try
                    {
                        return m_dtmProxy.HasCommChannels;
                    }
                    catch (Exception ex)
                    {
                        this.HandleException(ex, true);
                        return false;
                    }
                }

                return false;
            }
        }

        public bool HasModules
        {
            get
            {
                if (this.OpenDTM())
                {
                    try
                    {
                        return this.m_dtmProxy.HasModules;
                    }
                    catch (Exception ex)
                    {
                        this.HandleException(ex, true);
                        return false;
                    }
                }

                return false;
            }
        }

        public bool HasProcessChannels
        {
            get
            {
                if (OpenDTM())
                {
                    try
                    {
                        if (this.m_dtmProxy is IFDT12xDTMProxy)
                            return ((IFDT12xDTMProxy)(this.m_dtmProxy)).HasProcessChannels;
                        throw new Exception("need to add code to deal with fdt2.0 dtm code");
                    }
                    catch (Exception ex)
                    {
                        this.HandleException(ex, true);
                        return false;
                    }
                }

                return false;

            }
        }

        public IModuleProxyList Modules
        {
            get
            {
                if (OpenDTM())
                {
                    try
                    {
                        return this.m_dtmProxy.Modules;
                    }
                    catch (Exception ex)
                    {
                        this.HandleException(ex, true);
                        return null;
                    }
                }

                return null;
            }
        }

        public IProcessChannelProxyList ProcessChannels
        {
            get
            {
                if (OpenDTM())
                {
                    try
                    {
                        if (m_dtmProxy is IFDT12xDTMProxy)
                            return ((IFDT12xDTMProxy)this.m_dtmProxy).ProcessChannels;
                        throw new Exception("need to add code to deal with fdt2.0 dtm code");
                    }
                    catch (Exception ex)
                    {
                        this.HandleException(ex, true);
                        return null;
                    }
                }

                return null;
            }
        }

        public DTMItemInfoListXml DTMInstanceDataList
        {
            get
            {
                if (this.OpenDTM())
                {
                    try
                    {
                        if (m_dtmProxy is IFDT12xDTMProxy)
                            return ((IFDT12xDTMProxy)m_dtmProxy).DTMInstanceDataList;
                        throw new Exception("need to add code to deal with fdt2.0 dtm code");
                    }
                    catch (Exception ex)
                    {
                        this.HandleException(ex, true);
                        return null;
                    }
                }

                return null;
            }
        }

        public DTMParameterXml DTMParameters
        {
            get
            {
                if (this.OpenDTM())
                {
                    try
                    {
                        if (m_dtmProxy is IFDT12xDTMProxy)
                            return ((IFDT12xDTMProxy)m_dtmProxy).DTMParameters;
                        throw new Exception("need to add code to deal with fdt2.0 dtm code");
                    }
                    catch (Exception ex)
                    {
                        this.HandleException(ex, true);
                        return null;
                    }
                }

                return null;
            }
            set
            {
                if (this.OpenDTM())
                {
                    try
                    {
                        if (m_dtmProxy is IFDT12xDTMProxy)
                            ((IFDT12xDTMProxy)m_dtmProxy).DTMParameters = value;
                        else
                            throw new Exception("need to add code to deal with fdt2.0 dtm code");
                    }
                    catch (Exception ex)
                    {
                        this.HandleException(ex, true);
                    }
                }
            }

        }

        /// <summary>
        /// -1 stands for "unknown": the DTM could not be opened or the proxy threw.
        /// </summary>
        public int DTMProcessID
        {
            get
            {
                if (this.OpenDTM())
                {
                    try
                    {
                        return this.m_dtmProxy.DTMProcessID;
                    }
                    catch (Exception ex)
                    {
                        this.HandleException(ex, true);
                        return -1;
                    }
                }

                return -1;
            }
        }

        /// <summary>
        /// The underlying FDT 2 DTM object, or null when the proxy is an FDT 1.2x proxy or the DTM
        /// cannot be opened.
        /// </summary>
        public Fdt.Dtm.IDtm FDTDTM2
        {
            get
            {
                if (this.OpenDTM())
                {
                    try
                    {
                        if (m_dtmProxy is IFDT2DTMProxy)
                            return ((IFDT2DTMProxy)m_dtmProxy).FDTDTM;
                    }
                    catch (Exception ex)
                    {
                        this.HandleException(ex, true);
                        return null;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// The underlying FDT 1.x DTM object, or null for FDT 2 proxies.
        /// </summary>
        public Jigfdt.Fdt100.IDtm FDTDTM100
        {
            get
            {
                if (this.OpenDTM())
                {
                    try
                    {
                        if (m_dtmProxy is IFDT12xDTMProxy)
                            return ((IFDT12xDTMProxy)m_dtmProxy).FDTDTM;
                    }
                    catch (Exception ex)
                    {
                        this.HandleException(ex, true);
                        return null;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Even this busy check opens the DTM if needed, and GoOffline relies on that through its
        /// own call.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                if (this.OpenDTM())
                {
                    try
                    {
                        return this.m_dtmProxy.IsBusy;
                    }
                    catch (Exception ex)
                    {
                        this.HandleException(ex, true);
                        return false;
                    }
                }

                return false;
            }
        }

        public bool IsGUIOpened
        {

            get
            {
                if (this.OpenDTM())
                {
                    try
                    {
                        return this.m_dtmProxy.IsGUIOpened;
                    }
                    catch (Exception ex)
                    {
                        this.HandleException(ex, true);
                        return false;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// A null selection returns null without opening the DTM.
        /// </summary>
        public DTMItemListXml ReadDTMInstanceData(DTMItemSelectionListXml itemSelectionList)
        {
            if (itemSelectionList == null)
                return null;

            if (this.OpenDTM())
            {
                try
                {
                    if (m_dtmProxy is IFDT12xDTMProxy)
                        return ((IFDT12xDTMProxy)m_dtmProxy).ReadDTMInstanceData(itemSelectionList);
                    throw new Exception("need to add code to deal with fdt2.0 dtm code");
                }
                catch (Exception ex)
                {
                    this.HandleException(ex, true);
                }
            }

            return null;
        }

        /// <summary>
        /// Returns true only when the proxy's Save returned without throwing. SyncDTMData calls
        /// this before saving all projects.
        /// </summary>
        public bool Save()
        {
            if (this.OpenDTM())
            {
                try
                {
                    this.m_dtmProxy.Save();

                    return true;
                }
                catch (Exception ex)
                {
                    this.HandleException(ex, true);
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the current proxy without opening it, so the result is null until OpenDTM has
        /// succeeded. SetDeviceAddress uses this on the parent.
        /// </summary>
        public IDTMProxy GetDTMProxy()
        {
            return m_dtmProxy;
        }


        #endregion

        #region Bus Address Related Methods

        /// <summary>
        /// Changes the first reported bus address to the new number and pushes it to the DTM. Needs
        /// an already open proxy with at least one address and a non-null value. The push happens
        /// only when the parent channel is FDT 1.2x; otherwise false.
        /// </summary>
        private bool SetBusAddress(bool useDtmUserInterface, int? address)
        {
            if (this.BusAddress == null
                || this.BusAddress.Length == 0
                || !address.HasValue)
                return false;

            // The BusAddress object is modified in place before the DTM accepts it. For example,
            // address 5 sets BusAddressString to "5".
            BusAddress busAddress = this.BusAddress[0];
            busAddress.BusAddressString = address.ToString();
            if (this.OpenDTM())
            {
                try
                {
                    if (this.ParentCommChannel is IFDT12xCommChannelProxy)
                    {
                        ((IFDT12xDTMProxy)this.m_dtmProxy).SetBusAddress(useDtmUserInterface, busAddress);
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    // Reported silently, and the Address setter drops the false result.
                    this.HandleException(ex, true, true);
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Asks the parent's FDT 2 proxy to assign this DTM's address automatically. Both this
        /// proxy and the parent's must already be open, because neither is opened here.
        /// </summary>
        public bool SetDeviceAddress(Fdt.Dtm.Network.DeviceAddress da)
        {
            // The Id is overwritten on the caller's object, so the caller sees the change too.
            da.Id = 1;
            IFDT2DTMProxy temp = this.ParentDTM.GetDTMProxy() as IFDT2DTMProxy;
            Fdt.FdtList<DeviceAddressInfo> deviceAddressInfos = new Fdt.FdtList<DeviceAddressInfo>();
            DeviceAddressInfo address = new DeviceAddressInfo(new Guid(this.DTMID));
            address.Address = da;

            // The protocol is the first one required by this DTM's type, so the type must declare
            // at least one.
            address.ProtocolId = this.m_dtmProxy.DTMDeviceTypeInfo.RequiredProtocols[0].ProtocolId;
            deviceAddressInfos.Add(address);
            temp.SetChildBusAddresses(deviceAddressInfos, SetDeviceAddressMethod.AutomaticAddressing);
            return true;
        }



        #region Set Bus Address
        /// <summary>
        /// FDT 1.2x proxies receive the addresses with the UI handling flag. FDT 2 proxies receive
        /// only this DTM's own ID and the addresses are not passed on. If the DTM cannot be opened
        /// the result is still true; only an exception gives false.
        /// </summary>
        public bool SetChildBusAddresses(ChildBusAddress[] addresses, ChildBusAddress.ShowUserInterfaceEnum handling)
        {
            if (addresses == null || addresses.Length == 0)
                return false;

            if (this.OpenDTM())
            {
                try
                {
                    if (m_dtmProxy is IFDT12xDTMProxy)
                        ((IFDT12xDTMProxy)this.m_dtmProxy).SetChildBusAddresses(addresses, handling);
                    else if (m_dtmProxy.FdtVersion >= FDTVersion.FdtVersion2)
                        m_dtmProxy.SetChildBusAddresses(new string[] { this.DTMID });
                    return true;
                }
                catch (Exception ex)
                {
                    this.HandleException(ex, true);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Sends the given DTM ID to this FDT 2 proxy. For older proxies nothing is sent and the
        /// result is still true.
        /// </summary>
        public bool SetChildBusAddressesFDT2(string dtmId)
        {
            if (this.OpenDTM())
            {
                try
                {
                    if (m_dtmProxy.FdtVersion >= FDTVersion.FdtVersion2)
                        ((IFDT2DTMProxy)m_dtmProxy).SetChildBusAddresses(new string[] { dtmId });
                    return true;
                }
                catch (Exception ex)
                {
                    this.HandleException(ex, true);
                    return false;
                }
            }

            return true;
        }
        #endregion

        /// <summary>
        /// A null list returns null without opening the DTM.
        /// </summary>
        public DTMItemListXml WriteDTMInstanceData(DTMItemListXml itemList)
        {
            if (itemList == null)
                return null;

            if (this.OpenDTM())
            {
                try
                {
                    if (m_dtmProxy is IFDT12xDTMProxy)
                        return ((IFDT12xDTMProxy)this.m_dtmProxy).WriteDTMInstanceData(itemList);
                    throw new Exception("need to add code to deal with fdt2.0 dtm code");
                }
                catch (Exception ex)
                {
                    this.HandleException(ex, true);
                }
            }

            return null;
        }
        #endregion

        #region ProxyBaseFunctions
        /// <summary>
        /// Does not open the DTM, because a proxy that was never opened has no GUIs to close.
        /// </summary>
        public void CloseAllGUIs()
        {
            if (this.m_dtmProxy == null)
                return;

            try
            {
                this.m_dtmProxy.CloseAllGUIs();
            }
            catch (Exception ex)
            {
                this.HandleException(ex, true);
            }
        }

        /// <summary>
        /// Unlike its neighbours, failures here return null without any report.
        /// </summary>
        public Fdt.Dtm.Functions.FunctionInfo DTMFunctions
        {
            get
            {
                if (this.OpenDTM())
                {
                    try
                    {
                        return this.m_dtmProxy.DTMFunctions;
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                }

                return null;
            }
        }

        public string DefaultFunctionId
        {
            get
            {
                if (this.OpenDTM())
                {
                    try
                    {
                        return this.m_dtmProxy.DefaultFunctionId;
                    }
                    catch (Exception ex)
                    {
                        this.HandleException(ex, true);

                        return null;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Returns true also when the DTM cannot be opened; false means a null item or an exception
        /// from the proxy.
        /// </summary>
        public bool ExecuteFunction(Fdt.Dtm.Functions.FunctionItem functionItem)
        {
            if (functionItem == null)
                return false;

            if (this.OpenDTM())
            {
                try
                {
                    this.m_dtmProxy.ExecuteFunction(functionItem);
                }
                catch (Exception ex)
                {
                    this.HandleException(ex, true);
                    return false;
                }
            }

            return true;

        }

        public bool ExecuteFunction(Fdt.Dtm.Functions.FunctionItem functionItem, bool modal)
        {
            if (functionItem == null)
                return false;
            
            // Runs under lock(this), so it waits behind sequencer flag changes, TryGoOnline and
            // background data saves for this device.
            lock (this)
            {
                if (this.OpenDTM())
                {
                    try
                    {
                        this.m_dtmProxy.ExecuteFunction(functionItem);
                    }
                    catch (Exception ex)
                    {
                        this.HandleException(ex, true);
                        return false;
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Returns the first ExecutableFunction whose FunctionId, as a string, equals functionId.
        /// Returns null when none matches, and other FunctionItem kinds are skipped.
        /// </summary>
        private Fdt.Dtm.Functions.ExecutableFunction GetFunctionItemByFunctionId(string functionId, Fdt.FdtList<Fdt.Dtm.Functions.FunctionItem> functionItems)
        {
            Fdt.Dtm.Functions.ExecutableFunction ef = null;
            foreach (Fdt.Dtm.Functions.FunctionItem fi in functionItems)
            {
                if (fi is Fdt.Dtm.Functions.ExecutableFunction)
                {
                    Fdt.Dtm.Functions.ExecutableFunction e = fi as Fdt.Dtm.Functions.ExecutableFunction;
                    if (e.FunctionId.ToString() == functionId)
                    {
                        ef = e;
                        break;
                    }
                }
            }

            return ef;
        }



        /// <summary>
        /// Only makes sure the proxy is open; no lock is taken.
        /// </summary>
        public bool Lock()
        {
            return OpenDTM();
        }

        public string GetDocumentation(string functionId)
        {
            if (string.IsNullOrEmpty(functionId))
            {
                return null;
            }

            if (OpenDTM())
            {
                try
                {
                    return null;
                }
                catch (Exception ex)
                {
                    this.HandleException(ex, true);
                }
            }

            return null;
        }

        /// <summary>
        /// The item must be an ExecutableFunction with an ApplicationId. Otherwise the cast or the
        /// .Value throws, the error is reported and the result is false.
        /// </summary>
        public bool OpenGUI(Fdt.Dtm.Functions.FunctionItem functionItem, bool modal)
        {
            if (OpenDTM())
            {
                if (functionItem == null)
                {
                    return false;
                }

                try
                {
                    this.m_dtmProxy.OpenGUI(((Fdt.Dtm.Functions.ExecutableFunction)functionItem).ApplicationId.Value, modal);
                    return true;
                }
                catch (Exception ex)
                {
                    HandleException(ex, true);
                    return false;
                }
            }

            return false;

        }

        /// <summary>
        /// Rejects null before OpenGUI(item, modal) opens the DTM, then opens the GUI non-modally.
        /// </summary>
        public bool OpenGUI(Fdt.Dtm.Functions.FunctionItem functionItem)
        {
            if (functionItem == null)
            {
                return false;
            }

            return OpenGUI(functionItem, false);
        }

        public bool OpenGUI(bool modal)
        {
            if (OpenDTM())
            {
                try
                {
                    this.m_dtmProxy.OpenGUI(modal);
                    return true;
                }
                catch (Exception ex)
                {
                    this.HandleException(ex, true);
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Like OpenGUI(false), but failures are not reported.
        /// </summary>
        public bool OpenGUI()
        {
            if (OpenDTM())
            {
                try
                {
                    this.m_dtmProxy.OpenGUI(false);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return false;
        }
        #endregion

        #region ProxyBaseOnline


        /// <summary>
        /// Only acts on a proxy that is already open, so nothing is cancelled on a DTM that was
        /// never started.
        /// </summary>
        public void CancelDTMDeviceDataOperation()
        {
            if (this.m_dtmProxy == null)
                return;
            if (this.OpenDTM())
            {
                try
                {
                    this.m_dtmProxy.CancelOperation();
                }
                catch (Exception ex)
                {
                    this.HandleException(ex, true);
                }
            }

        }



        public void CancelOperation()
        {
            if (this.m_dtmProxy == null) return;
            if (OpenDTM())
            {
                try
                {
                    this.m_dtmProxy.CancelOperation();
                }
                catch (Exception ex)
                {
                    HandleException(ex, true);
                }
            }
        }

        public void CancelScanHardware()
        {
            if (this.m_dtmProxy == null) return;
            if (OpenDTM())
            {
                try
                {
                    this.m_dtmProxy.CancelScanHardware();
                }
                catch (Exception ex)
                {
                    HandleException(ex, true);
                }

            }
        }
        /// <summary>
        /// Connects first through GoOnline, which returns at once if the DTM is already online.
        /// Completion arrives later as DTMDownloadFinished, whose handler saves the project when it
        /// succeeds.
        /// </summary>
        public bool DownloadParameters()
        {
            if (OpenDTM())
            {
                try
                {
                    if (this.GoOnline())
                    {
                        this.m_dtmProxy.DownloadParameters();
                    }
                    else
                        return false;
                    return true;
                }
                catch (Exception ex)
                {
                    HandleException(ex, true);
                    return false;
                }
            }

            return false;

        }

        /// <summary>
        /// Runs on a thread-pool thread. It disconnects only when the proxy is idle and at least
        /// Online, and reports any failure silently.
        /// </summary>
        void GoOfflineWorker(object state)
        {
            try
            {
                if (!this.m_dtmProxy.IsBusy && this.m_dtmProxy.DTMState >= DTMStateEnum.Online)
                    this.m_dtmProxy.GoOffline(false);
            }
            catch (Exceptions.DTMOfflineRequestException offlineEx)
            {
                this.HandleException(offlineEx, false, true);
            }
            catch (Exception ex)
            {
                this.HandleException(ex, false, true);
            }
        }

        /// <summary>
        /// go offline worker function
        /// </summary>
        /// <param name="forced">state of device is not used. it was left in to not change existing calling code</param>
        /// <returns></returns>
        public bool GoOffline(bool forced, bool isMainThreadOffline = false)
        {
            // With no proxy there is nothing to disconnect, so this counts as success.
            if (this.m_dtmProxy == null)
                return true;

            if (this.OpenDTM())
            {
                // An idle DTM below Online is already offline, and nothing is done.
                if ((this.DTMState < DTMStateEnum.Online && !IsBusy))
                {
                    //Ignore if offline
                    return true;
                }

                try
                {
                    // By default the disconnect is queued and true is returned right away, before
                    // the DTM is actually offline. Failures then surface only through the silent
                    // worker report.
                    if (!isMainThreadOffline)
                    {
                        ThreadPool.QueueUserWorkItem(_ =>
                        {
                            try
                            {
                                this.GoOfflineWorker(null);
                            }
                            catch (Exception e)
                            {
                                m_exceptionManager.HandleException(null, (e.InnerException ?? e).Message, true);
                            }
                        });
                    }
                    else
                        this.m_dtmProxy.GoOffline(false);

                    // Both flags are set even on the queued path, where the disconnect has not run
                    // yet.
                    m_goingOffline = true;
                    m_goingOnline = false;
                    return true;
                }
                catch (Exceptions.DTMOfflineRequestException offlineEx)
                {
                    m_exceptionManager.HandleException(null, (offlineEx.InnerException ?? offlineEx).Message, true);
                    return false;
                }
                catch (Exception ex)
                {
                    m_exceptionManager.HandleException(null, (ex.InnerException ?? ex).Message, true);
                    return false;
                }
                
            }

            return false;
        }

        /// <summary>
        /// Connects this DTM first and then, for devices, the parent chain recursively with the
        /// same parentNodeId. This is the opposite order from GoOnline().
        /// </summary>
        public bool GoOnline(string parentNodeId)
        {
            if (OpenDTM())
            {
                try
                {
                    this.m_dtmProxy.GoOnline(ConnectMode.Online);
                    if (IsDevice && this.ParentDTM != null && !this.ParentDTM.GoOnline(parentNodeId))
                        return false;
                    return true;
                }
                catch (Exception e)
                {
                    // The flag is set before HandleException, so the exception itself is reported
                    // silently (silent = m_errorReported) and the flag is cleared. The user then
                    // sees only the message box.
                    this.m_errorReported = true;
                    this.HandleException(e, true, true);

                    MessageBox.Show(m_resourceService.GetString("DTMCannotConnectException"),
                            m_resourceService.GetString("NetworkView_ExclamationIcon"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true at once if already online. The parent's GoOnline result is ignored, and
        /// failures are reported silently with no message box.
        /// </summary>
        public bool GoOnlineSilent()
        {
            if (OpenDTM()){
                if (this.DTMState >= DTMStateEnum.Online)
                    return true;

                try
                {
                    this.m_dtmProxy.GoOnline(ConnectMode.Online);
                    if (IsDevice && this.ParentDTM != null)
                        this.ParentDTM.GoOnline();
                    return true;
                }
                catch (Exception e)
                {
                    this.m_exceptionManager.HandleException(null, e, true);
                    return false;
                }
            }

            return false;
        }
        /// <summary>
        /// Sychronize the Tag
        /// </summary>
        public void RefreshTag()
        {
            // Devices always take the list item's TAG and ignore any DEVICETAG override; other
            // DTMs prefer the override.
            if (IsDevice)
                m_deviceTag = m_dtmItem.TAG;
            else
            {
                ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
                lock (customAttributes)
                {
                    if (customAttributes.Exists(DEVICETAG))
                        m_deviceTag = customAttributes[DEVICETAG];
                    else
                        m_deviceTag = m_dtmItem.TAG;

                }
            }
        }
        /// <summary>
        /// For devices, brings the parent chain online first, then identity checks and GetDeviceID,
        /// then connects this DTM. Returns true at once when the state is already Online or higher.
        /// </summary>
        public bool GoOnline()
        {
            if (OpenDTM())
            {
                if (this.DTMState >= DTMStateEnum.Online)
                    return true;

                try
                {
                    // Recursion: every ancestor runs the same GoOnline, so the gateway chain is
                    // connected from the top down.
                    if (IsDevice && this.ParentDTM != null && !this.ParentDTM.GoOnline())
                        return false;

                    //DataManagementIdentifyABDevice required connection, so connect it right before connect device 
                    if (this.m_dtmProxy is IFDT12xDTMProxy)
                        this.DriveDeviceIdentityIfNeeded();
                    // Takes effect for at most two completed calls per instance; after that it
                    // returns without asking the DTM.
                    GetDeviceID();
                    // For parents with this manufacturer ID, the channel is appended to a per-DTM
                    // text file before connecting.
                    if (this.ParentDTM != null && ParentDTM.DTMManufacturerId == "64")
                    {
                        WriteChannelId(ParentDTM.DTMID, ParentCommChannel.ChannelID);
                    }
                    // Fixed 500 ms pause between the identity commands above and the actual
                    // connect.
                    Thread.Sleep(500);
                    this.m_dtmProxy.GoOnline(ConnectMode.Online);

                    // The flags record the request only, because the state change arrives later
                    // through Events_DTMStateChanged.
                    m_goingOnline = true;
                    m_goingOffline = false;
                    return true;
                }
                catch (Exception ex)
                {

                    // The exception is not passed to HandleException, so m_errorReported stays
                    // set. The next proxy-invoked failure is then reported silently and clears it.
                    this.m_errorReported = true;
                    MessageBox.Show(m_resourceService.GetString("DTMCannotConnectException"),
                            m_resourceService.GetString("NetworkView_ExclamationIcon"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Whole sequence runs under lock(this): returns true if already online, then needs the
        /// parent online and, for devices, the identify service to report a connection before
        /// GoOnline runs.
        /// </summary>
        public bool TryGoOnline()
        {
            lock (this)
            {
                if (IsOnline)
                    return true;

                if (IsDevice && this.ParentDTM != null && !this.ParentDTM.GoOnline())
                    return false;

                if (IsDevice && !this.m_deviceIdentifyService.IsConnected(this))
                    return false;

                if (!this.GoOnline())
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Does not open the DTM, so a never-opened item reports false.
        /// </summary>
        public bool IsOnline
        {
            get
            {
                if (this.m_dtmProxy == null)
                    return false;

                try
                {
                    return this.m_dtmProxy.IsOnline;
                }
                catch (Exception e)
                {
                    this.HandleException(e, true);
                    return false;
                }
            }
        }
        public bool IsScanningForHardware
        {
            get
            {
                if (this.m_dtmProxy == null)
                    return false;

                try
                {
                    return this.m_dtmProxy.IsScanningForHardware;
                }
                catch (Exception e)
                {
                    this.HandleException(e, true);
                    return false;
                }
            }
        }
        /// <summary>
        /// Results are delivered through the callback. True means the arguments were non-null and
        /// the DTM opened; nothing is read for non-FDT 1.2x proxies.
        /// </summary>
        public bool ReadDTMDeviceData(DTMItemSelectionListXml itemSelectionList,
                                       DTMDeviceDataReadWriteHandler callback)
        {
            if (itemSelectionList == null || callback == null)
                return false;

            if (this.OpenDTM())
            {
                try
                {
                    if (m_dtmProxy is IFDT12xDTMProxy)
                        ((IFDT12xDTMProxy)m_dtmProxy).ReadDTMDeviceData(itemSelectionList, callback);
                    return true;
                }
                catch (Exception ex)
                {
                    this.HandleException(ex, true);
                    return true;
                }
            }

            return false;
        }

        public bool ReadDTMDeviceDataList(DTMDeviceDataListReadHandler callback)
        {
            if (callback == null)
                return false;

            if (this.OpenDTM())
            {
                try
                {
                    if (m_dtmProxy is IFDT12xDTMProxy)
                        ((IFDT12xDTMProxy)m_dtmProxy).ReadDTMDeviceDataList(callback);
                    return true;
                }
                catch (Exception ex)
                {
                    this.HandleException(ex, true);
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Results arrive through the callback. The return value only says the DTM could be opened,
        /// as in ReadDTMDeviceData.
        /// </summary>
        public bool ScanHardware(DTMScanResultHandler callback)
        {
            if (callback == null)
                return false;

            if (this.OpenDTM())
            {
                try
                {
                    this.m_dtmProxy.ScanHardware(callback);
                    return true;
                }
                catch (Exception ex)
                {
                    this.HandleException(ex, true);
                    return true;
                }
            }

            return false;
        }

        public bool SupportsHardwareScan
        {
            get
            {
                if (this.OpenDTM())
                {
                    try
                    {
                        return this.m_dtmProxy.SupportsHardwareScan;
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex, true);
                        return false;
                    }
                }

                return false;
            }
        }

        public bool SupportsOnlineFunctions
        {
            get
            {
                if (this.OpenDTM())
                {
                    try
                    {
                        // For FDT 1.2x the test is whether the DTM implements IDtmOnlineParameter;
                        // for other proxies it is whether any online transfer is supported.
                        if (m_dtmProxy is IFDT12xDTMProxy)
                            return ((IFDT12xDTMProxy)m_dtmProxy).FDTDTM is IDtmOnlineParameter;
                        return this.m_dtmProxy.SupportedOnlineTransfer != OnlineTransfer.None;
                    }
                    catch (Exception ex)
                    {
                        this.HandleException(ex, true);
                        return false;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Goes online first, then uploads; completion comes through DTMUploadFinished, whose
        /// handler saves on success.
        /// </summary>
        public bool UploadParameters()
        {
            if (OpenDTM())
            {
                try
                {
                    if (this.GoOnline())
                    {
                        this.m_dtmProxy.UploadParameters();
                    }
                    else
                        return false;
                    return true;
                }
                catch (Exception ex)
                {
                    HandleException(ex, true);
                    return false;
                }
            }

            return false;
        }
        /// <summary>
        /// Unlike ReadDTMDeviceData, an exception here gives false.
        /// </summary>
        public bool WriteDTMDeviceData(DTMItemListXml itemList,
                                       DTMDeviceDataReadWriteHandler callback)
        {
            if (itemList == null || callback == null)
                return false;

            if (this.OpenDTM())
            {
                try
                {
                    if (m_dtmProxy is IFDT12xDTMProxy)
                        ((IFDT12xDTMProxy)m_dtmProxy).WriteDTMDeviceData(itemList, callback);
                    return true;
                }
                catch (Exception ex)
                {
                    this.HandleException(ex, true);
                    return false;
                }
            }

            return false;
        }

        #endregion

        #region IDTMListItem Properties

        public bool OpeningProxy
        {
            get { return this.m_proxyOpening; }
        }

        /// <summary>
        /// Stays true permanently once an open attempt has failed, because nothing in this class
        /// clears m_proxyOpeningFailed.
        /// </summary>
        public bool OpeningProxyFailed
        {
            get { return this.m_proxyOpeningFailed; }
        }
        /// <summary>
        /// Recomputed on every read from the current catalog and this DTM's type info.
        /// </summary>
        public int IconIndex
        {
            get { return NetworkNodeIconUtil.GetIconIndexByDeviceType(m_resourceService, m_fdtService.CurrentCatalog, DTMDeviceTypeInfo); }
        }


        /// <summary>
        /// Set from outside; once true, ExecutingSequencer reports false even during a run.
        /// </summary>
        public bool Destroyed { get; set; }

        public bool IsLicensed { get { return this.m_isProtocolLicensed; } }
        /// <summary>
        /// WritedCount and FailedCount are counted by WriteChannelId for successful and failed or
        /// timed-out appends.
        /// </summary>
        private int SumLogCount = 0;
        private int WritedCount = 0;
        private int FailedCount = 0;

        /// <summary>
        /// Stored as "1" or "0"; a missing attribute reads as false. The setter adds the attribute
        /// when it is missing and otherwise writes only on change.
        /// </summary>
        public bool IsChannelsDisplayed
        {
            get
            {
                ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
                lock (customAttributes)
                {
                    if (customAttributes.Exists(CHANNELDISPLAYED))
                        return customAttributes[CHANNELDISPLAYED] == "1";
                    return false;
                }
            }
            set
            {
                string strValue = value ? "1" : "0";
                ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
                lock (customAttributes)
                {
                    if (!customAttributes.Exists(CHANNELDISPLAYED))
                        customAttributes.Add(CHANNELDISPLAYED, strValue, true);
                    else if (!StrUtil.ValueEquals(customAttributes[CHANNELDISPLAYED], strValue))
                    {
                        customAttributes[CHANNELDISPLAYED] = strValue;
                    }
                }
            }
        }


        public bool IsOnlyChannelsWithDevicesDisplayed
        {
            get
            {
                ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
                lock (customAttributes)
                {
                    if (customAttributes.Exists(CHANNELWITHDEVICEDISPLAYED))
                        return customAttributes[CHANNELWITHDEVICEDISPLAYED] == "1";
                    return false;
                }
            }
            set
            {
                string strValue = value ? "1" : "0";
                ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
                lock (customAttributes)
                {
                    if (!customAttributes.Exists(CHANNELWITHDEVICEDISPLAYED))
                        customAttributes.Add(CHANNELWITHDEVICEDISPLAYED, strValue, true);
                    else if (!StrUtil.ValueEquals(customAttributes[CHANNELWITHDEVICEDISPLAYED], strValue))
                    {
                        customAttributes[CHANNELWITHDEVICEDISPLAYED] = strValue;
                    }
                }
            }
        }

        public Image Icon
        {
            get
            {
                return NetworkNodeIconUtil.GetIconByDeviceType(m_resourceService, m_fdtService.CurrentCatalog, this.DTMDeviceTypeInfo);
            }
        }

        /// <summary>
        /// Null until DeviceStatus has been assigned in this session, because only the saved copy
        /// is restored from attributes.
        /// </summary>
        public Image HealthyIcon
        {
            get
            {
                if (m_deviceStatus != null)
                    return DeviceHealthyIconUtil.GetIcon(m_resourceService, m_deviceStatus.HealthyStatus);
                return null;
            }
        }

        public Image StatusIcon
        {
            get
            {
                if (m_deviceStatus != null)
                    return DeviceStatusIconUtil.GetIcon(m_resourceService, m_deviceStatus.Icon);
                return null;
            }
        }

        /// <summary>
        /// Restored by LoadDeviceInformation and stored binary-serialized under
        /// DEVICEHEALTHYCONFIG.
        /// </summary>
        private DeviceHealthyConfiguration m_deviceHealthyConfiguration = null;
        public DeviceHealthyConfiguration HealthyConfiguration
        {
            get
            {
                return m_deviceHealthyConfiguration;
            }
            set
            {
                // Compared with !=, so an unchanged value causes no attribute write.
                if (m_deviceHealthyConfiguration != value)
                {
                    if (value != null)
                    {
                        // Same encoding LoadDeviceInformation decodes: BinSerialize, then
                        // ConvertByteArrayToString.
                        string strConfig = ConvertUtil.ConvertByteArrayToString(ConvertUtil.BinSerialize(value));

                        ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
                        lock (customAttributes)
                        {
                            if (customAttributes.Exists(DEVICEHEALTHYCONFIG))
                                customAttributes[DEVICEHEALTHYCONFIG] = strConfig;
                            else
                                customAttributes.Add(DEVICEHEALTHYCONFIG, strConfig, true);
                        }
                    }
                    else
                    {
                        // Null removes the stored configuration, so the next construction starts
                        // with none.
                        ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
                        lock (customAttributes)
                        {
                            customAttributes.Remove(DEVICEHEALTHYCONFIG);
                        }
                    }

                    m_deviceHealthyConfiguration = value;
                }
            }
        }

        /// <summary>
        /// The setter stores and notifies only on change. A non-null value is also stored as
        /// DeviceStatusSaved, while null clears only the live status.
        /// </summary>
        public DeviceStatusInformation DeviceStatus
        {
            get
            {
                return m_deviceStatus;
            }
            set
            {
                if (m_deviceStatus != value)
                {
                    if (value != null)
                        DeviceStatusSaved = value;
                    m_deviceStatus = value;
                    // Raised with the DEVICESTATUS key text as the property name.
                    FirePropertyChanged(DEVICESTATUS);
                }
            }
        }

        /// <summary>
        /// The private setter ignores null, so the last known status survives a cleared live status
        /// and a restart.
        /// </summary>
        public DeviceStatusInformation DeviceStatusSaved
        {
            get
            {
                return m_deviceStatusSaved;
            }
            private set
            {
                if (value != null)
                {
                    m_deviceStatusSaved = value;
                    string strStatus = ConvertUtil.ConvertByteArrayToString(ConvertUtil.BinSerialize(value));
                    ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
                    lock (customAttributes)
                    {
                        if (customAttributes.Exists(DEVICESTATUS))
                            customAttributes[DEVICESTATUS] = strStatus;
                        else
                            customAttributes.Add(DEVICESTATUS, strStatus, true);
                    }
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged when any handler is attached; with none attached nothing happens.
        /// </summary>
        protected virtual void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }


        /// <summary>
        /// Filled from DTM command responses: DiagLevel, DevRev and CommunicationReference entries.
        /// </summary>
        private string m_RegistrationLevel;
        private string m_DevRev;
        private string m_CommunicationReferenceMonitor;
        private string m_CommunicationReference;

        public string RegistrationLevel
        {
            get
            {
                return m_RegistrationLevel;
            }
            set
            {
                if (m_RegistrationLevel != value)
                {
                    if (value != null)
                    {
                        m_RegistrationLevel = value;
                    }
                    m_RegistrationLevel = value;
                }
            }
        }

        /// <summary>
        /// Sends GetDiagnosticLevelCommand and takes the DiagLevel config entry, the last one
        /// winning if there are several. It also copies a DATAMANAGE_STORE_FILE entry into
        /// _devdataPath. The early returns for non-FDT 1.2x DTMs, a missing command station or a
        /// failed command leave m_RegistrationLevel unchanged.
        /// </summary>
        public string GetRegistrationLevel()
        {
            string sRegistrationLevel = string.Empty;

            if (OpenDTM())
            {
                if (!(m_dtmProxy is IFDT12xDTMProxy))
                    return "";

                IMasoDTMExCmdStation cmdStation = ((IFDT12xDTMProxy)m_dtmProxy).FDTDTM as IMasoDTMExCmdStation;
                if (cmdStation == null)
                    return sRegistrationLevel;
                string result;
                string xmlBase = @"<?xml version='1.0'?>
                                                <Maso><MasoDTMExCmd CmdName='GetDiagnosticLevelCommand'></MasoDTMExCmd></Maso>";
                try
                {
                    cmdStation.SyncExec(Guid.NewGuid().ToString(), xmlBase, out result);
                }
                catch (Exception e)
                {
                    m_exceptionManager.HandleException(e, true);
                    return sRegistrationLevel;
                }
                XmlDocument doc = MnXmlUtil.LoadXmlString(result);
                XmlNode code = doc.SelectSingleNode("//Code");
                // Config is read only when the response Code is "1"; any other code leaves the
                // level empty.
                if (code != null && code.InnerText == "1")
                {
                    XmlNode detail = doc.SelectSingleNode("//Config");
                    if (detail != null && !string.IsNullOrEmpty(detail.InnerXml))
                    {

                        foreach (XmlNode node in detail.ChildNodes)
                        {
                            XmlNode name = node.SelectSingleNode("Name");
                            XmlNode value = node.SelectSingleNode("Value");

                            if (name != null && value != null)
                            {
                                if (name.InnerText == "DiagLevel")
                                {
                                    sRegistrationLevel = value.InnerText;
                                }
                            }
                        }
                    }
                    // A second pass over the same Config node, looking only for the
                    // data-management file path.
                    detail = doc.SelectSingleNode("//Config");
                    if (detail != null && !string.IsNullOrEmpty(detail.InnerXml))
                    { 
                        foreach (XmlNode node in detail.ChildNodes)
                        {
                            XmlNode name = node.SelectSingleNode("Name");
                            XmlNode value = node.SelectSingleNode("Value");

                            if (name != null && value != null)
                            {
                                if (name.InnerText == "DATAMANAGE_STORE_FILE")
                                {
                                    _devdataPath = value.InnerText;
                                }
                            }
                        }
                    }
                 }
                
            }
            // Reached whenever the DTM cannot be opened or the command ran; in both cases an empty
            // result replaces the stored level.
            m_RegistrationLevel = sRegistrationLevel;
            return sRegistrationLevel;
        }

        public string DevRev
        {
            get
            {
                return m_DevRev;
            }
            set
            {
                if (m_DevRev != value)
                {
                    if (value != null)
                    {
                        m_DevRev = value;
                    }
                    m_DevRev = value;
                }
            }
        }

        public string CommunicationReferenceMonitor
        {
            get
            {
                return m_CommunicationReferenceMonitor;
            }
            set
            {
                if (m_CommunicationReferenceMonitor != value)
                {
                    if (value != null)
                    {
                        m_CommunicationReferenceMonitor = value;
                    }
                    m_CommunicationReferenceMonitor = value;
                }
            }
        }


        public string CommunicationReference
        {
            get
            {
                return m_CommunicationReference;
            }
            set
            {
                if (m_CommunicationReference != value)
                {
                    if (value != null)
                    {
                        m_CommunicationReference = value;
                    }
                    m_CommunicationReference = value;
                }
            }
        }

        private IFdtCommunicationEvents m_FdtCommunicationEventsFDT1;
        public IFdtCommunicationEvents FdtCommunicationEventsFDT1
        {
            get
            {
                return m_FdtCommunicationEventsFDT1;
            }
            set
            {
                if (m_FdtCommunicationEventsFDT1 != value)
                {
                    if (value != null)
                    {
                        m_FdtCommunicationEventsFDT1 = value;
                    }
                    m_FdtCommunicationEventsFDT1 = value;
                }
            }
        }

        private bool m_bPolling;
        /// <summary>
        /// Set by GetDeviceID from a "Polling" detail entry: "1" means true, any other text false.
        /// </summary>
        public bool IsPolling
        {
            get
            {
                return m_bPolling;
            }
            set
            {
                if (m_bPolling != value)
                {
                    m_bPolling = value;
                }
            }
        }


        private String m_strLongAddress;
        /// <summary>
        /// Comma-separated bytes built by GetDeviceID, and cleared to empty each time that method
        /// runs to the end.
        /// </summary>
        public String LongAddress
        {
            get
            {
                return m_strLongAddress;
            }
            set
            {
                if (m_strLongAddress != value)
                {
                    m_strLongAddress = value;
                }
            }
        }

        /// <summary>
        /// Counts completed GetDeviceID runs; once it reaches 2, GetDeviceID returns "" without
        /// contacting the DTM.
        /// </summary>
        private int mGetIDCount = 0;
        /// <summary>
        /// Sends GetDeviceIDCommand and copies the reported identity into this item. The returned
        /// string is whichever of MfgID, DevTypeID or DeviceID appeared last in the response,
        /// because all three write the same local variable. Only devices with a Maso FDT 1.2x DTM
        /// are queried.
        /// </summary>
        public string GetDeviceID()
        {
            string DeviceID = string.Empty;
            string sMfgID = string.Empty;
            string sDevTypeID = string.Empty;
            if (mGetIDCount >= 2)
            {
                return "";
            }
            if (OpenDTM())
            {
                // The early returns for non-devices, non-FDT 1.2x proxies, a missing command
                // station or a failed command skip the counter increment below, so they do not
                // count toward the limit of two.
                if (!IsDevice)
                    return "";

                if (!(m_dtmProxy is IFDT12xDTMProxy))
                    return "";

                IMasoDTMExCmdStation cmdStation = ((IFDT12xDTMProxy)m_dtmProxy).FDTDTM as IMasoDTMExCmdStation;
                if (cmdStation == null)
                    return DeviceID;
                string result;
                string xmlBase = @"<?xml version='1.0'?>
                                                <Maso><MasoDTMExCmd CmdName='GetDeviceIDCommand'></MasoDTMExCmd></Maso>";
                try
                {
                    cmdStation.SyncExec(Guid.NewGuid().ToString(), xmlBase, out result);
                }
                catch (Exception e)
                {
                    return DeviceID;
                }
                XmlDocument doc = MnXmlUtil.LoadXmlString(result);
                XmlNode code = doc.SelectSingleNode("//Code");
                // Detail, and Config inside it, is read only for Code "1"; otherwise only
                // LongAddress is recomputed from stored values.
                if (code != null && code.InnerText == "1")
                {
                    XmlNode detail = doc.SelectSingleNode("//Detail");
                    if (detail != null && !string.IsNullOrEmpty(detail.InnerXml))
                    {

                        foreach (XmlNode node in detail.ChildNodes)
                        {
                            XmlNode name = node.SelectSingleNode("Name");
                            XmlNode value = node.SelectSingleNode("Value");

                            if (name != null && value != null)
                            {
                                if (name.InnerText == "MfgID")
                                {
                                    DeviceID = value.InnerText;
                                    sMfgID = DeviceID;
                                }

                                if (name.InnerText == "DevTypeID")
                                {
                                    DeviceID = value.InnerText;
                                    sDevTypeID = DeviceID;
                                }
                                if (name.InnerText == "DeviceID")
                                {
                                    DeviceID = value.InnerText;
                                    // Goes through the DeviceId setter, so the value may be
                                    // ignored, may drop the tag override and may re-key the valve
                                    // association.
                                    this.DeviceId = DeviceID;
                                }
                                if (name.InnerText == "DevRev")
                                {
                                    if (value.InnerText != null)
                                    {
                                        m_DevRev = value.InnerText;
                                    }
                                }
                                if (name.InnerText == "Polling")
                                {
                                    if (value.InnerText != null)
                                    {
                                        IsPolling = "1".Equals(value.InnerText) ? true : false;
                                    }
                                }
                                if (name.InnerText == "CommunicationReference")
                                {
                                    if (value.InnerText != null)
                                    {
                                        CommunicationReference = value.InnerText;
                                    }
                                }
                                if (name.InnerText == "Serial Number")
                                {
                                    if (value.InnerText != null)
                                    {
                                        PositionerSN = value.InnerText;
                                    }
                                }
                                if (name.InnerText == "Long Tag")
                                {
                                    if (value.InnerText != null)
                                    {
                                        LongTag = value.InnerText;
                                    }
                                }
                                if (name.InnerText == "Firmware")
                                {
                                    if (value.InnerText != null)
                                    {
                                        FWversion = value.InnerText;
                                    }
                                }
                            }
                        }
                        // Config is looked up only when Detail was non-empty. Unlike the Detail
                        // loop, a Config entry without Name or Value throws here.
                        detail = doc.SelectSingleNode("//Config");
                        if (detail != null && !string.IsNullOrEmpty(detail.InnerXml))
                        {

                            foreach (XmlNode node in detail.ChildNodes)
                            {
                                XmlNode name = node.SelectSingleNode("Name");
                                XmlNode value = node.SelectSingleNode("Value");

                                if (name.InnerText == "DiagLevel")
                                {
                                    if (value.InnerText != null)
                                    {
                                        m_RegistrationLevel = value.InnerText;
                                    }
                                }
                                if (name.InnerText == "DATAMANAGE_STORE_FILE")
                                {
                                    if (value.InnerText != null)
                                    {
                                        _devdataPath = value.InnerText;
                                    }
                                }
                            }
                        }
                    }
                }

                // Cleared first, so a response missing any of the three IDs leaves LongAddress
                // empty.
                LongAddress = string.Empty;
                if (sMfgID != string.Empty && sDevTypeID != string.Empty && this.DeviceId != string.Empty)
                {
                    // Uses the DeviceId property, which may come from stored attributes when the
                    // response had no DeviceID. A non-numeric value throws out of this method, and
                    // GoOnline's catch handles it.
                    int iDeviceID = int.Parse(this.DeviceId);
                    int iMfgID = int.Parse(sMfgID) & 0x3F;
                    int iDevTypeID = int.Parse(sDevTypeID);

                    // Bytes are the low 6 bits of MfgID, the low byte of DevTypeID and the three
                    // low bytes of DeviceID, high to low. For example MfgID 70, DevTypeID 300 and
                    // DeviceID 1193046 (0x123456) give "6,44,18,52,86".
                    LongAddress = iMfgID + "," + (iDevTypeID & 0xFF) + "," + ((iDeviceID & 0xFF0000) >> 16) + "," + ((iDeviceID & 0xFF00) >> 8) + "," + (iDeviceID & 0xFF);

                }
                mGetIDCount++;
            }

            return DeviceID;
        }


        /// <summary>
        /// Tells the DTM whether the sequencer run covers several devices, as 1 or 0. The response
        /// is ignored; true only means the command was sent without exception.
        /// </summary>
        public bool SequencerIsMutliDevice(bool bMultiple)
        {
            if (OpenDTM())
            {
                try
                {
                    if (!(m_dtmProxy is IFDT12xDTMProxy))
                        return false;

                    IMasoDTMExCmdStation cmdStation = ((IFDT12xDTMProxy)m_dtmProxy).FDTDTM as IMasoDTMExCmdStation;
                    if (cmdStation == null)
                        return false;

                    int iMutliDevice = bMultiple ? 1 : 0;
                    string result;
                    string xmlBase = string.Format(@"<?xml version='1.0'?>
                                  <Maso>
                                     <MasoDTMExCmd CmdName='GetSeqIsMutliDeviceCommand'>
                                        <CmdParam Name='SeqIsMutliDevice' Value='{0}'></CmdParam>
                                     </MasoDTMExCmd>
                                  </Maso>", iMutliDevice);
                    cmdStation.SyncExec(Guid.NewGuid().ToString(), xmlBase, out result);
                    return true;
                }
                catch (Exception e)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Used as the silent flag for DTM error events, so errors are not shown while
        /// SetSequencerStartEnd(true) is in effect.
        /// </summary>
        bool isSilentMode = false;

        public bool SetSequencerStartEnd(bool bStartOrEnd)
        {
            // Recorded before any check, so it applies even when the command below cannot be sent.
            this.isSilentMode = bStartOrEnd;
            if (OpenDTM())
            {
                try
                {
                    if (!(m_dtmProxy is IFDT12xDTMProxy))
                        return false;

                    IMasoDTMExCmdStation cmdStation = ((IFDT12xDTMProxy)m_dtmProxy).FDTDTM as IMasoDTMExCmdStation;
                    if (cmdStation == null)
                        return false;
                    int iStart = bStartOrEnd ? 1 : 0;
                    string result;
                    string xmlBase = string.Format(@"<?xml version='1.0'?>
                                  <Maso>
                                     <MasoDTMExCmd CmdName='SetSequencerStartingCommand'>
                                        <CmdParam Name='Start' Value='{0}'></CmdParam>
                                     </MasoDTMExCmd>
                                  </Maso>", iStart);
                    cmdStation.SyncExec(Guid.NewGuid().ToString(), xmlBase, out result);
                    return true;
                }
                catch (Exception e)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sends CheckDeviceModeCommand; true only for Code "1". Known failure codes fill sResult
        /// with a text, others give "error code is" plus the code, and a missing Code leaves
        /// sResult unchanged.
        /// </summary>
        public bool GetDeviceControlMode(ref string sResult)
        {
            if (OpenDTM())
            {
                try
                {
                    if (!(m_dtmProxy is IFDT12xDTMProxy))
                        return false;

                    IMasoDTMExCmdStation cmdStation = ((IFDT12xDTMProxy)m_dtmProxy).FDTDTM as IMasoDTMExCmdStation;
                    if (cmdStation == null)
                        return false;

                    string result;
                    string xmlBase = @"<?xml version='1.0'?>
                                                <Maso><MasoDTMExCmd CmdName='CheckDeviceModeCommand'></MasoDTMExCmd></Maso>";
                    cmdStation.SyncExec(Guid.NewGuid().ToString(), xmlBase, out result);
                    if (!string.IsNullOrEmpty(result))
                    {
                        XmlDocument doc = MnXmlUtil.LoadXmlString(result);
                        XmlNode code = doc.SelectSingleNode("//Code");
                        if (code != null)
                        {
                            if (code.InnerText == "1")
                                return true;
                            else if (code.InnerText == "-2")
                                sResult = "Device could not start";
                            else if (code.InnerText == "-5")
                                sResult = "Cancelled by user";
                            else if (code.InnerText == "-11")
                                sResult = "wrong device";
                            else if (code.InnerText == "-27")
                                sResult = "SmartRecovery Position Sensor Failed";
                            else
                                sResult = "error code is" + code.InnerText;
                        }
                    }
                }
                catch (Exception e)
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Asks the DTM to load a device data file and, on Code "1", applies the identity it
        /// reports through SetDeviceIdentity. True only means no exception occurred, because a
        /// different Code also returns true without applying anything.
        /// </summary>
        public bool LoadDeviceDataFile(string filePath)
        {
            if (OpenDTM())
            {
                try
                {
                    if (!(m_dtmProxy is IFDT12xDTMProxy))
                        return false;

                    IMasoDTMExCmdStation cmdStation = ((IFDT12xDTMProxy)m_dtmProxy).FDTDTM as IMasoDTMExCmdStation;
                    if (cmdStation == null)
                        return false;

                    string result;
                    // SecurityElement.Escape turns characters such as & and ' into entities, so
                    // the path fits inside the single-quoted XML attribute.
                    string xmlBase = string.Format(@"<?xml version='1.0'?>
                                  <Maso>
                                     <MasoDTMExCmd CmdName='LoadDeviceDataCommand'>
                                        <CmdParam Name='FilePath' Value='{0}'></CmdParam>
                                     </MasoDTMExCmd>
                                  </Maso>", System.Security.SecurityElement.Escape(filePath));
                    cmdStation.SyncExec(Guid.NewGuid().ToString(), xmlBase, out result);
                    XmlDocument doc = MnXmlUtil.LoadXmlString(result);
                    XmlNode code = doc.SelectSingleNode("//Code");
                    if (code != null && code.InnerText == "1")
                    {
                        XmlNode detail = doc.SelectSingleNode("//Detail");
                        if (detail != null && !string.IsNullOrEmpty(detail.InnerXml))
                        {

                            Dictionary<string, string> deviceinfoDic = new Dictionary<string, string>();
                            foreach (XmlNode node in detail.ChildNodes)
                            {
                                XmlNode name = node.SelectSingleNode("Name");
                                XmlNode value = node.SelectSingleNode("Value");
                                // Missing Name or Value, a duplicate name, or a missing key
                                // further down all throw, and the catch turns that into false.
                                if (name == null || value == null)
                                    throw new ArgumentOutOfRangeException("Name not defined");
                                deviceinfoDic.Add(name.InnerText, value.InnerText);

                            }
                            // Tag is used for both Tag and LongTag, and DeviceType and MfgID map
                            // to the identity's type and manufacturer IDs.
                            DeviceIdentity identity = new DeviceIdentity();
                            identity.DevID = deviceinfoDic["DeviceID"];
                            identity.Tag = deviceinfoDic["Tag"];
                            identity.DeviceTypeID = deviceinfoDic["DeviceType"];
                            identity.ManufacturerID = deviceinfoDic["MfgID"];
                            identity.LongTag = deviceinfoDic["Tag"];
                            this.SetDeviceIdentity(identity);
                        }
                    }
                    return true;
                }
                catch (Exception e)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the test XML as a command parameter; the response is ignored and true only means
        /// the send did not throw.
        /// </summary>
        public bool SaveDiagnosticToDataManagement(string strXmlTestData)
        {
            if (OpenDTM())
            {
                try
                {
                    if (!(m_dtmProxy is IFDT12xDTMProxy))
                        return false;

                    IFDT12xDTMProxy fm = m_dtmProxy as IFDT12xDTMProxy;
                    if (fm == null)
                        return false;
                    IMasoDTMExCmdStation cmdStation = fm.FDTDTM as IMasoDTMExCmdStation;
                    if (cmdStation == null)
                        return false;
                    string result;
                    // StrUtil.EncodeIllegalString prepares the text before it is placed inside the
                    // single-quoted Value attribute.
                    string xmlBase = string.Format(@"<?xml version='1.0'?>
                                  <Maso>
                                     <MasoDTMExCmd CmdName='SaveSequcencerDiagDataCommand'>
                                        <CmdParam Name='XmlTestData' Value='{0}'></CmdParam>
                                     </MasoDTMExCmd>
                                  </Maso>", StrUtil.EncodeIllegalString(strXmlTestData));
                    cmdStation.SyncExec(Guid.NewGuid().ToString(), xmlBase, out result);
                    return true;
                }
                catch (Exception e)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Stores a new PD tag and, unless the user edited the tag, renames the device to match.
        /// Empty or unchanged values are ignored. ExecuteSequenceCommand calls this after
        /// SetTagCommand.
        /// </summary>
        private void UpdatePdTag(string pdTag)
        {
            if (string.IsNullOrEmpty(pdTag))
                return;

            if (StrUtil.ValueEquals(PdTag, pdTag))
                return;

            PdTag = pdTag;
            ICustomAttributes customAttributes = this.m_dtmItem.CustomAttributes;
            lock (customAttributes)
            {
                // Renaming happens only when a device ID is known and EditableTagPart has not
                // marked the tag as edited by the user.
                if (!(string.IsNullOrEmpty(this.DeviceId) || customAttributes.Exists(DEVICETAGMODIFIED)))
                {
                    string oldTag = this.TAG;
                    string newTag = pdTag;
                    if (StrUtil.ValueEquals(oldTag, newTag))
                        return;
                    this.TAG = newTag;
                    // The rename is audited with the DTM type name and the old and new tags.
                    this.m_auditTrailService.LogDeviceOperation(DeviceOperationType.RenameDevice, this,
                        string.Format("Rename {0} device \"{1}\" to \"{2}\" due to the change of Pd Tag",
                        this.DTMDeviceTypeInfo.Name, oldTag, newTag));


                }
            }
        }


        /// <summary>
        /// Returns the Value text of the first Detail entry whose Name matches. Returns null when
        /// there is no Detail, no match, or the match has no Value.
        /// </summary>
        private string ReadVariableValue(XmlDocument resultDoc, string variableName)
        {

            XmlNode detail = resultDoc.SelectSingleNode("//Detail");
            if (detail != null)
            {

                foreach (XmlNode node in detail.ChildNodes)
                {
                    XmlNode name = node.SelectSingleNode("Name");
                    if (name != null)
                    {
                        if (name.InnerText == variableName)
                        {
                            XmlNode value = node.SelectSingleNode("Value");
                            if (value != null)
                                return value.InnerText;
                        }
                    }


                }
            }
            return null;
        }
        #endregion

        public event EventHandler GoOnlineEventHandler;
        /// <summary>
        /// Called when the DTM turns Busy: notifies subscribers, then refreshes identity through
        /// GetDeviceID, which does nothing after its second completed run.
        /// </summary>
        public void OnGoOnline()
        {
            if (GoOnlineEventHandler != null)
                GoOnlineEventHandler(this, new EventArgs());
            GetDeviceID();
        }

        public event EventHandler SyncDatatoDBEventHandler;

        /// <summary>
        ///  0 auto sync, 1 configuration, 2 OVD test, 3 find stops, 4 autotune, 5 setup wizard
        /// </summary>
        /// <param name="type">sync type</param>
        private void SyncDataToDbEvent(int type)
        {
            // Queued so the audit-trail event handler returns at once; the save itself waits for
            // lock(this) on a pool thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(SyncDtmThreadWorker), type);
        }

        private void SyncDtmThreadWorker(object oType)
        {
            int type = (int)oType;
            // lock(this) serializes saves from several audit events and makes them wait for
            // sequencer flag changes and TryGoOnline.
            lock (this)
            {
                SaveZENVOTROData((int)type);
            }
        }

        /// <summary>
        /// Copies data parsed from the devdata file into the test data service. Device info is
        /// always written, then configuration, operation, calibration and OVD records by type. For
        /// example, type 4 writes device info, an Operation and a TravelCalibration with
        /// travealcalitype 1, and type 0 writes everything.
        /// </summary>
        private void SaveZENVOTROData(int type)
        {
            // Opens the DTM and reads the devdata file. An empty list (no DTM or no file) means
            // nothing is saved.
            List<KeyValuePair<string, string>> list_data = this.LoadDevDataFromDTM();
            if (list_data.Count > 0)
            {
                try
                {
                    // ToDictionary throws on a repeated element name under DTMDeviceData, and the
                    // outer catch then drops the whole save.
                    Dictionary<string, string> dic_data = list_data.ToDictionary(key => key.Key, value => value.Value);
                    string configurationdata;
                    dic_data.TryGetValue("Configuration", out configurationdata);

                    string dtmdataset;
                    dic_data.TryGetValue("DtmDataSet", out dtmdataset);

                    string ovddata;
                    dic_data.TryGetValue("ValveKpis", out ovddata);

                    // LoadXmlString receives null when no DtmDataSet element exists, and the outer
                    // catch covers whatever that raises.
                    XmlDocument Doc = MnXmlUtil.LoadXmlString(dtmdataset);
                    XmlNode DtmDataSet = Doc.SelectSingleNode("//DtmDataSet");
                    XmlNodeList xmlNodes_Variable = Doc.SelectNodes("//Variable");

                    // Null for non-FDT 1.2x type info, thanks to the null-conditional access.
                    string progId = (this.DTMDeviceTypeInfo as OEMFDTContainer.Runtime.Fdt12xTypeInfoProvider)?.DtmProgId;

                    // Every record below is tagged with this station's GUID.
                    Station station = m_TestDataService.GetStation();
                    //Save DeviceInfo
                    try
                    {
                        if (xmlNodes_Variable != null && DtmDataSet != null && xmlNodes_Variable.Count > 0)
                        {
                            // Only these Variable names are collected; any of them missing from
                            // the data makes the dictionary lookups below throw.
                            string[] arr_fields = { "MfgID", "DeviceType", "DeviceID", "Serial Number", "Firmware",
                                                      "Tag", "Long Tag", "DTM Version","Ext_DeviceType"};
                            Dictionary<string, string> dic = new Dictionary<string, string>();

                            foreach (XmlNode XnVariable in Doc.GetElementsByTagName("Variable"))
                            {
                                string name = XnVariable.Attributes["Name"]?.InnerText;
                                string val = XnVariable.Attributes["Value"]?.InnerText;

                                if (name != null && val != null && Array.Exists(arr_fields, field => field == name))
                                {
                                    dic[name] = val;
                                }
                            }

                            // An Ext_DeviceType value, when present, replaces DeviceType for
                            // everything recorded below.
                            if (dic.ContainsKey("Ext_DeviceType"))
                            {
                                dic["DeviceType"] = dic["Ext_DeviceType"];
                            }

                            // A missing required field throws KeyNotFoundException into the empty
                            // catch. That skips device info and all the records below, but not the
                            // OVD section.
                            DeviceInfo deviceinfo = new DeviceInfo();
                            deviceinfo.manufacturerid = dic["MfgID"];
                            deviceinfo.devicetypeid = dic["DeviceType"];
                            deviceinfo.deviceid = dic["DeviceID"];
                            deviceinfo.devicesn = dic["Serial Number"];
                            deviceinfo.fwversion = dic["Firmware"];
                            deviceinfo.createtime = DateTime.Now;
                            deviceinfo.tag = dic["Tag"];
                            deviceinfo.longtag = dic["Long Tag"];
                            deviceinfo.station_guid = station.station_guid;

                            this.m_TestDataService.InsertDeviceInfo(deviceinfo);

                            // Configuration records are written for type 1 and type 0.
                            if (type == 1 || type == 0)
                            {
                                GaltaVia.FrameData.Domain.ZENVOTRO.Configuration configuration = new GaltaVia.FrameData.Domain.ZENVOTRO.Configuration();
                                configuration.deviceid = deviceinfo.deviceid;
                                configuration.createtime = DateTime.Now;
                                configuration.configurationdata = configurationdata;
                                configuration.station_guid = station.station_guid;                                
                                configuration.dtmid = dic["DTM Version"];
                                configuration.progid = progId;
                                configuration.dtmid = DTMID;
                                this.m_TestDataService.InsertConfiguration(configuration);
                            }

                            // Operation records are written for types 0, 1, 3, 4 and 5, that is,
                            // for every type except 2.
                            if (type == 1 || type == 0 || type == 3 || type == 4 || type == 5)
                            {
                                Operation operation = new Operation();
                                operation.deviceid = deviceinfo.deviceid;
                                operation.createtime = DateTime.Now;
                                operation.operationdata = dtmdataset;
                                operation.station_guid = station.station_guid;                                
                                operation.dtmid = dic["DTM Version"];
                                operation.progid = progId;
                                operation.dtmid = DTMID;
                                this.m_TestDataService.InsertOperation(operation);
                            }

                            // travealcalitype 0 for type 3, 1 for type 4 and 2 for type 5, and
                            // type 0 writes all three. Each record carries the full DtmDataSet
                            // XML.
                            if (type == 3 || type == 0)
                            {
                                TravelCalibration travelcalibration = new TravelCalibration();
                                travelcalibration.travealcalitype = 0;
                                travelcalibration.deviceid = deviceinfo.deviceid;
                                travelcalibration.createtime = DateTime.Now;
                                travelcalibration.traveldata = dtmdataset;
                                travelcalibration.station_guid = station.station_guid;                                
                                travelcalibration.dtmid = dic["DTM Version"];
                                travelcalibration.progid = progId;
                                travelcalibration.dtmid = DTMID;
                                this.m_TestDataService.InsertTravelCalibration(travelcalibration);
                            }

                            if (type == 4 || type == 0)
                            {
                                TravelCalibration travelcalibration = new TravelCalibration();
                                travelcalibration.travealcalitype = 1;
                                travelcalibration.deviceid = deviceinfo.deviceid;
                                travelcalibration.createtime = DateTime.Now;
                                travelcalibration.traveldata = dtmdataset;
                                travelcalibration.station_guid = station.station_guid;
                                travelcalibration.dtmid = dic["DTM Version"];
                                travelcalibration.progid = progId;
                                travelcalibration.dtmid = DTMID;
                                this.m_TestDataService.InsertTravelCalibration(travelcalibration);
                            }

                            if (type == 5 || type == 0)
                            {
                                TravelCalibration travelcalibration = new TravelCalibration();
                                travelcalibration.travealcalitype = 2;
                                travelcalibration.deviceid = deviceinfo.deviceid;
                                travelcalibration.createtime = DateTime.Now;
                                travelcalibration.traveldata = dtmdataset;
                                travelcalibration.station_guid = station.station_guid;
                                travelcalibration.dtmid = dic["DTM Version"];
                                travelcalibration.progid = progId;
                                travelcalibration.dtmid = DTMID;
                                this.m_TestDataService.InsertTravelCalibration(travelcalibration);
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }

                    //add  testdata
                    if ((type == 2 || type == 0) && !string.IsNullOrEmpty(ovddata) && !ovddata.Equals("<ValveKpis />"))
                    {
                        // OVD data runs for types 2 and 0 unless ValveKpis is missing, empty or
                        // exactly "<ValveKpis />", and it runs even if the device info step
                        // failed.
                        Doc = MnXmlUtil.LoadXmlString(ovddata);
                        xmlNodes_Variable = Doc.SelectNodes("//ValveKpi");
                        if (xmlNodes_Variable != null)
                        {
                            // Each ValveKpi is stored by itself, with its TimeStamp parsed by
                            // ConvertUtil.GetTime and the whole element kept as XML.
                            foreach (XmlNode childNode in xmlNodes_Variable)
                            {
                                try
                                {
                                    XmlNode timestampNode = childNode.SelectSingleNode("TimeStamp");
                                    XmlNode ovdcommandNode = childNode.SelectSingleNode("OVDCommand");


                                    TestOvdData test = new TestOvdData();
                                    test.DataSource = ovdcommandNode.InnerText;
                                    test.DeviceID = DeviceId;
                                    test.DataFrom = "From DTM";
                                    test.DeviceTypeID = DTMDeviceTypeId;
                                    test.ManufacturerID = DTMManufacturerId;
                                    test.OvdTimestamp = ConvertUtil.GetTime(timestampNode.InnerText);
                                    test.station_guid = station.station_guid;
                                    test.OvdData = childNode.OuterXml;
                                    this.m_TestDataService.InsertAndUpdateOvdData(test);
                                }
                                catch (Exception ex)
                                {
                                    // One bad entry is reported silently and the loop carries on
                                    // with the rest.
                                    m_exceptionManager.HandleException(null, ex.InnerException ?? ex, true);
                                }
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }
        #endregion

        #region private function

        /// <summary>
        /// Routes a failure to the exception manager. Failures not raised by the proxy use the
        /// caller's silent flag. Proxy failures are silent only when an error was already shown,
        /// and that flag is cleared each time. For example, after Events_DTMError a failed Blocks
        /// read reports silently and resets the flag, so the next failure is shown again.
        /// </summary>
        private void HandleException(Exception ex, bool proxyInvoked, bool silent = false)
        {
            if (!proxyInvoked)
            {
                m_exceptionManager.HandleException(null, ex, silent);
                return;
            }

            m_exceptionManager.HandleException(null, ex, this.m_errorReported);
            this.m_errorReported = false;
        }

        /// <summary>
        /// Attached right after OpenDTM creates the proxy; UnRegisterProxyEvents detaches the same
        /// handlers.
        /// </summary>
        private void RegisterProxyEvents()
        {
            if (this.m_dtmProxy == null)
                return;
            this.m_dtmProxy.Events.DTMAuditTrailStart += new DTMAuditTrailStartEventHandler(Events_DTMAuditTrailStart);
            this.m_dtmProxy.Events.DTMAuditTrail += new DTMAuditTrailEventHandler(Events_DTMAuditTrail);
            this.m_dtmProxy.Events.DTMAuditTrailEnd += new DTMAuditTrailEndEventHandler(Events_DTMAuditTrailEnd);
            this.m_dtmProxy.Events.DTMError += new DTMErrorEventHandler(Events_DTMError);
            this.m_dtmProxy.Events.DTMStateChanged += new DTMStateChangedEventHandler(Events_DTMStateChanged);
            this.m_dtmProxy.Events.DTMDownloadFinished += new DTMDownloadFinishedEventHandler(Events_DTMDownloadFinishedEventHandler);
            this.m_dtmProxy.Events.DTMUploadFinished += new DTMUploadFinishedEventHandler(Events_DTMUploadFinishedEventHandler);
        }

        /// <summary>
        /// New delegates for the same method and target compare equal, so -= removes the handlers
        /// added in RegisterProxyEvents.
        /// </summary>
        private void UnRegisterProxyEvents()
        {
            if (this.m_dtmProxy == null)
                return;
            this.m_dtmProxy.Events.DTMAuditTrailStart -= new DTMAuditTrailStartEventHandler(Events_DTMAuditTrailStart);
            this.m_dtmProxy.Events.DTMAuditTrail -= new DTMAuditTrailEventHandler(Events_DTMAuditTrail);
            this.m_dtmProxy.Events.DTMAuditTrailEnd -= new DTMAuditTrailEndEventHandler(Events_DTMAuditTrailEnd);
            this.m_dtmProxy.Events.DTMError -= new DTMErrorEventHandler(Events_DTMError);
            this.m_dtmProxy.Events.DTMStateChanged -= new DTMStateChangedEventHandler(Events_DTMStateChanged);
            this.m_dtmProxy.Events.DTMDownloadFinished -= new DTMDownloadFinishedEventHandler(Events_DTMDownloadFinishedEventHandler);
            this.m_dtmProxy.Events.DTMUploadFinished -= new DTMUploadFinishedEventHandler(Events_DTMUploadFinishedEventHandler);
        }

        /// <summary>
        /// Devices, Communication and Gateway DTMs get their own audit entry type; other categories
        /// are not logged.
        /// </summary>
        private void LogOnline()
        {
            if (IsDevice)
                this.m_auditTrailService.LogDeviceOperation(DeviceOperationType.DeviceOnline, this,
                    this.ToString() + " went online");
            else if (this.DTMDeviceTypeInfo.DTMType == DtmCategory.Communication)
                this.m_auditTrailService.LogApplicationAuditTrail(ApplicationType.CommunicationOnline,
                    this.ToString() + " went online");
            else if (this.DTMDeviceTypeInfo.DTMType == DtmCategory.Gateway)
                this.m_auditTrailService.LogApplicationAuditTrail(ApplicationType.GatewayOnline,
                    this.ToString() + " went online");
        }

        private void LogOffline()
        {
            if (IsDevice)
                this.m_auditTrailService.LogDeviceOperation(DeviceOperationType.DeviceOffline, this,
                    this.ToString() + " went offline");
            else if (this.DTMDeviceTypeInfo.DTMType == DtmCategory.Communication)
                this.m_auditTrailService.LogApplicationAuditTrail(ApplicationType.CommunicationOffline,
                    this.ToString() + " went offline");
            else if (this.DTMDeviceTypeInfo.DTMType == DtmCategory.Gateway)
                this.m_auditTrailService.LogApplicationAuditTrail(ApplicationType.GatewayOffline,
                    this.ToString() + " went offline");

        }
        #endregion

        #region event handlers

        private void Events_DTMAuditTrailStart(object sender, string dtmId)
        {
        }

        /// <summary>
        /// Looks for a known pane marker in the entry. The first one found queues the matching save
        /// type and is removed from the text before logging. An entry containing "connect" in any
        /// case, "disconnect" included, also saves the DTM and all projects.
        /// </summary>
        private void Events_DTMAuditTrail(object sender, string dtmId, string xmlLogEntry)
        {
            string replacestring = "";
            // The case-insensitive comparer affects only key lookup; the Contains test below is
            // ordinal and case-sensitive.
            Dictionary<string, int> paneNameDic = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            paneNameDic.Add("zenvotro_config", 1);
            paneNameDic.Add("zenvotro_ovd", 2);
            paneNameDic.Add("zenvotro_findstop", 3);
            paneNameDic.Add("zenvotro_aututune", 4);
            paneNameDic.Add("zenvotro_setupwazrd", 5);
            // Only one marker triggers a save, even if the entry contains several.
            foreach (var kvp in paneNameDic)
            {
                if (xmlLogEntry.Contains(kvp.Key))
                {
                    replacestring = kvp.Key;
                    this.SyncDataToDbEvent(kvp.Value);
                    break;
                }
            }

            if (!replacestring.Equals(""))
            {
                xmlLogEntry = xmlLogEntry.Replace(replacestring, "");
            }

            // Logged after the marker is removed, so the audit trail never shows these markers.
            m_auditTrailService.LogDTMAuditTrail(this, xmlLogEntry);

            // Runs synchronously on the event thread, unlike the pane-triggered save above.
            if (xmlLogEntry.ToLower().Contains("connect"))
            {
                SyncDTMData();
            }



        }
        private void Events_DTMAuditTrailEnd(object sender, string dtmId)
        {
        }

        /// <summary>
        /// Shown silently while the sequencer is in silent mode. Setting m_errorReported makes the
        /// next proxy-invoked HandleException silent as well.
        /// </summary>
        private void Events_DTMError(object sender, string dtmId, string message)
        {
            this.m_exceptionManager.HandleException(null, message, isSilentMode);
            this.m_errorReported = true;
        }

        /// <summary>
        /// Turns DTM state notifications into audit entries and online handling. Busy is the state
        /// that counts as "went online", and Offline logs going offline.
        /// </summary>
        private void Events_DTMStateChanged(object sender, string dtmId, DTMStateEnum dtmState, OEMFDTContainer.Runtime.CommunicationError error)
        {
            // Cleared for every notification, even one for another DTM, so IsDeviceOnline stays
            // true only until the next state event arrives.
            this.IsDeviceOnline = false;
            if (this.DTMID != dtmId)
                return; // not for current dtm

            // With an error attached, a fixed resource text is logged when the description is
            // empty or "???". The state is still recorded below.
            if (error != null)
            {
                if (string.IsNullOrEmpty(error.Description) || error.Description == "???")
                    this.m_auditTrailService.LogDTMError(this, m_resourceService.GetString("CommunicationError_Desc"));
                else
                    this.m_auditTrailService.LogDTMError(this, error.Description);
            }
            else
            {
                // Without an error, a repeat of the last state is ignored and oldDtmState stays as
                // it was.
                if (oldDtmState == dtmState)
                    return;
                if (dtmState == DTMStateEnum.Busy)
                {
                    this.LogOnline();
                    this.OnGoOnline();
                    this.IsDeviceOnline = true;
                }
                else if (dtmState == DTMStateEnum.Offline)
                {
                    this.LogOffline();
                }

            }
            // Recorded for both error and state-change notifications, so an error event also
            // affects which state counts as a repeat.
            this.oldDtmState = dtmState;
        }

        /// <summary>
        /// Saves only after a successful transfer; a failed download or upload leaves the project
        /// unsaved.
        /// </summary>
        private void Events_DTMDownloadFinishedEventHandler(object sender, string dtmId, bool success)
        {
            if (success)
                SyncDTMData();
        }

        private void Events_DTMUploadFinishedEventHandler(object sender, string dtmId, bool success)
        {
            if (success)
                SyncDTMData();
        }
        #endregion

        #region Identification Support
        /// <summary>
        /// Set by DriveDeviceIdentityIfNeeded after an identity reply. ExecuteSequenceCommand
        /// refuses to run while it is false.
        /// </summary>
        public bool IsGetDeviceIdentity
        {
            get { return m_bIsGetDeviceIdentity; }
            set
            {
                if (m_bIsGetDeviceIdentity != value)
                {
                    m_bIsGetDeviceIdentity = value;
                }
            }
        }

        /// <summary>
        /// False after an identity check found a different device. DriveDeviceIdentityIfNeeded then
        /// asks again on the next GoOnline.
        /// </summary>
        public bool IsSameDevice
        {
            get { return m_bIsSameDevice; }
            set
            {
                if (m_bIsSameDevice != value)
                {
                    m_bIsSameDevice = value;

                }
            }
        }

        public bool IsRunningMonitor
        {
            get { return m_bIsRunningMonitor; }
            set
            {
                if (m_bIsRunningMonitor != value)
                {
                    m_bIsRunningMonitor = value;

                }
            }
        }

        /// <summary>
        /// Set true by a Busy state event and cleared by every state event.
        /// </summary>
        public bool IsDeviceOnline
        {
            get { return m_bIsDeviceOnline; }
            set
            {
                if (m_bIsDeviceOnline != value)
                {
                    m_bIsDeviceOnline = value;

                }
            }
        }
        public bool IsNeedReplaceNewSVI3
        {
            get { return m_bIsNeedReplaceNewSVI3; }
            set
            {
                if (m_bIsNeedReplaceNewSVI3 != value)
                {
                    m_bIsNeedReplaceNewSVI3 = value;

                }
            }
        }
        public bool IsStartToRunSequencer
        {
            get { return m_bIsStartToRunSequencer; }
            set
            {
                if (m_bIsStartToRunSequencer != value)
                {
                    m_bIsStartToRunSequencer = value;

                }
            }
        }
        public bool IsOnelineBeforeRunSequencer
        {
            get { return m_bIsOnelineBeforeRunSequencer; }
            set
            {
                if (m_bIsOnelineBeforeRunSequencer != value)
                {
                    m_bIsOnelineBeforeRunSequencer = value;

                }
            }
        }

        /// <summary>
        /// These flags start false for every new instance, so identity is checked again after a
        /// restart.
        /// </summary>
        private bool m_bIsGetDeviceIdentity = false;
        private bool m_bIsSameDevice = false;
        private bool m_bIsRunningMonitor = false;
        private bool m_bIsDeviceOnline = false;
        private bool m_bIsNeedReplaceNewSVI3 = false;
        private bool m_bIsStartToRunSequencer = false;
        private bool m_bIsOnelineBeforeRunSequencer = false;
        /// <summary>
        /// Before a device or gateway connects, asks the identify service which device is actually
        /// attached and compares it with the stored identity. The query is skipped only when
        /// identity was already fetched and matched. Exceptions are reported silently and do not
        /// stop GoOnline.
        /// </summary>
        public void DriveDeviceIdentityIfNeeded()
        {


            //Some DTMs won't store UserInfo so need to get identitiy for System DTM evey download
            try
            {
                // Requires a resolvable parent channel; items without one keep their stored
                // identity and flags.
                if ((this.IsDevice || this.IsGateway))
                {

                    if (this.ParentCommChannel != null)
                    {
                        if (!IsGetDeviceIdentity || !IsSameDevice)
                        {
                            // The identify request goes through the parent, so a parent that
                            // cannot go online ends the check with the flags unchanged.
                            if (!this.ParentDTM.GoOnline())
                                return;

                            DeviceIdentity identity = this.m_deviceIdentifyService.GetDeviceIdentity(this);

                            if (identity != null)
                            {
                                // For manufacturer IDs outside the listed three, a different
                                // reported device ID is simply adopted as the new identity and
                                // counted as the same device.
                                if (DTMManufacturerId != "101" && DTMManufacturerId != "4478532" && DTMManufacturerId != "18245"
                                    && !StrUtil.ValueNumberEquals(identity.DevID, this.DeviceId))
                                {
                                    this.SetDeviceIdentity(identity);
                                    IsGetDeviceIdentity = true;
                                    IsSameDevice = true;
                                    return;
                                }


                                // For the listed manufacturers, a reported ID that differs from a
                                // stored, non-empty DeviceId, or a type or manufacturer ID
                                // different from the DTM's declared ones, marks the device as not
                                // the same and keeps the stored identity.
                                if (!StrUtil.ValueNumberEquals(identity.DevID, this.DeviceId) && !string.IsNullOrEmpty(DeviceId)
                                    && (DeviceId != "9042009" || DeviceId != "0000000")
                                    || (identity.DeviceTypeID != DTMDeviceTypeId)
                                    || (identity.ManufacturerID != DTMManufacturerId))
                                {
                                    IsGetDeviceIdentity = true;
                                    IsSameDevice = false;
                                    return;
                                }
                                else
                                {
                                    // A match applies the reported identity, which refreshes the
                                    // PD tag and, for non-observers, the proxy tag and IDs.
                                    this.SetDeviceIdentity(identity);
                                    IsGetDeviceIdentity = true;
                                    IsSameDevice = true;
                                }
                            }
                            else
                                m_exceptionManager.HandleException(null, "DeviceIdentity Failed", true);
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                m_exceptionManager.HandleException(null, "DeviceIdentity Failed" + ex.Message, true);

                //shouldnt be reable to do anything if the device is not connected.
                //device should not send Identify request to the gateway it doesnt see.

            }

        }
        #endregion
        #region public writehandler
        /// <summary>
        /// Appends channelId as a line to a text file named after dtmId in the MTLSupportLocation
        /// folder, creating the folder when needed. An empty channelId deletes that file instead.
        /// Waits up to 10 seconds for the write lock, and a timeout or error only increments
        /// FailedCount.
        /// </summary>
        public void WriteChannelId(string dtmId, string channelId)
        {
            try
            {
                if (this.LogWriteLock.TryEnterWriteLock(10000))
                {
                    string dir = OptionManager.GetInstance().MTLSupportLocation;
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    // The folder and file name are joined without a separator, so
                    // MTLSupportLocation must end with a path separator.
                    dir = dir + dtmId + ".txt";
                    if (string.IsNullOrEmpty(channelId))
                    {
                        if (File.Exists(dir))
                        {
                            File.Delete(dir);
                        }
                        return;
                    }
                    File.AppendAllText(dir, channelId + Environment.NewLine);
                    WritedCount++;
                }
                else
                {
                    FailedCount++;
                }
            }
            catch (Exception e)
            {
                FailedCount++;
            }
            finally
            {
                // Released only if it was acquired, so the timeout path does not try to release a
                // lock it does not hold.
                if (this.LogWriteLock.IsWriteLockHeld)
                    this.LogWriteLock.ExitWriteLock();
            }
        }
        #endregion
        /// <summary>
        /// Owned by each DTMItem, so it only serializes appends made through this instance.
        /// </summary>
        System.Threading.ReaderWriterLockSlim LogWriteLock = new System.Threading.ReaderWriterLockSlim();

        private int LogCount = 1000;
        /// <summary>
        /// Saves this DTM's data and then every project, using two separate calls.
        /// </summary>
        public void SyncDTMData()
        {
            this.Save();
            this.m_fdtService.SaveAllProject();
        }

        #region ToString
        /// <summary>
        /// Readable category names for ToString; unknown categories give an empty string.
        /// </summary>
        private static string GetDtmCategoryReadableString(DtmCategory dtmCategory)
        {
            switch (dtmCategory)
            {
                case DtmCategory.Device:
                    return "Device DTM";
                case DtmCategory.Communication:
                    return "Communication DTM";
                case DtmCategory.Gateway:
                    return "Gateway DTM";
                case DtmCategory.CompositeDevice:
                    return "Composite Device DTM";
                case DtmCategory.Module:
                    return "Module DTM";
                case DtmCategory.BlockTypeManager:
                    return "Block Type Manager";
                default:
                    return "";
            }
        }

        /// <summary>
        /// For example, a communication DTM named Net with tag T1 gives Net field network "T1", and
        /// a device gives its type name, "Device DTM" and the tag. Reading TAG may query the open
        /// proxy.
        /// </summary>
        public override string ToString()
        {
            if (this.DTMDeviceTypeInfo.DTMType == DtmCategory.Communication)
            {
                return string.Format("{0} field network \"{1}\"", this.DTMDeviceTypeInfo.Name, this.TAG);
            }
            else
            {
                return string.Format("{0} {1} \"{2}\"", this.DTMDeviceTypeInfo.Name, GetDtmCategoryReadableString(this.DTMDeviceTypeInfo.DTMType), this.TAG);
            }
        }
        #endregion


        /// <summary>
        /// The getter reports false once Destroyed is set. The private setter disables or enables
        /// this DTM's open GUIs and drives the finished event, so waiters wake when the run ends.
        /// </summary>
        public bool ExecutingSequencer
        {

            get
            {
                lock (this)
                {
                    return m_executingSequencer && !Destroyed;
                }
            }
            private set
            {
                lock (this)
                {
                    if (value != m_executingSequencer)
                    {
                        m_executingSequencer = value;
                        if (this.m_fdtService == null)
                            this.m_fdtService = m_containerService.Resolve<IFDTService>();

                        // The GUI controls must be changed on the UI thread, so Send runs that
                        // update synchronously while lock(this) is still held.
                        IList<Control> guis = m_fdtService.GetGuisOpened(DTMID);
                        if (guis != null)
                        {
                            this.m_containerService.UIExecutionContext.Send(o =>
                                {
                                    foreach (Control control in guis)
                                    {
                                        control.Enabled = !m_executingSequencer;
                                    }
                                }, null);
                        }
                        // Reset blocks WaitForSequencerFinish until EndSequencer sets the flag
                        // back to false.
                        if (m_executingSequencer)
                            m_executingSequencerFinishedEvent.Reset();
                        else
                            m_executingSequencerFinishedEvent.Set();
                    }
                }
            }
        }

        /// <summary>
        /// Set by GetDeviceID from "Serial Number" and by ExecuteSequenceCommand from
        /// "SYSTEM_Serial Number".
        /// </summary>
        public string PositionerSN { get; set; }

        /// <summary>
        /// Blocks until no sequencer runs on this device, without claiming it.
        /// </summary>
        public bool WaitForSequencerFinish()
        {
            return WaitForSequencerFinish(false);
        }

        /// <summary>
        /// Blocks until the device is free and then claims it; EndSequencer must follow to release
        /// waiters.
        /// </summary>
        public bool StartSequencerExclusively()
        {
            return WaitForSequencerFinish(true);
        }

        public void EndSequencer()
        {
            ExecutingSequencer = false;
        }

        /// <summary>
        /// Waits on the finished event and re-checks, recursing whenever another thread claimed the
        /// device first. For example, if A and B both call StartSequencerExclusively while C runs,
        /// both wake when C ends. One claims the device under lock(this), the other sees
        /// ExecutingSequencer again and waits for the next run to finish.
        /// </summary>
        private bool WaitForSequencerFinish(bool startSequencer)
        {
            if (!ExecutingSequencer)
            {
                if (!startSequencer)
                    return true;

                // Checked again under the lock, so only one starter can move the flag from false
                // to true.
                lock (this)
                {
                    if (!ExecutingSequencer)
                    {
                        ExecutingSequencer = true;
                        return true;
                    }
                }
            }
            // WaitOne without a timeout blocks until the event is set.
            if (!m_executingSequencerFinishedEvent.WaitOne())
                return false;
            if (ExecutingSequencer)
                return WaitForSequencerFinish(startSequencer);

            if (startSequencer)
            {
                lock (this)
                {
                    if (!ExecutingSequencer)
                    {
                        ExecutingSequencer = true;
                        return true;
                    }
                }
                return WaitForSequencerFinish(startSequencer);
            }
            return true;
        }


        /// <summary>
        /// Only devices qualify, and the sequencer execution service decides for those.
        /// </summary>
        public bool SupportSequencer
        {
            get { return IsDevice && m_sequencerExecutionService.SupportSequencer(this); }
        }

        /// <summary>
        /// Runs one sequencer command through the Maso command station, synchronously or, when
        /// cancellable, asynchronously with the command's timeout. Maps the response Code to
        /// Success, Cancelled or Failed, and updates serial number, long tag, PD tag or address on
        /// the way.
        /// </summary>
        public SequenceCommandResult ExecuteSequenceCommand(ISequencerCommand command, out string result)
        {
            result = null;
            if (!OpenDTM())
            {
                result = m_resourceService.GetString("Sequencer_DeviceOffline");
                return SequenceCommandResult.Failed;
            }
            try
            {
                if (m_dtmProxy is IFDT12xDTMProxy)
                {

                    IMasoDTMExCmdStation cmdStation = ((IFDT12xDTMProxy)m_dtmProxy).FDTDTM as IMasoDTMExCmdStation;
                    if (cmdStation == null)
                    {
                        result = string.Format("<Information><Error>{0}</Error></Information>", string.Format(m_resourceService.GetString("Sequencer_DeviceNotSupport"), command.DisplayName));
                        return SequenceCommandResult.Failed;
                    }
                    // Commands are refused until DriveDeviceIdentityIfNeeded has fetched an
                    // identity for this device.
                    if (!IsGetDeviceIdentity)
                    {
                        result = string.Format("<Information><Error>{0}</Error></Information>", string.Format(m_resourceService.GetString("Sequencer_DeviceOffline"), command.DisplayName));
                        return SequenceCommandResult.Failed;
                    }
                    if (m_cmdResultConsumer != null)
                        m_cmdResultConsumer.RegisterCommand(command);
                    // The address before the command is kept, so a failed SetAddressCommand can
                    // restore it in the default branch.
                    int? oAddress = this.Address;

                    if (!command.IsCancellable)
                    {
                        cmdStation.SyncExec(command.InvokeId, command.ToXmlString(), out result);
                    }
                    else
                    {

                        // The handler hands the response to this thread; WaitOne returns after the
                        // timeout even when no response arrived.
                        AutoResetEvent cmdExecutedEvent = new AutoResetEvent(false);
                        String tmpResult = null;

                        command.CommandResponse += delegate(string commandResult)
                        {
                            tmpResult = commandResult;
                            cmdExecutedEvent.Set();
                        };
                        cmdStation.AsyncExec(command.InvokeId, command.ToXmlString());
                        cmdExecutedEvent.WaitOne(command.Timeout);
                        result = tmpResult;
                        // A missing response is turned into a Code -3 result with a timeout error,
                        // so it ends in the default failure branch.
                        if (result == null)
                        {
                            result = string.Format(@"<Result><Code>-3</Code><Information><Error>{0} - Time out!</Error></Information></Result>", command.DisplayName);
                        }
                    }

                    if (!string.IsNullOrEmpty(result))
                    {
                        XmlDocument doc = MnXmlUtil.LoadXmlString(result);
                        XmlNode code = doc.SelectSingleNode("//Code");
                        XmlNode information = doc.SelectSingleNode("//Information");
                        XmlNode config = doc.SelectSingleNode("//Config");
                        // Serial number and long tag are taken from Config whatever the Code is.
                        if (config != null && !string.IsNullOrEmpty(config.InnerXml))
                        {

                            foreach (XmlNode node in config.ChildNodes)
                            {
                                XmlNode name = node.SelectSingleNode("Name");
                                XmlNode value = node.SelectSingleNode("Value");
                                if (name.InnerText == "SYSTEM_Serial Number")
                                {
                                    if (value.InnerText != null)
                                    {
                                        this.PositionerSN = value.InnerText;
                                    }
                                }
                                else if (name.InnerText == "Long Tag")
                                {
                                    if (value.InnerText != null)
                                    {
                                        this.LongTag = value.InnerText;
                                    }
                                }
                            }
                        }

                        if (code != null)
                        {
                            string sCode = code.InnerText;
                            switch (sCode)
                            {
                                // Success applies the side effect of a tag or address command: the
                                // PD tag passed in the parameters, or the new address pushed
                                // through the Address setter.
                                case "1":
                                    {
                                        if (command.CommandName == "SetTagCommand")
                                            UpdatePdTag(command.Parameters.GetProperty("PDTag"));
                                        //only change the positioner address after success address change command 
                                        //first time setting the postioner address, the setpostionaddress command will fail 
                                        else if (command.CommandName == "SetAddressCommand")
                                            Address = Convert.ToInt32(command.Parameters.GetProperty("Address"));
                                        return SequenceCommandResult.Success;
                                    }
                                case "-20"://the setatg will be fail , but the pdtag will be changed success, so the data should refresh
                                    {
                                        if (command.CommandName == "SetTagCommand")
                                            UpdatePdTag(command.Parameters.GetProperty("PDTag"));
                                        else if (command.CommandName == "SetAddressCommand")
                                            Address = Convert.ToInt32(command.Parameters.GetProperty("Address"));
                                        return SequenceCommandResult.Success;
                                    }
                                // Code -15 means the task was cancelled; the cancellation text
                                // goes into the response, or replaces the result when there is no
                                // Information node.
                                case "-15":
                                    {
                                        if (information != null)
                                        {
                                            XmlNode error = information.SelectSingleNode("//Error");
                                            if (error == null)
                                            {
                                                error = doc.CreateElement("Error");
                                                information.AppendChild(error);
                                            }
                                            error.InnerText = string.Format(m_resourceService.GetString("Sequencer_TaskCancelled"), command.DisplayName);
                                        }
                                        else
                                        {
                                            result = string.Format("<Information><Error>{0}</Error></Information>", string.Format(m_resourceService.GetString("Sequencer_TaskCancelled"), command.DisplayName));
                                        }
                                        return SequenceCommandResult.Cancelled;
                                    }
                                default:
                                    {
                                        // On failure a tag command still takes any PDTag the
                                        // device reports, and an address command pushes back the
                                        // address read before the command.
                                        if (command.CommandName == "SetTagCommand")
                                        {
                                            string pdtag = ReadVariableValue(doc, "PDTag");
                                            if (pdtag != null)
                                                UpdatePdTag(pdtag);
                                        }
                                        //only change the positioner address after success address change command 
                                        //first time setting the postioner address, the setpostionaddress command will fail 
                                        else if (command.CommandName == "SetAddressCommand")
                                            // restore original address if failed
                                            Address = oAddress;
                                        return SequenceCommandResult.Failed;
                                    }
                            }
                        }
                    }
                }

                // Reached for non-FDT 1.2x proxies and for responses without a Code; result may
                // still be null.
                return SequenceCommandResult.Failed;
            }
            catch (Exception e)
            {
                // The invoke ID is reported first so the following exception can be tied to its
                // command.
                m_exceptionManager.HandleException(null, "Command:" + (command != null ? command.InvokeId : ""), true);
                m_exceptionManager.HandleException(null, e, true);
                return SequenceCommandResult.Failed;
            }
            finally
            {
                // Runs on every exit path, including the early returns that happen before
                // RegisterCommand.
                if (m_cmdResultConsumer != null)
                    m_cmdResultConsumer.UnregisterCommand(command);
            }
        }

        /// <summary>
        /// Only cancellable commands, and only while the DTM is Busy, can be cancelled; the station
        /// is told which invoke ID to stop.
        /// </summary>
        public bool CancelExecuteSequenceCommand(ISequencerCommand command)
        {

            if (!command.IsCancellable)
                return false;
            if (OpenDTM() && DTMState == DTMStateEnum.Busy)
            {

                try
                {
                    if (!(m_dtmProxy is IFDT12xDTMProxy))
                        return false;

                    IMasoDTMExCmdStation cmdStation = ((IFDT12xDTMProxy)m_dtmProxy).FDTDTM as IMasoDTMExCmdStation;
                    if (cmdStation == null)
                        return false;
                    cmdStation.CancelExec(command.InvokeId);
                    return true;
                }
                catch (Exception e)
                {
                    m_exceptionManager.HandleException(null, e, true);
                    return false;
                }
            }
            return false;
        }


        #region Private Functions
        private bool CheckProtocolLicensed(Fdt.BusCategory[] supportedProtocols)
        {
            return true;
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Opens the proxy once, then, on a later call, performs the Maso setup once. Returns false
        /// forever after an open failure. The call that creates the proxy returns before reaching
        /// the setup, so licensing and command station initialization happen on the next OpenDTM
        /// call.
        /// </summary>
        public bool OpenDTM()
        {
            if (this.m_proxyOpeningFailed)
                return false;

            // Double-checked under m_syncRoot, so concurrent callers create only one proxy.
            if (this.m_dtmProxy == null)
            {
                lock (this.m_syncRoot)
                {
                    if (this.m_dtmProxy == null)
                    {
                        try
                        {
                            this.m_proxyOpening = true;
                            try
                            {
                                // When a UI context exists the DTM is created on that thread
                                // through a synchronous Send; FDT 2 list items are also waited on
                                // until they are running.
                                if (this.m_containerService.UIExecutionContext != null)
                                {
                                    this.m_containerService.UIExecutionContext.Send(o =>
                                    {
                                        this.m_dtmProxy = this.m_dtmItem.OpenDTM();
                                        if (m_dtmItem is IFdt2DTMListItem)
                                        {
                                            (m_dtmItem as IFdt2DTMListItem).WaitForRunningState();
                                        }
                                    }, null);
                                }
                                else
                                {
                                    this.m_dtmProxy = this.m_dtmItem.OpenDTM();
                                    if (m_dtmItem is IFdt2DTMListItem)
                                    {
                                        (m_dtmItem as IFdt2DTMListItem).WaitForRunningState();
                                    }
                                }

                            }
                            catch (Exception ex)
                            {
                                // Any failure to create the proxy is shown with a fixed message
                                // and marks the item as permanently failed.
                                this.m_exceptionManager.HandleException(null, m_resourceService.GetString("DTMCannotStart_Message"));
                                this.m_proxyOpeningFailed = true;
                                return false;
                            }
                            finally
                            {
                                // Cleared whether opening succeeded or not, so OpeningProxy never
                                // stays true.
                                this.m_proxyOpening = false;
                            }
                            this.RegisterProxyEvents();
                            // Returns here on the creating call, skipping the Maso setup below
                            // until OpenDTM is called again.
                            return true;
                        }
                        catch (Exception e)
                        {
                            // Reached when RegisterProxyEvents fails. Dispose releases the proxy
                            // and closes the sequencer event; only a DTMStartException marks the
                            // item as permanently failed.
                            this.Dispose();
                            this.m_exceptionManager.HandleException(null, e);
                            if (e is Exceptions.DTMStartException)
                                this.m_proxyOpeningFailed = true;
                            return false;
                        }
                    }
                }
            }
            // add for sv1 license or other
            if (this.m_dtmProxy != null && this.m_dtmProxy is IFDT12xDTMProxy)
            {
                // The setup below applies only to FDT 1.2x DTMs that implement ISolreriaDTM.
                ISolreriaDTM masoDtm = ((IFDT12xDTMProxy)this.m_dtmProxy).FDTDTM as ISolreriaDTM;
                if (masoDtm != null && !this.m_masoOpening)
                {
                    // With this feature licensed, the device type is registered with the
                    // licensed-device service and license data is passed to the DTM.
                    if (this.m_registrationService.IsFeatureLicensed("Advanced DTM Feature support"))
                    {
                        string deviceName = this.m_dtmItem.DTMTypeInfo.Name;
                        ILicensedDeviceTypeService licenseService = this.m_containerService.Resolve<ILicensedDeviceTypeService>();
                        licenseService.AddDeviceType(deviceName);

                        masoDtm.DtmLicenseInfo("DTM_LICENSE_KEY_PLACEHOLDER_1", "DTM_LICENSE_KEY_PLACEHOLDER_2", null);
                    }
                    IMasoDTMExCmdStation cmdStation = masoDtm as IMasoDTMExCmdStation;
                    if (cmdStation != null)
                    {
                        // The result consumer resolved here is the one ExecuteSequenceCommand
                        // registers commands with.
                        m_cmdResultConsumer = this.m_containerService.Resolve<IMasoDTMExCmdResultConsumerEx>();
                        cmdStation.Initialize(m_cmdResultConsumer);
                        // With this feature licensed, DTMs that DTMProgIDConstants identifies as
                        // DCS DTMs get an extra License command; its result is ignored.
                        if (this.m_registrationService.IsFeatureLicensed("DCS Integration"))
                            if ((this.DTMDeviceTypeInfo is Fdt12xTypeInfoProvider) && GaltaVia.FrameUtil.DTMProgIDConstants.IS_DCS_DTM((this.DTMDeviceTypeInfo as Fdt12xTypeInfoProvider).DtmProgId))
                            {
                                string xmlBase = @"<?xml version='1.0'?>
                                                <Maso><MasoDTMExCmd CmdName='License'></MasoDTMExCmd></Maso>";
                                string result;
                                cmdStation.SyncExec(Guid.NewGuid().ToString(), xmlBase, out result);
                            }
                        // For the three listed prog IDs, a FactoryEditionCommand is sent; a
                        // failure is reported and the setup continues.
                        if (this.m_registrationService.IsFeatureLicensed("Factory Edition"))
                        {
                            if (this.DTMDeviceTypeInfo is Fdt12xTypeInfoProvider)
                            {
                                if (((this.DTMDeviceTypeInfo as Fdt12xTypeInfoProvider)).DtmProgId == "APAdvanceDTM.DTMCore"
                                    || ((this.DTMDeviceTypeInfo as Fdt12xTypeInfoProvider)).DtmProgId == "SVINextGenDTM.DTMCore"
                                    || ((this.DTMDeviceTypeInfo as Fdt12xTypeInfoProvider)).DtmProgId == "SVI3DTM.DTMCore")
                                {
                                    string xmlBase = @"<?xml version='1.0'?>
                                                <Maso><MasoDTMExCmd CmdName='FactoryEditionCommand'></MasoDTMExCmd></Maso>";
                                    try
                                    {
                                        string result;
                                        cmdStation.SyncExec(Guid.NewGuid().ToString(), xmlBase, out result);
                                    }
                                    catch (Exception e)
                                    {
                                        m_exceptionManager.HandleException(e, true);
                                    }
                                }
                            }
                        }
                    }


                    // Set even when part of the setup was skipped, so the setup is never retried.
                    this.m_masoOpening = true;
                }
            }

            return true;
        }

        /// <summary>
        /// Opens the proxy the same way as OpenDTM but never performs the Maso setup, so command
        /// stations are not initialized through this path.
        /// </summary>
        public bool OpenDTMSlient()
        {
            if (this.m_proxyOpeningFailed)
                return false;

            if (m_dtmProxy == null)
            {
                lock (this.m_syncRoot)
                {
                    if (m_dtmProxy == null)
                    {
                        try
                        {
                            this.m_proxyOpening = true;
                            try
                            {
                                if (this.m_containerService.UIExecutionContext != null)
                                {
                                    this.m_containerService.UIExecutionContext.Send(o =>
                                    {
                                        this.m_dtmProxy = this.m_dtmItem.OpenDTM();
                                        if (m_dtmItem is IFdt2DTMListItem)
                                        {
                                            (m_dtmItem as IFdt2DTMListItem).WaitForRunningState();
                                        }
                                    }, null);
                                }
                                else
                                {
                                    this.m_dtmProxy = m_dtmItem.OpenDTM();
                                    if (m_dtmItem is IFdt2DTMListItem)
                                    {
                                        (m_dtmItem as IFdt2DTMListItem).WaitForRunningState();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                m_exceptionManager.HandleException(null, m_resourceService.GetString("DTMCannotStart_Message"));
                                this.m_proxyOpeningFailed = true;
                                return false;
                            }
                            finally
                            {
                                this.m_proxyOpening = false;

                            }
                            this.RegisterProxyEvents();
                            return true;
                        }
                        catch (Exception e)
                        {
                            m_exceptionManager.HandleException(null, m_resourceService.GetString("DTMCannotStart_Message"));

                        }
                    }
                }
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Sends configXml to the command station as the whole command, unchanged. The station's
        /// response comes back in the error out parameter and the result is true. Returns false for
        /// non-FDT 1.2x proxies or DTMs without a command station.
        /// </summary>
        public bool LoadConfigToDTM(string configXml, out string error)
        {
            error = "";
            if (OpenDTM())
            {
                if (m_dtmProxy is IFDT12xDTMProxy == false)
                {
                    return false;
                }


                IMasoDTMExCmdStation masostation = ((IFDT12xDTMProxy)m_dtmProxy).FDTDTM as IMasoDTMExCmdStation;
                if (masostation == null)
                {
                    error = m_resourceService.GetString("ImportConfig_DeviceNotSupport");
                    return false;
                }
                else
                {
                    // True only means the call returned; the response text in error is not checked
                    // here.
                    masostation.SyncExec(Guid.NewGuid().ToString(), configXml, out error);
                }
                return true;

            }
            return false;

        }

        /// <summary>
        /// Returns the Detail name/value pairs of LoadReportDataCommand, plus the DTM-declared
        /// manufacturer and device type IDs. The result is null for non-FDT 1.2x proxies and an
        /// empty list on most other failures.
        /// </summary>
        public List<KeyValuePair<string, string>> LoadReportData()
        {
            List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();

            if (this.OpenDTM())
            {
                if (this.m_dtmProxy is IFDT12xDTMProxy == false)
                {
                    return null;
                }


                IMasoDTMExCmdStation cmdStation = ((IFDT12xDTMProxy)m_dtmProxy).FDTDTM as IMasoDTMExCmdStation;
                if (cmdStation == null)
                    return values;


                string result = string.Empty;
                string xmlBase = @"<?xml version='1.0'?>
                                                <Maso><MasoDTMExCmd CmdName='LoadReportDataCommand'></MasoDTMExCmd></Maso>";

                try
                {
                    // Unlike the other commands, this one is run on the UI thread when a UI
                    // context exists.
                    if (m_containerService.UIExecutionContext != null)
                    {
                        m_containerService.UIExecutionContext.Send(o =>
                                {
                                    cmdStation.SyncExec(Guid.NewGuid().ToString(), xmlBase, out result);
                                }, null);
                    }
                    else
                    {
                        cmdStation.SyncExec(Guid.NewGuid().ToString(), xmlBase, out result);
                    }
                }
                catch (Exception ex)
                {
                    m_exceptionManager.HandleException(ex, true);
                }


                if (string.IsNullOrEmpty(result))
                    return values;

                XmlDocument doc = MnXmlUtil.LoadXmlString(result);
                XmlNode codenode = doc.SelectSingleNode("//Code");
                if (codenode != null && codenode.InnerText == "1")
                {
                    XmlNode detailsnonde = doc.SelectSingleNode("//Detail");
                    if (detailsnonde != null && !string.IsNullOrEmpty(detailsnonde.InnerXml))
                    {

                        foreach (XmlNode node in detailsnonde.ChildNodes)
                        {
                            XmlNode name = node.SelectSingleNode("Name");
                            XmlNode value = node.SelectSingleNode("Value");
                            // This throw is outside any try, so a malformed entry reaches the
                            // caller instead of returning a partial list.
                            if (name == null || value == null)
                                throw new ArgumentOutOfRangeException("Name not defined");
                            values.Add(new KeyValuePair<string, string>(name.InnerText, value.InnerText));

                        }
                        // Added only when the Detail node has content, after the reported pairs.
                        values.Add(new KeyValuePair<string, string>("DTMManufacturerId", this.DTMManufacturerId));
                        values.Add(new KeyValuePair<string, string>("DTMDeviceTypeId", this.DTMDeviceTypeId));
                    }
                }
                return values;
            }
            return values;

        }


        /// <summary>
        /// Opens the DTM and reads the file at DevDataPath. The first entry, "All", holds the full
        /// text, followed by one entry per child of DTMDeviceData mapping its element name to its
        /// outer XML. A missing file or a DTM that cannot be opened gives an empty list.
        /// </summary>
        public List<KeyValuePair<string, string>> LoadDevDataFromDTM()
        {
            List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();



            if (this.OpenDTM())
            {
                string devdatafile = this.DevDataPath;

                if (File.Exists(devdatafile))
                {
                    using (var read = new System.IO.StreamReader(devdatafile))
                    {
                        try
                        {

                            string devdata = string.Empty;
                            devdata = read.ReadToEnd();

                            // Added before parsing, so a file that fails to parse still yields the
                            // "All" entry.
                            values.Add(new KeyValuePair<string, string>("All", devdata));

                            XmlDocument ddoc = new XmlDocument();
                            // With XmlResolver set to null, external DTDs and entities referenced
                            // by the file are not fetched.
                            ddoc.XmlResolver = null;
                            ddoc.LoadXml(devdata);
                            // Element names can repeat here, and SaveZENVOTROData's ToDictionary
                            // then throws on them.
                            var resultList = ddoc.SelectSingleNode("//DTMDeviceData")?.ChildNodes;

                            if (resultList != null)
                            {
                                foreach (var item in resultList)
                                {
                                    string name = (item as XmlNode)?.Name;
                                    string value = (item as XmlNode)?.OuterXml;
                                    values.Add(new KeyValuePair<string, string>(name, value));
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
            return values;
        }
    }
}
