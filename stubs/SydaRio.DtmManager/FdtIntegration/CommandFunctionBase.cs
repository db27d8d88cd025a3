// Stand-in for SydaRio.DtmManager.FdtIntegration.CommandFunctionBase of the outside DTM framework: the base of the DTM's
// command functions: the frame runs a function by id with arguments.

using Fdt;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Functions;

namespace SydaRio.DtmManager.FdtIntegration
{
    public abstract class CommandFunctionBase
    {
        private readonly DeviceModelBase _deviceModel;
        private readonly DtmOperationExecutionType _executionType;

        protected CommandFunctionBase(DeviceModelBase deviceModel, DtmOperationExecutionType executionType)
        {
            _deviceModel = deviceModel;
            _executionType = executionType;
        }

        public ManualDtmOperation<FunctionResult> BeginExecuteCommand(int functionId, FdtList<FunctionArgument> parameters, ProgressCallback progress)
        {
            return OperationRunner.Run(_deviceModel.DtmComponent.DtmOperation, _executionType, new ManualDtmOperation<FunctionResult>(),
                                       op => ExecuteCommand(op, op.CancellationToken, functionId, parameters, progress));
        }

        protected abstract void ExecuteCommand(ManualDtmOperation<FunctionResult> operation, DtmOperationCancellationToken token,
                                               int functionId, FdtList<FunctionArgument> parameters, ProgressCallback progress);
    }
}
