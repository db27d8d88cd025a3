/*
 * Drives the network settings screen through the user interface connector. Settings are written
 * and read as request objects. The tests then check them against the communication model and
 * server address that the offline dataset derives, and against a new host built from the
 * component's stored data. Each test builds its own host, so no state is shared between tests.
 */
using System;
using Solreria.LordaRia.Dtm.Shared;
using Solreria.LordaRia.Dtm.Shared.DtmUiMessages;
using Xunit;

namespace SolreriaLordaRiaDtm.Tests
{
    public class NetworkSettingsTests
    {
        /// <summary>
        /// Reads the settings through the configuration function id. The cast assumes the connector
        /// answers this request with a GetNetworkSettingsInfoResponse.
        /// </summary>
        private static NetworkSettingsInfo Get(DtmHost host)
        {
            var response = (GetNetworkSettingsInfoResponse)host.Model.UserInterfaceConnector.ProcessRequest(
                Constants.ConfigurationUiFunctionId, new GetNetworkSettingsInfoRequest(Guid.NewGuid()));
            return response.Info;
        }

        /// <summary>
        /// Writes the settings the same way. The answer is ignored, and the tests read the effects
        /// back instead.
        /// </summary>
        private static void Set(DtmHost host, NetworkSettingsInfo info)
        {
            host.Model.UserInterfaceConnector.ProcessRequest(
                Constants.ConfigurationUiFunctionId, new SetNetworkSettingsInfoRequest(Guid.NewGuid(), info));
        }

        [Fact]
        public void WithNothingStoredTheLocalServerIsAnswered()
        {
            var info = Get(new DtmHost());

            Assert.Equal(("127.0.0.1", "5000", 1), (info.HttpAddress, info.HttpPort, info.Master));
        }

        [Fact]
        public void SetSettingsAreAnsweredAndStoredForTheNextLoad()
        {
            var host = new DtmHost();
            // Serial interface 3 becomes the COM port and start address 2 becomes the short
            // address in the checks below.
            Set(host, new NetworkSettingsInfo { HttpAddress = "127.0.0.1", HttpPort = "5100", SerialInterface = 3, ConnectionMode = 0, Baudrate = 9600, Master = 1, StartAddress = 2, EndAddress = 4 });

            Assert.Equal("5100", Get(host).HttpPort);
            var comm = host.Model.OfflineDataset.GetGarvaVelCommModel();
            // A plain modem runs at 1200 baud whatever was chosen; primary master is sent as 0.
            Assert.Equal((3, 2, 1200, 0, 0), (comm.ComPort, comm.ShortAddress, comm.BaudRate, comm.IsMaster, comm.IsMux));
            Assert.Equal("http://127.0.0.1:5100/api", host.Model.OfflineDataset.GetServerUri());

            // A host built from the first host's stored data shows whether the settings survived
            // saving, not just whether they are held in memory.
            var reloaded = new DtmHost(host.Component.StoredData);
            var info = Get(reloaded);
            Assert.Equal(("5100", 3, 4), (info.HttpPort, info.SerialInterface, info.EndAddress));
        }

        [Fact]
        public void AMultiplexerKeepsItsBaudRate()
        {
            var host = new DtmHost();
            Set(host, new NetworkSettingsInfo { HttpAddress = "127.0.0.1", HttpPort = "5000", ConnectionMode = 1, Baudrate = 9600, Master = 0 });

            var comm = host.Model.OfflineDataset.GetGarvaVelCommModel();
            // With Master 0 the model reports IsMaster 1, the reverse of the previous test.
            // Connection mode 1 marks a multiplexer.
            Assert.Equal((9600, 1, 1), (comm.BaudRate, comm.IsMux, comm.IsMaster));
        }

        [Fact]
        public void TheNetworkSettingsScreenIsAnsweredAndUnknownFunctionsAreRefused()
        {
            var host = new DtmHost();
            var response = (GetNetworkSettingsInfoResponse)host.Model.UserInterfaceConnector.ProcessRequest(
                Constants.NetworkSettingsUIFunctionId, new GetNetworkSettingsInfoRequest(Guid.NewGuid()));

            Assert.Equal("5000", response.Info.HttpPort);
            // The connector does not handle function id 4 and refuses it with an
            // ApplicationException.
            Assert.Throws<ApplicationException>(() => host.Model.UserInterfaceConnector.ProcessRequest(
                4, new GetNetworkSettingsInfoRequest(Guid.NewGuid())));
        }
    }
}
