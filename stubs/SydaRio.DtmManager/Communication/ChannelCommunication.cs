// Stand-in for SydaRio.DtmManager.Communication.ChannelCommunication of the outside DTM framework: the base of one communication
// channel a communication DTM offers its children. The framework starts connect, disconnect and
// transaction requests on it; a derived channel carries them out and may tell a connected child
// that its link was aborted.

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
        protected ChannelCommunication(string channelId, DtmOperationExecutionType executionType, DeviceModelBase deviceModel)
        {
        }

        protected abstract void Connect(ManualDtmOperation<ConnectResponse> operation, DtmOperationCancellationToken cancellationToken,
                                        ConnectRequest request, ProgressCallback progress, AbortCallback abortCallback);

        protected abstract void Disconnect(ManualDtmOperation<DisconnectResponse> operation, DisconnectRequest disconnectRequest, ProgressCallback progress);

        protected abstract void Transaction(ManualDtmOperation<FdtList<TransactionResponse>> operation, DtmOperationCancellationToken cancellationToken,
                                            FdtList<TransactionRequest> requests, Guid communicationReference,
                                            ProgressCallback<FdtList<TransactionResponse>> progressCallback);

        /// <summary>
        /// Tells the child connected with this reference that its link was aborted. No child
        /// connects through the framework in this build, so there is no one to tell.
        /// </summary>
        protected void InformCommunicationLinkAborted(AbortMessage abortMessage)
        {
        }
    }
}
