// Stand-in for Fdt.Dtm.CommonComponent.Contract.DtmOperations.DtmOperationThreadType of the DTM
// Common Component: the thread an operation must run on (the user interface thread or any).
namespace Fdt.Dtm.CommonComponent.Contract.DtmOperations
{
    public enum DtmOperationThreadType
    {
        Any,
        Ui
    }
}
