namespace Fdt.Communication.Hart
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// This class implements the FDT interface representing a HART SubscribeResponse
    /// </summary>
    [DataContract]
    public sealed class HartSubscribeResponse : SubscribeResponse
    {
        /// <summary>
        /// Gets or sets a value indicating whether the BurstModeDetected.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool BurstModeDetected { get; set; }

        /// <summary>
        /// Initializes a new instance of the HartSubscribeResponse class.
        /// </summary>
        public HartSubscribeResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HartSubscribeResponse class.
        /// </summary>
        /// <param name="communicationRef">Communication reference</param>
        /// <param name="burstModeDetected">burst mode detected</param>
        public HartSubscribeResponse(Guid communicationRef, bool burstModeDetected)
        {
            // The reference ties this response to the communication it answers.
            this.CommunicationReference = communicationRef;
            // BurstModeDetected is a required data member, so it is serialized even when false.
            this.BurstModeDetected = burstModeDetected;
        }
    }
}
