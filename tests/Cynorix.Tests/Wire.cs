/*
 * Test helpers that push a message through the envelope format the way a channel would. Send packs
 * the message into an envelope and lets one StreamEnvelopeFormatter cut it into wire messages.
 * Each piece is fed to a second formatter, and Send returns what that formatter unpacks.
 * WireInvocation runs every IGenericInvocation call through that round trip before passing it to
 * Target, and for InvokeMethod it also sends the result back through.
 */
using System;
using System.Collections.Generic;
using Cynorix.ClrExtension.Common.Messages;
using Cynorix.ClrExtension.Common.ObjectManagement.Interfaces;
using Cynorix.ClrExtension.Common.Transporters.EnvelopeFormatters;

namespace Cynorix.Tests
{
    /// <summary>
    /// Sends messages through the envelope format as a channel would: packed, cut into wire
    /// messages, joined again and unpacked.
    /// </summary>
    internal static class Wire
    {
        public static T Send<T>(T message) where T : TransporterMessage
        {
            TransporterEnvelope received = null;
            // The receiver never sends anything, so its send callback is empty; its envelope
            // callback keeps the envelope it rebuilt from the pieces.
            var receiver = new StreamEnvelopeFormatter((b, o, c) => { }, envelope => received = envelope);
            var sender = new StreamEnvelopeFormatter(
                (buffer, offset, count) =>
                {
                    // Each piece is copied into a buffer of MaxSendMessageLength bytes, and count
                    // tells the receiver how many of those bytes are filled.
                    var wireMessage = new byte[receiver.MaxSendMessageLength];
                    Buffer.BlockCopy(buffer, offset, wireMessage, 0, count);
                    receiver.OnReceivedMessage(wireMessage, count);
                },
                envelope => { });
            sender.SendEnvelope(TransporterEnvelope.Package(message));
            // The receiver has to finish the envelope before SendEnvelope returns; if it has not,
            // received is still null and this line throws.
            return (T)received.Unpackage();
        }
    }

    /// <summary>
    /// Connects one object table to the local side of another through the envelope format.
    /// </summary>
    internal class WireInvocation : IGenericInvocation
    {
        /// <summary>
        /// Must be set before any call, since every method forwards to it without a null check.
        /// </summary>
        public IGenericInvocation Target { get; set; }

        public void InvokeDispose(ObjectReference target)
        {
            var request = Wire.Send(new DisposeRequest { Target = target });
            Target.InvokeDispose(request.Target);
        }

        public void Release(ObjectReference target, int referenceCount)
        {
            var request = Wire.Send(new ReleaseRequest { Target = target, ReferenceCount = referenceCount });
            Target.Release(request.Target, request.ReferenceCount);
        }

        /// <summary>
        /// A request round trip, the call on Target with the unpacked values, then a response round
        /// trip, so the message types in both directions are exercised.
        /// </summary>
        public InvokeResult InvokeMethod(ObjectReference target, MethodReference method, IEnumerable<ParameterCarrier> parameterCarriers)
        {
            var request = Wire.Send(new InvokeMethodRequest(target, method, parameterCarriers));
            var result = Target.InvokeMethod(request.Target, request.Method, request.ParameterCarriers);
            return Wire.Send(new InvokeMethodResponse { InvokeResult = result }).InvokeResult;
        }
    }
}
