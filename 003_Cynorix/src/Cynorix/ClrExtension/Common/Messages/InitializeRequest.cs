using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Hands the surrogate its configuration once it is connected.
    /// </summary>
    [DataContract]
    internal class InitializeRequest : TransporterRequest
    {
        [DataMember]
        public SurrogateConfiguration SurrogateConfiguration { get; set; }
    }
}
