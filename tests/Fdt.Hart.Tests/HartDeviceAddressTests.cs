/*
 * Tests HART device addresses: the AddressText each addressing mode produces, the IP variant's
 * host and optional port prefix, what Verify rejects, and that a wireless address survives
 * DataContractSerializer inside a connect response. Every address is built from a short address of
 * 5, short and long tags and one shared long address. Each mode's text can therefore be matched
 * against exactly one of those inputs.
 */
using System.IO;
using System.Runtime.Serialization;
using Fdt;
using Fdt.Communication.Hart;
using Fdt.Dtm.Network;
using Fdt.Dtm.Network.Hart;
using Xunit;
using Mode = Fdt.Dtm.Network.Hart.HartDeviceAddress.AddressingModeSelection;

namespace Fdt.Hart.Tests
{
    public class HartDeviceAddressTests
    {
        /// <summary>
        /// In long-address mode these five bytes print as the ten hex digits 01020304AB.
        /// </summary>
        private static readonly HartLongAddress LongAddress = new HartLongAddress(1, 2, 3, 4, 0xAB);

        [Theory]
        [InlineData(Mode.ShortAddress, "5")]
        [InlineData(Mode.ShortTag, "PT-1")]
        [InlineData(Mode.LongTag, "PRESSURE TRANSMITTER 1")]
        [InlineData(Mode.LongAddress, "01020304AB")]
        public void AddressIsWrittenForItsModeAndVerifies(Mode mode, string text)
        {
            var address = new HartDeviceAddress(5, "PT-1", "PRESSURE TRANSMITTER 1", mode, LongAddress);

            address.Verify();
            // The text is read through a DeviceAddress wrapper with id 0; for example ShortTag
            // yields PT-1 and LongAddress yields the hex of LongAddress.
            Assert.Equal(text, new DeviceAddress<HartDeviceAddress>(0, address).AddressText);
        }

        [Fact]
        public void IpAddressWrapsTheHartAddress()
        {
            var address = new HartDeviceIpAddress("10.0.0.7", "PT-1", "", 5, Mode.ShortAddress, LongAddress, HartDeviceIpAddress.IpVersion.IPv4);
            // Without a port the text is the host, then the short address in angle brackets and a
            // trailing space; setting Port inserts :5094 after the host.
            Assert.Equal("10.0.0.7 <5> ", address.AddressText);

            address.Port = 5094;
            address.Verify();
            Assert.Equal("10.0.0.7:5094 <5> ", address.AddressText);
        }

        [Fact]
        public void BadAddressesAreRejected()
        {
            // A tag mode needs its tag; the other members are required whatever the mode.
            Assert.Throws<VerifyException>(() => new HartDeviceAddress(5, "", "LT", Mode.ShortTag, LongAddress).Verify());
            Assert.Throws<VerifyException>(() => new HartDeviceAddress(5, "PT", "", Mode.LongTag, LongAddress).Verify());
            Assert.Throws<VerifyException>(() => new HartDeviceAddress(5, "PT", null, Mode.ShortAddress, LongAddress).Verify());
            Assert.Throws<VerifyException>(() => new HartDeviceAddress(5, "PT", "LT", Mode.ShortAddress, null).Verify());
            Assert.Throws<VerifyException>(() => new HartDeviceIpAddress(null, "PT", "LT", 5, Mode.ShortAddress, LongAddress, HartDeviceIpAddress.IpVersion.IPv6).Verify());

            // A mode outside the enumeration passes construction but makes AddressText throw
            // FdtInvalidValueException, not VerifyException.
            var outOfRange = new HartDeviceAddress(5, "PT", "LT", (Mode)7, LongAddress);
            Assert.Throws<FdtInvalidValueException>(() => outOfRange.AddressText);
        }

        [Fact]
        public void ConnectResponseCarriesADerivedAddressOverTheWire()
        {
            var sent = new HartConnectResponse(System.Guid.NewGuid(), 5, true,
                new HartDeviceWirelessAddress("PT-1", "LT", 3, Mode.LongAddress, LongAddress) { NetworkID = 0x1234 });
            var serializer = new DataContractSerializer(typeof(HartConnectResponse));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, sent);
            // Rewinds so ReadObject starts at the beginning of what WriteObject wrote.
            stream.Position = 0;

            var received = (HartConnectResponse)serializer.ReadObject(stream);

            Assert.Equal(sent.CommunicationReference, received.CommunicationReference);
            var address = Assert.IsType<HartDeviceWirelessAddress>(received.Address);
            Assert.Equal((ushort?)0x1234, address.NetworkID);
            // The text comes from the long address because the wireless address was built in
            // LongAddress mode.
            Assert.Equal("01020304AB", address.AddressText);
        }
    }
}
