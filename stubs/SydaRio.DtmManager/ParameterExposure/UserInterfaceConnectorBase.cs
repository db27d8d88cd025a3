// Stand-in for SydaRio.DtmManager.ParameterExposure.UserInterfaceConnectorBase of the outside DTM framework: carries the
// messages of a DTM's user interface functions to their message handlers. Only message types in the
// known list are accepted, since only those can be passed between the user interface and the
// business logic; each function gets its handler the first time it sends a request.

using System;
using System.Collections.Generic;
using Fdt.Dtm;
using Fdt.Dtm.CommonComponent.Contract.UiComponents;
using SydaRio.DtmManager.DtmUiMessages;
using SydaRio.DtmManager.FdtIntegration;

namespace SydaRio.DtmManager.ParameterExposure
{
    public abstract class UserInterfaceConnectorBase : IUserInterfaceConnector
    {
        private readonly Dictionary<int, UiMessageHandlerBase> _handlers = new Dictionary<int, UiMessageHandlerBase>();
        private List<Type> _knownMessageTypes;

        protected UserInterfaceConnectorBase(DeviceModelBase deviceModel)
        {
            DeviceModel = deviceModel;
        }

        protected DeviceModelBase DeviceModel { get; private set; }

        private List<Type> KnownMessageTypes
        {
            get { return _knownMessageTypes ?? (_knownMessageTypes = GetKnownMessageTypes()); }
        }

        public DtmResponseMessage ProcessRequest(int functionId, DtmRequestMessage request)
        {
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            if (!KnownMessageTypes.Contains(request.GetType()))
            {
                throw new ArgumentException("Unknown message type: " + request.GetType().FullName, "request");
            }

            UiMessageHandlerBase handler;
            lock (_handlers)
            {
                if (!_handlers.TryGetValue(functionId, out handler))
                {
                    handler = CreateMessageHandler(functionId);
                    _handlers.Add(functionId, handler);
                }
            }

            return handler.Process(request, (info, state) => { });
        }

        protected virtual List<Type> GetKnownMessageTypes()
        {
            return new List<Type>
            {
                typeof(InitializeDtmUiRequest),
                typeof(InitializeDtmUiResponse),
                typeof(ApplyChangesRequest),
                typeof(ApplyChangesResponse),
                typeof(GetParameterValuesRequest),
                typeof(SetParameterValuesRequest),
                typeof(ParameterValuesResponse),
                typeof(DtmGoOnlineEventData),
                typeof(DtmGoOfflineEventData)
            };
        }

        protected abstract UiMessageHandlerBase CreateMessageHandler(int functionId);
    }
}
