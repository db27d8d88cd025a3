// Stand-in for SydaRio.DtmManager.Communication.ChildDtmEventsBase of the outside DTM framework: receives the change
// notifications of a communication DTM's child DTMs.

using System;
using Fdt;

namespace SydaRio.DtmManager.Communication
{
    public abstract class ChildDtmEventsBase
    {
        protected abstract void AddressInfoChanged(Guid childDtmSystemTag, Guid protocolId);

        protected abstract void NetworkDataInfoChanged(Guid childDtmSystemTag, Guid protocolId, FdtList<IdReference> changedNetworkDataItems);

        protected abstract void ProcessDataInfoChanged(Guid childDtmSystemTag, Guid protocolId, FdtList<IdReference> changedIOSignalInfos);

        protected abstract void InstanceDataInfoChanged(Guid childDtmSystemTag, FdtList<IdReference> changedAccessbileData);

        protected abstract void InstanceDataValueChanged(Guid childDtmSystemTag, FdtList<IdReference> changedAccessbileData);

        protected abstract void DeviceDataInfoChanged(Guid childDtmSystemTag, FdtList<IdReference> changedAccessbileData);

        protected abstract void GeneralChildDataChanged(Guid childDtmSystemTag);
    }
}
