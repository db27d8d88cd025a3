namespace Fdt.Communication.Hart
{
    using System;
    using System.Runtime.Serialization;
    using Fdt.Dtm.Network.Hart;

    /// <summary>
    /// This class implements the FDT interface representing a HART ConnectResponse
    /// </summary>
    [DataContract]
    [KnownType(typeof(HartDeviceIpAddress))]
    [KnownType(typeof(HartDeviceWirelessAddress))]
    public sealed class HartConnectResponse : ConnectResponse
    {
        /// <summary>
        /// Gets or sets the PreambleCount.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public int PreambleCount { get; set; }

        /// <summary>
        /// Gets or sets a value indicating will the PrimaryMaster
        /// </summary>        
        [DataMember(IsRequired = true)]
        public bool PrimaryMaster { get; set; }

        /// <summary>
        /// Gets or sets the Address.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public HartDeviceAddress Address { get; set; }

        /// <summary>
        /// Initializes a new instance of the HartConnectResponse class.
        /// </summary>
        public HartConnectResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HartConnectResponse class.
        /// </summary>
        /// <param name="communicationRef">The communication reference.</param>
        /// <param name="preambleCount">The preamble count.</param>
        /// <param name="primaryMaster">if set to true [primary master].</param>
        /// <param name="address">The address of the device.</param>
        public HartConnectResponse(Guid communicationRef, int preambleCount, bool primaryMaster, HartDeviceAddress address)
        {
            // Unlike the request, the response requires preamble count and primary master, so they
            // are always serialized.
            this.CommunicationReference = communicationRef;
            this.PreambleCount = preambleCount;
            this.PrimaryMaster = primaryMaster;
            // The address is sent back with the response; it may be a derived address type, as
            // allowed by the KnownType attributes.
            this.Address = address;
        }
    }
}
