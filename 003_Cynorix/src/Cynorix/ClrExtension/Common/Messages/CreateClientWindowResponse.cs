/*
 * Carries the answer to a client window request: the window's handle as a 64-bit integer, sent as
 * a data contract.
 */
using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Answers a <see cref="CreateClientWindowRequest"/>.
    /// </summary>
    [DataContract]
    internal class CreateClientWindowResponse : TransporterResponse
    {
        [DataMember]
        public Int64 WindowHandle { get; set; }
    }
}
