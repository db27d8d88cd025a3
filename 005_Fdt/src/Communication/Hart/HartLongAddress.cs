namespace Fdt.Communication.Hart
{
    using System.Runtime.Serialization;

    /// <summary>
    /// This class implements the FDT interface representing a HART LongAddress
    /// LongAddress consists of 5 bytes.
    /// </summary>
    [DataContract]
    public sealed class HartLongAddress : FdtDatatype<HartLongAddress>
    {
        /// <summary>
        /// Gets or sets the Address1.
        /// </summary>
        [DataMember(IsRequired = true)]
        public byte Address1 { get; set; }

        /// <summary>
        /// Gets or sets the Address2.
        /// </summary>
        [DataMember(IsRequired = true)]
        public byte Address2 { get; set; }

        /// <summary>
        /// Gets or sets the Address3.
        /// </summary>
        [DataMember(IsRequired = true)]
        public byte Address3 { get; set; }

        /// <summary>
        /// Gets or sets the Address4.
        /// </summary>
        [DataMember(IsRequired = true)]
        public byte Address4 { get; set; }

        /// <summary>
        /// Gets or sets the Address5.
        /// </summary>
        [DataMember(IsRequired = true)]
        public byte Address5 { get; set; }

        /// <summary>
        /// Initializes a new instance of the HartLongAddress class.
        /// </summary>
        public HartLongAddress()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HartLongAddress class.
        /// </summary>
        /// <param name="address1">byte of Address1</param>
        /// <param name="address2">byte of Address2</param>
        /// <param name="address3">byte of Address3</param>
        /// <param name="address4">byte of Address4</param>
        /// <param name="address5">byte of Address5</param>
        public HartLongAddress(byte address1, byte address2, byte address3, byte address4, byte address5)
        {
            // The five bytes are kept in the order given; the address text built in
            // HartDeviceAddress prints Address1 first, as two upper case hex digits per byte.
            this.Address1 = address1;
            // Each member is a byte, so no range check is needed; any value from 0 to 255 is
            // accepted.
            this.Address2 = address2;
            this.Address3 = address3;
            this.Address4 = address4;
            // All five members are required data members, so a serialized instance always carries
            // all five bytes, even when they are zero.
            this.Address5 = address5;
        }
    }
}
