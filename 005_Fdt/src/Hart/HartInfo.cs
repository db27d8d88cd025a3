namespace Fdt.Hart
{
    using System;
    using Fdt.Dtm.Network;

    /// <summary>
    /// This class defines helper methods for the FDT interface representing HART information
    /// </summary>
    public abstract class HartInfo
    {
        /// <summary>
        /// These texts are the names under which identification and scan values are published; both
        /// HartDeviceIdentInfo and HartDeviceScanInfo use them, so changing one renames the
        /// property for every consumer.
        /// </summary>
        internal const String ManufacturerId = "Manufacturer Identification Code";
        internal const String DeviceTypeCode = "Device Type Code";
        internal const String SoftwareRevision = "Software Revision";
        internal const String HardwareRevisionLevel = "Hardware Revision Level";
        internal const String DeviceCommandRevisionLevel = "Device Command Revision Level";
        internal const String PhysicalSignalingCode = "Physical Signaling Code";
        internal const String DeviceFlags = "Device Flags";
        internal const String BusProtocolVersion = "Bus Protocol Version";
        internal const String PollingAddress = "Polling Address";
        internal const String DeviceIdentificationNumber = "Device Identification Number";
        internal const String Tag = "Tag";
        internal const String DeviceProfile = "Device Profile Codes";
        internal const String ManufacturerSpecificExtension = "ManufacturerSpecificExtension";

        /// <summary>
        /// Create the FSK physical layer
        /// </summary>
        /// <returns>FSK physical layer</returns>
        public static PhysicalLayer CreatePhysicalLayerFsk()
        {
            // Each call returns a new instance with the same fixed identifier; consumers that
            // compare physical layers should compare the identifier, not the reference.
            return new PhysicalLayer(new Guid("BAB2091A-C0A7-4614-B9DE-FCC2709DCF5D"), "HART FSK Physical Layer");
        }

        /// <summary>
        /// Create the Wireless physical layer
        /// </summary>
        /// <returns>Wireless physical layer</returns>
        public static PhysicalLayer CreatePhysicalLayerWireless()
        {
            return new PhysicalLayer(new Guid("B9F1A250-AC94-4487-8F25-A8F3F8F89DC5"), "WirelessHART Physical Layer");
        }

        /// <summary>
        /// Create the RS Physical Layer
        /// </summary>
        /// <returns>RS physical layer</returns>
        public static PhysicalLayer CreatePhysicalLayerRS485()
        {
            // The identifiers are fixed values that other code may match against, so they must not
            // be changed.
            return new PhysicalLayer(new Guid("036D1591-387B-11D4-86E1-00E0987270B9"), "HART RS-485 Physical Layer");
        }

        /// <summary>
        /// Create the Infrared Physical Layer
        /// </summary>
        /// <returns>Infrared physical layer</returns>
        public static PhysicalLayer CreatePhysicalLayerInfrared()
        {
            return new PhysicalLayer(new Guid("AE4119EF-B9FD-429C-B244-134DB182296A"), "HART Infrared Physical Layer");
        }

    }
}
