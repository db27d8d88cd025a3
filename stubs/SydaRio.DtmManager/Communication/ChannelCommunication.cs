// Stand-in for SydaRio.DtmManager.Communication.ChannelCommunication of the outside DTM framework: the base of one communication
// channel a communication DTM offers its children. The framework starts connect and disconnect
// requests as operations run the way the channel was set up; a derived channel carries them out
// and may tell a connected child that its link was aborted.

using System;
using System.Collections.Generic;
using Fdt;
using Fdt.Communication;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using SydaRio.DtmManager.FdtIntegration;

namespace SydaRio.DtmManager.Communication
{
    public abstract class ChannelCommunication
    {
        private readonly DtmOperationExecutionType _executionType;
        private readonly Dictionary<Guid, AbortCallback> _abortCallbacks = new Dictionary<Guid, AbortCallback>();

        protected ChannelCommunication(string channelId, DtmOperationExecutionType executionType, DeviceModelBase deviceModel)
        {
            ChannelId = channelId;
            _executionType = executionType;
            DeviceModel = deviceModel;
        }

        public string ChannelId { get; private set; }

        protected DeviceModelBase DeviceModel { get; private set; }

        public ManualDtmOperation<ConnectResponse> BeginConnect(ConnectRequest request, ProgressCallback progress, AbortCallback abortCallback)
        {
            var operation = Run(new ManualDtmOperation<ConnectResponse>(), op => Connect(op, op.CancellationToken, request, progress, abortCallback));
            if (abortCallback != null)
            {
                operation.AsyncWaitHandle.WaitOne();
                if (operation.Result != null)
                {
                    lock (_abortCallbacks)
                    {
                        _abortCallbacks[operation.Result.CommunicationReference] = abortCallback;
                    }
                }
            }

            return operation;
        }

        public ManualDtmOperation<DisconnectResponse> BeginDisconnect(DisconnectRequest request, ProgressCallback progress)
        {
            lock (_abortCallbacks)
            {
                _abortCallbacks.Remove(request.CommunicationReference);
            }

            return Run(new ManualDtmOperation<DisconnectResponse>(), op => Disconnect(op, request, progress));
        }

        protected abstract void Connect(ManualDtmOperation<ConnectResponse> operation, DtmOperationCancellationToken cancellationToken,
                                        ConnectRequest request, ProgressCallback progress, AbortCallback abortCallback);

        protected abstract void Disconnect(ManualDtmOperation<DisconnectResponse> operation, DisconnectRequest disconnectRequest, ProgressCallback progress);

        protected abstract void Transaction(ManualDtmOperation<FdtList<TransactionResponse>> operation, DtmOperationCancellationToken cancellationToken,
                                            FdtList<TransactionRequest> requests, Guid communicationReference,
                                            ProgressCallback<FdtList<TransactionResponse>> progressCallback);

        /// <summary>
        /// Calls the abort callback the child gave when it connected with this reference.
        /// </summary>
        protected void InformCommunicationLinkAborted(AbortMessage abortMessage)
        {
            AbortCallback callback;
            lock (_abortCallbacks)
            {
                if (!_abortCallbacks.TryGetValue(abortMessage.CommunicationReference, out callback))
                {
                    return;
                }

                _abortCallbacks.Remove(abortMessage.CommunicationReference);
            }

            callback(abortMessage);
        }

        private T Run<T>(T operation, Action<T> body) where T : ManualDtmOperation
        {
            return OperationRunner.Run(DeviceModel.DtmComponent.DtmOperation, _executionType, operation, body);
        }
    }
}
