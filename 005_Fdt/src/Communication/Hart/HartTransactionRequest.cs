namespace Fdt.Communication.Hart
{
    using System.Runtime.Serialization;

    /// <summary>
    /// This class implements the FDT interface representing a Field bus specific Transaction request.
    /// The request contains information to form a field bus specific message.
    /// </summary>
    [DataContract]
    public sealed class HartTransactionRequest : TransactionRequest
    {
        /// <summary>
        /// Gets or sets the CommandNumber.
        /// </summary>
        [DataMember(IsRequired = true)]
        public byte CommandNumber { get; set; }

        /// <summary>
        /// Gets or sets the CommunicationData.
        /// </summary>
        [DataMember(IsRequired = false)]
        public byte[] CommunicationData { get; set; }

        /// <summary>
        /// Initializes a new instance of the HartTransactionRequest class.
        /// </summary>
        public HartTransactionRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HartTransactionRequest class.
        /// </summary>
        /// <param name="commandNumber">command number</param>
        public HartTransactionRequest(byte commandNumber)
        {
            // CommunicationData is left null here; it is optional, so a request with no data bytes
            // is valid and serializes without that member.
            this.CommandNumber = commandNumber;
        }
    }
}
