// Stand-in for SydaRio.DtmManager.Communication.ChildSubTopologyBase of the outside DTM framework: the base of the
// sub-topology of a communication DTM: the frame asks it whether children may be added, removed or
// moved below a channel, tells it when that happened and has it set the children's bus addresses.

using System;
using Fdt;
using Fdt.Dtm;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Contract.Topology;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Network;
using SydaRio.DtmManager.FdtIntegration;

namespace SydaRio.DtmManager.Communication
{
    public abstract class ChildSubTopologyBase : IChildSubTopology
    {
        private readonly DtmOperationService _dtmOperation;
        private readonly DtmOperationExecutionType _executionType;

        protected ChildSubTopologyBase(DtmOperationService dtmOperation, DtmOperationExecutionType executionType)
        {
            _dtmOperation = dtmOperation;
            _executionType = executionType;
        }

        public ManualDtmOperation<bool> ValidateAddChild(string channelId, TypeInfo typeInfo, Guid dtmSystemTag)
        {
            return Run(new ManualDtmOperation<bool>(), op => ValidateAddChild(op, channelId, typeInfo, dtmSystemTag));
        }

        /// <summary>Adds the child when the DTM allows it.</summary>
        public ManualDtmOperation AddChild(string channelId, TypeInfo typeInfo, Guid dtmSystemTag, Guid dtmSystemTagOfPredecessor)
        {
            if (!ValidateAddChild(channelId, typeInfo, dtmSystemTag).GetResult())
            {
                var refused = new ManualDtmOperation();
                refused.SetException(new InvalidOperationException("The DTM does not allow this child."));
                return refused;
            }

            return Run(new ManualDtmOperation(), op => ChildAdded(op, channelId, typeInfo, dtmSystemTag, dtmSystemTagOfPredecessor));
        }

        public ManualDtmOperation<FdtList<DeviceAddressInfo>> SetChildrenAddresses(string channelId, FdtList<DeviceAddressInfo> addressList, SetDeviceAddressMethod setAddressMode)
        {
            return Run(new ManualDtmOperation<FdtList<DeviceAddressInfo>>(), op => SetChildrenAddresses(op, channelId, addressList, setAddressMode, (info, state) => { }));
        }

        protected abstract void ValidateAddChild(ManualDtmOperation<bool> operation, string channelId, TypeInfo typeInfo, Guid dtmSystemTag);

        protected abstract void ValidateRemoveChild(ManualDtmOperation<bool> operation, string channelId, Guid dtmSystemTag);

        protected abstract void ChildAdded(ManualDtmOperation operation, string channelId, TypeInfo typeInfo, Guid dtmSystemTag, Guid dtmSystemTagOfPredecessor);

        protected abstract void ChildRemoved(ManualDtmOperation operation, string channelId, Guid dtmSystemTag);

        protected abstract void ValidateRepositionChild(ManualDtmOperation<bool> operation, string channelId, Guid dtmSystemTag, Guid dtmSystemTagOfPredecessor);

        protected abstract void ChildRepositioned(ManualDtmOperation operation, string channelId, Guid dtmSystemTag, Guid dtmSystemTagOfPredecessor);

        protected abstract void SetChildrenAddresses(ManualDtmOperation<FdtList<DeviceAddressInfo>> operation, string channelId,
                                                     FdtList<DeviceAddressInfo> addressList, SetDeviceAddressMethod setAddressMode, ProgressCallback progress);

        private T Run<T>(T operation, Action<T> body) where T : ManualDtmOperation
        {
            return OperationRunner.Run(_dtmOperation, _executionType, operation, body);
        }
    }
}
