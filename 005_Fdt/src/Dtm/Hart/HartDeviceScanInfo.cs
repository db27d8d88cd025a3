namespace Fdt.Dtm.Hart
{
    using System;
    using System.Runtime.Serialization;
    using Fdt.Dtm.Network;
    using Fdt.Dtm.Network.Hart;
    using Fdt.Hart;

    /// <summary>
    /// This class implements the FDT interface representing a FDT HartDeviceScanInfo
    /// </summary>
    [DataContract]
    [KnownType(typeof(HartDeviceIpAddress))]
    [KnownType(typeof(HartDeviceWirelessAddress))]
    public sealed class HartDeviceScanInfo : ProtocolDeviceScanInfo
    {
        /// <summary>
        /// Gets or sets the BusProtocolId.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public Guid BusProtocolId { get; set; }

        /// <summary>
        /// Gets or sets the DeviceAddress.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public HartDeviceAddress Address { get; set; }

        /// <summary>
        /// Gets or sets the HartMajorRevisionNumber.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public int HartMajorRevisionNumber { get; set; }

        /// <summary>
        /// Gets or sets the ManufacturerIdentificationCode.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int ManufacturerIdentificationCode { get; set; }

        /// <summary>
        /// Gets or sets the DeviceTypeCode.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public int DeviceTypeCode { get; set; }

        /// <summary>
        /// Gets or sets the SoftwareRevision.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public int SoftwareRevision { get; set; }

        /// <summary>
        /// Gets or sets the HardwareRevisionLevel.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public int HardwareRevisionLevel { get; set; }

        /// <summary>
        /// Gets or sets the PhysicalSignalingCode.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public int PhysicalSignalingCode { get; set; }

        /// <summary>
        /// Gets or sets the DeviceID.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public int DeviceID { get; set; }

        /// <summary>
        /// Gets or sets the DeviceRevisionLevel.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public int DeviceRevisionLevel { get; set; }

        /// <summary>
        /// Gets or sets the DeviceFlags.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public int DeviceFlags { get; set; }

        /// <summary>
        /// Gets or sets the ScannedPhysicalLayer.
        /// </summary>        
        [DataMember(IsRequired = true)]
        public PhysicalLayer ScannedPhysicalLayer { get; set; }

        /// <summary>
        /// Gets or sets the DeviceProfile.
        /// </summary>        
        [DataMember(IsRequired = false)]
        public int? DeviceProfile { get; set; }

        /// <summary>
        /// Gets or sets the ManufacturerSpecificExtension.
        /// </summary>        
        [DataMember(IsRequired = false)]
        public String ManufacturerSpecificExtension { get; set; }

        /// <summary>
        /// Initializes a new instance of the HartDeviceScanInfo class.
        /// </summary>
        public HartDeviceScanInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HartDeviceScanInfo class.
        /// </summary>
        /// <param name="busProtocolId">protocol id</param>
        /// <param name="address">The address</param>
        /// <param name="hartMajorRevisionNumber">The HartMajorRevisionNumber</param>
        /// <param name="manufacturerIdentificationCode">The ManufacturerIdentificationCode</param>
        /// <param name="deviceTypeCode">The DeviceTypeCode</param>
        /// <param name="softwareRevision">The SoftwareRevision</param>
        /// <param name="hardwareRevisionLevel">The HardwareRevisionLevel</param>
        /// <param name="physicalSignalingCode">The PhysicalSignalingCode</param>
        /// <param name="deviceID">The DeviceID</param>
        /// <param name="deviceRevisionLevel">The DeviceRevisionLevel</param>
        /// <param name="deviceFlags">The DeviceFlags</param>
        /// <param name="scannedPhysicalLayer">The ScannedPhysicalLayer</param>
        /// <param name="deviceProfile">The DeviceProfile</param>
        public HartDeviceScanInfo(Guid busProtocolId, HartDeviceAddress address, int hartMajorRevisionNumber,
                                  int manufacturerIdentificationCode, int deviceTypeCode, int softwareRevision,
                                  int hardwareRevisionLevel, int physicalSignalingCode, int deviceID,
                                  int deviceRevisionLevel, int deviceFlags, PhysicalLayer scannedPhysicalLayer,
                                  int? deviceProfile)
        {
            // ManufacturerSpecificExtension has no constructor parameter and stays null unless set
            // afterwards.
            this.BusProtocolId = busProtocolId;
            this.Address = address;
            this.HartMajorRevisionNumber = hartMajorRevisionNumber;
            this.ManufacturerIdentificationCode = manufacturerIdentificationCode;
            this.DeviceTypeCode = deviceTypeCode;
            this.SoftwareRevision = softwareRevision;
            this.HardwareRevisionLevel = hardwareRevisionLevel;
            this.PhysicalSignalingCode = physicalSignalingCode;
            this.DeviceID = deviceID;
            this.DeviceRevisionLevel = deviceRevisionLevel;
            this.DeviceFlags = deviceFlags;
            this.DeviceProfile = deviceProfile;
            // The physical layer is stored as given; GetPhysicalLayer returns this same instance.
            this.ScannedPhysicalLayer = scannedPhysicalLayer;
        }

        /// <inheritdoc/>
        protected override Guid GetProtocolId()
        {
            return this.BusProtocolId;
        }

        /// <inheritdoc/>
        protected override PhysicalLayer GetPhysicalLayer()
        {
            return this.ScannedPhysicalLayer;
        }

        /// <inheritdoc/>
        protected override DeviceScanValue TransformManufacturerId()
        {
            // The integer fields are written with ToString, so the values reach consumers as
            // decimal text in the current culture, for example 26 becomes "26".
            return new DeviceScanValue(HartInfo.ManufacturerId, this.ManufacturerIdentificationCode.ToString());
        }

        /// <inheritdoc/>
        protected override DeviceScanValue TransformDeviceTypeId()
        {
            return new DeviceScanValue(HartInfo.DeviceTypeCode, this.DeviceTypeCode.ToString());
        }

        /// <inheritdoc/>
        protected override DeviceScanValue TransformSoftwareRevision()
        {
            return new DeviceScanValue(HartInfo.SoftwareRevision, this.SoftwareRevision.ToString());
        }

        /// <inheritdoc/>
        protected override DeviceScanValue TransformHardwareRevision()
        {
            return new DeviceScanValue(HartInfo.HardwareRevisionLevel, this.HardwareRevisionLevel.ToString());
        }

        /// <inheritdoc/>
        protected override DeviceAddress GetAddress()
        {
            // The address is wrapped with 0 as the first argument; the scan info always reports
            // the device under that value.
            return new DeviceAddress<HartDeviceAddress>(0, this.Address);
        }

        /// <inheritdoc/>
        protected override DeviceScanValue TransformSerialNumber()
        {
            // The DeviceID is published as the serial number under "Device Identification Number".
            return new DeviceScanValue(HartInfo.DeviceIdentificationNumber, this.DeviceID.ToString());
        }

        /// <inheritdoc/>
        protected override DeviceScanValue TransformTag()
        {
            // The tag is taken from the address, so a null Address throws here; the short tag is
            // used whatever the addressing mode.
            return new DeviceScanValue(HartInfo.Tag, this.Address.ShortTag);
        }

        /// <inheritdoc/>
        protected override FdtList<DeviceScanValue> TransformProtocolSpecificProperties()
        {
            // A new list is built on each call, with the same names the ident info uses for these
            // values.
            FdtList<DeviceScanValue> result = new FdtList<DeviceScanValue>();

            // These four entries are always present; the order differs from the ident info, so
            // consumers should look entries up by name.
            result.Add(new DeviceScanValue(HartInfo.DeviceCommandRevisionLevel, this.DeviceRevisionLevel.ToString()));
            result.Add(new DeviceScanValue(HartInfo.BusProtocolVersion, this.HartMajorRevisionNumber.ToString()));
            result.Add(new DeviceScanValue(HartInfo.DeviceFlags, this.DeviceFlags.ToString()));
            result.Add(new DeviceScanValue(HartInfo.PhysicalSignalingCode, this.PhysicalSignalingCode.ToString()));
            // The extension is added only when set, giving four or five entries.
            if (this.ManufacturerSpecificExtension != null)
            {
                result.Add(new DeviceScanValue(HartInfo.ManufacturerSpecificExtension, this.ManufacturerSpecificExtension));
            }

            return result;
        }

        /// <inheritdoc/>
        protected override DeviceScanValue TransformProtocolIdentificationProfile()
        {
            // An absent profile yields null rather than an entry, matching the ident info.
            if (this.DeviceProfile == null) return null;

            // The nullable value is known to be set here, so ToString gives its decimal text.
            return new DeviceScanValue(HartInfo.DeviceProfile, this.DeviceProfile.ToString());
        }
    }
}
