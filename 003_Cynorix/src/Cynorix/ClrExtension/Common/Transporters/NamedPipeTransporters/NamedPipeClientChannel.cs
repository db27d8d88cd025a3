/*
 * Client end of a named-pipe channel. Connect opens a client stream to the local pipe named by the
 * server id and blocks until it connects. It then switches the stream to message read mode.
 * StartListening stores the callbacks and starts the base read loop on that stream, so Connect
 * must come first. Disconnect frees the stream and formatter and then clears the callbacks.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO.Pipes;

namespace Cynorix.ClrExtension.Common.Transporters.NamedPipeTransporters
{
    /// <summary>
    /// Provides a NamedPipe implementation of the Transporter Client (e.g. Client Channel).
    /// </summary>
    internal class NamedPipeClientChannel : NamedPipeChannel, ITransportClientChannel
    {
        private readonly object _clientStreamLock = new object();
        private string _serverId;
        private NamedPipeClientStream _clientStream;

        void ITransportClientChannel.Connect(string serverId)
        {
            _serverId = serverId;
            CreateClientStream();
        }

        void ITransportClientChannel.Disconnect()
        {
            // Disposing before the callbacks are cleared stops the read loop first. The null
            // checks in the handlers drop anything that arrives afterwards.
            Dispose();
            _requestCallback = null;
            _responseCallback = null;
        }

        /// <summary>
        /// Callback type to handle incoming requests.
        /// </summary>
        private Action<Messages.TransporterRequest> _requestCallback;
        private Action<Messages.TransporterResponse> _responseCallback;

        void ITransportChannel.StartListening(Action<Messages.TransporterRequest> requestCallback, Action<Messages.TransporterResponse> responseCallback)
        {
            _requestCallback = requestCallback;
            _responseCallback = responseCallback;
            StartListening(_clientStream);
        }

        void ITransportChannel.SendMessage(Messages.TransporterMessage message)
        {
            WriteObject(message);
        }

        [Conditional("TRACE_CLREXT_IPC")]
        private static void Trace(string format, params object[] args)
        {
            // Compiled only when TRACE_CLREXT_IPC is defined, and the formatted text is discarded.
            string.Format(CultureInfo.InvariantCulture, format, args);
        }

        private void CreateClientStream()
        {
            lock (_clientStreamLock)
            {
                // "." is the local machine. Asynchronous mode is needed for the base class's
                // BeginRead.
                _clientStream = new NamedPipeClientStream(
                    ".",
                    _serverId,
                    PipeDirection.InOut,
                    PipeOptions.Asynchronous);
                // Connect with no timeout waits until a server pipe with this name is available.
                _clientStream.Connect();

                // changes the read mode to message mode. since does not work well when
                // the we use the start constructor of the pipe.
                _clientStream.ReadMode = PipeTransmissionMode.Message;
            }
        }

        private void DisposeClientStream()
        {
            lock (_clientStreamLock)
            {
                if (_clientStream != null)
                {
                    _clientStream.Dispose();
                    _clientStream = null;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The stream is freed before base.Dispose drops the formatter.
                DisposeClientStream();
            }

            base.Dispose(disposing);
        }

        protected override void OnRequestReceived(Messages.TransporterRequest request)
        {
            if (_requestCallback == null)
            {
                return;
            }

            _requestCallback(request);
        }

        protected override void OnResponseReceived(Messages.TransporterResponse response)
        {
            if (_responseCallback == null)
            {
                return;
            }

            _responseCallback(response);
        }
    }
}
