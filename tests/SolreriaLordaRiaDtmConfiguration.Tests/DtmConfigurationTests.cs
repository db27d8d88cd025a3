/*
 * Checks the DTM configuration the way a frame application uses it. It finds the one class
 * carrying the configuration attribute, creates it, and queries its identity, device types and
 * embedded icon resources. Lookups by an unknown device type id answer null, while unknown
 * resource names throw.
 */
using System;
using System.Linq;
using System.Resources;
using Fdt.Dtm;
using Fdt.Dtm.CommonComponent.Contract.Configuration;
using Solreria.LordaRia.Dtm.Configuration;
using Xunit;

namespace SolreriaLordaRiaDtmConfiguration.Tests
{
    public class DtmConfigurationTests
    {
        private static readonly Guid DeviceTypeId = new Guid("33725d86-d1be-4801-a479-c9fbdb73c5e0");

        [Fact]
        public void FrameFindsTheDtmAndItsHartCommunicatorType()
        {
            // A frame finds the configuration class by its attribute, then asks it for the device types.
            Type configurationType = typeof(DtmConfiguration).Assembly.GetTypes()
                .Single(t => t.GetCustomAttributes(typeof(DtmConfigurationAttribute), false).Length == 1);
            // The class is created by reflection with no arguments, so it needs a public
            // parameterless constructor.
            var configuration = (IDtmConfiguration)Activator.CreateInstance(configurationType);

            Assert.Equal(new Guid("68e9c3e4-dd08-4048-a130-7f9ea56bf7dd"), configuration.DtmIdentity.Id);
            var deviceType = (DeviceTypeConfiguration)Assert.Single(configuration.GetDeviceTypes(null));
            Assert.Equal(DeviceTypeId, deviceType.Identity.Id);
            Assert.Equal("HART", deviceType.SupportedBus.ProtocolName);
            Assert.Equal(DeviceClassification.ClassificationId.Communicator, deviceType.Classification.Id);
            // GetDeviceType hands back the same instance that GetDeviceTypes listed, not a new
            // object.
            Assert.Same(deviceType, configuration.GetDeviceType(DeviceTypeId));
            Assert.Null(configuration.GetDeviceType(Guid.NewGuid()));
            Assert.Null(configuration.CompatibleDatasetFormats);
        }

        [Fact]
        public void IconOfTheDeviceTypeIsEmbedded()
        {
            var resources = new DtmConfiguration();

            FdtIconInfo icon = Assert.Single(resources.GetFdtIcons(DeviceTypeId));
            Assert.Equal("conceptualImage", icon.SemanticInfo.SemanticId);
            using (var image = resources.GetIcon(icon.Id))
            {
                Assert.Equal(16, image.Width);
            }

            Assert.Null(resources.GetFdtIcons(Guid.NewGuid()));
            Assert.Null(resources.GetFdtBitmaps(DeviceTypeId));
            // Missing icon and bitmap names fail with the resource manager's exception instead of
            // returning null, unlike unknown device type ids.
            Assert.Throws<MissingManifestResourceException>(() => resources.GetIcon("Missing.ico"));
            Assert.Throws<MissingManifestResourceException>(() => resources.GetBitmap("Missing.bmp"));
        }
    }
}
