/*
 * Receives change notifications about child DTMs. Each child is identified by its system tag, and
 * address, network and process data changes also carry a protocol id. Every override has an empty
 * body, so changes to address, network data, process data, instance data info and values, device
 * data and general child data are accepted and ignored.
 */
using System;
using Fdt;
using SydaRio.DtmManager.Communication;


namespace Solreria.LordaRia.Dtm.Communication
{
    internal class ChildDtmEvents : ChildDtmEventsBase
    {
        private readonly DeviceModel _deviceModel;

        public ChildDtmEvents(DeviceModel deviceModel)
        {
            _deviceModel = deviceModel;
        }

        protected override void AddressInfoChanged(Guid childDtmSystemTag, Guid protocolId)
        {
        }

        protected override void NetworkDataInfoChanged(Guid childDtmSystemTag, Guid protocolId,
                                                       FdtList<IdReference> changedNetworkDataItems)
        {
        }

        protected override void ProcessDataInfoChanged(Guid childDtmSystemTag, Guid protocolId,
                                                       FdtList<IdReference> changedIOSignalInfos)
        {
        }

        /// <summary>
        /// The lists of changed item references are never read, so an empty or null list behaves
        /// the same as a full one.
        /// </summary>
        protected override void InstanceDataInfoChanged(Guid childDtmSystemTag,
                                                        FdtList<IdReference> changedAccessbileData)
        {
        }

        protected override void InstanceDataValueChanged(Guid childDtmSystemTag,
                                                         FdtList<IdReference> changedAccessbileData)
        {
        }

        protected override void DeviceDataInfoChanged(Guid childDtmSystemTag, FdtList<IdReference> changedAccessbileData)
        {
        }

        protected override void GeneralChildDataChanged(Guid childDtmSystemTag)
        {
        }
    }
}
