/*
 * Takes the device online and offline through a communication server. Going online resolves the
 * server URI, starts a heartbeat socket listener and asks the server to connect, using the model's
 * communication settings plus the listener's port. The server returns a session Guid, which is
 * kept in _GUID and sent again with the disconnect request. If the COM port is busy, it can be
 * released on user confirmation before one retry. Going offline first ends any parent channel
 * connection under a lock, waiting briefly for a pending connect or disconnect, then disconnects
 * from the server and stops the listener. The class also builds the channel list from the active
 * device type's physical bus categories.
 */
#region Using-Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Fdt;
using Fdt.Communication;
using Fdt.Dtm;
using Fdt.Dtm.CommonComponent.Contract;
using Fdt.Dtm.CommonComponent.Contract.Configuration;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.Network.Hart;
using Fdt.Exceptions;
using SydaRio.DtmManager.Communication;
using SydaRio.DtmManager.DtmUiMessages;
using SydaRio.DtmManager.FdtIntegration;
using Solreria.LordaRia.Dtm.ParameterExposure;
using Solreria.LordaRia.Dtm.Shared;
using static Solreria.LordaRia.Dtm.Shared.Constants;
using Solreria.LordaRia.Dtm.Shared.DtmUiMessages;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Network;
using SydaRio.DtmManager.ParameterExposure;
using Solreria.LordaRia.Dtm.Shared.HeartBeat;
using LordaRia.CommunicationDriver;
using Newtonsoft.Json;
using Communication.Models;
using System.Net.Sockets;
using System.Windows.Forms;

#endregion

namespace Solreria.LordaRia.Dtm.Communication
{
    internal class CommunicationHandler : CommunicationHandlerBase
    {
        /// <summary>
        /// Milliseconds that StopCommunication waits on _nonDisconnectingState for a pending
        /// connect or disconnect.
        /// </summary>
        private const int WaitForDisconnectingTimeOut = 1000;
        private readonly SydaRio.DtmManager.FdtIntegration.DeviceModelBase _deviceModel;

        /// <summary>
        /// Indicates whether the status of OuterInstance has changed from online to offline.
        /// </summary>
        private bool _disconnecting;

        private bool _disposed;
        private bool _isOnline;
        /// <summary>
        /// Session id taken from the server's Connect response and sent back with Disconnect. The
        /// copy in the dataset's communication model is cleared on disconnect.
        /// </summary>
        public string _GUID;

        /// <summary>
        /// The connect mode from StartCommunication()
        /// </summary>
        private ConnectMode? _connectMode;

        /// <summary>
        /// Heartbeat listener.
        /// </summary>
        private SocketListener _hbs = null;


        /// <summary>
        ///   used for thread synchronisation
        /// </summary>
        private readonly object _internalLock = new object();

        /// <summary>
        ///   used to synchronise access to the disconneting state.
        /// </summary>
        private readonly object _stateLock = new object();

        /// <summary>
        /// Indicates if the DTM is in a non-disconnect state.
        /// </summary>
        private ManualResetEvent _nonDisconnectingState = new ManualResetEvent(false);

        public CommunicationHandler(DeviceModelBase deviceModel): base(deviceModel)
        { 
            _deviceModel = deviceModel;
        }

