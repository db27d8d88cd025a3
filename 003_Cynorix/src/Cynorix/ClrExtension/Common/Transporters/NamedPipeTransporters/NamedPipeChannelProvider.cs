/*
 * Creates named-pipe channels for the transporter layer.
 */
using Cynorix.ClrExtension.Common.Transporters;

namespace Cynorix.ClrExtension.Common.Transporters.NamedPipeTransporters
{
    /// <summary>
    /// Provides the transportation channel based on Named Pipe.
    /// </summary>
    internal class NamedPipeChannelProvider : ITransportChannelProvider
    {
        /// <summary>
        /// Named pipes need no setup, so this does nothing.
        /// </summary>
        void ITransportChannelProvider.Initialize()
        {
        }

        ITransportServerChannel ITransportChannelProvider.CreateServerChannel()
        {
            // Each call returns a new, unstarted channel.
            return new NamedPipeServerChannel();
        }

        ITransportClientChannel ITransportChannelProvider.CreateClientChannel()
        {
            return new NamedPipeClientChannel();
        }
    }
}
