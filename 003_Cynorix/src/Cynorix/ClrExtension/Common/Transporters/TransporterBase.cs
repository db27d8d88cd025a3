using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Cynorix.ClrExtension.Common.Messages;
using Cynorix.ClrExtension.Common.Transporters.NamedPipeTransporters;
using Cynorix.FrameComponent.Utilities;
using System.Threading;

namespace Cynorix.ClrExtension.Common.Transporters
{
    /// <summary>
    /// This the base class that includes common functionality for both the transport Server and the transport Client.
    /// </summary>
    internal abstract class TransporterBase : IDisposable
    {
        /// <summary>
        /// Requests and replies are accepted only in Initialized; New allows exactly one
        /// StartListening call.
        /// </summary>
        enum TransporterState
        {
            New,
            Initialized,
            Disposing,
            Disposed
        }

        #region Members

        /// <summary>
        /// Received responses, sorted by their message id.
        /// </summary>
        private readonly Dictionary<long, TransporterResponse> _responses;

        /// <summary>
        /// Lock object for this class.
        /// </summary>
        private readonly object _syncRoot;

        /// <summary>
        /// List of events sorted by the message id.
        /// </summary>
        private readonly Dictionary<long, ManualResetEvent> _messageEvents;

        /// <summary>
        /// Shared message id counter incremented by every request this transporter sock manages.
        /// </summary>
        private static long _lastMessageId;

        /// <summary>
        /// The state of the transporter client.
        /// </summary>
        private TransporterState _state = TransporterState.New;

        /// <summary>
        /// Pool of waiting wait events.
        /// </summary>
        private Pool<ManualResetEvent> _eventPool = new Pool<ManualResetEvent>(() => new ManualResetEvent(false));

        /// <summary>
        /// Channel to send transportation messages.
        /// </summary>
        private ITransportChannel _channel;

        /// <summary>
        /// Handles the thread creation. Each received message will create a new working item for handlung.
        /// </summary>
        private ThreadGroup _threadGroup = new ThreadGroup(typeof(TransporterBase).Name, 16);

        #endregion

        protected TransporterBase()
        {
            _responses = new Dictionary<long, TransporterResponse>();
            _syncRoot = new object();
            _messageEvents = new Dictionary<long, ManualResetEvent>();
        }

        /// <summary>
        /// Disposing is set before the teardown so callbacks arriving during it are refused by the
        /// state check.
        /// </summary>
        public void Dispose()
        {
            lock (_syncRoot)
            {
                _state = TransporterState.Disposing;
            }

            Dispose(true);

            lock (_syncRoot)
            {
                _state = TransporterState.Disposed;
            }
        }

        protected static ITransportChannelProvider GetChannelProvider()
        {
            return new NamedPipeChannelProvider();
        }

        protected abstract TransporterResponse HandleRequest(TransporterRequest request);

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                //// free up the thread group.
                if (_threadGroup != null)
                {
                    _threadGroup.Dispose();
                    _threadGroup = null;
                }

