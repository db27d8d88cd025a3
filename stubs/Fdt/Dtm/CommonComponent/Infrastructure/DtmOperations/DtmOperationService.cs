// Stand-in for the operation service of the DTM Common Component (what a DTM component's
// DtmOperation property gives): starts operations on the calling thread, on a worker thread, or
// on the user interface thread.
using System.Threading;
using System.Windows.Threading;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;

namespace Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations
{
    public class DtmOperationService
    {
        private readonly Dispatcher _uiDispatcher;

        public DtmOperationService(Dispatcher uiDispatcher = null)
        {
            _uiDispatcher = uiDispatcher;
        }

        public DtmOperation Start(DtmOperation operation, DtmOperationExecutionType executionType)
        {
            return Start(operation, executionType, DtmOperationThreadType.Any);
        }

        /// <summary>
        /// Async operations are queued and Start returns at once; every other kind has ended when
        /// Start returns. Ui operations run through the user interface dispatcher when there is one.
        /// </summary>
        public DtmOperation Start(DtmOperation operation, DtmOperationExecutionType executionType, DtmOperationThreadType threadType)
        {
            if (threadType == DtmOperationThreadType.Ui && _uiDispatcher != null && !_uiDispatcher.CheckAccess())
            {
                if (executionType == DtmOperationExecutionType.Async)
                {
                    _uiDispatcher.BeginInvoke(new System.Action(operation.Run));
                }
                else
                {
                    _uiDispatcher.Invoke(new System.Action(operation.Run));
                }

                return operation;
            }

            if (executionType == DtmOperationExecutionType.Async)
            {
                ThreadPool.QueueUserWorkItem(state => operation.Run());
            }
            else
            {
                operation.Run();
            }

            return operation;
        }
    }
}
