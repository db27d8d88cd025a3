// Stand-in for SydaRio.DtmManager.FdtIntegration.PortsBase of the outside DTM framework: the base of the port information of a
// communication DTM.

using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Network;

namespace SydaRio.DtmManager.FdtIntegration
{
    public abstract class PortsBase
    {
        protected PortsBase(DtmOperationService dtmOperation, DtmOperationExecutionType executionType)
        {
        }

        public abstract void GetPortInfo(ManualDtmOperation<PortInfo> operation);
    }
}
