// Stand-in for SydaRio.DtmManager.FdtIntegration.PortsBase of the outside DTM framework: the base of the port information of a
// communication DTM.

using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Network;

namespace SydaRio.DtmManager.FdtIntegration
{
    public abstract class PortsBase
    {
        private readonly DtmOperationService _dtmOperation;
        private readonly DtmOperationExecutionType _executionType;

        protected PortsBase(DtmOperationService dtmOperation, DtmOperationExecutionType executionType)
        {
            _dtmOperation = dtmOperation;
            _executionType = executionType;
        }

        public ManualDtmOperation<PortInfo> BeginGetPortInfo()
        {
            return OperationRunner.Run(_dtmOperation, _executionType, new ManualDtmOperation<PortInfo>(), GetPortInfo);
        }

        public abstract void GetPortInfo(ManualDtmOperation<PortInfo> operation);
    }
}
