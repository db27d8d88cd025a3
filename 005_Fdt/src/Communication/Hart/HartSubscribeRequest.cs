namespace Fdt.Communication.Hart
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// This class implements the FDT interface representing a FDT SubscribeRequest
    /// </summary>
    [DataContract]
    public sealed class HartSubscribeRequest : SubscribeRequest
    {
        /// <summary>
        /// Initializes a new instance of the HartSubscribeRequest class.
        /// </summary>
        public HartSubscribeRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HartSubscribeRequest class.
        /// </summary>
        /// <param name="communicationRef">Communication reference</param>
        public HartSubscribeRequest(Guid communicationRef)
        {
            // Only the communication reference is set; the subscribe request carries no protocol
            // specific members of its own.
            this.CommunicationReference = communicationRef;
        }
    }
}