        protected override void StartCommunication(ConnectMode onlineConnectMode, DeviceTypeCheckMode deviceTypeCheckMode)
        {
            // Kept so the simulation check further down can branch on the requested mode.
            _connectMode = onlineConnectMode;

            OfflineDataset mn = (OfflineDataset)_deviceModel.OfflineDataset;
            string serverUri = mn.GetServerUri();
            var offlineUiMessageHandler = new Solreria.LordaRia.Dtm.ParameterExposure.OfflineUiMessageHandler(_deviceModel);
            offlineUiMessageHandler.HandlGetNetworkSettingsInfoRequest
                (new Shared.DtmUiMessages.GetNetworkSettingsInfoRequest(System.Guid.NewGuid()));

            // Re-read after the network settings request is handled. The localhost default applies
            // only when the value is still null or empty.
            serverUri = mn.GetServerUri();
            if (string.IsNullOrEmpty(serverUri))
            {
                serverUri = "http://localhost:5000/api";
            }

            GarvaVelCommModel requestBody = mn.GetGarvaVelCommModel();

            // Default settings: start address 0 on COM port 5. They are used only for this request
            // and are not stored in the dataset, so the session Guid is then not copied into the
            // dataset either.
            if (requestBody == null)
            {
                requestBody = new GarvaVelCommModel();
                requestBody.StartAddress = 0;
                requestBody.ComPort = 5;
            }

            // Started before the connect request so its port can be sent in HeartBeatPort. Every
            // failure path below stops it again and sets it to null.
            _hbs = new SocketListener();

            _hbs.StartUp();

            requestBody.IsOpenClosePort = true;
            requestBody.HeartBeatPort = _hbs.GetPort().ToString();

            CommonMessage result = new MnCommServicesClient(serverUri).Connect(requestBody);

            // A null response or status "Error" counts as failure. The DTM is marked offline, and
            // the UI is notified and refreshed before the error dialog. The exception then aborts
            // going online.
            if (result == null || result.Result.Status == "Error")
            {
                _hbs.Stop();
                _hbs = null;

                IsOnline = false;
                _deviceModel.DtmComponent.Functions.SendUiFunctionEvent(new DtmGoOnlineEventData());
                _deviceModel.RefreshFunctions();

                Common.UserDialog("Error on connection to COM port because it is busy or invalid");
                throw new Exception();
            }

            // Status "In Use" names the current holder in Message. On Yes, the port is released
            // and Connect is retried with the same body, and the retry's result replaces the
            // first. On No, only the listener is stopped before throwing, with no UI notification.
            if (result.Result.Status == "In Use")
            {
                if (Shared.Common.UserConfirmDialog("Detect the COM port is in use by " + result.Result.Message + "!" + System.Environment.NewLine + "Do you want to force release the port in use by current user and use it?") == DialogResult.Yes)
                {
                    MnCommServicesClient client = new MnCommServicesClient(serverUri);
                    result = client.ReleaseComPort(requestBody);
                    requestBody.IsOpenClosePort = true;
                    result = client.Connect(requestBody);
                    if (result == null || result.Result.Status == "Error")
                    {
                        _hbs.Stop();
                        _hbs = null;

                        IsOnline = false;
                        _deviceModel.DtmComponent.Functions.SendUiFunctionEvent(new DtmGoOnlineEventData());
                        _deviceModel.RefreshFunctions();

                        Common.UserDialog("Error on connection to COM port because it is busy or invalid");
                        throw new Exception();
                    }

                }
                else
                {
                    _hbs.Stop();
                    _hbs = null;

                    throw new Exception();
                }
            }

            // In simulation mode the parent channel connect runs as an asynchronous GoOnline
            // operation, and this method carries on without waiting for it.
            if (_connectMode == ConnectMode.Simulation)
            {
                var operation = new DtmOperation("GoOnline",
                                                         new Action<DtmOperationContext>(it => ConnectToParentChannel()));
                _deviceModel.DtmComponent.DtmOperation.Start(operation, DtmOperationExecutionType.Async);
            }

            // Result.Body is read only after the failure checks above have passed.
            _GUID = result.Body.Guid;
            if (mn.GetGarvaVelCommModel() != null) mn.GetGarvaVelCommModel().Guid = _GUID;

            // The online flag is set in both the handler and the dataset before the UI event, so
            // the refreshed functions see the online state.
            IsOnline = true;
            ((OfflineDataset)_deviceModel.OfflineDataset).IsOnline = IsOnline;
            _deviceModel.DtmComponent.Functions.SendUiFunctionEvent(new DtmGoOnlineEventData());
            _deviceModel.RefreshFunctions();
        }


        private OnlineState GetDtmOnlineState()
        {
            return _deviceModel.DtmComponent.RuntimeInformation.DtmOnlineState;
        }

        /// <summary>
        /// The flag and the event change together under _stateLock. A reader therefore never sees
        /// disconnecting set while the event is still signalled, or the reverse.
        /// </summary>
        private void SetDisconnecting()
        {
            lock (_stateLock)
            {
                _disconnecting = true;
                _nonDisconnectingState.Reset();
            }
        }

        private void ResetDisconnecting()
        {
            lock (_stateLock)
            {
                _disconnecting = false;
                _nonDisconnectingState.Set();
            }
        }

        private bool IsDisconnecting()
        {
            lock (_stateLock)
            {
                return _disconnecting;
            }
        }

