/*
 * Server end of a named-pipe channel. Start creates a single-instance, message-mode pipe named by
 * a given id or a new GUID and waits for a client without blocking. StartListening may be called
 * before or after the client connects. _clientConnected and _listeningRequested, both read under
 * _serverStreamLock, let whichever of StartListening or OnClientConnected runs second start the
 * base read loop. When the pipe closes, ClientDisconnected is raised and the channel is disposed.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO.Pipes;

namespace Cynorix.ClrExtension.Common.Transporters.NamedPipeTransporters
{
    /// <summary>
    /// Provides a NamedPipe implementation of the Transporter Server (e.g. Server Channel).
    /// </summary>
    internal class NamedPipeServerChannel : NamedPipeChannel, ITransportServerChannel
    {
        /// <summary>
        /// Guards _serverStream, _clientConnected and _listeningRequested.
        /// </summary>
        private readonly object _serverStreamLock = new object();
        private bool _clientConnected;
        private bool _listeningRequested;
        private NamedPipeServerStream _serverStream;

        void ITransportChannel.SendMessage(Messages.TransporterMessage message)
        {
            WriteObject(message);
        }

        private Action<Messages.TransporterRequest> _requestCallback;
        private Action<Messages.TransporterResponse> _responseCallback;

        void ITransportChannel.StartListening(Action<Messages.TransporterRequest> requestCallback, Action<Messages.TransporterResponse> responseCallback)
        {
            _requestCallback = requestCallback;
            _responseCallback = responseCallback;
            
            bool startNow;
            lock (_serverStreamLock)
            {
                // If a client is already connected, reading starts here. Otherwise the request is
                // recorded and OnClientConnected starts reading.
                startNow = _clientConnected;
                if (!startNow)
                {
                    _listeningRequested = true;
                }
            }

            if (startNow)
            {
                StartListening(_serverStream);
            }
        }

        void ITransportServerChannel.Shutdown()
        {
            Dispose();
        }

        string ITransportServerChannel.Start()
        {
            // The GUID string becomes the pipe name and is returned so a client can connect to it.
            string serverId = Guid.NewGuid().ToString();
            ((ITransportServerChannel)this).Start(serverId);
            return serverId;
        }

        void ITransportServerChannel.Start(string presetServerId)
        {
            lock (_serverStreamLock)
            {
                // With a maximum of one server instance, each channel serves one client.
                _serverStream = new NamedPipeServerStream(
                    presetServerId,
                    PipeDirection.InOut,
                    1,
                    PipeTransmissionMode.Message,
                    PipeOptions.Asynchronous);
            }
            _clientConnected = false;
            _listeningRequested = false;

            // The stream is passed as state so OnClientConnected can tell whether it is still the
            // current stream.
            _serverStream.BeginWaitForConnection(OnClientConnected, _serverStream);
        }

        public event Action ClientDisconnected;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeServerStream();
            }
            
            base.Dispose(disposing);
        }

        protected override void OnRequestReceived(Messages.TransporterRequest request)
        {
            // The callbacks are assigned in StartListening before any read starts, so they are set
            // when messages arrive.
            _requestCallback(request);
        }

        protected override void OnResponseReceived(Messages.TransporterResponse response)
        {
            _responseCallback(response);
        }

        protected override void OnPipeClosed()
        {
            _clientConnected = false;
            // The event is raised before base.OnPipeClosed disposes the stream and formatter.
            InvokeClientDisconnected();

            base.OnPipeClosed();
        }

        [Conditional("TRACE_CLREXT_IPC")]
        private static void Trace(string format, params object[] args)
        {
            string.Format(CultureInfo.InvariantCulture, format, args);
        }

        private void DisposeServerStream()
        {
            lock (_serverStreamLock)
            {
                if (_serverStream != null)
                {
                    _serverStream.Dispose();
                    _serverStream = null;
                }
            }
        }

        private void InvokeClientDisconnected()
        {
            Action handler = ClientDisconnected;
            if (handler != null)
            {
                handler();
            }
        }

        private void OnClientConnected(IAsyncResult asyncResult)
        {
            var stream = (NamedPipeServerStream)asyncResult.AsyncState;
            bool startNow;
            lock (_serverStreamLock)
            {
                // The channel was shut down or restarted before a client connected.
                if (stream == null || stream != _serverStream)
                {
                    return;
                }

                // Exceptions from completing the wait are thrown on the callback thread.
                stream.EndWaitForConnection(asyncResult);

                // Set together with the deferred flag check under the lock, so reading starts once.
                _clientConnected = true;
                startNow = _listeningRequested;
                _listeningRequested = false;
            }

            if (startNow)
            {
                // Called outside the lock, with the same stream that was checked against
                // _serverStream.
                StartListening(stream);
            }
        }
    }
}
