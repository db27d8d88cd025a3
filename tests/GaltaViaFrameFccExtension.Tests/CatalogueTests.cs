/*
 * These tests query the DTM catalogue by name, by network type and by scanned device identity. The
 * first test uses the catalogue that the runtime started by NewProjectTests has loaded. The second
 * writes its own DTMCatalog.xml to a temp folder and starts a second runtime frame pointed at it.
 * It then checks the order of two device types that one scanned identity matches at different
 * levels. Scanned builds the identity both tests query with.
 */
using System;
using System.IO;
using System.Linq;
using GaltaVia.FrameFccExtension.Impl;
using GaltaVia.FrameInterface;
using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.DTMCatalogData;
using Xunit;

namespace GaltaViaFrameFccExtension.Tests
{
    /// <summary>
    /// The add-in's catalogue queries on the runtime's DTM catalogue: the shipped one, and one with
    /// two device types that a scanned device matches differently well.
    /// </summary>
    public class CatalogueTests : NewProjectTests
    {
        /// <summary>
        /// This protocol id is shared by the scanned identities and the generated catalogue
        /// entries, so both sides agree on protocol.
        /// </summary>
        private const string FoundationFieldbusH1 = "036D1497-387B-11D4-86E1-00E0987270B9";

        /// <summary>
        /// The protocol id is set on both ProtocolID and IdBusProtocoll, and the manufacturer and
        /// device type codes are passed as strings.
        /// </summary>
        private static GeneralDeviceIdentificationInfo Scanned(string manufacturerId, string deviceTypeId)
        {
            return new GeneralDeviceIdentificationInfo
            {
                ProtocolID = new SimpleIdentAttribute("Protocol", FoundationFieldbusH1),
                IdBusProtocoll = new SimpleIdentAttribute("Protocol", FoundationFieldbusH1),
                ManufacturerId = new SimpleIdentAttribute("Manufacturer Identification Code", manufacturerId),
                DeviceTypeId = new SimpleIdentAttribute("Device Type Code", deviceTypeId)
            };
        }

        [Fact]
        public void ShippedCatalogueIsQueriedByNameNetworkAndDeviceIdentity()
        {
            IDTMCatalog catalog = _fdtService.CurrentCatalog;

            // The name lookup finds LordaRia from the shorter name Lorda.
            Assert.Equal("LordaRia", catalog.GetDeviceTypeByName("Lorda").Name);
            Assert.Equal(new[] { "LordaRia" }, catalog.GetAssociatedDeviceTypes(new NetworkType { NetworkTypeName = "HART", RequiredProtocolID = "036D1498-387B-11D4-86E1-00E0987270B9" }).Select(t => t.Name));
            // Scanned("0", "1") matches exactly one entry, at level 0, the level the second test
            // shows coming first.
            CatalogDeviceIdentificationMatchInfo match = Assert.Single(catalog.DeviceTypesMatchingDeviceIdentQuery(Scanned("0", "1")));
            Assert.Equal("NI-FBUS Communication Board", match.DeviceType.Name);
            Assert.Equal(0, match.MatchingLevel);
            // The board is an FDT 1.2 DTM: the FDT 2 query does not answer with it.
            Assert.Equal("NI-FBUS Communication Board", Assert.Single(catalog.DeviceTypesMatchingDeviceIdentQuery1(Scanned("0", "1"))).DeviceType.Name);
            Assert.Empty(catalog.DeviceTypesMatchingDeviceIdentQueryFDT2(Scanned("0", "1")));
        }

        [Fact]
        public void SeveralIdentMatchesComeBackBestFirst()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            // One DTM carries two device types, both from manufacturer 4: B (device type 8) is
            // written before A (device type 7). Because of that, a result listing A first cannot
            // come from file order.
            File.WriteAllText(Path.Combine(folder, "DTMCatalog.xml"), "<DTMCatalog><DTM progId='Positioner.DTM' version='1.0'>"
                + DeviceType("Positioner B", "8") + DeviceType("Positioner A", "7") + "</DTM></DTMCatalog>");
            try
            {
                // This frame's configuration points DTMCatalogPath at the temp folder, and it
                // starts with the test project's environment and user information.
                IRuntimeFrame frame = RuntimeFactory.CreateRuntimeFrame("<configuration><appSettings><directorypaths><add key='DTMCatalogPath' value='" + folder + "' /></directorypaths></appSettings></configuration>");
                frame.Start(_fdtService.Environment, _fdtService.UserInformation, null);

                // A scan of manufacturer 4 and device type 7 matches A on both codes and B on the
                // manufacturer only. A comes back at level 0 and B at level 1, so the closer match
                // has the lower level and comes first.
                var matches = frame.GetDTMCatalog(DataAccessModeEnum.Read, null).DeviceTypesMatchingDeviceIdentQuery(Scanned("4", "7"));

                Assert.Equal(new[] { "Positioner A", "Positioner B" }, matches.Select(m => m.DeviceType.Name));
                Assert.Equal(new[] { 0, 1 }, matches.Select(m => m.MatchingLevel));
            }
            finally
            {
                // The recursive delete removes the catalogue file together with the folder, even
                // after a failed assertion.
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// The attributes carry the protocol, manufacturer 4 and the given device type id. The
        /// CDATA body repeats manufacturer and device type in an fdt:DtmDeviceType element.
        /// </summary>
        private static string DeviceType(string name, string deviceTypeId)
        {
            return "<DeviceType name='" + name + "' version='1.0' vendor='Vendor' type='DeviceDTM' category='Device' date='2020-01-01' protocolId='" + FoundationFieldbusH1
                + "' manufacturerId='4' deviceTypeId='" + deviceTypeId + "'><![CDATA[<fdt:DtmDeviceType xmlns:fdt='x-schema:FDTDataTypesSchema.xml' manufacturerId='4' deviceTypeId='"
                + deviceTypeId + "' />]]></DeviceType>";
        }
    }
}
