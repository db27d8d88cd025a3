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
            topology.AddDTM(network, null, null, true);
            topology.AddDTM(positioner, network.DTMID, "COM1", true);
            _fdtService.SaveFDTProject();
            _fdtService.ProjectService.DisposeRequest(true);

            // The tool opens the project its configuration names.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FrameExportImport.exe");
            XDocument config = XDocument.Load(exe + ".config");
            config.Descendants("add").Single(e => (string)e.Attribute("key") == "ProjectName").SetAttributeValue("value", _projectName);
            config.Save(exe + ".config");
            string exportFile = Path.Combine(Path.GetTempPath(), "ValVue3ProjectXml", "ValVue3ProjectXml_3_60_3.xml");
            File.Delete(exportFile);

            bool mono = Type.GetType("Mono.Runtime") != null;
            using (Process tool = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" x" : "x") { UseShellExecute = false }))
            {
                Assert.True(tool.WaitForExit(120000));
                Assert.Equal(0, tool.ExitCode);
            }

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

            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FrameExportImport.exe");
            XDocument config = XDocument.Load(exe + ".config");
            config.Descendants("add").Single(e => (string)e.Attribute("key") == "ProjectName").SetAttributeValue("value", _projectName);
            config.Save(exe + ".config");

            // A folder in place of the export file makes saving fail.
            string exportFile = Path.Combine(Path.GetTempPath(), "ValVue3ProjectXml", "ValVue3ProjectXml_3_60_3.xml");
            File.Delete(exportFile);
            Directory.CreateDirectory(exportFile);
            try
            {
                bool mono = Type.GetType("Mono.Runtime") != null;
                using (Process tool = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" x" : "x") { UseShellExecute = false }))
                {
                    Assert.True(tool.WaitForExit(120000));
                    Assert.NotEqual(0, tool.ExitCode);
                }
            }
            finally
            {
                Directory.Delete(exportFile);
            }
        }
    }
}
