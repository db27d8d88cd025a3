namespace Fdt.Communication.Hart
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// This class implements the FDT interface representing a HART UnsubscribeRequest
    /// </summary>
    [DataContract]
    public sealed class HartUnsubscribeRequest : UnsubscribeRequest
    {
        /// <summary>
        /// Initializes a new instance of the HartUnsubscribeRequest class.
        /// </summary>
        public HartUnsubscribeRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HartUnsubscribeRequest class.
        /// </summary>
        /// <param name="communicationRef">The communication Id.</param>
        public HartUnsubscribeRequest(Guid communicationRef)
        {
            // Only the communication reference is set; no protocol specific members are added by
            // this request.
            this.CommunicationReference = communicationRef;
        }
    }
}
