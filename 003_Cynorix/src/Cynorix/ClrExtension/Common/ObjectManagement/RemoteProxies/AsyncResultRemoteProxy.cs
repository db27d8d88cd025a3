using System;
using System.Threading;
using Fdt;

namespace Cynorix.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    /// <summary>
    /// The IAsyncResult this side hands out for an asynchronous call running on the other side;
    /// the table completes it and reports progress to it when the other side calls back with its
    /// id.
    /// </summary>
    internal class AsyncResultRemoteProxy : IAsyncResult
    {
        private readonly AsyncCallback _callback;
        private readonly Delegate _progressCallback;
        private readonly ManualResetEvent _completedEvent = new ManualResetEvent(false);
        private volatile bool _isCompleted;

        public AsyncResultRemoteProxy(Guid id, AsyncCallback callback, Delegate progressCallback, Object asyncState)
        {
            Id = id;
            _callback = callback;
            _progressCallback = progressCallback;
            AsyncState = asyncState;
        }

        public Guid Id { get; private set; }

        public Object AsyncState { get; private set; }

        public WaitHandle AsyncWaitHandle
        {
            get { return _completedEvent; }
        }

        public Boolean CompletedSynchronously
        {
            get { return false; }
        }

        public Boolean IsCompleted
        {
            get { return _isCompleted; }
        }

        public void SetCompleted(Boolean isCompleted)
        {
            _isCompleted = isCompleted;
            if (!isCompleted)
            {
                return;
            }

            _completedEvent.Set();
            if (_callback != null)
            {
                _callback(this);
            }
        }

        public void ReportProgress(ProgressInfo progressInfo)
        {
            if (_progressCallback != null)
            {
                _progressCallback.DynamicInvoke(progressInfo, AsyncState);
            }
        }
    }
}
