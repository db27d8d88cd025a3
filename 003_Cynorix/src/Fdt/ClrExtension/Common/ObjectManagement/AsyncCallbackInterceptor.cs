/*
 * Turns local completion and progress notifications of an asynchronous call into remote
 * invocations. Every callback it hands out addresses the same target: an ObjectReference built
 * from the constructor's Guid and typed as IAsyncResult, sent through the given
 * IGenericInvocation. Completion goes out as an AsyncEndCallback method with no parameters. Each
 * progress report goes out as an AsyncProgress method carrying the report wrapped in a
 * ParameterCarrier. Delegates for a generic report type are built by reflection, because that
 * delegate type depends on a type known only at run time.
 */
using System;
using Cynorix.ClrExtension.Common.Messages;
using Cynorix.ClrExtension.Common.ObjectManagement.Interfaces;
using Fdt;


namespace Cynorix.ClrExtension.Common.ObjectManagement
{
    internal class AsyncCallbackInterceptor
    {
        public AsyncCallbackInterceptor(ManagedObjectTable managedObjectTable, IGenericInvocation remoteInvocation, Guid id)
        {
            _managedObjectTable = managedObjectTable;
            _remoteInvocation = remoteInvocation;
            _asyncResultReference = id;
        }

        public AsyncCallback GetAsyncCallback()
        {
            return AsyncCallback;
        }

        public Delegate GetProgressCallback()
        {
            return new ProgressCallback(ProgressCallback);
        }

        /// <summary>
        /// Closes ProgressCallbackImpl&lt;T&gt; over progressInfoType, creates an instance of it
        /// and lets that instance bind the Guid and invocation. For example, int yields a
        /// ProgressCallback&lt;int&gt;. Each call creates a new instance and a new delegate.
        /// </summary>
        public Delegate GetProgressCallback(Type progressInfoType)
        {
            return ((ProgressCallbackImpl)Activator.CreateInstance(typeof(ProgressCallbackImpl<>).MakeGenericType(progressInfoType))).GetDelegate(_asyncResultReference, _remoteInvocation);
        }
        

        private void ProgressCallback(ProgressInfo progressInfo, Object asyncState)
        {
            var progressCallbackMethod = new MethodReference(MethodType.AsyncProgress, null);
            var progressTarget = new ObjectReference(_asyncResultReference, typeof(IAsyncResult).AssemblyQualifiedName);
            var progressInfo_Wrapper = ParameterCarrier.Create(progressInfo);

            _remoteInvocation.InvokeMethod(progressTarget, progressCallbackMethod, new[] { progressInfo_Wrapper });
        }

        private void AsyncCallback(IAsyncResult asyncResult)
        {
            // The argument is only checked here, never sent; the remote side learns of completion
            // from the target reference alone.
            if (asyncResult == null)
                throw new ArgumentNullException("asyncResult");

            var asyncCbMethod = new MethodReference(MethodType.AsyncEndCallback, null);
            var asyncResultRef = new ObjectReference(_asyncResultReference, typeof(IAsyncResult).AssemblyQualifiedName);

            _remoteInvocation.InvokeMethod(asyncResultRef, asyncCbMethod, null);
        }

        /// <summary>
        /// Non-generic base so that the instance created by reflection can be cast and called
        /// without knowing its type argument.
        /// </summary>
        private abstract class ProgressCallbackImpl
        {
            public abstract Delegate GetDelegate(Guid asyncInvokeId, IGenericInvocation remoteInvocation);
        }

        private class ProgressCallbackImpl<TProgressInfo> : ProgressCallbackImpl
        {
            private Guid _asyncInvokeId;
            private IGenericInvocation _remoteInvocation;

            public override Delegate GetDelegate(Guid asyncInvokeId, IGenericInvocation remoteInvocation)
            {
                // Set here rather than in a constructor because Activator.CreateInstance calls the
                // parameterless one.
                _asyncInvokeId = asyncInvokeId;
                _remoteInvocation = remoteInvocation;
                return new ProgressCallback<TProgressInfo>(ProgressCallback);
            }

            private void ProgressCallback(ProgressInfo<TProgressInfo> progressInfo, Object asyncState)
            {
                var progressCallbackMethod = new MethodReference(MethodType.AsyncProgress, null);
                var progressTarget = new ObjectReference(_asyncInvokeId, typeof(IAsyncResult).AssemblyQualifiedName);
                var progressInfo_Wrapper = ParameterCarrier.Create(progressInfo);
                _remoteInvocation.InvokeMethod(progressTarget, progressCallbackMethod, new[] { progressInfo_Wrapper });
            }
        }

        private readonly ManagedObjectTable _managedObjectTable;
        private readonly IGenericInvocation _remoteInvocation;
        private readonly Guid _asyncResultReference;
    }
}
