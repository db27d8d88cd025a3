using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Answers an <see cref="InvokeMethodRequest"/> with the outcome of the call.
    /// </summary>
    [DataContract]
    internal class InvokeMethodResponse : TransporterResponse
    {
        [DataMember]
        public InvokeResult InvokeResult { get; set; }
    }
}
