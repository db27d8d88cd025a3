/*
 * Tests of MnCommServicesClient against the in-process CommServer. They check the HTTP method,
 * path and JSON body the client sends, and how the reply is mapped onto CommonMessage and
 * DeviceInfo. When the server cannot be reached or sends a reply that is not JSON, the client
 * returns null rather than throwing.
 */
using Communication.Models;
using LordaRia.CommunicationDriver;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Solreria.Tests
{
    public class MnCommServicesClientTests
    {
        /// <summary>
        /// A canned Scan reply with a single device on COM3 and a success result code of 0.
        /// </summary>
        private const string ScanReply =
            "{\"Header\":{\"MessageName\":\"Scan\",\"TransactionID\":\"20260101120000000001\",\"UserID\":\"(SRV\\\\comm)\"}," +
            "\"Body\":{\"ComPort\":3,\"DeviceList\":[{\"manufacturerID\":26,\"deviceType\":4711,\"deviceID\":123456,\"tag\":\"PT-1\"," +
            "\"PollingAddress\":2,\"longAddress\":\"1A12B0E240\",\"communicationType\":1,\"isMUX\":true}]}," +
            "\"Result\":{\"Code\":0,\"Message\":\"\",\"Status\":\"Success\"}}";

        [Fact]
        public void ScanSendsTheRequestAndReadsTheDevicesTheServerFound()
        {
            using (var server = new CommServer(ScanReply))
            {
                CommonMessage reply = new MnCommServicesClient(server.Uri).Scan(new GarvaVelCommModel { ComPort = 3, StartAddress = 0, EndAddress = 15 });

                // Assert.Single proves that Scan sent exactly one request.
                string request = Assert.Single(server.Received);
                Assert.StartsWith("POST /Comm/Scan ", request);
                // The logged line is "POST /Comm/Scan " followed by the body, so the JSON request
                // starts right after that prefix.
                JObject sent = JObject.Parse(request.Substring("POST /Comm/Scan ".Length));
                Assert.Equal("Scan", (string)sent["Header"]["MessageName"]);
                Assert.Equal(15, (int)sent["Body"]["EndAddress"]);

                Assert.Equal(0, reply.Result.Code);
                DeviceInfo device = Assert.Single(reply.Body.DeviceList);
                // DeviceInfo.ToString prints the manufacturer, tag, device id and device type.
                // DeviceID_FF is empty because the reply has no such field.
                Assert.Equal("Manufacturer ID:26, Tag :PT-1, Device ID : 123456, DeviceID_FF :, DeviceType :4711", device.ToString());
                Assert.Equal(2, device.PollingAddress);
                Assert.Equal("1A12B0E240", device.LongAddress);
                // The raw communicationType of 1 in this reply is expected to read back as
                // HART_MUX.
                Assert.Equal(Utility.CommunicationType.HART_MUX, device.CommunicationType);
                Assert.True(device.IsMUX);
            }
        }

        [Fact]
        public void VersionAndPortListComeBackAsTheServerSentThem()
        {
            // The server gives the same text to every request. Version parses it into an array,
            // while GetPortList returns it unchanged.
            using (var server = new CommServer("[\"2.1.0\",\"HART 7\"]"))
            {
                var client = new MnCommServicesClient(server.Uri);

                Assert.Equal(new[] { "2.1.0", "HART 7" }, client.Version());
                Assert.Equal("[\"2.1.0\",\"HART 7\"]", client.GetPortList());
                // Received keeps requests in order: Version first, GetPortList second.
                Assert.StartsWith("GET /Comm/Version", server.Received[0]);
                Assert.StartsWith("GET /Comm/GetPortList", server.Received[1]);
            }
        }

        [Fact]
        public void NoUsableReplyGivesNull()
        {
            // A freshly probed free port has no listener, so every call fails to connect and
            // returns null.
            var unreachable = new MnCommServicesClient("http://127.0.0.1:" + CommServer.FreePort());
            Assert.Null(unreachable.Connect(new GarvaVelCommModel()));
            Assert.Null(unreachable.Version());
            Assert.Null(unreachable.GetPortList());

            using (var server = new CommServer("<html>error</html>"))
            {
                // An HTML body cannot be parsed as the expected JSON, so Transaction yields null.
                Assert.Null(new MnCommServicesClient(server.Uri).Transaction(new GarvaVelCommModel { CmdNum = 0 }));
            }
        }
    }
}
