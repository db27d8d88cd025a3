// Stand-in for SydaRio.DtmManager.Communication.ChannelCommunication of the outside DTM framework: the base of one communication
// channel a communication DTM offers its children. The framework starts connect, disconnect and
// transaction requests on it as the frame hands them over from a child; a derived channel carries
// them out and may tell a connected child that its link was aborted.

using System;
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
        private readonly DeviceModelBase _deviceModel;

        protected ChannelCommunication(string channelId, DtmOperationExecutionType executionType, DeviceModelBase deviceModel)
        {
            _executionType = executionType;
            _deviceModel = deviceModel;
        }

        /// <summary>A child connects through the channel; the operation ends with the connect response.</summary>
        public ManualDtmOperation<ConnectResponse> BeginConnect(ConnectRequest request)
        {
            return OperationRunner.Run(_deviceModel.DtmComponent.DtmOperation, _executionType, new ManualDtmOperation<ConnectResponse>(),
                                       op => Connect(op, op.CancellationToken, request, (info, state) => { }, null));
        }

        /// <summary>A connected child sends transactions; the operation ends with one response a request.</summary>
        public ManualDtmOperation<FdtList<TransactionResponse>> BeginTransaction(Guid communicationReference, FdtList<TransactionRequest> requests)
        {
            return OperationRunner.Run(_deviceModel.DtmComponent.DtmOperation, _executionType, new ManualDtmOperation<FdtList<TransactionResponse>>(),
                                       op => Transaction(op, op.CancellationToken, requests, communicationReference, null));
        }

        public ManualDtmOperation<DisconnectResponse> BeginDisconnect(DisconnectRequest request)
        {
            return OperationRunner.Run(_deviceModel.DtmComponent.DtmOperation, _executionType, new ManualDtmOperation<DisconnectResponse>(),
                                       op => Disconnect(op, request, (info, state) => { }));
        }

        protected abstract void Connect(ManualDtmOperation<ConnectResponse> operation, DtmOperationCancellationToken cancellationToken,
                                        ConnectRequest request, ProgressCallback progress, AbortCallback abortCallback);

        protected abstract void Disconnect(ManualDtmOperation<DisconnectResponse> operation, DisconnectRequest disconnectRequest, ProgressCallback progress);

        protected abstract void Transaction(ManualDtmOperation<FdtList<TransactionResponse>> operation, DtmOperationCancellationToken cancellationToken,
                                            FdtList<TransactionRequest> requests, Guid communicationReference,
                                            ProgressCallback<FdtList<TransactionResponse>> progressCallback);

        /// <summary>
        /// Tells the child connected with this reference that its link was aborted. Children reach
        /// the channel only through the frame's calls above, which hand over no abort callback, so
        /// there is no one to tell.
        /// </summary>
        protected void InformCommunicationLinkAborted(AbortMessage abortMessage)
        {
        }
    }
}
