using System;
using System.Linq;
using Communication.Models;
using Fdt;
using Fdt.Communication;
using Fdt.Communication.Hart;
using Fdt.Dtm;
using Fdt.Dtm.CommonComponent.Contract.Communication;
using Fdt.Dtm.Hart;
using Fdt.Dtm.Network.Hart;
using Fdt.Hart;
using LordaRia.CommunicationDriver;
using Solreria.LordaRia.Dtm.Shared;
using Solreria.LordaRia.Dtm.Shared.DtmUiMessages;
using SydaRio.DtmManager.Communication;
using Xunit;

namespace SolreriaLordaRiaDtm.Tests
{
    /// <summary>
    /// The DTM against the comm-server stand-in, whose modem on COM1 has PT-101 (38/6), FV-201
    /// (101/170) and TT-301 (17/74, device id 0x112233) at polling addresses 0 to 2.
    /// </summary>
    public class CommunicationTests
    {
        /// <summary>
        /// Sends the network settings through the UI connector before any communication. They give
        /// the server address and port, serial interface 1, master 1 and end address 15, which
        /// scans polling addresses up to 15.
        /// </summary>
        private static DtmHost Host(CommServerProcess server)
        {
            var host = new DtmHost();
            host.Model.UserInterfaceConnector.ProcessRequest(Constants.NetworkSettingsUIFunctionId, new SetNetworkSettingsInfoRequest(Guid.NewGuid(),
                new NetworkSettingsInfo { HttpAddress = "127.0.0.1", HttpPort = server.Port.ToString(), SerialInterface = 1, Master = 1, EndAddress = 15 }));
            return host;
        }

        /// <summary>
        /// Looks up the child channel by the fixed name "HART Channel_0", the only channel the DTM
        /// configures.
        /// </summary>
        private static ChannelCommunication Channel(DtmHost host)
        {
            return host.Model.ChildCommunicationChannel.Communication.GetChannelCommunication("HART Channel_0");
        }

        /// <summary>
        /// Builds a connect request by short polling address, with empty tags and a default long
        /// address.
        /// </summary>
        private static HartConnectRequest Connect(int pollingAddress)
        {
            return new HartConnectRequest(HartBasicInfo.ProtocolId, Guid.NewGuid(),
                new HartDeviceAddress(pollingAddress, "", "", HartDeviceAddress.AddressingModeSelection.ShortAddress, new HartLongAddress()));
        }

        [Fact]
        public void GoingOnlineHoldsTheComPortAndGoingOfflineReleasesIt()
        {
            using (var server = new CommServerProcess())
            {
                var host = Host(server);
                // A second client of the same server plays another user who tries to open COM1.
                var other = new MnCommServicesClient("http://127.0.0.1:" + server.Port + "/api");

                host.Model.CommunicationHandler.GoOnline(ConnectMode.Online, DeviceTypeCheckMode.NoDeviceTypeCheck);
                Assert.Equal(OnlineState.Online, host.Component.RuntimeInformation.DtmOnlineState);
                // While the DTM is online it holds COM1, so another open of the port is answered
                // "In Use".
                Assert.Equal("In Use", other.Connect(new GarvaVelCommModel { ComPort = 1, IsOpenClosePort = true }).Result.Status);

                host.Model.CommunicationHandler.GoOffline((info, state) => { });
                Assert.Equal(OnlineState.Offline, host.Component.RuntimeInformation.DtmOnlineState);
                Assert.False(host.Model.CommunicationHandler.IsOnline);
                // After going offline the port is free again, and the same open succeeds.
                Assert.Equal("Success", other.Connect(new GarvaVelCommModel { ComPort = 1, IsOpenClosePort = true }).Result.Status);
            }
        }

        [Fact]
        public void AScanOfTheHartChannelFindsTheDevicesOnTheModem()
        {
            using (var server = new CommServerProcess())
            {
                var host = Host(server);
                // Single also asserts that the DTM offers exactly one channel.
                string channelId = host.Model.CommunicationHandler.GetChannelConfigurations().Single().Id;

                // GetResult waits for the asynchronous scan. Each result is cast to HART scan info
                // to read its address, tag and codes.
                var found = host.Model.ChildCommunicationChannel.Scanning.BeginScan(channelId, new ScanRequest(HartBasicInfo.ProtocolId)).GetResult()
                                .Cast<DeviceScanInfo<HartDeviceScanInfo>>().Select(info => info.ScanInfo);

                Assert.Equal("HART Channel_0", channelId);
                // The DTM reports manufacturer 101's device type 170 by its expanded code.
                Assert.Equal(new[] { "0 PT-101 38 6", "1 FV-201 101 26026", "2 TT-301 17 74" },
                             found.Select(d => d.Address.ShortAddress + " " + d.Address.ShortTag + " " + d.ManufacturerIdentificationCode + " " + d.DeviceTypeCode));
            }
        }

        [Fact]
        public void AChildTransactionReturnsTheDevicesAnswer()
        {
            using (var server = new CommServerProcess())
            {
                var host = Host(server);
                host.Model.CommunicationHandler.GoOnline(ConnectMode.Online, DeviceTypeCheckMode.NoDeviceTypeCheck);
                try
                {
                    // Polling address 2 is TT-301, so the answer below belongs to that device.
                    var connected = (HartConnectResponse)Channel(host).BeginConnect(Connect(2)).GetResult();
                    // Sends HART command 0 over the connection and takes the single response.
                    var answer = (HartTransactionResponse)Channel(host).BeginTransaction(connected.CommunicationReference,
                        new FdtList<TransactionRequest>(new HartTransactionRequest(0))).GetResult().Single();
                    // Disconnects before the asserts, so the connection is closed on the normal
                    // path.
                    Channel(host).BeginDisconnect(new HartDisconnectRequest(connected.CommunicationReference)).GetResult();

                    // The connect switched the child to the long address the comm server found for it.
                    Assert.Equal(HartDeviceAddress.AddressingModeSelection.LongAddress, connected.Address.AddressingMode);
                    // The address text holds 0x11 (manufacturer 17) and 0x4A (device type 74),
                    // followed by the device id 0x112233.
                    Assert.Equal("114A112233", connected.Address.AddressText);
                    byte[] data = answer.CommunicationData;
                    Assert.Equal(0, answer.Status.CommandStatus);
                    // Byte 0 is 254, bytes 1 and 2 are the manufacturer 17 and device type 74, and
                    // bytes 9 to 11 form the device id big-endian: (0x11<<16)|(0x22<<8)|0x33 =
                    // 0x112233.
                    Assert.Equal(new[] { 254, 17, 74, 0x112233 }, new[] { data[0], data[1], data[2], (data[9] << 16) | (data[10] << 8) | data[11] });
                }
                finally
                {
                    // Going offline in finally releases COM1 before the server process is killed
                    // on dispose.
                    host.Model.CommunicationHandler.GoOffline((info, state) => { });
                }
            }
        }

        [Fact]
        public void AConnectTheCommServerRefusesFailsTheChildsConnect()
        {
            using (var server = new CommServerProcess())
            {
                var host = Host(server);
                // The child connect is attempted only once the DTM is online.
                host.Model.CommunicationHandler.GoOnline(ConnectMode.Online, DeviceTypeCheckMode.NoDeviceTypeCheck);
                try
                {
                    // No device answers at polling address 9, so the server answers "Error".
                    Assert.Throws<FdtException>(() => Channel(host).BeginConnect(Connect(9)).GetResult());
                }
                finally
                {
                    host.Model.CommunicationHandler.GoOffline((info, state) => { });
                }
            }
        }
    }
}
