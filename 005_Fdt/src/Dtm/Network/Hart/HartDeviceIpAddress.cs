namespace Fdt.Dtm.Network.Hart
{
    using System;
    using System.Runtime.Serialization;
    using Fdt.Communication.Hart;

    /// <summary>
    /// This class implements the FDT interface representing the IP device address.
    /// </summary>
    [DataContract]
    public sealed class HartDeviceIpAddress : HartDeviceAddress
    {
        /// <summary>
        /// Possible IP Protocol versions
        /// </summary>
        [DataContract]
        public enum IpVersion
        {
            /// <summary>
            /// IP Protocol version 4
            /// </summary>
            [EnumMember]
            IPv4 = 0,

            /// <summary>
            /// IP Protocol version 6
            /// </summary>
            [EnumMember]
            IPv6 = 1
        }

        /// <summary>
        /// Gets or sets the Address.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public String Address { get; set; }

        /// <summary>
        /// Gets or sets the Port.
        /// </summary>        
        [DataMember(IsRequired = false)]
        public uint? Port { get; set; }

        /// <summary>
        /// Gets or sets the version of the IP Protocol.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public IpVersion IpProtocolVersion { get; set; }

        /// <summary>
        /// Initializes a new instance of the HartDeviceIpAddress class.
        /// Address, ShortTag, LongTag and LongAddress parameters are required.
        /// </summary>
        /// <param name="address">Hart device address</param>
        /// <param name="shortTag">Contains Hart device short tag</param>
        /// <param name="longTag">Contains Hart device long tag </param>
        /// <param name="shortAddress">corresponding short address to the specified long address </param>
        /// <param name="addressingMode">Addressing Mode</param>
        /// <param name="longAddress">Hart Long Address</param>
        /// <param name="ipProtocolVersion">IP Protocol version</param>
        public HartDeviceIpAddress(
            String address,
            String shortTag,
            String longTag,
            int shortAddress,
            AddressingModeSelection addressingMode,
            HartLongAddress longAddress,
            IpVersion ipProtocolVersion)
            : base(shortAddress, shortTag, longTag, addressingMode, longAddress)
        {
            // Port is left null and is set afterwards when needed; without it the address text has
            // no port part.
            this.Address = address;
            this.IpProtocolVersion = ipProtocolVersion;
        }

        /// <inheritdoc />
        protected override String TransformDeviceAddress()
        {
            // A null Address is written as empty text so the text can still be built before Verify
            // has run.
            String portInfo = this.Address == null ? "" : this.Address;
            if (this.Port != null)
            {
                portInfo += ":" + this.Port;
            }

            return portInfo + " <" + base.TransformDeviceAddress() + "> ";
        }

        /// <inheritdoc />
        public override void Verify()
        {
            // The base checks run first, so a missing tag or long address is reported before a
            // missing IP address.
            base.Verify();
            if (this.Address == null)
            {
                throw new VerifyException("Address Property is required, but is null");
            }
        }
    }
}
