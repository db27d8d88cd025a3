/*
 * Handles UI requests for a device type manager working offline, and talks to a communication
 * server on the UI's behalf. ProcessRequest picks a handler by the request's runtime type.
 * Requests it does not match, and handlers that return nothing, fall through to the base class.
 * Communication settings live in the shared OfflineDataset: the constructor restores them from the
 * persisted "CommunicationConfig" parameter, a set request updates both the dataset and that
 * parameter, and most handlers build a server client from the stored URI and comm model. Live-scan
 * polling keeps one server connection open between a start and a stop request, tracked by a flag
 * on this instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

using Fdt;
using Fdt.Dtm;
using Fdt.Dtm.CommonComponent.Contract;
using Fdt.Dtm.Device;
using Fdt.Dtm.Functions;
using Fdt.Frame;

using SydaRio.DtmManager.DtmUiMessages;
using SydaRio.DtmManager.FdtIntegration;
using SydaRio.DtmManager.ParameterExposure;
using Solreria.LordaRia.Dtm.Communication;
using Solreria.LordaRia.Dtm.Communication.DeviceIO;
using Solreria.LordaRia.Dtm.Shared;
using Solreria.LordaRia.Dtm.Shared.DialogResults;
using Solreria.LordaRia.Dtm.Shared.DtmUiMessages;
using Solreria.LordaRia.Dtm.Shared.Models;
using SydaRio.DtmManager.Parameter;

using Tutorial.Communication.Dtm.Shared.DtmUiMessages;
using _Communication = global::Communication;
using System.Windows.Forms;
using Newtonsoft;
using Newtonsoft.Json;
using _CommunicationDriver = LordaRia.CommunicationDriver;
using _Types = SydaRio.DtmManager.Parameter.Types;
using _Groups = SydaRio.DtmManager.Parameter.Groups;
using _Structured = SydaRio.DtmManager.Parameter.Structured;
namespace Solreria.LordaRia.Dtm.ParameterExposure
{
    public class OfflineUiMessageHandler : OfflineUiMessageHandlerBase
    {
        /// <summary>
        /// True between a successful Connect in a start-polling request and the next stop-polling
        /// request, so that repeated polls reuse one connection instead of reconnecting each time.
        /// </summary>
        private bool _LS_bIsConnected;
        /// <summary>
        /// Replaced on every start-polling request, so it always reflects the manufacturer and
        /// device type of the device being polled last.
        /// </summary>
        private DeviceStatusDefinitionService _DeviceStatusDefinitionService;
        public int count;

        /// <summary>
        /// Starts offline, then restores any saved communication settings before the first request
        /// arrives, so handlers can read the server URI and comm model from the dataset.
        /// </summary>
        public OfflineUiMessageHandler(DeviceModelBase deviceModel)
            : base(deviceModel)
        {
            // Initialize the communication medium as offline mode
            _LS_bIsConnected = false;

            GetSavedData();

        }

        /// <summary>
        /// Fills the OfflineDataset from persisted settings, but only when the dataset holds no
        /// network settings yet; existing settings are never overwritten here. Every exception is
        /// caught and dropped, so if loading fails the dataset keeps no settings.
        /// </summary>
        private void GetSavedData()
        {
            IDtmProxy proxy = null;
            try
            {
                // The proxy is taken first so that the finally block can release it; it is
                // released only if this call actually returned one.
                proxy = DeviceModel.DtmProxies.GetProxy(DeviceModel.DtmSystemTag);

                //Data Group1
                NetworkSettingsInfo info = ((OfflineDataset)DeviceModel.OfflineDataset).GetNetworkSettings();
                if (info == null)
                {
                    // The group must be loaded before the parameter can be read;
                    // "CommunicationConfig" holds the JSON that
                    // HandleSetNetworkSettingsInfoRequest writes.
                    DeviceModel.LoadAllParametersInGroup(Constants.Group1Id);
                    _Types.StringOfflineParameter param = DeviceModel.GetOfflineParameterGroup(Constants.Group1Id).ParameterAccess.GetParameter("CommunicationConfig") as _Types.StringOfflineParameter;

                    info = JsonConvert.DeserializeObject<NetworkSettingsInfo>(param.Value);
                    // JSON that deserializes to nothing yields defaults: the local host on port
                    // "5000", with Master set to 1.
                    if(info==null)
                    {
                        info = new NetworkSettingsInfo();
                        info.HttpAddress = "127.0.0.1";
                        info.HttpPort = "5000";
                        info.Master = 1;

                    }

                    // Maps settings to the comm model. ConnectionMode 1 or 2 sets IsMux to 1, and
                    // any other mode sets it to 0. Master 1 gives IsMaster 0 and any other value
                    // gives 1, so the defaults above make this a master. Mode 0 forces BaudRate to
                    // 1200; every other mode uses the stored Baudrate.
                    _Communication.Models.GarvaVelCommModel model = new _Communication.Models.GarvaVelCommModel()
                    {
                        ComPort = info.SerialInterface,
                        StartAddress = info.StartAddress,
                        EndAddress = info.EndAddress,
                        ShortAddress = info.StartAddress,
                        CommunicationType = info.ConnectionMode,
                        IsMux = (info.ConnectionMode == 1 || info.ConnectionMode == 2) ? 1 : 0,//0 UART, 1 Mux,2 BLE
                        IsMaster = info.Master == 1 ? 0 : 1,//0 master;1 Secondary
                        BaudRate = info.ConnectionMode == 0 ? 1200 : info.Baudrate,
                        Retries = info.Retries,
                        EnableGarvaVelCommLog = info.EnableGarvaVelCommLog,
                    };
                    ((OfflineDataset)DeviceModel.OfflineDataset).SetGarvaVelCommModel(model);
                    ((OfflineDataset)DeviceModel.OfflineDataset).SetServerUri(info.HttpAddress, info.HttpPort);
                    ((OfflineDataset)DeviceModel.OfflineDataset).SetNetworkSettings(info);
                }

            }
            catch (Exception ex)
            {

            }
            finally
            {
                if (proxy != null)
                {
                    DeviceModel.DtmProxies.ReleaseProxy(DeviceModel.DtmSystemTag);
                }

            }
        }

        #region HandleRequest

        /// <summary>
        /// Returns the desired response result in a derived class by casting the 
        /// communication object to the required type.
        /// </summary>
        protected override DtmResponseMessage ProcessRequest(DtmRequestMessage request, ProgressCallback<FdtList<DtmResponseMessage>> progressCallback)
        {
            // Only branches that return end here. The set-settings, release-port, stop-polling and
            // close-logs handlers run their side effects and then fall through to the base class
            // at the end.
            if (request is GetPortListRequest)
            {
                return HandlGetPortListRequest((GetPortListRequest)request);
            }
            else if (request is SetNetworkSettingsInfoRequest)
            {
                this.HandleSetNetworkSettingsInfoRequest((SetNetworkSettingsInfoRequest)request);
            }
            else if (request is ReleaseComPortRequest)
            {
                this.HandleReleaseComPortRequest((ReleaseComPortRequest)request);

            }
            else if (request is GetNetworkSettingsInfoRequest)
            {
                return HandlGetNetworkSettingsInfoRequest((GetNetworkSettingsInfoRequest)request);
            }
            else if (request is GetAdvancedSettingUIRequest)
            {
                return HandleGetAdvancedSettingUI((GetAdvancedSettingUIRequest)request);
            }
            else if (request is TestConnectRequest)
            {
                return HandleTestConnectRequest((TestConnectRequest)request);
            }
            else if (request is TestHeartBeatRequest)
            {
                return HandleTestHeartBeatRequest((TestHeartBeatRequest)request);

            }
            else if (request is InitializeDtmUiRequest)
            {
                // An empty or null CultureName is replaced with "en" before the base class sees
                // it. A request that already has a culture also reaches the base class, through
                // the final return.
                InitializeDtmUiRequest req = (InitializeDtmUiRequest)request;
                if (String.IsNullOrEmpty(req.CultureName))
                {
                    req.CultureName = "en";
                    return base.ProcessRequest(req, progressCallback);
                }
            }
            else if (request is ScanningDevRequest)
            {
                return HandleScanningDevRequest((ScanningDevRequest)request);
            }
            else if (request is LS_StartPollingRequest)
            {
                return HandleLS_StartPollingRequest((LS_StartPollingRequest)request);
            }
            else if (request is LS_StopPollingRequest)
            {
                HandleLS_StopPollingRequest((LS_StopPollingRequest)request);
            }
            else if (request is TraceCommunicationLogRequest)
            {
                return HandleTraceCommunicationLogRequest((TraceCommunicationLogRequest)request);
            }
            else if (request is CloseTSLogsRequest)
            {
                HandleCloseTSLogsRequest((CloseTSLogsRequest)request);
            }
            else if (request is VersionRequest)
            {
                return HandleVersionRequest((VersionRequest)request);
            }
            else if (request is TestDTMOnlineRequest)
            {
                return HandleTestDTMOnlineRequest((TestDTMOnlineRequest)request);
            }

            return base.ProcessRequest(request, progressCallback);
        }
        #endregion

        /// <summary>
        /// Defers entirely to the base class and returns its response unchanged; the extra values
        /// read here do not affect the result.
        /// </summary>
        protected override DtmResponseMessage HandleApplyChangesRequest(ApplyChangesRequest applyChangesRequest)
        {
            DtmResponseMessage response = base.HandleApplyChangesRequest(applyChangesRequest);

            string serverUri = ((OfflineDataset)DeviceModel.OfflineDataset).GetServerUri();
            List<ChildAddressInfo> offLineAddressList = new List<ChildAddressInfo>();
            ChildSubTopology childSubTopology = (ChildSubTopology)DeviceModel.ChildCommunicationChannel.SubTopology;
            return response;
        }

        #region Private methods

        /// <summary>
        /// Asks the server at the stored URI for its port list as JSON and turns it into
        /// ComPortInfo entries. An empty reply, a parse failure or a server error leaves PortInfos
        /// unset; the response is still returned and no error is reported.
        /// </summary>
        private DtmResponseMessage HandlGetPortListRequest(GetPortListRequest request)
        {
            GetPortListResponse gplResponse = new GetPortListResponse();

            try
            {
                String serverUri = ((OfflineDataset)DeviceModel.OfflineDataset).GetServerUri();
                var str = new _CommunicationDriver.MnCommServicesClient(serverUri).GetPortList();
                OfflineDataset offlineDataset = ((OfflineDataset)DeviceModel.OfflineDataset);
                if (!string.IsNullOrEmpty(str))
                {
                    try
                    {
                        var com = JsonConvert.DeserializeObject<List<ComPortInfo>>(str);
                        gplResponse.PortInfos = com.ToArray();

                    }
                    catch (Exception exa)
                    {

                    }

                }


            }
            catch (Exception ex)
            {
                ;
            }
            return gplResponse;
        }

        /// <summary>
        /// Applies new settings in two steps. It first updates the in-memory dataset, which every
        /// later handler uses, and then stores the same settings as JSON in "CommunicationConfig"
        /// and saves the group. The saved JSON is what GetSavedData reads when a new handler is
        /// built.
        /// </summary>
        private void HandleSetNetworkSettingsInfoRequest(SetNetworkSettingsInfoRequest request)
        {
            // IsMux and IsMaster map as in GetSavedData. BaudRate differs: Baudrate is used only
            // for modes 1 and 2, and every other mode gets 1200. For example, mode 1 with Baudrate
            // 9600 keeps 9600, and mode 0 gets 1200.
            _Communication.Models.GarvaVelCommModel model = new _Communication.Models.GarvaVelCommModel()
            {
                ComPort = request.Info.SerialInterface,
                StartAddress = request.Info.StartAddress,
                EndAddress = request.Info.EndAddress,
                ShortAddress = request.Info.StartAddress,
                CommunicationType = request.Info.ConnectionMode,
                IsMux = (request.Info.ConnectionMode == 1 || request.Info.ConnectionMode == 2) ? 1 : 0,//0 UART, 1 Mux,2 BLE,
                IsMaster = request.Info.Master == 1 ? 0 : 1,//0 master;1 Secondary
                BaudRate = (request.Info.ConnectionMode == 1 || request.Info.ConnectionMode == 2) ? request.Info.Baudrate : 1200,
                Retries = request.Info.Retries,
                EnableGarvaVelCommLog = request.Info.EnableGarvaVelCommLog,
            };
            ((OfflineDataset)DeviceModel.OfflineDataset).SetGarvaVelCommModel(model);
            ((OfflineDataset)DeviceModel.OfflineDataset).SetServerUri(request.Info.HttpAddress, request.Info.HttpPort);
            ((OfflineDataset)DeviceModel.OfflineDataset).SetIsConnected(request.Info.IsConnected);
            ((OfflineDataset)DeviceModel.OfflineDataset).SetNetworkSettings(request.Info);

            _Groups.IParameterGroup offlineGroup = DeviceModel.GetOfflineParameterGroup(Constants.Group1Id);
            _Types.StringOfflineParameter param = offlineGroup.ParameterAccess.GetParameter("CommunicationConfig") as _Types.StringOfflineParameter;
            // If the parameter is missing or not a string parameter, the cast yields null and this
            // call throws; the dataset has already been updated by then.
            param.SetValue(JsonConvert.SerializeObject(request.Info));

            DeviceModel.SaveAllParametersInGroup(offlineGroup, OpenTransaction.Undefined);
        }

        /// <summary>
        /// Returns whatever settings the dataset holds, as set by GetSavedData, a set request or a
        /// connection test. If none were ever stored, Info is null.
        /// </summary>
        public DtmResponseMessage HandlGetNetworkSettingsInfoRequest(GetNetworkSettingsInfoRequest request)
        {
            GetNetworkSettingsInfoResponse response = new GetNetworkSettingsInfoResponse();

            NetworkSettingsInfo model = ((OfflineDataset)DeviceModel.OfflineDataset).GetNetworkSettings();

            response.Info = model;

            return response;
        }

        /// <summary>
        /// Opens the network-setting function's UI as a modal dialog and blocks in
        /// EndOpenDtmUiModal until it closes. The response is then built from the dialog's result.
        /// </summary>
        private GetAdvancedSettingUIResponse HandleGetAdvancedSettingUI(GetAdvancedSettingUIRequest request)
        {
            GetAdvancedSettingUIResponse response = new GetAdvancedSettingUIResponse();
            UiFunction parameterUiFunction = this.DeviceModel.GetExecutableFunction((int)FunctionId.HartNetworkSetting) as UiFunction;
            IFrameApplication frameApplication = this.DeviceModel.DtmComponent.FrameApplication;
            IAsyncResult parameterUiAsyncResult = frameApplication.FrameUi.BeginOpenDtmUiModal(parameterUiFunction, null, null);
            SetAdvancedSettingsResult result = new SetAdvancedSettingsResult(frameApplication.FrameUi.EndOpenDtmUiModal(parameterUiAsyncResult));

            if (result != null)
            {
                response.ServerUri = "http://" + result.HttpAddress + ":" + result.HttpPort + "/api";
                response.HttpAddress = result.HttpAddress;
                response.HttpPort = result.HttpPort;
                // Connection state comes from the dataset, as recorded by the last connection test
                // or set request, not from the dialog.
                response.IsConnected = ((OfflineDataset)DeviceModel.OfflineDataset).IsConnected();
                response.AddressChangedResult = AddressChangedResult.OK;

            }

            return response;
        }

        /// <summary>
        /// Tests the URI given in the request rather than the stored one. Success means the server
        /// returned a non-empty port list that parses as JSON; the list itself is discarded. The
        /// outcome is written into the stored settings as well as the response.
        /// </summary>
        private TestConnectResponse HandleTestConnectRequest(TestConnectRequest request)
        {
            var model = ((OfflineDataset)DeviceModel.OfflineDataset).GetNetworkSettings();
            TestConnectResponse response = new TestConnectResponse();
            response.bIsSuccess = false;
            // This call is outside any try block, so a server error here reaches the caller and
            // leaves the stored connection state unchanged.
            var str = new _CommunicationDriver.MnCommServicesClient(request.ServerUri).GetPortList();
            OfflineDataset offlineDataset = ((OfflineDataset)DeviceModel.OfflineDataset);
            if (!string.IsNullOrEmpty(str))
            {
                try
                {
                    var com = JsonConvert.DeserializeObject<List<ComPortInfo>>(str);
                    response.bIsSuccess = true;
                    model.IsConnected = true;

                }
                catch (Exception exa)
                {
                    model.IsConnected = false;
                }
            }
            else
            {
                model.IsConnected = false;
            }

            ((OfflineDataset)DeviceModel.OfflineDataset).SetIsConnected(model.IsConnected);
            ((OfflineDataset)DeviceModel.OfflineDataset).SetNetworkSettings(model);

            return response;
        }

        /// <summary>
        /// Asks the server to release one COM port by sending a comm model with only ComPort filled
        /// in. ProcessRequest ignores the returned response.
        /// </summary>
        private ReleaseComPortResponse HandleReleaseComPortRequest(ReleaseComPortRequest request)
        {
            ReleaseComPortResponse response = new ReleaseComPortResponse();
            var client = new _CommunicationDriver.MnCommServicesClient(((OfflineDataset)DeviceModel.OfflineDataset).GetServerUri());
            var model = new _Communication.Models.GarvaVelCommModel();
            model.ComPort = request.ComPort;
            client.ReleaseComPort(model);
            return response;
        }

        /// <summary>
        /// Checks the server at the stored URI. iStatus 1 means the port list came back and parsed
        /// as JSON. iStatus 2 means the reply was empty or unparsable, or the call threw; only the
        /// last case is logged.
        /// </summary>
        private TestHeartBeatResponse HandleTestHeartBeatRequest(TestHeartBeatRequest request)
        {
            var com = ((OfflineDataset)DeviceModel.OfflineDataset);
            TestHeartBeatResponse response = new TestHeartBeatResponse();
            try
            {
                var str = new _CommunicationDriver.MnCommServicesClient(com.GetServerUri()).GetPortList();
                if (!string.IsNullOrEmpty(str))
                {
                    try
                    {
                        var list = JsonConvert.DeserializeObject<List<ComPortInfo>>(str);
                        response.iStatus = 1;

                    }
                    catch (Exception exa)
                    {

                        response.iStatus = 2;
                    }

                }
                else
                {
                    response.iStatus = 2;
                }
            }
            catch (Exception ex)
            {
                TSLogHelper.WriteLog("Server lost connection", (DeviceModel.OfflineDataset as OfflineDataset).GetDeviceModel());

                response.iStatus = 2;
            }
            return response;
        }

        /// <summary>
        /// Reports the dataset's IsOnline flag as it stands; nothing is contacted.
        /// </summary>
        private TestDTMOnlineResponse HandleTestDTMOnlineRequest(TestDTMOnlineRequest request)
        {
            return new TestDTMOnlineResponse { IsOnline = ((OfflineDataset)DeviceModel.OfflineDataset).IsOnline };
        }

        /// <summary>
        /// Runs a device scan with the stored comm model and copies each device found into a
        /// LiveScanningInfo in the same order. If the server returns no message or an empty list,
        /// DevInfos stays unset.
        /// </summary>
        private ScanningDevResponse HandleScanningDevRequest(ScanningDevRequest request)
        {
            ScanningDevResponse response = new ScanningDevResponse();

            var client = new _CommunicationDriver.MnCommServicesClient(((OfflineDataset)DeviceModel.OfflineDataset).GetServerUri());
            _Communication.Models.GarvaVelCommModel model = ((OfflineDataset)DeviceModel.OfflineDataset).GetGarvaVelCommModel();

            var message = client.Scan(model);
            if (message != null)
            {
                List<_Communication.Models.DeviceInfo> list = message.Body.DeviceList;
                if (list != null && list.Count > 0)
                {
                    response.DevInfos = new LiveScanningInfo[list.Count];
                    for (int i = 0; i < list.Count; i++)
                    {
                        response.DevInfos[i] = new LiveScanningInfo();
                        response.DevInfos[i].DeviceID = list[i].DeviceID;
                        response.DevInfos[i].Tag = list[i].Tag;
                        response.DevInfos[i].Address = list[i].PollingAddress.ToString();
                        response.DevInfos[i].Location = "0.0.0.0";
                        // Display fields show the decimal value followed by Common.ToHex's form of
                        // it in parentheses, for example ManufacturerID 26 becomes "26(" plus
                        // ToHex(26) plus ")". The raw numbers are kept alongside.
                        response.DevInfos[i].ManufacturerID_Display = list[i].ManufacturerID.ToString() + "(" + Common.ToHex(list[i].ManufacturerID) + ")";
                        response.DevInfos[i].DeviceType_Display = list[i].DeviceType.ToString() + "(" + Common.ToHex(list[i].DeviceType) + ")";
                        response.DevInfos[i].ManufacturerID = list[i].ManufacturerID;
                        response.DevInfos[i].DeviceType = list[i].DeviceType;
                        response.DevInfos[i].LongAddress = list[i].LongAddress;
                    }
                }

            }
            return response;
        }

        /// <summary>
        /// Reads one set of process values from the device with the given long address. It loads
        /// that device type's status definition, connects once if not already connected, sends
        /// command 3, and decodes the reply. An exception anywhere, no connection or no process
        /// definition gives "N/A" for all five fields. A command that the status check rejects
        /// leaves them unset.
        /// </summary>
        private LS_StartPollingResponse HandleLS_StartPollingRequest(LS_StartPollingRequest request)
        {
            _DeviceStatusDefinitionService = new DeviceStatusDefinitionService();
            _DeviceStatusDefinitionService.Initialize(request.LS_Info.ManufacturerID.ToString(), request.LS_Info.DeviceType.ToString());
            DeviceStatusDefinition deviceStatusDefinition = this._DeviceStatusDefinitionService.GetDeviceStatusDefinition();

            LS_StartPollingResponse response = new LS_StartPollingResponse();
            response.PollingInfo = new LS_PollingInfo();


            var client = new _CommunicationDriver.MnCommServicesClient(((OfflineDataset)DeviceModel.OfflineDataset).GetServerUri());
            _Communication.Models.GarvaVelCommModel model = ((OfflineDataset)DeviceModel.OfflineDataset).GetGarvaVelCommModel();
            try
            {
                // Connect is attempted only while the flag is false. The status must equal
                // "Success" exactly, compared case-sensitively; any other status leaves the flag
                // false and the values become "N/A".
                if (!_LS_bIsConnected)
                {
                    model.IsOpenClosePort = false;
                    var res = client.Connect(model);
                    if (string.Equals("Success", res.Result.Status))
                    {
                        _LS_bIsConnected = true;
                    }

                }
                if (_LS_bIsConnected && deviceStatusDefinition != null && deviceStatusDefinition.ProcessDefinition != null)
                {
                    List<string> list = new List<string>();

                    // The stored comm model is changed in place with the command number and target
                    // address before the transaction.
                    model.CmdNum = 3;
                    model.LongAddress = request.LS_Info.LongAddress;

                    var res = client.Transaction(model);
                    if (IsSucceedCMD(res.Body))
                    {
                        string str = res.Body.ResPackage;
                        if (!string.IsNullOrEmpty(str))
                        {
                            list.Clear();
                            // The reply is a hyphen-separated hex string, so "0A-FF" becomes the
                            // bytes 0x0A and 0xFF. A part that is not valid hex throws, and the
                            // catch below turns that into "N/A" values.
                            string[] arr = str.Split('-');
                            byte[] data = new byte[arr.Length];
                            for (int i = 0; i < arr.Length; i++)
                            {
                                data[i] = Convert.ToByte(arr[i], 16);
                            }
                            IList<ProcessVariable> pvs = ProcessVariablesReadAction.ExtractProcessVariables(data, deviceStatusDefinition.ProcessDefinition); 
                            // Takes the first five extracted variables in order as Signal, PV, SV,
                            // TV and QV, each shown as its value, a space and its unit. Fewer than
                            // five variables throws, and all five fields become "N/A".
                            response.PollingInfo.Signal = pvs[0].DisplayValue + " " + pvs[0].DisplayUnit;
                            response.PollingInfo.PV = pvs[1].DisplayValue + " " + pvs[1].DisplayUnit;
                            response.PollingInfo.SV = pvs[2].DisplayValue + " " + pvs[2].DisplayUnit;
                            response.PollingInfo.TV = pvs[3].DisplayValue + " " + pvs[3].DisplayUnit;
                            response.PollingInfo.QV = pvs[4].DisplayValue + " " + pvs[4].DisplayUnit;
                        }
                    }
                }
                else
                {
                    response.PollingInfo.Signal = "N/A";
                    response.PollingInfo.PV = "N/A";
                    response.PollingInfo.SV = "N/A";
                    response.PollingInfo.TV = "N/A";
                    response.PollingInfo.QV = "N/A";
                }

            }
            catch (Exception ex)
            {
                response.PollingInfo.Signal = "N/A";
                response.PollingInfo.PV = "N/A";
                response.PollingInfo.SV = "N/A";
                response.PollingInfo.TV = "N/A";
                response.PollingInfo.QV = "N/A";
            }

            return response;
        }

        /// <summary>
        /// Disconnects from the server and clears the flag so the next start request connects
        /// again. If Disconnect throws, the flag stays true and the error is dropped.
        /// </summary>
        private void HandleLS_StopPollingRequest(LS_StopPollingRequest request)
        {
            var client = new _CommunicationDriver.MnCommServicesClient(((OfflineDataset)DeviceModel.OfflineDataset).GetServerUri());
            _Communication.Models.GarvaVelCommModel model = ((OfflineDataset)DeviceModel.OfflineDataset).GetGarvaVelCommModel();
            try
            {
                model.IsOpenClosePort = false;
                var res = client.Disconnect(model);
                _LS_bIsConnected = false;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds a list of version lines. It starts with the configured server address, then adds
        /// the connection result and this assembly's file version and build ID. On success it
        /// appends the lines the server reports.
        /// </summary>
        private VersionResponse HandleVersionRequest(VersionRequest request)
        {
            
            List<string> vlist = new List<string>();
            DateTime lastWriteTime = File.GetLastWriteTime(this.GetType().Assembly.Location);
            FileVersionInfo systemPluginFileVersion = FileVersionInfo.GetVersionInfo(this.GetType().Assembly.Location);
            #region 20200907
            string YEAR = lastWriteTime.Year.ToString();
            string str_month = lastWriteTime.Month.ToString().PadLeft(2, '0');
            string str_day = lastWriteTime.Day.ToString().PadLeft(2, '0');
            string str_hour = lastWriteTime.Hour.ToString().PadLeft(2, '0');
            string str_minute = lastWriteTime.Minute.ToString().PadLeft(2, '0');
            // BuildID joins the assembly file's last write year with its month, day, hour and
            // minute, each padded to two digits; month 3 becomes "03".
            string BuildID = YEAR + str_month + str_day + str_hour + str_minute;
            #endregion
            VersionResponse response = new VersionResponse();
            string str = ((OfflineDataset)DeviceModel.OfflineDataset).GetServerUri();
            // Reading HttpAddress throws if no network settings are stored, and this happens
            // before the try block.
            string ip = ((OfflineDataset)DeviceModel.OfflineDataset).GetNetworkSettings().HttpAddress;
            vlist.Add("Communication Server:" + ip);
            try
            {
                var client = new _CommunicationDriver.MnCommServicesClient(str);
                var model = ((OfflineDataset)DeviceModel.OfflineDataset).GetGarvaVelCommModel();
                // The server is asked for its version twice: once to test for null and once to
                // take the lines. A failure on either call leads to the catch branch, which
                // reports "Connection Status:Failure!".
                if (client.Version() != null)
                {
                    vlist.Add("Connection:Successful");
                    vlist.Add("LordaRia,Version:" + systemPluginFileVersion.FileVersion + ",BuildID:" + BuildID);
                    vlist.AddRange(client.Version());
                }
                else
                {
                    vlist.Add("Connection:Failure");
                    vlist.Add("LordaRia,Version:" + systemPluginFileVersion.FileVersion + ",BuildID:" + BuildID);
                }
            }
            catch
            {
                vlist.Add("Connection Status:Failure!");
                vlist.Add("LordaRia,Version:" + systemPluginFileVersion.FileVersion + ",BuildID:" + BuildID);
            }
            response.Versions = vlist;
            return response;
        }

        private TraceCommunicationLogResponse HandleTraceCommunicationLogRequest(TraceCommunicationLogRequest request)
        {
            
            // Returns an empty response without doing anything else.
            return new TraceCommunicationLogResponse();
        }

        private void HandleCloseTSLogsRequest(CloseTSLogsRequest request)
        {
            // Sets a flag on TSLogHelper itself, not on this instance, so the change reaches every
            // user of that helper.
            TSLogHelper.IsStop = request.IsStop;
        }

        /// <summary>
        /// Treats a transaction as successful only when CommandStatus is zero and the status value
        /// derived from DeviceStatus is also zero.
        /// </summary>
        private bool IsSucceedCMD(_Communication.Models.GarvaVelCommModel model)
        {
            int status = (Convert.ToByte(model.DeviceStatus) >> 8) & 0xff;
            return (model.CommandStatus == 0 && status == 0);
        }
        #endregion
    }
}
