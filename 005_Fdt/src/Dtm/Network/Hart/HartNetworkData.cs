using System.Runtime.Serialization;

namespace Fdt.Dtm.Network.Hart
{
    /// <summary>
    /// Contains the HART network configuration.
    /// </summary>
    [DataContract]
    public class HartNetworkData : ProtocolNetworkData
    {

        /// <summary>
        /// Contains the HART Revision supported by the device connected to the communication module
        /// </summary>
        [DataMember(IsRequired = true)]
        public uint? HartRevision { get; set; }

        /// <summary>
        /// Defines the polling range seleciton for this HART network.
        /// </summary>
        [DataMember(IsRequired = true)]
        public PollingAddressRangeSelection? PollingAddressRange { get; set; }

        /// <summary>
        /// Initializes a new instance of the HartNetworkData class.
        /// </summary>
        /// <param name="hartRevision">Reference to HartRevision.</param>
        /// <param name="pollingAddressRange">Reference to PollingAddressRange.</param>
        public HartNetworkData(uint? hartRevision, PollingAddressRangeSelection? pollingAddressRange)
        {
            // Both values are stored exactly as passed, null included, with no range check; Verify
            // has an empty body, so it does not reject null or out-of-range values either.
            this.HartRevision = hartRevision;
            // A null here still gets serialized, because IsRequired is true, and that only makes
            // the member appear on write; it is not a non-null check.
            this.PollingAddressRange = pollingAddressRange;
        }

        /// <summary>
        /// Indicates if the preset is writable.
        /// </summary>
        /// <returns>Always returns false</returns>
        protected override bool GetIsWritable()
        {
            // Every instance reports itself as not writable, whatever its field values are; no
            // override of this method is shown for this class.
            return false;
        }

        /// <summary>
        /// Verifies that the configuration contains valid configuration values.
        /// </summary>
        public override void Verify()
        {
        }

        /// <summary>
        /// Defines the possible HART polling range selections.
        /// </summary>
        [DataContract]
        public enum PollingAddressRangeSelection
        {
            /// <summary>
            /// Defines the HART polling range to be used when polling from 0 to 15. 
            /// </summary>
            [EnumMember]
            From_0_to_15,

            /// <summary>
            /// Defines the HART polling range to be used when polling from 0 to 63. 
            /// </summary>
            [EnumMember]
            From_0_to_63
        }
    }
}
