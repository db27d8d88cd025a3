// Part of the stand-in for the outside DTM framework SydaRio.DtmManager: runs the body of a framework
// operation the way its component was set up (on the calling thread or on a worker thread) and
// ends the operation with the exception the body throws.
using System;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;

namespace SydaRio.DtmManager.FdtIntegration
{
    internal static class OperationRunner
    {
        public static TOperation Run<TOperation>(DtmOperationService service, DtmOperationExecutionType executionType,
                                                 TOperation operation, Action<TOperation> body)
            where TOperation : ManualDtmOperation
        {
            var runner = new DtmOperation("FrameworkCall", context =>
            {
                try
                {
                    body(operation);
                }
                catch (Exception ex)
                {
                    if (!operation.IsCompleted)
                    {
                        operation.SetException(ex);
                    }
                }
            });
            (service ?? new DtmOperationService()).Start(runner, executionType);
            return operation;
        }
    }
}
