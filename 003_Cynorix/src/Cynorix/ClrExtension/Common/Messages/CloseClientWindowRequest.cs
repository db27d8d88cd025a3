using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Asks the surrogate to close the window of a user interface function.
    /// </summary>
    [DataContract]
    internal class CloseClientWindowRequest : TransporterRequest
    {
        [DataMember]
        public ObjectReference DtmUiFunction { get; set; }
    }
}
