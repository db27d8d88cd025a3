/*
 * Sending writes the two envelope strings with BinaryWriter's length prefixes and splits the bytes
 * into pieces under a send lock. Receiving appends each piece's payload to one buffer under a
 * receive lock and, on the last flag, reads both strings back and hands a new envelope to the
 * callback outside that lock. After Dispose the buffer is gone and incoming pieces are dropped.
 */
using System;
using System.IO;
using System.Text;
using Cynorix.ClrExtension.Common.Messages;

namespace Cynorix.ClrExtension.Common.Transporters.EnvelopeFormatters
{
    /// <summary>
    /// Writes an envelope as a byte stream (message type and body, UTF-8) cut into wire messages
    /// of at most <see cref="MaxSendMessageLength"/> bytes. Each wire message starts with one
    /// flag byte, 1 on the last piece of an envelope; the receiver joins the pieces until then.
    /// </summary>
    internal class StreamEnvelopeFormatter : EnvelopeFormatter
    {
        private const Int32 MaxMessageLength = 64 * 1024;
        private const Byte MorePieces = 0;
        private const Byte LastPiece = 1;

        private readonly Action<Byte[], Int32, Int32> _sendMessage;
        private readonly Action<TransporterEnvelope> _envelopeReceived;
        private readonly object _sendLock = new object();
        private readonly object _receiveLock = new object();
        private MemoryStream _received = new MemoryStream();

        public StreamEnvelopeFormatter(Action<Byte[], Int32, Int32> sendMessage, Action<TransporterEnvelope> envelopeReceived)
        {
            _sendMessage = sendMessage;
            _envelopeReceived = envelopeReceived;
        }

        public override Int32 MaxSendMessageLength
        {
            get { return MaxMessageLength; }
        }

        public override void SendEnvelope(TransporterEnvelope envelope)
        {
            Byte[] data;
            using (var stream = new MemoryStream())
            {
                using (var writer = new BinaryWriter(stream, Encoding.UTF8))
                {
                    writer.Write(envelope.MessageType);
                    writer.Write(envelope.Body);
                }

                data = stream.ToArray();
            }

            // The same buffer is refilled for every piece, so the send action must be done with
            // its bytes when it returns.
            var piece = new Byte[MaxMessageLength];
            // The pieces of one envelope must not interleave with those of another sending thread.
            lock (_sendLock)
            {
                var offset = 0;
                do
                {
                    // One byte goes to the flag, leaving 65535 payload bytes: a 150000-byte
                    // envelope goes out as 65535, 65535 and 18930 bytes flagged 0, 0, 1, and the
                    // do-while always sends at least one piece.
                    var count = Math.Min(MaxMessageLength - 1, data.Length - offset);
                    piece[0] = offset + count == data.Length ? LastPiece : MorePieces;
                    Buffer.BlockCopy(data, offset, piece, 1, count);
                    _sendMessage(piece, 0, count + 1);
                    offset += count;
                }
                while (offset < data.Length);
            }
        }

        public override void OnReceivedMessage(Byte[] buffer, Int32 length)
        {
            TransporterEnvelope envelope = null;
            lock (_receiveLock)
            {
                if (_received == null)
                {
                    return;
                }

                // The flag byte is skipped and payloads are simply appended, so pieces must arrive
                // in order and one envelope at a time.
                _received.Write(buffer, 1, length - 1);
                if (buffer[0] == LastPiece)
                {
                    _received.Position = 0;
                    using (var reader = new BinaryReader(_received, Encoding.UTF8))
                    {
                        envelope = new TransporterEnvelope(reader.ReadString(), reader.ReadString());
                    }

                    // A fresh stream replaces the one the reader closed, ready for the next
                    // envelope.
                    _received = new MemoryStream();
                }
            }

            if (envelope != null)
            {
                // Called outside the lock, so a slow handler does not keep other threads from
                // appending received pieces.
                _envelopeReceived(envelope);
            }
        }

        protected override void Dispose(Boolean disposing)
        {
            lock (_receiveLock)
            {
                if (_received != null)
                {
                    _received.Dispose();
                    _received = null;
                }
            }

            base.Dispose(disposing);
        }
    }
}
