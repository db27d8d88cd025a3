// Stand-in for Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations.ManualDtmOperation<T> of the
// DTM Common Component: a manual operation that ends with a result.
namespace Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations
{
    public class ManualDtmOperation<T> : ManualDtmOperation
    {
        public ManualDtmOperation(object asyncState = null)
            : base(asyncState)
        {
        }

        public T Result { get; private set; }

        public void SetResult(T result)
        {
            Result = result;
            Finish();
        }

        /// <summary>
        /// Waits for the end of the operation and returns its result.
        /// </summary>
        public T GetResult()
        {
            Wait();
            return Result;
        }
    }
}
