/*
 * These tests cover FDT 1 topology export conversion. ExportXmlConverter turns Fdt1Export's XML
 * into import data, and ImportExportSerializer writes that data to a temp file and reads it back.
 * xUnit makes one instance per test, so _file is unique to each test and Dispose removes it
 * afterwards. The refused cases show that a device node needs a dataset to load and an identifier
 * to convert.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Fdt.Frame.ImportExport;
using GaltaVia.FrameFccExtension.Converter;
using GaltaVia.FrameShellApplication.Util;
using Xunit;

namespace GaltaViaFrameFccExtension.Tests
{
    /// <summary>
    /// FDT1 topology exports converted to FDT2 import data and kept in files.
    /// </summary>
    public class ExportXmlConverterTests : IDisposable
    {
        private const string GatewayId = "6c7e5a1e-8a55-4b35-9a36-0d3c2c1f0a01";
        private const string DeviceId = "0b1d4f8e-2f0f-4a51-8f43-65e1b1d0c702";

        /// <summary>
        /// Each instance gets a new Guid file name, and the delete in Dispose is harmless when no
        /// test wrote the file.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

        public void Dispose()
        {
            File.Delete(_file);
        }

        /// <summary>
        /// The XML has one gateway with channel CH1 and one device under it. The device's dataset
        /// markup is spliced in, so a test can give a full Dataset element, an empty one, or none.
        /// </summary>
        private static string Fdt1Export(string deviceDataset)
        {
            return @"<FDT xmlns='x-schema:FDTTopologyImportExportSchema.xml' xmlns:fdt='x-schema:FDTDataTypesSchema.xml'>
  <Description><Source projectName='Plant A' label='Unit 1' /></Description>
  <DTMNode label='HART Multiplexer' identifier='" + GatewayId + @"'>
    <DTM progId='Mux.DTM' name='HART Multiplexer' />
    <Dataset><MuxData version='1' /></Dataset>
    <DTMSubNodes>
      <ChannelNode fdt:id='CH1' fdt:tag='Channel 1' label='Channel 1'>
        <ChannelSubNodes>
          <DTMNode label='PV-101' identifier='" + DeviceId + @"'>
            <DTM progId='Positioner.DTM' name='Positioner' />" + deviceDataset + @"
          </DTMNode>
        </ChannelSubNodes>
      </ChannelNode>
    </DTMSubNodes>
  </DTMNode>
</FDT>";
        }

        [Fact]
        public void Fdt1ExportIsConvertedAndKeptAsFdt2File()
        {
            var converter = new ExportXmlConverter();
            // The converter returns true on success, and ImportData then holds the result.
            Assert.True(converter.ConvertFdt1ExportXmlToFdt2ImportData(Fdt1Export("<Dataset><PositionerData tag='PV-101' /></Dataset>")));

            // The round trip through a file checks what the conversion produces once serialized,
            // not just the object in memory.
            ImportExportSerializer.SaveExportedData(converter.ImportData, _file);
            TopologyImportExport loaded = ImportExportSerializer.LoadImportData(_file);

            // The source projectName becomes SourceInfo.Id, and the gateway's label, identifier
            // and DTM element become its GUI label, system tag and info XML.
            Assert.Equal("Plant A", loaded.SourceInfo.Id);
            var gateway = (Fdt1DtmNode)loaded.DtmNodes.Single();
            Assert.Equal("HART Multiplexer", gateway.DtmSystemGuiLabel);
            Assert.Equal(new Guid(GatewayId), gateway.DtmSystemTag);
            Assert.Contains("Mux.DTM", gateway.DtmInfoXml);
            CommunicationChannelNode channel = gateway.ChannelNodes.Single();
            // The channel's fdt:id becomes Id, and its fdt:tag becomes Descriptor.
            Assert.Equal("CH1", channel.Id);
            Assert.Equal("Channel 1", channel.Descriptor);
            var device = (Fdt1DtmNode)channel.ChildDtmNodes.Single();
            Assert.Equal(new Guid(DeviceId), device.DtmSystemTag);
            Assert.Contains("PositionerData", device.Dataset);
        }

        [Fact]
        public void Fdt1FileWithADeviceWithoutDatasetIsRefused()
        {
            // The file is written as raw text without conversion, and the device in it has no
            // Dataset element at all.
            File.WriteAllText(_file, Fdt1Export(string.Empty));

            // Loading such a file throws SerializationException rather than returning partial
            // data.
            Assert.Throws<SerializationException>(() => ImportExportSerializer.LoadImportData(_file));
        }

        [Fact]
        public void DtmNodeWithoutIdentifierFailsTheConversion()
        {
            var converter = new ExportXmlConverter();

            // An empty Dataset element is supplied, so the removed identifier attribute is the
            // only gap, and conversion returns false.
            Assert.False(converter.ConvertFdt1ExportXmlToFdt2ImportData(Fdt1Export("<Dataset />").Replace("identifier='" + DeviceId + "'", string.Empty)));
        }
    }
}
