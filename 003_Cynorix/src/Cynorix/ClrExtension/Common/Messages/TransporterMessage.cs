using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// A message between the two ends of a transporter; a response carries the id of the request
    /// it answers.
    /// </summary>
    [DataContract]
    internal abstract class TransporterMessage
    {
        [DataMember]
        public Int64 MessageId { get; set; }
    }
}
