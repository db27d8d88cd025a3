using System;
using System.Collections.Generic;
using Fdt;
using Fdt.Dtm.Network;
using Fdt.Frame;
using Fdt.Frame.Ui;
using Solreria.LordaRia.Dtm;
using Solreria.LordaRia.Dtm.Configuration;
using SydaRio.DtmManager.FdtIntegration;

namespace SolreriaLordaRiaDtm.Tests
{
    /// <summary>
    /// Loads the DTM the way the frame's Common Component does: a DTM component for the LordaRia
    /// device type of the DTM's own configuration, in a frame that knows the DTM instance itself.
    /// </summary>
    internal class DtmHost : IFrameApplication
    {
        private static readonly Guid LordaRiaDeviceType = new Guid("{33725d86-d1be-4801-a479-c9fbdb73c5e0}");

        public DtmHost(IDictionary<string, object> storedData = null)
        {
            Component = new DtmComponent(new DtmConfiguration(), LordaRiaDeviceType, Guid.NewGuid(), "LordaRia", this);
            if (storedData != null)
            {
                foreach (var item in storedData)
                {
                    Component.StoredData.Add(item);
                }
            }

            Model = new DeviceModel(Component);
        }

        public DtmComponent Component { get; private set; }

        public DeviceModel Model { get; private set; }

        public IFrameUi FrameUi
        {
            get { return null; }
        }

        public IDtmProxy GetDtmProxy(Guid dtmSystemTag)
        {
            return dtmSystemTag == Component.RuntimeInformation.DtmSystemTag ? new Proxy(dtmSystemTag) : null;
        }

        public void ReleaseDtmProxy(IDtmProxy dtmProxy)
        {
        }

        private class Proxy : IDtmProxy
        {
            public Proxy(Guid dtmSystemTag)
            {
                DtmSystemTag = dtmSystemTag;
            }

            public Guid DtmSystemTag { get; private set; }

            public string DtmSystemGuiLabel
            {
                get { return "LordaRia"; }
            }

            public INetworkData NetworkData
            {
                get { return null; }
            }
        }
    }
}
