// Stand-in for the operation service of the DTM Common Component (what a DTM component's
// DtmOperation property gives): starts operations on the calling thread, on a worker thread, or
// on the user interface thread.
using System.Threading;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;

namespace Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations
{
    public class DtmOperationService
    {
        private readonly SynchronizationContext _uiContext;

        public DtmOperationService(SynchronizationContext uiContext = null)
        {
            _uiContext = uiContext;
        }

        public DtmOperation Start(DtmOperation operation, DtmOperationExecutionType executionType)
        {
            return Start(operation, executionType, DtmOperationThreadType.Any);
        }

        /// <summary>
        /// Async operations are queued and Start returns at once; every other kind has ended when
        /// Start returns. Ui operations run through the user interface thread's context when there is one.
        /// </summary>
        public DtmOperation Start(DtmOperation operation, DtmOperationExecutionType executionType, DtmOperationThreadType threadType)
        {
            if (threadType == DtmOperationThreadType.Ui && _uiContext != null && SynchronizationContext.Current != _uiContext)
            {
                if (executionType == DtmOperationExecutionType.Async)
                {
                    _uiContext.Post(state => operation.Run(), null);
                }
                else
                {
                    _uiContext.Send(state => operation.Run(), null);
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
