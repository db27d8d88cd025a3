// Stand-in for Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations.DtmOperationCancellationToken
// of the DTM Common Component: tells a running operation that its caller asked to cancel it.
namespace Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations
{
    public class DtmOperationCancellationToken
    {
        private volatile bool _cancellationRequested;

        public bool IsCancellationRequested
        {
            get { return _cancellationRequested; }
        }

        public void ThrowIfCancellationRequested()
        {
            if (_cancellationRequested)
            {
                throw new FdtOperationCancelledException("The operation was cancelled.");
            }
        }

        public void Cancel()
        {
            _cancellationRequested = true;
        }
    }
}
