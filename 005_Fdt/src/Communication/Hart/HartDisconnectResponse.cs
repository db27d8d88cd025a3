namespace Fdt.Communication.Hart
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// This class implements the FDT interface representing a Hart HartDisconnectResponse
    /// </summary>
    [DataContract]
    public sealed class HartDisconnectResponse : DisconnectResponse
    {
        /// <summary>
        /// Initializes a new instance of the HartDisconnectResponse class.
        /// </summary>
        public HartDisconnectResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HartDisconnectResponse class.
        /// </summary>
        /// <param name="communicationRef">reference of the communication</param>
        public HartDisconnectResponse(Guid communicationRef)
        {
            // Only the communication reference is set; this response carries no protocol specific
            // data beyond what the base type defines.
            this.CommunicationReference = communicationRef;
        }
    }
}
