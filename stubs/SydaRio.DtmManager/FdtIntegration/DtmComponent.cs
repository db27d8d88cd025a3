// Stand-in for the DTM component of the DTM Common Component that a device model runs in: the
// operation service, functions and runtime information of one DTM instance, the frame it is loaded
// by, and the data the frame stores for it. It is the DTM object (IDtm) the frame holds; the
// Common Component's interaction manager creates it with its device model, and the frame hands it
// the frame application before it uses the DTM.
using System;
using System.Collections.Generic;
using Fdt.Dtm;
using Fdt.Dtm.CommonComponent.Contract.Configuration;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Frame;

namespace SydaRio.DtmManager.FdtIntegration
{
    public class DtmComponent : IDtm
    {
        public DtmComponent(IDtmConfiguration configuration, Guid activeDeviceType, Guid dtmSystemTag, string dtmSystemGuiLabel,
                            IFrameApplication frameApplication)
        {
            DtmOperation = new DtmOperationService();
            Functions = new DtmFunctions();
            RuntimeInformation = new DtmRuntimeInformation(configuration, activeDeviceType, dtmSystemTag, dtmSystemGuiLabel);
            FrameApplication = frameApplication;
            StoredData = new Dictionary<string, object>();
        }

        public DtmOperationService DtmOperation { get; private set; }

        public DtmFunctions Functions { get; private set; }

        public DtmRuntimeInformation RuntimeInformation { get; private set; }

        public IFrameApplication FrameApplication { get; set; }

        /// <summary>The business object of the DTM, set when the device model is created with this component.</summary>
        public DeviceModelBase DeviceModel { get; internal set; }

        public Guid SystemTag
        {
            get { return RuntimeInformation.DtmSystemTag; }
            set { RuntimeInformation.DtmSystemTag = value; }
        }

        /// <summary>The instance data the frame keeps for this DTM, by parameter id.</summary>
        public IDictionary<string, object> StoredData { get; private set; }
    }
}
