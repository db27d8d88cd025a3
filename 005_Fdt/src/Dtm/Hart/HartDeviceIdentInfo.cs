namespace Fdt.Dtm.Hart
{
    using System;
    using System.Runtime.Serialization;
    using Fdt.Hart;

    /// <summary>
    /// This class provides information necessary to detect and identify a device.
    /// </summary>
    [DataContract]
    public sealed class HartDeviceIdentInfo : ProtocolDeviceIdentInfo
    {
        /// <summary>
        /// Gets or sets the BusProtocolId.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid BusProtocolId { get; set; }

        /// <summary>
        /// Gets or sets the ManufacturerIdentificationCode.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public DeviceIdentValue<int?> ManufacturerIdentificationCode { get; set; }

        /// <summary>
        /// Gets or sets the DeviceTypeCode.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public DeviceIdentValue<int?> DeviceTypeCode { get; set; }

        /// <summary>
        /// Gets or sets the SoftwareRevision.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public DeviceIdentValue<int?> SoftwareRevision { get; set; }

        /// <summary>
        /// Gets or sets the HardwareRevisionLevel.
        /// </summary>       
        [DataMember(IsRequired = true)]
        public DeviceIdentValue<int?> HardwareRevisionLevel { get; set; }

        /// <summary>
        /// Gets or sets the PhysicalSignalingCode.
        /// </summary>       
        [DataMember(IsRequired = true)]
        public DeviceIdentValue<int?> PhysicalSignalingCode { get; set; }

        /// <summary>
        /// Gets or sets the DeviceRevisionLevel.
        /// </summary>       
        [DataMember(IsRequired = true)]
        public DeviceIdentValue<int?> DeviceRevisionLevel { get; set; }

        /// <summary>
        /// Gets or sets the HartMajorRevisionNumber.
        /// </summary>       
        [DataMember(IsRequired = true)]
        public DeviceIdentValue<int?> HartMajorRevisionNumber { get; set; }

        /// <summary>
        /// Gets or sets the DeviceFlags.
        /// </summary>       
        [DataMember(IsRequired = true)]
        public DeviceIdentValue<int?> DeviceFlags { get; set; }

        /// <summary>
        /// Gets or sets the DeviceProfile.
        /// </summary>        
        [DataMember(IsRequired = false)]
        public DeviceIdentValue<int?> DeviceProfile { get; set; }

        /// <summary>
        /// Gets or sets the ManufacturerSpecificExtension.
        /// </summary>       
        [DataMember(IsRequired = false)]
        public DeviceIdentValue<String> ManufacturerSpecificExtension { get; set; }

        /// <summary>
        /// Initializes a new instance of the HartDeviceIdentInfo class.
        /// </summary>
        public HartDeviceIdentInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HartDeviceIdentInfo class.
        /// </summary>
        /// <param name="busProtocolId">Protocol identifier</param>
        /// <param name="manufacturerIdentificationCode">The ManufacturerIdentificationCode</param>
        /// <param name="deviceTypeCode">The DeviceTypeCode</param>
        /// <param name="softwareRevision">The SoftwareRevision</param>
        /// <param name="hardwareRevisionLevel">The HardwareRevisionLevel</param>
        /// <param name="physicalSignalingCode">The PhysicalSignalingCode</param>
        /// <param name="deviceRevisionLevel">The DeviceRevisionLevel</param>
        /// <param name="deviceFlags">The DeviceFlags</param>
        /// <param name="deviceProfile">The DeviceProfile</param>
        /// <param name="hartMajorRevisionNumber">The HartMajorRevisionNumber</param>
        public HartDeviceIdentInfo(Guid busProtocolId, DeviceIdentValue<int?> manufacturerIdentificationCode, DeviceIdentValue<int?> deviceTypeCode, DeviceIdentValue<int?> softwareRevision,
                                    DeviceIdentValue<int?> hardwareRevisionLevel, DeviceIdentValue<int?> physicalSignalingCode, DeviceIdentValue<int?> deviceRevisionLevel,
                                    DeviceIdentValue<int?> deviceFlags, DeviceIdentValue<int?> deviceProfile, DeviceIdentValue<int?> hartMajorRevisionNumber)
        {
            // ManufacturerSpecificExtension has no constructor parameter and stays null unless set
            // afterwards, which leaves it out of the protocol specific properties.
            this.BusProtocolId = busProtocolId;
            this.ManufacturerIdentificationCode = manufacturerIdentificationCode;
            this.DeviceTypeCode = deviceTypeCode;
            this.SoftwareRevision = softwareRevision;
            this.HardwareRevisionLevel = hardwareRevisionLevel;
            this.PhysicalSignalingCode = physicalSignalingCode;
            this.DeviceRevisionLevel = deviceRevisionLevel;
            this.DeviceFlags = deviceFlags;
            this.HartMajorRevisionNumber = hartMajorRevisionNumber;
            // DeviceProfile is optional and may be null; the profile transform then returns null
            // instead of a value.
            this.DeviceProfile = deviceProfile;
        }

        /// <summary>
        /// returns the protocol id
        /// </summary>
        /// <returns>protocol id</returns>
        protected override Guid GetProtocolId()
        {
            return this.BusProtocolId;
        }

        /// <summary>
        /// transform the manufacturer identification code to a DeviceIdentValue
        /// </summary>
        /// <returns>undefined</returns>
        protected override DeviceIdentValue<string> TransformManufacturerId()
        {
            // Each transform pairs a fixed name from HartInfo with the nullable value, so a
            // missing value is handed to TransformSingleValue unchanged.
            return TransformSingleValue(HartInfo.ManufacturerId, this.ManufacturerIdentificationCode);
        }

        /// <summary>
        /// transform the device type code to a DeviceIdentValue
        /// </summary>
        /// <returns>undefined</returns>
        protected override DeviceIdentValue<string> TransformDeviceTypeId()
        {
            return TransformSingleValue(HartInfo.DeviceTypeCode, this.DeviceTypeCode);
        }

        /// <summary>
        /// transform the software revision to a DeviceIdentValue
        /// </summary>
        /// <returns>undefined</returns>
        protected override DeviceIdentValue<string> TransformSoftwareRevision()
        {
            return TransformSingleValue(HartInfo.SoftwareRevision, this.SoftwareRevision);
        }

        /// <summary>
        /// transform the hardware revision to a DeviceIdentValue
        /// </summary>
        /// <returns>undefined</returns>
        protected override DeviceIdentValue<string> TransformHardwareRevision()
        {
            return TransformSingleValue(HartInfo.HardwareRevisionLevel, this.HardwareRevisionLevel);
        }

        /// <summary>
        /// transform the protocol ident profile as a DeviceIdentValue
        /// </summary>
        /// <returns>undefined</returns>
        protected override DeviceIdentValue<string> TransformProtocolIdentificationProfile()
        {
            // Returning null here, rather than a value for null, marks the profile as absent for
            // this device.
            if (this.DeviceProfile == null) return null;
            
            return TransformSingleValue(HartInfo.DeviceProfile, this.DeviceProfile);            
        }

        /// <summary>
        /// transform protocol specifix properties as a DeviceIdentValue
        /// </summary>
        /// <returns>undefined</returns>
        protected override FdtList<DeviceIdentValue<string>> TransformProtocolSpecificProperties()
        {
            // A new list is built on each call, so callers may change it without affecting this
            // object.
            FdtList<DeviceIdentValue<String>> result = new FdtList<DeviceIdentValue<String>>();

            // DeviceRevisionLevel is published under the name "Device Command Revision Level", and
            // HartMajorRevisionNumber under "Bus Protocol Version"; the scan info uses the same
            // pairs.
            result.Add(TransformSingleValue(HartInfo.DeviceCommandRevisionLevel, this.DeviceRevisionLevel));
            result.Add(TransformSingleValue(HartInfo.PhysicalSignalingCode, this.PhysicalSignalingCode));
            result.Add(TransformSingleValue(HartInfo.DeviceFlags, this.DeviceFlags));
            // These four entries are always present; only the extension below is conditional, so
            // the list has four or five entries.
            result.Add(TransformSingleValue(HartInfo.BusProtocolVersion, this.HartMajorRevisionNumber));

            // The extension is added only when set, so consumers must not expect it at a fixed
            // position.
            if (this.ManufacturerSpecificExtension != null)
            {
                result.Add(TransformSingleValue(HartInfo.ManufacturerSpecificExtension, this.ManufacturerSpecificExtension));
            }

            return result;
        }
    }
}
