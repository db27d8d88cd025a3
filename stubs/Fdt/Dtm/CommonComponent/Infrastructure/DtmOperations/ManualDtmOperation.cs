// Stand-in for Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations.ManualDtmOperation of the DTM
// Common Component: an operation whose end the called code sets by hand (completed, cancelled or
// failed); callers wait on it and read its outcome.
using System;
using System.Threading;

namespace Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations
{
    public class ManualDtmOperation : IAsyncResult
    {
        private readonly ManualResetEvent _done = new ManualResetEvent(false);

        public ManualDtmOperation(object asyncState = null)
        {
            AsyncState = asyncState;
            CancellationToken = new DtmOperationCancellationToken();
        }

        public object AsyncState { get; private set; }

        public DtmOperationCancellationToken CancellationToken { get; private set; }

        public WaitHandle AsyncWaitHandle
        {
            get { return _done; }
        }

        public bool CompletedSynchronously
        {
            get { return false; }
        }

        public bool IsCompleted { get; private set; }

        public bool IsCancelled { get; private set; }

        public string CancelReason { get; private set; }

        public Exception Exception { get; private set; }

        public void SetCompleted()
        {
            Finish();
        }

        public void SetCancelled()
        {
            SetCancelled(null);
        }

        public void SetCancelled(string reason)
        {
            IsCancelled = true;
            CancelReason = reason;
            Finish();
        }

        public void SetException(Exception exception)
        {
            Exception = exception;
            Finish();
        }

        /// <summary>
        /// Waits for the end of the operation and throws what it failed with.
        /// </summary>
        public void Wait()
        {
            _done.WaitOne();
            if (Exception != null)
            {
                throw new FdtException(Exception.Message, Exception);
            }

            if (IsCancelled)
            {
                throw new OperationCanceledException(CancelReason);
            }
        }

        protected void Finish()
        {
            if (IsCompleted)
            {
                throw new InvalidOperationException("The operation has already ended.");
            }

            IsCompleted = true;
            _done.Set();
        }
    }
}
