namespace Fdt.Communication.Hart
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// This class implements the FDT interface representing a HART UnsubscribeResponse
    /// </summary>
    [DataContract]
    public sealed class HartUnsubscribeResponse : UnsubscribeResponse
    {
        /// <summary>
        /// Initializes a new instance of the HartUnsubscribeResponse class.
        /// </summary>
        public HartUnsubscribeResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HartUnsubscribeResponse class.
        /// </summary>
        /// <param name="communicationRef">The reference of the communication.</param>
        public HartUnsubscribeResponse(Guid communicationRef)
        {
            // Only the communication reference is set; the response mirrors the unsubscribe
            // request with no extra data.
            this.CommunicationReference = communicationRef;
        }
    }
}
