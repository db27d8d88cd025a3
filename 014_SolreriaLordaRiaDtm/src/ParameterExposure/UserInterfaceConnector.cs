using Fdt.Dtm.CommonComponent.Contract.UiComponents;
using Solreria.LordaRia.Dtm.Shared.DtmUiMessages;
using SydaRio.DtmManager.FdtIntegration;
using SydaRio.DtmManager.ParameterExposure;
using System;
using System.Collections.Generic;
using System.Globalization;
using Fdt;

namespace Solreria.LordaRia.Dtm.ParameterExposure
{
    /// <summary>
    /// User interface connector base implementation.
    /// </summary>
    internal class UserInterfaceConnector : UserInterfaceConnectorBase
    {
        /// <summary>
        /// New instance of the user interface connector implementation.
        /// </summary>
        /// <param name="deviceModel">Device model</param>
        public UserInterfaceConnector(DeviceModelBase deviceModel)
            : base(deviceModel)
        {
        }
        /// <summary>
        /// In this function all UI messages the application is able to handle must be returned in proper order.
        /// <note type="implementnotes">Function must be overridden.</note>
        /// </summary>
        /// <returns>List of all known DTM messages</returns>
        protected override List<Type> GetKnownMessageTypes()
        {
            // The base list comes first and the types below are appended to it, so the base
            // message types keep their positions ahead of these.
            List<Type> messageTypes = base.GetKnownMessageTypes();
            // Device
            messageTypes.Add(typeof(GetPortListRequest));
            // Requests and responses are registered as pairs; a message type left out of this list
            // is not among the known message types.
            messageTypes.Add(typeof(GetPortListResponse));
            messageTypes.Add(typeof(SetNetworkSettingsInfoRequest));
            messageTypes.Add(typeof(GetNetworkSettingsInfoRequest));
            messageTypes.Add(typeof(GetNetworkSettingsInfoResponse));
            messageTypes.Add(typeof(GetAdvancedSettingUIRequest));
            messageTypes.Add(typeof(GetAdvancedSettingUIResponse));
            messageTypes.Add(typeof(TestConnectRequest));
            messageTypes.Add(typeof(TestConnectResponse));
            messageTypes.Add(typeof(TestHeartBeatRequest));
            messageTypes.Add(typeof(TestHeartBeatResponse));
            messageTypes.Add(typeof(ScanningDevRequest));
            messageTypes.Add(typeof(ScanningDevResponse));
            messageTypes.Add(typeof(LS_StartPollingRequest));
            messageTypes.Add(typeof(LS_StartPollingResponse));
            messageTypes.Add(typeof(LS_StopPollingRequest));

            //HARTCommData
            messageTypes.Add(typeof(TraceCommunicationLogResponse));
            messageTypes.Add(typeof(TraceCommunicationLogRequest));
            messageTypes.Add(typeof(CloseTSLogsRequest));
            // The log-changed event data is registered next to the log requests so it is known
            // alongside them.
            messageTypes.Add(typeof(TSLogChangedEventData));

            // Releasing the COM port has its own request and response pair, separate from the
            // connection tests above.
            messageTypes.Add(typeof(ReleaseComPortRequest));
            messageTypes.Add(typeof(ReleaseComPortResponse));

            messageTypes.Add(typeof(VersionRequest));
            messageTypes.Add(typeof(VersionResponse));

            messageTypes.Add(typeof(TestDTMOnlineRequest));
            messageTypes.Add(typeof(TestDTMOnlineResponse));

            return messageTypes;
        }
        /// <summary>
        /// In this function the message handler for a certain user interface is implemented.
        /// Use the following code to return offline and online UI message handler.
        /// <code>
        /// switch (functionId)
        /// {
        ///    case <proper id for offline UI>:
        ///    {
        ///       return new OfflineUiMessageHandler(DeviceModel);
        ///    }
        ///    case <proper id for online UI>:
        ///    {
        ///       return new OnlineUiMessageHandler(DeviceModel);
        ///    }
        /// }
        /// </code>
        /// <note type="implementnotes">Function must be overridden.</note>
        /// </summary>
        /// <param name="functionId">Function id</param>
        /// <returns>UI message handler for a certain function</returns>
        protected override UiMessageHandlerBase CreateMessageHandler(int functionId)
        {
            // Every supported UI function id shares one offline handler, so all of them route to
            // the same handling.
            switch (functionId)
            {
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                // Id 99 is handled the same way as ids 5 to 10.
                case 99:
                    {
                        return new OfflineUiMessageHandler(DeviceModel);
                    }
            }

            // Any other function id fails with an invariant-culture message that names the
            // unsupported id.
            throw new ApplicationException(string.Format(CultureInfo.InvariantCulture, "Message handler for user interface function (id={0}) is not implemented.", functionId));
        }
    }
}
