using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Tells the other end that this side dropped its references to one of the other end's objects.
    /// </summary>
    [DataContract]
    internal class ReleaseRequest : TransporterRequest
    {
        [DataMember]
        public ObjectReference Target { get; set; }

        [DataMember]
        public Int32 ReferenceCount { get; set; }
    }
}
