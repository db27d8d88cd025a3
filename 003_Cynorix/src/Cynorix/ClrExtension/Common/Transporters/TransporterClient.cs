/*
 * Client-side transporter. Connect gets a named-pipe client channel from the provider and connects
 * it to the server id given at construction. It then passes the channel to the base
 * StartListening, which registers the request and response handlers and moves the base to
 * Initialized. Because the base throws unless its state is New, Connect works only once per
 * instance. Disconnect goes through the base Dispose: this override disconnects and frees the
 * channel, then the base frees its thread group and event pool.
 */
using System.Diagnostics;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;

namespace Cynorix.ClrExtension.Common.Transporters
{
    /// <summary>
    /// Provides a common transporter base for common base functionality in the client proxy.
    /// </summary>
    internal abstract class TransporterClient : TransporterBase
    {
        private readonly string _serverId;
        private ITransportClientChannel _clientChannel;
        /// <summary>
        /// This lock is separate from the base class's private lock and guards only _clientChannel.
        /// </summary>
        private readonly object _syncRoot = new object();

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Working API, but not yet called internally")]
        protected TransporterClient(string id)
        {
            _serverId = id;
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Working API, but not yet called internally")]
        public void Connect()
        {
            InitClientChannel();

            // The channel is already connected here, so the base can start reading right away.
            StartListening(_clientChannel);
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Working API, but not yet called internally")]
        public void Disconnect()
        {
            Dispose();
        }

        [Conditional("TRACE_CLREXT_IPC")]
        private static void Trace(string format, params object[] args)
        {
            // Compiled only when TRACE_CLREXT_IPC is defined, and the formatted text is discarded.
            string.Format(CultureInfo.InvariantCulture, format, args);
        }

        /// <summary>
        /// Initializes a client channel to be used for communication with the server.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Working API, but not yet called internally")]
        private void InitClientChannel()
        {
            lock (_syncRoot)
            {
                ITransportChannelProvider channelProvider = GetChannelProvider();
                _clientChannel = channelProvider.CreateClientChannel();
                // Blocks until the server pipe exists and accepts the connection.
                _clientChannel.Connect(_serverId);
            }
        }

        /// <summary>
        /// Deinitializes the client channel.
        /// </summary>
        private void DeInitClientChannel()
        {
            lock (_syncRoot)
            {
                if (_clientChannel != null)
                {
                    _clientChannel.Disconnect();
                    // Disconnect has already disposed the named-pipe channel. This second dispose
                    // finds its stream and formatter null and does nothing.
                    _clientChannel.Dispose();
                    _clientChannel = null;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DeInitClientChannel();
            }

            base.Dispose(disposing);
        }
    }
}
