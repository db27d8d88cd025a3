/*
 * End-to-end tests of the export executable. Each test builds a small topology in the fresh
 * project from NewProjectTests, saves it and releases it, then runs the tool as a separate process
 * through RunExportTool. It then checks either the XML the tool writes under the temp folder or
 * the tool's exit code. RunExportTool rewrites the tool's configuration so it opens this test's
 * project, so the project must already be in the database when the tool starts.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Fdt.Dtm;
using Fdt.Frame.ImportExport;
using GaltaVia.FrameInterface;
using GaltaVia.FrameShellApplication.Util;
using GaltaViaFrameFccExtension.Tests;
using Xunit;

namespace FrameExportImport.Tests
{
    /// <summary>
    /// The export tool run as users run it, with an argument, on a project with DTMs stored in the
    /// PostgreSQL project database named by VALVUEDB_CONNECTION.
    /// </summary>
    public class ExportToolTests : NewProjectTests
    {
        [Fact]
        public void ExportWithAnArgumentWritesTheOpenProjectsTopology()
        {
            ITopologyService topology = _fdtService.ProjectService.TopologyService;
            IDTMItem network = AddDtm("HART Communication", DtmCategory.Communication);
            IDTMItem positioner = AddDtm("Positioner", DtmCategory.Device);
            // The communication DTM goes in as a root, with no parent and no channel. The
            // positioner then hangs under it on COM1, which the export later shows as the
            // gateway's single channel node.
            topology.AddDTM(network, null, null, true);
            topology.AddDTM(positioner, network.DTMID, "COM1", true);
            // Saving first means the separate tool process can read these DTMs from the database,
            // and only then is the in-process project released.
            _fdtService.SaveFDTProject();
            _fdtService.ProjectService.DisposeRequest(true);

            string exportFile = Path.Combine(Path.GetTempPath(), "ValVue3ProjectXml", "ValVue3ProjectXml_3_60_3.xml");
            // Deleting the file first stops output left by an earlier run from satisfying the
            // assertions.
            File.Delete(exportFile);
            Assert.Equal(0, RunExportTool());

            // The exported source Id is the project name, and each DTMID comes back as its node's
            // DtmSystemTag Guid.
            TopologyImportExport exported = ImportExportSerializer.LoadImportData(exportFile);
            Assert.Equal(_projectName, exported.SourceInfo.Id);
            var gateway = (Fdt1DtmNode)exported.DtmNodes.Single();
            Assert.Equal(new Guid(network.DTMID), gateway.DtmSystemTag);
            CommunicationChannelNode channel = gateway.ChannelNodes.Single();
            Assert.Equal("COM1", channel.Id);
            Assert.Equal(new Guid(positioner.DTMID), channel.ChildDtmNodes.Single().DtmSystemTag);
        }

        [Fact]
        public void ExportThatCannotBeSavedEndsWithAFailureCode()
        {
            IDTMItem network = AddDtm("HART Communication", DtmCategory.Communication);
            _fdtService.ProjectService.TopologyService.AddDTM(network, null, null, true);
            _fdtService.SaveFDTProject();
            _fdtService.ProjectService.DisposeRequest(true);

            // A folder in place of the export file makes saving fail.
            string exportFile = Path.Combine(Path.GetTempPath(), "ValVue3ProjectXml", "ValVue3ProjectXml_3_60_3.xml");
            File.Delete(exportFile);
            Directory.CreateDirectory(exportFile);
            try
            {
                Assert.NotEqual(0, RunExportTool());
            }
            finally
            {
                // The folder is removed even when the assertion fails, so a later run can write
                // the file again.
                Directory.Delete(exportFile);
            }
        }

        /// <summary>Runs the tool with an argument on this test's project and returns its exit code.</summary>
        private int RunExportTool()
        {
            // The tool opens the project its configuration names.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FrameExportImport.exe");
            XDocument config = XDocument.Load(exe + ".config");
            // The add element keyed ProjectName gets this test's name; Single throws if that key
            // is missing or appears twice.
            config.Descendants("add").Single(e => (string)e.Attribute("key") == "ProjectName").SetAttributeValue("value", _projectName);
            config.Save(exe + ".config");

            // Under Mono the exe is started through the mono host, with the exe path quoted as its
            // first argument; elsewhere it runs directly. Either way the tool gets the single
            // argument x.
            bool mono = Type.GetType("Mono.Runtime") != null;
            using (Process tool = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" x" : "x") { UseShellExecute = false }))
            {
                // The wait lasts at most 120000 ms, so a hanging tool fails the test instead of
                // blocking the run.
                Assert.True(tool.WaitForExit(120000));
                return tool.ExitCode;
            }
        }
    }
}
