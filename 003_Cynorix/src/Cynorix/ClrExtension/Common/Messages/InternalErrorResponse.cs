using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Sent instead of the expected response when handling a request threw.
    /// </summary>
    [DataContract]
    internal class InternalErrorResponse : TransporterResponse
    {
        public InternalErrorResponse(Exception exception)
        {
            Error = ExceptionInfo.Create(exception);
        }

        [DataMember]
        public ExceptionInfo Error { get; private set; }
    }
}
