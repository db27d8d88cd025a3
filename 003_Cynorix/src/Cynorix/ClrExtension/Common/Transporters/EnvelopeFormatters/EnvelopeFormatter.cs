using System;
using Cynorix.ClrExtension.Common.Messages;

namespace Cynorix.ClrExtension.Common.Transporters.EnvelopeFormatters
{
    /// <summary>
    /// Turns envelopes into the wire messages of a channel and back; no wire message is longer
    /// than <see cref="MaxSendMessageLength"/>.
    /// </summary>
    internal abstract class EnvelopeFormatter : IDisposable
    {
        public abstract Int32 MaxSendMessageLength { get; }

        public abstract void SendEnvelope(TransporterEnvelope envelope);

        /// <summary>
        /// Takes one wire message as read from the channel.
        /// </summary>
        public abstract void OnReceivedMessage(Byte[] buffer, Int32 length);

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(Boolean disposing)
        {
        }
    }
}
