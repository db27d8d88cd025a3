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
        protected CommandFunctionBase(DeviceModelBase deviceModel, DtmOperationExecutionType executionType)
        {
        }

        protected abstract void ExecuteCommand(ManualDtmOperation<FunctionResult> operation, DtmOperationCancellationToken token,
                                               int functionId, FdtList<FunctionArgument> parameters, ProgressCallback progress);
    }
}
