// Stand-in for Fdt.Dtm.CommonComponent.Contract.Configuration.DeviceTypeConfiguration of the DTM
// Common Component: the configuration of one device type: its category, data set format, the bus
// it is connected to, whether it communicates by itself and its classification.
using System;

namespace Fdt.Dtm.CommonComponent.Contract.Configuration
{
    public class DeviceTypeConfiguration : TypeConfiguration
    {
        public DeviceTypeConfiguration(DeviceTypeCategory category, IdentityInfo identity, DatasetFormatId datasetFormat,
                                       BusCategory supportedBus, CommunicationCapability communicationCapability,
                                       DeviceClassification classification)
            : base(identity)
        {
            this.Category = category;
            this.DatasetFormat = datasetFormat;
            this.SupportedBus = supportedBus;
            this.CommunicationCapability = communicationCapability;
            this.Classification = classification;
        }

        public DeviceTypeCategory Category { get; private set; }

        public DatasetFormatId DatasetFormat { get; private set; }

        public BusCategory SupportedBus { get; private set; }

        public override System.Collections.Generic.IEnumerable<BusCategory> BusCategories
        {
            get { return new[] { SupportedBus }; }
        }

        public CommunicationCapability CommunicationCapability { get; private set; }

        public DeviceClassification Classification { get; private set; }

        public String Descriptor { get; set; }
    }
}
