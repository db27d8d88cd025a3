/*
 * These tests exercise the project's topology service on DTMs made by AddDtm. They cover adding
 * roots and children, moving a child between parents, removing it, and the reports made when the
 * topology refuses an add or a move. The exception manager inherited from NewProjectTests records
 * those reports in order.
 */
using System.Linq;
using Fdt.Dtm;
using GaltaVia.FrameInterface;
using Xunit;

namespace GaltaViaFrameFccExtension.Tests
{
    /// <summary>
    /// The add-in started on the runtime stand-in with a new project in the PostgreSQL project
    /// database named by VALVUEDB_CONNECTION.
    /// </summary>
    public class TopologyServiceTests : NewProjectTests
    {
        [Fact]
        public void DtmsAreAddedMovedAndRemoved()
        {
            ITopologyService topology = _fdtService.ProjectService.TopologyService;
            IDTMItem network1 = AddDtm("HART Communication", DtmCategory.Communication);
            IDTMItem network2 = AddDtm("HART Multiplexer", DtmCategory.Gateway);
            IDTMItem positioner = AddDtm("Positioner", DtmCategory.Device);

            // A null parent and channel make a root node; AddDTM returns the node, or null when
            // the add is refused.
            Assert.NotNull(topology.AddDTM(network1, null, null, true));
            Assert.NotNull(topology.AddDTM(network2, null, null, true));
            Assert.NotNull(topology.AddDTM(positioner, network1.DTMID, "COM1", true));
            Assert.Equal(network1.DTMID, positioner.ParentDTM.DTMID);

            // The arguments are the moved id, the old parent, the new parent and channel CH2.
            // Afterwards network2 is the positioner's parent and network1 has no children.
            Assert.True(topology.MoveDTM(positioner.DTMID, network1.DTMID, network2.DTMID, "CH2", true));
            Assert.Equal(network2.DTMID, positioner.TopologyNode.ParentNodes[0].NodeID);
            Assert.Equal("CH2", positioner.TopologyNode.GetCommChannelID(network2.DTMID));
            Assert.Equal(0, topology.AllNodes[network1.DTMID].ChildNodes.Count());

            // Removing the positioner under network2 drops it from AllNodes entirely, which leaves
            // the two roots.
            Assert.True(topology.RemoveDTMFromTopo(positioner, network2.DTMID, true));
            Assert.False(topology.AllNodes.Contains(positioner.DTMID));
            Assert.Equal(2, topology.RootNodes.Count());
            Assert.Empty(_exceptionManager.Reported);
        }

        [Fact]
        public void RefusedAddIsReportedAgainstTheParentAndRefusedMoveAgainstTheMovedDtm()
        {
            ITopologyService topology = _fdtService.ProjectService.TopologyService;
            IDTMItem network = AddDtm("HART Communication", DtmCategory.Communication);
            IDTMItem positioner = AddDtm("Positioner", DtmCategory.Device);
            IDTMItem transmitter = AddDtm("Transmitter", DtmCategory.Device);
            topology.AddDTM(network, null, null, true);
            topology.AddDTM(positioner, network.DTMID, "COM1", true);

            // A device is not accepted as a parent: the add returns null and the transmitter gets
            // no topology node.
            Assert.Null(topology.AddDTM(transmitter, positioner.DTMID, "COM1", true));
            Assert.Null(transmitter.TopologyNode);
            // Moving the root network under its own child is refused.
            Assert.False(topology.MoveDTM(network.DTMID, null, positioner.DTMID, "COM1", false));

            // There are two reports, in order: the refused add names the parent, and the refused
            // move names the moved DTM. Each report starts with that DTM's ToString().
            Assert.Equal(2, _exceptionManager.Reported.Count);
            Assert.StartsWith(positioner.ToString(), _exceptionManager.Reported[0]);
            Assert.StartsWith(network.ToString(), _exceptionManager.Reported[1]);
        }
    }
}
