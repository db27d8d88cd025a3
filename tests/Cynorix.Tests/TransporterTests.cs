/*
 * Checks that two transporters joined by in-memory channels answer each other's requests, and that
 * a handler's exception reaches the caller as a RemoteCallException. It also checks that a request
 * reaching a disposed transporter is dropped without calling its handler. MemoryChannel passes
 * every message through Wire.Send, the full envelope round trip, then hands the result to the
 * peer's request or response callback. TestTransporter makes the protected calls of
 * TransporterBase public and answers requests through a supplied delegate. Both channels need
 * their Other link and both ends must listen before anything is sent, because SendMessage calls
 * the peer's stored callbacks directly.
 */
using System;
using Cynorix.ClrExtension.Common.Exceptions;
using Cynorix.ClrExtension.Common.Messages;
using Cynorix.ClrExtension.Common.Transporters;
using Xunit;

namespace Cynorix.Tests
{
    public class TransporterTests
    {
        [Fact]
        public void ARequestIsAnsweredByTheOtherEndAndItsFailureIsThrownAtTheCaller()
        {
            var clientChannel = new MemoryChannel();
            // Each end's Other must point at its peer before any send, since SendMessage
            // dereferences Other without a check.
            var serverChannel = new MemoryChannel { Other = clientChannel };
            clientChannel.Other = serverChannel;
            // The client only sends in this test, so its handler just returns null.
            using (var client = new TestTransporter(request => null))
            using (var server = new TestTransporter(request =>
            {
                var cultureName = ((ChangeCultureRequest)request).CultureName;
                // The culture name "xx" makes the server handler throw, so the second Send below
                // takes the failure path.
                if (cultureName == "xx")
                {
                    throw new ArgumentException("Unknown culture.");
                }

                return new ChangeCultureResponse();
            }))
            {
                // MemoryChannel delivers only to the callbacks given to its StartListening, which
                // start out null, so both ends listen before the first Send.
                server.Listen(serverChannel);
                client.Listen(clientChannel);

                Assert.NotNull(client.Send<ChangeCultureRequest, ChangeCultureResponse>(new ChangeCultureRequest { CultureName = "de-DE" }));
                // The ArgumentException thrown on the server side does not surface as itself; Send
                // at the client throws a RemoteCallException that carries it as InnerException.
                var exception = Assert.Throws<RemoteCallException>(() => client.Send<ChangeCultureRequest, ChangeCultureResponse>(new ChangeCultureRequest { CultureName = "xx" }));
                Assert.IsType<ArgumentException>(exception.InnerException);
            }
        }

        [Fact]
        public void ARequestArrivingAfterTheTransporterIsDisposedIsDropped()
        {
            var clientChannel = new MemoryChannel();
            var serverChannel = new MemoryChannel { Other = clientChannel };
            clientChannel.Other = serverChannel;
            // Set only if the handler runs, so it stays false when the request is dropped.
            bool handled = false;
            var server = new TestTransporter(request =>
            {
                handled = true;
                return new ChangeCultureResponse();
            });
            server.Listen(serverChannel);
            // Disposed right after listening, so the channel still holds the server's callbacks
            // when the request arrives.
            server.Dispose();

            // The channel's read thread delivers the request; it must not throw there.
            clientChannel.SendMessage(new ChangeCultureRequest { CultureName = "de-DE" });

            Assert.False(handled);
        }

        /// <summary>
        /// Opens TransporterBase's protected listening and request calls to the tests and routes
        /// incoming requests to a delegate.
        /// </summary>
        private class TestTransporter : TransporterBase
        {
            /// <summary>
            /// Decides each incoming request's answer; an exception it throws is what the first
            /// test expects back at the caller.
            /// </summary>
            private readonly Func<TransporterRequest, TransporterResponse> _handler;

            public TestTransporter(Func<TransporterRequest, TransporterResponse> handler)
            {
                _handler = handler;
            }

            public void Listen(ITransportChannel channel)
            {
                StartListening(channel);
            }

            public TResponse Send<TRequest, TResponse>(TRequest request)
                where TRequest : TransporterRequest
                where TResponse : TransporterResponse
            {
                // Send returns whatever ExecuteSynchroneousRequest returns for the request, typed
                // as TResponse.
                return ExecuteSynchroneousRequest<TRequest, TResponse>(request);
            }

            protected override TransporterResponse HandleRequest(TransporterRequest request)
            {
                return _handler(request);
            }
        }

        /// <summary>
        /// One end of an in-memory connection; messages travel in the envelope format.
        /// </summary>
        private class MemoryChannel : ITransportChannel
        {
            /// <summary>
            /// Both callbacks stay null until StartListening is called, so a message delivered to
            /// this end before then throws NullReferenceException.
            /// </summary>
            private Action<TransporterRequest> _requestCallback;
            private Action<TransporterResponse> _responseCallback;

            public MemoryChannel Other { get; set; }

            public void StartListening(Action<TransporterRequest> requestCallback, Action<TransporterResponse> responseCallback)
            {
                _requestCallback = requestCallback;
                _responseCallback = responseCallback;
            }

            /// <summary>
            /// The peer never gets the object that was passed in; it gets what Wire.Send unpacked
            /// from the envelope. Anything that is not a request is cast to TransporterResponse, so
            /// a third kind of message would throw InvalidCastException.
            /// </summary>
            public void SendMessage(TransporterMessage message)
            {
                var received = Wire.Send(message);
                if (received is TransporterRequest request)
                {
                    Other._requestCallback(request);
                }
                else
                {
                    Other._responseCallback((TransporterResponse)received);
                }
            }
        }
    }
}
