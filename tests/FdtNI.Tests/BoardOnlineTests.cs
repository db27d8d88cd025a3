/*
 * Tests the board DTM online against the simulated board through its frame. xUnit's IClassFixture
 * shares one BoardFrame across all tests of the class; the frame is started and online when the
 * tests run and is released when it is disposed. The tests check the online state and channel
 * path, the lookup of the configuration function, and a topology scan whose XML answer is
 * deserialized into TopologyScan. The FMS tests get a connection from Connect and an FMS reference
 * from InitiateFms for a node address and VFD tag. They then use Write and Read, or send a
 * hand-built GetOD request through Ask.
 */
using System.Linq;
using Fdt.Xml.DtmFFSchema;
using Fdt.Xml.DTMTopologyScanSchema;
using Fdt.Xml.FdtFFDataTypesSchema;
using Fdt.Xml.FdtFFFmsSchema;
using Jigfdt.Fdt100;
using Xunit;
using FDT = Fdt.Xml.FdtFFH1CommunicationSchema.FDT;

namespace FdtNI.Tests
{
    /// <summary>The board DTM online on the simulated board (stubs/NIFBUS.Native), driven as its frame drives it.</summary>
    public class BoardOnlineTests : IClassFixture<BoardFrame>
    {
        // The simulated devices' first function block starts at index 300; TAG_DESC is its relative index 2.
        private const uint FunctionBlockTagDesc = 302;
        private readonly BoardFrame frame;

        /// <summary>
        /// xUnit passes in the shared fixture instance.
        /// </summary>
        public BoardOnlineTests(BoardFrame frame)
        {
            this.frame = frame;
        }

        [Fact]
        public void SetCommunicationTakesTheBoardOnline()
        {
            // WaitOne(0) only tests the event without blocking; GoOnline has already set it in the
            // fixture's constructor.
            Assert.True(frame.Online.WaitOne(0));
            Assert.Equal("Online", frame.Board.StateManager.State);
            Assert.Equal("NIBoard/NI_interface0-0", ((IFdtChannel)frame.Channel).GetChannelPath());
        }

        [Fact]
        public void TheStandardConfigurationFunctionIsFoundByItsName()
        {
            ((IDtm)frame.Board).GetFunctions("online");

            // The lookup by the board's screen configuration name must return a StandardFunction.
            Assert.IsType<Fdt.Xml.DTMFunctionsSchema.StandardFunction>(frame.Board.GetFunctionByName(Fdt.NI.CommunicationBoard.c_ScreenConfiguration));
        }

        [Fact]
        public void ScanFindsBothDevicesOfTheLinkWithTheirIdentity()
        {
            // ScanRequest only accepts the request; the result arrives later and is signalled
            // through Scanned, with up to a minute allowed.
            Assert.True(((IFdtChannelSubTopology)frame.Channel).ScanRequest("scan"));
            Assert.True(frame.Scanned.WaitOne(60000));
            TopologyScan scan = (TopologyScan)CommonServices.Xml.XmlSettingsBase.CreateObject(frame.ScanResponse, typeof(TopologyScan), null);
            // Sorting by tag makes the checks independent of the order in which devices are
            // reported: PT-102 comes before TT-101.
            FoundationFieldbusH1Device[] devices = scan.FoundationFieldbusH1Device.Cast<FoundationFieldbusH1Device>().OrderBy(d => d.tag).ToArray();

            Assert.Equal(new[] { "PT-102", "TT-101" }, devices.Select(d => d.tag));
            // Node 0x15 is PT-102 and node 0x14 is TT-101, the same addresses the FMS tests
            // connect to.
            Assert.Equal(new ushort[] { 0x15, 0x14 }, devices.Select(d => d.DataLinkAddress._nodeId));
            // After the sort, devices[0] is PT-102.
            VfdIdentification vfd = (VfdIdentification)devices[0].VfdIdentification[0];
            Assert.Equal("FBAP_PT-102", vfd.vfdTag);
            Assert.Equal(0x0202, (int)vfd.devType);
            Assert.Equal(2, (int)vfd.deviceRevision);
        }

        [Fact]
        public void FmsWriteOfABlockParameterIsReadBack()
        {
            // Addresses PT-102 by the node and VFD tag the scan reports for it.
            string fms = frame.InitiateFms(frame.Connect(), 0x15, "FBAP_PT-102");
            // Padded to 32 ASCII bytes, so the value read back can be compared as a whole byte
            // array.
            byte[] text = System.Text.Encoding.ASCII.GetBytes("written by a test".PadRight(32));

            Assert.NotNull(frame.Write(fms, FunctionBlockTagDesc, text).FmsStandardResponse);
            Assert.Equal(text, frame.Read(fms, FunctionBlockTagDesc).FmsReadResponse.CommunicationData.byteArray);
        }

        [Fact]
        public void ReadOfAnIndexTheDeviceDoesNotHoldEndsInTheFmsErrorOfTheBoard()
        {
            string fms = frame.InitiateFms(frame.Connect(), 0x14, "FBAP_TT-101");

            // With no object at index 999, the answer carries an FMS service error in place of a
            // read response.
            FDT answer = frame.Read(fms, 999);

            Assert.Null(answer.FmsReadResponse);
            Assert.Equal(5, answer.FmsServiceError.CommonErrorType.ErrorInfo.errorClass);
            Assert.Equal(1, answer.FmsServiceError.CommonErrorType.ErrorInfo.errorCode);
        }

        [Fact]
        public void ObjectDescriptionOfAnIndexTheDeviceDoesNotHoldEndsInAnFmsError()
        {
            string fms = frame.InitiateFms(frame.Connect(), 0x14, "FBAP_TT-101");
            // The GetOD request is built by hand because the frame has no helper for it.
            FDT getOd = new FDT { FmsGetOdRequest = new FmsGetOdRequest { communicationReference = fms } };
            getOd.FmsGetOdRequest.AccessSpecificationOd = new AccessSpecificationOd { Index = new Index { index = 999 } };

            // Ask runs the channel transaction and returns the board's answer as an FDT document.
            FDT answer = frame.Ask(() => frame.Channel.TransactionRequest("getod-999", NIBoardDtmHost.Frame.Document(getOd)));

            Assert.Null(answer.FmsGetOdResponse);
            Assert.NotNull(answer.FmsServiceError);
        }
    }
}
