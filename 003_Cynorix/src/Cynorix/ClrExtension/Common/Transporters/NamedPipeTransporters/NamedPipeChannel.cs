/*
 * Carries transporter messages over a pipe stream that reads and writes whole pipe messages. A
 * read loop fills a buffer sized by the envelope formatter and passes each complete pipe message
 * to that formatter. The formatter calls back with decoded envelopes, which are unpacked and sent
 * to the request or response handler. Outgoing messages are packed into envelopes and sent through
 * the formatter, which calls SendMessage to write bytes to the pipe. StartListening must run
 * before WriteObject. Clearing the formatter on dispose quietly stops both sending and the read
 * loop.
 */
using System;
using System.IO.Pipes;
using Cynorix.ClrExtension.Common.Messages;
using Cynorix.ClrExtension.Common.Transporters.EnvelopeFormatters;

namespace Cynorix.ClrExtension.Common.Transporters.NamedPipeTransporters
{
    /// <summary>
    /// Defines a basic named pipe channel functionality, create a StreamEnvelopeFormatter and
    /// provide the ability to delegate received messages.
    /// </summary>
    internal abstract class NamedPipeChannel : IDisposable
    {
        #region Members

        /// <summary>
        /// Guards _formatter and _readBuffer. StartListening replaces them and dispose clears them,
        /// while read callbacks and writers on other threads take copies.
        /// </summary>
        private readonly object _formatterLock = new object();

        /// <summary>
        /// Helper class for this object, include read, write, format etc...
        /// </summary>
        private PipeStream _pipeStream;

        /// <summary>
        /// The buffer used for reading from the NamedPipe.
        /// </summary>
        private byte[] _readBuffer;

        /// <summary>
        /// Envelope formatter helps format the raw input bytes get from the NamedPipe.
        /// </summary>
        private EnvelopeFormatter _formatter;

        #endregion

        #region Public Methods

        protected NamedPipeChannel()
        {
        }

        protected abstract void OnRequestReceived(TransporterRequest request);

        protected abstract void OnResponseReceived(TransporterResponse response);
        
        public void Dispose()
        {
            // In this class Dispose(true) only drops the formatter; subclass overrides free their
            // pipe stream first.
            Dispose(true);
        }

        #endregion

        #region Protected Methods

        protected virtual void Dispose(bool disposing)
        {
            DisposeEnvelopeFormatter();
        }

        protected virtual void OnPipeClosed()
        {
            // Reached when a read returns zero bytes. Dropping the formatter makes any later
            // SendMessage return without writing.
            Dispose();
        }

        protected void StartListening(PipeStream pipeStream)
        {
            // The formatter and buffer must exist before BeginReadPipe passes _readBuffer and its
            // length to BeginRead.
            CreateEnvelopeFormatter();
            
            _pipeStream = pipeStream;

            // Passing true makes an ObjectDisposedException on the first read reach the caller;
            // later reads pass false and end quietly.
            BeginReadPipe(true);
        }

        protected void WriteObject(TransporterMessage message)
        {
            if (_pipeStream == null)
            {
                throw new InvalidOperationException("Please starting listening before write object.!");
            }

            EnvelopeFormatter formatter;
            // The formatter is copied under the lock and used outside it, so sending never holds
            // the lock. After dispose the copy is null and the message is dropped without an
            // error.
            lock (_formatterLock)
            {
                formatter = _formatter;
            }

            if (formatter != null)
            {
                var envelop = TransporterEnvelope.Package(message);
                formatter.SendEnvelope(envelop);
            }
        }

        #endregion

        #region Private Methods

        private void CreateEnvelopeFormatter()
        {
            lock (_formatterLock)            
            {
                _formatter = new StreamEnvelopeFormatter(SendMessage, OnTransporterMessageReceived);
                // The buffer is the formatter's maximum message length, so each pipe message must
                // fit in one read (see OnReadComplete).
                _readBuffer = new byte[_formatter.MaxSendMessageLength];
            }
        }

        private void DisposeEnvelopeFormatter()
        {
            lock (_formatterLock)            
            {
                if (_formatter != null)
                {
                    _formatter.Dispose();
                    // A null formatter is the signal that SendMessage and OnReadComplete check
                    // before doing anything.
                    _formatter = null;
                    _readBuffer = null;
                }
            }
        }

        private void SendMessage(byte[] buffer, int offset, int count)
        {
            lock (_formatterLock)            
            {
                // if the envelop formatter is being disposed, do not send messages.
                if (_formatter == null)
                {
                    return;
                }
            }

            // Only the null check runs under the lock; the write itself happens outside it.
            _pipeStream.Write(buffer, offset, count);
        }

        private void OnTransporterMessageReceived(TransporterEnvelope transporterInfo)
        {
            // A message that is neither a request nor a response is dropped.
            var message = transporterInfo.Unpackage();
            var request = message as TransporterRequest;
            if (request != null)
            {
                OnRequestReceived(request);
            }
            else
            {
                var response = message as TransporterResponse;
                if (response != null)
                {
                    OnResponseReceived(response);
                }
            }
        }

        private void OnReadComplete(IAsyncResult asyncResult)
        {
            // EndReadPipe turns an IOException into 0, so a broken pipe is handled the same way as
            // a closed one.
            int idelength = EndReadPipe(asyncResult);

            if (idelength == 0)
            {
                OnPipeClosed();
            }
            else
            {
                EnvelopeFormatter formatter;
                byte[] readBuffer;
                lock (_formatterLock)
                {
                    formatter = _formatter;
                    readBuffer = _readBuffer;
                }

                if (formatter == null)
                {
                    return;
                }

                bool messageComplete;
                try
                {
                    // If reading this property throws, for example on a disposed stream, the read
                    // loop ends without starting another read.
                    messageComplete = _pipeStream.IsMessageComplete;
                }
                catch (Exception)
                {
                    return;
                }

                if (messageComplete)
                {
                    // Only the first idelength bytes are valid. A 40-byte pipe message passes the
                    // shared buffer with a count of 40.
                    formatter.OnReceivedMessage(readBuffer, idelength);
                }
                else
                {
                    // A pipe message larger than the buffer arrives in parts, and this exception
                    // is thrown on the async callback thread.
                    throw new InvalidOperationException("Every sent message should be less or equal to Buffer Size!");
                }

                // stop reading if the pipe is closed.
                if (_pipeStream.IsConnected)
                {
                    BeginReadPipe(false);
                }
            }
        }

        private void BeginReadPipe(bool throwExceptionOnError)
        {
            try
            {
                // Each completed read calls OnReadComplete, which starts the next read. This gives
                // one read in flight at a time.
                _pipeStream.BeginRead(_readBuffer, 0, _readBuffer.Length, OnReadComplete, null);
            }
            catch (ObjectDisposedException)
            {
                // ignore object dispose exception
                if (throwExceptionOnError)
                {
                    throw;
                } 
            }
        }

        private int EndReadPipe(IAsyncResult asyncResult)
        {
            try
            {
                return _pipeStream.EndRead(asyncResult);
            }
            catch (System.IO.IOException)
            {
                // return 0 when the pipe has been closed
                return 0;
            }
        }

        #endregion
    }
}
