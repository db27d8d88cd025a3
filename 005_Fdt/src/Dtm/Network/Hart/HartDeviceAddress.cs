namespace Fdt.Dtm.Network.Hart
{
    using System;
    using System.Runtime.Serialization;
    using Fdt.Communication.Hart;

    /// <summary>
    /// This class implements the FDT interface representing the Hart device address.
    /// </summary>
    [DataContract]
    public class HartDeviceAddress : ProtocolDeviceAddress
    {
        /// <summary>
        /// enumeration of Addressing Modes
        /// </summary>
        [DataContract]
        public enum AddressingModeSelection
        {
            /// <summary>
            /// Addressing mode short address
            /// </summary>
            [EnumMember]
            ShortAddress = 0,

            /// <summary>
            /// Addressing mode short tag
            /// </summary>
            [EnumMember]
            ShortTag = 1,

            /// <summary>
            /// Addressing mode long tag
            /// </summary>
            [EnumMember]
            LongTag = 2,

            /// <summary>
            /// Addressing mode long address
            /// </summary>
            [EnumMember]
            LongAddress = 3
        }

        /// <summary>
        /// Gets or sets the 4-bit or 6-bit short address of the HART Field Bus Device.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public int ShortAddress { get; set; }

        /// <summary>
        /// Gets or sets the addressing mode
        /// </summary>        
        [DataMember(IsRequired = true)]
        public AddressingModeSelection AddressingMode { get; set; }

        /// <summary>
        /// Gets or sets the LongTag property.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public String LongTag { get; set; }

        /// <summary>
        /// Gets or sets the Short Tag property.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public String ShortTag { get; set; }

        /// <summary>
        /// Gets or sets the LongAddress.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public HartLongAddress LongAddress { get; set; }


        /// <summary>
        /// Initializes a new instance of the HartDeviceAddress class.
        /// </summary>
        /// <param name="shortAddress">Hart device address</param>
        /// <param name="shortTag">Contains Hart device short tag</param>
        /// <param name="longTag">Contains Hart device long tag </param>
        /// <param name="addressingMode">Addressing Mode</param>
        /// <param name="longAddress">Hart Long Address</param>
        public HartDeviceAddress(int shortAddress, String shortTag, String longTag, AddressingModeSelection addressingMode, HartLongAddress longAddress)
        {
            // No checks run here; null tags or long address are only caught when Verify is called.
            this.ShortAddress = shortAddress;
            this.LongTag = longTag;
            this.ShortTag = shortTag;
            this.AddressingMode = addressingMode;
            this.LongAddress = longAddress;
        }

        /// <inheritdoc />
        protected override String TransformDeviceAddress()
        {
            // The text depends only on AddressingMode, so fields for other modes may hold any
            // value without affecting it.
            String result;

            switch (this.AddressingMode)
            {
                case AddressingModeSelection.ShortAddress:
                    // The short address is written in decimal, for example 5 becomes "5".
                    result = this.ShortAddress.ToString();
                    break;

                case AddressingModeSelection.ShortTag:
                    // The tag text is returned as stored, so it may be empty; Verify rejects an
                    // empty tag only for the matching mode.
                    result = this.ShortTag;
                    break;

                case AddressingModeSelection.LongTag:
                    result = this.LongTag;
                    break;

                case AddressingModeSelection.LongAddress:
                    // Each byte becomes two upper case hex digits, so bytes 1, 2, 3, 4, 0xAB give
                    // "01020304AB", always ten characters. A null LongAddress throws here.
                    result = LongAddress.Address1.ToString("X2") +
                        LongAddress.Address2.ToString("X2") +
                        LongAddress.Address3.ToString("X2") +
                        LongAddress.Address4.ToString("X2") +
                        LongAddress.Address5.ToString("X2");
                    break;

                default:
                    // A value outside the four defined modes can arrive through casting or
                    // deserialization, so it is rejected instead of producing text.
                    throw new FdtInvalidValueException("Invalid AddressingMode in HartDeviceAddress");
            }

            return result;
        }

        /// <inheritdoc />
        public override void Verify()
        {
            // All three reference members are required whatever the mode, so even an unused tag
            // must be at least an empty string.
            if (this.LongTag == null)
            {
                throw new VerifyException("LongTag Property is required, but is null");
            }

            if (this.ShortTag == null)
            {
                throw new VerifyException("ShortTag Property is required, but is null");
            }

            if (this.LongAddress == null)
            {
                throw new VerifyException("Long Address Property is required, but is null");
            }

            // Only the tag modes need a non empty value; ShortAddress and LongAddress modes need
            // nothing more than the null checks above.
            switch (this.AddressingMode)
            {
                case AddressingModeSelection.ShortTag:
                    if (String.IsNullOrEmpty(this.ShortTag))
                    {
                        throw new VerifyException("Property ShortTag shall not be null or empty, if AddressingMode is ShortTag");
                    }

                    break;

                case AddressingModeSelection.LongTag:
                    if (String.IsNullOrEmpty(this.LongTag))
                    {
                        throw new VerifyException("Property LongTag shall not be null or empty, if AddressingMode is LongTag");
                    }

                    break;
            }
        }
    }
}
