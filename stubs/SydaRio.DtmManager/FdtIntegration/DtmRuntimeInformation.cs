// Stand-in for the runtime information the DTM Common Component keeps for a DTM instance: its active
// device type, online state, system tag and label.
using System;
using Fdt.Dtm;
using Fdt.Dtm.CommonComponent.Contract.Configuration;

namespace SydaRio.DtmManager.FdtIntegration
{
    public class DtmRuntimeInformation
    {
        private readonly IDtmConfiguration _configuration;

        public DtmRuntimeInformation(IDtmConfiguration configuration, Guid activeDeviceType, Guid dtmSystemTag, string dtmSystemGuiLabel)
        {
            _configuration = configuration;
            ActiveDeviceType = activeDeviceType;
            DtmSystemTag = dtmSystemTag;
            DtmSystemGuiLabel = dtmSystemGuiLabel;
            DtmOnlineState = OnlineState.Offline;
        }

        public Guid ActiveDeviceType { get; private set; }

        public Guid DtmSystemTag { get; internal set; }

        public string DtmSystemGuiLabel { get; set; }

        /// <summary>Set by the framework while the frame takes the DTM online and offline.</summary>
        public OnlineState DtmOnlineState { get; internal set; }

        public ITypeConfiguration GetDeviceType(Guid deviceTypeId)
        {
            return _configuration.GetDeviceType(deviceTypeId);
        }
    }
}
