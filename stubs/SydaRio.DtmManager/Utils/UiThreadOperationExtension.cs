// Stand-in for SydaRio.DtmManager.Utils.UiThreadOperationExtension of the outside DTM framework: runs a piece of a user
// interface function on the user interface thread, through the function's operation service, and
// returns when it has run.

using System;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using SydaRio.DtmManager.Gui;

namespace SydaRio.DtmManager.Utils
{
    public static class UiThreadOperationExtension
    {
        public static void RunOnUiThread(this UiFunctionBase uiFunction, Action<DtmOperationContext> action, string operationName)
        {
            var operation = new DtmOperation(operationName, action);
            uiFunction.UserInterfaceFunctionComponent.DtmOperation.Start(operation, DtmOperationExecutionType.Synchronous, DtmOperationThreadType.Ui);
            operation.Wait();
        }
    }
}
