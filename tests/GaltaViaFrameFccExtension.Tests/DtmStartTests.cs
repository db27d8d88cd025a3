using System.Linq;
using System.Threading;
using Fdt.Dtm;
using Fdt.Dtm.Functions;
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
            var dtmList = (DTMListService)_fdtService.ProjectService.DTMListService;
            IDTMItem board = dtmList.AddDTM(_fdtService.CurrentCatalog.GetDeviceTypeByName("NI-FBUS"));
            IDTMItem hart = dtmList.AddDTM(_fdtService.CurrentCatalog.GetDeviceTypeByName("LordaRia"));

            Assert.True(board.OpenDTMSlient());
            Assert.True(hart.OpenDTMSlient());
            Assert.Equal(FDTVersion.FdtVersion12, board.GetDTMProxy().FdtVersion);
            Assert.Equal(FDTVersion.FdtVersion2, hart.GetDTMProxy().FdtVersion);
            Assert.Equal(DTMStateEnum.Offline, ((DTMItem)board).DTMState);
            Assert.Contains("x-schema:DTMParameterSchema.xml", ((DTMItem)board).DTMParameters.Xml);
            Assert.Equal(2, dtmList.Running.Length);
            // The board's function document (ActiveX screens) and the HART device model's UI functions.
            Assert.Contains(((DTMItem)board).DTMFunctions.Functions, function => function is UiFunction && function.Label == "LiveList");
            Assert.Equal(new[] { "5", "6", "7", "8", "9", "10", "99" }, ((DTMItem)hart).DTMFunctions.Functions.Select(function => ((UiFunction)function).FunctionId).OrderBy(int.Parse));
            Assert.True(board.GoOnline());
            for (int wait = 0; wait < 100 && ((DTMItem)board).DTMState != DTMStateEnum.Online; wait++)
            {
                Thread.Sleep(100);
            }
            Assert.Equal(DTMStateEnum.Online, ((DTMItem)board).DTMState);

            _fdtService.DisposeAllDTMs();
            Assert.Empty(dtmList.Running);
            Assert.Equal(DTMStateEnum.Loaded, ((DTMItem)board).DTMState);
            Assert.Empty(_exceptionManager.Reported);
        }

        [Fact]
        public void DtmThatIsNotInstalledIsReportedAndStaysClosed()
        {
            IDTMItem positioner = AddDtm("Positioner", DtmCategory.Device);

            Assert.False(positioner.OpenDTMSlient());
            Assert.Null(positioner.GetDTMProxy());
            Assert.Single(_exceptionManager.Reported);

            // With nothing running, the closing is over before its progress window shows.
            _fdtService.DisposeAllDTMs();
            Assert.Empty(((DTMListService)_fdtService.ProjectService.DTMListService).Running);
        }
    }
}
