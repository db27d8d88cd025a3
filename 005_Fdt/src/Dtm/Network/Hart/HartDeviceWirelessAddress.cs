using Fdt.Communication.Hart;
using System.Runtime.Serialization;

namespace Fdt.Dtm.Network.Hart
{
    /// <summary>
    /// Contains the address of a wirelessly connected HART device.
    /// </summary>
    [DataContract]
    public sealed class HartDeviceWirelessAddress : HartDeviceAddress
    {
        /// <summary>
        /// Contains the network ID of the HART communication module this block belongs to.
        /// </summary>
        [DataMember(IsRequired = false)]
        public ushort? NetworkID { get; set; }

        /// <summary>
        /// Initializes a new instance of the HartDeviceWirelessAddress class.
        /// </summary>
        /// <param name="shortTag">Reference to ShortTag.</param>
        /// <param name="longTag">Reference to LongTag.</param>
        /// <param name="shortAddress">Reference to ShortAddress.</param>
        /// <param name="addressingMode">Reference to AddressingMode.</param>
        /// <param name="longAddress">Reference to LongAddress.</param>
        public HartDeviceWirelessAddress(string shortTag, string longTag, int shortAddress, AddressingModeSelection addressingMode, HartLongAddress longAddress)
            : base(shortAddress, shortTag, longTag, addressingMode, longAddress)
        {

        }
    }
}
