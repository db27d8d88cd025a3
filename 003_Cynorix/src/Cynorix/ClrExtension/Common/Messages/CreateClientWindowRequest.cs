using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Asks the surrogate to host the control of a user interface function in a window of its own.
    /// </summary>
    [DataContract]
    internal class CreateClientWindowRequest : TransporterRequest
    {
        [DataMember]
        public ObjectReference DtmUiFunction { get; set; }
    }
}
