// Stand-in for SydaRio.DtmManager.Communication.CommunicationHandlerBase of the outside DTM framework: the base of a DTM's
// own communication: the framework takes the DTM online and offline through it and keeps the
// online state; it also holds the DTM's connection to its parent channel.

using System;
using System.Collections.Generic;
using Fdt;
using Fdt.Communication;
using Fdt.Dtm;
using Fdt.Dtm.CommonComponent.Contract.Configuration;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using SydaRio.DtmManager.FdtIntegration;

namespace SydaRio.DtmManager.Communication
{
    public abstract class CommunicationHandlerBase
    {
        private readonly ParentChannel _parentChannel = new ParentChannel();

        protected CommunicationHandlerBase(DeviceModelBase deviceModel)
        {
            DeviceModel = deviceModel;
        }

        protected DeviceModelBase DeviceModel { get; private set; }

        public bool IsOnline { get; protected set; }

        /// <summary>
        /// The framework notes whether the DTM is connected to its parent channel; nothing in this
        /// build reads that, so connecting and disconnecting keep nothing.
        /// </summary>
        public void ConnectToParentChannel()
        {
        }

        public void DisconnectFromParentChannel()
        {
        }

        public abstract IEnumerable<CommunicationChannelConfiguration> GetChannelConfigurations();

        /// <summary>
        /// The frame takes the DTM online: the runtime information reads OnlineRequested while the
        /// DTM connects, Online once it has, and Offline again when connecting throws.
        /// </summary>
        public void GoOnline(ConnectMode onlineConnectMode, DeviceTypeCheckMode deviceTypeCheckMode)
        {
            DtmRuntimeInformation runtimeInformation = DeviceModel.DtmComponent.RuntimeInformation;
            runtimeInformation.DtmOnlineState = OnlineState.OnlineRequested;
            try
            {
                StartCommunication(onlineConnectMode, deviceTypeCheckMode);
            }
            catch (Exception)
            {
                runtimeInformation.DtmOnlineState = OnlineState.Offline;
                throw;
            }

            runtimeInformation.DtmOnlineState = OnlineState.Online;
        }

        /// <summary>
        /// The frame takes the DTM offline; the state stays Online while the DTM disconnects, so it
        /// can still release what it holds, and reads Offline afterwards.
        /// </summary>
        public void GoOffline(ProgressCallback progress)
        {
            StopCommunication(progress);
            DeviceModel.DtmComponent.RuntimeInformation.DtmOnlineState = OnlineState.Offline;
        }

        protected abstract void StartCommunication(ConnectMode onlineConnectMode, DeviceTypeCheckMode deviceTypeCheckMode);

        protected abstract void StopCommunication(ProgressCallback progress);

        protected ICommunication GetParentChannel()
        {
            return _parentChannel;
        }

        /// <summary>
        /// The DTM's link to the channel it is connected through; disconnecting ends it at once.
        /// </summary>
        private class ParentChannel : ICommunication
        {
            public IAsyncResult BeginDisconnect(DisconnectRequest request, ProgressCallback progress, AsyncCallback callback, object asyncState)
            {
                var operation = new ManualDtmOperation<DisconnectResponse>(asyncState);
                operation.SetResult(null);
                if (callback != null)
                {
                    callback(operation);
                }

                return operation;
            }

            public DisconnectResponse EndDisconnect(IAsyncResult result)
            {
                return ((ManualDtmOperation<DisconnectResponse>)result).GetResult();
            }
        }
    }
}
