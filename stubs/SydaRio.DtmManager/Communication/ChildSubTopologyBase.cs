// Stand-in for SydaRio.DtmManager.Communication.ChildSubTopologyBase of the outside DTM framework: the base of the
// sub-topology of a communication DTM: the frame asks it whether children may be added, removed or
// moved below a channel, tells it when that happened and has it set the children's bus addresses.

using System;
using Fdt;
using Fdt.Dtm;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Network;

namespace SydaRio.DtmManager.Communication
{
    public abstract class ChildSubTopologyBase
    {
        protected ChildSubTopologyBase(DtmOperationService dtmOperation, DtmOperationExecutionType executionType)
        {
        }

        protected abstract void ValidateAddChild(ManualDtmOperation<bool> operation, string channelId, TypeInfo typeInfo, Guid dtmSystemTag);

        protected abstract void ValidateRemoveChild(ManualDtmOperation<bool> operation, string channelId, Guid dtmSystemTag);

        protected abstract void ChildAdded(ManualDtmOperation operation, string channelId, TypeInfo typeInfo, Guid dtmSystemTag, Guid dtmSystemTagOfPredecessor);

        protected abstract void ChildRemoved(ManualDtmOperation operation, string channelId, Guid dtmSystemTag);

        protected abstract void ValidateRepositionChild(ManualDtmOperation<bool> operation, string channelId, Guid dtmSystemTag, Guid dtmSystemTagOfPredecessor);

        protected abstract void ChildRepositioned(ManualDtmOperation operation, string channelId, Guid dtmSystemTag, Guid dtmSystemTagOfPredecessor);

        protected abstract void SetChildrenAddresses(ManualDtmOperation<FdtList<DeviceAddressInfo>> operation, string channelId,
                                                     FdtList<DeviceAddressInfo> addressList, SetDeviceAddressMethod setAddressMode, ProgressCallback progress);
    }
}