                //// free up the event pool.
                if (_eventPool != null)
                {
                    _eventPool.Dispose();
                    _eventPool = null;
                }
            }
        }

        [SuppressMessage(
            "Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object,System.Object)",
             Justification="Plans to use trace framework instead.")]
        protected void StartListening(ITransportChannel channel)
        {
            lock (_syncRoot)
            {
                // A transporter can start listening only once; a second call or a call after
                // disposal throws.
                if (_state != TransporterState.New)
                {
                    string message = string.Format("{0} while the state is {1}", "StartListening", _state);
                    throw new InvalidOperationException(message);
                }

                _channel = channel;
                _state = TransporterState.Initialized;
            }

            // Called outside the lock because the channel may deliver callbacks that take the same
            // lock.
            _channel.StartListening(OnRequestReceived, OnResponseReceived);
        }

        /// <summary>
        /// Send a async message and wait for the response message.
        /// note. For the time that this fuction is running, calling dispose on this transport will cause 
        /// exceptions. 
        /// </summary>
        /// <param name="request">The request sent to the other end.</param>
        /// <returns>The response from the other end.</returns>
        [SuppressMessage(
            "Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object,System.Object)",
             Justification="Plans to use trace framework instead.")]
        private TransporterResponse ExecuteSynchroneousRequest(TransporterRequest request)
        {
            ManualResetEvent syncEvent;
            TransporterResponse response;
            
            lock (_syncRoot)
            {
                ValidateInitializedState("ExecuteSynchroneousRequest " + request.GetType().Name, true);

                // first gets a new message id for the request.
                request.MessageId = ++_lastMessageId;

                // create a wait event.
                syncEvent = _eventPool.GetInstance();
                // Pooled events may come back still set from their last use, so they are reset
                // before being waited on.
                syncEvent.Reset();

                // added into the dictionary for response.
                _messageEvents.Add(request.MessageId, syncEvent);
            }

            // then sends then request thought the transport layer.
            SendMessage(request, true);

            // then waits for an answer.
            syncEvent.WaitOne();

            // The wait has no timeout; if no reply with this id arrives, the caller blocks
            // indefinitely.
            lock (_syncRoot)
            {
                ValidateInitializedState("ExecuteSynchroneousRequest " + request.GetType().Name, true);

                // once here, means we have got an answer, retrieve it.
                response = _responses[request.MessageId];

                // then remove temporary objects.
                _responses.Remove(request.MessageId);
                _messageEvents.Remove(request.MessageId);

                // The event is returned only after its map entry is removed, so a reused event is
                // never reachable under the old id.
                _eventPool.ReleaseInstance(syncEvent);

                return response;
            }
        }

        /// <summary>
        /// Sends the request and waits for its typed response; an error response of the other
        /// party is thrown here.
        /// </summary>
        protected TResponse ExecuteSynchroneousRequest<TRequest, TResponse>(TRequest request)
            where TRequest : TransporterRequest
            where TResponse : TransporterResponse
        {
            TransporterResponse response = ExecuteSynchroneousRequest((TransporterRequest)request);
            var errorResponse = response as InternalErrorResponse;
            if (errorResponse != null)
            {
                throw new Exceptions.RemoteCallException(request.GetType().Name + " failed on the other party.", errorResponse.Error.ToException());
            }

            return (TResponse)response;
        }

        /// <summary>
        /// Called when a request is received from the other party.
        /// </summary>
        /// <param name="request">Request that is received.</param>
        [SuppressMessage(
            "Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object,System.Object)",
             Justification = "Plans to use trace framework instead.")]
        private void OnRequestReceived(TransporterRequest request)
        {
            // queue the request to the thread group
            lock (_syncRoot)
            {
                // Requests arriving outside Initialized are dropped quietly rather than throwing
                // on the channel's read thread.
                if (!ValidateInitializedState("OnRequestReceived " + request.GetType().Name, false))
                {
                    return;
                }
            }

            // Handled on a worker thread so a slow handler does not stall the pipe read loop.
            _threadGroup.QueueUserWorkItem(OnRequestReceivedWorkItem, request);
        }

        [SuppressMessage(
            "Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "No exception is expected to skip.")]
        [SuppressMessage(
            "Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object,System.Object)",
             Justification = "Plans to use trace framework instead.")]
        private void OnRequestReceivedWorkItem(object state)
        {
            // retrieve the request.
            var request = (TransporterRequest)state;

            // expecting no throw of exceptions in this callback method. 
            if (!ValidateInitializedState("Received " + request.GetType().Name, false))
            {
                return;
            }

            TransporterResponse response;
            try
            {
                response = HandleRequest(request);
            }
            catch (Exception exception)
            {
                // response with exception message as a transport error message.
                response = new InternalErrorResponse(exception);
            }

            // reply to the other party.
            response.MessageId = request.MessageId;
            // The reply reuses the request id so the other side can match it to its waiting
            // caller; send errors are not thrown here.
            SendMessage(response, false);
        }

        [SuppressMessage(
            "Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object,System.Object)",
             Justification = "Plans to use trace framework instead.")]
        private void SendMessage(TransporterMessage message, bool throwExceptionOnError)
        {
            if (ValidateInitializedState("Expect to send " + message.GetType().Name, throwExceptionOnError))
            {
                _channel.SendMessage(message);
            }
        }

        [SuppressMessage(
            "Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object,System.Object)",
             Justification = "Plans to use trace framework instead.")]
        private bool ValidateInitializedState(string operation, bool throwExceptionOnError)
        {
            lock (_syncRoot)
            {
                var valid = _state == TransporterState.Initialized;
                if (!valid)
                {
                    string description =
                        string.Format(
                            "{0} while {1} is in state {2}",
                            operation,
                            GetType().Name,
                            _state);
                    if (throwExceptionOnError)
                    {
                        throw new InvalidOperationException(description);
                    }
                }

                return valid;
            }
        }

        [SuppressMessage(
            "Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object,System.Object)",
             Justification = "Plans to use trace framework instead.")]
        private void OnResponseReceived(TransporterResponse response)
        {
            lock (_syncRoot)
            {
                if (!ValidateInitializedState("OnResponseReceived " + response.GetType().Name, false))
                {
                    return;
                }

                // Add throws on a duplicate id, and the indexer throws when no caller is waiting
                // for this id.
                _responses.Add(response.MessageId, response);

                _messageEvents[response.MessageId].Set();
            }
        }
    }
}
