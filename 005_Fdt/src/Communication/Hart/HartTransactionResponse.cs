namespace Fdt.Communication.Hart
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// This class implements the FDT interface representing a Hart HartTransactionResponse
    /// </summary>
    [DataContract]
    public sealed class HartTransactionResponse : TransactionResponse
    {
        /// <summary>
        /// Gets or sets the commandNumber.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Byte CommandNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the burstFrame.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool BurstFrame { get; set; }

        /// <summary>
        /// Gets or sets the Status.
        /// </summary>
        [DataMember(IsRequired = true)]
        public HartStatus Status { get; set; }

        /// <summary>
        /// Gets or sets the CommunicationData.
        /// </summary>
        [DataMember(IsRequired = false)]
        public byte[] CommunicationData { get; set; }

        /// <summary>
        /// Initializes a new instance of the HartTransactionResponse class.
        /// </summary>
        public HartTransactionResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HartTransactionResponse class.
        /// </summary>
        /// <param name="communicationRef">The communication reference.</param>
        /// <param name="commandNumber">The command number.</param>
        /// <param name="burstFrame">The burst frame.</param>
        /// <param name="status">The status.</param>
        public HartTransactionResponse(Guid communicationRef, Byte commandNumber, bool burstFrame, HartStatus status)
        {
            // The reference ties this response to the request it answers.
            this.CommunicationReference = communicationRef;
            this.CommandNumber = commandNumber;
            this.BurstFrame = burstFrame;
            // Status is required but not checked for null here; the caller supplies it, and
            // CommunicationData stays null unless set afterwards.
            this.Status = status;
        }
    }
}
