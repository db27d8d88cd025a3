// Stand-in for Fdt.Dtm.CommonComponent.Contract.DtmOperations.DtmOperationExecutionType of the DTM
// Common Component: how an operation is run. The project's files spell the synchronous kinds
// several ways (Sync, Synchron, Synchronous, Blocking); each spelling is held and runs on the
// calling thread, Async runs on a worker thread.
namespace Fdt.Dtm.CommonComponent.Contract.DtmOperations
{
    public enum DtmOperationExecutionType
    {
        Sync,
        Synchron,
        Synchronous,
        Blocking,
        Async
    }
}
