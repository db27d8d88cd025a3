using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Asks the other end to dispose a local object of its table.
    /// </summary>
    [DataContract]
    internal class DisposeRequest : TransporterRequest
    {
        [DataMember]
        public ObjectReference Target { get; set; }
    }
}
