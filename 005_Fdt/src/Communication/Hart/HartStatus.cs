namespace Fdt.Communication.Hart
{
    using System.Runtime.Serialization;

    /// <summary>
    /// This class implements the FDT interface representing a Hart Status
    /// </summary>
    [DataContract]
    public sealed class HartStatus : FdtDatatype<HartStatus>
    {
        /// <summary>
        /// Gets or sets the DeviceStatus.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int DeviceStatus { get; set; }

        /// <summary>
        /// Gets or sets the CommandStatus.
        /// </summary>
        [DataMember(IsRequired = false)]
        public int? CommandStatus { get; set; }

        /// <summary>
        /// Gets or sets the CommunicationStatus.
        /// </summary>
        [DataMember(IsRequired = false)]
        public int? CommunicationStatus { get; set; }

        /// <summary>
        /// Initializes a new instance of the HartStatus class.
        /// </summary>
        public HartStatus()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HartStatus class.
        /// </summary>
        /// <param name="deviceStatus">device status as int</param>
        public HartStatus(int deviceStatus)
        {
            // Only the device status is set; the command and communication status stay null and
            // are left out of the serialized form as optional members.
            this.DeviceStatus = deviceStatus;
        }
    }
}
