// Stand-in for the sub-topology contract of the DTM Common Component
// (namespace Fdt.Dtm.CommonComponent.Contract.Topology): lets the frame add child DTMs below a
// channel and set their bus addresses.
using System;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Network;

namespace Fdt.Dtm.CommonComponent.Contract.Topology
{
    public interface IChildSubTopology
    {
        ManualDtmOperation<bool> ValidateAddChild(string channelId, TypeInfo typeInfo, Guid dtmSystemTag);

        ManualDtmOperation AddChild(string channelId, TypeInfo typeInfo, Guid dtmSystemTag, Guid dtmSystemTagOfPredecessor);

        ManualDtmOperation<FdtList<DeviceAddressInfo>> SetChildrenAddresses(string channelId, FdtList<DeviceAddressInfo> addressList, SetDeviceAddressMethod setAddressMode);
    }
}
