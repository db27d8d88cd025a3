// Stand-in for SydaRio.DtmManager.Communication.ChildSubTopologyBase of the outside DTM framework: the base of the
// sub-topology of a communication DTM: the frame asks it whether children may be added, removed or
// moved below a channel, tells it when that happened and has it set the children's bus addresses.

using System;
using Fdt;
using Fdt.Dtm;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Network;
using SydaRio.DtmManager.FdtIntegration;

namespace SydaRio.DtmManager.Communication
{
    public abstract class ChildSubTopologyBase
    {
        private readonly DtmOperationService _dtmOperation;
        private readonly DtmOperationExecutionType _executionType;

        protected ChildSubTopologyBase(DtmOperationService dtmOperation, DtmOperationExecutionType executionType)
        {
            _dtmOperation = dtmOperation;
            _executionType = executionType;
        }

        /// <summary>The frame tells the DTM that it placed a child below a channel.</summary>
        public ManualDtmOperation BeginChildAdded(string channelId, TypeInfo typeInfo, Guid dtmSystemTag, Guid dtmSystemTagOfPredecessor)
        {
            return OperationRunner.Run(_dtmOperation, _executionType, new ManualDtmOperation(),
                                       op => ChildAdded(op, channelId, typeInfo, dtmSystemTag, dtmSystemTagOfPredecessor));
        }

        /// <summary>The frame has the DTM set its children's bus addresses; the operation ends with the addresses set.</summary>
        public ManualDtmOperation<FdtList<DeviceAddressInfo>> BeginSetChildrenAddresses(string channelId, FdtList<DeviceAddressInfo> addressList,
                                                                                       SetDeviceAddressMethod setAddressMode)
        {
            return OperationRunner.Run(_dtmOperation, _executionType, new ManualDtmOperation<FdtList<DeviceAddressInfo>>(),
                                       op => SetChildrenAddresses(op, channelId, addressList, setAddressMode, (info, state) => { }));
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