        /// <summary>
        /// Runs in two phases. The parent channel disconnect happens under _internalLock. The
        /// server disconnect and listener shutdown then always run, whatever the DTM's online state
        /// was.
        /// </summary>
        protected override void StopCommunication(ProgressCallback progress)
        {
            lock (_internalLock)
            {
                // _nonDisconnectingState starts unsignalled and is set only by ResetDisconnecting.
                // Before the first completed disconnect, this wait therefore always lasts the full
                // timeout. The code continues whether or not the event was signalled.
                if (GetDtmOnlineState() == OnlineState.OnlineRequested || IsDisconnecting())
                {
                    // Wait a maximum of 1000ms until a pending connect or disconnect is finished
                    _nonDisconnectingState.WaitOne(WaitForDisconnectingTimeOut);
                }

                // Only an Online DTM disconnects from its parent channel. Calling EndDisconnect
                // right after BeginDisconnect makes the call block until it is done.
                if (GetDtmOnlineState() == OnlineState.Online)
                {
                    SetDisconnecting();
                    IAsyncResult result = GetParentChannel().BeginDisconnect(null, null, null, null);
                    try
                    {
                        // Errors from ending the disconnect are swallowed, so ResetDisconnecting
                        // still runs and the server disconnect below still happens.
                        GetParentChannel().EndDisconnect(result);
                    }
                    catch(Exception)
                    {

                    }
                    ResetDisconnecting();
                }
            }

            OfflineDataset mn = (OfflineDataset)_deviceModel.OfflineDataset;
            string serverUri = mn.GetServerUri();
            var offlineUiMessageHandler = new Solreria.LordaRia.Dtm.ParameterExposure.OfflineUiMessageHandler(_deviceModel);
            offlineUiMessageHandler.HandlGetNetworkSettingsInfoRequest
                (new Shared.DtmUiMessages.GetNetworkSettingsInfoRequest(System.Guid.NewGuid()));

            serverUri = mn.GetServerUri();
            if (string.IsNullOrEmpty(serverUri))
            {
                serverUri = "http://localhost:5000/api";
            }

            GarvaVelCommModel requestBody = mn.GetGarvaVelCommModel();
            if (requestBody == null)
            {
                requestBody = new GarvaVelCommModel();
                requestBody.StartAddress = 0;
                requestBody.ComPort = 5;
            }

            // The session Guid from StartCommunication tells the server which session to close.
            requestBody.Guid = _GUID;
            requestBody.IsOpenClosePort = true;
            MnCommServicesClient client = new MnCommServicesClient(serverUri);
            client.Disconnect(requestBody);

            if (_hbs != null)
            {
                _hbs.Stop();
                _hbs = null;
            }

            // Clearing the dataset's Guid and online flag undoes the state set by a successful
            // StartCommunication, and the GoOffline event then updates the UI.
            if (mn.GetGarvaVelCommModel() != null) mn.GetGarvaVelCommModel().Guid = "";
            IsOnline = false;
            ((OfflineDataset)_deviceModel.OfflineDataset).IsOnline = IsOnline;
            _deviceModel.DtmComponent.Functions.SendUiFunctionEvent(new DtmGoOfflineEventData());
            _deviceModel.RefreshFunctions();
        }

        /// <summary>
        /// Returns new configuration objects on every call. Each has its id and name set to
        /// "&lt;protocol&gt; Channel_&lt;n&gt;" and the bus category object as its only supported
        /// protocol.
        /// </summary>
        public override IEnumerable<CommunicationChannelConfiguration> GetChannelConfigurations()
        {
            var result = new List<CommunicationChannelConfiguration>();
            ITypeConfiguration activeDeviceType = DeviceModel.DtmComponent.RuntimeInformation.GetDeviceType(DeviceModel.DtmComponent.RuntimeInformation.ActiveDeviceType);

            var maxChannelCount = 0;
            var channelCount = 0;

            foreach (BusCategory category in activeDeviceType.BusCategories.Where(category => category.CommunicationType == BusCategory.CategoryType.Physical))
            {
                // maxChannelCount is 0 and channelCount carries over between categories. The first
                // physical category therefore produces channel 0 and later categories produce
                // none, so the list holds at most one entry.
                for (; channelCount <= maxChannelCount; channelCount++)
                {
                    string channelName = string.Format(CultureInfo.InvariantCulture, "{0} Channel_{1}", category.ProtocolName, channelCount);
                    result.Add(
                        new CommunicationChannelConfiguration(
                            channelName,
                            channelName,
                            new[] { category }));
                }
            }

            return result;
        }

    }
}
