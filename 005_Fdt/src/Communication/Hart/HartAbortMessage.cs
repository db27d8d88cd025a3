namespace Fdt.Communication.Hart
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// This class implements the FDT interface representing a HART abort message
    /// </summary>
    [DataContract]
    public sealed class HartAbortMessage : AbortMessage
    {
        /// <summary>
        /// Initializes a new instance of the HartAbortMessage class.
        /// </summary>
        public HartAbortMessage()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HartAbortMessage class.
        /// </summary>
        /// <param name="communicationRef">reference of the communication</param>
        /// <param name="details">List of AbortDetail</param>
        public HartAbortMessage(Guid communicationRef, FdtList<AbortDetails> details)
        {
            // The base type owns both members; this constructor only fills them, so a null details
            // list is stored as given and nothing here checks it.
            this.CommunicationReference = communicationRef;
            // The list is stored by reference, so later changes by the caller show up in this
            // message.
            this.Details = details;
        }
    }
}
