/*
 * These tests start catalogue DTMs through the DTM list service and check how they open, go online
 * and close. The first opens an FDT 1.2 DTM and an FDT 2 DTM, takes the 1.2 one online, then
 * closes everything while capturing Trace output to show no call reached the released DTM. The
 * second imports an FDT 1 topology and checks that the board is classed by its protocol. The third
 * opens a DTM whose ProgId does not open. Each test reads _exceptionManager.Reported for what went
 * wrong during it.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Fdt.Dtm;
using Fdt.Dtm.Functions;
using GaltaVia.FrameFccExtension;
using GaltaVia.FrameFccExtension.Impl;
using GaltaVia.FrameInterface;
using OEMFDTContainer.Runtime;
using Xunit;

namespace GaltaViaFrameFccExtension.Tests
{
    /// <summary>
    /// The catalogue's DTMs started and closed through the runtime stand-in: the NI-FBUS board DTM
    /// (FDT 1.2, by its ProgId; online on the board driver's stand-in) and the HART communication
    /// DTM (FDT 2, through the Common Component).
    /// </summary>
    public class DtmStartTests : NewProjectTests
    {
        [Fact]
        public void CatalogueDtmsStartAndAllCloseTogether()
        {
            // The list service is cast to its concrete type to reach AddDTM on a catalogue device
            // type and the Running list.
            var dtmList = (DTMListService)_fdtService.ProjectService.DTMListService;
            IDTMItem board = dtmList.AddDTM(_fdtService.CurrentCatalog.GetDeviceTypeByName("NI-FBUS"));
            IDTMItem hart = dtmList.AddDTM(_fdtService.CurrentCatalog.GetDeviceTypeByName("LordaRia"));

            // Both DTMs open without UI, and each proxy then reports the FDT version its DTM
            // implements.
            Assert.True(board.OpenDTMSlient());
            Assert.True(hart.OpenDTMSlient());
            Assert.Equal(FDTVersion.FdtVersion12, board.GetDTMProxy().FdtVersion);
            Assert.Equal(FDTVersion.FdtVersion2, hart.GetDTMProxy().FdtVersion);
            Assert.Equal(DTMStateEnum.Offline, ((DTMItem)board).DTMState);
            Assert.Contains("x-schema:DTMParameterSchema.xml", ((DTMItem)board).DTMParameters.Xml);
            // Both DTMs opened above count as running.
            Assert.Equal(2, dtmList.Running.Length);
            // The board's function document (ActiveX screens) and the HART device model's UI functions.
            Assert.Contains(((DTMItem)board).DTMFunctions.Functions, function => function is UiFunction && function.Label == "LiveList");
            // The ids are sorted with int.Parse, so 10 and 99 come after 9 instead of falling
            // between 1 and 5 as they would in a string sort.
            Assert.Equal(new[] { "5", "6", "7", "8", "9", "10", "99" }, ((DTMItem)hart).DTMFunctions.Functions.Select(function => ((UiFunction)function).FunctionId).OrderBy(int.Parse));
            Assert.True(board.GoOnline());
            // The Online state can arrive after GoOnline returns, so the loop polls up to 100
            // times at 100 ms, about 10 s in all.
            for (int wait = 0; wait < 100 && ((DTMItem)board).DTMState != DTMStateEnum.Online; wait++)
            {
                Thread.Sleep(100);
            }
            Assert.Equal(DTMStateEnum.Online, ((DTMItem)board).DTMState);

            // The online board is released once, after its own offline report: no call into it fails.
            var traced = new StringWriter();
            // Trace output written during closing is collected here so it can later be searched
            // for stack frames of failed calls into the board's IDtm.
            var listener = new TextWriterTraceListener(traced);
            Trace.Listeners.Add(listener);
            try
            {
                // DisposeAllDTMs closes every running DTM. The extra Dispose on the board checks
                // that releasing it a second time makes no further call into it.
                _fdtService.DisposeAllDTMs();
                ((DTMItem)board).Dispose();
            }
            finally
            {
                // The listener is removed in finally so that later tests do not write into this
                // test's writer.
                Trace.Listeners.Remove(listener);
            }
            Assert.Empty(dtmList.Running);
            // After closing, the board is back in the Loaded state, not Offline.
            Assert.Equal(DTMStateEnum.Loaded, ((DTMItem)board).DTMState);
            Assert.Empty(_exceptionManager.Reported);
            // No traced stack may contain a frame in the board's Fdt100 IDtm interface.
            Assert.DoesNotContain("at Fdt.DeviceTypes.DTM.Jigfdt.Fdt100.IDtm.", traced.ToString());
        }

        [Fact]
        public void ImportedBoardIsACommunicationDtmOfItsProtocol()
        {
            // The identifiers are fixed because the import keeps DTM system tags, which lets the
            // list be indexed by them afterwards.
            const string BoardId = "9a000000-0000-4000-8000-000000000009";
            const string TransmitterId = "9a000000-0000-4000-8000-000000006620";
            var topology = (TopologyService)_fdtService.ProjectService.TopologyService;
            // GetFdt2ImportDataFromFdt1 first converts the FDT 1 export XML, which is then
            // imported with KeepDtmSystemTags set. The board holds one channel with the
            // transmitter under it.
            topology.Import(new TopologyImportAllProgress(), topology.GetFdt2ImportDataFromFdt1(@"<FDT xmlns='x-schema:FDTTopologyImportExportSchema.xml' xmlns:fdt='x-schema:FDTDataTypesSchema.xml'><Description><Source projectName='Plant 9' label='Unit 9' /></Description>
  <DTMNode label='FF Gateway Board 9' identifier='" + BoardId + @"'><DTM progId='Fdt.NI.CommunicationBoard' name='NI-FBUS Communication Board' />
    <DTMSubNodes><ChannelNode fdt:id='NI_interface0-0' fdt:tag='interface0-0' label='H1 link 0'><ChannelSubNodes>
      <DTMNode label='PT-6620' identifier='" + TransmitterId + @"'><DTM progId='Plant.PressureTransmitter' name='FF Pressure Transmitter' /></DTMNode>
    </ChannelSubNodes></ChannelNode></DTMSubNodes>
  </DTMNode>
</FDT>"), null, null, false, new ImportBehavior { KeepDtmSystemTags = true });
            var dtmList = (DTMListService)_fdtService.ProjectService.DTMListService;
            // The network type carries the same Fieldbus H1 protocol id that CatalogueTests uses
            // for scanned devices.
            var foundationFieldbus = new NetworkType { NetworkTypeName = "FOUNDATION Fieldbus H1", RequiredProtocolID = "036D1497-387B-11D4-86E1-00E0987270B9" };

            IDTMItem board = dtmList[BoardId];
            IDTMItem transmitter = dtmList[TransmitterId];

            Assert.True(board.OpenDTMSlient());
            // Among the listed DTMs, only the board belongs to a device type the catalogue
            // associates with that network.
            Assert.Equal(new[] { board }, dtmList.GetDTMItemsByDeviceTypes(_fdtService.CurrentCatalog.GetAssociatedDeviceTypes(foundationFieldbus)));
            // The transmitter alone counts as a device DTM.
            Assert.Equal(new[] { transmitter }, dtmList.AllDeviceDTMs);
            Assert.Empty(_exceptionManager.Reported);
        }

        [Fact]
        public void DtmThatIsNotInstalledIsReportedAndStaysClosed()
        {
            IDTMItem positioner = AddDtm("Positioner", DtmCategory.Device);

            // AddDtm gives the positioner the ProgId Positioner.DTM, which does not open. The call
            // returns false, no proxy is kept, and exactly one problem is reported.
            Assert.False(positioner.OpenDTMSlient());
            Assert.Null(positioner.GetDTMProxy());
            Assert.Single(_exceptionManager.Reported);

            // With nothing running, the closing is over before its progress window shows.
            _fdtService.DisposeAllDTMs();
            // Nothing stays running after the failed open.
            Assert.Empty(((DTMListService)_fdtService.ProjectService.DTMListService).Running);
        }
    }
}
