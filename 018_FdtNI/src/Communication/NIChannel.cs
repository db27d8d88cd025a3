/*
 * Runs an H1 channel on top of an InterfaceDevice board. Incoming connect, disconnect and
 * transaction frames become FdtTransaction objects, and the DoSm and DoFms handlers answer them
 * either from the board's cached PhysicalDevice list or through calls on the NIBoardManager that
 * the board exposes. DoUserPrepare requires a board whose physical topology is ready before it
 * hooks session-manager and device-list events, and DoUserRelease unhooks them again. A device's
 * connected flag flipping either reopens its FMS session descriptors or suspends those sessions
 * and arms a recovery timer under strRecoverTimer, which ends in AbortPDCommunication closing the
 * sessions. Writes and SM changes are bracketed by container transaction calls and audit-trail
 * events, and every read and write updates per-parameter statistics on the device.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Threading;
using CommonServices;
using CommonServices.Communication;
using CommonServices.Diagnostics;
using CommonServices.Enterprise.Data;
using CommonServices.Xml;
using Fdt.Communication;
using Fdt.Communication.H1;
using Fdt.DeviceTypes;
using Fdt.NI.BoardUtils;
using Fdt.NI.Security;
using Fdt.Xml.DtmFFSchema;
using Fdt.Xml.FdtFFDataTypesSchema;
using Fdt.Xml.FDTUserInformationSchema;
using Jigfdt.Fdt100;

namespace Fdt.NI.Communication
{

	/// <summary>
	/// Provides NIChannel functionality.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("3DC657FE-6C30-4399-9F31-922031B7E8C0")]
	[ComVisible(true)]
	public class NIChannel : Fdt.Communication.H1.H1Channel
	{
	    #region Enclosed Types
        /// <summary>
        /// Channel state that is cloned along with the base entity; it adds only the attached
        /// board, so every channel property that reaches the board goes through this entity rather
        /// than a field on the channel.
        /// </summary>
        [ComVisible(false)]
		public class NIChannelEntity : Fdt.Communication.FdtChannel.FdtChannelEntity
        {
            /// <summary>
            /// The board this channel talks through. It can be null, and BoardInterfaceName,
            /// BoardInterfaceDeviceId and DoUserRelease check for that, while ActualDevices and the
            /// request handlers dereference it directly.
            /// </summary>
            public InterfaceDevice BoardInterface;

            public NIChannelEntity()
            {                
            }

            /// <summary>
            /// Clone copies the board reference, not the board, so the original and the clone share
            /// one InterfaceDevice and its device list.
            /// </summary>
            public override object Clone()
            {
                NIChannelEntity target = (NIChannelEntity)base.Clone();
                target.BoardInterface = BoardInterface;
                return target;
            }
        }

        /// <summary>
        /// Carries what the thread-pool callback OnAbortDedicatedThread needs once
        /// AbortPDCommunication has released its locks: the recipient to notify and the id of the
        /// session that was closed.
        /// </summary>
        class OnAbortData
        {
            public IFdtCommunicationEvents Recipient;
            public string SessionId;
        }
        #endregion

        #region Constructor/Destructor Implementation

        /// <summary>
        /// Unlike the other two constructors, this one creates a fresh InterfaceDevice on the
        /// entity, assigns no persistent bag, and publishes the instance through .NET Remoting with
        /// a generated URI.
        /// </summary>
        public NIChannel()
        {
            ((NIChannelEntity)m_entity).BoardInterface = new InterfaceDevice();
            m_RequestStatistics = new RequestStatisticContainer(this);
            RemotingServices.Marshal(this);
        }

        /// <summary>
        /// Builds a new channel: the entity is created empty and the persistent bag starts with
        /// only the channel tag, so board identity and timeouts hold their defaults until set.
        /// </summary>
        public NIChannel(string channelTag, Fdt.Xml.FDTDataTypesSchema.BusCategories busCategories, TaskPool RequestTaskPool)
            : base(new NIChannelEntity(), channelTag, busCategories, RequestTaskPool)
        {
            m_PersistentBag = new NIChannelPersistentBag();
            m_PersistentBag.ChannelTag = channelTag;

            m_RequestStatistics = new RequestStatisticContainer(this);
        }

        /// <summary>
        /// Restores a channel from a saved bag; the tag passed to the base comes from the bag, and
        /// the bag object itself is kept, so later writes (for example by the BoardInterface
        /// setter) go into the same instance the caller holds.
        /// </summary>
        public NIChannel(NIChannelPersistentBag persistentBag, Fdt.Xml.FDTDataTypesSchema.BusCategories busCategories, TaskPool RequestTaskPool)
            : base(new NIChannelEntity(), persistentBag.ChannelTag, busCategories, RequestTaskPool)
        {
            m_PersistentBag = persistentBag;
            m_RequestStatistics = new RequestStatisticContainer(this);
            
        }
        #endregion

        #region Public Interface
        /// <summary>
        /// Reads through the attached board with no null check, so every nif call in this class
        /// needs BoardInterface to be set.
        /// </summary>
        [Browsable(false)]
        [Bindable(false)]
        public NIFBUS.NIBoardServices NIBoardManager
        {
            get
            {
                return ((NIChannelEntity)m_entity).BoardInterface.NIBoardManager;
            }
        }

        /// <summary>
        /// Same value as the class's Guid attribute.
        /// </summary>
        public const string COM_Guid_Rel_1_1 = "3DC657FE-6C30-4399-9F31-922031B7E8C0";
        public const string ProgID = "Solreria.NIChannel";

        /// <summary>
        /// The bag holds the request and response timeouts (in seconds), the recovery timeout and
        /// the board identity written by the BoardInterface setter.
        /// </summary>
        [Browsable(false)]
        [Bindable(false)]
        public NIChannelPersistentBag PersistentBag
        {
            get { return m_PersistentBag; }
        }

        /// <summary>
        /// Returns an empty string when no board is attached instead of throwing.
        /// </summary>
        [Bindable(false)]
        [Browsable(false)]
        public string BoardInterfaceName
        {
            get
            {
                if (((NIChannelEntity)m_entity).BoardInterface == null)
                    return "";
                return ((NIChannelEntity)m_entity).BoardInterface.interfaceName;
            }
        }
        /// <summary>
        /// Prefers the live board's DeviceID, then the ID stored in the bag, then an empty string,
        /// so the value stays available before a board is attached again.
        /// </summary>
        [Browsable(false)]
        [Bindable(false)]
        public string BoardInterfaceDeviceId
        {
            get
            {
                if (((NIChannelEntity)m_entity).BoardInterface != null)
                    return ((NIChannelEntity)m_entity).BoardInterface.DeviceID;
                if (m_PersistentBag != null)
                    return m_PersistentBag.BoardInterfaceDeviceID;
                return "";
            }
        }

        /// <summary>
        /// Setting a board detaches this channel from the previous board first, then attaches to
        /// the new one.
        /// </summary>
        [Browsable(true)]
        [Bindable(true)]
        [ListBindable(false)]
        [Category("Communication")]
        [ReadOnly(true)]
        public InterfaceDevice BoardInterface
        {
            get { return ((NIChannelEntity)m_entity).BoardInterface; }
            // With a non-null value the board's DeviceID and interfaceName are copied into the
            // bag, keeping the stored identity in step with the attached board; setting null only
            // detaches and leaves the bag's last values as they were.
            set
            {
                InterfaceDevice oldBI = ((NIChannelEntity)m_entity).BoardInterface;
                if (oldBI != null)
                    oldBI.DetachFdtChannel(this);
                ((NIChannelEntity)m_entity).BoardInterface = value;
                if (value != null)
                {
                    m_PersistentBag.BoardInterfaceDeviceID = value.DeviceID;
                    m_PersistentBag.BoardInterfaceName = value.interfaceName;
                    value.AttachFdtChannel(this);
                }
            }
        }

        /// <summary>
        /// The board's live device collection, not a copy; DoUserPrepare subscribes to its
        /// ListChanged event. Needs BoardInterface to be non-null.
        /// </summary>
        [Browsable(false)]
        [Bindable(true)]
        [ListBindable(true)]
        [Category("Communication")]
        public PhysicalDeviceContainer ActualDevices
        {
            get { return ((NIChannelEntity)m_entity).BoardInterface.PhysicalDevices; }
        }

        /// <summary>
        /// Per-device request statistics; the session handlers forward session add and remove
        /// events to each entry whose PDList holds the device.
        /// </summary>
        [Browsable(false)]
        [Bindable(false)]
        [ListBindable(false)]
        [Category("Statistics")]
        public RequestStatisticContainer RequestStatistics
        {
            get
            {
                return m_RequestStatistics;
            }
        }

        #endregion

        #region Protected Interface
        /// <summary>
        /// Preconditions for going live: a board must be attached and its physical topology ready,
        /// otherwise a localized exception is thrown before any handler is hooked or the base
        /// prepare runs.
        /// </summary>
        protected override void DoUserPrepare(object commCtx)
        {
            if (BoardInterface == null)
            {
                throw new Exception(TypeManager.GetResourceString("NoPortForChannel"));
            }
            if (!BoardInterface.PhysicalTopologyReady)
            {
                throw new Exception(String.Format(TypeManager.GetResourceString("ChannelNotPrepared"), BoardInterface.DeviceID));
            }
            ((IServer)this).SessionManager.SessionAdded += new SessionEventHandler(SessionManager_SessionAdded);
           	((IServer)this).SessionManager.SessionRemoved += new SessionEventHandler(SessionManager_SessionRemoved);           
            // Device connect and disconnect changes reach ActualDevices_ListChanged through this
            // subscription, which drives FMS session suspension, recovery and abort.
            ActualDevices.ListChanged += new ListChangedEventHandler(ActualDevices_ListChanged);
            // The base prepare runs last, after every event handler is in place.
            base.DoUserPrepare(commCtx);
        }  

        /// <summary>
        /// Mirrors DoUserPrepare: removes the list-change handler and the session-manager handlers,
        /// then runs the base release.
        /// </summary>
        protected override void DoUserRelease(object commCtx)
        {

            // ActualDevices reads through BoardInterface, so the list handler can be removed only
            // while a board is still attached.
            if (BoardInterface != null)
            {
                ActualDevices.ListChanged -= ActualDevices_ListChanged;
            }
            ((IServer)this).SessionManager.SessionAdded -= new SessionEventHandler(SessionManager_SessionAdded);
           	((IServer)this).SessionManager.SessionRemoved -= new SessionEventHandler(SessionManager_SessionRemoved);
            base.DoUserRelease(commCtx);
        }

        /// <summary>
        /// Reports the channel's SupportedBusCategories as an XML document with the protocol schema
        /// as default namespace and the data-types schema under the fdt prefix.
        /// </summary>
        protected override string OnGetSupportedProtocols()
        {
            Fdt.Xml.DTMProtocolsSchema.FDT fdt = new Fdt.Xml.DTMProtocolsSchema.FDT();
            fdt.AddNamespace("", "x-schema:DTMProtocolsSchema.xml");
            fdt.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");

            fdt.BusCategories = this.SupportedBusCategories;

            return fdt.GetXML(null);
        }
        /// <summary>
        /// Accepts either an XML request string or a ready FdtTransaction. A string is parsed
        /// against the schema path into an H1Request, paired with an empty H1Response and the
        /// callback, and given the bag's timeouts; either way the base receives an
        /// ITransactionContext.
        /// </summary>
        protected override bool OnConnectRequest(Jigfdt.Fdt100.IFdtCommunicationEvents callBack, string invokeId, string protocolId, object fieldbusFrame)
        {
            ITransactionContext Trx = null;
            if (fieldbusFrame is string)
            {
                Fdt.Xml.FdtFFH1CommunicationSchema.FDT reqDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)XmlSettingsBase.CreateObject(fieldbusFrame.ToString(), typeof(Fdt.Xml.FdtFFH1CommunicationSchema.FDT), TypeManager.SchemaPath);
                H1Request request = new H1Request(invokeId, reqDt);
                Trx = new FdtTransaction(this, request, new H1Response(invokeId, null), callBack);
                // Bag timeouts are seconds and the transaction wants milliseconds: a
                // RequestTimeOut of 5 becomes 5000. Zero or negative values pass through
                // unchanged, keeping whatever meaning the transaction gives them.
                if (PersistentBag.RequestTimeOut > 0)
                    Trx.RequestTimeOut = PersistentBag.RequestTimeOut * 1000;
                else
                    Trx.RequestTimeOut = PersistentBag.RequestTimeOut;
                if (PersistentBag.ResponseTimeOut > 0)
                    Trx.ResponseTimeOut = PersistentBag.ResponseTimeOut * 1000;
                else
                    Trx.ResponseTimeOut = PersistentBag.ResponseTimeOut;
            }
            else if (fieldbusFrame is FdtTransaction)
            {
                // A prebuilt transaction is used as is; its own timeouts and callback are kept and
                // the callBack parameter is not applied to it.
                Trx = (FdtTransaction)fieldbusFrame;
            }
            else
            {
                // Anything other than a string or an FdtTransaction is rejected before reaching
                // the base class.
                throw new ArgumentException("fieldbusframe must be a ITransactionContext type!", "fieldbusframe");
            }
            return base.OnConnectRequest(callBack, invokeId, protocolId, Trx);
        }

        /// <summary>
        /// Same conversion as OnConnectRequest, but a transaction built from a string gets no
        /// callback recipient.
        /// </summary>
        protected override bool OnDisconnectRequest(string invokeId, object fieldbusFrame)
        {
            ITransactionContext Trx = null;
            // The string is parsed into an H1Request with the same schema path, and the timeouts
            // are scaled from seconds to milliseconds exactly as in the connect case.
            if (fieldbusFrame is string)
            {
                Fdt.Xml.FdtFFH1CommunicationSchema.FDT reqDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)XmlSettingsBase.CreateObject(fieldbusFrame.ToString(), typeof(Fdt.Xml.FdtFFH1CommunicationSchema.FDT), TypeManager.SchemaPath);
                H1Request request = new H1Request(invokeId, reqDt);
                Trx = new FdtTransaction(this, request, new H1Response(invokeId, null), null);
                if (PersistentBag.RequestTimeOut > 0)
                    Trx.RequestTimeOut = PersistentBag.RequestTimeOut * 1000;
                else
                    Trx.RequestTimeOut = PersistentBag.RequestTimeOut;
                if (PersistentBag.ResponseTimeOut > 0)
                    Trx.ResponseTimeOut = PersistentBag.ResponseTimeOut * 1000;
                else
                    Trx.ResponseTimeOut = PersistentBag.ResponseTimeOut;
            }
            else if (fieldbusFrame is FdtTransaction)
            {
                Trx = (FdtTransaction)fieldbusFrame;
            }
            else
            {
                throw new ArgumentException("fieldbusframe must be a ITransactionContext type!", "fieldbusframe");
            }
            return base.OnDisconnectRequest(invokeId, Trx);
        }

        /// <summary>
        /// Same conversion as OnDisconnectRequest for ordinary transactions: a string becomes a new
        /// FdtTransaction without callback, a transaction object is forwarded unchanged.
        /// </summary>
        protected override bool OnTransactionRequest(string invokeId, object fieldbusFrame)
        {
            ITransactionContext Trx = null;
            if (fieldbusFrame is string)
            {
                Fdt.Xml.FdtFFH1CommunicationSchema.FDT reqDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)XmlSettingsBase.CreateObject(fieldbusFrame.ToString(), typeof(Fdt.Xml.FdtFFH1CommunicationSchema.FDT), TypeManager.SchemaPath);
                H1Request request = new H1Request(invokeId, reqDt);
                Trx = new FdtTransaction(this, request, new H1Response(invokeId, null), null);
                if (PersistentBag.RequestTimeOut > 0)
                    Trx.RequestTimeOut = PersistentBag.RequestTimeOut * 1000;
                else
                    Trx.RequestTimeOut = PersistentBag.RequestTimeOut;
                if (PersistentBag.ResponseTimeOut > 0)
                    Trx.ResponseTimeOut = PersistentBag.ResponseTimeOut * 1000;
                else
                    Trx.ResponseTimeOut = PersistentBag.ResponseTimeOut;
            }
            else if (fieldbusFrame is FdtTransaction)
            {
                Trx = (FdtTransaction)fieldbusFrame;
            }
            else
            {
                throw new ArgumentException("fieldbusframe must be a ITransactionContext type!", "fieldbusframe");
            }
            return base.OnTransactionRequest(invokeId, Trx);
        }

        /// <summary>
        /// Builds a TopologyScan of the connected H1 devices and reports it through the container.
        /// It waits for the host to be online, starts a scan of every device on the board, advances
        /// progress while devices report, then lists each connected h1Device with its VFDs. Any
        /// failure yields an empty but namespaced result, and the finally block always sends final
        /// progress and the scan response.
        /// </summary>
        protected override void DoScanDevices(object reqInfo)
        {
            //Scan
            Fdt.Xml.DTMTopologyScanSchema.TopologyScan resDt = null;
            FdtTypeManager typeMgr = TypeManager;
            TraceSwitch traceSwitch = typeMgr.generalTraceSwitch;
            try
            {
                // reqInfo must be non-null: its ToString() is used both in the trace and later as
                // the id of the scan response.
                TraceUtils.FunctionBegins(traceSwitch, "ScanDevices", "ScanRequest: {0}", reqInfo.ToString());

                // Polls every 50 ms with no time limit until the host state is exactly "Online"
                // and, when a board exists, its physical topology is ready. With no board the loop
                // ends as soon as the host is online, and the null check below then throws.
                while (typeMgr.StateManager.State != "Online" || (BoardInterface != null && !BoardInterface.PhysicalTopologyReady))
                {
                    Thread.Sleep(50);
                }

                // The namespace prefixes registered here are kept by the catch block, so even an
                // empty error result carries them.
                resDt = new Fdt.Xml.DTMTopologyScanSchema.TopologyScan();
                resDt.AddNamespace("", "x-schema:DTMTopologyScanSchema.xml");
                resDt.AddNamespace("fdtprofidevice", "x-schema:DTMProfibusDeviceSchema.xml");
                resDt.AddNamespace("fdthartdevice", "x-schema:DTMHARTDeviceSchema.xml");
                resDt.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");
                resDt.AddNamespace("fdtffdevice", "x-schema:DtmFFSchema.xml");
                resDt.AddNamespace("fftypes", "x-schema:FdtFFDataTypesSchema.xml");
                resDt.AddNamespace("ffblock", "x-schema:FdtFFBlockSchema.xml");

                if (BoardInterface == null)
                {
                    throw new Exception("The board interface is not available!");
                }
                
                Fdt.Xml.DtmFFSchema.FoundationFieldbusH1Device devRes = null;
                bool bDeviceWaiting = true;

                // Scanning is started before the device count is read, so the count below is the
                // list size at that moment.
                BoardInterface.StartAllDeviceScanning();
                int deviceCount = this.ActualDevices.Count;
                short progress = 0;
                // Each device step is 100 / count in integer arithmetic: 3 devices give 33 per
                // step and end at 99, 7 devices give 14 and end at 98; with no devices the step is
                // 100. The finally block always reports 100 at the end.
                short progressStep = (short)(deviceCount == 0 ? 100 : 100 / deviceCount);
                typeMgr.FdtContainer.OnProgress(TypeManager.SystemTag, "Scaning Devices", progress, true);
                
                bool bScanned = false;
                // The loop ends when the topology stops being ready or the sub-topology becomes
                // ready. Otherwise it waits up to 200 ms for the board's scan event and adds one
                // progress step each time the event is signalled.
                do
                {
                    if (!BoardInterface.PhysicalTopologyReady)
                        bDeviceWaiting = false;
                    else
                        if (BoardInterface.PhysicalSubTopologyReady)
                        {
                            bDeviceWaiting = false;
                        }
                        else
                        {
                            // bScanned records that progress was already driven by scan events, so
                            // the device loop below does not add a second round of steps.
                            if (BoardInterface.m_deviceScaned.WaitOne(200))
                            {
                                bScanned = true;
                                progress += (short)progressStep;
                                typeMgr.FdtContainer.OnProgress(typeMgr.SystemTag, "Scaning Devices", progress, true);
                            }
                        }
                } while (bDeviceWaiting);
                // Progress restarts at 0 for the listing pass; when no scan event was seen, that
                // pass advances one step per device instead.
                progress = 0;
                
                foreach (PhysicalDevice pDv in this.ActualDevices)
                {
                    if (!bScanned)
                    {
                        progress += (short)progressStep;
                        typeMgr.FdtContainer.OnProgress(typeMgr.SystemTag, "Scaning Devices", progress, true);
                    }
                    // Devices of other types and disconnected H1 devices are skipped, so the
                    // result can be shorter than deviceCount.
                    if (pDv.DeviceType == DeviceTypeEnum.h1Device && pDv.Connected)
                    {
                        devRes = new Fdt.Xml.DtmFFSchema.FoundationFieldbusH1Device();
                        devRes.devID = pDv.DeviceID;
                        devRes.tag = pDv.PDTag;
                        devRes.deviceType = deviceTypeEnum.h1Device;
                        devRes.DataLinkAddress = new Fdt.Xml.FdtFFDataTypesSchema.DataLinkAddress();
                        // The node id comes from the device's address; link id and selector are
                        // always written as 0.
                        devRes.DataLinkAddress._nodeId = (ushort)pDv.Address;
                        devRes.DataLinkAddress.linkId = 0;
                        devRes.DataLinkAddress.selector = 0;
                        Fdt.Xml.FdtFFDataTypesSchema.VfdIdentification vfdid = null;
                        foreach (VFDevice vfd in pDv.VFDevices)
                        {
                            // The VFD tagged "MIB" is never reported; every other VFD gets an
                            // identification entry built from the device's original manufacturer,
                            // type and revision values, so all entries of one device share them.
                            if (vfd.vfdTag == "MIB")
                                continue;
                            vfdid = new Fdt.Xml.FdtFFDataTypesSchema.VfdIdentification();
                            vfdid.vfdTag = vfd.vfdTag;
                            vfdid.manufacturerId = pDv.ManifactureIDOriginal;
                            vfdid.devType = pDv.ddTypeOriginal;
                            vfdid.deviceRevision = pDv.deviceRevisionOriginal;
                            vfdid.ddRevision = pDv.ddRevisionOriginal;
                            devRes.VfdIdentification.Add(vfdid);
                        }
                        resDt.FoundationFieldbusH1Device.Add(devRes);
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure the partially filled result is discarded and replaced by an empty
                // TopologyScan that keeps the registered namespaces, so the container still
                // receives a well-formed document.
                Trace.WriteLineIf(traceSwitch.TraceError, ex);
                StringDictionary sd = resDt.CloneNamespaces();
                resDt = new Fdt.Xml.DTMTopologyScanSchema.TopologyScan();
                resDt.AddNamespaces(sd);
            }
            finally
            {
                // Serializing, progress and the response each sit in their own try blocks, so a
                // failing container call is traced and does not stop the remaining steps.
                string resStr = String.Empty;
                try
                {
                    resStr = resDt.GetXML(null);
                }
                catch (Exception ex)
                {
                    // After a serialization error the result is serialized once more, and the
                    // error text plus that XML is sent to the container as an error message whose
                    // own failure is ignored.
                    Trace.WriteLineIf(traceSwitch.TraceError, ex);
                    resStr = resDt.GetXML(null);
                    try
                    {
                        typeMgr.FdtContainer.OnErrorMessage(typeMgr.SystemTag, ex.Message + "\n" + resDt.GetXML(null));
                    }
                    catch (Exception)
                    {
                    }

                }
                try
                {
                    // The last progress call reports 100 with the flag set to false, closing the
                    // progress display that the earlier calls opened with true.
                    typeMgr.FdtContainer.OnProgress(typeMgr.SystemTag, "Scaning Devices", 100, false);
                    typeMgr.FdtContainer.OnScanResponse(reqInfo.ToString(), resStr);
                }
                catch (Exception ex)
                {
                    Trace.WriteLineIf(traceSwitch.TraceError, ex);
                }
                TraceUtils.FunctionEnd(traceSwitch, "ScanDevices");
            }
        }

        /// <summary>
        /// Returns an empty audit-trail document with its namespaces set; the SM and write handlers
        /// create one per request and reuse it for every event they post.
        /// </summary>
        private Fdt.Xml.DTMAuditTrailSchema.FDT GetAudit()
        {
            Fdt.Xml.DTMAuditTrailSchema.FDT audit = new Fdt.Xml.DTMAuditTrailSchema.FDT();
            audit.AddNamespace("", "x-schema:DTMAuditTrailSchema.xml");
            audit.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");
            return audit;
        }

        /// <summary>
        /// Replaces any earlier event in the shared audit object with a single function event and
        /// sends it right away, so each call posts exactly one event. Errors from the container are
        /// swallowed, so auditing never aborts the request it describes.
        /// </summary>
        private void PostFunctionEvent(Fdt.Xml.DTMAuditTrailSchema.FDT audit, String display)
        {
            Fdt.Xml.DTMAuditTrailSchema.AuditTrailEvent ate = new Fdt.Xml.DTMAuditTrailSchema.AuditTrailEvent();
            ate.AuditTrailFunctionEvent = new Fdt.Xml.DTMAuditTrailSchema.AuditTrailFunctionEvent();
            ate.AuditTrailFunctionEvent.display = display;
            audit.AuditTrailEvent.Clear();
            audit.AuditTrailEvent.Add(ate);
            try
            {
                TypeManager.FdtContainer.OnAuditTrailEvent(TypeManager.SystemTag, audit.GetXML(TypeManager.SchemaPath));
            }
            catch (Exception ex)
            {
                String info = ex.Message;
            }
        }

        /// <summary>
        /// Like PostFunctionEvent but posts a variable event carrying the new value (changedto) and
        /// the old value (changedfrom) as display strings.
        /// </summary>
        private void PostVariableEvent(Fdt.Xml.DTMAuditTrailSchema.FDT audit, String name, String changedto, String changedfrom)
        {
            Fdt.Xml.DTMAuditTrailSchema.AuditTrailEvent ate = new Fdt.Xml.DTMAuditTrailSchema.AuditTrailEvent();
            ate.AuditTrailVariableEvent = new Fdt.Xml.DTMAuditTrailSchema.AuditTrailVariableEvent();
            ate.AuditTrailVariableEvent.name = name;
            ate.AuditTrailVariableEvent.ChangedTo = new Fdt.Xml.DTMAuditTrailSchema.ChangedTo();
            ate.AuditTrailVariableEvent.ChangedTo.AuditTrailVariable = new Fdt.Xml.DTMAuditTrailSchema.AuditTrailVariable();
            ate.AuditTrailVariableEvent.ChangedTo.AuditTrailVariable.display = changedto;
            ate.AuditTrailVariableEvent.ChangedFrom = new Fdt.Xml.DTMAuditTrailSchema.ChangedFrom();
            ate.AuditTrailVariableEvent.ChangedFrom.AuditTrailVariable = new Fdt.Xml.DTMAuditTrailSchema.AuditTrailVariable();
            ate.AuditTrailVariableEvent.ChangedFrom.AuditTrailVariable.display = changedfrom;
            audit.AuditTrailEvent.Clear();
            audit.AuditTrailEvent.Add(ate);
            try
            {
                TypeManager.FdtContainer.OnAuditTrailEvent(TypeManager.SystemTag, audit.GetXML(null));
            }
            catch (Exception ex)
            {
                String info = ex.Message;
            }
        }

        #region DoSmIdentifyRequest
        /// <summary>
        /// Answers an SM identify request from the board's cached device list, with no call to
        /// NIBoardManager. It checks access first and rejects FMS sessions. The device is looked up
        /// by the node id of the request's data link address, and the response holds a single entry
        /// with that device's ID and PD tag.
        /// </summary>
        public void DoSmIdentifyRequest(CommonServices.Communication.ITransactionContext reqInfo)
        {
            // Requests that arrive while the host is going online wait in 100 ms steps until the
            // state leaves GoingOnline. In any other state they go ahead at once.
            if (TypeManager.StateManager.State == "GoingOnline")
            {
                while (TypeManager.StateManager.State == "GoingOnline")
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            // The access check compares the current user level against the channel security
            // settings for this service; any result other than Enable throws before the trace
            // starts.
            FDTUserInformation.userLevelEnum superiorUserLevel = TypeManager.UserInfo.FDTUserInformation.userLevel;
            if ((SecurityUtil.GetAccess(TypeManager.PersistentBag.Security, "SmIdentifyRequest", superiorUserLevel) != ActionAvailabilityEnum.Enable))
                throw new Exception(String.Format("Access Denied for {0}", superiorUserLevel.ToString()));
            IRequest req = reqInfo.Request;
            IResponse resp = reqInfo.Response;
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "DoSmIdentifyRequest", "taskId = {0}", req.InvokeId);
            Fdt.Xml.FdtFFH1CommunicationSchema.FDT reqDt = null;
            Fdt.Xml.FdtFFH1CommunicationSchema.FDT respDt = null;
            try
            {

                // SM services are refused on sessions that are IVFDSession or IPDSession, that is
                // on sessions opened through DoFmsInitiateRequest.
                if (reqInfo.Session is IVFDSession || reqInfo.Session is IPDSession)
                {
                    throw new Exception(String.Format(TypeManager.GetResourceString("ReqCanNotInFMS"), "SmIdentify"));
                }
                reqDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)req.RequestData;
                respDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)resp.ResponseData;
                PhysicalDevice pDev = null;
                InterfaceDevice iDev = this.BoardInterface;
                // The node id is cast to byte; in the default unchecked context only the low eight
                // bits remain, so a node id of 300 looks up address 44.
                pDev = iDev.PhysicalDevices.GetByAddress((byte)reqDt.SmIdentifyRequest.DataLinkAddress._nodeId);
                if (pDev == null)
                {
                    Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceInfo, String.Format("Device {0} not found!", reqDt.SmIdentifyRequest.DataLinkAddress._nodeId));
                    throw new Exception(String.Format("Device {0} not found!", reqDt.SmIdentifyRequest.DataLinkAddress._nodeId));
                }

                respDt.SmIdentifyResponse = new Fdt.Xml.FdtFFH1CommunicationSchema.SmIdentifyResponse();
                // communicationReference echoes the id of the session the request arrived on.
                respDt.SmIdentifyResponse.communicationReference = reqInfo.Session.SessionId;
                Fdt.Xml.FdtFFH1CommunicationSchema.SmIdentifyResponseEntry entry = new Fdt.Xml.FdtFFH1CommunicationSchema.SmIdentifyResponseEntry();
                entry.devID = pDev.DeviceID;
                entry.tag = pDev.PDTag;
                respDt.SmIdentifyResponse.SmIdentifyResponseEntry.Add(entry);

            }
            finally
            {
                TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "DoSmIdentifyRequest");
            }
        }
        #endregion
        
        #region DoSmSetPDTagRequest
        /// <summary>
        /// Clears a device and writes a new PD tag through the board, following the wait, access
        /// check and session rule used by DoSmIdentifyRequest. The device is opened by its ID,
        /// cleared, given 5 s, tagged, given 5 s more, and when the request asked for a tag clear
        /// it also gets the new address and a refresh. Board errors set a reason code and return;
        /// exceptions fire the recovery timer and rethrow; the finally block always closes the
        /// descriptor, removes the timer and ends the transaction.
        /// </summary>
        public void DoSmSetPDTagRequest(CommonServices.Communication.ITransactionContext reqInfo)
        {
            if (TypeManager.StateManager.State == "GoingOnline")
            {
                while (TypeManager.StateManager.State == "GoingOnline")
                {
                    System.Threading.Thread.Sleep(100);
                }
            }

            // Pause in milliseconds after nifClear and after nifSetTag, so the request blocks its
            // thread for at least 10 s once the tag is written.
            int timeOut = 5000;
            FDTUserInformation.userLevelEnum superiorUserLevel = TypeManager.UserInfo.FDTUserInformation.userLevel;
            if ((SecurityUtil.GetAccess(TypeManager.PersistentBag.Security, "SmSetPDTagRequest", superiorUserLevel) != ActionAvailabilityEnum.Enable))
                throw new Exception(String.Format("Access Denied for {0}", superiorUserLevel.ToString()));
            IRequest req = reqInfo.Request;
            IResponse resp = reqInfo.Response;
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "DoSmSetPDTagRequest", "taskId = {0}", req.InvokeId);
            int nifError = 0;
            UInt32 pdDesc = 0;
            bool needClose = false;
            Timer tim = null;
            PhysicalDevice pd = null;

            // One audit document serves every event of this request; each post replaces the
            // previous event in it.
            Fdt.Xml.DTMAuditTrailSchema.FDT audit = GetAudit();
            try
            {
                if (reqInfo.Session is IVFDSession || reqInfo.Session is IPDSession)
                {
                    throw new Exception(String.Format(TypeManager.GetResourceString("ReqCanNotInFMS"), "SmSetPDTag"));
                }
                Fdt.Xml.FdtFFH1CommunicationSchema.FDT reqDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)req.RequestData;
                Fdt.Xml.FdtFFH1CommunicationSchema.FDT respDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)resp.ResponseData;
                // The response starts as success; each failure path overwrites reasonCode before
                // returning, so a response reaching the end unchanged means every board call
                // returned 0.
                respDt.SmStandardResponse = new Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse();
                respDt.SmStandardResponse.communicationReference = reqInfo.Session.SessionId;
                respDt.SmStandardResponse.reasonCode = Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse.reasonCodeEnum.success;
                respDt.SmStandardResponse.smServiceID = Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse.smServiceIDEnum.SmSetPDTag;
                // The cached device can be missing; the board calls below still run against the
                // device ID, but the timer, the old-tag audit value and the refresh are then
                // skipped.
                pd = BoardInterface.PhysicalDevices.GetByDeviceID(reqDt.SmSetPDTagRequest.devID);
                // pdDesc was just set to 0, so this open always runs and needClose always becomes
                // true once it succeeds.
                if (pdDesc == 0)
                {
                    nifError = NIBoardManager.nifOpenPhysicalDevice(BoardInterface.CommunicationLinkId, 1, reqDt.SmSetPDTagRequest.devID, out pdDesc);
                    if (nifError != 0)
                    {
                        Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceInfo, String.Format("nifOpenPhysicalDevice return error {0}!", nifError));
                        respDt.SmStandardResponse.reasonCode = Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse.reasonCodeEnum.errorDLLReasonUnspecified;
                        // Returning here leaves needClose false, so the finally block closes
                        // nothing.
                        return;
                    }
                    needClose = true;

                }
                if (pd != null)
                {
                    // The timer is created with infinite due time and period, so it never fires by
                    // itself; only the catch block below starts it, which hands the device to
                    // AbortPDCommunication on a timer thread.
                    tim = new Timer(new TimerCallback(AbortPDCommunication), pd, Timeout.Infinite, Timeout.Infinite);
                    // Registered under strRecoverTimer, the key ActualDevices_ListChanged checks,
                    // so a disconnect seen while this request runs does not suspend sessions or
                    // arm a second timer.
                    pd.AddTimer(strRecoverTimer, tim, Timeout.Infinite, true);
                }
                // A failing container start-transaction call is swallowed and the request goes on.
                try
                {
                    TypeManager.FdtContainer.OnStartTransaction(TypeManager.SystemTag);
                }
                catch (Exception ex)
                {
                    String info = ex.Message;
                }

                PostFunctionEvent(audit, String.Format("SmSetPDTagRequest ..."));

                // The boolean clearPDTag becomes the byte flag nifClear takes: true gives 1, false
                // gives 0. The same flag later decides whether an address is assigned.
                byte tagClear = reqDt.SmSetPDTagRequest.clearPDTag ? (byte)1 : (byte)0;
                PostFunctionEvent(audit, String.Format("nifClear ... tagClear = {0}", tagClear.ToString()));
                nifError = NIBoardManager.nifClear(pdDesc, tagClear);
                if (nifError != 0)
                {
                    Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceInfo, String.Format("nifClear return error {0}!", nifError));
                    // Each board step maps to its own reason code: a clear failure reports
                    // remoteErrorSMIBWriteFailed, a tag failure errorDLLReasonUnspecified and an
                    // address failure remoteErrorInvalidState.
                    respDt.SmStandardResponse.reasonCode = Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse.reasonCodeEnum.remoteErrorSMIBWriteFailed;
                    PostFunctionEvent(audit, String.Format("nifClear ... FAILED with nifError={0}", nifError));
                    return;
                }
                
                PostFunctionEvent(audit, String.Format("nifClear ... SUCCESS"));

                System.Threading.Thread.Sleep(timeOut);

                PostFunctionEvent(audit, "nifSetTag ...");

                // The new tag is written with the same descriptor opened above.
                nifError = NIBoardManager.nifSetTag(pdDesc, reqDt.SmSetPDTagRequest.tag);
                if (nifError != 0)
                {
                    Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceInfo, String.Format("nifSetTag return error {0}!", nifError));
                    respDt.SmStandardResponse.reasonCode = Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse.reasonCodeEnum.errorDLLReasonUnspecified;
                    PostFunctionEvent(audit, String.Format("nifSetTag ... FAILED with nifError={0}", nifError));
                    return;
                }

                // The old tag comes from the cached device; a device ID not in the list is
                // audited with an empty old tag.
                PostVariableEvent(audit, "DeviceTag", reqDt.SmSetPDTagRequest.tag, pd != null ? pd.PDTag : String.Empty);
                PostFunctionEvent(audit, String.Format("nifSetTag ... SUCCESS"));

                System.Threading.Thread.Sleep(timeOut);

                // Only a request that cleared the tag also assigns the node id given in the
                // request.
                if (tagClear != 0)
                {
                    PostFunctionEvent(audit, String.Format("nifSetAddress ... address = {0}", reqDt.SmSetPDTagRequest.fftypes_nodeId.ToString()));
                    nifError = NIBoardManager.nifSetAddress(pdDesc, reqDt.SmSetPDTagRequest.fftypes_nodeId);
                    if (nifError != 0)
                    {
                        Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceInfo, String.Format("nifSetTag return error {0}!", nifError));
                        respDt.SmStandardResponse.reasonCode = Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse.reasonCodeEnum.remoteErrorInvalidState;
                        PostFunctionEvent(audit, String.Format("nifSetAddress ... FAILED with nifError={0}", nifError));
                        return;
                    }

                    PostFunctionEvent(audit, String.Format("nifSetAddress ... SUCCESS"));
                    if (pd != null)
                    {
                        // After a new address the cached device is refreshed and the request
                        // blocks until the device comes online again or the 30000 wait ends.
                        pd.ManualUpdate(false);
                        pd.WaitToComeOnline(30000);
                    }
                }
            }
            catch (Exception ex)
            {
                // Changing the timer to due time 0 makes it fire once at once, so
                // AbortPDCommunication runs for the device; that method returns without action
                // while the device is connected, scanned and free of scan errors.
                if (tim != null)
                {
                    tim.Change(0, Timeout.Infinite);
                }
                Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex.Message);
                // The exception is rethrown unchanged after the trace, so the caller sees it and
                // the response keeps whatever fields were set.
                throw;
            }
            finally
            {
                // The descriptor is closed only when this method opened it, which also covers the
                // return paths after a failed board step.
                if ((needClose) && (pdDesc != 0))
                {
                    NIBoardManager.nifClose(pdDesc);
                }

                // The timer is removed on every exit, so a later disconnect can arm a fresh
                // recovery timer for this device.
                if (pd != null)
                {
                    pd.RemoveTimer(strRecoverTimer);
                }
                TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "DoSmSetPDTagRequest");
                PostFunctionEvent(audit, String.Format("SmSetPDTagRequest ... FINISHED"));
                // The end-transaction call runs on every exit path and its failure is swallowed
                // like the start call.
                try
                {
                    TypeManager.FdtContainer.OnEndTransaction(TypeManager.SystemTag);
                }
                catch (Exception ex)
                {
                    String info = ex.Message;
                }
            }
        }

        #endregion

        #region DoSmSetAddressRequest
        /// <summary>
        /// Assigns a new node id to the device named by the tag in the request, with the same wait,
        /// access check, session rule, timer and cleanup as DoSmSetPDTagRequest. Only one board
        /// call is made after opening; on success the old address from the cache is audited and the
        /// request waits for the device to come online.
        /// </summary>
        public void DoSmSetAddressRequest(CommonServices.Communication.ITransactionContext reqInfo)
        {
            if (TypeManager.StateManager.State == "GoingOnline")
            {
                while (TypeManager.StateManager.State == "GoingOnline")
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            FDTUserInformation.userLevelEnum superiorUserLevel = TypeManager.UserInfo.FDTUserInformation.userLevel;
            if ((SecurityUtil.GetAccess(TypeManager.PersistentBag.Security, "SmSetAddressRequest", superiorUserLevel) != ActionAvailabilityEnum.Enable))
                throw new Exception(String.Format("Access Denied for {0}", superiorUserLevel.ToString()));

            IRequest req = reqInfo.Request;
            IResponse resp = reqInfo.Response;
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "DoSmSetAddressRequest", "taskId = {0}", req.InvokeId);
            int nifError = 0;
            UInt32 pdDesc = 0;
            bool needClose = false;

            Timer tim = null;
            PhysicalDevice pd = null;
            

            Fdt.Xml.DTMAuditTrailSchema.FDT audit = GetAudit();
            try
            {
                if (reqInfo.Session is IVFDSession || reqInfo.Session is IPDSession)
                {
                    throw new Exception(String.Format(TypeManager.GetResourceString("ReqCanNotInFMS"), "SmSetAddress"));
                }
                Fdt.Xml.FdtFFH1CommunicationSchema.FDT reqDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)req.RequestData;
                Fdt.Xml.FdtFFH1CommunicationSchema.FDT respDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)resp.ResponseData;
                respDt.SmStandardResponse = new Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse();
                respDt.SmStandardResponse.communicationReference = reqInfo.Session.SessionId;
                respDt.SmStandardResponse.reasonCode = Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse.reasonCodeEnum.success;
                respDt.SmStandardResponse.smServiceID = Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse.smServiceIDEnum.SmSetAddress;

                // Both the cached lookup and the open below use the tag, not a device ID, so a
                // device is found here only under its current tag.
                pd = BoardInterface.PhysicalDevices.GetByTag(reqDt.SmSetAddressRequest.tag);
                if (pdDesc == 0)
                {
                    nifError = NIBoardManager.nifOpenPhysicalDevice(BoardInterface.CommunicationLinkId, 0, reqDt.SmSetAddressRequest.tag, out pdDesc);
                    if (nifError != 0)
                    {
                        Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceInfo, String.Format("nifOpenPhysicalDevice return error {0}!", nifError));
                        respDt.SmStandardResponse.reasonCode = Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse.reasonCodeEnum.errorDLLReasonUnspecified;
                        return;
                    }
                    needClose = true;
                }
                if (pd != null)
                {
                    tim = new Timer(new TimerCallback(AbortPDCommunication), pd, Timeout.Infinite, Timeout.Infinite);
                    pd.AddTimer(strRecoverTimer, tim, Timeout.Infinite, true);
                }
                try
                {
                    TypeManager.FdtContainer.OnStartTransaction(TypeManager.SystemTag);
                }
                catch (Exception ex)
                {
                    String info = ex.Message;
                }
                PostFunctionEvent(audit, String.Format("SmSetAddressRequest ..."));
                PostFunctionEvent(audit, String.Format("nifSetAddress ..."));
                // A failure reports remoteErrorInvalidState, the same code as the address step of
                // DoSmSetPDTagRequest.
                nifError = NIBoardManager.nifSetAddress(pdDesc, reqDt.SmSetAddressRequest.fftypes_nodeId);
                if (nifError != 0)
                {
                    Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceInfo, String.Format("nifSetTag return error {0}!", nifError));
                    respDt.SmStandardResponse.reasonCode = Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse.reasonCodeEnum.remoteErrorInvalidState;
                    PostFunctionEvent(audit, String.Format("nifSetAddress ... FAILED with nifError={0}", nifError));
                    return;
                }
                // The audit records the requested node id as the new value and the cached address
                // as the old value, or an empty string when the tag is not in the cached list.
                PostVariableEvent(audit, "DeviceAddress", reqDt.SmSetAddressRequest.fftypes_nodeId.ToString(), pd != null ? pd.Address.ToString() : String.Empty);
                PostFunctionEvent(audit, String.Format("nifSetAddress ... SUCCESS"));
                if (pd != null)
                    pd.WaitToComeOnline(30000);
            }
            catch (Exception ex)
            {
                if (tim != null)
                {
                    tim.Change(0, Timeout.Infinite);
                }
                Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex.Message);
                throw;
            }
            finally
            {
                if ((needClose) && (pdDesc != 0))
                {
                    NIBoardManager.nifClose(pdDesc);
                }

                if (pd != null)
                {
                    pd.RemoveTimer(strRecoverTimer);
                }
                TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "DoSmSetAddressRequest");
                PostFunctionEvent(audit, String.Format("SmSetAddressRequest ... FINISHED"));
                try
                {
                    TypeManager.FdtContainer.OnEndTransaction(TypeManager.SystemTag);
                }
                catch (Exception ex)
                {
                    String info = ex.Message;
                }
            }
        }


        #endregion

        #region DoSmFindTagQuery
        /// <summary>
        /// Answers a find-tag query from the cached device list alone. The request can carry a
        /// physical-device, a VFD and a function-block query; each one present is answered in the
        /// reply, and each miss sets the reason code to deviceFailedRespondWhoHasPDTag. The reply's
        /// data link address is filled from the last device any query found.
        /// </summary>
        public void DoSmFindTagQuery(CommonServices.Communication.ITransactionContext reqInfo)
        {
            if (TypeManager.StateManager.State == "GoingOnline")
            {
                while (TypeManager.StateManager.State == "GoingOnline")
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            FDTUserInformation.userLevelEnum superiorUserLevel = TypeManager.UserInfo.FDTUserInformation.userLevel;
            if ((SecurityUtil.GetAccess(TypeManager.PersistentBag.Security, "SmFindTagQuery", superiorUserLevel) != ActionAvailabilityEnum.Enable))
                throw new Exception(String.Format("Access Denied for {0}", superiorUserLevel.ToString()));

            IRequest req = reqInfo.Request;
            IResponse resp = reqInfo.Response;
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "DoSmFindTagQuery", "taskId = {0}", req.InvokeId);
            PhysicalDevice pDevice = null;
            VFDevice vfDevice = null;
            try
            {

                if (reqInfo.Session is IVFDSession || reqInfo.Session is IPDSession)
                {
                    throw new Exception(String.Format(TypeManager.GetResourceString("ReqCanNotInFMS"), "SmFindTag"));
                }
                Fdt.Xml.FdtFFH1CommunicationSchema.FDT reqDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)req.RequestData;
                Fdt.Xml.FdtFFH1CommunicationSchema.FDT respDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)resp.ResponseData;
                respDt.SmStandardResponse = new Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse();
                respDt.SmStandardResponse.communicationReference = reqInfo.Session.SessionId;
                respDt.SmStandardResponse.smServiceID = Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse.smServiceIDEnum.SmFindTagQuery;
                respDt.SmStandardResponse.reasonCode = Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse.reasonCodeEnum.success;
                respDt.SmFindTagReply = new Fdt.Xml.FdtFFH1CommunicationSchema.SmFindTagReply();
                // The reply first echoes the query's communication reference and data link
                // address, including its node id, before the lookups run.
                respDt.SmFindTagReply.communicationReference = reqDt.SmFindTagQuery.communicationReference;
                respDt.SmFindTagReply.DataLinkAddress_1 = reqDt.SmFindTagQuery.DataLinkAddress;
                respDt.SmFindTagReply.fftypes_nodeId = reqDt.SmFindTagQuery.DataLinkAddress._nodeId;

                // A device found by PD tag contributes only its device ID to the reply.
                if (reqDt.SmFindTagQuery.SmQueryPhysicalDevice != null)
                {
                    pDevice = BoardInterface.PhysicalDevices.GetByTag(reqDt.SmFindTagQuery.SmQueryPhysicalDevice.tag);
                    if (pDevice == null)
                    {
                        respDt.SmStandardResponse.reasonCode = Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse.reasonCodeEnum.deviceFailedRespondWhoHasPDTag;
                    }
                    else
                    {
                        respDt.SmFindTagReply.SmReplyPhysicalDevice = new Fdt.Xml.FdtFFH1CommunicationSchema.SmReplyPhysicalDevice();
                        respDt.SmFindTagReply.SmReplyPhysicalDevice.devID = pDevice.DeviceID;
                    }
                }
                // The VFD query looks up the device by its tag, then the VFD by vfdTag within that
                // device; if either is missing, vfDevice stays null and the miss code is set.
                if (reqDt.SmFindTagQuery.SmQueryVFD != null)
                {
                    pDevice = BoardInterface.PhysicalDevices.GetByTag(reqDt.SmFindTagQuery.SmQueryVFD.tag);
                    // index is the VFD's position in the device's VFD list, MIB entry included; a
                    // match in the third entry gives vfdRef 2.
                    int index = 0;
                    if (pDevice != null)
                    {
                        for (int i = 0; i < pDevice.VFDevices.Count; i++)
                        {
                            if (pDevice.VFDevices[i].vfdTag == reqDt.SmFindTagQuery.SmQueryVFD.vfdTag)
                            {
                                vfDevice = pDevice.VFDevices[i];
                                index = i;
                                break;
                            }
                        }
                    }
                    if (vfDevice == null)
                    {
                        respDt.SmStandardResponse.reasonCode = Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse.reasonCodeEnum.deviceFailedRespondWhoHasPDTag;
                    }
                    else
                    {
                        respDt.SmFindTagReply.SmReplyVFD = new Fdt.Xml.FdtFFH1CommunicationSchema.SmReplyVFD();
                        respDt.SmFindTagReply.SmReplyVFD.vfdRef = (uint)index;
                        respDt.SmFindTagReply.SmReplyVFD.versionOd = vfDevice.ODVersionOriginal;
                        respDt.SmFindTagReply.SmReplyVFD.IndexList = new Fdt.Xml.FdtFFDataTypesSchema.IndexList();
                        respDt.SmFindTagReply.SmReplyVFD.IndexList.Index = new System.Collections.ArrayList();
                        // The index list is always sent empty with count "0".
                        respDt.SmFindTagReply.SmReplyVFD.IndexList.listCount = "0";
                    }
                }
                // Searches every device and every VFD for the first block whose Tag matches; the
                // reply gives the VFD position as vfdRef and the block position as the index.
                if (reqDt.SmFindTagQuery.SmQueryFB != null)
                {
                    Fdt.NI.BoardUtils.Block fBlock = null;
                    int vfdcount = 0;
                    int blkIdx = 0;
                    bool Found = false;
                    foreach (PhysicalDevice pd in this.BoardInterface.PhysicalDevices)
                    {
                        // The break inside the block loop leaves only that loop; the Found check
                        // in the block loop's condition and this check at the top of the device
                        // loop stop the remaining VFDs and devices.
                        if (Found)
                            break;
                        for (int vfdidx = 0; vfdidx < pd.VFDevices.Count; vfdidx++)
                        {
 				            VFDevice vd = pd.VFDevices[vfdidx];
                            for (int blk = 0; blk < vd.Blocks.Count && !Found; blk++)
                            {
                                Fdt.NI.BoardUtils.Block blc = vd.Blocks[blk];
                                if (blc.Tag == reqDt.SmFindTagQuery.SmQueryFB.tag)
                                {
                                    pDevice = pd;
                                    vfDevice = vd;
                                    fBlock = blc;
                                    vfdcount = vfdidx;
                                    blkIdx = blk;
                                    Found = true;
                                    break;
                                }
                            }
                        }
                    }

                    if (fBlock == null)
                    {
                        respDt.SmStandardResponse.reasonCode = Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse.reasonCodeEnum.deviceFailedRespondWhoHasPDTag;
                    }
                    else
                    {
                        respDt.SmFindTagReply.SmReplyFB = new Fdt.Xml.FdtFFH1CommunicationSchema.SmReplyFB();
                        // For a block in the second VFD at position 4, vfdRef is 1 and the index
                        // is 4.
                        respDt.SmFindTagReply.SmReplyFB.vfdRef = (uint)vfdcount;
                        respDt.SmFindTagReply.SmReplyFB.versionOd = vfDevice.ODVersionOriginal;
                        respDt.SmFindTagReply.SmReplyFB.Index = new Fdt.Xml.FdtFFDataTypesSchema.Index();
                        respDt.SmFindTagReply.SmReplyFB.Index.index = (uint)blkIdx;
                        respDt.SmFindTagReply.SmReplyFB.IndexList = new Fdt.Xml.FdtFFDataTypesSchema.IndexList();
                        respDt.SmFindTagReply.SmReplyFB.IndexList.Index = new System.Collections.ArrayList();
                        respDt.SmFindTagReply.SmReplyFB.IndexList.listCount = "0";
                    }
                }
                // pDevice holds the result of whichever query branch assigned it last, so a VFD or
                // block query can replace or clear what the PD query found. The node id is set
                // only when a device remains; link id and selector are 0.
                respDt.SmFindTagReply.DataLinkAddress = new DataLinkAddress();
                respDt.SmFindTagReply.DataLinkAddress.linkId = 0;
                respDt.SmFindTagReply.DataLinkAddress.selector = 0;
                if (pDevice != null)
                    respDt.SmFindTagReply.DataLinkAddress._nodeId = UInt16.Parse(pDevice.Address.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex.Message);
                throw;
            }
            finally
            {
                TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "DoSmFindTagQuery");
            }
        }
        #endregion

        #region DoSmClearAddressRequest
        public void DoSmClearAddressRequest(CommonServices.Communication.ITransactionContext reqInfo)
        {
            if (TypeManager.StateManager.State == "GoingOnline")
            {
                while (TypeManager.StateManager.State == "GoingOnline")
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            int timeOut = 5000;
            FDTUserInformation.userLevelEnum superiorUserLevel = TypeManager.UserInfo.FDTUserInformation.userLevel;
            if ((SecurityUtil.GetAccess(TypeManager.PersistentBag.Security, "SmClearAddressRequest", superiorUserLevel) != ActionAvailabilityEnum.Enable))
                throw new Exception(String.Format("Access Denied for {0}", superiorUserLevel.ToString()));

            IRequest req = reqInfo.Request;
            IResponse resp = reqInfo.Response;
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "DoSmSetAddressRequest", "taskId = {0}", req.InvokeId);
            int nifError = 0;
            UInt32 pdDesc = 0;
            bool needClose = false;
            Timer tim = null;
            PhysicalDevice pd = null;
            
            Fdt.Xml.DTMAuditTrailSchema.FDT audit = GetAudit();
            try
            {

                if (reqInfo.Session is IVFDSession || reqInfo.Session is IPDSession)
                {
                    throw new Exception(String.Format(TypeManager.GetResourceString("ReqCanNotInFMS"), "SmClearAddress"));
                }
                Fdt.Xml.FdtFFH1CommunicationSchema.FDT reqDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)req.RequestData;
                Fdt.Xml.FdtFFH1CommunicationSchema.FDT respDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)resp.ResponseData;
                respDt.SmStandardResponse = new Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse();
                respDt.SmStandardResponse.communicationReference = reqInfo.Session.SessionId;
                respDt.SmStandardResponse.reasonCode = Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse.reasonCodeEnum.success;
                respDt.SmStandardResponse.smServiceID = Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse.smServiceIDEnum.SmSetAddress;

                pd = BoardInterface.PhysicalDevices.GetByDeviceID(reqDt.SmClearAddressRequest.devID);
                if (pdDesc == 0)
                {
                    nifError = NIBoardManager.nifOpenPhysicalDevice(BoardInterface.CommunicationLinkId, 1, reqDt.SmClearAddressRequest.devID, out pdDesc);
                    if (nifError != 0)
                    {
                        Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceInfo, String.Format("nifOpenPhysicalDevice return error {0}!", nifError));
                        respDt.SmStandardResponse.reasonCode = Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse.reasonCodeEnum.errorDLLReasonUnspecified;
                        return;
                    }
                    needClose = true;
                }
                if (pd != null)
                {
                    tim = new Timer(new TimerCallback(AbortPDCommunication), pd, Timeout.Infinite, Timeout.Infinite);
                    pd.AddTimer(strRecoverTimer, tim, Timeout.Infinite, true);
                }

                try
                {
                    TypeManager.FdtContainer.OnStartTransaction(TypeManager.SystemTag);
                }
                catch (Exception ex)
                {
                    String info = ex.Message;
                }

                PostFunctionEvent(audit, String.Format("SmClearAddressRequest ..."));

                byte tagClear = 0;
                PostFunctionEvent(audit, String.Format("nifClear ... tagClear = {0}", tagClear.ToString()));
                nifError = NIBoardManager.nifClear(pdDesc, tagClear);
                if (nifError != 0)
                {
                    Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceInfo, String.Format("nifClear return error {0}!", nifError));
                    respDt.SmStandardResponse.reasonCode = Fdt.Xml.FdtFFH1CommunicationSchema.SmStandardResponse.reasonCodeEnum.remoteErrorSMIBWriteFailed;
                    PostFunctionEvent(audit, String.Format("nifClear ... FAILED with nifError={0}", nifError));
                    return;
                }
                
                PostFunctionEvent(audit, String.Format("nifClear ... SUCCESS"));
                
                System.Threading.Thread.Sleep(timeOut);
            }
            catch (Exception ex)
            {
                if (tim != null)
                {
                    tim.Change(0, Timeout.Infinite);
                }
                Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex.Message);
                throw;
            }
            finally
            {
                if ((needClose) && (pdDesc != 0))
                {
                    NIBoardManager.nifClose(pdDesc);
                }

                if (pd != null)
                {
                    pd.RemoveTimer(strRecoverTimer);
                }
                TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "DoSmSetAddressRequest");
                PostFunctionEvent(audit, String.Format("SmClearAddressRequest ... FINISHED"));
                try
                {
                    TypeManager.FdtContainer.OnEndTransaction(TypeManager.SystemTag);
                }
                catch (Exception ex)
                {
                    String info = ex.Message;
                }
            }
        }
        #endregion
        
        #region DoFmsInitiateRequest
        /// <summary>
        /// Opens an FMS session to one VFD of a device. The device is found by node id and scanned
        /// first if needed; the VFD comes from the requested tag with "MIB" as fallback.
        /// Physical-device and VFD descriptors are opened on the board and handed to a new
        /// NIFmsSession, which is added to the request's session controller and whose id is
        /// returned. Failures inside the try are turned into an FmsInitiateError in the response
        /// rather than thrown.
        /// </summary>
        public void DoFmsInitiateRequest(CommonServices.Communication.ITransactionContext reqInfo)
        {
            // The access check and the GoingOnline wait sit outside the try, so an access denial
            // propagates as an exception instead of becoming an FmsInitiateError.
            FDTUserInformation.userLevelEnum superiorUserLevel = TypeManager.UserInfo.FDTUserInformation.userLevel;
            if ((SecurityUtil.GetAccess(TypeManager.PersistentBag.Security, "FmsInitiateRequest", superiorUserLevel) != ActionAvailabilityEnum.Enable))
                throw new Exception(String.Format("Access Denied for {0}", superiorUserLevel.ToString()));
            if (TypeManager.StateManager.State == "GoingOnline")
            {
                while (TypeManager.StateManager.State == "GoingOnline")
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            IRequest req = reqInfo.Request;
            IResponse resp = reqInfo.Response;
            ISession sesOut = null;
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "FmsInitiateRequest", "taskId = {0}", req.InvokeId);
            int nifError = 0;

            Fdt.Xml.FdtFFH1CommunicationSchema.FDT reqDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)req.RequestData;
            Fdt.Xml.FdtFFH1CommunicationSchema.FDT respDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)resp.ResponseData;
            try
            {
                InterfaceDevice iDev = this.BoardInterface;
                // The node id is cast to byte before the lookup, as in DoSmIdentifyRequest.
                PhysicalDevice pDev = iDev.PhysicalDevices.GetByAddress((byte)reqDt.FmsInitiateRequest.DataLinkAddress._nodeId);
                if (pDev == null)
                {
                    Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceInfo, String.Format("Device {0} not found!", reqDt.FmsInitiateRequest.DataLinkAddress._nodeId));
                    throw new FmsException((short)ErrorConverter.FMS_errClass.access, (short)ErrorConverter.FMS_errCode.other, String.Format("Device {0} not found!", reqDt.FmsInitiateRequest.DataLinkAddress._nodeId));
                }
                VFDevice vfDev;
                // Locking ScanSyncRoot makes concurrent initiates for one device scan it only
                // once; the others wait and then see Scaned set.
                lock (pDev.ScanSyncRoot)
                {
                    if (!pDev.Scaned)
                    {
                        iDev.ScanDevice(pDev);
                        pDev.BeginEdit(true);
                        pDev.EndEdit();
                    }
                }
                vfDev = pDev.VFDevices.GetByTag(reqDt.FmsInitiateRequest.VfdTag.vfdTag);
                if (vfDev == null)
                {
                    // When the requested VFD tag is unknown, the session opens the device's MIB
                    // VFD instead; only when neither exists does the request fail.
                    vfDev = pDev.VFDevices.GetByTag("MIB");
                    if (vfDev == null)
                    {
                        Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceInfo, String.Format("VFD {0} not found!", reqDt.FmsInitiateRequest.VfdTag.vfdTag));
                        throw new FmsException((short)ErrorConverter.FMS_errClass.access, (short)ErrorConverter.FMS_errCode.other, String.Format("VFD {0} not found!", reqDt.FmsInitiateRequest.VfdTag.vfdTag));
                    }
                }
                UInt32 pdDesc;
                // A failure here or when opening the VFD is thrown as an FmsException and ends in
                // the catch block.
                nifError = NIBoardManager.nifOpenPhysicalDevice(BoardInterface.CommunicationLinkId, 1, pDev.DeviceID, out pdDesc);
                if (nifError != 0)
                {
                    Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceInfo, String.Format("nifOpenPhysicalDevice return error {0}!", nifError));
                    throw new FmsException((short)ErrorConverter.FMS_errClass.access, (short)ErrorConverter.FMS_errCode.other, String.Format("nifOpenPhysicalDevice return error {0}!", nifError));
                }
                UInt32 vfdDesc;
                nifError = NIBoardManager.nifOpenVfd(pdDesc, vfDev.vfdTag, out vfdDesc);
                if (nifError != 0)
                {
                    Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceInfo, String.Format("nifOpenVfd return error {0}!", nifError));
                    throw new FmsException((short)ErrorConverter.FMS_errClass.access, (short)ErrorConverter.FMS_errCode.other, String.Format("nifOpenVfd return error {0}!", nifError));
                }

                // The new session receives the recipient, the device, both descriptors and the
                // VFD, and the controller of the request's session adds it; its SessionId becomes
                // the reference the caller uses for later FMS reads and writes.
                sesOut = new NIFmsSession((IFdtCommunicationEvents)reqInfo.Recipient, pDev, pdDesc, vfdDesc, vfDev);
                ((ISessionController)reqInfo.Session).AddSession(sesOut);

                //return result
                respDt.FmsInitiateResponse = new Fdt.Xml.FdtFFFmsSchema.FmsInitiateResponse();
                respDt.FmsInitiateResponse.communicationReference = sesOut.SessionId;

            }
            catch (Exception ex)
            {
                ((H1Response)reqInfo.Response).ResetResponseData();
                // ResetResponseData discards any partly built response before the error is written
                // into the fresh response data.
                respDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)reqInfo.Response.ResponseData;
                respDt.FmsInitiateError = new Fdt.Xml.FdtFFFmsSchema.FmsInitiateError();
                // The error carries the request's CommunicationSessionRef, since no new session id
                // exists, and always the access/other error pair with the exception message as
                // description.
                respDt.FmsInitiateError.communicationReference = req.CommunicationSessionRef;
                respDt.FmsInitiateError.CommonErrorType = new Fdt.Xml.FdtFFFmsSchema.CommonErrorType();
                respDt.FmsInitiateError.CommonErrorType.ErrorInfo = new Fdt.Xml.FdtFFFmsSchema.ErrorInfo();
                respDt.FmsInitiateError.CommonErrorType.ErrorInfo.errorClass = (short)ErrorConverter.FMS_errClass.access;
                respDt.FmsInitiateError.CommonErrorType.ErrorInfo.errorCode = (short)ErrorConverter.FMS_errCode.other;
                respDt.FmsInitiateError.CommonErrorType.ErrorInfo.additionalDescription = ex.Message;
            }
            finally
            { 
                TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "FmsInitiateRequest");
            }
        }

        #endregion

        #region DoFmsReadRequest
        /// <summary>
        /// Reads one object over an FMS session. The index and optional subindex from the request
        /// are turned into the board's object name, the value is served from m_ReadCash when it
        /// holds that name, and otherwise it is read through nifReadObject_Statistic. Board errors
        /// are converted by ErrorConverter and thrown; on success the response carries the raw
        /// bytes.
        /// </summary>
        public void DoFmsReadRequest(CommonServices.Communication.ITransactionContext reqInfo)
        {
            FDTUserInformation.userLevelEnum superiorUserLevel = TypeManager.UserInfo.FDTUserInformation.userLevel;
            if ((SecurityUtil.GetAccess(TypeManager.PersistentBag.Security, "FmsReadRequest", superiorUserLevel) != ActionAvailabilityEnum.Enable))
                throw new Exception(String.Format("Access Denied for {0}", superiorUserLevel.ToString()));

            IRequest req = reqInfo.Request;
            IResponse resp = reqInfo.Response;
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "DoFmsReadRequest", "taskId = {0}", req.InvokeId);
            int nifError = 0;
            try
            {
                Fdt.Xml.FdtFFH1CommunicationSchema.FDT reqDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)req.RequestData;
                Fdt.Xml.FdtFFH1CommunicationSchema.FDT respDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)resp.ResponseData;

                // The request is refused unless the session implements both IVFDSession and
                // IPDSession.
                if (!(reqInfo.Session is IVFDSession) || !(reqInfo.Session is IPDSession))
                {
                    throw new Exception(string.Format(TypeManager.GetResourceString("ReqNotInFMS"), "FmsRead", reqInfo.Session.SessionId));
                }
                byte[] objectContent;
                uint index, subIndex;
                string strObjIndex;
                index = reqDt.FmsReadRequest.AccessSpecificationVar.Index.index;
                subIndex = 0;
                strObjIndex = String.Empty;
                try
                {
                    // A subindex is used only when present and above 0; subindex 0 or missing
                    // reads the whole object by index alone. Index and subindex are cast to UInt16
                    // for the name builders.
                    if (reqDt.FmsReadRequest.SubIndex != null && reqDt.FmsReadRequest.SubIndex.subIndex > 0)
                    {
                        subIndex = reqDt.FmsReadRequest.SubIndex.subIndex;
                        strObjIndex = NIBoardManager.makeIndexSubindex((UInt16)index, (UInt16)subIndex);
                    }
                    else
                    {
                        strObjIndex = NIBoardManager.makeIndex((UInt16)index);
                    }
                }
                catch (Exception)
                {
                    // If the name cannot be built, the read continues with an empty name and the
                    // board reports the error.
                    strObjIndex = String.Empty;
                }

                IVFDSession vfdses = (IVFDSession)reqInfo.Session;
                IPDSession pdses = (IPDSession)reqInfo.Session;
                // On a hit nifError stays 0, so the cached bytes are returned without a board call
                // and without updating parameter statistics.
                if (m_ReadCash[strObjIndex] != null)
                {
                    objectContent = (byte[])m_ReadCash[strObjIndex];
                }
                else
                {
                    // The statistic wrapper both reads and records the outcome on the device's
                    // parameter list before the error is checked here.
                    nifError = nifReadObject_Statistic(pdses, vfdses, strObjIndex, out objectContent, index, subIndex);
                }
                if (nifError != 0)
                {
                    Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceInfo, String.Format("nifReadObject return error {0}!", nifError));
                    throw ErrorConverter.NIErrorToException(nifError, "nifReadObject");
                }

                respDt.FmsReadResponse = new Fdt.Xml.FdtFFFmsSchema.FmsReadResponse();
                respDt.FmsReadResponse.communicationReference = reqInfo.Session.SessionId;
                respDt.FmsReadResponse.CommunicationData = new Fdt.Xml.FDTDataTypesSchema.CommunicationData();
                respDt.FmsReadResponse.CommunicationData.byteArray = objectContent;

            }
            finally
            {
                TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "DoFmsReadRequest");
            }
        }


        #endregion

        #region DoFmsWriteRequest
        public void DoFmsWriteRequest(CommonServices.Communication.ITransactionContext reqInfo)
        {
            FDTUserInformation.userLevelEnum superiorUserLevel = TypeManager.UserInfo.FDTUserInformation.userLevel;
            if ((SecurityUtil.GetAccess(TypeManager.PersistentBag.Security, "FmsWriteRequest", superiorUserLevel) != ActionAvailabilityEnum.Enable))
                throw new Exception(String.Format("Access Denied for {0}", superiorUserLevel.ToString()));

            IRequest req = reqInfo.Request;
            IResponse resp = reqInfo.Response;
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "DoFmsWriteRequest", "taskId = {0}", req.InvokeId);
            int nifError = 0;
            // Writes one object over an FMS session, with the same session rule and object naming
            // as DoFmsReadRequest. The write goes through nifWriteObject_Statistic inside a
            // container transaction, with audit events before and after; board errors are
            // converted by ErrorConverter and rethrown after being audited.
            Fdt.Xml.DTMAuditTrailSchema.FDT audit = GetAudit();
            try
            {
                Fdt.Xml.FdtFFH1CommunicationSchema.FDT reqDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)req.RequestData;
                Fdt.Xml.FdtFFH1CommunicationSchema.FDT respDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)resp.ResponseData;

                if (!(reqInfo.Session is IVFDSession) || !(reqInfo.Session is IPDSession))
                {
                    throw new Exception(string.Format(TypeManager.GetResourceString("ReqNotInFMS"), "FmsWrite", reqInfo.Session.SessionId));
                }
                UInt32 index = reqDt.FmsWriteRequest.AccessSpecificationVar.Index.index;
                UInt32 subIndex = 0;
                String strObjIndex = String.Empty;
                try
                {
                    if (reqDt.FmsWriteRequest.SubIndex != null && reqDt.FmsWriteRequest.SubIndex.subIndex > 0)
                    {
                        subIndex = reqDt.FmsWriteRequest.SubIndex.subIndex;
                        strObjIndex = NIBoardManager.makeIndexSubindex((UInt16)index, (UInt16)subIndex);
                    }
                    else
                    {
                        strObjIndex = NIBoardManager.makeIndex((UInt16)index);
                    }
                }
                catch (Exception)
                {
                    strObjIndex = String.Empty;
                }

                // The bytes to write come straight from the request; nifWriteObject_Statistic
                // reads their Length, so the request must carry communication data.
                byte[] objectContent = reqDt.FmsWriteRequest.CommunicationData.byteArray;
                IVFDSession vfdses = (IVFDSession)reqInfo.Session;
                IPDSession pdses = (IPDSession)reqInfo.Session;

                try
                {
                    TypeManager.FdtContainer.OnStartTransaction(TypeManager.SystemTag);
                }
                catch (Exception ex)
                {
                    String info = ex.Message;
                }
                PostFunctionEvent(audit, "nifWriteObject ...");
                // Unlike reads, writes never consult m_ReadCash.
                nifError = nifWriteObject_Statistic(pdses, vfdses, strObjIndex, objectContent, index, subIndex);
                if (nifError != 0)
                {
                    Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceInfo, String.Format("nifWriteObject return error {0}!", nifError));
                    throw ErrorConverter.NIErrorToException(nifError, "nifWriteObject");
                }
                // The audited variable name is the VFD name and object name joined by a dot, and
                // the value is the bytes as hex pairs, for example { 0x01, 0xA0 } becomes "01-A0".
                // The old value is always empty.
                PostVariableEvent(audit, String.Format("{0}.{1}", vfdses.VFDevice.Name, strObjIndex), objectContent == null ? String.Empty : BitConverter.ToString(objectContent), "");
                PostFunctionEvent(audit, String.Format("nifWriteObject return with nirError = {0}", nifError));

                respDt.FmsStandardResponse = new Fdt.Xml.FdtFFFmsSchema.FmsStandardResponse();
                respDt.FmsStandardResponse.communicationReference = reqInfo.Session.SessionId;
                respDt.FmsStandardResponse.responseType = Fdt.Xml.FdtFFFmsSchema.FmsStandardResponse.responseTypeEnum.FmsWrite;
            }
            catch (Exception ex)
            {
                // The exception message is posted as a function event before rethrowing, so failed
                // writes also leave a trail.
                PostFunctionEvent(audit, ex.Message);
                throw;
            }
            finally
            {
                // The transaction is ended on every exit, matching the start call made before the
                // write.
                try
                {
                    TypeManager.FdtContainer.OnEndTransaction(TypeManager.SystemTag);
                }
                catch (Exception ex)
                {
                    String info = ex.Message;
                }
                TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "DoFmsWriteRequest");
            }
        }

        #endregion

        #region DoFmsAbortRequest
        /// <summary>
        /// Closes the session the request arrived on, removes it from its controller and reports
        /// its id in a standard FmsAbort response. Only the access check runs first; there is no
        /// session-type check.
        /// </summary>
        public void DoFmsAbortRequest(CommonServices.Communication.ITransactionContext reqInfo)
        {
            FDTUserInformation.userLevelEnum superiorUserLevel = TypeManager.UserInfo.FDTUserInformation.userLevel;
            if ((SecurityUtil.GetAccess(TypeManager.PersistentBag.Security, "FmsAbortRequest", superiorUserLevel) != ActionAvailabilityEnum.Enable))
                throw new Exception(String.Format("Access Denied for {0}", superiorUserLevel.ToString()));
            IRequest req = reqInfo.Request;
            IResponse resp = reqInfo.Response;
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "DoFmsAbortRequest", "taskId = {0}", req.InvokeId);

            try
            {
                Fdt.Xml.FdtFFH1CommunicationSchema.FDT reqDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)req.RequestData;
                Fdt.Xml.FdtFFH1CommunicationSchema.FDT respDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)resp.ResponseData;

                // The session is closed before it is removed, and its SessionId is still read for
                // the response after removal.
                reqInfo.Session.Close(true);
                reqInfo.Session.Controller.RemoveSession(reqInfo.Session.SessionId);
                respDt.FmsStandardResponse = new Fdt.Xml.FdtFFFmsSchema.FmsStandardResponse();
                respDt.FmsStandardResponse.communicationReference = reqInfo.Session.SessionId;
                respDt.FmsStandardResponse.responseType = Fdt.Xml.FdtFFFmsSchema.FmsStandardResponse.responseTypeEnum.FmsAbort;

            }
            finally
            {
                TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "DoFmsAbortRequest");
            }
        }
        #endregion

        #region DoFmsIdentifyRequest
        /// <summary>
        /// Answers with the vendor, model and revision cached on the session's VFDevice; no board
        /// call is made. Failures, including a session that is not an IVFDSession, become an
        /// FmsServiceError in the response with class access and code other.
        /// </summary>
        public void DoFmsIdentifyRequest(CommonServices.Communication.ITransactionContext reqInfo)
        {
            FDTUserInformation.userLevelEnum superiorUserLevel = TypeManager.UserInfo.FDTUserInformation.userLevel;
            if ((SecurityUtil.GetAccess(TypeManager.PersistentBag.Security, "FmsIdentifyRequest", superiorUserLevel) != ActionAvailabilityEnum.Enable))
                throw new Exception(String.Format("Access Denied for {0}", superiorUserLevel.ToString()));
            IRequest req = reqInfo.Request;
            IResponse resp = reqInfo.Response;
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "DoFmsIdentifyRequest", "taskId = {0}", req.InvokeId);
            Fdt.Xml.FdtFFH1CommunicationSchema.FDT respDt = null;
            try
            {

                Fdt.Xml.FdtFFH1CommunicationSchema.FDT reqDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)req.RequestData;
                respDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)resp.ResponseData;

                if (!(reqInfo.Session is IVFDSession))
                {
                    throw new FmsException((short)ErrorConverter.FMS_errClass.access, (short)ErrorConverter.FMS_errCode.other, "The 'FmsIdentifyRequest' is allowed only in FMS session context!");
                }
                IVFDSession pdses = (IVFDSession)reqInfo.Session;
                respDt.FmsIdentifyResponse = new Fdt.Xml.FdtFFFmsSchema.FmsIdentifyResponse();
                respDt.FmsIdentifyResponse.communicationReference = reqInfo.Session.SessionId;
                respDt.FmsIdentifyResponse.vendor = pdses.VFDevice.vendor;
                respDt.FmsIdentifyResponse.modelName = pdses.VFDevice.model;
                respDt.FmsIdentifyResponse.revision = pdses.VFDevice.revision;

            }
            catch (Exception ex)
            {
                ((H1Response)reqInfo.Response).ResetResponseData();
                // The error response uses the session's id as reference, unlike
                // DoFmsInitiateRequest, which uses the request's reference.
                respDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)reqInfo.Response.ResponseData;
                respDt.FmsServiceError = new Fdt.Xml.FdtFFFmsSchema.FmsServiceError();
                respDt.FmsServiceError.communicationReference = reqInfo.Session.SessionId;
                respDt.FmsServiceError.CommonErrorType = new Fdt.Xml.FdtFFFmsSchema.CommonErrorType();
                respDt.FmsServiceError.CommonErrorType.ErrorInfo = new Fdt.Xml.FdtFFFmsSchema.ErrorInfo();
                respDt.FmsServiceError.CommonErrorType.ErrorInfo.errorClass = (Int16)ErrorConverter.FMS_errClass.access;
                respDt.FmsServiceError.CommonErrorType.ErrorInfo.errorCode = (Int16)ErrorConverter.FMS_errCode.other;
                respDt.FmsServiceError.CommonErrorType.ErrorInfo.additionalDescription = ex.Message;
            }
            finally
            {
                TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "DoFmsIdentifyRequest");
            }
        }
        #endregion
        
        #region DoFmsGetOdRequest
        /// <summary>
        /// Reads one object description from the board over an FMS session. The access
        /// specification is checked in fixed order: Index, VariableName, VariableListName,
        /// DomainName, EventName, PiName, StartIndex. The first one present decides; an index is
        /// turned into an object name, the three names are used as given, and the other three kinds
        /// throw NotSupportedException. Any failure becomes an FmsServiceError with class resource
        /// and code other.
        /// </summary>
        public void DoFmsGetOdRequest(CommonServices.Communication.ITransactionContext reqInfo)
        {
            FDTUserInformation.userLevelEnum superiorUserLevel = TypeManager.UserInfo.FDTUserInformation.userLevel;
            if ((SecurityUtil.GetAccess(TypeManager.PersistentBag.Security, "FmsGetOdRequest", superiorUserLevel) != ActionAvailabilityEnum.Enable))
                throw new Exception(String.Format("Access Denied for {0}", superiorUserLevel.ToString()));
            IRequest req = reqInfo.Request;
            IResponse resp = reqInfo.Response;
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "DoFmsGetOdRequest", "taskId = {0}", req.InvokeId);
            Fdt.Xml.FdtFFH1CommunicationSchema.FDT reqDt = null;
            Fdt.Xml.FdtFFH1CommunicationSchema.FDT respDt = null;
            try
            {

                reqDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)req.RequestData;
                respDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)resp.ResponseData;

                string strObjectName = String.Empty;

                // If none of the seven fields is set, the board is asked for an empty object name.
                if (reqDt.FmsGetOdRequest.AccessSpecificationOd.Index != null)
                {
                    strObjectName = NIBoardManager.makeIndex(reqDt.FmsGetOdRequest.AccessSpecificationOd.Index.index);
                }
                else
                {
                    if (reqDt.FmsGetOdRequest.AccessSpecificationOd.VariableName != null)
                    {
                        throw new NotSupportedException("VariableName not supporte in FmsGetOdRequestion of NICommDTM!");
                    }
                    else
                    {
                        if (reqDt.FmsGetOdRequest.AccessSpecificationOd.VariableListName != null)
                        {
                            throw new NotSupportedException("VariableListName not supporte in FmsGetOdRequestion of NICommDTM!");
                        }
                        else
                        {
                            if (reqDt.FmsGetOdRequest.AccessSpecificationOd.DomainName != null)
                            {
                                strObjectName = reqDt.FmsGetOdRequest.AccessSpecificationOd.DomainName.name;
                            }
                            else
                            {
                                if (reqDt.FmsGetOdRequest.AccessSpecificationOd.EventName != null)
                                {
                                    strObjectName = reqDt.FmsGetOdRequest.AccessSpecificationOd.EventName.name;
                                }
                                else
                                {
                                    if (reqDt.FmsGetOdRequest.AccessSpecificationOd.PiName != null)
                                    {
                                        strObjectName = reqDt.FmsGetOdRequest.AccessSpecificationOd.PiName.name;
                                    }
                                    else
                                    {
                                        if (reqDt.FmsGetOdRequest.AccessSpecificationOd.StartIndex != null)
                                        {
                                            throw new NotSupportedException("StartIndex not supported in FmsGetOdRequestion of NICommDTM!");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The session check comes after the access specification, so an unsupported
                // specification is reported even on a non-FMS session.
                if (!(reqInfo.Session is IVFDSession))
                {
                    throw new Exception(string.Format(TypeManager.GetResourceString("ReqNotInFMS"), "FmsGetOdRequest", reqInfo.Session.SessionId));
                }
                IVFDSession vfdses = (IVFDSession)reqInfo.Session;
                byte[] out_buffer;
                // allAttributes from the request is passed through to the board unchanged.
                int nifError = this.NIBoardManager.nifGetObjectDescription(vfdses.VFDDesc, strObjectName, out out_buffer, reqDt.FmsGetOdRequest.allAttributes);
                if (nifError != 0)
                {
                    Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceInfo, String.Format("nifGetObjectDescription return error {0}!", nifError));
                    throw ErrorConverter.NIErrorToException(nifError, "nifGetObjectDescription");
                }
                respDt.FmsGetOdResponse = new Fdt.Xml.FdtFFFmsSchema.FmsGetOdResponse();
                respDt.FmsGetOdResponse.communicationReference = reqInfo.Session.SessionId;
                respDt.FmsGetOdResponse.CommunicationData = new Fdt.Xml.FDTDataTypesSchema.CommunicationData();
                respDt.FmsGetOdResponse.CommunicationData.byteArray = out_buffer;
                // The response always claims exactly one description and no further ones, whatever
                // the board returned.
                respDt.FmsGetOdResponse.numberOfObjectDescriptions = 1;
                respDt.FmsGetOdResponse.moreFollows = false;
            }
            catch (Exception ex)
            {
                ((H1Response)reqInfo.Response).ResetResponseData();
                respDt = (Fdt.Xml.FdtFFH1CommunicationSchema.FDT)reqInfo.Response.ResponseData;

                respDt.FmsServiceError = new Fdt.Xml.FdtFFFmsSchema.FmsServiceError();
                respDt.FmsServiceError.communicationReference = reqInfo.Session.SessionId;
                respDt.FmsServiceError.CommonErrorType = new Fdt.Xml.FdtFFFmsSchema.CommonErrorType();
                respDt.FmsServiceError.CommonErrorType.ErrorInfo = new Fdt.Xml.FdtFFFmsSchema.ErrorInfo();
                respDt.FmsServiceError.CommonErrorType.ErrorInfo.errorClass = (Int16)ErrorConverter.FMS_errClass.resource;
                respDt.FmsServiceError.CommonErrorType.ErrorInfo.errorCode = (Int16)ErrorConverter.FMS_errCode.other;
                respDt.FmsServiceError.CommonErrorType.ErrorInfo.additionalDescription = ex.Message;
            }
            finally
            {
                TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "DoFmsGetOdRequest");
            }
        }

        #endregion
        #endregion

        #region Processing of events from the Server server.
        /// <summary>
        /// Runs for every session the server adds; only IPDSession sessions are handled. The
        /// session is wrapped in a PDSession on its device and its task events are hooked to the
        /// device and to the first linked DTM whose handle is the session's recipient. Every
        /// statistic entry whose PDList contains the device also receives the session.
        /// </summary>
        private void SessionManager_SessionAdded(ISession session)
        {
            if (session is IPDSession)
            {
                PhysicalDevice pDev = ((IPDSession)session).PDevice;
                if (pDev != null)
                {
                    // The wrapper is added to the device's PDSessions, which
                    // ActualDevices_ListChanged and AbortPDCommunication iterate to suspend,
                    // resume or close the device's sessions.
                    PDSession pdSes = new PDSession((IPDSession)session);
                    pdSes.BeginEdit();
                    pdSes.EndEdit();
                    ((IList)pDev.PDSessions).Add(pdSes);
                    session.TaskStarting += new TaskEventHandler(pDev.OnTaskStarting);
                    session.TaskFinished += new TaskEventHandler(pDev.OnTaskFinished);
                }
                // Only the first DTM whose Handle equals the session's recipient gets the task
                // events; the loop breaks after hooking it.
                foreach (ConfiguredDTM dtm in LinkedObjects)
                {
                    if (dtm.Handle == session.Recipient)
                    {
                        session.TaskStarting += new TaskEventHandler(dtm.OnTaskStarting);
                        session.TaskFinished += new TaskEventHandler(dtm.OnTaskFinished);
                        break;
                    }
                }
                foreach (PDRequestStatistic item in RequestStatistics)
                {
                    if (item.PDList.Contains(pDev.DeviceID))
                    {
                        item.SessionManager_SessionAdded(session);
                    }
                }
            }
        }

        /// <summary>
        /// Counterpart of SessionManager_SessionAdded for IPDSession sessions: unhooks the device's
        /// task handlers, removes the wrapper found by session id, and forwards the removal to the
        /// matching statistic entries.
        /// </summary>
        private void SessionManager_SessionRemoved(ISession session)
        {
            if (session is IPDSession)
            {
                PhysicalDevice pDev = ((IPDSession)session).PDevice;
                if (pDev != null)
                {
                    session.TaskStarting -= new TaskEventHandler(pDev.OnTaskStarting);
                    session.TaskFinished -= new TaskEventHandler(pDev.OnTaskFinished);
                    // A session without a wrapper, for example one added while no device was set,
                    // is skipped quietly.
                    PDSession pdSes = pDev.PDSessions.GetBySessionID(session.SessionId);
                    if (pdSes != null)
                    {
                        ((IList)pDev.PDSessions).Remove(pdSes);
                    }
                }
                foreach (ConfiguredDTM dtm in LinkedObjects)
                {
                    if (dtm.Handle == session.Recipient)
                    {
                        PDSession pdSes = null;
                        if (pdSes != null)
                        {
                            session.TaskStarting -= new TaskEventHandler(dtm.OnTaskStarting);
                            session.TaskFinished -= new TaskEventHandler(dtm.OnTaskFinished);
                        }
                        break;
                    }
                }
                foreach (PDRequestStatistic item in RequestStatistics)
                {
                    if (item.PDList.Contains(pDev.DeviceID))
                    {
                        item.SessionManager_SessionRemoved(session);
                    }
                }
            }
        }

        /// <summary>
        /// Only ItemChanged events from a PhysicalDeviceContainer act; reset, add, delete and move
        /// are ignored. When a changed device's connected flag differs from its previous entity, a
        /// connected, scanned and error-free device gets its FMS sessions reopened and resumed. In
        /// any other state the sessions are suspended and a recovery timer is armed, unless one is
        /// already registered.
        /// </summary>
        private void ActualDevices_ListChanged(Object sender, ListChangedEventArgs e)
        {
            if (sender is PhysicalDeviceContainer)
            {
                switch (e.ListChangedType)
                {
                    case ListChangedType.Reset:
                        {
                            break;
                        }
                    case ListChangedType.ItemAdded:
                        {
                            break;
                        }
                    case ListChangedType.ItemDeleted:
                        {
                            break;
                        }
                    case ListChangedType.ItemMoved:
                        {
                            break;
                        }
                    case ListChangedType.ItemChanged:
                        {
                            // An ItemChanged event from this container must be a
                            // ComponentListChangedEventArgs, since it is cast without a check.
                            ComponentListChangedEventArgs ce = (ComponentListChangedEventArgs)e;
                            PhysicalDevice pDev = null;
                            if (ce.newValue is PhysicalDevice)
                            {
                                pDev = (PhysicalDevice)ce.newValue;
                                PhysicalDevice.Entity oldEntity = (PhysicalDevice.Entity)ce.oldEntity;
                                // The device's writer lock is held for the whole recovery or
                                // suspension; AcquireWriterLock waits up to 360000 ms (six
                                // minutes).
                                pDev.SynchRoot.AcquireWriterLock(360000);
                                try
                                {
                                    // XOR is true only when the flag changed: old true and new
                                    // false, or old false and new true. Other property changes, or
                                    // a missing old entity, leave the sessions alone.
                                    if (oldEntity != null && (pDev.entity.bConnected ^ oldEntity.bConnected))
                                    {
                                        if (pDev.Connected && pDev.Scaned && pDev.ScanError == null)
                                        {
                                            ArrayList arList;
                                            // The sessions are copied first because recovery
                                            // failure can close them, and session removal takes
                                            // the wrapper out of PDSessions while it is being
                                            // walked.
                                            arList = new ArrayList(pDev.PDSessions);
                                            foreach (PDSession pdses in arList)
                                            {
                                                try
                                                {
                                                    ISession ses = (ISession)pdses.OriginalSession;
                                                    // Every session in PDSessions is cast to
                                                    // NIFmsSession, so each gets fresh board descriptors
                                                    // before it is resumed.
                                                    RecoverFMSSession((NIFmsSession)ses);
                                                    ses.Resume();
                                                }
                                                catch (Exception ex)
                                                {
                                                    Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex);
                                                    // A failed recovery hands the whole device to
                                                    // AbortPDCommunication; the loop then goes on with
                                                    // the remaining copied sessions.
                                                    AbortPDCommunication(pDev);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The same key is registered by the SM handlers while
                                            // they run, so a disconnect seen then is left to their
                                            // own timer.
                                            if (!pDev.ContainsTimer(strRecoverTimer))
                                            {
                                                ArrayList arList;
                                                arList = new ArrayList(pDev.PDSessions);
                                                foreach (PDSession pdses in arList)
                                                {
                                                    ISession ses = (ISession)pdses.OriginalSession;
                                                    ses.Suspend();
                                                }
                                                Timer tim = new Timer(new TimerCallback(AbortPDCommunication), pDev, Timeout.Infinite, Timeout.Infinite);
                                                // PDRecoveryTimeOut is in seconds: 30 gives a 30000
                                                // ms wait before AbortPDCommunication runs, unless a
                                                // reconnect arrives first.
                                                pDev.AddTimer(strRecoverTimer, tim, ((NIChannelPersistentBag)PersistentBag).PDRecoveryTimeOut * 1000, false);
                                            }
                                        }
                                    }
                                }
                                finally
                                {
                                    pDev.SynchRoot.ReleaseWriterLock();
                                }
                            }
                            break;
                        }
                }
            }
        }

        #endregion

        #region Management of disconect and abort.
        /// <summary>
        /// Reopens the board descriptors of an FMS session after its device reconnects: the
        /// physical device by its ID, then the VFD by its tag. Both new descriptors are stored in
        /// the session only after both opens succeed, so a failure leaves the session's old values
        /// in place.
        /// </summary>
        private void RecoverFMSSession(NIFmsSession fmsSession)
        {
            PhysicalDevice pdev = fmsSession.PDevice;
            VFDevice vfdev = fmsSession.VFDevice;
            int nifError = 0;
            try
            {
                UInt32 pdDesc;
                nifError = NIBoardManager.nifOpenPhysicalDevice(BoardInterface.CommunicationLinkId, 1, pdev.DeviceID, out pdDesc);
                if (nifError != 0)
                {
                    Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceInfo, String.Format("nifOpenPhysicalDevice return error {0}!", nifError));
                    throw new Exception(String.Format("nifOpenPhysicalDevice return error {0}!", nifError));
                }
                UInt32 vfdDesc;
                nifError = NIBoardManager.nifOpenVfd(pdDesc, vfdev.vfdTag, out vfdDesc);
                if (nifError != 0)
                {
                    Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceInfo, String.Format("nifOpenVfd return error {0}!", nifError));
                    throw new Exception(String.Format("nifOpenVfd return error {0}!", nifError));
                }
                fmsSession.m_pdDesc = pdDesc;
                fmsSession.m_VFDDesc = vfdDesc;
            }
            catch(Exception e)
            {
                // Any failure, including the board error exceptions above, is rethrown with the
                // localized RecoverFMSFailed message and the session id, and the original
                // exception kept as inner exception.
                throw new Exception(String.Format(TypeManager.GetResourceString("RecoverFMSFailed"), ((ISession)fmsSession).SessionId), e);
            }
        }
        /// <summary>
        /// Timer callback and direct helper that ends all sessions of a device that is still not
        /// usable. If the device is connected, scanned and error-free it does nothing; otherwise
        /// each open session is closed and removed from its controller, and its recipient is told
        /// through OnAbort on a thread-pool thread. The recovery timer is removed on every path.
        /// </summary>
        private void AbortPDCommunication(Object data)
        {
            // data must be a PhysicalDevice; timers pass the device they were created for.
            PhysicalDevice pd = (PhysicalDevice)data;
            try
            {
                // A timed-out AcquireWriterLock throws, which lands in the outer catch, is traced,
                // and still reaches the finally that removes the timer.
                pd.SynchRoot.AcquireWriterLock(360000);
                try
                {
                    // The check runs under the lock, so a device that reconnected and rescanned
                    // before the timer fired keeps its sessions.
                    if (pd.Connected && pd.Scaned && pd.ScanError == null)
                    {
                        return;
                    }
                    Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceInfo, String.Format("Abort communication process for device:{0}... started", pd.DeviceID));
                    // The list is copied because removing a session from its controller also
                    // removes its wrapper from PDSessions.
                    ArrayList pdSessions = new ArrayList(pd.PDSessions);
                    foreach (PDSession pdses in pdSessions)
                    {
                        try
                        {
                            ISession ses = (ISession)pdses.OriginalSession;
                            IFdtCommunicationEvents events = null;
                            // Each session is locked with no timeout while its state is checked,
                            // so a session already closed elsewhere is neither closed nor removed
                            // twice.
                            ses.SynchRoot.AcquireWriterLock(Timeout.Infinite);
                            try
                            {
                                events = (IFdtCommunicationEvents)ses.Recipient;
                                if (ses.State != SessionStatesEnum.Closed)
                                {
                                    ses.Close(true);
                                    ISessionController sc = ses.Controller;
                                    // A session without a controller is closed but not removed.
                                    if (sc != null)
                                    {
                                        sc.RemoveSession(ses.SessionId);
                                    }
                                }
                            }
                            finally
                            {
                                ses.SynchRoot.ReleaseWriterLock();
                            }
                            // The recipient is captured under the session lock but notified only
                            // after the lock is released and on a separate thread, so its OnAbort
                            // code does not run while this thread holds the device or session
                            // locks. Already closed sessions are notified too.
                            if (events != null)
                            {
                                OnAbortData abortData = new OnAbortData();
                                abortData.Recipient = events;
                                abortData.SessionId = ses.SessionId;
                                ThreadPool.QueueUserWorkItem(OnAbortDedicatedThread, abortData);
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex);
                        }
                    }
                }
                finally
                {
                    pd.SynchRoot.ReleaseWriterLock();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex);
            }
            finally
            {
                // Removing the timer here runs on every path, including the early return for a
                // healthy device, so the next disconnect can arm a new one.
                pd.RemoveTimer(strRecoverTimer);
            }

        }

        /// <summary>
        /// Runs on a thread-pool thread; every exception, including a failed cast of data, is
        /// caught and traced so it cannot escape the pool thread.
        /// </summary>
        private void OnAbortDedicatedThread(object data)
        {

            try
            {
                OnAbortData ad = (OnAbortData)data;
                Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceInfo, String.Format("Sending OnAbort for FMS session: {0}", ad.SessionId));
                ad.Recipient.OnAbort(ad.SessionId);
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex);
            }
        }

        /// <summary>
        /// Timer key shared by the SM handlers, ActualDevices_ListChanged and AbortPDCommunication,
        /// so at most one recovery timer exists per device at a time.
        /// </summary>
        const string strRecoverTimer = "RecoverTimer";

        #endregion


        #region member definitions
        /// <summary>
        /// Set by the two data constructors; the default constructor leaves it null.
        /// </summary>
        NIChannelPersistentBag m_PersistentBag;
        RequestStatisticContainer m_RequestStatistics;
        /// <summary>
        /// Keyed by the object name built from index and subindex; a stored entry must be a byte
        /// array, since DoFmsReadRequest casts it directly.
        /// </summary>
        CommonServices.NamedCollection m_ReadCash = new CommonServices.NamedCollection();

        #endregion

        /// <summary>
        /// The channel's Name is its display text.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
        /// <summary>
        /// Reads an object through the session's VFD descriptor and records the result on the
        /// device's parameter with the same index and subindex. A missing parameter is created when
        /// the device watches all parameters, or when the read failed and it watches failed ones.
        /// Success stores the bytes and counts a read; failure clears the value, counts a failed
        /// read and stores the error code as scan error. The board error is returned unchanged.
        /// </summary>
        public int nifReadObject_Statistic(IPDSession pdses,IVFDSession vfdses, string name, out byte[] buffer, UInt32 index, UInt32 subindex)
        {
            int nif_error = NIBoardManager.nifReadObject(vfdses.VFDDesc, name, out buffer);
            // The key from GetKey joins index and subindex, so index 5 with subindex 0 and index 5
            // with subindex 2 are tracked as separate parameters.
            PDParameter pd = pdses.PDevice.PDParameters[PDParameter.GetKey(index,subindex)];
            string status = "OK";
            if (nif_error != 0)
                status = "FAILED";
            if (pd == null)
            {
                if (pdses.PDevice.WatchAllParameters || (status == "FAILED" && pdses.PDevice.WatchFailedParameters))
                {
                    String strName = String.Empty;
                    try
                    {
                        // The parameter takes the board's name for the object, or an empty string
                        // if the lookup throws.
                        NIBoardManager.nifGetObjectName(vfdses.VFDDesc, name, out strName);
                    }
                    catch (Exception)
                    {
                        strName = String.Empty;
                    }
                    pd = new PDParameter(strName, index, subindex);
                    ((IList)pdses.PDevice.PDParameters).Add(pd);
                }
            }
            if (pd != null)
            {
                pd.BeginEdit();
                try
                {
                    pd.Status = status;
                    if (status == "OK")
                    {
                        pd.IncrementReadCounter(); 
                        pd.Value = buffer;
                    }
                    else
                    {
                        pd.IncrementReadFailedCounter();
                        pd.Value = null;
                        pd.m_ScanError = new Exception("nifError = " + nif_error.ToString());
                    }
                }
                catch (Exception ex)
                {
                    // An exception from a property update is kept as the parameter's scan error
                    // instead of failing the read, and EndEdit below still runs.
                    pd.m_ScanError = ex;
                }
                pd.EndEdit();
            }
            // Callers decide what a non-zero error means; this method only records it.
            return nif_error;
        }
        /// <summary>
        /// Writes an object through the session's VFD descriptor and records the outcome the same
        /// way nifReadObject_Statistic does, with write counters instead of read counters. Unlike
        /// reads, a failed write leaves the parameter's previous Value as it was.
        /// </summary>
        public int nifWriteObject_Statistic(IPDSession pdses, IVFDSession vfdses, string name, byte[] buffer, UInt32 index, UInt32 subindex)
        {
            // buffer must be non-null, since its Length is read; the length is passed to the board
            // as a Byte.
            int nif_error = NIBoardManager.nifWriteObject(vfdses.VFDDesc, name, buffer, (Byte)buffer.Length);
            PDParameter pd = pdses.PDevice.PDParameters[PDParameter.GetKey(index,subindex)];
            string status = "OK";
            if (nif_error != 0)
                status = "FAILED";
            if (pd == null)
            {
                if (pdses.PDevice.WatchAllParameters || (status == "FAILED" && pdses.PDevice.WatchFailedParameters))
                {
                    String strName = String.Empty;
                    try
                    {
                        NIBoardManager.nifGetObjectName(vfdses.VFDDesc, name, out strName);
                    }
                    catch (Exception) { }
                    // A name lookup that throws or returns null leaves an empty name for the new
                    // parameter.
                    if (strName == null)
                        strName = String.Empty;
                    pd = new PDParameter(strName, index, subindex);
                    ((IList)pdses.PDevice.PDParameters).Add(pd);
                }
            }
            if (pd != null)
            {
                pd.BeginEdit();
                try
                {
                    pd.Status = status;
                    if (status == "OK")
                    {
                        pd.IncrementWriteCounter();
                        pd.Value = buffer;
                    }
                    else
                    {
                        pd.IncrementWriteFailedCounter();
                        // Only the status, the failed-write count and the scan error change on
                        // failure; the stored value stays the last one read or written
                        // successfully.
                        pd.m_ScanError = new Exception("nifErrorWrite = " + nif_error.ToString());
                    }
                }
                catch (Exception ex)
                {
                    pd.m_ScanError = ex;
                }
                pd.EndEdit();
            }
            return nif_error;
        }

    }
}
