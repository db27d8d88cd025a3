namespace Fdt.Communication.Hart
{
    using System;
    using System.Runtime.Serialization;
    using Fdt.Dtm.Network.Hart;

    /// <summary>
    /// This class implements the FDT interface representing a HART ConnectRequest
    /// </summary>
    [DataContract]
    [KnownType(typeof(HartDeviceIpAddress))]
    [KnownType(typeof(HartDeviceWirelessAddress))]
    public sealed class HartConnectRequest : ConnectRequest
    {
        /// <summary>
        /// Gets or sets the BusProtocolId.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public Guid BusProtocolId { get; set; }

        /// <summary>
        /// Gets or sets the Address.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public HartDeviceAddress Address { get; set; }

        /// <inheritdoc/>
        public override Guid ProtocolId
        {
            // ProtocolId has no member of its own; it always reports BusProtocolId, so the two can
            // never differ.
            get
            {
                return this.BusProtocolId;
            }
        }

        /// <summary>
        /// Gets or sets the PreambleCount.
        /// </summary>        
        [DataMember(IsRequired = false)]
        public int? PreambleCount { get; set; }

        /// <summary>
        /// Gets or sets a value indicating a value whether the PrimaryMaster
        /// </summary>        
        [DataMember(IsRequired = false)]
        public bool? PrimaryMaster { get; set; }

        /// <summary>
        /// Initializes a new instance of the HartConnectRequest class.
        /// </summary>
        public HartConnectRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HartConnectRequest class.
        /// </summary>
        /// <param name="busProtocolId">Bus protocol Id</param>
        /// <param name="dtmSystemTag">The system tag of the DTM</param>
        /// <param name="address">The Hart Address</param>
        public HartConnectRequest(Guid busProtocolId, Guid dtmSystemTag, HartDeviceAddress address)
        {
            // PreambleCount and PrimaryMaster stay null; as optional members they are left out of
            // the message, unlike in the connect response where both are required.
            this.BusProtocolId = busProtocolId;
            this.DtmSystemTag = dtmSystemTag;
            // The address may be one of the derived address types; the KnownType attributes let
            // the serializer write and read them through this member.
            this.Address = address;
        }
    }
}
