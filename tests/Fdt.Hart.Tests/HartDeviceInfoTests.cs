/*
 * Tests that the HART scan and identification info objects publish their inputs as named
 * identification values. HartDeviceScanInfo takes raw numbers read by a scan, plus an address and
 * a physical layer. HartDeviceIdentInfo takes DeviceIdentValue wrappers, and a null value keeps
 * its name but has a null Value. Both list their protocol-specific values in a fixed order. Both
 * report IdentificationProfile only after DeviceProfile is set, and append
 * ManufacturerSpecificExtension last once it is set.
 */
using System;
using System.Linq;
using Fdt.Dtm;
using Fdt.Dtm.Hart;
using Fdt.Dtm.Network.Hart;
using Fdt.Communication.Hart;
using Xunit;

namespace Fdt.Hart.Tests
{
    public class HartDeviceInfoTests
    {
        /// <summary>
        /// Same GUID that HartBasicInfo.ProtocolId is tested to hold; both info objects must report
        /// it as ProtocolId.
        /// </summary>
        private static readonly Guid Hart = new Guid("036d1498-387b-11d4-86e1-00e0987270b9");

        /// <summary>
        /// Wraps a nullable int so the ident constructor call stays short; V(null) gives the
        /// missing-value case.
        /// </summary>
        private static DeviceIdentValue<int?> V(int? value)
        {
            return new DeviceIdentValue<int?>(value);
        }

        [Fact]
        public void ScanInfoPublishesWhatTheScanRead()
        {
            var layer = HartInfo.CreatePhysicalLayerFsk();
            var address = new HartDeviceAddress(2, "PT-1", "LT", HartDeviceAddress.AddressingModeSelection.LongTag, new HartLongAddress(1, 2, 3, 4, 5));
            // Traced through the assertions below: 7 is published as Bus Protocol Version, 26 as
            // manufacturer, 4711 as device type, 1 as physical signaling code, 123456 as serial
            // number, 9 as command revision and 8 as device flags.
            var scan = new HartDeviceScanInfo(Hart, address, 7, 26, 4711, 3, 2, 1, 123456, 9, 8, layer, null);

            Assert.Equal(Hart, scan.ProtocolId);
            Assert.Same(layer, scan.PhysicalLayer);
            Assert.Equal(0, scan.DeviceAddress.Id);
            // In LongTag mode the published address text is the long tag LT.
            Assert.Equal("LT", scan.DeviceAddress.AddressText);
            Assert.Equal(("Manufacturer Identification Code", "26"), (scan.ManufacturerId.Name, scan.ManufacturerId.Value));
            Assert.Equal(("Device Type Code", "4711"), (scan.DeviceTypeId.Name, scan.DeviceTypeId.Value));
            Assert.Equal(("Device Identification Number", "123456"), (scan.SerialNumber.Name, scan.SerialNumber.Value));
            Assert.Equal(("Tag", "PT-1"), (scan.Tag.Name, scan.Tag.Value));
            Assert.Null(scan.IdentificationProfile);
            Assert.Equal(
                new[] { "Device Command Revision Level=9", "Bus Protocol Version=7", "Device Flags=8", "Physical Signaling Code=1" },
                scan.ProtocolSpecificValues.Select(v => v.Name + "=" + v.Value));

            scan.DeviceProfile = 5;
            scan.ManufacturerSpecificExtension = "X";
            Assert.Equal("5", scan.IdentificationProfile.Value);
            Assert.Equal("ManufacturerSpecificExtension", scan.ProtocolSpecificValues.Last().Name);
        }

        [Fact]
        public void IdentInfoPublishesNamedValuesAndKeepsMissingOnesNamed()
        {
            var ident = new HartDeviceIdentInfo(Hart, V(26), V(null), V(3), V(2), V(1), V(9), V(8), null, V(7));

            Assert.Equal(Hart, ident.ProtocolId);
            Assert.Equal(("Manufacturer Identification Code", "26"), (ident.ManufacturerId.Name, ident.ManufacturerId.Value));
            Assert.Equal(("Device Type Code", null), (ident.DeviceTypeId.Name, ident.DeviceTypeId.Value));
            Assert.Equal(("Software Revision", "3"), (ident.SoftwareVersion.Name, ident.SoftwareVersion.Value));
            Assert.Equal(("Hardware Revision Level", "2"), (ident.HardwareVersion.Name, ident.HardwareVersion.Value));
            Assert.Null(ident.IdentificationProfile);
            // The ident object orders these differently from the scan info: command revision,
            // signaling code, flags, then bus protocol version.
            Assert.Equal(
                new[] { "Device Command Revision Level=9", "Physical Signaling Code=1", "Device Flags=8", "Bus Protocol Version=7" },
                ident.ProtocolSpecificValues.Select(v => v.Name + "=" + v.Value));

            ident.DeviceProfile = V(65);
            ident.ManufacturerSpecificExtension = new DeviceIdentValue<string>("ext");
            Assert.Equal(("Device Profile Codes", "65"), (ident.IdentificationProfile.Name, ident.IdentificationProfile.Value));
            Assert.Equal("ManufacturerSpecificExtension=ext", ident.ProtocolSpecificValues.Select(v => v.Name + "=" + v.Value).Last());
        }
    }
}
