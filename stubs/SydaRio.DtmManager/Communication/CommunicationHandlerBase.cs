// Stand-in for SydaRio.DtmManager.Communication.CommunicationHandlerBase of the outside DTM framework: the base of a DTM's
// own communication: the framework takes the DTM online and offline through it and keeps the
// online state; it also holds the DTM's connection to its parent channel.

using System;
using System.Collections.Generic;
using Fdt;
using Fdt.Communication;
using Fdt.Dtm;
using Fdt.Communication;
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

        public bool IsConnectedToParentChannel
        {
            get { return _parentChannel.IsConnected; }
        }

        /// <summary>
        /// Goes online; if the derived class throws, the DTM stays offline and the exception is
        /// passed on.
        /// </summary>
        public void GoOnline(ConnectMode connectMode, DeviceTypeCheckMode deviceTypeCheckMode)
        {
            DtmRuntimeInformation runtime = DeviceModel.DtmComponent.RuntimeInformation;
            runtime.DtmOnlineState = OnlineState.OnlineRequested;
            try
            {
                StartCommunication(connectMode, deviceTypeCheckMode);
                runtime.DtmOnlineState = OnlineState.Online;
            }
            catch
            {
                runtime.DtmOnlineState = OnlineState.Offline;
                throw;
            }
        }

        public void GoOffline(ProgressCallback progress)
        {
            DtmRuntimeInformation runtime = DeviceModel.DtmComponent.RuntimeInformation;
            try
            {
                StopCommunication(progress);
            }
            finally
            {
                runtime.DtmOnlineState = OnlineState.Offline;
            }
        }

        public void ConnectToParentChannel()
        {
            _parentChannel.IsConnected = true;
        }

        public void DisconnectFromParentChannel()
        {
            _parentChannel.IsConnected = false;
        }

        public abstract IEnumerable<CommunicationChannelConfiguration> GetChannelConfigurations();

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
            public bool IsConnected { get; set; }

            public IAsyncResult BeginDisconnect(DisconnectRequest request, ProgressCallback progress, AsyncCallback callback, object asyncState)
            {
                var operation = new ManualDtmOperation<DisconnectResponse>(asyncState);
                IsConnected = false;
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
