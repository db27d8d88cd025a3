/*
 * Handles topology changes for child DTMs under this device's channels. Adding, removing and
 * repositioning children are always accepted, and removal and repositioning complete with no
 * further work. When a child is added, or when addresses are set for children, the channel's bus
 * category is looked up in the communication handler's channel configurations. That category is
 * cloned, marked as a subnetwork and written into the child's network data through a proxy from
 * the device model's proxy manager.
 */
using System;
using System.Linq;
using Fdt;
using Fdt.Communication;
using Fdt.Dtm;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Contract.Topology;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Network;
using Fdt.Dtm.Network.Hart;
using SydaRio.DtmManager.Communication;
using SydaRio.DtmManager.FdtIntegration;



namespace Solreria.LordaRia.Dtm.Communication
{
    internal class ChildSubTopology : ChildSubTopologyBase
    {
        private readonly DeviceModelBase _deviceModel;
        public ChildSubTopology(DeviceModelBase deviceModel)
            : base(deviceModel.DtmComponent.DtmOperation, DtmOperationExecutionType.Sync)
        {
            if (deviceModel == null)
            {
                throw new ArgumentNullException("deviceModel");
            }

            _deviceModel = deviceModel;
        }

        protected override void ValidateAddChild(ManualDtmOperation<bool> operation, string channelId, TypeInfo typeInfo,
                                                 Guid dtmSystemTag)
        {
            // All childs allowed
            operation.SetResult(true);
        }

        protected override void ValidateRemoveChild(ManualDtmOperation<bool> operation, string channelId,
                                                    Guid dtmSystemTag)
        {
            // All childs removable
            operation.SetResult(true);
        }

        protected override void ChildAdded(ManualDtmOperation operation, string channelId, TypeInfo typeInfo,
                                           Guid dtmSystemTag, Guid dtmSystemTagOfPredecessor)
        {
            if (operation == null)
            {
                throw new ArgumentNullException("operation");
            }

            try
            {
                // DtmProxyUsingScope runs the action against the proxy for dtmSystemTag, so proxy
                // handling stays with the manager.
                DtmProxyManager proxys = _deviceModel.DtmProxies;
                Action<Fdt.Frame.IDtmProxy> action = dtmProxy =>
                {
                    BusCategory activeProtocol = GetBusCategoryForChannel(channelId);
                    // Wir benoetigen einen Klon
                    activeProtocol = activeProtocol.Clone();
                    // The child sees the channel's protocol as a subnetwork rather than as the
                    // physical bus the configuration describes. Cloning keeps this change off the
                    // category object held by the channel configuration.
                    activeProtocol.CommunicationType = BusCategory.CategoryType.Subnetwork;
                    // Replaces the child's whole active protocol list with this single entry.
                    dtmProxy.NetworkData.ActiveProtocols = new FdtList<BusCategory>(activeProtocol);

                    var label = dtmProxy.DtmSystemGuiLabel;
                };
                proxys.DtmProxyUsingScope(dtmSystemTag, action);
                // Completion is signalled only after the scoped action returns. Any exception from
                // the channel lookup or proxy access goes to SetException instead.
                operation.SetCompleted();
            }
            catch (Exception ex)
            {
                operation.SetException(ex);
            }
        }

        protected override void ChildRemoved(ManualDtmOperation operation, string channelId, Guid dtmSystemTag)
        {
            operation.SetCompleted();
        }

        protected override void ValidateRepositionChild(ManualDtmOperation<bool> operation, string channelId,
                                                        Guid dtmSystemTag, Guid dtmSystemTagOfPredecessor)
        {
            // All childs reparentable
            operation.SetResult(true);
        }

        protected override void ChildRepositioned(ManualDtmOperation operation, string channelId, Guid dtmSystemTag,
                                                  Guid dtmSystemTagOfPredecessor)
        {
            operation.SetCompleted();
        }

        /// <summary>
        /// Applies each requested address to its child in list order. The first failing entry sets
        /// that exception on the operation and returns with no result, and entries already applied
        /// stay applied.
        /// </summary>
        protected override void SetChildrenAddresses(ManualDtmOperation<FdtList<DeviceAddressInfo>> operation, string channelId, FdtList<DeviceAddressInfo> addressList, SetDeviceAddressMethod setAddressMode, ProgressCallback progress)
        {
            if (addressList == null)
            {
                throw new ArgumentNullException("addressList");
            }

            var result = new FdtList<DeviceAddressInfo>();
            DtmProxyManager proxys = _deviceModel.DtmProxies;
            // Looked up once for the whole list. An unknown channel throws ArgumentException out
            // of this method, before the loop and not through the operation.
            BusCategory activeProtocol = GetBusCategoryForChannel(channelId);
            // Wir benoetigen einen Klon
            activeProtocol = activeProtocol.Clone();
            activeProtocol.CommunicationType = BusCategory.CategoryType.Subnetwork;

            foreach (DeviceAddressInfo deviceAddressInfo in addressList)
            {
                Fdt.Frame.IDtmProxy dtmProxy = null;
                try
                {
                    // The proxy is fetched before validation, so the finally block also releases
                    // it when the entry is rejected.
                    dtmProxy = proxys.GetProxy(deviceAddressInfo.DtmSystemTag);
                    if (deviceAddressInfo == null)
                    {
                        throw new ArgumentNullException("deviceAddressInfo");
                    }

                    // Only entries that carry an address and report NoError are accepted. Any
                    // other entry fails the whole operation.
                    if ((deviceAddressInfo.SettingResultInformation != DeviceAddressSettingResult.NoError) ||
                        (deviceAddressInfo.Address == null))
                    {
                        throw new ArgumentException("Invalid device address info.", "deviceAddressInfo");
                    }

                    // The address is stored under the channel protocol's id as a one-element
                    // address list.
                    var addressInfo = new AddressInfo(activeProtocol.ProtocolId)
                    {
                        DeviceAddresses = new FdtList<DeviceAddress>(deviceAddressInfo.Address)
                    };

                    dtmProxy.NetworkData.SetAddressInfo(addressInfo);

                    var info = deviceAddressInfo.Clone();
                    info.Address = deviceAddressInfo.Address;
                    info.SettingResultInformation = DeviceAddressSettingResult.NoError;
                    // The input entry itself is what goes into the result list.
                    result.Add(deviceAddressInfo);
                }
                catch (Exception ex)
                {
                    operation.SetException(ex);
                    return;
                }
                finally
                {
                    // Runs only when GetProxy returned a proxy, so each successful GetProxy is
                    // matched by one ReleaseProxy.
                    if (dtmProxy != null)
                    {
                        proxys.ReleaseProxy(deviceAddressInfo.DtmSystemTag);
                    }
                }
            }

            // Reached only when every entry succeeded.
            operation.SetResult(result);
        }

        /// <summary>
        /// Channel ids equal their names ("&lt;protocol&gt; Channel_&lt;n&gt;"), so the id is
        /// matched against that string. Unknown ids throw ArgumentException. The first initially
        /// supported protocol is returned, and GetChannelConfigurations always puts exactly one
        /// there.
        /// </summary>
        private BusCategory GetBusCategoryForChannel(string channelId)
        {
            CommunicationChannelConfiguration channelInfo = ((CommunicationHandler)_deviceModel.CommunicationHandler).GetChannelConfigurations
                ().FirstOrDefault(it => it.Id == channelId);
            if (channelInfo == null)
            {
                throw new ArgumentException("Invalid channel.", "channelId");
            }
            return channelInfo.InitiallySupportedProtocols.First();
        }
    }
}
