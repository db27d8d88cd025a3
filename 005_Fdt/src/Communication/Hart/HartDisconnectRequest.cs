namespace Fdt.Communication.Hart
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// This class implements the FDT interface representing a HART DisconnectRequest
    /// </summary>
    [DataContract]
    public sealed class HartDisconnectRequest : DisconnectRequest
    {
        /// <summary>
        /// Initializes a new instance of the HartDisconnectRequest class.
        /// </summary>
        public HartDisconnectRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HartDisconnectRequest class.
        /// </summary>
        /// <param name="communicationRef">reference to the communication</param>
        public HartDisconnectRequest(Guid communicationRef)
        {
            // Only the communication reference is set; every other member keeps the value the base
            // type gives it.
            this.CommunicationReference = communicationRef;
        }
    }
}
